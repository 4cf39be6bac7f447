using System;
using Ionic.Zip;
using System.IO;

using System.Windows.Forms;

namespace FENDABEX.NPSE.Client
{
    public class ZipUtility
    {

        static string path = Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath);

        /// <summary>
        /// Zips the CandidatePhoto folder under "CandidatePhoto" and the database at the archive
        /// root. The file name depends only on the school code, so every run targets the same file.
        /// Returns the file written, or null when it fails (the error is logged).
        /// </summary>
        public static string BackupDB()
        {
            try
            {
                string photoPath = path + "\\CandidatePhoto";
                string dbname = path + "\\IXDATO_NPSE.mdb";

                using (ZipFile zip = new ZipFile())
                {

                    zip.AddDirectory(photoPath, "CandidatePhoto");
                    zip.AddFile(dbname, "");
                    SchoolInfo schinfo = OperationsDB.SchoolInfo();

                    string schoolBackupDir = schinfo.BackupPath + "\\";

                    string zipbackupfile = schoolBackupDir + "NPSE_" + schinfo.SchoolCode + "_backup.zip";

                    zip.Save(zipbackupfile);
                    return zipbackupfile;
                }
                
            }
            catch (Exception ex) { ErrorMgt.WriteLog(ex); return null; }
        }

    }
}
