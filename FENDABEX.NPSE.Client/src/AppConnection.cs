/*
 * Builds OLE DB connections to the IXDATO_NPSE.mdb Access file in the executable's folder, using
 * the Jet 4.0 provider and a database password. GetConnection returns the connection already open,
 * while GetRawConnection leaves opening and closing to the caller. Both log any exception through
 * ErrorMgt and return null.
 */
using System;
using System.Windows.Forms;
using System.Data.OleDb;
using System.IO;

namespace FENDABEX.NPSE.Client
{
    /// <summary>
    /// Provides connections to the local Access database
    /// </summary>
   internal class AppConnection
    {
        public static OleDbConnection GetConnection()
        {
            OleDbConnection cnn = null;
            try
            {
                
                // The path comes from the executable's folder, not the working directory, so a
                // shortcut started elsewhere still finds the file.
                string dbname = string.Format("{0}\\IXDATO_NPSE.mdb", Path.GetDirectoryName(Application.ExecutablePath));
                string str = string.Format("Provider=Microsoft.Jet.OLEDB.4.0;Data Source='{0}';Jet OLEDB:Database Password=<database-password>", dbname);
                cnn = new OleDbConnection(str);
                // Opening inside the try means a missing file or wrong password is logged here,
                // and the caller gets null.
                cnn.Open();
               

            }
            catch (Exception e)
            {
                ErrorMgt.WriteLog(e); return null;
            }
            return cnn;

        }
        public static OleDbConnection GetRawConnection()
        {
            OleDbConnection cnn = null;
            try
            {
                
                string dbname = string.Format("{0}\\IXDATO_NPSE.mdb", Path.GetDirectoryName(Application.ExecutablePath));
                string str = string.Format("Provider=Microsoft.Jet.OLEDB.4.0;Data Source='{0}';Jet OLEDB:Database Password=<database-password>", dbname);
                // The connection is not opened, so the caller must call Open before use and close
                // it afterwards.
                cnn = new OleDbConnection(str);


            }
            catch (Exception e)
            {
                ErrorMgt.WriteLog(e); return null;
            }
            return cnn;

        }
    }
}
