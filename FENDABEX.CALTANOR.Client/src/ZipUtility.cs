/*
 * Packs the candidate photo folder and the Access database from the program's folder into one zip.
 * The zip is saved in the school's backup folder, and its path is returned.
 */
using System;
using Ionic.Zip;
using System.IO;

namespace FENDABEX.CALTANOR.Client
{
    public class ZipUtility
    {
        static string path = Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath);
       
         public static string BackupDB()
            {
                try
                {
                    string photopath = path + "\\CandidatePhoto";
                    string dbFile = path + "\\IXDATO_CALTANOR.mdb";
                   using (ZipFile zip = new ZipFile()) {

                    zip.AddDirectory(photopath, "CandidatePhoto");
                    // An empty directory name puts the database at the zip's root, beside the
                    // CandidatePhoto folder.
                    zip.AddFile(dbFile, "");

                    SchoolInfo school = OperationsDB.SchoolInfo();
                    string location = school.BackupPath + "\\";

                    // The name depends only on the school code: code 123 gives
                    // CALTANOR_123_backup.zip in the backup folder.
                    string filename = location + "CALTANOR_" + school.SchoolCode + "_backup.zip";

                    zip.Save(filename);
                    return filename;
                   }

                    
                }
                catch(Exception ex)
                {
                    // Failures are logged and give null, so the caller can tell no backup was written.
                    ErrorMgt.WriteLog(ex);
                    return null;
                }
            }
        }
}
