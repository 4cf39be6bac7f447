/*
 * Appends an exception's time-stamped message and stack trace to ErrorLog.txt in the working
 * directory. It then calls itself on the inner exception, so a whole chain lands as successive
 * blocks split by inner-exception markers.
 */
using System;
using System.Security.Permissions;
using System.Diagnostics;
using System.Windows.Forms;
using System.IO;

namespace FENDABEX.CALTANOR.Client
{
    public class ErrorMgt
    {
        public static void WriteLog(Exception ex)
        {
            // An exact match on this message skips logging, for inner exceptions as well.
            if (ex.Message == "Thread was being aborted.")
                return;

            StreamWriter txtWriter;
            Boolean InnerExceptionOccured = false;

            using (txtWriter = new StreamWriter("ErrorLog.txt", true))
            {
                txtWriter.WriteLine(string.Format("=========================={0}===========================", DateTime.Now));
                txtWriter.WriteLine(ex.Message);
                txtWriter.WriteLine("-----------------stacktrace--------------");
                txtWriter.WriteLine(ex.StackTrace);

                if (ex.InnerException != null)
                {
                    txtWriter.WriteLine("-----------------Inner Exception--------------");
                    InnerExceptionOccured = true;
                }
            }
            // Recursing only after the using block has closed the writer means the file is held by
            // one writer at a time.
            if (InnerExceptionOccured)
            {
                WriteLog(ex.InnerException);
            }
        }
    }
}
