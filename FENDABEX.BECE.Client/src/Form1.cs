/*
 * Runs the main MDI window of a school registration client. Construction calls LunchApp, which
 * loads the school record and decides whether to open the activation or settings form. It then
 * copies the school's identity into public static fields and into Constants, and enables or hides
 * menus according to activation, blacklist and administrator state. Each menu handler checks its
 * own conditions first, such as the registration date window, existing candidate records, pending
 * index numbers or incomplete CA marks. It then opens a child form through ShowMDIChildForm, which
 * centres and styles that form and closes whichever child is active. The public methods let the
 * menu state be switched from outside this class.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

namespace FENDABEX.BECE.Client
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Set true only by SetAdminLogin; DisableAdminLogin, the not-activated branch and the
        /// blacklisted branch of LunchApp reset it to false.
        /// </summary>
        public static bool HasAdmin = false;
        /// <summary>
        /// CheckAdminLoggedIn reads this to decide whether the menu strip comes back; the exit
        /// handler clears it before the application exits.
        /// </summary>
        public static bool AdminLoggedIn = false;
        /// <summary>
        /// Copied from Constants.AdminID in both the administrator and user branches of LunchApp,
        /// so it always mirrors that value once a school is loaded.
        /// </summary>
        public static int AdminID = 0;
        /// <summary>
        /// LunchApp sets this to 0 in administrator mode and to Constants.UserID otherwise; the
        /// three-argument constructor then overwrites it with its User argument.
        /// </summary>
        public static int UserID { get; set; }
        /// <summary>
        /// Stays 0 until LunchApp finds a school record with a non-zero ID.
        /// </summary>
        public static int SchoolID = 0;
        /// <summary>
        /// LunchApp sets this true when the settings table has exactly one row and never sets it
        /// false, so a true value from earlier in the process survives a later load with zero or
        /// several rows.
        /// </summary>
        public static bool Activation { get; set; }
        public static string SchoolCode { get; set; }
        public static string SchoolName { get; set; }
        public static string Password { get; set; }
        public static string UserName = "";
        public static bool ExitmenuClicked = false;
        public static bool AlreadyExit = false;

        /// <summary>
        /// Disabling the strip itself blocks every menu at once while leaving each item's own
        /// Enabled and Visible flags untouched, so re-enabling the strip later restores the items
        /// as they were.
        /// </summary>
        public void DeactivateMainMenu()
        {
            this.menuStrip1.Enabled = false;
        }

        /// <summary>
        /// A call written as new Form1() binds to the parameterless overload below, not to this one
        /// with its defaults, so only calls that pass at least one argument reach here.
        /// </summary>
        public Form1(string Pass = "", bool Active = false, int User = 0)
        {
            InitializeComponent();
            this.LunchApp();

            // These three assignments run after LunchApp has already used the static Activation
            // and UserID values, so the arguments affect later readers of the statics and not the
            // menu state LunchApp just chose.
            Password = Pass;
            Activation = Active;
            UserID = User;
        }

        /// <summary>
        /// Leaves the static Password, Activation and UserID as they already were, so LunchApp
        /// works from whatever values earlier code in the process left there.
        /// </summary>
        public Form1()
        {
            InitializeComponent();
            this.LunchApp();
        }

        /// <summary>
        /// Called with false from the New User menu. The flag is written to both CreatePassword and
        /// Constants only after CreateCreatePassword returns, and role selection is disabled before
        /// the form is shown.
        /// </summary>
        private void LunchCreateUser(bool fisrttimeuser)
        {
            CreatePassword c = new CreatePassword();
            c = CreatePassword.CreateCreatePassword(this);
            CreatePassword.fisrttimeuser = fisrttimeuser;
            Constants.fisrttimeuser = fisrttimeuser;

            c.DisableRole();
            this.ShowMDIChildForm(c);
        }

        #region Control Form

        /// <summary>
        /// Instance field that LunchApp can only set to true, never back to false, so once a load
        /// marks the school blacklisted this window stays restricted.
        /// </summary>
        bool BlackListed = false;

        /// <summary>
        /// Order matters here. The strip is disabled first, the school and settings are loaded, and
        /// the static fields and Constants are filled. The admin or user menu mode is then set, and
        /// finally the not-activated and blacklisted restrictions are laid over everything else.
        /// Because the restrictions come last, they win over the admin or user mode chosen earlier.
        /// </summary>
        public void LunchApp()
        {
            try
            {
                // Starting disabled means the menus stay blocked if the school record is missing
                // or has ID 0, since only the branch for a known school enables the strip again.
                this.menuStrip1.Enabled = false;
                string[] Frmtitle = null;
                this.Text = Constants.FormTitle;
                SchoolInfo school = Operations.SchoolInfo();

                // The activation form opens whenever there is no usable school. Execution still
                // carries on below, so a non-null record with ID 0 can still be marked
                // blacklisted.
                if (school == null || school.ID == 0)
                {
                    SystemActivation c = new SystemActivation(this);
                    this.ShowMDIChildForm(c);
                }

                if (school != null)
                {
                    // A status of 0 counts as blacklisted only when the school also has a name, so
                    // a status-0 record with an empty name is not restricted by this check.
                    if (school.Status == 0 && school.SchoolName != "")
                        BlackListed = true;

                    if (school.ID != 0)
                    {
                        // Keeps only the text before the first dash of the configured title. For
                        // example, "Registration - Client" splits to "Registration " and becomes
                        // "Registration : Alpha School"; a title with no dash is kept whole.
                        Frmtitle = this.Text.Split('-');
                        this.Text = string.Format("{0}: {1}", Frmtitle[0], school.SchoolName);
                        DataTable Config = WCFDB.FetchSettings();
                        // Exactly one settings row counts as configured. Zero rows or several rows
                        // open the SystemSettings form instead and leave Activation unchanged.
                        if (Config.Rows.Count == 1)
                        {
                            Activation = true;
                        }
                        else
                        {
                            SystemSettings c = new SystemSettings();
                            c = SystemSettings.CreateForm(this);
                            this.ShowMDIChildForm(c);
                        }

                        // The school identity is kept both in this form's statics and in
                        // Constants, and the two copies are written together here so they agree
                        // after each load.
                        SchoolID = school.ID;
                        SchoolCode = school.SchoolCode;
                        SchoolName = school.SchoolName;

                        Constants.SchoolID = school.ID;
                        Constants.Activation = Activation;
                        Constants.SchoolCode = SchoolCode;
                        Constants.SchoolName = SchoolName;

                        this.menuStrip1.Enabled = true;
                        // A school is already registered at this point, so the System Activation
                        // menu is turned off; only ActivateMenu turns it off too, and nothing in
                        // this class turns it back on.
                        this.systemActiviationToolStripMenuItem.Enabled = false;
                        // Until an active administrator is registered, the start is the
                        // administrator's, so the first users can be created; after that the
                        // Admin menu waits for an administrator to log in through Switch User.
                        if (!Operations.FLTUsers_Fetch(0).Exists(u => u.Role == 1 && u.Status == 1))
                            Constants.USerlevel = 1;

                        // User level 1, whether it was already set or was forced by the check
                        // above, puts the window in administrator mode with UserID 0 and the Admin
                        // menu visible; any other level hides the Admin menu and takes UserID from
                        // Constants.
                        if (Constants.USerlevel == 1)
                        {
                            AdminID = Constants.AdminID;
                            UserID = 0;

                            this.SetAdminLogin();
                        }
                        else
                        {
                            AdminID = Constants.AdminID;
                            UserID = Constants.UserID;

                            this.DisableAdminLogin();
                        }
                    }
                }

                // With no activation, only the Admin and Operations top-level menus stay usable,
                // and every registration, upload, report and user-management item is disabled.
                // Unlike DeactivateMenu, this leaves mnuIndexNumber as it was.
                if (!Activation)
                {
                    HasAdmin = false;
                    AdminLoggedIn = false;
                    this.menuStrip1.Enabled = true;
                    this.adminToolStripMenuItem.Enabled = true;
                    this.operationsToolStripMenuItem.Enabled = true;

                    this.freshRegistrationToolStripMenuItem.Enabled = false;
                    this.modifyRegistrationToolStripMenuItem.Enabled = false;
                    this.candidateContinuousAssessmentToolStripMenuItem.Enabled = false;
                    this.changePasswordToolStripMenuItem.Enabled = false;
                    this.switchUserToolStripMenuItem.Enabled = false;

                    this.userManagementToolStripMenuItem.Enabled = false;
                    this.initialiseRegistrationSessionToolStripMenuItem.Enabled = false;
                    this.databaseUtilitiesToolStripMenuItem.Enabled = false;

                    this.uploadEntriesToolStripMenuItem.Enabled = false;
                    this.uploadToolStripMenuItem.Enabled = false;
                    this.reportsToolStripMenuItem.Enabled = false;
                    this.generatePhotoAlbumToolStripMenuItem.Enabled = false;
                }

                // Runs after the activation check and applies the same restriction, so a
                // blacklisted school is restricted even when its settings are in place.
                if (BlackListed)
                {
                    HasAdmin = false;
                    AdminLoggedIn = false;
                    this.menuStrip1.Enabled = true;
                    this.adminToolStripMenuItem.Enabled = true;
                    this.operationsToolStripMenuItem.Enabled = true;

                    this.freshRegistrationToolStripMenuItem.Enabled = false;
                    this.modifyRegistrationToolStripMenuItem.Enabled = false;
                    this.candidateContinuousAssessmentToolStripMenuItem.Enabled = false;
                    this.changePasswordToolStripMenuItem.Enabled = false;
                    this.switchUserToolStripMenuItem.Enabled = false;

                    this.userManagementToolStripMenuItem.Enabled = false;
                    this.initialiseRegistrationSessionToolStripMenuItem.Enabled = false;
                    this.databaseUtilitiesToolStripMenuItem.Enabled = false;

                    this.uploadEntriesToolStripMenuItem.Enabled = false;
                    this.uploadToolStripMenuItem.Enabled = false;
                    this.reportsToolStripMenuItem.Enabled = false;
                    this.generatePhotoAlbumToolStripMenuItem.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                // Any failure while loading is logged and reported, and then the whole application
                // is asked to exit, since the window has no usable state to fall back on.
                ErrorMgt.WriteLog(ex);
                MessageBox.Show("Error occurred when loading the system", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Application.Exit();
            }
        }

        /// <summary>
        /// Centres the child using this window's size. For example, a 1024-wide parent and a
        /// 400-wide child give Left = (1024 - 400) / 2 = 312. The child is also fixed in size,
        /// stripped of its icon and min/max buttons, and given CenterScreen as its start position.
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

            // If a different child is currently active, it is closed before the new one is
            // activated and shown. If the passed form is already the active child, nothing is
            // closed and it is only shown again.
            if (ActiveMdiChild != MDIChildForm)
            {
                if (ActiveMdiChild != null)
                {
                    ActiveMdiChild.Close();
                }
                MDIChildForm.Activate();
            }
            MDIChildForm.Show();
        }

        /// <summary>
        /// Marks an administrator as both present and logged in, and makes the Admin menu visible,
        /// not just enabled, so users outside this mode don't see it at all.
        /// </summary>
        public void SetAdminLogin()
        {
            HasAdmin = true;
            AdminLoggedIn = true;

            this.menuStrip1.Enabled = true;
            this.adminToolStripMenuItem.Visible = true;
        }

        /// <summary>
        /// Clears both administrator flags and hides the Admin menu while keeping the rest of the
        /// strip usable for an ordinary user.
        /// </summary>
        public void DisableAdminLogin()
        {
            HasAdmin = false;
            AdminLoggedIn = false;

            this.menuStrip1.Enabled = true;
            this.adminToolStripMenuItem.Visible = false;
        }

        /// <summary>
        /// The strip is disabled first and stays disabled when no administrator is logged in; the
        /// early return skips re-enabling it.
        /// </summary>
        public void CheckAdminLoggedIn()
        {
            this.menuStrip1.Enabled = false;

            if (AdminLoggedIn == false)
            {
                return;
            }
            else
            {
                this.menuStrip1.Enabled = true;
                this.adminToolStripMenuItem.Visible = true;
            }
        }
        #endregion

        #region Form Events

        /// <summary>
        /// Checks run in order and each failure stops with its own message. Settings must exist and
        /// have a non-zero ID, today must fall within the registration dates, the candidate count
        /// must load, and no candidates may have been transferred yet. Only after all four does the
        /// form open with the next candidate number.
        /// </summary>
        private void freshRegistrationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                DateTime today = DateTime.Now.Date;
                SystemSettingsInfo settings = new SystemSettingsInfo();
                settings = Operations.FLTSystemSettings_Fetch(null);

                if (settings != null)
                {
                    if (settings.ID == 0)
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

                // Convert.ToDateTime parses the stored strings with the current culture, so the
                // settings' date text must match the machine's date format or the catch block
                // reports a load error.
                DateTime start = Convert.ToDateTime(settings.RegStartDate);
                DateTime end = Convert.ToDateTime(settings.RegEndDate);

                // Both sides are whole dates. When the end date parses to midnight of its day,
                // today also sits at midnight, so registration stays open for the whole of the end
                // day.
                if (today < start)
                    MessageBox.Show(string.Format("The registration start date is {0}", settings.RegStartDate), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                else if (today > end)
                    MessageBox.Show(string.Format("The registration end date {0} has passed.", settings.RegEndDate), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                else
                {
                    DataSet totalcount = Operations.FLTCandidate_Count();
                    if (totalcount == null)
                    {
                        MessageBox.Show("Error occurred when loading fresh registration module", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    DataTable Transfferedcandidate = WCFDB.FetchTransferredCandidates();

                    // Any transferred candidate blocks fresh registration for good, because it
                    // shows that entries were already uploaded and index numbers generated.
                    if (Transfferedcandidate.Rows.Count > 0)
                    {
                        MessageBox.Show("Registration cannot be done again. You have already uploaded entries and generated index numbers.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    // The TotalCount column of the first row of the first table drives the next
                    // candidate number; an empty first table makes this indexing throw into the
                    // catch block.
                    int Count = Common.GetIntegerValue(totalcount.Tables[0].Rows[0]["TotalCount"]);
                    string CandidateNum = Operations.GetCandidateNumber(Count);
                    FreshRegistration f = new FreshRegistration();
                    f.Close();

                    f = FreshRegistration.CreateFreshRegistration(this);
                    // The form is restored before its defaults are set; those defaults are the
                    // candidate number, the school code and the end date as dd/MM/yyyy.
                    f.RestoreForm();
                    f.SetDefaultValue(CandidateNum, SchoolCode, end.ToString("dd/MM/yyyy"));
                    this.ShowMDIChildForm(f);
                }
            }
            catch (Exception ex)
            {
                ErrorMgt.WriteLog(ex);
                MessageBox.Show("Error occurred when loading fresh registration module", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Closes the active child up front, then applies the same settings and date-window checks
        /// as fresh registration, but requires existing candidate rows instead of counting them.
        /// </summary>
        private void modifyRegistrationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (ActiveMdiChild != null)
                    ActiveMdiChild.Close();

                DateTime today = DateTime.Now.Date;
                SystemSettingsInfo settings = new SystemSettingsInfo();
                settings = Operations.FLTSystemSettings_Fetch(null);

                if (settings != null)
                {
                    if (settings.ID == 0)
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

                DateTime start = Convert.ToDateTime(settings.RegStartDate);
                DateTime end = Convert.ToDateTime(settings.RegEndDate);

                if (today < start)
                    MessageBox.Show(string.Format("The registration start date is {0}", settings.RegStartDate), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                else if (today > end)
                    MessageBox.Show(string.Format("The registration end date {0} has passed.", settings.RegEndDate), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                else
                {
                    DataSet candidate = null;
                    candidate = Operations.FLTCandidate_FetchByID(0);

                    if (candidate != null)
                    {
                        if (candidate.Tables[0].Rows.Count > 0)
                        {
                            string CandidateNum = string.Empty;
                            ModifyRegistration m = new ModifyRegistration();
                            m = ModifyRegistration.CreateModifyRegistration(this);
                            // An empty candidate number is passed because a modification works on
                            // existing records rather than issuing a new number.
                            m.SetDefaultValue(CandidateNum, SchoolCode, end.ToString("dd/MM/yyyy"));
                            this.ShowMDIChildForm(m);
                        }
                        else
                            MessageBox.Show("The registration system has no candidate record(s)", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                        MessageBox.Show("The registration system is unable to load candidate records(s)", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                ErrorMgt.WriteLog(ex);
                MessageBox.Show("Error occurred when loading modify registration module", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Has no date-window check, so the confirmation sheet opens at any time as long as the
        /// candidate query returns rows.
        /// </summary>
        private void confirmationEntrySheetToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                DataSet candidate = null;
                candidate = Operations.FLTCandidate_FetchByID(0);

                if (candidate != null)
                {
                    if (candidate.Tables[0].Rows.Count > 0)
                    {
                        EntryConfirmation m = new EntryConfirmation();
                        m = EntryConfirmation.CreateEntryConfirmation(this);
                        this.ShowMDIChildForm(m);
                    }
                    else
                        MessageBox.Show("The registration system has no candidate record(s)", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                    MessageBox.Show("The registration system is unable to load candidate records(s)", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                ErrorMgt.WriteLog(ex);
                MessageBox.Show("Error occurred when loading modify registration module", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void databaseUtilitiesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DatabaseUtilities d = new DatabaseUtilities();
            d = DatabaseUtilities.CreateDatabaseUtilities(this);
            this.ShowMDIChildForm(d);
        }

        private void initialiseRegistrationSessionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The notice is informational only; the module opens whether or not a connection
            // exists.
            MessageBox.Show("NOTE: You need internet access to run this module!", "Internet Connectivity", MessageBoxButtons.OK, MessageBoxIcon.Information);
            InitialiseSystem c = new InitialiseSystem();
            c = InitialiseSystem.CreateInitialiseSystem(this);
            this.ShowMDIChildForm(c);
        }

        private void newUserToolStripMenuItem_Click(object sender, EventArgs e)
        {
            LunchCreateUser(false);
        }

        /// <summary>
        /// A null user list ends the handler without any message, while an empty list gets an
        /// information box.
        /// </summary>
        private void existingUserToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (ActiveMdiChild != null)
                    ActiveMdiChild.Close();

                List<UsersInfo> Users = Operations.FLTUsers_Fetch(0);

                if (Users != null)
                {
                    if (Users.Count == 0)
                        MessageBox.Show("There are no existing user in the system", "Error", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    else
                    {
                        ManageExistingUser m = new ManageExistingUser();
                        m = ManageExistingUser.CreateManageExistingUser(this);
                        m.FetchExistingInfo();
                        this.ShowMDIChildForm(m);
                    }
                }
            }
            catch(Exception ex)
            {
                ErrorMgt.WriteLog(ex);
                MessageBox.Show("Error occurred when loading existing user module", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// On Yes, the flag is set before the children are closed. All MDI children are closed, the
        /// ": school" part of the title is removed, the administrator login flag is cleared, and
        /// the application exits. On No, nothing changes.
        /// </summary>
        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                string msg = string.Format("Do you want to exit the BECE Batch Registration System");
                DialogResult result = MessageBox.Show(msg, "Exit System", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                if (result == DialogResult.Yes)
                {
                    ExitmenuClicked = true;
                    foreach (Form childForm in MdiChildren)
                    {
                        childForm.Close();
                    }

                    // The title part is removed from the colon up to the first dash, or up to the
                    // end when there is no dash. For example, "Registration : Alpha School" has
                    // its colon at index 13 and no dash, so the title becomes "Registration ". A
                    // colon at index 0 is left alone.
                    int Firstindex = this.Text.IndexOf(":");
                    if (Firstindex > 0)
                    {
                        int Lastindex = this.Text.IndexOf("-");
                        if (Lastindex == -1)
                            Lastindex = this.Text.Length;
                        this.Text = this.Text.Remove(Firstindex, (Lastindex - Firstindex));
                    }

                    AdminLoggedIn = false;
                    Application.Exit();
                }
            }
            catch (Exception ex)
            {
                // A failure is only logged, with no message and no exit, so the window stays open.
                ErrorMgt.WriteLog(ex);
            }
        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            About m = new About();
            m = About.CreateAbout(this);
            this.ShowMDIChildForm(m);
        }

        /// <summary>
        /// Restricts the window to the Admin and Operations menus, using the same set LunchApp
        /// disables for an inactive or blacklisted school plus mnuIndexNumber.
        /// </summary>
        public void DeactivateMenu()
        {
            this.menuStrip1.Enabled = true;
            this.adminToolStripMenuItem.Enabled = true;
            this.operationsToolStripMenuItem.Enabled = true;

            this.freshRegistrationToolStripMenuItem.Enabled = false;
            this.modifyRegistrationToolStripMenuItem.Enabled = false;
            this.candidateContinuousAssessmentToolStripMenuItem.Enabled = false;
            this.changePasswordToolStripMenuItem.Enabled = false;
            this.switchUserToolStripMenuItem.Enabled = false;

            this.userManagementToolStripMenuItem.Enabled = false;
            this.initialiseRegistrationSessionToolStripMenuItem.Enabled = false;
            this.databaseUtilitiesToolStripMenuItem.Enabled = false;

            this.uploadEntriesToolStripMenuItem.Enabled = false;
            this.uploadToolStripMenuItem.Enabled = false;
            this.reportsToolStripMenuItem.Enabled = false;
            this.mnuIndexNumber.Enabled = false;
            this.generatePhotoAlbumToolStripMenuItem.Enabled = false;
        }

        /// <summary>
        /// Enables every working menu and keeps System Activation disabled, matching the state
        /// LunchApp leaves for a registered school.
        /// </summary>
        public void ActivateMenu()
        {
            this.menuStrip1.Enabled = true;
            this.adminToolStripMenuItem.Enabled = true;
            this.operationsToolStripMenuItem.Enabled = true;

            this.freshRegistrationToolStripMenuItem.Enabled = true;
            this.modifyRegistrationToolStripMenuItem.Enabled = true;
            this.candidateContinuousAssessmentToolStripMenuItem.Enabled = true;
            this.changePasswordToolStripMenuItem.Enabled = true;
            this.switchUserToolStripMenuItem.Enabled = true;

            this.userManagementToolStripMenuItem.Enabled = true;
            this.initialiseRegistrationSessionToolStripMenuItem.Enabled = true;
            this.databaseUtilitiesToolStripMenuItem.Enabled = true;

            this.uploadEntriesToolStripMenuItem.Enabled = true;
            this.uploadToolStripMenuItem.Enabled = true;
            this.reportsToolStripMenuItem.Enabled = true;
            this.systemActiviationToolStripMenuItem.Enabled = false;
            this.mnuIndexNumber.Enabled = true;
            this.generatePhotoAlbumToolStripMenuItem.Enabled = true;
        }

        private void systemActiviationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SystemActivation m = new SystemActivation(this);
            this.ShowMDIChildForm(m);
        }

        /// <summary>
        /// Changes only the Admin menu's visibility and the strip; unlike SetAdminLogin, it leaves
        /// HasAdmin and AdminLoggedIn untouched.
        /// </summary>
        public void LoginAdmin()
        {
            this.menuStrip1.Enabled = true;
            this.adminToolStripMenuItem.Visible = true;
        }

        /// <summary>
        /// Hides the Admin menu without clearing the administrator flags, unlike DisableAdminLogin.
        /// </summary>
        public void LoginUser()
        {
            this.menuStrip1.Enabled = true;
            this.adminToolStripMenuItem.Visible = false;
        }

        private void switchUserToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SwitchUser m = new SwitchUser(this);
            this.ShowMDIChildForm(m);
        }

        private void genderAnalysisToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GenderAnalysis g = new GenderAnalysis();
            g = GenderAnalysis.CreateForm(this);
            this.ShowMDIChildForm(g);
        }

        private void updateSystemSettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SystemSettings m = new SystemSettings();
            m = SystemSettings.CreateForm(this);
            this.ShowMDIChildForm(m);
        }

        private void subjectAnalysisToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SubjectAnalysis s = new SubjectAnalysis();
            s = SubjectAnalysis.CreateForm(this);
            this.ShowMDIChildForm(s);
        }

        /// <summary>
        /// Three gates apply in turn. Pending applicants only warn, and Yes goes on while No or
        /// Cancel stop. Any candidate without an index number is a hard stop. A final confirmation
        /// is required because uploading ends further editing and registration.
        /// </summary>
        private void uploadEntriesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            List<ProxyClient.CALTANOR_Applicant> pending = OperationsDB.FetchPendingMaster();

            if (pending.Count > 0)
            {
                DialogResult d1 = MessageBox.Show("NOTE: You have " + pending.Count.ToString() + " candidates yet to be registered. Are you sure you want to upload entries???", "Pending Candidates", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning);
                if (d1 == System.Windows.Forms.DialogResult.No || d1 == System.Windows.Forms.DialogResult.Cancel)
                {
                    return;
                }
            }

            DataTable pendingnumber = OperationsDB.FetchCandidateWithoutIndex();

            if (pendingnumber.Rows.Count > 0)
            {
                DialogResult c = MessageBox.Show("NOTE: You have " + pendingnumber.Rows.Count.ToString() + " candidates yet to be assigned index number. Please, generate index number and retry again", "Pending Candidates", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            else
            {
                DialogResult result = MessageBox.Show("NOTE: You need internet access to run this module!\nYou wil not be able to update your entries or register another candidate after this upload. Are you sure you want to continue???", "Batch Upload Warning", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning);
                if (result == System.Windows.Forms.DialogResult.No || result == System.Windows.Forms.DialogResult.Cancel)
                {
                    return;
                }

                UploadCandidate u = new UploadCandidate();
                u = UploadCandidate.CreateForm(this);
                this.ShowMDIChildForm(u);
            }
        }

        /// <summary>
        /// Any row from the incomplete-CA query blocks the CA upload. The message reports the row
        /// count as the number of subjects still to capture.
        /// </summary>
        private void uploadToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DataTable incomplete = WCFDB.FetchIncompleteCACount();

            if (incomplete.Rows.Count > 0)
            {
                DialogResult c = MessageBox.Show("NOTE: You have " + incomplete.Rows.Count.ToString() + " subjects that have not been fully captured. Please, capture pending CA and retry again", "Pending Candidates", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                UploadCA u = new UploadCA();
                u = UploadCA.CreateForm(this);
                this.ShowMDIChildForm(u);
            }
        }

        /// <summary>
        /// Lets other code write into this window's status bar label; the text stays until the next
        /// call replaces it.
        /// </summary>
        public void WriteStripMessage(string Message)
        {
            this.toolStripStatusLabel1.Text = Message;
        }

        private void changePasswordToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ChangePassword c = new ChangePassword(this);
            c = ChangePassword.CreateForm(this);
            this.ShowMDIChildForm(c);
        }

        private void candidateContinuousAssessmentToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CaptureCA g = new CaptureCA();
            g = CaptureCA.CreateForm(this);
            this.ShowMDIChildForm(g);
        }

        /// <summary>
        /// Works as the reverse of the CA upload gate: this list opens only when incomplete rows
        /// exist, and otherwise a plain notice is shown.
        /// </summary>
        private void incompleteCAMarksToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DataTable incomplete = WCFDB.FetchIncompleteCACount();

            if (incomplete.Rows.Count > 0)
            {
                IncompleteCA g = new IncompleteCA();
                g = IncompleteCA.CreateForm(this);
                this.ShowMDIChildForm(g);
            }
            else
            {
                MessageBox.Show("There are no incomplete CA at the moment. Please try again later!", "Incomplete CA");
            }
        }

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
        /// IndexNumber receives this window directly and is shown without any candidate check,
        /// unlike the album and admission notice handlers below.
        /// </summary>
        private void mnuIndexNumber_Click(object sender, EventArgs e)
        {
            IndexNumber i = new IndexNumber(this);
            this.ShowMDIChildForm(i);
        }

        /// <summary>
        /// Opens the photo album only when the candidate query's first table has rows; a null
        /// result and an empty table each get their own message.
        /// </summary>
        private void generatePhotoAlbumToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                DataSet candidate = null;
                candidate = Operations.FLTCandidate_FetchByID(0);

                if (candidate != null)
                {
                    if (candidate.Tables[0].Rows.Count > 0)
                    {
                        PhotoAlbum p = new PhotoAlbum();
                        p = PhotoAlbum.CreatePhotoAlbum(this);
                        this.ShowMDIChildForm(p);
                    }
                    else
                        MessageBox.Show("The registration system has no candidate record(s)", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                    MessageBox.Show("The registration system is unable to load candidate records(s)", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                ErrorMgt.WriteLog(ex);
                MessageBox.Show("Error occurred when loading modify registration module", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Uses the same candidate-record gate as the photo album and confirmation sheet before
        /// opening the admission notice form.
        /// </summary>
        private void generateAdmissionNoticeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                DataSet candidate = null;
                candidate = Operations.FLTCandidate_FetchByID(0);

                if (candidate != null)
                {
                    if (candidate.Tables[0].Rows.Count > 0)
                    {
                        AdmissionNotice m = new AdmissionNotice();
                        m = AdmissionNotice.CreateAdmissionNotice(this);
                        this.ShowMDIChildForm(m);
                    }
                    else
                        MessageBox.Show("The registration system has no candidate record(s)", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                    MessageBox.Show("The registration system is unable to load candidate records(s)", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                ErrorMgt.WriteLog(ex);
                MessageBox.Show("Error occurred when loading modify registration module", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion

    }
}
