/*
 * Business layer between the client's forms and OperationsDB. Most methods forward one call, log
 * any exception with ErrorMgt.WriteLog and return a sentinel instead: -99 for integers, null for
 * objects. The candidate insert, update and delete run several OperationsDB calls on one
 * OleDbTransaction from AppConnection.GetConnection and commit only when every step reports
 * success. Insert and update also write resized photos into Common.GetPhotoFolder, named from the
 * candidate's Passport value. RestoreDatabase unpacks a zip backup into a temp folder and checks
 * its files and session before it overwrites the installed database and photos.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Data.OleDb;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using ICSharpCode.SharpZipLib.Zip;
using FENDABEX.NPSE.Client.ProxyClient;

namespace FENDABEX.NPSE.Client
{
    public class Operations
    {

        /// <summary>
        /// Public static fields rather than constants, so any code can change these layout values
        /// at run time and every later reader sees the change. Each _TEMP field starts equal to its
        /// Y_POS partner.
        /// </summary>
        public class Certiciate
        {
            public static int A4_PIXEL_WIDTH = 1400;
            public static int A4_PIXEL_HEIGHT = 969;
            public static float PASSPORT_X_POS = 450;
            public static float PASSPORT_Y_POS = 10;
            public static float PASSPORT_Y_POS_TEMP = 10;

            public static float LOGO_X_POS = 50;
            public static float LOGO_Y_POS = 10;
            public static float LOGO_Y_POS_TEMP = 10;

            public static float PROGRAMME_X_POS = 5;
            public static float PROGRAMME_Y_POS = 270;

            public static float NAME_X_POS = 5;
            public static float NAME_Y_POS = 100;
            public static float NAME_Y_POS_TEMP = 100;

            public static float RESULT_X_POS = 5;
            public static float RESULT_Y_POS = 200;

            public static float COMPONENT_X_POS = 0;
            public static float COMPONENT_Y_INCREMENT = 20;

            public static float DATE_X_POS = 5;
            public static float TIME_X_POS = 5;
            public static float LEFT_X_POS = 400;


            public static int REC_COUNT = 1;
        }

        /// <summary>
        /// Inserts the whole UsersInfo through FLTUsers_Insert and returns that insert's result.
        /// Any exception is logged and reported as -99.
        /// </summary>
        public static int CreatePassword(UsersInfo cinf)
        {
            try
            {
                return OperationsDB.FLTUsers_Insert(cinf);
            }
            catch (Exception ex)
            {
                ErrorMgt.WriteLog(ex);
                // -99 is the failure code shared by the integer-returning wrappers in this class,
                // so callers compare against it.
                return -99;
            }
        }

        /// <summary>
        /// Same pattern as CreatePassword: the OperationsDB result is passed through, and -99
        /// stands for a logged exception.
        /// </summary>
        public static int ManageUsers(UsersInfo cinf)
        {
            try
            {
                return OperationsDB.ManageUser(cinf);
            }
            catch (Exception ex)
            {
                ErrorMgt.WriteLog(ex);
                return -99;
            }
        }

        /// <summary>
        /// The list and DataSet wrappers from here on return null after logging an exception. A
        /// null result can therefore mean a failure that was already logged.
        /// </summary>
        public static List<UsersInfo> FLTUsers_Fetch(int ID)
        {
            try
            {
                return OperationsDB.FLTUsers_Fetch(ID);
            }
            catch (Exception ex)
            {
                ErrorMgt.WriteLog(ex);
                return null;
            }
        }

        public static List<CandidatesInfo> FLTCandidate_FetchListByID(int ID)
        {
            try
            {
                return OperationsDB.FLTCandidate_FetchListByID(ID);
            }
            catch (Exception ex)
            {
                ErrorMgt.WriteLog(ex);
                return null;
            }
        }

        public static List<FLTCandidateSubject> FLTCandidateSubject_FetchByCandidateID(int CandidateID)
        {
            try
            {
                return OperationsDB.FLTCandidateSubject_FetchByCandidateID(CandidateID);
            }
            catch (Exception ex)
            {
                ErrorMgt.WriteLog(ex);
                return null;
            }
        }

        public static DataSet FLTUsers_FetchByID(int id)
        {
            try
            {
                return OperationsDB.FLTUsers_FetchByID(id);

            }
            catch (Exception ex)
            {
                ErrorMgt.WriteLog(ex);
                return null;
            }
        }

        public static List<CandidatesInfo> FLTCandidate_Search(string qry)
        {
            try
            {
                return OperationsDB.FLTCandidate_Search(qry);

            }
            catch (Exception ex)
            {
                ErrorMgt.WriteLog(ex);
                return null;
            }
        }

        /// <summary>
        /// Both the pin and the serial number are handed to OperationsDB, which does the matching.
        /// </summary>
        public static DataSet FLTCandidate_ValidatePin(string pin, string serialno)
        {
            try
            {
                return OperationsDB.FLTCandidate_ValidatePin(pin, serialno);

            }
            catch (Exception ex)
            {
                ErrorMgt.WriteLog(ex);
                return null;
            }
        }


        public static UsersInfo FLTUsers_FetchByUsername(string username)
        {
            try
            {
                return OperationsDB.FLTUsers_FetchByUsername(username);

            }
            catch (Exception ex)
            {
                ErrorMgt.WriteLog(ex);
                return null;
            }
        }

        public static SchoolInfo SchoolInfo()
        {
            try
            {
                return OperationsDB.SchoolInfo();

            }
            catch (Exception ex)
            {
                ErrorMgt.WriteLog(ex);
                return null;
            }
        }


        /// <summary>
        /// The connection is handed through unchanged. RestoreDatabase passes one opened on the
        /// extracted backup file, so it reads the backup's settings rather than the installed ones.
        /// </summary>
        public static SystemSettingsInfo FLTSystemSettings_Fetch(OleDbConnection conn)
        {
            try
            {
                return OperationsDB.FLTSystemSettings_Fetch(conn);

            }
            catch (Exception ex)
            {
                ErrorMgt.WriteLog(ex);
                return null;
            }
        }

        public static int FLTSystemSettings_Update(SystemSettingsInfo settings)
        {
            try
            {
                // No connection is supplied here, the same way FLTCandidateCA_Insert fetches
                // settings with null.
                return OperationsDB.FLTSystemSettings_Update(settings, null);
            }
            catch (Exception ex)
            {
                ErrorMgt.WriteLog(ex);
                return -99;
            }
        }

        public static DataSet FLTCandidate_FetchByID(int ID)
        {
            try
            {
                return OperationsDB.FLTCandidate_FetchByID(ID);

            }
            catch (Exception ex)
            {
                ErrorMgt.WriteLog(ex);
                return null;
            }
        }

        public static List<FLTSubjectInfo> FLTSubject_Fetch()
        {
            try
            {
                return OperationsDB.FLTSubject_Fetch();

            }
            catch (Exception ex)
            {
                ErrorMgt.WriteLog(ex);
                return null;
            }
        }

        /// <summary>
        /// Return codes: 1 success, -500 no IXDATO_NPSE.mdb in the zip, -600 no .jpg, -100
        /// backup's database not readable, -300 session mismatch, -400 database copy failed, -700
        /// photo copy failed, -99 any other exception.
        /// </summary>
        public static int RestoreDatabase(ProgressBar progressbar, Label lblmsg, string backuppath)
        {
            // Only set to 1 just before the successful return. Every failure path returns its own
            // code directly.
            int output = 0;
            // Declared outside the try so the outer catch can close the zip stream when extraction
            // fails partway.
            ZipInputStream s = null;
            try
            {
                string photosFolder = Common.GetPhotoFolder();
                // Deleted and recreated on each run, so files left by an earlier restore cannot
                // satisfy the checks below.
                string tmpFolder = Path.Combine(Path.GetTempPath(), "ixdaToApp");

                //clean tmp folder
                if (System.IO.Directory.Exists(tmpFolder)) System.IO.Directory.Delete(tmpFolder, true);

                //create new tmp folder
                System.IO.Directory.CreateDirectory(tmpFolder);

                //unzip the selected file to tmp folder
                lblmsg.Text = "Extracting zip file.........";
                // The stream is closed here on the normal path and in the catch below after an
                // error. Read and validation both depend on entries being written before the
                // folder is listed.
                s = new ZipInputStream(File.OpenRead(backuppath));

                ZipEntry theEntry = null;
                StringBuilder msgout = new StringBuilder();

                //set ptogressbar properties
                progressbar.Maximum = 2;
                progressbar.Step = 1;

                // Each call moves the stream to the next entry. The Read calls below then return
                // only that entry's bytes.
                theEntry = s.GetNextEntry();
                while (theEntry != null)
                {
                    // Path.GetFileName drops any folder part. Folder entries give an empty name
                    // and are skipped, and every file lands directly in tmpFolder.
                    string fileName = Path.GetFileName(theEntry.Name);
                    // create file 
                    if (fileName != String.Empty)
                    {
                        // Built with a backslash separator, matching the other paths in this
                        // method.
                        string fullPath = string.Format(@"{0}\{1}", tmpFolder, fileName);
                        using (FileStream streamWriter = File.Create(fullPath))
                        {
                            // The initial value is never read; the loop overwrites it with each
                            // Read result.
                            int size = 2048;
                            byte[] data = new byte[2048];
                            while (true)
                            {
                                // Read returns up to 2048 bytes of the current entry and 0 at its
                                // end, which ends the copy for that entry.
                                size = s.Read(data, 0, data.Length);
                                if (size > 0)
                                {
                                    streamWriter.Write(data, 0, size);
                                }
                                else
                                {
                                    break;
                                }
                            }
                        }
                    }

                    theEntry = s.GetNextEntry();
                    // Maximum was set to 2 while PerformStep runs once per entry. With more than
                    // two entries the bar simply stays at its maximum.
                    progressbar.PerformStep();
                }
                // Closed before the folder is listed, so every extracted file is complete when
                // validation runs.
                s.Close();
                lblmsg.Text = "Extracting zip file, DONE !!!.........";

                System.Threading.Thread.Sleep(2000);

                //validate all files exists
                bool dataFileExists = false; bool imageFileExists = false;
                lblmsg.Text = "Validating zip files.........";
                DirectoryInfo tmpDir = new DirectoryInfo(tmpFolder);
                // Lists only files directly in tmpFolder, which is where extraction put
                // everything.
                FileInfo[] arrfile = tmpDir.GetFiles();

                progressbar.Maximum = arrfile.Length;
                progressbar.Step = 1;

                foreach (var item in arrfile)
                {
                    // Both comparisons are case-sensitive, so "ixdato_npse.mdb" or ".JPG" do not
                    // count.
                    if (item.Extension == ".mdb" && item.Name == "IXDATO_NPSE.mdb") dataFileExists = true;
                    if (item.Extension == ".jpg") imageFileExists = true;
                    progressbar.PerformStep();
                }
                lblmsg.Text = "Validating zip files, DONE !!!.........";

                // The database is checked first, so a zip missing both the database and the photos
                // returns -500.
                if (!dataFileExists) return -500;
                if (!imageFileExists) return -600;

                System.Threading.Thread.Sleep(2000);

                //check if it the same session
                SystemSettingsInfo sysSettings = new SystemSettingsInfo();
                CandidatesInfo candInfo;
                // Read from the installed database before anything is overwritten. Its ID shows
                // below whether this install already holds candidates.
                candInfo = OperationsDB.GetCandidateSession();
                lblmsg.Text = "Connecting to the backup database.........";

                //get the system settings properties of the backup, for the session it was taken in
                string dbfile = string.Format(@"{0}\IXDATO_NPSE.mdb", tmpFolder);
                // Points at the extracted copy, not the installed database, so the session read
                // below belongs to the backup.
                string connectionString = string.Format("Provider=Microsoft.Jet.OLEDB.4.0;Data Source='{0}';Jet OLEDB:Database Password=<database-password>", dbfile);
                OleDbConnection conn = new OleDbConnection(connectionString);
                try
                {
                    conn.Open();
                    // That wrapper logs errors and returns null instead of throwing. Only a
                    // failure in Open therefore leads to -100.
                    sysSettings = FLTSystemSettings_Fetch(conn);
                }
                catch (Exception ex)
                {
                    ErrorMgt.WriteLog(ex);
                    return -100; //unable to open system database
                }
                finally
                {
                    // Runs on the -100 return as well, so the backup file is not left open.
                    conn.Close();
                }

                FENDABEX.NPSE.Client.ProxyClient.SystemSetting sysSettingNew;
                sysSettingNew = new FENDABEX.NPSE.Client.ProxyClient.SystemSetting();
                using (FENDABEXServiceClient client = new FENDABEXServiceClient())
                {
                    // The session the service reports as current. A service failure is caught by
                    // the outer catch and returns -99.
                    sysSettingNew = client.GetCurrentSession();
                }

                //check if the current db is empty 
                if (Common.GetIntegerValue(candInfo.ID) > 0)
                {
                    // Only checked when local candidates exist. For example, local candidates from
                    // session X while the service reports session Y return -300 before any file is
                    // touched.
                    if (sysSettingNew.CurrentNPSESession != candInfo.Session) return -300 ; //the current candidates are of a different session
                }
                // The backup must also belong to the service's current session, whether or not
                // local candidates exist.
                if (sysSettingNew.CurrentNPSESession != sysSettings.Session) return -300; //the backup is a different sesion
               
                //copy data file to current location
                lblmsg.Text = "Restoring system database.........";
                // Target is the database in Common.AppPath(); File.Copy with overwrite true
                // replaces it.
                string dbfileToOverWrite = string.Format(@"{0}\IXDATO_NPSE.mdb", Common.AppPath());
                string dbfileToExtract = string.Format(@"{0}\IXDATO_NPSE.mdb", tmpFolder);
                
                // The validation above already found this file under the same name in the same
                // folder.
                if (System.IO.File.Exists(dbfileToExtract))
                {
                    try
                    {
                        // Once this copy succeeds the installed database is replaced. A later -700
                        // leaves that database restored with only some photos copied.
                        System.IO.File.Copy(dbfileToExtract, dbfileToOverWrite, true);
                    }
                    catch (Exception ex)
                    {
                        ErrorMgt.WriteLog(ex);
                        return -400; //unable to restore system database to the default location
                    }
                }

                lblmsg.Text = "Restoring system database done!!!.........";

                //copy photos to photofolder
                DirectoryInfo tmpDir1 = new DirectoryInfo(tmpFolder);
                // The temp folder is listed again, so the .mdb file is also visited and counted as
                // a progress step.
                FileInfo[] arrfile1 = tmpDir1.GetFiles();
                progressbar.Maximum = arrfile1.Length;
                progressbar.Step = 1;
                lblmsg.Text = "Restoring candidate passport.........";
                // No effect if the folder already exists.
                Directory.CreateDirectory(photosFolder);
                foreach (var item in arrfile1)
                {
                    try
                    {
                        // Only lowercase .jpg files are copied; everything else just advances the
                        // bar.
                        if (item.Extension == ".jpg")
                        {
                            string src = string.Format(@"{0}\{1}", tmpFolder, item.Name);
                            string dest = string.Format(@"{0}\{1}", photosFolder, item.Name);
                            // Same-named photos are overwritten. Photos already in the folder that
                            // the backup lacks stay in place.
                            System.IO.File.Copy(src, dest, true);
                        }
                        progressbar.PerformStep();
                    }
                    catch (Exception ex)
                    {
                        ErrorMgt.WriteLog(ex);
                        return -700; //unable to copy passport to the new location
                    }
                }

                lblmsg.Text = "Restoring candidate passport done.........";
                output = 1;
                return output;
            }
            catch (Exception ex)
            {
                ErrorMgt.WriteLog(ex);
                // Closes the stream when the failure happened before the normal Close above.
                if (s != null)
                    s.Close();
                return -99;
            }
        }

        public static DataSet FLTCandidate_Count()
        {
            try
            {
                return OperationsDB.FLTCandidate_Count();

            }
            catch (Exception ex)
            {
                ErrorMgt.WriteLog(ex);
                return null;
            }
        }

        /// <summary>
        /// Creates a candidate, links it to every subject and adds a blank assessment row per
        /// subject in one transaction. It then saves the photo if one was given. Returns the new
        /// candidate ID, 0 when a step does not report success, or -99 on exception.
        /// </summary>
        public static int FLTCandidateCA_Insert(CandidatesInfo c, Stream photoFIle)
        {
            int response = 0;
            // This read and the settings read below are outside the try, so their exceptions reach
            // the caller instead of becoming -99.
            List<FLTSubjectInfo> tblSubjects = OperationsDB.FLTSubject_Fetch();

            //prepare the subject code 
            List<string> subjectcodes = new List<string>();
            List<CAInfo> cainfs = new List<CAInfo>();
            // Every subject from the subject table is attached, not a chosen subset.
            foreach (var item in tblSubjects)
            {
                subjectcodes.Add(item.SubjectCode);
                CAInfo sinf = new CAInfo();
                sinf.SubjectCode = item.SubjectCode;
                sinf.ScoreYear1 = "";
                // Each assessment row starts with an empty ScoreYear1 and Status 2.
                sinf.Status = 2;
                cainfs.Add(sinf);
            }

            SystemSettingsInfo settings = OperationsDB.FLTSystemSettings_Fetch(null);

            // The using block disposes the connection on every return path. BeginTransaction needs
            // an open connection, so GetConnection must return one already open.
            OleDbConnection conn = AppConnection.GetConnection();
            using (conn)
            {
                OleDbTransaction tran = conn.BeginTransaction();
                try
                {
                    //insert candidate   
                    string passport = System.Guid.NewGuid().ToString();
                    // A fresh GUID string becomes the Passport value, which later names the photo
                    // file "<guid>.jpg".
                    c.Passport = passport;
                    // The candidate is stamped with the session from the local system settings.
                    c.Session = settings.Session;

                    int candidateID = OperationsDB.FLTCandidate_Insert(c, tran);
                    // Both -99 and 0 from the insert count as failure; any other value is used as
                    // the new candidate ID.
                    if (candidateID != -99 && candidateID != 0)
                    {

                        //delete all previous subject options
                        if (OperationsDB.FLTCandidateSubject_DeleteByCandidateID(candidateID, tran) == 1)
                        {
                            //insert selected subjects
                            if (OperationsDB.FLTCandidateSubject_Insert(candidateID, subjectcodes, tran) == 1)
                            {
                                //insert candidateAssesment
                                if (OperationsDB.FLTCandidateCA_Insert(candidateID, cainfs, tran) == 1)
                                {
                                    //start saving the image file
                                    if (photoFIle != null)
                                    {
                                        // Photos saved on insert are resized to 120x120.
                                        Bitmap pictureSize = Common.ResizePicture(photoFIle, 120, 120);
                                        string folder = Common.GetPhotoFolder();
                                        if (!Directory.Exists(folder))
                                        {
                                            Directory.CreateDirectory(folder);
                                        }
                                        string fileName = string.Format(@"{0}\{1}.jpg", folder, passport);
                                        // A file already at this name is removed before the
                                        // resized image is saved.
                                        if (File.Exists(fileName))
                                        {
                                            File.Delete(fileName);
                                        }
                                        pictureSize.Save(Path.GetFullPath(fileName));
                                        pictureSize.Dispose();

                                        //update photo
                                        if (OperationsDB.FLTCandidate_PhotoUpdateAndCandidateNo(candidateID, string.Format("{0}.jpg", passport), tran) != 1)
                                        {
                                            tran.Rollback();
                                            response = 0; //problem with query
                                            return response;
                                        }
                                    }

                                    //commit
                                    tran.Commit();
                                    // A candidate without a photo also reaches this commit, and
                                    // the ID from FLTCandidate_Insert is returned.
                                    response = candidateID;
                                }
                            }
                        }
                        else
                        {
                            tran.Rollback();
                            response = 0; //problem with query
                        }
                    }
                    else
                    {
                        tran.Rollback();
                        response = 0; //problem with query
                    }
                    // Still 0 when the subject or assessment insert returned something other than
                    // 1, since nothing was committed on those paths.
                    return response;
                }

                catch (Exception ex)
                {
                    // Any exception inside the transaction, including one from saving the image,
                    // rolls everything back and returns -99.
                    tran.Rollback();
                    ErrorMgt.WriteLog(ex);
                    return -99;//exception
                }
            }
        }

        /// <summary>
        /// Updates the candidate's fields in a transaction and optionally replaces the photo.
        /// Returns the update's own result, 0 when that result is 0 or -99, or -99 on exception.
        /// </summary>
        public static int FLTCandidateCA_Update(CandidatesInfo c, Stream photoFIle)
        {
            int response = 0;

            OleDbConnection conn = AppConnection.GetConnection();
            using (conn)
            {
                OleDbTransaction tran = conn.BeginTransaction();
                try
                {
                    //update candidate   
                    int updated = OperationsDB.FLTCandidate_Update(c, tran);
                    // Same success test as the insert: -99 and 0 are failures, and any other value
                    // is returned as the result.
                    if (updated != -99 && updated != 0)
                    {
                        //start saving the image file
                        if (photoFIle != null)
                        {
                            // Photos saved on update are resized to 200x200.
                            Bitmap pictureSize = Common.ResizePicture(photoFIle, 200, 200);
                            string folder = Common.GetPhotoFolder();
                            if (!Directory.Exists(folder))
                            {
                                Directory.CreateDirectory(folder);
                            }
                            // The file name is exactly c.Passport, with no extension added here.
                            string fileName = string.Format(@"{0}\{1}", folder, c.Passport);
                            if (File.Exists(fileName))
                            {
                                File.Delete(fileName);
                            }
                            pictureSize.Save(Path.GetFullPath(fileName));
                            pictureSize.Dispose();
                        }

                        //commit
                        tran.Commit();
                        response = updated;
                    }
                    else
                    {
                        tran.Rollback();
                        response = 0; //problem with query
                    }
                    return response;
                }

                catch (Exception ex)
                {
                    tran.Rollback();
                    ErrorMgt.WriteLog(ex);
                    return -99;//exception
                }
            }
        }

        /// <summary>
        /// Pads the string form of count with zeros according to its length. For example, 7 gives
        /// "007", 42 gives "042", and 123 or 1234 pass through unchanged.
        /// </summary>
        public static string GetCandidateNumber(int count)
        {
            string responses = Common.GetStringValue(count);
            switch (responses.Length)
            {
                case 1:
                    responses = string.Format("00{0}", responses);
                    break;
                case 2:
                    responses = string.Format("0{0}", responses);
                    break;
                default:
                    break;
            }
            return responses;
        }

        /// <summary>
        /// "1" maps to "M"; every other value, including null or empty, maps to "F".
        /// </summary>
        private static string GetGender(string v)
        {
            if (v == "1") return "M";
            return "F";
        }

        /// <summary>
        /// Deletes the candidate row, its subject rows and its assessment rows in that order on one
        /// transaction. Commits and returns 1 only when all three calls return 1; otherwise it
        /// returns 0.
        /// </summary>
        public static int Candidate_Delete(int candID)
        {
            int output = 0;
            OleDbConnection conn = AppConnection.GetConnection();
            using (conn)
            {
                OleDbTransaction tran = conn.BeginTransaction();
                try
                {
                    // A later step runs only if the step before it returned 1.
                    if (OperationsDB.FLTCandidate_DeleteByID(candID, tran) == 1)
                    {
                        //delete all previous subject options
                        if (OperationsDB.FLTCandidateSubject_DeleteByCandidateID(candID, tran) == 1)
                        {
                            //delete candidate assesment
                            if (OperationsDB.FLTCandidateCA_Delete(candID, "0", tran) == 1)
                            {
                                tran.Commit();
                                output = 1;
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Exceptions are rolled back and logged, and the caller sees only 0.
                    tran.Rollback();
                    ErrorMgt.WriteLog(ex);
                }
                finally
                {
                    // Runs on every path, before the using block disposes the connection.
                    conn.Close();
                }
            }

            return output;
        }
    }
}
