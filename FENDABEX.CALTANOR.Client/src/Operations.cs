/*
 * Sits between the forms and OperationsDB. Most methods forward one call, and if it throws they
 * log the exception through ErrorMgt and return null or -99 instead. Candidate insert, update and
 * delete take a connection from AppConnection and start one transaction, which every OperationsDB
 * step receives; they commit only when each step reports success and roll back otherwise.
 * RestoreDatabase unpacks a zip backup into a temporary folder and checks its contents. It checks
 * the sessions against the installed data and the service's current session, then copies the
 * database and photos over the installed ones, showing progress on the ProgressBar and Label it is
 * given.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Data.OleDb;
using System.Threading;
using System.Data;
using System.Drawing;
using ICSharpCode.SharpZipLib.Zip;

namespace FENDABEX.CALTANOR.Client
{
    public class Operations
    {
        /// <summary>
        /// Returns null when the lookup throws, so callers must treat null as a failure.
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

        /// <summary>
        /// Stores the user through OperationsDB.FLTUsers_Insert and passes its result through. -99
        /// means the insert threw.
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
                return -99;
            }

        }

        /// <summary>
        /// -99 means ManageUser threw; any other value is OperationsDB.ManageUser's own result.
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

        /// <summary>
        /// Returns null when reading the school record throws.
        /// </summary>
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
        /// The connection is passed straight through. ModifyRegistration passes null, while
        /// RestoreDatabase passes an open connection to the backup's database. A thrown error gives
        /// null instead of settings.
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

        /// <summary>
        /// Restores the database and passport photos from a zip backup. Returns 1 on success, -500
        /// when the zip lacks IXDATO_CALTANOR.mdb, -600 when it has no .jpg, -100 when the backup's
        /// database cannot be read, -300 when the session check fails, -400 when the database copy
        /// fails, -700 when a photo copy fails, and -99 on any other error.
        /// </summary>
        public static int RestoreDatabase(ProgressBar progressbar, Label lblmsg, string backuppath)
        {
            int result = 0;
            ZipInputStream s = null;
            try
            {
                string photoFolder = Common.GetPhotoFolder();
                // The temporary folder is first deleted with all its contents, so only files from
                // this zip are validated and copied.
                string tmpFolder = Path.Combine(Path.GetTempPath(), "solsatecSLApp");
                if (Directory.Exists(tmpFolder))
                    Directory.Delete(tmpFolder, true);

                Directory.CreateDirectory(tmpFolder);

                lblmsg.Text = "Extracting zip file.........";

                s = new ZipInputStream(File.OpenRead(backuppath));
                ZipEntry e = null;
                StringBuilder sb = new StringBuilder();

                // The maximum of 2 does not follow the entry count. ProgressBar keeps Value at or
                // below Maximum, so later steps leave the bar full.
                progressbar.Maximum = 2;
                progressbar.Step = 1;

                while ((e = s.GetNextEntry()) != null)
                {
                    // GetFileName drops any folder path inside the zip, so every entry lands
                    // directly in the temporary folder. A later entry with the same name
                    // overwrites an earlier one, and folder entries give an empty name and are
                    // skipped.
                    string filename = Path.GetFileName(e.Name);
                    if (filename != string.Empty)
                    {
                        string fullname = string.Format(@"{0}\{1}", tmpFolder, filename);

                        using (FileStream streamWriter = File.Create(fullname))
                        {
                            // Copies the current entry in 2048-byte chunks until Read returns 0 at
                            // the end of that entry.
                            int size = 2048;
                            byte[] data = new byte[2048];
                            while (true)
                            {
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

                    progressbar.PerformStep();
                }

                s.Close();

                lblmsg.Text = "Extracting zip file, DONE !!!.........";

                // Blocks the calling thread for two seconds before validation starts.
                Thread.Sleep(2000);

                bool hasdb = false;
                bool hasphoto = false;

                lblmsg.Text = "Validating zip files.........";

                DirectoryInfo di = new DirectoryInfo(tmpFolder);
                FileInfo[] rgFiles = di.GetFiles();

                progressbar.Maximum = rgFiles.Length;
                progressbar.Step = 1;

                foreach (FileInfo fi in rgFiles)
                {
                    // Both comparisons are case-sensitive, so only an exact IXDATO_CALTANOR.mdb and
                    // lower-case .jpg extensions count.
                    if (fi.Extension == ".mdb" && fi.Name == "IXDATO_CALTANOR.mdb")
                        hasdb = true;

                    if (fi.Extension == ".jpg")
                        hasphoto = true;

                    progressbar.PerformStep();
                }

                lblmsg.Text = "Validating zip files, DONE !!!.........";

                // The database is checked first, so a zip lacking both the database and photos
                // reports -500.
                if (!hasdb)
                    return -500;

                if (!hasphoto)
                    return -600;

                Thread.Sleep(2000);

                // Replaced below by the backup's own settings.
                SystemSettingsInfo settings = new SystemSettingsInfo();

                // Read from the installed database before it is overwritten, for the session check
                // below.
                CandidatesInfo cinfo = OperationsDB.GetCandidateSession();

                #region validate apps

                lblmsg.Text = "Connecting to the backup database.........";

                // Settings are read from the backup's database, for the session it was taken in.
                string dbfileSL = string.Format(@"{0}\IXDATO_CALTANOR.mdb", tmpFolder);

                string connsl = string.Format(@"Provider=Microsoft.Jet.OLEDB.4.0;Data Source='{0}';Jet OLEDB:Database Password=DB_PASSWORD_PLACEHOLDER", dbfileSL);
                var connSL = new OleDbConnection(connsl);

                try
                {
                    // A failure to open the backup's database returns -100, and the finally block
                    // closes the connection either way. FLTSystemSettings_Fetch catches its own
                    // errors and returns null instead of throwing.
                    connSL.Open();

                    settings = FLTSystemSettings_Fetch(connSL);

                }
                catch (Exception ex)
                {
                    ErrorMgt.WriteLog(ex);
                    return -100;
                }
                finally
                {
                    connSL.Close();
                }


                ProxyClient.SystemSetting currentSession = new ProxyClient.SystemSetting();

                // The current session comes from the remote service, and the client is disposed
                // right after the call.
                using (ProxyClient.FENDABEXServiceClient proxy = new ProxyClient.FENDABEXServiceClient())
                {
                    currentSession = proxy.GetCurrentSession();
                }

                // The installed candidates are checked only when the installed database holds
                // one; the backup is always checked against the service's current session.
                if (Common.GetIntegerValue(cinfo.ID) > 0)
                {
                    if (currentSession.CurrentCALTANORSession != cinfo.Session)
                    {
                        return -300; // client session do not match.
                    }
                }
                if (currentSession.CurrentCALTANORSession != settings.Session)
                    return -300; // the backup is of another session

                #endregion

                lblmsg.Text = "Restoring system database.........";

                // Overwrites IXDATO_CALTANOR.mdb in the application folder. A failed copy returns
                // -400 before any photo is touched.
                string dbfileToOverWrite = string.Format(@"{0}\IXDATO_CALTANOR.mdb", Common.AppPath());
                string dbfileToExtract = string.Format(@"{0}\IXDATO_CALTANOR.mdb", tmpFolder);

                if (File.Exists(dbfileToExtract))
                {
                    try
                    {
                        File.Copy(dbfileToExtract, dbfileToOverWrite, true);
                    }
                    catch (Exception ex)
                    {
                        ErrorMgt.WriteLog(ex);
                        return -400;
                    }

                }

                lblmsg.Text = "Restoring system database done!!!.........";

                // The folder is listed again and the bar reset to its file count, so every file,
                // not only photos, advances one step.
                DirectoryInfo di1 = new DirectoryInfo(tmpFolder);
                FileInfo[] rgFiles1 = di1.GetFiles();

                progressbar.Maximum = rgFiles1.Length;
                progressbar.Step = 1;

                lblmsg.Text = "Restoring candidate passport.........";
                // CreateDirectory does nothing when the folder already exists.
                Directory.CreateDirectory(photoFolder);

                foreach (FileInfo fi in rgFiles1)
                {
                    try
                    {
                        // Each .jpg file is copied under its own name, overwriting a photo of that
                        // name; other files only advance the bar.
                        if (fi.Extension == ".jpg")
                        {
                            string photoFileToExtract = string.Format(@"{0}\{1}", tmpFolder, fi.Name);
                            string photoFileToOverWrite = string.Format(@"{0}\{1}", photoFolder, fi.Name);
                            File.Copy(photoFileToExtract, photoFileToOverWrite, true);
                        }

                        progressbar.PerformStep();

                    }
                    catch (Exception ex)
                    {
                        // By this point the database has already been replaced, and photos copied
                        // before the failing one stay in place.
                        ErrorMgt.WriteLog(ex);
                        return -700;
                    }
                }

                lblmsg.Text = "Restoring candidate passport done.........";

                result = 1;

                return result;
            }
            catch (Exception ex)
            {
                ErrorMgt.WriteLog(ex);
                // Closes the zip stream if it was created, even though it may already have been
                // closed above.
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
        /// Left-pads the number to three digits: 7 gives "007" and 42 gives "042", while 123 or any
        /// longer value is returned unchanged.
        /// </summary>
        public static string GetCandidateNumber(int count)
        {
            string result = Common.GetStringValue(count);
            switch (result.Length)
            {
                case 1:
                    result = string.Format("00{0}", result);
                    break;
                case 2:
                    result = string.Format("0{0}", result);
                    break;
            }

            return result;
        }

        /// <summary>
        /// Returns null when the search throws; ModifyRegistration treats null like an empty
        /// result.
        /// </summary>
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
        /// Inserts a new candidate with its subjects, CA entries and optional photo as one
        /// transaction. Returns the new ID after commit, 0 after a rollback when a step does not
        /// succeed, and -99 when a step throws.
        /// </summary>
        public static int FLTCandidateCA_Insert(CandidatesInfo c, List<string> subjects, List<CAInfo> _candidateCA, Stream photoFIle)
        {
            int result = 0;
            // Read before the transaction starts; its Session is stamped on the new candidate.
            SystemSettingsInfo settings = OperationsDB.FLTSystemSettings_Fetch(null);
            OleDbConnection conn = AppConnection.GetConnection();

            using (conn)
            {
                // BeginTransaction needs an open connection, so GetConnection must return one
                // already opened. The using block disposes it when the method returns.
                OleDbTransaction trans = conn.BeginTransaction();

                try
                {
                    //create passport guid
                    string imageGUID = Guid.NewGuid().ToString();
                    // Passport first holds the bare GUID; the photo step below passes the name
                    // with .jpg appended.
                    c.Passport = imageGUID;
                    c.Session = settings.Session;

                    int candidateID = OperationsDB.FLTCandidate_Insert(c, trans);
                    // FLTCandidate_Insert gives the new ID, or -99 or 0 on failure.
                    if (candidateID != -99 && candidateID != 0)
                    {
                        // Each following step must return exactly 1 for the chain to go on. The
                        // steps clear the candidate's subjects, insert the chosen ones, then
                        // insert the CA entries.
                        if (OperationsDB.FLTCandidateSubject_DeleteByCandidateID(candidateID, trans) == 1)
                        {
                            if (OperationsDB.FLTCandidateSubject_Insert(candidateID, subjects, trans) == 1)
                            {
                                if (OperationsDB.FLTCandidateCA_Insert(candidateID, _candidateCA, trans) == 1)
                                {
                                    if (photoFIle != null)
                                    {
                                        //save image
                                        Bitmap img = Common.ResizePicture(photoFIle, 120, 120);
                                        // The photo is resized to 120 by 120 and saved as the GUID
                                        // plus .jpg in the photo folder, replacing any file of
                                        // that name.
                                        string photoFolder = Common.GetPhotoFolder();
                                        if (!Directory.Exists(photoFolder))
                                        {
                                            Directory.CreateDirectory(photoFolder);
                                        }

                                        string saveFileName = string.Format("{0}\\{1}.jpg", photoFolder, imageGUID);
                                        if (File.Exists(saveFileName))
                                        {
                                            File.Delete(saveFileName);
                                        }

                                        img.Save(Path.GetFullPath(saveFileName));
                                        img.Dispose();

                                        //update candidate photo and candidate no
                                        if (OperationsDB.FLTCandidate_PhotoUpdateAndCandidateNo(candidateID, string.Format("{0}.jpg", imageGUID), trans) != 1)
                                        {
                                            // If recording the photo name and candidate number
                                            // does not return 1, the whole insert is rolled back
                                            // and 0 is returned.
                                            trans.Rollback();
                                            result = 0;
                                            return result;
                                        }

                                    }

                                    // Commit happens only after every step, including the optional
                                    // photo update, has succeeded.
                                    trans.Commit();
                                    result = candidateID;
                                }
                                else
                                {
                                    trans.Rollback();
                                    result = 0; //unable to save candidate
                                }

                            }
                            else
                            {
                                trans.Rollback();
                                result = 0; //unable to save candidate
                            }
                        }
                        else
                        {
                            trans.Rollback();
                            result = 0; //unable to save candidate
                        }

                    }
                    else
                    {
                        trans.Rollback();
                        result = 0; //unable to save candidate
                    }

                    return result;
                }
                catch (Exception ex)
                {
                    // Any exception rolls back every step done so far and returns -99.
                    trans.Rollback();
                    ErrorMgt.WriteLog(ex);
                    return -99;
                }

            }
        }

        /// <summary>
        /// Runs the same transactional chain as FLTCandidateCA_Insert for an existing candidate,
        /// using the ID that FLTCandidate_Update returns. Passport and Session are not changed
        /// here.
        /// </summary>
        public static int FLTCandidateCA_Update(CandidatesInfo c, List<string> subjects, List<CAInfo> _candidateCA, Stream photoFIle)
        {
            int result = 0;
            OleDbConnection conn = AppConnection.GetConnection();

            using (conn)
            {
                OleDbTransaction trans = conn.BeginTransaction();

                try
                {
                    int candidateID = OperationsDB.FLTCandidate_Update(c, trans);
                    if (candidateID != -99 && candidateID != 0)
                    {
                        if (OperationsDB.FLTCandidateSubject_DeleteByCandidateID(candidateID, trans) == 1)
                        {
                            if (OperationsDB.FLTCandidateSubject_Insert(candidateID, subjects, trans) == 1)
                            {

                                if (OperationsDB.FLTCandidateCA_Insert(candidateID, _candidateCA, trans) == 1)
                                {
                                    if (photoFIle != null)
                                    {
                                        //save image
                                        Bitmap img = Common.ResizePicture(photoFIle, 200, 200);
                                        // A new photo is resized to 200 by 200 and written under
                                        // the candidate's existing Passport name, so no database
                                        // change is needed for it. The name is used as stored,
                                        // with no extension added, which matches how
                                        // ModifyRegistration loads it.
                                        string photoFolder = Common.GetPhotoFolder();
                                        if (!Directory.Exists(photoFolder))
                                        {
                                            Directory.CreateDirectory(photoFolder);
                                        }

                                        string saveFileName = string.Format("{0}\\{1}", photoFolder, c.Passport);
                                        if (File.Exists(saveFileName))
                                        {
                                            File.Delete(saveFileName);
                                        }

                                        img.Save(Path.GetFullPath(saveFileName));
                                        img.Dispose();
                                    }

                                    // Returns the candidate ID after commit, 0 after a rollback,
                                    // or -99 on an exception.
                                    trans.Commit();
                                    result = candidateID;
                                }
                                else
                                {
                                    trans.Rollback();
                                    result = 0; //unable to save candidate
                                }

                            }
                            else
                            {
                                trans.Rollback();
                                result = 0; //unable to save candidate
                            }
                        }
                        else
                        {
                            trans.Rollback();
                            result = 0; //unable to save candidate
                        }

                    }
                    else
                    {
                        trans.Rollback();
                        result = 0; //unable to save candidate
                    }

                    return result;
                }
                catch (Exception ex)
                {
                    trans.Rollback();
                    ErrorMgt.WriteLog(ex);
                    return -99;
                }

            }
        }

        /// <summary>
        /// Deletes the candidate row, then its subjects, then its CA rows in one transaction. It
        /// commits and returns 1 only when each call returns 1.
        /// </summary>
        public static int Candidate_Delete(int candID)
        {
            int result = 0;

            //update the database
            OleDbConnection conn = AppConnection.GetConnection();

            using (conn)
            {
                OleDbTransaction trans = conn.BeginTransaction();
                try
                {
                    //delete candidates
                    if (OperationsDB.FLTCandidate_DeleteByID(candID, trans) == 1)
                    {
                        //now delete candidate subjects
                        if (OperationsDB.FLTCandidateSubject_DeleteByCandidateID(candID, trans) == 1)
                        {
                            //delete CA
                            if (OperationsDB.FLTCandidateCA_Delete(candID, "0", trans) == 1)
                            {
                                // Any step returning other than 1 skips the commit and leaves
                                // result at 0.
                                trans.Commit();
                                result = 1;
                            }
                        }
                    }

                }
                catch
                {
                    // An exception rolls back and leaves result at 0, so callers see the same 0
                    // for a failed step and a thrown error.
                    trans.Rollback();
                }
                finally
                {
                    // The connection is closed here on every path, before the using block disposes
                    // it.
                    conn.Close();
                }

                return result;
            }
        }
    }
}
