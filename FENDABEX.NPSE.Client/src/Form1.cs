/*
 * Main MDI window of the registration client. While it is built, it reads the school record and
 * the settings table to decide three things: whether the activation or settings screen opens,
 * whether the school is blocked, and which menu items stay usable. Most menu handlers check their
 * preconditions before opening one child form through ShowMDIChildForm; these include the
 * registration dates, the candidate count, pending index numbers and incomplete CA scores. Session
 * state (school, user, admin flags and password) lives in public static members, so other code can
 * read it without a reference to this form, and part of it is copied into Constants. Public
 * methods such as ActivateMenu, DeactivateMenu, SetAdminLogin and WriteStripMessage let any code
 * holding this form change its menus and status bar.
 */
using FENDABEX.NPSE.Client.Properties;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Drawing;

namespace FENDABEX.NPSE.Client
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Static, so there is one value for the whole process whatever the number of Form1
        /// instances. SetAdminLogin and DisableAdminLogin set this and AdminLoggedIn together, and
        /// CheckAdminLoggedIn reads AdminLoggedIn.
        /// </summary>
        public static bool HasAdmin = false;
        public static bool AdminLoggedIn = false;
        /// <summary>
        /// LunchApp assigns it, 0 in admin mode and Constants.UserID otherwise, but the
        /// parameterised constructor then overwrites it with its User argument.
        /// </summary>
        public static int UserID { get; set; }
        public static int AdminID = 0;
        public static int SchoolID = 0;
        /// <summary>
        /// LunchApp sets this true only when the settings table has exactly one row. Otherwise it
        /// keeps its earlier value, which is false for a fresh process.
        /// </summary>
        public static bool Activation { get; set; }
        public static String SchoolCode { get; set; }
        public static String SchoolName { get; set; }
        public static String Password { get; set; }
        public static string UserName = "";
        /// <summary>
        /// Set only by the Exit menu handler, before it closes the child forms, so the flag is
        /// already true while they close.
        /// </summary>
        public static bool ExitmenuClicked = false;
        public static bool AlreadyExit = false;
        /// <summary>
        /// Turns off the whole strip at once. DeactivateMenu, by contrast, keeps the strip enabled
        /// and turns off chosen items.
        /// </summary>
        public void DeactivateMainMenu()
        {
            this.menuStrip1.Enabled = false;
        }
        /// <summary>
        /// All parameters are optional, but a call with no arguments binds to the parameterless
        /// constructor below. C# prefers the overload that needs no default values, so this one
        /// runs only when at least one argument is given.
        /// </summary>
        public Form1(String Pass = "", bool Active = false, int User = 0)
        {
            // InitializeComponent must run first because LunchApp reads and changes the menu items
            // it creates.
            InitializeComponent();
            LunchApp();
            // These assignments come after LunchApp, so they replace the Activation and UserID
            // values it worked out. The menu states LunchApp already chose from its own Activation
            // value are not recomputed.
            Form1.Password = Pass;
            Form1.Activation = Active;
            Form1.UserID = User;
        }
        public Form1()
        {
            InitializeComponent();
            LunchApp();
        }
        /// <summary>
        /// Set by LunchApp when the school record has status 0 and a non-empty name. Nothing shown
        /// here sets it back to false.
        /// </summary>
        private bool BlackListed = false;
        /// <summary>
        /// The flag is written to both CreatePassword's static field and Constants before the form
        /// is shown. DisableRole is also called before showing. The only caller shown here, the New
        /// User menu, passes false.
        /// </summary>
        private void LunchCreateUser(bool fisrttimeuser)
        {
            CreatePassword createUser = new CreatePassword();
            createUser = CreatePassword.CreateCreatePassword(this);
            CreatePassword.fisrttimeuser = fisrttimeuser;
            Constants.fisrttimeuser = fisrttimeuser;
            createUser.DisableRole();
            ShowMDIChildForm(createUser);
        }
        /// <summary>
        /// Works out the start-up state in a fixed order: first the school record, then the
        /// settings and the user level, and last the restrictions for a school that is not
        /// activated or is blacklisted. The later blocks run after the earlier ones and can
        /// override the menu states they set. Any exception is logged, a message is shown and
        /// application exit is requested.
        /// </summary>
        public void LunchApp()
        {
            try
            {
                // The strip starts disabled, so a school that is not activated begins with no
                // usable menu. The !Activation block below then enables only part of it, which
                // leaves System Activation reachable.
                this.menuStrip1.Enabled = false;
                string[] txt = null;
                //Set text for Main Menu Window
                this.Text = Constants.FormTitle;
                // When both the activation form here and the settings form below could open,
                // ShowMDIChildForm closes whichever child is active before the next one shows.
                SchoolInfo School = Operations.SchoolInfo();
                // An ID of 0 (or a failed lookup) means the school is not yet activated, so the
                // activation screen opens instead of the normal menus.
                if (School == null || School.ID == 0)
                {
                    SystemActivation syst = new SystemActivation(this);
                    ShowMDIChildForm(syst);
                }
                if (School != null)
                {
                    // A status-0 record with an empty name does not count as blacklisted; a
                    // non-empty name is required as well.
                    if (School.Status == 0 && School.SchoolName != "")
                    {
                        BlackListed = true;
                    }

                    if (School.ID != 0)
                    {
                        //School Activated. Display only school name.
                        txt = this.Text.Split('-');
                        this.Text = string.Format("{0}: {1}", txt[0], School.SchoolName);
                        System.Data.DataTable setting = WCFDB.FetchSettings();
                        // Exactly one row means the settings have been entered. Zero rows or
                        // several rows leave Activation unchanged and open the settings form so
                        // the settings can be saved.
                        if (setting.Rows.Count == 1)
                        {
                            Activation = true;
                        }
                        else
                        {
                            //allow update
                            SystemSettings systemset = new SystemSettings();
                            systemset = SystemSettings.CreateForm(this);
                            ShowMDIChildForm(systemset);
                        }
                        // The same school values go to these static members and to Constants, so
                        // code that reads either one sees the same school.
                        SchoolID = School.ID;
                        SchoolCode = School.SchoolCode;
                        SchoolName = School.SchoolName;

                        //update constants
                        Constants.SchoolID = School.ID;
                        Constants.Activation = Activation;
                        Constants.SchoolCode = SchoolCode;
                        Constants.SchoolName = SchoolName;

                        this.menuStrip1.Enabled = true;
                        // The school record already has an ID here, so activating again is turned
                        // off. ActivateMenu also keeps it off.
                        systemActiviationToolStripMenuItem.Enabled = false;
                        // Until an active administrator is registered, the start is the
                        // administrator's, so the first users can be created; after that the
                        // Admin menu waits for an administrator to log in through Switch User.
                        if (!Operations.FLTUsers_Fetch(0).Exists(u => u.Role == 1 && u.Status == 1))
                            Constants.USerlevel = 1;
                        // In admin mode UserID is 0 and the Admin menu is visible. In user mode
                        // the Admin menu is hidden and UserID comes from Constants. AdminID comes
                        // from Constants in both cases.
                        if (Constants.USerlevel == 1)
                        {
                            AdminID = Constants.AdminID;
                            UserID = 0;
                            SetAdminLogin();
                        }
                        else
                        {
                            AdminID = Constants.AdminID;
                            UserID = Constants.UserID;
                            DisableAdminLogin();
                        }
                    }
                }
                // The strip and both top menus are turned on, and chosen items are turned off one
                // by one. Exit, System Activation, Update System Settings, Generate Index Number,
                // Upload CA Entries, the CA capture item and About keep their earlier state. The
                // Admin menu's Visible setting is left as it was, so a menu hidden by
                // DisableAdminLogin stays hidden. The admin flags are reset even if SetAdminLogin
                // ran above.
                if (!Activation)
                {
                    //Disable all menu
                    HasAdmin = false;
                    AdminLoggedIn = false;
                    this.menuStrip1.Enabled = true;
                    this.adminToolStripMenuItem.Enabled = true;
                    this.operationsToolStripMenuItem.Enabled = true;
                    freshRegistrationToolStripMenuItem.Enabled = false;
                    modifyRegistrationToolStripMenuItem.Enabled = false;
                    changePasswordToolStripMenuItem.Enabled = false;
                    switchUserToolStripMenuItem.Enabled = false;
                    userManagementToolStripMenuItem.Enabled = false;
                    initialiseRegistrationSessionToolStripMenuItem.Enabled = false;
                    databaseUtilitiesToolStripMenuItem.Enabled = false;
                    uploadEntriesToolStripMenuItem.Enabled = false;
                    reportsToolStripMenuItem.Enabled = false;
                    generatePhotoAlbumToolStripMenuItem.Enabled = false;
                }
                // This runs after the Activation check, so a blacklisted school gets the same
                // restricted menu even when its settings row exists.
                if (BlackListed)
                {
                    //Disable all menu
                    HasAdmin = false;
                    AdminLoggedIn = false;
                    this.menuStrip1.Enabled = true;
                    this.adminToolStripMenuItem.Enabled = true;
                    this.operationsToolStripMenuItem.Enabled = true;
                    freshRegistrationToolStripMenuItem.Enabled = false;
                    modifyRegistrationToolStripMenuItem.Enabled = false;
                    changePasswordToolStripMenuItem.Enabled = false;
                    switchUserToolStripMenuItem.Enabled = false;
                    userManagementToolStripMenuItem.Enabled = false;
                    initialiseRegistrationSessionToolStripMenuItem.Enabled = false;
                    databaseUtilitiesToolStripMenuItem.Enabled = false;
                    uploadEntriesToolStripMenuItem.Enabled = false;
                    reportsToolStripMenuItem.Enabled = false;
                    generatePhotoAlbumToolStripMenuItem.Enabled = false;
                }
            }
            catch (Exception Ex)
            {
                ErrorMgt.WriteLog(Ex);
                MessageBox.Show("Error occurred when loading the system", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Application.Exit();
            }
        }
        /// <summary>
        /// Centres the child inside this form's size; for example, a 600-pixel-wide child in a
        /// 1339-pixel-wide window gets Left = (1339 − 600) / 2 = 369. The child gets a fixed border
        /// and loses its minimise box, maximise box and icon.
        /// </summary>
        private void ShowMDIChildForm(Form MDIChildForm)
        {
            MDIChildForm.Left = (this.Width - MDIChildForm.Width) / 2;
            MDIChildForm.Top = (this.Height - MDIChildForm.Height) / 2;
            MDIChildForm.MaximizeBox = false;
            MDIChildForm.MinimizeBox = false;
            MDIChildForm.FormBorderStyle = FormBorderStyle.Fixed3D;
            MDIChildForm.StartPosition = FormStartPosition.CenterScreen;
            MDIChildForm.Icon = null;
            MDIChildForm.ShowIcon = false;

            // When a different child is in front, it is closed, so opening a module replaces the
            // one on top. When the same form is already active, nothing is closed and it is only
            // shown again.
            if (ActiveMdiChild != MDIChildForm)
            {
                if (ActiveMdiChild != null)
                {
                    ActiveMdiChild.Close();
                }
                MDIChildForm.Activate();
            }
            MDIChildForm.Show(); //Then show the form
        }
        /// <summary>
        /// Sets both admin flags and makes the Admin menu visible. LoginAdmin changes only the menu
        /// and leaves the flags alone.
        /// </summary>
        public void SetAdminLogin()
        {
            HasAdmin = true;
            AdminLoggedIn = true;
            this.menuStrip1.Enabled = true;
            adminToolStripMenuItem.Visible = true;
        }
        public void DisableAdminLogin()
        {
            HasAdmin = false;
            AdminLoggedIn = false;
            this.menuStrip1.Enabled = true;
            adminToolStripMenuItem.Visible = false;
            
        }
        /// <summary>
        /// The strip is disabled before the flag is tested, so it stays disabled when no
        /// administrator is logged in. It is re-enabled, with the Admin menu visible, only when
        /// AdminLoggedIn is true.
        /// </summary>
        public void CheckAdminLoggedIn()
        {
            menuStrip1.Enabled = false;
            if (AdminLoggedIn == false)
            {
                return;
            }
            else
            {
                menuStrip1.Enabled = true;
                adminToolStripMenuItem.Visible = true;
            }
        }

        #region Operations
        /// <summary>
        /// The checks run in order: settings fetched, settings saved, today within the registration
        /// dates, candidate count available, and no candidates transferred yet. The form opens only
        /// when all of them pass. Each failure shows its own message and stops.
        /// </summary>
        private void freshRegistrationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // DateTime.Now.Date drops the time of day. Today therefore compares equal to an
                // end date stored without a time, and registration stays open through the whole
                // end day and closes the next day.
                DateTime today = DateTime.Now.Date;
                SystemSettingsInfo Settings = new SystemSettingsInfo();
                Settings = Operations.FLTSystemSettings_Fetch(null);
                if (Settings != null)
                {
                    if (Settings.ID == 0)
                    {
                        MessageBox.Show("You need to run Update System Settings module before running fresh Registration Session", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                }
                else
                {
                    MessageBox.Show("Error occurred when fetching system settings records", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                // Convert.ToDateTime parses the stored text with the current culture's date
                // format.
                DateTime startdate = Convert.ToDateTime(Settings.RegStartDate);
                DateTime enddate = Convert.ToDateTime(Settings.RegEndDate);
                if (today < startdate)
                    MessageBox.Show("The registration start date is " + Settings.RegStartDate, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                else if (today > enddate)
                    MessageBox.Show("The registration end date " + Settings.RegEndDate + " has passed.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                else
                {
                    System.Data.DataSet Return = Operations.FLTCandidate_Count();
                    if (Return == null)
                    {
                        MessageBox.Show("Error occurred when loading fresh registration module", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    // Once any transferred candidate exists, fresh registration is refused for
                    // good, whatever the dates say.
                    if (WCFDB.FetchTransferredCandidates().Rows.Count > 0)
                    {
                        MessageBox.Show("Registration cannot be done again. You have already uploaded entries and generated index numbers.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    else
                    {
                        // The TotalCount column of the first row of the first table gives the
                        // current number of candidates. GetCandidateNumber turns it into the
                        // default number for the new form.
                        int canCount = Common.GetIntegerValue(Return.Tables[0].Rows[0]["TotalCount"]);
                        string gCandidateNo = Operations.GetCandidateNumber(canCount);
                        FreshRegistration FreshRegistration = new FreshRegistration();
                        FreshRegistration.Close();
                        FreshRegistration = FreshRegistration.CreateFreshRegistration(this);
                        FreshRegistration.RestoreForm();
                        // The end date is passed as dd/MM/yyyy text whatever the culture used to
                        // parse it.
                        FreshRegistration.SetDefaultValue(gCandidateNo, SchoolCode, enddate.ToString("dd/MM/yyyy"));
                        ShowMDIChildForm(FreshRegistration);
                    }
                }
            }
            catch (Exception Ex)
            {
                ErrorMgt.WriteLog(Ex);
                MessageBox.Show("Error occurred when loading fresh registration module", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Any open child is closed before the checks, so it closes even when a check then refuses
        /// to open this module.
        /// </summary>
        private void modifyRegistrationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (ActiveMdiChild != null) ActiveMdiChild.Close();
                DateTime today = DateTime.Now.Date;
                SystemSettingsInfo Settings = new SystemSettingsInfo();
                Settings = Operations.FLTSystemSettings_Fetch(null);
                if (Settings != null)
                {
                    if (Settings.ID == 0)
                    {
                        MessageBox.Show("You need to run Update System Settings module before running fresh Registration Session", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                }
                else
                {
                    MessageBox.Show("Error occurred when fetching system settings records", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                DateTime startdate = Convert.ToDateTime(Settings.RegStartDate);
                DateTime enddate = Convert.ToDateTime(Settings.RegEndDate);
                if (today < startdate)
                    MessageBox.Show("The registration start date is " + Settings.RegStartDate, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                else if (today > enddate)
                    MessageBox.Show("The registration end date " + Settings.RegEndDate + " has passed.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                else
                {
                    System.Data.DataSet Return = null;
                    // The argument 0 is passed as the ID. This module opens only when the first
                    // table has at least one row.
                    Return = Operations.FLTCandidate_FetchByID(0);
                    if (Return != null)
                    {
                        if (Return.Tables[0].Rows.Count > 0)
                        {
                            string CandidateID = string.Empty;
                            ModifyRegistration ModifyRegistrationForm = new ModifyRegistration();
                            ModifyRegistrationForm = ModifyRegistration.CreateModifyRegistration(this);
                            // An empty CandidateID is passed, so the form starts with no candidate
                            // chosen.
                            ModifyRegistrationForm.SetDefaultValue(CandidateID, SchoolCode, enddate.ToString("dd/MM/yyyy"));
                            ShowMDIChildForm(ModifyRegistrationForm);
                        }
                        else
                            MessageBox.Show("The registration system has no candidate record(s)", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                        MessageBox.Show("The registration system is unable to load candidate records(s)", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception Ex)
            {
                ErrorMgt.WriteLog(Ex);
                MessageBox.Show("Error occurred when loading modify registration module", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Unlike fresh and modify registration, this has no date or settings check. It needs only
        /// at least one candidate row.
        /// </summary>
        private void confirmationEntrySheetToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                System.Data.DataSet Return = null;
                Return = Operations.FLTCandidate_FetchByID(0);
                if (Return != null)
                {
                    if (Return.Tables[0].Rows.Count > 0)
                    {
                        EntryConfirmation entryConfirmation = new EntryConfirmation();
                        entryConfirmation = EntryConfirmation.CreateEntryConfirmation(this);
                        ShowMDIChildForm(entryConfirmation);
                        return;
                    }
                    else
                        MessageBox.Show("The registration system has no candidate record(s)", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                    MessageBox.Show("The registration system is unable to load candidate records(s)", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);

            }
            catch (Exception Ex)
            {
                ErrorMgt.WriteLog(Ex);
                MessageBox.Show("Error occurred when loading modify registration module", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        private void databaseUtilitiesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DatabaseUtilities Database = new DatabaseUtilities();
            Database = DatabaseUtilities.CreateDatabaseUtilities(this);
            ShowMDIChildForm(Database);
        }
        private void initialiseRegistrationSessionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The message is informational only; the form opens whatever the connection state.
            MessageBox.Show("NOTE: You need internet access to run this module!", "Internet Connectivity", MessageBoxButtons.OK, MessageBoxIcon.Information);
            InitialiseSystem initialise = new InitialiseSystem();
            initialise = InitialiseSystem.CreateInitialiseSystem(this);
            ShowMDIChildForm(initialise);
        }
        private void newUserToolStripMenuItem_Click(object sender, EventArgs e)
        {
            LunchCreateUser(false);
        }
        /// <summary>
        /// Closes the active child first. A null user list shows nothing at all, while an empty
        /// list shows a message and no form.
        /// </summary>
        private void existingUserToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (ActiveMdiChild != null) ActiveMdiChild.Close();
                List<UsersInfo> Users = Operations.FLTUsers_Fetch(0);
                if (Users != null)
                {
                    if (Users.Count == 0)
                        MessageBox.Show("There are no existing user in the system", "Error", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    else
                    {
                        ManageExistingUser ManageUser = new ManageExistingUser();
                        ManageUser = ManageExistingUser.CreateManageExistingUser(this);
                        // Existing user data is loaded before the form is shown.
                        ManageUser.FetchExistingInfo();
                        this.ShowMDIChildForm(ManageUser);
                    }
                }
            }
            catch (Exception Ex)
            {
                ErrorMgt.WriteLog(Ex);
                MessageBox.Show("Error occurred when loading existing user module", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Only a Yes answer exits. Child forms close before the title is trimmed and
        /// Application.Exit is called. Exceptions are logged with no message to the user.
        /// </summary>
        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                string msg = string.Format("Do you want to exit the NPSE Batch Registration System");
                DialogResult result = MessageBox.Show(msg, "Exit System", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
                if (result == DialogResult.Yes)
                {
                    ExitmenuClicked = true;
                    //Close all MDI child forms. 
                    foreach (Form childForm in this.MdiChildren)
                    {
                        childForm.Close();
                    }
                    // Removes the ": school name" part that LunchApp added. For "X: Z" with no
                    // '-', posi2 becomes the text length and everything from the colon on is
                    // removed, leaving "X". A '-' after the colon ends the removal at that dash. A
                    // title with no colon is left as it is.
                    int posi = this.Text.IndexOf(":");
                    if (posi > 0)
                    {
                        int posi2 = this.Text.IndexOf("-");
                        if (posi2 == -1) posi2 = this.Text.Length;
                        this.Text = this.Text.Remove(posi, posi2 - posi);
                    }
                    AdminLoggedIn = false;
                    Application.Exit();
                }
            }
            catch (Exception Ex)
            {
                ErrorMgt.WriteLog(Ex);
            }
        }
        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            About about = new About();
            about = About.CreateAbout(this);
            ShowMDIChildForm(about);
        }
        /// <summary>
        /// Same item set as LunchApp's restricted state, plus Generate Index Number. Items not
        /// listed, such as Upload CA Entries and Update System Settings, keep their current state.
        /// </summary>
        public void DeactivateMenu()
        {
            this.menuStrip1.Enabled = true;
            this.adminToolStripMenuItem.Enabled = true;
            this.operationsToolStripMenuItem.Enabled = true;
            freshRegistrationToolStripMenuItem.Enabled = false;
            modifyRegistrationToolStripMenuItem.Enabled = false;
            changePasswordToolStripMenuItem.Enabled = false;
            switchUserToolStripMenuItem.Enabled = false;
            userManagementToolStripMenuItem.Enabled = false;
            initialiseRegistrationSessionToolStripMenuItem.Enabled = false;
            databaseUtilitiesToolStripMenuItem.Enabled = false;
            uploadEntriesToolStripMenuItem.Enabled = false;
            reportsToolStripMenuItem.Enabled = false;
            mnuIndexNumber.Enabled = false;
            generatePhotoAlbumToolStripMenuItem.Enabled = false;
        }
        /// <summary>
        /// Enables the same items that DeactivateMenu turns off, and also forces System Activation
        /// off. Items not listed here are left unchanged.
        /// </summary>
        public void ActivateMenu()
        {
            this.menuStrip1.Enabled = true;
            this.adminToolStripMenuItem.Enabled = true;
            this.operationsToolStripMenuItem.Enabled = true;
            freshRegistrationToolStripMenuItem.Enabled = true;
            modifyRegistrationToolStripMenuItem.Enabled = true;
            changePasswordToolStripMenuItem.Enabled = true;
            switchUserToolStripMenuItem.Enabled = true;
            userManagementToolStripMenuItem.Enabled = true;
            initialiseRegistrationSessionToolStripMenuItem.Enabled = true;
            databaseUtilitiesToolStripMenuItem.Enabled = true;
            uploadEntriesToolStripMenuItem.Enabled = true;
            reportsToolStripMenuItem.Enabled = true;
            systemActiviationToolStripMenuItem.Enabled = false;
            mnuIndexNumber.Enabled = true;
            generatePhotoAlbumToolStripMenuItem.Enabled = true;
        }
        private void systemActiviationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SystemActivation syst = new SystemActivation(this);
            ShowMDIChildForm(syst);
        }
        /// <summary>
        /// Changes only whether the menu is usable and visible. HasAdmin and AdminLoggedIn are left
        /// unchanged, unlike SetAdminLogin.
        /// </summary>
        public void LoginAdmin()
        {
            this.menuStrip1.Enabled = true;
            adminToolStripMenuItem.Visible = true;
        }
        public void LoginUser()
        {
            this.menuStrip1.Enabled = true;
            adminToolStripMenuItem.Visible = false;
        }
        private void switchUserToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SwitchUser switchUser = new SwitchUser(this);
            ShowMDIChildForm(switchUser);
        }
        private void genderAnalysisToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GenderAnalysis genderAnalysis = new GenderAnalysis();
            genderAnalysis = GenderAnalysis.CreateForm(this);
            ShowMDIChildForm(genderAnalysis);
        }
        private void updateSystemSettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SystemSettings systemSettingst = new SystemSettings();
            systemSettingst = SystemSettings.CreateForm(this);
            ShowMDIChildForm(systemSettingst);
        }
        private void subjectAnalysisToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SubjectAnalysis subjectAnalysis = new SubjectAnalysis();
            subjectAnalysis = SubjectAnalysis.CreateForm(this);
            ShowMDIChildForm(subjectAnalysis);
        }
        /// <summary>
        /// There are three gates in order. First, pending master records ask for confirmation, and
        /// No or Cancel stops. Second, any candidate without an index number stops with no option
        /// to go on. Third, a final warning says entries cannot be changed after upload, and again
        /// No or Cancel stops.
        /// </summary>
        private void uploadEntriesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            List<FENDABEX.NPSE.Client.ProxyClient.CALTANOR_Applicant> ListMaster = OperationsDB.FetchPendingMaster();
            if (ListMaster.Count > 0)
            {
                DialogResult result = MessageBox.Show("NOTE: You have " + ListMaster.Count.ToString() + " candidates yet to be registered. Are you sure you want to upload entries???", "Pending Candidates", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Exclamation);
                if (result == DialogResult.No || result == DialogResult.Cancel)
                {
                    return;
                }
            }
            System.Data.DataTable dt = OperationsDB.FetchCandidateWithoutIndex();
            if (dt.Rows.Count > 0)
            {
                DialogResult result1 = MessageBox.Show("NOTE: You have " + dt.Rows.Count.ToString() + " candidates yet to be assigned index number. Please, generate index number and retry again", "Pending Candidates", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            DialogResult result2 = MessageBox.Show("NOTE: You need internet access to run this module!\nYou wil not be able to update your entries or register another candidate after this upload. Are you sure you want to continue???", "Batch Upload Warning", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Exclamation);
            if (result2 == DialogResult.No || result2 == DialogResult.Cancel)
            {
                return;
            }
            UploadCandidate uploadCandidate = new UploadCandidate();
            uploadCandidate = UploadCandidate.CreateForm(this);
            ShowMDIChildForm(uploadCandidate);

        }
        private void uploadToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Replaces the status bar text, which starts as "Ready", with the given message.
        /// </summary>
        public void WriteStripMessage(string Message)
        {
            this.toolStripStatusLabel1.Text = Message;
        }
        private void changePasswordToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ChangePassword ch = new ChangePassword(this);
            ch = ChangePassword.CreateForm(this);
            ShowMDIChildForm(ch);
        }

        private void candidateContinuousAssessmentToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void incompleteCAMarksToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Closing the main window by any route other than Application.Exit ends the whole
        /// application, so the window cannot be closed while the other forms keep running.
        /// </summary>
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Application.Exit closes this form too; calling it again from here would re-enter it.
            if (e.CloseReason != CloseReason.ApplicationExitCall)
                Application.Exit();
        }

        private void analyticsToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Opens without any precondition check. Upload Registration Entries later refuses to go on
        /// while candidates still lack index numbers.
        /// </summary>
        private void mnuIndexNumber_Click(object sender, EventArgs e)
        {
            IndexNumber indexnumber = new IndexNumber(this);
            ShowMDIChildForm(indexnumber);
        }

        /// <summary>
        /// Same gate as the confirmation sheet: at least one candidate row in the first table of
        /// the result fetched with ID 0.
        /// </summary>
        private void generatePhotoAlbumToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                System.Data.DataSet Return = null;
                Return = Operations.FLTCandidate_FetchByID(0);
                if (Return != null)
                {
                    if (Return.Tables[0].Rows.Count > 0)
                    {
                        PhotoAlbum photoAlbum = new PhotoAlbum();
                        photoAlbum = PhotoAlbum.CreatePhotoAlbum(this);
                        ShowMDIChildForm(photoAlbum);
                        return;
                    }
                    else
                        MessageBox.Show("The registration system has no candidate record(s)", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                    MessageBox.Show("The registration system is unable to load candidate records(s)", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);

            }
            catch (Exception Ex)
            {
                ErrorMgt.WriteLog(Ex);
                MessageBox.Show("Error occurred when loading modify registration module", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Same gate as the photo album: a null result and an empty table each show their own
        /// message instead of the form.
        /// </summary>
        private void generateAdmissionNoticeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                System.Data.DataSet Return = null;
                Return = Operations.FLTCandidate_FetchByID(0);
                if (Return != null)
                {
                    if (Return.Tables[0].Rows.Count > 0)
                    {
                        AdmissionNotice admissionNotice = new AdmissionNotice();
                        admissionNotice = AdmissionNotice.CreateAdmissionNotice(this);
                        ShowMDIChildForm(admissionNotice);
                        return;
                    }
                    else
                        MessageBox.Show("The registration system has no candidate record(s)", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                    MessageBox.Show("The registration system is unable to load candidate records(s)", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);

            }
            catch (Exception Ex)
            {
                ErrorMgt.WriteLog(Ex);
                MessageBox.Show("Error occurred when loading modify registration module", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Opens the CA capture form with no check on dates, settings or candidate count.
        /// </summary>
        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            CaptureCA captureCA = new CaptureCA();
            captureCA = CaptureCA.CreateForm(this);
            ShowMDIChildForm(captureCA);
        }

        /// <summary>
        /// Any row in the incomplete-CA result blocks the upload. The number reported is the row
        /// count, which the message calls subjects.
        /// </summary>
        private void uploadCAEntriesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            System.Data.DataTable dt = WCFDB.FetchIncompleteCACount();
            if (dt.Rows.Count > 0)
            {
                DialogResult result1 = MessageBox.Show("NOTE: You have " + dt.Rows.Count.ToString() + " subjects that have not been fully captured. Please, capture pending CA and retry again", "Pending Candidates", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                UploadCA uploadCandidate = new UploadCA();
                uploadCandidate = UploadCA.CreateForm(this);
                ShowMDIChildForm(uploadCandidate);
            }
        }

        /// <summary>
        /// The reverse of the upload check: the report opens only when the incomplete-CA result has
        /// rows, and otherwise a message says there is nothing to show.
        /// </summary>
        private void toolStripMenuItem2_Click(object sender, EventArgs e)
        {
            System.Data.DataTable dt = WCFDB.FetchIncompleteCACount();
            if (dt.Rows.Count > 0)
            {
                IncompleteCA incomplete = new IncompleteCA();
                incomplete = IncompleteCA.CreateForm(this);
                ShowMDIChildForm(incomplete);
            }
            else
            {
                MessageBox.Show("There are no incomplete CA at the moment. Please try again later!", "Incomplete CA");
            }
        }
        #endregion
    }
}
