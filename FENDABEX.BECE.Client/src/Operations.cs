/*
 * Operations is a static layer between the WinForms screens and OperationsDB. Most public methods
 * make one data call, log any exception through ErrorMgt.WriteLog, and hand back null or
 * Constants.ErrorCode instead of throwing. RestoreDatabase unpacks a zip backup into a temp
 * folder, checks its sessions against the service, and then copies the database and photos over
 * the installed ones, reporting progress on a ProgressBar and a Label. The candidate insert,
 * update and delete methods run several OperationsDB writes inside one OleDb transaction and
 * commit only when every step reports 1. PrintCertificate sets Constants.Session and then builds a
 * PDF: GetCertificate and GenerateFooter draw each page as a bitmap, PngBytes encodes it, and
 * iTextSharp adds it as a page.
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
using iTextSharp.text.pdf;
using iTextSharp.text;
using Font = System.Drawing.Font;
using Rectangle = System.Drawing.Rectangle;
using Color = System.Drawing.Color;

namespace FENDABEX.BECE.Client
{
    public class Operations
    {
        #region Public Methods

        /// <summary>
        /// Returns whatever FLTUsers_Insert returns. A thrown exception is logged and becomes
        /// Constants.ErrorCode, so callers must test the returned number and will not see an
        /// exception.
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
                return Constants.ErrorCode;
            }

        }

        /// <summary>
        /// Same pattern as CreatePassword, built on OperationsDB.ManageUser. A failure shows only
        /// as Constants.ErrorCode in the return value.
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
                return Constants.ErrorCode;
            }

        }

        /// <summary>
        /// Returns null whenever the data call throws, so callers must check for null before they
        /// enumerate the list.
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
        /// Returns null after logging if the lookup throws. GetCertificate's subject loop would
        /// also hit a null from a similar wrapper, so the same null check applies to this one.
        /// </summary>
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


        /// <summary>
        /// Used by GetCertificate once per printed candidate row. A null result there makes its
        /// foreach throw, and the rest of that page is left undrawn.
        /// </summary>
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


        /// <summary>
        /// Returns the raw DataSet from the data layer, or null if the query threw.
        /// </summary>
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

        /// <summary>
        /// Passes qry through unchanged to OperationsDB.FLTCandidate_Search. Returns null when the
        /// search throws.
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
        /// Returns the data layer's DataSet for the pin and serial pair, or null on any exception.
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

        /// <summary>
        /// Returns null both when the lookup throws and when the data layer itself returns null, so
        /// a null result does not tell which of the two happened.
        /// </summary>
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
        /// A failure gives null. PrintCertificate calls OperationsDB.SchoolInfo directly rather
        /// than this wrapper, so an exception there is not swallowed here.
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
        /// RestoreDatabase passes an open connection to the backup database. Elsewhere in this
        /// class the data method is called with null for the connection. An exception is logged and
        /// null is returned, so callers then see a null settings object.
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

        /// <summary>
        /// Always passes null as the second argument to the data layer's update, which is the same
        /// argument slot that FLTSystemSettings_Fetch gives a connection in.
        /// </summary>
        public static int FLTSystemSettings_Update(SystemSettingsInfo settings)
        {
            try
            {
                return OperationsDB.FLTSystemSettings_Update(settings, null);
            }
            catch (Exception ex)
            {
                ErrorMgt.WriteLog(ex);
                return Constants.ErrorCode;
            }
        }

        /// <summary>
        /// PrintCertificate calls this with 0 and uses only the row count of the first table as its
        /// candidate total.
        /// </summary>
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
        /// Returns null on failure instead of an empty list.
        /// </summary>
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
        /// Restores the database and passport photos from a zip backup. Returns 1 on success, -500
        /// when the zip lacks IXDATO_BECE.mdb, -600 when it has no .jpg, -100 when the backup's
        /// database cannot be read, -300 when the session check fails, -400 when the database copy
        /// fails, -700 when a photo copy fails, and -99 on any other error.
        /// </summary>
        public static int RestoreDatabase(ProgressBar progressbar, Label lblmsg, string backuppath)
        {
            // result changes only once, to 1, right before the success return. Every other exit
            // returns a literal code.
            int result = 0;
            // Declared outside the try so that the outer catch can close the zip stream if
            // extraction fails partway.
            ZipInputStream s = null;
            try
            {
                string photoFolder = Common.GetPhotoFolder();
                // The temp folder is deleted with its contents and then recreated, so files left
                // by an earlier restore cannot pass the .mdb and .jpg checks below for this
                // backup.
                string tmpFolder = Path.Combine(Path.GetTempPath(), "solsatecSLApp");
                if (Directory.Exists(tmpFolder))
                    Directory.Delete(tmpFolder, true);

                Directory.CreateDirectory(tmpFolder);

                lblmsg.Text = "Extracting zip file.........";

                s = new ZipInputStream(File.OpenRead(backuppath));
                ZipEntry e = null;
                StringBuilder sb = new StringBuilder();

                // The bar maximum is fixed at 2 whatever the number of entries. PerformStep stops
                // at Maximum, so larger archives simply leave the bar full.
                progressbar.Maximum = 2;
                progressbar.Step = 1;

                while ((e = s.GetNextEntry()) != null)
                {
                    // Path.GetFileName drops any folder part of the entry name, so every file
                    // lands flat in tmpFolder. Directory entries give an empty name and are
                    // skipped. Two entries with the same name in different folders end up as one
                    // file, and the later entry wins because File.Create truncates.
                    string filename = Path.GetFileName(e.Name);
                    if (filename != string.Empty)
                    {
                        string fullname = string.Format(@"{0}\{1}", tmpFolder, filename);

                        using (FileStream streamWriter = File.Create(fullname))
                        {
                            // Copies the current entry in 2048-byte chunks. ZipInputStream.Read
                            // returns 0 at the end of the current entry, and that ends the inner
                            // loop.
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

                    // Steps once per entry, including skipped directory entries.
                    progressbar.PerformStep();
                }

                // Closing here releases the backup file before the extracted files are read and
                // copied.
                s.Close();

                lblmsg.Text = "Extracting zip file, DONE !!!.........";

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
                    // Both comparisons are case-sensitive, so only an exact IXDATO_BECE.mdb and
                    // lower-case .jpg extensions count.
                    if (fi.Extension == ".mdb" && fi.Name == "IXDATO_BECE.mdb")
                        hasdb = true;

                    if (fi.Extension == ".jpg")
                        hasphoto = true;

                    progressbar.PerformStep();
                }

                lblmsg.Text = "Validating zip files, DONE !!!.........";

                // The database check comes first, so a zip with neither file returns -500.
                if (!hasdb)
                    return -500;

                if (!hasphoto)
                    return -600;

                Thread.Sleep(2000);

                // This default object is replaced by the backup's settings below. If that read
                // fails, the method has already returned -100.
                SystemSettingsInfo settings = new SystemSettingsInfo();

                // Reads the candidate session from the installed database. It must run before
                // File.Copy below overwrites that database, or it would read the backup's data
                // instead.
                CandidatesInfo cinfo = OperationsDB.GetCandidateSession();

                #region validate apps

                lblmsg.Text = "Connecting to the backup database.........";

                // Settings are read from the backup's database, for the session it was taken in.
                string dbfileSL = string.Format(@"{0}\IXDATO_BECE.mdb", tmpFolder);

                // Opens the extracted copy in the temp folder with the Jet 4.0 OLE DB provider,
                // not the installed database.
                string connsl = string.Format(@"Provider=Microsoft.Jet.OLEDB.4.0;Data Source='{0}';Jet OLEDB:Database Password=DB_PASSWORD_PLACEHOLDER", dbfileSL);
                var connSL = new OleDbConnection(connsl);

                try
                {
                    connSL.Open();

                    // The wrapper logs and returns null instead of throwing, so a failed read may
                    // skip the -100 path. The settings.Session comparison further down then
                    // throws, and the outer catch returns Constants.ErrorCode.
                    settings = FLTSystemSettings_Fetch(connSL);

                }
                catch (Exception ex)
                {
                    ErrorMgt.WriteLog(ex);
                    return -100;
                }
                finally
                {
                    // Runs on both paths, so the backup connection is closed before the -100
                    // return and before the session checks.
                    connSL.Close();
                }


                ProxyClient.SystemSetting currentSession = new ProxyClient.SystemSetting();

                // The using block disposes the service client after one call. A network or service
                // fault reaches the outer catch and returns Constants.ErrorCode.
                using (ProxyClient.FENDABEXServiceClient proxy = new ProxyClient.FENDABEXServiceClient())
                {
                    currentSession = proxy.GetCurrentSession();
                }

                // The installed candidates are checked only when the installed database holds
                // one; the backup is always checked against the service's current session.
                if (Common.GetIntegerValue(cinfo.ID) > 0)
                {
                    if (currentSession.CurrentBECESession != cinfo.Session)
                    {
                        return -300; // client session do not match.
                    }
                }
                if (currentSession.CurrentBECESession != settings.Session)
                    return -300; // the backup is of another session

                #endregion

                lblmsg.Text = "Restoring system database.........";

                // The target is the database beside the application. If another process holds it
                // open, File.Copy throws and the method returns -400 without touching any photo.
                string dbfileToOverWrite = string.Format(@"{0}\IXDATO_BECE.mdb", Common.AppPath());
                string dbfileToExtract = string.Format(@"{0}\IXDATO_BECE.mdb", tmpFolder);

                // hasdb has already confirmed this exact file in tmpFolder, so this check normally
                // passes.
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

                // The temp folder is listed again here, and this second list drives the photo copy
                // loop.
                DirectoryInfo di1 = new DirectoryInfo(tmpFolder);
                FileInfo[] rgFiles1 = di1.GetFiles();

                progressbar.Maximum = rgFiles1.Length;
                progressbar.Step = 1;

                lblmsg.Text = "Restoring candidate passport.........";
                // CreateDirectory does nothing when the photo folder already exists.
                Directory.CreateDirectory(photoFolder);

                // The database has already been replaced when this loop starts. A -700 return
                // therefore leaves the restored database in place with only the photos copied
                // before the failure.
                foreach (FileInfo fi in rgFiles1)
                {
                    try
                    {
                        if (fi.Extension == ".jpg")
                        {
                            string photoFileToExtract = string.Format(@"{0}\{1}", tmpFolder, fi.Name);
                            string photoFileToOverWrite = string.Format(@"{0}\{1}", photoFolder, fi.Name);
                            // Photos keep their file names and overwrite any installed photo with
                            // the same name.
                            File.Copy(photoFileToExtract, photoFileToOverWrite, true);
                        }

                        progressbar.PerformStep();

                    }
                    catch (Exception ex)
                    {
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
                if (s != null)
                    s.Close();
                return Constants.ErrorCode;
            }

        }




        /// <summary>
        /// Returns null after logging if the count query throws.
        /// </summary>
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
        /// Returns the new candidate ID on success, 0 when any data step reports failure, and
        /// Constants.ErrorCode when an exception is caught.
        /// </summary>
        public static int FLTCandidateCA_Insert(CandidatesInfo c, List<string> subjects, List<CAInfo> _candidateCA, Stream photoFIle)
        {
            int result = 0;
            // Settings are fetched before the connection opens and outside the try block, so an
            // exception here is neither logged nor rolled back. It goes straight to the caller.
            SystemSettingsInfo settings = OperationsDB.FLTSystemSettings_Fetch(null);
            // BeginTransaction is called right after this, and OleDb allows that only on an open
            // connection, so GetConnection must return the connection already open.
            OleDbConnection conn = AppConnection.GetConnection();

            using (conn)
            {
                OleDbTransaction trans = conn.BeginTransaction();

                try
                {
                    //create passport guid
                    string imageGUID = Guid.NewGuid().ToString();
                    c.Passport = imageGUID;
                    // The candidate is stamped with the session from the current settings, which
                    // is the value RestoreDatabase compares against the service.
                    c.Session = settings.Session;

                    // The data layer returns the new ID. Both Constants.ErrorCode and 0 count as
                    // failure and lead to a rollback.
                    int candidateID = OperationsDB.FLTCandidate_Insert(c, trans);
                    if (candidateID != Constants.ErrorCode && candidateID != 0)
                    {
                        // Each later step runs only when the step before it returns exactly 1, so
                        // this delete must report 1 even for a brand-new ID for the insert to
                        // continue.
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
                                        string photoFolder = Common.GetPhotoFolder();
                                        if (!Directory.Exists(photoFolder))
                                        {
                                            Directory.CreateDirectory(photoFolder);
                                        }

                                        // The file name is the GUID plus .jpg. Any existing file
                                        // with that name is deleted first, so img.Save never
                                        // collides with it.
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
                                            trans.Rollback();
                                            result = 0;
                                            return result;
                                        }

                                    }

                                    // Commit is reached only after the candidate, subject and CA
                                    // writes all succeed, plus the photo update when a photo was
                                    // supplied.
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

                    // The using block disposes the connection on every path, including the early
                    // returns.
                    return result;
                }
                catch (Exception ex)
                {
                    // The transaction is rolled back before logging, so no partial candidate,
                    // subject or CA rows are kept after an exception.
                    trans.Rollback();
                    ErrorMgt.WriteLog(ex);
                    return Constants.ErrorCode;
                }

            }
        }

        /// <summary>
        /// Uses the same step chain and return codes as FLTCandidateCA_Insert, but calls
        /// FLTCandidate_Update and does not read settings or change the session.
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
                    // The update's return value is used as the candidate ID for the child rows, so
                    // it must be the candidate's ID and not a row count.
                    int candidateID = OperationsDB.FLTCandidate_Update(c, trans);
                    if (candidateID != Constants.ErrorCode && candidateID != 0)
                    {
                        // Subjects are replaced in full: all rows for the candidate are deleted,
                        // then the submitted list is inserted, all inside the same transaction.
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
                                        string photoFolder = Common.GetPhotoFolder();
                                        if (!Directory.Exists(photoFolder))
                                        {
                                            Directory.CreateDirectory(photoFolder);
                                        }

                                        // The path uses c.Passport exactly as given, with no .jpg
                                        // appended, and overwrites that file. The stored photo
                                        // name stays the same, so no database photo update is
                                        // needed.
                                        string saveFileName = string.Format("{0}\\{1}", photoFolder, c.Passport);
                                        if (File.Exists(saveFileName))
                                        {
                                            File.Delete(saveFileName);
                                        }

                                        img.Save(Path.GetFullPath(saveFileName));
                                        img.Dispose();
                                    }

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
                    return Constants.ErrorCode;
                }

            }
        }

        /// <summary>
        /// Left-pads to three characters. For example, 7 gives "007", 42 gives "042", 123 stays
        /// "123", and 1234 stays "1234" because only lengths 1 and 2 are padded.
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

        public static int PrintCertificate(ProgressBar progressbar, Label lblmsg)
        {
            string folder = string.Empty;
            int result = 0;

            // Ledger page with zero left and right margins and 1-point top and bottom margins, so
            // each page image fills almost the whole sheet.
            Document doc = new Document(PageSize.Ledger, 0, 0, 1, 1);

            try
            {
                lblmsg.Text = "Please wait.........";

                // An empty string from BrowseFolder returns 2 before any file is created. folder
                // is still empty then, so the cleanup in the outer finally is skipped.
                string folderToSave = Common.BrowseFolder();

                if (folderToSave == "")
                    return 2;
                // Sets the shared Constants.Session that GetCertificate and GenerateFooter split
                // on '/'. Slashes are replaced for the paths, so a session "A/B" gives the folder
                // EntrySheetA_B and the file EntrySheet_A_B.pdf.
                Constants.Session = OperationsDB.FLTSystemSettings_Fetch(null).Session;

                folder = string.Format(@"{0}\EntrySheet{1}\", folderToSave, Constants.Session.Replace(@"/", "_"));
                string fileName = string.Format(@"/EntrySheet_{0}.pdf", Constants.Session.Replace(@"/", "_"));

                if (!Directory.Exists(folder))
                    Directory.CreateDirectory(folder);

                //create document
                FileStream pdf = new FileStream(string.Format(@"{0}/{1}", folder, fileName), FileMode.Create);
                PdfWriter.GetInstance(doc, pdf);

                //open document
                doc.Open();

                try
                {


                    //create certificate fot the page to be printed
                    System.Drawing.Image img = null;
                    // Pagination counts rows from FLTCandidate_FetchByID(0), while GetCertificate
                    // reads rows of this DataSet by position. Both must therefore hold the same
                    // number of rows in the same order.
                    DataSet ds = OperationsDB.EntrySheet();
                    List<FLTSubjectInfo> subject = OperationsDB.FLTCandidateSubject_FetchDistinct();
                    DataSet dsCandidate = new DataSet();
                    dsCandidate = FLTCandidate_FetchByID(0);
                    DataTable pendingCandidates = WCFDB.FetchPendingCandidates();
                    // The uploaded count is the number of entry-sheet rows, and the pending count
                    // comes from WCFDB. Both totals are printed on every candidate page.
                    int uploadedCand = ds.Tables[0].Rows.Count;
                    int unuploadedCand = pendingCandidates.Rows.Count;

                    string schoolCode = OperationsDB.SchoolInfo().SchoolCode;

                    if (dsCandidate != null)
                    {
                        if (dsCandidate.Tables[0].Rows.Count > 0)
                        {
                            int totalrec = dsCandidate.Tables[0].Rows.Count;
                            int recid = 1;
                            int pagecounter = 1;
                            // Pages hold 40 rows. Example with 95 candidates: the remainder is 95
                            // % 40 = 15, so there are 3 pages. The loop prints rows 1–40 and 41–80
                            // and stops when the end row reaches 120. The remainder branch then
                            // prints rows 81–95.
                            int recordperpage = 40;
                            // With fewer than 40 candidates, say 25, the first page ends at row
                            // 25. The remainder is 0, the loop runs once, and the end row then
                            // jumps to 65, which stops it.
                            if (totalrec < recordperpage)
                                recordperpage = totalrec;

                            progressbar.Maximum = totalrec;
                            progressbar.Step = 1;

                            int _increment = 40;
                            // Despite its name, totalpage holds the leftover row count, not a page
                            // count. pagenumber becomes the real page total.
                            int totalpage = totalrec % recordperpage;
                            int pagenumber = totalrec / recordperpage;
                            pagenumber = (totalpage > 0) ? (pagenumber + 1) : pagenumber;

                            // recordperpage is used as the last row number of the page, not as a
                            // count. recid and recordperpage both advance by 40 each pass, giving
                            // 1-based inclusive ranges.
                            while (recordperpage <= totalrec)
                            {
                                string pager = "Page " + pagecounter.ToString() + " of " + pagenumber.ToString();
                                doc.PageCount = pagecounter; //set page count for this page
                                img = GetCertificate(schoolCode, ds, recid, recordperpage, subject, progressbar, pager, uploadedCand, unuploadedCand);
                                // iTextSharp takes the page as encoded bytes, so each bitmap is
                                // written to PNG in memory first.
                                iTextSharp.text.Image pdfImage = iTextSharp.text.Image.GetInstance(PngBytes(img));
                                doc.Add(pdfImage);
                                doc.NewPage();
                                pagecounter++;
                                //increase rec id
                                recid += _increment;
                                recordperpage += _increment;
                            }

                            //print last item
                            if (totalpage > 0)
                            {
                                string pager = "Page " + pagecounter.ToString() + " of " + pagenumber.ToString();
                                doc.PageCount = pagecounter; //set page count for this page
                                img = GetCertificate(schoolCode, ds, recid, totalrec, subject, progressbar, pager, uploadedCand, unuploadedCand);
                                iTextSharp.text.Image pdfImage = iTextSharp.text.Image.GetInstance(PngBytes(img));
                                doc.Add(pdfImage);
                                doc.NewPage();
                                pagecounter++;

                                //increase rec id
                                recid += _increment;
                            }

                            //print the footer
                            img = GenerateFooter();
                            iTextSharp.text.Image pdfImage1 = iTextSharp.text.Image.GetInstance(PngBytes(img));
                            doc.Add(pdfImage1);
                            doc.NewPage();

                            lblmsg.Text = "Entry sheet confirmation done.........";

                            result = 1;
                        }
                        else
                        {
                            // 0 means the query worked but found no candidates. A null DataSet
                            // gives Constants.ErrorCode instead.
                            result = 0;
                        }
                    }
                    else
                    {
                        result = Constants.ErrorCode;
                    }
                }
                catch (Exception ex)
                {
                    ErrorMgt.WriteLog(ex);
                    if (doc != null)
                        doc.Close();
                    return Constants.ErrorCode;
                }
                finally
                {
                    if (doc != null)
                    {
                        // Closing the document also closes the PdfWriter and, through it, the
                        // output file stream.
                        if (doc.PageNumber > 0)
                            doc.Close();
                        else
                        {
                            // A document with no page cannot be closed, so its file is.
                            doc = null;
                            pdf.Close();
                        }
                    }
                }

                return result;
            }
            catch (Exception ex)
            {
                ErrorMgt.WriteLog(ex);
                if (doc != null)
                    doc.Close();
                return Constants.ErrorCode;
            }
            finally
            {
                try
                {
                    // Runs after every exit that set folder. Files in the session folder created
                    // more than five hours ago are deleted. A PDF from six hours earlier is
                    // removed, and the file just written is kept.
                    if (folder != "")
                    {
                        //delete all the temp file in this folder
                        string[] files = Directory.GetFiles(folder);
                        foreach (string file in files)
                        {
                            //compare if older than 5 hours
                            FileInfo fi = new FileInfo(file);
                            if (fi.CreationTime.Ticks < DateTime.Now.AddHours(-5).Ticks)
                                File.Delete(file);
                        }

                    }
                }
                catch (Exception ex1)
                {
                    // Cleanup errors are only logged, so they never change the code this method
                    // returns.
                    ErrorMgt.WriteLog(ex1);
                }

            }
        }

        /// <summary>
        /// Draws one 1400 by 969 page for rows recid to recordperpage of ds.Tables[0], inclusive
        /// and 1-based. For example, recid 41 and recordperpage 80 read rows at indexes 40 through
        /// 79. Any exception is logged, and the partly drawn page is still returned.
        /// </summary>
        private static System.Drawing.Image GetCertificate(string schoolCode, DataSet ds, int recid, int recordperpage, List<FLTSubjectInfo> subject, ProgressBar progressbar, string pager, int uploaded, int unuploaded)
        {
            int _width = Certiciate.A4_PIXEL_WIDTH;
            int _height = Certiciate.A4_PIXEL_HEIGHT;

            Graphics graphic = null;
            Bitmap tempImage = new Bitmap(_width, _height);

            try
            {
                graphic = Graphics.FromImage(tempImage);

                graphic.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                graphic.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                graphic.DrawImage(tempImage, 0, 0, _width, _height);

                //declare function varibles
                int x = 0;
                int y = 0;
                Font tempStyle = new Font("Arial", 9, FontStyle.Regular);
                string text = null;

                //draw background
                try
                {
                    // If white.jpg cannot be loaded, the error is ignored and the page keeps the
                    // new bitmap's transparent background.
                    string photoToExtract = string.Format(@"{0}//images//white.jpg", Common.AppPath());
                    using (System.Drawing.Image photo = System.Drawing.Image.FromFile(photoToExtract))
                        graphic.DrawImage(photo, 0, 0, _width, _height);
                }
                catch { }

                //draw header 1
                StringFormat stringFormat = new StringFormat();
                stringFormat.Alignment = StringAlignment.Center;
                stringFormat.LineAlignment = StringAlignment.Center;


                // With LOGO_X_POS 50 and LOGO_Y_POS 10, the header starts at (470, 10). Each later
                // header line is nudged left or right and moves down 15 pixels.
                x = (int)Certiciate.LOGO_X_POS + 420;
                y = (int)Certiciate.LOGO_Y_POS;
                text = "THE NATIONAL TESTING BOARD";
                graphic.DrawString(text, tempStyle, new SolidBrush(Color.Black), new Point(x, y));

                tempStyle = new Font("Arial", 8, FontStyle.Regular);
                x -= 5;
                y += 15;
                // Constants.Session must already be set, as PrintCertificate does, and only the
                // part before the first '/' is printed.
                string[] sesp = Constants.Session.Split('/');
                text = "CALTANOR CONFIRMATION OF ENTRY - BECE for School Candidates " + sesp[0];
                graphic.DrawString(text, tempStyle, new SolidBrush(Color.Black), new Point(x, y));

                x += 35;
                y += 15;
                // The school line comes from Constants.SchoolCode and Constants.SchoolName, not
                // from the schoolCode argument. SchoolName must be non-null for ToUpper.
                text = Constants.SchoolCode + " - " + Constants.SchoolName.ToUpper();
                graphic.DrawString(text, tempStyle, new SolidBrush(Color.Black), new Point(x, y));

                y += 30;
                text = "THE CONFIRMATION SHOULD BE ACCOMPANIED BY A SIGNED AND STAMPED COVERING LETTER FROM THE CENTRE";
                // The centred StringFormat centres this line on the point x = 600 rather than
                // starting it there.
                graphic.DrawString(text, new Font("Arial", 12, FontStyle.Underline), new SolidBrush(Color.Black), new Point(((int)Certiciate.LOGO_X_POS + 550), y), stringFormat);

                y += 20;
                graphic.DrawString(pager, new Font("Arial", 10, FontStyle.Regular), new SolidBrush(Color.Black), new Point(((int)Certiciate.LOGO_X_POS + 1000), (y - 10)));

                //print table

                tempStyle = new Font("Arial", 8, FontStyle.Regular);
                x = (int)Certiciate.NAME_X_POS;


                //component name
                y += 30;
                int yincrement = (int)Certiciate.COMPONENT_Y_INCREMENT;
                tempStyle = new Font("Arial", 8, FontStyle.Regular);
                y += 5;
                // Column x positions, starting from COMPONENT_X_POS 0, are 0, 80, 264, 294 and
                // 372, then subject columns from 417 every 80 pixels. That puts SUBJ9 at 1057 and
                // SIGNATURE at 1137.
                x = (int)Certiciate.COMPONENT_X_POS;
                graphic.DrawString("Candidate", tempStyle, new SolidBrush(Color.Black), new Point(x, y));

                x += 80;
                graphic.DrawString("Candidate", tempStyle, new SolidBrush(Color.Black), new Point(x, y));

                x += 184;
                graphic.DrawString("Sex", tempStyle, new SolidBrush(Color.Black), new Point(x, y));

                x += 30;
                graphic.DrawString("DOB", tempStyle, new SolidBrush(Color.Black), new Point(x, y));

                x += 78;
                graphic.DrawString("No Of", tempStyle, new SolidBrush(Color.Black), new Point(x, y));


                x += 45;
                graphic.DrawString("SUBJ1", tempStyle, new SolidBrush(Color.Black), new Point(x, y));

                x += 80;
                graphic.DrawString("SUBJ2", tempStyle, new SolidBrush(Color.Black), new Point(x, y));

                x += 80;
                graphic.DrawString("SUBJ3", tempStyle, new SolidBrush(Color.Black), new Point(x, y));


                x += 80;
                graphic.DrawString("SUBJ4", tempStyle, new SolidBrush(Color.Black), new Point(x, y));

                x += 80;
                graphic.DrawString("SUBJ5", tempStyle, new SolidBrush(Color.Black), new Point(x, y));

                x += 80;
                graphic.DrawString("SUBJ6", tempStyle, new SolidBrush(Color.Black), new Point(x, y));

                x += 80;
                graphic.DrawString("SUBJ7", tempStyle, new SolidBrush(Color.Black), new Point(x, y));

                x += 80;
                graphic.DrawString("SUBJ8", tempStyle, new SolidBrush(Color.Black), new Point(x, y));

                x += 80;
                graphic.DrawString("SUBJ9", tempStyle, new SolidBrush(Color.Black), new Point(x, y));

                x += 80;
                graphic.DrawString("SIGNATURE", tempStyle, new SolidBrush(Color.Black), new Point(x, y));

                //print second row
                y += 15;
                // This second header row completes two-line titles such as "Candidate Number" and
                // "No Of Subj". The empty strings keep the same x steps as the first row.
                x = (int)Certiciate.COMPONENT_X_POS;
                graphic.DrawString("Number", tempStyle, new SolidBrush(Color.Black), new Point(x, y));

                x += 80;
                graphic.DrawString("Name", tempStyle, new SolidBrush(Color.Black), new Point(x, y));

                x += 184;
                graphic.DrawString("", tempStyle, new SolidBrush(Color.Black), new Point(x, y));

                x += 30;
                graphic.DrawString("", tempStyle, new SolidBrush(Color.Black), new Point(x, y));

                x += 78;
                graphic.DrawString("Subj", tempStyle, new SolidBrush(Color.Black), new Point(x, y));

                //Build candidates
                y += 15;
                x = (int)Certiciate.COMPONENT_X_POS;

                for (int i = recid; i <= recordperpage; i++)
                {
                    // The loop counter is 1-based, so row i is read at index i - 1. A range past
                    // the table's row count throws, and the exception is caught below.
                    DataRow dr = ds.Tables[0].Rows[i - 1];


                    // The column names read here must exist in the EntrySheet DataSet.
                    string candNo = string.Format("{0}", Common.GetStringValue(dr["CandidateNumber"]));

                    graphic.DrawString(candNo, tempStyle, new SolidBrush(Color.Black), new Point(x, y));

                    x += 80;
                    graphic.DrawString(Common.GetStringValue(dr["CandidateName"]), tempStyle, new SolidBrush(Color.Black), new Point(x, y));

                    x += 184;
                    graphic.DrawString(GetGender(Common.GetStringValue(dr["Sex"])), tempStyle, new SolidBrush(Color.Black), new Point(x, y));

                    x += 30;
                    graphic.DrawString(Common.GetStringValue(dr["DOB"]), tempStyle, new SolidBrush(Color.Black), new Point(x, y));

                    x += 78;
                    graphic.DrawString(Common.GetStringValue(dr["No Of Subj"]), tempStyle, new SolidBrush(Color.Black), new Point(x, y));

                    // Data cells use the same x offsets as the headers, so the first subject
                    // abbreviation lands at 417 under SUBJ1.
                    x += 45;
                    //now build the subjects
                    List<FLTCandidateSubject> candidateSubject = FLTCandidateSubject_FetchByCandidateID(Common.GetIntegerValue(dr["ID"]));
                    // Each subject moves 80 pixels to the right in list order. A tenth subject
                    // would start at 1137, the SIGNATURE column.
                    foreach (FLTCandidateSubject cs in candidateSubject)
                    {
                        graphic.DrawString(cs.Abbreviation, tempStyle, new SolidBrush(Color.Black), new Point(x, y));
                        x += 80;
                    }


                    y += 15;
                    // x is reset after each row, so the next candidate starts again at the first
                    // column.
                    x = (int)Certiciate.COMPONENT_X_POS;

                    // One step per candidate row, so over all pages the bar reaches the totalrec
                    // maximum set by PrintCertificate.
                    progressbar.PerformStep();
                }

                //now write the candidate total uploaded and unuploaded

                y += 15;

                graphic.DrawString("TOTAL CANDIDATES UPLOADED: " + uploaded.ToString(), new Font("Arial", 10, FontStyle.Regular), new SolidBrush(Color.Black), new Point(((int)Certiciate.LOGO_X_POS + 550), y), stringFormat);

                y += 20;
                graphic.DrawString("TOTAL CANDIDATES PENDING UPLOAD: " + unuploaded.ToString(), new Font("Arial", 10, FontStyle.Regular), new SolidBrush(Color.Black), new Point(((int)Certiciate.LOGO_X_POS + 550), y), stringFormat);

                // The print date shares a y position with the pending-upload line but sits further
                // right, at x = 1050.
                graphic.DrawString("Date Printed: " + Common.FormatDate(DateTime.Now), new Font("Arial", 10, FontStyle.Regular), new SolidBrush(Color.Black), new Point(((int)Certiciate.LOGO_X_POS + 1000), y));
            }
            catch (Exception ex)
            {
                ErrorMgt.WriteLog(ex);
            }
            finally
            {
                //clean up
                graphic.Dispose();
            }

            return tempImage;
        }

        private static byte[] PngBytes(System.Drawing.Image img)
        {
            // ToArray copies the encoded bytes, so the returned array stays valid after the stream
            // is disposed.
            using (MemoryStream png = new MemoryStream())
            {
                img.Save(png, System.Drawing.Imaging.ImageFormat.Png);
                return png.ToArray();
            }
        }

        private static string GetGender(string v)
        {
            // Odd codes (1, 3, 5, 7) are the male categories.
            return Common.GetGenderCodeByID(Common.GetIntegerValue(v));
        }

        /// <summary>
        /// Builds the closing page at the same 1400 by 969 size as the candidate pages. It holds
        /// the logo, headings and instructions but no candidate data, and it also reads
        /// Constants.Session, SchoolCode and SchoolName.
        /// </summary>
        private static System.Drawing.Image GenerateFooter()
        {
            int _width = Certiciate.A4_PIXEL_WIDTH;
            int _height = Certiciate.A4_PIXEL_HEIGHT;

            Graphics graphic = null;
            Bitmap tempImage = new Bitmap(_width, _height);

            try
            {
                graphic = Graphics.FromImage(tempImage);

                graphic.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                graphic.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                graphic.DrawImage(tempImage, 0, 0, _width, _height);

                //declare function varibles
                int x = 0;
                int y = 0;
                Font tempStyle = new Font("Arial", 9, FontStyle.Regular);
                string text = null;

                //draw background
                try
                {
                    string photoToExtract = string.Format(@"{0}//images//white.jpg", Common.AppPath());
                    using (System.Drawing.Image photo = System.Drawing.Image.FromFile(photoToExtract))
                        graphic.DrawImage(photo, 0, 0, _width, _height);
                }
                catch { }

                //draw header 1
                try
                {
                    string photoFileToExtract = string.Format("{0}//images//logo.jpg", Common.AppPath());
                    using (System.Drawing.Image photo = System.Drawing.Image.FromFile(photoFileToExtract))
                        graphic.DrawImage(photo, Certiciate.LOGO_X_POS, Certiciate.LOGO_Y_POS, 83, 68);
                }
                catch { }

                StringFormat stringFormat = new StringFormat();
                stringFormat.Alignment = StringAlignment.Center;
                stringFormat.LineAlignment = StringAlignment.Center;

                Rectangle rect = new Rectangle(10, 10, 130, 140);


                // The headings are centred on x = 630 with the centred StringFormat, 20 pixels
                // apart.
                x = (int)Certiciate.LOGO_X_POS + 580;
                y = (int)Certiciate.LOGO_Y_POS;
                text = "THE NATIONAL TESTING BOARD";
                graphic.DrawString(text, new Font("Arial", 12, FontStyle.Underline), new SolidBrush(Color.Black), new Point(x, y), stringFormat);

                tempStyle = new Font("Arial", 8, FontStyle.Regular);
                y += 20;
                // Like GetCertificate, this throws into the catch below if Constants.Session is
                // null. The page is then returned with the background and logo only.
                string[] sesp = Constants.Session.Split('/');
                text = "CALTANOR CONFIRMATION OF ENTRY " + sesp[0];
                graphic.DrawString(text, new Font("Arial", 12, FontStyle.Regular), new SolidBrush(Color.Black), new Point(x, y), stringFormat);

                y += 20;
                text = Constants.SchoolCode + " - " + Constants.SchoolName.ToUpper();
                graphic.DrawString(text, new Font("Arial", 12, FontStyle.Regular), new SolidBrush(Color.Black), new Point(x, y), stringFormat);

                y += 30;
                text = "THIS CONFIRMATION WILL NOT BE ACCEPTED WITHOUT A SIGNED AND STAMPTED COVERING LETTER";
                graphic.DrawString(text, new Font("Arial", 12, FontStyle.Underline), new SolidBrush(Color.Black), new Point(((int) Certiciate.LOGO_X_POS + 550), y), stringFormat);

                y += 30;
                text = "THE CONFIRMATION SHOULD BE ACCOMPANIED BY A SIGNED AND STAMPED COVERING LETTER FROM THE CENTRE";
                graphic.DrawString(text, new Font("Arial", 12, FontStyle.Underline), new SolidBrush(Color.Black), new Point(((int) Certiciate.LOGO_X_POS + 550), y), stringFormat);

                y += 30;
                y += 30;
                StringFormat sfv = new StringFormat();
                sfv.Alignment = StringAlignment.Far;
                sfv.LineAlignment = StringAlignment.Far;
                graphic.DrawString("", new Font("Arial", 10, FontStyle.Regular), new SolidBrush(Color.Black), new Point(((int) Certiciate.LOGO_X_POS), y));

                y += 20;
                // The instruction lines start at LOGO_X_POS and are spaced 20 pixels apart, using
                // the default left alignment.
                graphic.DrawString("Please do check the details entered here against the one on the Entry Schedule form and make sure that all details are accurate.", new Font("Arial", 10, FontStyle.Regular), new SolidBrush(Color.Black), new Point(((int) Certiciate.LOGO_X_POS), y));

                y += 20;
                graphic.DrawString("If there are errors and the deadline for submission of entries has not elapsed yet", new Font("Arial", 10, FontStyle.Regular), new SolidBrush(Color.Black), new Point(((int) Certiciate.LOGO_X_POS), y));

                y += 20;
                graphic.DrawString("kindly modify the affected candidate(s) using the BECE Client software to RE-UPLOAD REGISTRATION ENTRIES.", new Font("Arial", 10, FontStyle.Regular), new SolidBrush(Color.Black), new Point(((int)Certiciate.LOGO_X_POS), y));

                y += 20;
                graphic.DrawString("If there are errors and the deadline for submission of entries has elapsed, ", new Font("Arial", 10, FontStyle.Regular), new SolidBrush(Color.Black), new Point(((int) Certiciate.LOGO_X_POS), y));

                y += 20;
                graphic.DrawString("kindly neatly correct the errors on this confirmation of entry, write a letter and indicate all the errors on it", new Font("Arial", 10, FontStyle.Regular), new SolidBrush(Color.Black), new Point(((int) Certiciate.LOGO_X_POS), y));

                y += 20;
                graphic.DrawString("and submit both the letter and this confirmation of entry to the nearest SOLSATEC Office as soon as possible:", new Font("Arial", 10, FontStyle.Regular), new SolidBrush(Color.Black), new Point(((int) Certiciate.LOGO_X_POS), y));
                  
                y += 20;
            }
            catch (Exception ex)
            {
                ErrorMgt.WriteLog(ex);
            }
            finally
            {
                //clean up
                graphic.Dispose();
            }

            return tempImage;
        }


        /// <summary>
        /// Returns 1 only when the candidate, subject and CA deletes all report 1 and the commit
        /// runs. Any other outcome returns 0.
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
                                trans.Commit();
                                result = 1;
                            }
                        }
                    }

                }
                catch
                {
                    trans.Rollback();
                }
                finally
                {
                    // The connection is closed in finally, and the using block then disposes it as
                    // well.
                    conn.Close();
                }

                return result;
            }
        }
        #endregion

        /// <summary>
        /// Holds page layout values in pixels on the bitmap pages, shared by GetCertificate and
        /// GenerateFooter. The fields are public static and not read-only, so a change made
        /// anywhere affects every page drawn afterwards.
        /// </summary>
        public class Certiciate
        {
            /// <summary>
            /// Width and height of every page bitmap, candidate pages and footer alike. Row spacing
            /// and column offsets in GetCertificate assume this size.
            /// </summary>
            public static int A4_PIXEL_WIDTH = 1400;
            public static int A4_PIXEL_HEIGHT = 969;
            public static float PASSPORT_X_POS = 450f;
            public static float PASSPORT_Y_POS = 10f;
            public static float PASSPORT_Y_POS_TEMP = 10f;
            public static float LOGO_X_POS = 50f;
            public static float LOGO_Y_POS = 10f;
            public static float LOGO_Y_POS_TEMP = 10f;
            public static float PROGRAMME_X_POS = 5f;
            public static float PROGRAMME_Y_POS = 270f;
            public static float NAME_X_POS = 5f;
            public static float NAME_Y_POS = 100f;
            public static float NAME_Y_POS_TEMP = 100f;
            public static float RESULT_X_POS = 5f;
            public static float RESULT_Y_POS = 200f;
            public static float COMPONENT_X_POS = 0f;
            public static float COMPONENT_Y_INCREMENT = 20f;
            public static float DATE_X_POS = 5f;
            public static float TIME_X_POS = 5f;
            public static float LEFT_X_POS = 400f;
            public static int REC_COUNT = 1;
        }
    }
}
