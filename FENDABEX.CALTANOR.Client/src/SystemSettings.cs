/*
 * Downloads one settings package from the remote service and copies its parts into the local
 * database. btnStart_Click resets the status display, gives the hidden progress pictures their
 * window handles and starts backgroundWorker1. DoWork fetches the package with the locally stored
 * security token. If the reply code is "000", it writes, in order, the session settings and school
 * record, the subjects and papers, the candidate master list and the disabilities. Every label
 * change from the worker goes through Invoke. RunWorkerCompleted then either re-enables the button
 * after a failure, or closes the form and restarts the application.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using FENDABEX.CALTANOR.Client.ProxyClient;

namespace FENDABEX.CALTANOR.Client
{
    /// <summary>
    /// This form downloads exam session settings, school details, subjects, papers, candidates
    /// and disabilities from the service, stores them locally, and then restarts the
    /// application.
    /// </summary>
    public class SystemSettings : Form
    {
        /// <summary>
        /// CreateForm reads and replaces this field on every call. Nothing here sets it back to
        /// null, so CreateForm tests IsDisposed as well as null to tell a closed form from one that
        /// can be reused.
        /// </summary>
        private static SystemSettings _systemSetting;
        private Button btnStart;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label lblSubjects;
        private Label lblApplicants;
        private Label lblSystemSettings;
        private PictureBox imgSystem;
        private PictureBox imgApplicants;
        private PictureBox imgSubject;
        /// <summary>
        /// ReportProgress and cancellation are not used. Progress reaches the labels through
        /// Invoke, and success or failure reaches RunWorkerCompleted through e.Error and e.Result.
        /// </summary>
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private Label lblDisable;
        private PictureBox imgDisable;
        private Label label5;
        private System.ComponentModel.IContainer components = null;

        public SystemSettings()
        {
            InitializeComponent();
        }
        /// <summary>
        /// One instance is kept per process and reused until it is disposed. MdiParent is only set
        /// when a new instance is created, so a later call with a different parent returns the form
        /// under its first parent.
        /// </summary>
        public static SystemSettings CreateForm(Form MdiParent)
        {
            // The null case and the disposed case do the same thing: each builds a fresh form and
            // gives it the caller's MdiParent.
            if (_systemSetting == null)
            {
                _systemSetting = new SystemSettings();
                _systemSetting.MdiParent = MdiParent;
            }
            else if (_systemSetting.IsDisposed)
            {
                _systemSetting = new SystemSettings();
                _systemSetting.MdiParent = MdiParent;
            }

            return _systemSetting;
        }
        private void btnStart_Click(object sender, EventArgs e)
        {
            // The progress images and labels are reset here so that a second run starts from the
            // pending state.
            imgApplicants.Visible = false;
            imgSubject.Visible = false;
            imgSystem.Visible = false;
            imgDisable.Visible = false;
            lblApplicants.Text = "Pending...";
            lblSystemSettings.Text = "Pending...";
            lblDisable.Text = "Pending...";
            lblDisable.ForeColor = Color.Blue;
            lblApplicants.ForeColor = Color.Blue;
            lblSubjects.Text = "Pending...";
            lblSubjects.ForeColor = Color.Blue;
            lblSystemSettings.ForeColor = Color.Blue;
            // The hidden pictures get their window handles here, on the UI thread: the worker's
            // Invoke on a control without one would run on the worker thread and create it there.
            foreach (Control img in new Control[] { imgApplicants, imgSubject, imgSystem, imgDisable })
                img.Handle.ToString();
            // The button stays off while the download runs; a failed run turns it on again.
            btnStart.Enabled = false;
            // RunWorkerAsync throws InvalidOperationException while the worker is busy, and the
            // disabled button keeps a second click from reaching it.
            backgroundWorker1.RunWorkerAsync();
        }

        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            CALTANORDownloads downloads = new CALTANORDownloads();
            // This runs on the worker thread, so every control change below goes through Invoke.
            // All four sections are marked as downloading up front because a single service call
            // fetches them all.
            imgSystem.Invoke(new MethodInvoker(() => { imgSystem.Visible = true; }));
            //Process System Settings
            lblSystemSettings.Invoke(new MethodInvoker(() => { lblSystemSettings.Text = "Downloading System Settings..."; }));
            lblSystemSettings.Invoke(new MethodInvoker(() => { lblSystemSettings.ForeColor = Color.Blue; }));
            imgApplicants.Invoke(new MethodInvoker(() => { imgApplicants.Visible = true; }));
            lblApplicants.Invoke(new MethodInvoker(() => { lblApplicants.Text = "Downloading candidates..."; }));
            lblApplicants.Invoke(new MethodInvoker(() => { lblApplicants.ForeColor = Color.Blue; }));
            imgSubject.Invoke(new MethodInvoker(() => { imgSubject.Visible = true; }));
            lblSubjects.Invoke(new MethodInvoker(() => { lblSubjects.Text = "Downloading CALTANOR Subjects..."; }));
            lblSubjects.Invoke(new MethodInvoker(() => { lblSubjects.ForeColor = Color.Blue; }));
            imgDisable.Invoke(new MethodInvoker(() => { imgDisable.Visible = true; }));
            lblDisable.Invoke(new MethodInvoker(() => { lblDisable.Text = "Downloading Disabilities..."; }));
            lblDisable.Invoke(new MethodInvoker(() => { lblDisable.ForeColor = Color.Blue; }));
            //Download Settings
            downloads = DownloadSettings();
            //Connected
            if (downloads.ResponseCode == "000")
            {
                // These steps run only when the service replied with "000". Each step overwrites
                // local data, so a failed download leaves the previous local copy untouched.
                ProcessSystemSettings(downloads);
                // An exception in any of these steps ends DoWork and arrives in RunWorkerCompleted
                // as e.Error. The steps that already ran keep what they wrote, and the later steps
                // do not run.
                ProcessSubjects(downloads);
                ProcessApplicants(downloads);
                ProcessDisability(downloads.Disabilities);
            }
            else //some error
            {
                // The same service message goes into all four labels. When ResponseMessage is
                // null, the concatenation leaves just "An error occured!-".
                lblApplicants.Invoke(new MethodInvoker(() => { lblApplicants.ForeColor = Color.Red; }));
                lblApplicants.Invoke(new MethodInvoker(() => { lblApplicants.Text = "An error occured!-" + downloads.ResponseMessage; }));
                lblSystemSettings.Invoke(new MethodInvoker(() => { lblSystemSettings.ForeColor = Color.Red; }));
                lblSystemSettings.Invoke(new MethodInvoker(() => { lblSystemSettings.Text = "An error occured!-" + downloads.ResponseMessage; }));
                lblSubjects.Invoke(new MethodInvoker(() => { lblSubjects.ForeColor = Color.Red; }));
                lblSubjects.Invoke(new MethodInvoker(() => { lblSubjects.Text = "An error occured!-" + downloads.ResponseMessage; }));
                lblDisable.Invoke(new MethodInvoker(() => { lblDisable.ForeColor = Color.Red; }));
                lblDisable.Invoke(new MethodInvoker(() => { lblDisable.Text = "An error occured!-" + downloads.ResponseMessage; }));
                // The ?? "" keeps Result non-null even when the service sent no message, because
                // RunWorkerCompleted treats any non-null Result as failure. On success Result is
                // never set and stays null.
                e.Result = downloads.ResponseMessage ?? "";
            }
        }

        private void ProcessDisability(Disability[] disabilities)
        {
            int counter = 0;
            // Disabilities are a full replace: every stored row is deleted first, so an empty
            // download leaves the local table empty.
            WCFDB.Disability_Delete(null);
            // With 3 disabilities the label reads "Downloading 1 of 3", then "2 of 3", then "3 of
            // 3", and finally "Successfully downloaded 3 disability types.".
            foreach (Disability i in disabilities)
            {
                counter++;
                WCFDB.Disability_Insert(i, null);
                // Invoke waits until the UI thread has run the delegate, so the captured counter
                // is read before the next iteration increments it.
                lblDisable.Invoke(new MethodInvoker(() => { lblDisable.Text = "Downloading " + counter.ToString() + " of " + (disabilities.Count()).ToString()
                                                                ; }));
            }
            lblDisable.Invoke(new MethodInvoker(() => { lblDisable.ForeColor = Color.Green; }));
            lblDisable.Invoke(new MethodInvoker(() => { lblDisable.Text = "Successfully downloaded " + (disabilities.Count()).ToString() + " disability types."; }));
        }

        /// <summary>
        /// The local session settings form a single record. It is updated if any row exists and
        /// inserted otherwise, so repeated runs never add a second row.
        /// </summary>
        private void ProcessSystemSettings(CALTANORDownloads downloads)
        {
            SystemSetting settings = downloads.SystemSettings;
            School_Caltanor school = downloads.CALTANORShools;
            //Check if the current setting is available.
            DataTable rows = WCFDB.FetchSettings();
            if (rows.Rows.Count > 0)//Update existing settings
            {
                // Update and insert get the same arguments, including the empty string in fifth
                // place. The stored row therefore ends up with the same values whichever branch
                // runs.
                WCFDB.UpdateSesssion(settings.CurrentCALTANORSession, settings.CALTANORRegStart, settings.CALTANORRegEnd, settings.CALTANORCASSEnd, "", Common.GetIntegerValue(settings.CALTANORMaxSubject));
            }
            else
            {
                WCFDB.InsertSession(settings.CurrentCALTANORSession, settings.CALTANORRegStart, settings.CALTANORRegEnd, settings.CALTANORCASSEnd, "",Common.GetIntegerValue(settings.CALTANORMaxSubject));
            }

            //Update the school information.
            WCFDB.UpdateSchoolInfo(school.SchoolCode, school.SchoolName, school.SchoolType, school.RegionID, school.SecurityToken, school.Status);
            // The label turns green only after both the session write and the school write have
            // returned.
            lblSystemSettings.Invoke(new MethodInvoker(() => { lblSystemSettings.ForeColor = Color.Green; }));
            lblSystemSettings.Invoke(new MethodInvoker(() => { lblSystemSettings.Text = "System Settings Successfully Downloaded!"; }));
        }

        private void ProcessSubjects(CALTANORDownloads downloads)
        {
            Subject_CALTANOR[] subjects = downloads.CALTANORSubjects;
            int counter = 0;

            // Each subject costs one lookup query plus one write, so the number of database calls
            // grows as twice the number of subjects.
            foreach (Subject_CALTANOR i in subjects)
            {
                counter++;
                //search if exists
                DataTable rst = WCFDB.FetchSubjectByCode(i.SubjectCode);
                // Any row found for the code counts as existing. SubjectCode is passed as both the
                // first and the third argument in both calls.
                if (rst.Rows.Count > 0)// update
                {
                    WCFDB.UpdateSubject(i.SubjectCode, i.SubjectName, i.SubjectCode,i.SubjectType,Common.GetIntegerValue(i.Status));
                }
                else//Insert
                {
                    WCFDB.InsertSubject(i.SubjectCode, i.SubjectName, i.SubjectCode, i.SubjectType, Common.GetIntegerValue(i.Status));
                }
                lblSubjects.Invoke(new MethodInvoker(() => { lblSubjects.Text = "Downloading " + counter.ToString() + " of " + (subjects.Count()).ToString(); }));
            }
            lblSubjects.Invoke(new MethodInvoker(() => { lblSubjects.ForeColor = Color.Green; }));
            lblSubjects.Invoke(new MethodInvoker(() => { lblSubjects.Text = "Successfully downloaded " + (subjects.Count()).ToString() + " subjects."; }));

            // The counter restarts at zero so that paper progress counts from 1. lblSubjects is
            // reused for the papers, so the subject summary just shown is replaced at once.
            counter = 0;
            // Papers are also a full replace, unlike subjects above. Subjects are only updated or
            // inserted by code, so a subject missing from the download stays stored locally.
            WCFDB.DeletePapers();
            foreach (SubjectPaper i in downloads.SubjectPapers)
            {
                counter++;
                WCFDB.InsertSubjectPaper(i.SubjectCode, i.PaperCode, i.PaperName, i.CodeNumber);
                // With 4 papers the label steps through "Downloading 1 of 4" to "4 of 4". It ends
                // on "Successfully downloaded 4 papers.", so the final text gives the paper total,
                // not the subject total.
                lblSubjects.Invoke(new MethodInvoker(() => { lblSubjects.Text = "Downloading " + counter.ToString() + " of " + (downloads.SubjectPapers.Count()).ToString(); }));
            }
            lblSubjects.Invoke(new MethodInvoker(() => { lblSubjects.ForeColor = Color.Green; }));
            lblSubjects.Invoke(new MethodInvoker(() => { lblSubjects.Text = "Successfully downloaded " + (downloads.SubjectPapers.Count()).ToString() + " papers."; }));
        }

        /// <summary>
        /// The school's applicants replace the candidate master list, the candidates yet to be
        /// registered.
        /// </summary>
        private void ProcessApplicants(CALTANORDownloads downloads)
        {
            CALTANOR_Applicant[] list = downloads.CALTANORApplicants;
            int counter = 0;

            // Because the table is cleared before inserting, a download with no applicants leaves
            // the master list empty. If an insert throws, the list keeps only the rows inserted
            // before it.
            WCFDB.FLTCandidateMaster_Delete(null);
            foreach (CALTANOR_Applicant i in list)
            {
                counter++;
                WCFDB.FLTCandidateMaster_Insert(i, null);
                lblApplicants.Invoke(new MethodInvoker(() => { lblApplicants.Text = "Downloading " + counter.ToString() + " of " + (list.Count()).ToString(); }));
            }
            lblApplicants.Invoke(new MethodInvoker(() => { lblApplicants.ForeColor = Color.Green; }));
            lblApplicants.Invoke(new MethodInvoker(() => { lblApplicants.Text = "Successfully downloaded " + (list.Count()).ToString() + " candidates."; }));
        }
        /// <summary>
        /// Any exception is logged and swallowed. The caller then gets the freshly constructed
        /// CALTANORDownloads and relies on its ResponseCode not being "000" to take the error branch.
        /// </summary>
        private CALTANORDownloads DownloadSettings()
        {
            CALTANORDownloads reply = new CALTANORDownloads();
            try
            {
                // The local school record is read inside the try, so a failure here also ends in
                // the catch and returns the empty reply.
                SchoolInfo school = OperationsDB.SchoolInfo();
                // The using block disposes the service client as soon as the call returns or
                // throws.
                using (FENDABEXServiceClient proxy = new FENDABEXServiceClient())
                {
                    // The security token comes from the locally stored school record and
                    // identifies this school to the service.
                    reply = proxy.DownloadCALTANORSettingsV2(school.SecurityToken);
                }
            }
            catch(Exception er)
            {
                ErrorMgt.WriteLog(er);
            }
            return reply;
        }

        private void SystemSettings_Load(object sender, EventArgs e)
        {
            // This is shown on every load, before the user can start the download.
            MessageBox.Show("NOTE: You need internet access to run this module!", "Internet Connectivity", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// This handler runs on the thread that called RunWorkerAsync, which is the UI thread, so
        /// these Invoke calls run their delegates on the same thread.
        /// </summary>
        private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            imgDisable.Invoke(new MethodInvoker(() => { imgDisable.Visible = false; }));
            imgApplicants.Invoke(new MethodInvoker(() => { imgApplicants.Visible = false; }));
            imgSubject.Invoke(new MethodInvoker(() => { imgSubject.Visible = false; }));
            imgSystem.Invoke(new MethodInvoker(() => { imgSystem.Visible = false; }));
            // A failed download (the error branch in DoWork, or an exception there) keeps the form
            // open with its error labels, and the application is not restarted.
            if (e.Error != null || e.Result != null)
            {
                // The check above reads e.Result only when e.Error is null, because || stops at
                // the first true operand. RunWorkerCompletedEventArgs.Result throws when Error is
                // set. Service errors come through with Error null and a non-null Result, so only
                // exceptions from DoWork are logged here.
                if (e.Error != null)
                    ErrorMgt.WriteLog(e.Error);
                // Turning the button back on is what allows a retry. The success path never turns
                // it on, because the form closes.
                btnStart.Enabled = true;
                MessageBox.Show("System Settings could not be updated. Please try again later!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            MessageBox.Show("System Settings Updated Successfully!", "Success", MessageBoxButtons.OK, MessageBoxIcon.Information);
            //Restart application

            this.Close();
            // Application.Restart launches a new instance. Environment.Exit(0) then ends this
            // process at once, so the restarted instance is the one that loads the newly stored
            // settings.
            Application.Restart();
            Environment.Exit(0);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out four rows, each with a caption on the left, a progress picture and a status
        /// label. Every progress picture shows Properties.Resources.progress and starts hidden.
        /// This method also wires the Click, DoWork, RunWorkerCompleted and Load handlers, so those
        /// handlers run only after it has been called from the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SystemSettings));
            this.btnStart = new Button();
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.lblSubjects = new Label();
            this.lblApplicants = new Label();
            this.lblSystemSettings = new Label();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.imgSubject = new PictureBox();
            this.imgApplicants = new PictureBox();
            this.imgSystem = new PictureBox();
            this.lblDisable = new Label();
            this.imgDisable = new PictureBox();
            this.label5 = new Label();
            ((System.ComponentModel.ISupportInitialize)(this.imgSubject)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgApplicants)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgSystem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgDisable)).BeginInit();
            this.SuspendLayout();
            // 
            // btnStart
            // 
            this.btnStart.BackColor = Color.Black;
            this.btnStart.Font = new Font("Calibri", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnStart.ForeColor = Color.White;
            this.btnStart.Location = new Point(208, 33);
            this.btnStart.Margin = new Padding(4);
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new Size(327, 42);
            this.btnStart.TabIndex = 0;
            this.btnStart.Text = "Update System Settings";
            this.btnStart.UseVisualStyleBackColor = false;
            this.btnStart.Click += new EventHandler(this.btnStart_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Calibri", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new Point(25, 127);
            this.label1.Margin = new Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new Size(138, 24);
            this.label1.TabIndex = 1;
            this.label1.Text = "System Settings";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new Font("Calibri", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new Point(25, 202);
            this.label2.Margin = new Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new Size(150, 24);
            this.label2.TabIndex = 2;
            this.label2.Text = "Candidates";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new Font("Calibri", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new Point(25, 276);
            this.label3.Margin = new Padding(4, 0, 4, 0);
            this.label3.Name = "label3";
            this.label3.Size = new Size(126, 24);
            this.label3.TabIndex = 3;
            this.label3.Text = "CALTANOR Subjects";
            // 
            // lblSubjects
            // 
            this.lblSubjects.AutoSize = true;
            this.lblSubjects.Font = new Font("Calibri", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblSubjects.ForeColor = Color.Blue;
            this.lblSubjects.Location = new Point(310, 276);
            this.lblSubjects.Margin = new Padding(4, 0, 4, 0);
            this.lblSubjects.Name = "lblSubjects";
            this.lblSubjects.Size = new Size(92, 24);
            this.lblSubjects.TabIndex = 6;
            this.lblSubjects.Text = "Pending...";
            // 
            // lblApplicants
            // 
            this.lblApplicants.AutoSize = true;
            this.lblApplicants.Font = new Font("Calibri", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblApplicants.ForeColor = Color.Blue;
            this.lblApplicants.Location = new Point(310, 202);
            this.lblApplicants.Margin = new Padding(4, 0, 4, 0);
            this.lblApplicants.Name = "lblApplicants";
            this.lblApplicants.Size = new Size(92, 24);
            this.lblApplicants.TabIndex = 5;
            this.lblApplicants.Text = "Pending...";
            // 
            // lblSystemSettings
            // 
            this.lblSystemSettings.AutoSize = true;
            this.lblSystemSettings.Font = new Font("Calibri", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblSystemSettings.ForeColor = Color.Blue;
            this.lblSystemSettings.Location = new Point(310, 127);
            this.lblSystemSettings.Margin = new Padding(4, 0, 4, 0);
            this.lblSystemSettings.Name = "lblSystemSettings";
            this.lblSystemSettings.Size = new Size(92, 24);
            this.lblSystemSettings.TabIndex = 4;
            this.lblSystemSettings.Text = "Pending...";
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.DoWork += new DoWorkEventHandler(this.backgroundWorker1_DoWork);
            this.backgroundWorker1.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);
            // 
            // imgSubject
            // 
            this.imgSubject.Image = Properties.Resources.progress;
            this.imgSubject.Location = new Point(260, 263);
            this.imgSubject.Margin = new Padding(4);
            this.imgSubject.Name = "imgSubject";
            this.imgSubject.Size = new Size(72, 48);
            this.imgSubject.TabIndex = 9;
            this.imgSubject.TabStop = false;
            this.imgSubject.Visible = false;
            // 
            // imgApplicants
            // 
            this.imgApplicants.Image = Properties.Resources.progress;
            this.imgApplicants.Location = new Point(260, 190);
            this.imgApplicants.Margin = new Padding(4);
            this.imgApplicants.Name = "imgApplicants";
            this.imgApplicants.Size = new Size(72, 48);
            this.imgApplicants.TabIndex = 8;
            this.imgApplicants.TabStop = false;
            this.imgApplicants.Visible = false;
            // 
            // imgSystem
            // 
            this.imgSystem.Image = Properties.Resources.progress;
            this.imgSystem.Location = new Point(260, 116);
            this.imgSystem.Margin = new Padding(4);
            this.imgSystem.Name = "imgSystem";
            this.imgSystem.Size = new Size(72, 48);
            this.imgSystem.TabIndex = 7;
            this.imgSystem.TabStop = false;
            this.imgSystem.Visible = false;
            // 
            // lblDisable
            // 
            this.lblDisable.AutoSize = true;
            this.lblDisable.Font = new Font("Calibri", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblDisable.ForeColor = Color.Blue;
            this.lblDisable.Location = new Point(310, 348);
            this.lblDisable.Margin = new Padding(4, 0, 4, 0);
            this.lblDisable.Name = "lblDisable";
            this.lblDisable.Size = new Size(92, 24);
            this.lblDisable.TabIndex = 11;
            this.lblDisable.Text = "Pending...";
            // 
            // imgDisable
            // 
            this.imgDisable.Image = Properties.Resources.progress;
            this.imgDisable.Location = new Point(260, 336);
            this.imgDisable.Margin = new Padding(4);
            this.imgDisable.Name = "imgDisable";
            this.imgDisable.Size = new Size(72, 48);
            this.imgDisable.TabIndex = 12;
            this.imgDisable.TabStop = false;
            this.imgDisable.Visible = false;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new Font("Calibri", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new Point(25, 348);
            this.label5.Margin = new Padding(4, 0, 4, 0);
            this.label5.Name = "label5";
            this.label5.Size = new Size(100, 24);
            this.label5.TabIndex = 10;
            this.label5.Text = "Disabilities";
            // 
            // SystemSettings
            // 
            this.AutoScaleDimensions = new SizeF(8F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(756, 464);
            this.Controls.Add(this.lblDisable);
            this.Controls.Add(this.imgDisable);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.lblSubjects);
            this.Controls.Add(this.lblApplicants);
            this.Controls.Add(this.lblSystemSettings);
            this.Controls.Add(this.imgSubject);
            this.Controls.Add(this.imgApplicants);
            this.Controls.Add(this.imgSystem);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnStart);
            this.FormBorderStyle = FormBorderStyle.Fixed3D;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SystemSettings";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Update System Settings";
            this.Load += new EventHandler(this.SystemSettings_Load);
            ((System.ComponentModel.ISupportInitialize)(this.imgSubject)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgApplicants)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgSystem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgDisable)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
