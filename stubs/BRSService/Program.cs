// Stand-in for the exam body's registration web service, which can't be had here: a console program
// hosting the operations of the three clients' IBRSService on http://127.0.0.1:8733/BRSService.svc
// (BasicHttpBinding), the address the clients' App.config endpoints name. Its data file (BRSData.xml)
// and the uploads it keeps (Uploads.xml) lie beside it.
using System;
using System.IO;
using System.ServiceModel;
using System.Threading;
using System.Xml.Linq;

namespace BRSService
{
    public static class Program
    {
        public const string Address = "http://127.0.0.1:8733/BRSService.svc";
        private static readonly string Folder = AppDomain.CurrentDomain.BaseDirectory;

        public static XDocument Data { get; private set; }

        public static void Main()
        {
            Open();
            Console.WriteLine("BRSService stand-in listening on " + Address);
            Thread.Sleep(Timeout.Infinite);
        }

        /// <summary>Loads the data file and starts listening.</summary>
        private static void Open()
        {
            Data = XDocument.Load(Path.Combine(Folder, "BRSData.xml"));
            ServiceHost host = new ServiceHost(typeof(BRSService));
            host.AddServiceEndpoint(typeof(IBRSService), new BasicHttpBinding { MaxReceivedMessageSize = 16 * 1024 * 1024 }, Address);
            host.Open();
        }

        private static string UploadsFile { get { return Path.Combine(Folder, "Uploads.xml"); } }

        /// <summary>The candidates and scores received so far.</summary>
        public static XDocument Uploads()
        {
            return File.Exists(UploadsFile) ? XDocument.Load(UploadsFile) : new XDocument(new XElement("Uploads"));
        }

        internal static void Save(XDocument uploads)
        {
            uploads.Save(UploadsFile);
        }
    }
}
