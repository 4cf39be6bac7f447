/*
 * Builds OLE DB connections to the Access database file beside the executable, using the Jet 4.0
 * provider and a database password.
 */
using System;
using System.Windows.Forms;
using System.Data.OleDb;
using System.IO;

namespace FENDABEX.CALTANOR.Client
{
    class AppConnection
    {
        /// <summary>
        /// Returns an opened connection that the caller must close, or null after logging when it
        /// cannot be opened.
        /// </summary>
        public static OleDbConnection GetConnection()
        {
            OleDbConnection myConnection = null;
            try
            {
                // The database file sits beside the executable, e.g. C:\App\Client.exe gives
                // C:\App\IXDATO_CALTANOR.mdb.
                string dbPath = string.Format("{0}\\IXDATO_CALTANOR.mdb", Path.GetDirectoryName(Application.ExecutablePath));
               string connectString = string.Format("Provider=Microsoft.Jet.OLEDB.4.0;Data Source='{0}';Jet OLEDB:Database Password=YOUR_DB_PASSWORD",dbPath);
               myConnection = new OleDbConnection(connectString);
                myConnection.Open();
            }
            catch (Exception Ex)
            {
                ErrorMgt.WriteLog(Ex);
                // Callers must check for null before use.
                return null;
            }
            return myConnection;
        }
        /// <summary>
        /// Uses the same connection string but leaves the connection closed, so the caller opens
        /// it; errors from Open are then not logged here.
        /// </summary>
        public static OleDbConnection GetRawConnection()
        {
            OleDbConnection myConnection = null;
            try
            {
                // Repeats GetConnection's path and string, so a change to either must be made in
                // both.
                string dbPath = string.Format("{0}\\IXDATO_CALTANOR.mdb", Path.GetDirectoryName(Application.ExecutablePath));
                string connectString = string.Format("Provider=Microsoft.Jet.OLEDB.4.0;Data Source='{0}';Jet OLEDB:Database Password=YOUR_DB_PASSWORD", dbPath);
                myConnection = new OleDbConnection(connectString);
            }
            catch (Exception Ex)
            {
                ErrorMgt.WriteLog(Ex);
                return null;
            }
            return myConnection;
        }
    }
}
