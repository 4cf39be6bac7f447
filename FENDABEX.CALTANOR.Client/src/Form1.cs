/*
 * Main MDI window of the registration client. Construction runs InitializeComponent and then
 * LunchApp. LunchApp reads the school record, the settings table and the user list to decide
 * whether the system is activated, blacklisted or still has no active super administrator. It
 * copies the school details into static fields here and in Constants, then sets which menu items
 * are enabled or visible. Each menu handler checks its own preconditions, such as saved settings,
 * the registration date window, existing candidates or finished captures, before opening a child
 * form through ShowMDIChildForm, which first closes the active child.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
//---------------------------
using FENDABEX.CALTANOR.Client.ProxyClient;
using MelnoTro.Utility;

namespace FENDABEX.CALTANOR.Client
{
    /// <summary>
    /// The static fields below are shared by every Form1 instance. LunchApp must run after
    /// InitializeComponent because it reads and changes the menu items.
    /// </summary>
    public class Form1 : Form
    {
        #region PROPERTIES

        /// <summary>
        /// HasAdmin and AdminLoggedIn change together: SetAdminLogin sets both, while
        /// DisableAdminLogin and the activation and blacklist branches of LunchApp clear both.
        /// CheckAdminLoggedIn reads AdminLoggedIn.
        /// </summary>
        public static  bool HasAdmin = false;
        public static bool AdminLoggedIn = false;
        /// <summary>
        /// AdminID is copied from Constants.AdminID in LunchApp on both the administrator and the
        /// user path.
        /// </summary>
        public static int AdminID = 0;
        /// <summary>
        /// SchoolID stays 0 until LunchApp finds a school record with a nonzero ID.
        /// </summary>
        public static int SchoolID = 0;
        public static string UserName = "";
        /// <summary>
        /// LunchApp sets UserID to 0 on the administrator path and to Constants.UserID otherwise.
        /// The three-argument constructor then overwrites it.
        /// </summary>
        public static int UserID {get; set;}
        /// <summary>
        /// LunchApp sets Activation to true only when the settings table has exactly one row. The
        /// three-argument constructor overwrites it afterwards.
        /// </summary>
        public static bool Activation { get; set; }
        public static string SchoolCode { get; set; }
        public static string SchoolName { get; set; }
        public static string  Password { get; set; }

        #endregion

        /// <summary>
        /// BlackListed is set only in LunchApp and never reset here. It makes LunchApp apply the
        /// restricted menu set.
        /// </summary>
        private bool BlackListed = false;
        
        /// <summary>
        /// ExitmenuClicked is set only by the Exit handler, before the child forms are closed, so
        /// it already reads true while they close.
        /// </summary>
        public static bool ExitmenuClicked = false;
        // for prevention of double exit

        public static bool AlreadyExit = false;

        /// <summary>
        /// DeactivateMainMenu turns off the whole strip at once without touching the per-item flags
        /// set elsewhere.
        /// </summary>
        public void DeactivateMainMenu()
        {
            menuStrip1.Enabled = false;
        }

        #region METHODS

        /// <summary>
        /// LunchApp runs before these assignments. While it runs, Password, Activation and UserID
        /// hold their earlier static values, and the passed values replace them only afterwards,
        /// including the UserID that LunchApp chose.
        /// </summary>
        public Form1(string Pass = "", bool Active = false, int User = 0)
        {
            InitializeComponent();

            // LunchApp can call Application.Exit from its catch, so the assignments below still
            // run after a failed start.
            LunchApp();

            Password = Pass;
            Activation = Active;
            UserID = User;
        }

        /// <summary>
        /// LunchApp keeps whatever Activation, Password and UserID the statics already hold.
        /// </summary>
        public Form1()
        {
            InitializeComponent();

            LunchApp();

        }

        /// <summary>
        /// Opens the user creation form. The Boolean is stored both on CreatePassword and in
        /// Constants before the form is shown, so the form sees it from the start.
        /// </summary>
        private void LunchCreateUser(bool fisrttimeuser)
        {
           CreatePassword Form = new CreatePassword();
            // CreatePassword.CreateCreatePassword gives the instance that is shown, so the one
            // built just above is not used.
            Form = CreatePassword.CreateCreatePassword(this);

            CreatePassword.fisrttimeuser = fisrttimeuser;
            /// global fisrttimeuser is to be sure that initial password is validate with current login
            Constants.fisrttimeuser = fisrttimeuser;

            // Roles are disabled before ShowMDIChildForm so the form never appears with them
            // enabled.
            Form.DisableRole();
            
            ShowMDIChildForm(Form);
        }

        /// <summary>
        /// Start-up sequence. If no school record exists, the activation form opens and the menus
        /// stay limited. If a school exists, the title, the settings and the administrator state
        /// are settled. The activation and blacklist checks then run last and override the menu
        /// state.
        /// </summary>
        public void LunchApp()
        {
            try
            {
                // The strip stays disabled only when no later branch turns it back on. For
                // example, there is no school record, Activation is already true from an earlier
                // run, and the centre is not blacklisted.
                menuStrip1.Enabled = false;

                #region BOOT THE SYSTEM

                string[] text = null;

                #region INITIAL SETUP

                this.Text = Constants.FormTitle;

                // A null record or an ID of 0 both open SystemActivation, but only a non-null
                // record goes through the blacklist check below.
                SchoolInfo Info = Operations.SchoolInfo();

                if (Info == null || Info.ID == 0) // NOT YET ACTIVATE
                {
                    SystemActivation Form = new SystemActivation(this);

                    ShowMDIChildForm(Form);
                }

                #endregion

                if (Info != null)
                {
                    #region LOCK-UP MANAGEMENT

                    // Both conditions must hold: a lock-up status with an empty school name does
                    // not blacklist.
                    if (Info.Status == (int)SchoolLockup.LocalSwitch && Info.SchoolName != "") // MEANS CENTER BLACKLISTED
                    {
                        BlackListed = true;
                    }

                    #endregion

                    if (Info.ID != 0)
                    {
                        // FIRST SETUP
                        text = this.Text.Split(new char[] { '-' });

                        // The title keeps the text before the first '-' and then adds the school.
                        // A title "Batch Registration System - Version 2.0" with school X becomes
                        // "Batch Registration System : X", because the space before '-' stays in
                        // the first part.
                        this.Text = String.Format("{0}: {1}", text[0], Info.SchoolName);

                        // Only an exact count of one settings row counts as activated. Zero rows
                        // or more than one both open the settings form and leave Activation
                        // unchanged.
                        DataTable Table = WCFDB.FetchSettings();

                        if (Table.Rows.Count == 1)
                        {
                            /// SYSTEM HAS BEEN ACTIVATE BEFOR!!!
                            Activation = true;
                        }
                        else
                        {
                            // SystemSettings.CreateForm supplies the instance that is shown.
                            SystemSettings Form = new SystemSettings();
                            Form = SystemSettings.CreateForm(this);

                            ShowMDIChildForm(Form);  // LUNCH SYSTEM ACTIVATION
                        }


                        // These are the same values copied into Constants just below.
                        SchoolID = Info.ID;
                        SchoolCode = Info.SchoolCode;
                        SchoolName = Info.SchoolName;

                        #region USE GLOBAL VARIABLES

                        // Constants.Activation gets the value settled just above, so it is true
                        // only if the settings check passed here or Activation was already true.
                        Constants.SchoolID = Info.ID;
                        Constants.Activation = Activation;
                        Constants.SchoolCode = SchoolCode;
                        Constants.SchoolName = SchoolName;
                       

                        #endregion

                        #region LUNCH SECUTITY CHECK

                        menuStrip1.Enabled = true;

                        // Once a school record exists, the activation item is disabled.
                        // ActivateMenu keeps it disabled as well.
                        systemActiviationToolStripMenuItem.Enabled = false;

                        /// to check for an super administrator: until an active one is
                        /// registered, the start is the administrator's, so the first users can
                        /// be created; after that the Admin menu waits for one to log in.
                        if (!Operations.FLTUsers_Fetch(0).Exists(u => u.Role == 1 && u.Status == 1))
                            Constants.USerlevel = 1;

                        // Constants.USerlevel may already be 1 from elsewhere. The check above
                        // only forces it to 1 and never sets it back.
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

                        #endregion
                    }

                }

                #region CHECK FOR ACTIVATION

                // The Admin and Operations top menus stay reachable, but most items under them are
                // disabled and Reports is disabled as a whole. Items not listed here keep their
                // earlier state, such as Update System Settings, the two download items, Generate
                // Index Number and Exit.
                if (Activation == false)
                {
                    HasAdmin = false;
                    AdminLoggedIn = false;

                    #region MENU ACCESS
                    menuStrip1.Enabled = true;

                    adminToolStripMenuItem.Enabled = true;
                    operationsToolStripMenuItem.Enabled = true;
                    freshRegistrationToolStripMenuItem.Enabled = false;
                    modifyRegistrationToolStripMenuItem.Enabled = false;
                    candidateContinuousAssessmentToolStripMenuItem.Enabled = false;
                    changePasswordToolStripMenuItem.Enabled = false;
                    switchUserToolStripMenuItem.Enabled = false;
                    userManagementToolStripMenuItem.Enabled = false;
                    initialiseRegistrationSessionToolStripMenuItem.Enabled = false;
                    databaseUtilitiesToolStripMenuItem.Enabled = false;
                    uploadEntriesToolStripMenuItem.Enabled = false;
                    uploadToolStripMenuItem.Enabled = false;
                    reportsToolStripMenuItem.Enabled = false;
                    generatePhotoAlbumToolStripMenuItem.Enabled = false;
                    #endregion 
                }

                #endregion


                #region BLACKLIST CENTER

                // This block uses the same lists as the activation block and runs after it. A
                // blacklisted centre therefore ends with the same menus whether or not it is
                // activated.
                if (BlackListed == true)
                {
                    HasAdmin = false;
                    AdminLoggedIn = false;

                    #region MENU ACCESS
                    menuStrip1.Enabled = true;

                    adminToolStripMenuItem.Enabled = true;
                    operationsToolStripMenuItem.Enabled = true;
                    freshRegistrationToolStripMenuItem.Enabled = false;
                    modifyRegistrationToolStripMenuItem.Enabled = false;
                    candidateContinuousAssessmentToolStripMenuItem.Enabled = false;
                    changePasswordToolStripMenuItem.Enabled = false;
                    switchUserToolStripMenuItem.Enabled = false;
                    userManagementToolStripMenuItem.Enabled = false;
                    initialiseRegistrationSessionToolStripMenuItem.Enabled = false;
                    databaseUtilitiesToolStripMenuItem.Enabled = false;
                    uploadEntriesToolStripMenuItem.Enabled = false;
                    uploadToolStripMenuItem.Enabled = false;
                    reportsToolStripMenuItem.Enabled = false;
                    generatePhotoAlbumToolStripMenuItem.Enabled = false;
                    #endregion 
                }

                #endregion

                #endregion
            }
            catch (Exception ex)
            {
                // Any start-up failure is logged, shown once and ends the application. The
                // constructor's later assignments still run before the message loop stops.
                ErrorMgt.WriteLog(ex); // LOG !!!

                MessageBox.Show("Error occurred when loading the system", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Application.Exit();
            }


        }

        #endregion

        #region HELPERS

        /// <summary>
        /// Sets a fixed, icon-less frame and shows the form. A different active child is closed
        /// first, so only the active one gives way, and other open children stay.
        /// </summary>
        private void ShowMDIChildForm(Form MDIChildForm)
        {
            #region FORM SETTINGS

            // The position is centred on this window's size. With a 1339-pixel-wide parent and a
            // 400-pixel child, Left is (1339 - 400) / 2 = 469.
            MDIChildForm.Left = (this.Width - MDIChildForm.Width) / 2;
            MDIChildForm.Top = (this.Height - MDIChildForm.Height) / 2;
            MDIChildForm.MaximizeBox = false;
            MDIChildForm.MinimizeBox = false;
            MDIChildForm.FormBorderStyle = FormBorderStyle.Fixed3D;
            MDIChildForm.StartPosition = FormStartPosition.CenterScreen;
            MDIChildForm.Icon = null;
            MDIChildForm.ShowIcon = false;

            #endregion

            #region CLOSE ACTIVE FORM ON SCREEN

            // When the requested form is already the active child, nothing is closed and it is
            // shown again as it is.
            if (this.ActiveMdiChild != MDIChildForm) // CHECK IF THE ACTIVE FORM IS THE ONE TO BE DISPLAYED
            {
                #region CLOSE ANY ACTIVE FORM

                if (this.ActiveMdiChild != null) // THERE ARE ACTIVE MDI
                {
                    this.ActiveMdiChild.Close();
                }

                #endregion

                MDIChildForm.Activate();
            }

            #endregion

            // Show runs on every path, including when the form was already active.
            MDIChildForm.Show();

        }

        /// <summary>
        /// SetAdminLogin shows the Admin menu and sets both admin flags. LoginAdmin shows the menu
        /// without touching the flags.
        /// </summary>
        public void SetAdminLogin()
        {
            HasAdmin = true;
            AdminLoggedIn = true;

            menuStrip1.Enabled = true;
            adminToolStripMenuItem.Visible = true;
        }

        /// <summary>
        /// DisableAdminLogin hides the Admin menu and clears both flags, but leaves the other menus
        /// usable.
        /// </summary>
        public void DisableAdminLogin()
        {
            HasAdmin = false;
            AdminLoggedIn = false;

            menuStrip1.Enabled = true;
            adminToolStripMenuItem.Visible = false;
        }

        /// <summary>
        /// The strip is disabled first and turned back on only when an administrator is logged in,
        /// so without one the whole menu stays off.
        /// </summary>
        public void CheckAdminLoggedIn()
        {
            menuStrip1.Enabled = false;

            if (AdminLoggedIn == false)
            {
               
            }
            else
            {
                // THERE IS A LOG IN

                menuStrip1.Enabled = true;
                adminToolStripMenuItem.Visible = true;
            }
        }

        #endregion

        /// <summary>
        /// Checks run in order: settings exist, today is inside the registration window, the
        /// candidate count loads, and no entries have been transferred yet. Only then does it build
        /// the next candidate number and open the registration form.
        /// </summary>
        private void freshRegistrationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                WriteStripMessage("Ready");

                DateTime todaysDate = System.DateTime.Now.Date;

                #region FETCH SYSTEM SETTINGS

               SystemSettingsInfo sSetting = new SystemSettingsInfo();

               // A null result means the fetch failed. An ID of 0 means no settings have been
               // saved, and each case gets its own message.
               sSetting = Operations.FLTSystemSettings_Fetch(null);

               if (sSetting != null)
                {
                    if (sSetting.ID == 0)
                    {
                        MessageBox.Show("You need to run Update System Settings module before running fresh Registration Session", 
                                        "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                        
                    }
                }
                else
                {
                    MessageBox.Show("Error occurred when fetching system settings records", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;

                }

                

                #endregion

                // Convert.ToDateTime parses with the current culture, so text it cannot read
                // throws and ends in the catch below.
                DateTime startDate = System.Convert.ToDateTime(sSetting.RegStartDate);
                DateTime endDate = System.Convert.ToDateTime(sSetting.RegEndDate);

                #region LIVE DATE VALIDATION

                // The window is inclusive: today passes when it equals the start or the end date,
                // because only the date part of now is compared.
                if (todaysDate < startDate) // REGISTERATION WINDOW IS YET
                    MessageBox.Show(string.Format("The registration start date is {0}", sSetting.RegStartDate), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                else if (todaysDate > endDate) // REGISTERATION IS CLOSE!!!
                    MessageBox.Show(string.Format("The registration end date {0} has passed.", sSetting.RegEndDate), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                else
                {

                    #region FETCH CANDIDATE TOTAL
                    /// INSIDE SCHOOL DATE CONFIGURATION

                    DataSet DS = Operations.FLTCandidate_Count();
                    if (DS == null)
                    {
                        MessageBox.Show("Error occurred when loading fresh registration module", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    #region REGRESSION INDICATOR

                    /// CHECKK WHETHER CANDIDATE HAS BEEN
                    if (WCFDB.FetchTransferredCandidates().Rows.Count > 0)
                    {
                        // Once any candidate has been transferred, fresh registration stays closed
                        // even inside the date window.
                        MessageBox.Show("Registration cannot be done again. You have already uploaded entries and generated index numbers.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    #endregion

                    // The count comes from the first row of the first table. A DBNull count
                    // becomes 0 through GetIntegerValue, and a missing row throws into the catch.
                    Int32 recordCount = Common.GetIntegerValue(DS.Tables[0].Rows[0]["TotalCount"]);

                    // The new candidate number is derived from the current total by
                    // Operations.GetCandidateNumber.
                    string NewCandNo = Operations.GetCandidateNumber(recordCount);

                    FreshRegistration Form = new FreshRegistration();
                    Form.Close();

                   
                    Form = FreshRegistration.CreateFreshRegistration(this);
                    // RestoreForm runs before SetDefaultValue, so the defaults are applied to the
                    // restored form rather than being reset by it.
                    Form.RestoreForm();
                    

                    // The end date reaches the form as text in day/month/year order.
                    Form.SetDefaultValue(NewCandNo, SchoolCode, endDate.ToString("dd/MM/yyyy"));

                    ShowMDIChildForm(Form);
                    

                    #endregion

                }
                #endregion
            }
            catch (Exception ex)
            {
                ErrorMgt.WriteLog(ex);

                MessageBox.Show("Error occurred when loading fresh registration module", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
             
        }

        /// <summary>
        /// Same settings and date checks as fresh registration, but it needs at least one existing
        /// candidate instead of a new number.
        /// </summary>
        private void modifyRegistrationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            
            WriteStripMessage("Ready");

            try
            {

                // The active child is closed before any check, so it is gone even when a check
                // fails and nothing new opens.
                if (ActiveMdiChild != null) // THERE ARE ACTIVE MDI
                    ActiveMdiChild.Close();
                /// CLOSED ACTIVE NON MODAL FORMS

                DateTime todaysDate = System.DateTime.Now.Date;

                #region FETCH SYSTEM SETTINGS

                SystemSettingsInfo sSetting = new SystemSettingsInfo();

                sSetting = Operations.FLTSystemSettings_Fetch(null);

                if (sSetting != null)
                {
                    if (sSetting.ID == 0)
                    {
                        MessageBox.Show("You need to run Update System Settings module before running fresh Registration Session",
                                        "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;

                    }
                }
                else
                {
                    MessageBox.Show("Error occurred when fetching system settings records", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;

                }
                #endregion

                DateTime startDate = System.Convert.ToDateTime(sSetting.RegStartDate);
                DateTime endDate = System.Convert.ToDateTime(sSetting.RegEndDate);

                #region LIVE DATE VALIDATION

                if (todaysDate < startDate) // REGISTERATION WINDOW IS YET
                    MessageBox.Show(string.Format("The registration start date is {0}", sSetting.RegStartDate), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                else if (todaysDate > endDate) // REGISTERATION IS CLOSE!!!
                    MessageBox.Show(string.Format("The registration end date {0} has passed.", sSetting.RegEndDate), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                else
                {
                    DataSet DS = null; 
                    DS = Operations.FLTCandidate_FetchByID(0);

                    if (DS != null)
                    {
                        // A loaded set with no rows and a failed load get different messages.
                        if (DS.Tables[0].Rows.Count > 0)
                        {
                            // No candidate number is generated when modifying, so an empty one is
                            // passed.
                            string NewCandNo = string.Empty;

                            ModifyRegistration Form = new ModifyRegistration();
                            Form = ModifyRegistration.CreateModifyRegistration(this);

                            Form.SetDefaultValue(NewCandNo, SchoolCode, endDate.ToString("dd/MM/yyyy")); 

                            ShowMDIChildForm(Form);
                        }
                        else
                            MessageBox.Show("The registration system has no candidate record(s)", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);

                    }
                    else
                        MessageBox.Show("The registration system is unable to load candidate records(s)", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);


                }
                #endregion
            }
            catch (Exception ex)
            {
                ErrorMgt.WriteLog(ex);

                MessageBox.Show("Error occurred when loading modify registration module", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Opens the confirmation form only when at least one candidate record loads.
        /// </summary>
        private void confirmationEntrySheetToolStripMenuItem_Click(object sender, EventArgs e)
        {
            WriteStripMessage("Ready");

            try
            {
                DataSet DS = null;
                DS = Operations.FLTCandidate_FetchByID(0);

                if (DS != null)
                {
                    if (DS.Tables[0].Rows.Count > 0)
                    {
                        EntryConfirmation Form = new EntryConfirmation();
                        Form = EntryConfirmation.CreateEntryConfirmation(this);

                        ShowMDIChildForm(Form);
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
        /// Opens the database utilities with no precondition.
        /// </summary>
        private void databaseUtilitiesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            WriteStripMessage("Ready");

            DatabaseUtilities Form = new DatabaseUtilities();
            Form = DatabaseUtilities.CreateDatabaseUtilities(this);

            ShowMDIChildForm(Form);



            
        }

        /// <summary>
        /// The internet notice is only informational: the form opens after OK whatever the
        /// connection state.
        /// </summary>
        private void initialiseRegistrationSessionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            WriteStripMessage("Ready");

            MessageBox.Show("NOTE: You need internet access to run this module!", "Internet Connectivity", MessageBoxButtons.OK, MessageBoxIcon.Information);


            InitialiseSystem Form = new InitialiseSystem();
            Form = InitialiseSystem.CreateInitialiseSystem(this);

            ShowMDIChildForm(Form);
        }

        private void newUserToolStripMenuItem_Click(object sender, EventArgs e)
        {
            LunchCreateUser(false);
        }

        /// <summary>
        /// Lists existing users after closing the active child. A null list opens nothing and shows
        /// no message, while an empty list shows a notice.
        /// </summary>
        private void existingUserToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (ActiveMdiChild != null) // THERE ARE ACTIVE MDI
                    ActiveMdiChild.Close();
                /// CLOSED ACTIVE NON MODAL FORMS

                List<UsersInfo> users = Operations.FLTUsers_Fetch(0);



                if (users != null)
                {
                    if (users.Count == 0)
                        MessageBox.Show("There are no existing user in the system", "Error", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    else
                    {
                        ManageExistingUser Form = new ManageExistingUser();
                        Form = ManageExistingUser.CreateManageExistingUser(this);

                        // The user data is loaded before the form is shown.
                        Form.FetchExistingInfo();


                        ShowMDIChildForm(Form);
                    }


                    
                }
            }

            catch (Exception ex)
            {
                ErrorMgt.WriteLog(ex);

                MessageBox.Show("Error occurred when loading existing user module", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Exits only after a Yes. It marks the exit, closes all child forms, removes the school
        /// part from the title, clears the admin login flag, then ends the application.
        /// </summary>
        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                string sMessage = string.Format("Do you want to exit the CALTANOR Batch Registration System");

                DialogResult Result = MessageBox.Show(sMessage, "Exit System", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);

                if (Result == DialogResult.Yes)
                {
                    ExitmenuClicked = true;

                    // close all child form on top of parent form
                    foreach (Form form in MdiChildren)
                    {
                        // MdiChildren returns an array, so closing forms inside the loop does not
                        // change the sequence being walked.
                        form.Close();
                    }


                    int textStart;
                    // The part from ':' up to the first '-', or to the end, is removed. "Batch
                    // Registration System : X" becomes "Batch Registration System " (trailing
                    // space kept). A school name containing '-' keeps its text after that '-'.
                    textStart = Text.IndexOf(":");

                    if (textStart > 0)
                    {
                        int textEnd = Text.IndexOf("-");

                        if (textEnd == -1)
                            textEnd = Text.Length; 
                        // end of file

                        this.Text = this.Text.Remove(textStart, textEnd - textStart);
                    }

                    // Clears the admin login flag before exiting. HasAdmin is left as it is.
                    AdminLoggedIn = false; // make sure that the admin log out

                    // The FormClosing handler sees the ApplicationExitCall reason from this call
                    // and does not call Exit again.
                    Application.Exit();
                }

            }
            catch (Exception ex)
            {
                ErrorMgt.WriteLog(ex);
            }
        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            About Form = new About();
            Form = About.CreateAbout(this);

            ShowMDIChildForm(Form);
        }

        /// <summary>
        /// This matches the restricted set in LunchApp but also disables Generate Index Number,
        /// which LunchApp leaves untouched.
        /// </summary>
        public void DeactivateMenu()
        {
            // deactivate all the  menu option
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
        /// Every listed item is enabled except System Activation, which stays disabled. Items
        /// hidden in the designer stay hidden, since only Enabled changes here.
        /// </summary>
        public void ActivateMenu()
        {
            // activate all the  menu option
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
            systemActiviationToolStripMenuItem.Enabled = false;
            this.mnuIndexNumber.Enabled = true;
            this.generatePhotoAlbumToolStripMenuItem.Enabled = true;

        }

        /// <summary>
        /// A new activation form is built on every click rather than taken from a factory.
        /// </summary>
        private void systemActiviationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SystemActivation Form = new SystemActivation(this);

            ShowMDIChildForm(Form);
        }

        /// <summary>
        /// Shows the Admin menu without setting HasAdmin or AdminLoggedIn.
        /// </summary>
        public void LoginAdmin()
        {
            this.menuStrip1.Enabled = true;

            this.adminToolStripMenuItem.Visible = true;

        }
        /// <summary>
        /// Hides the Admin menu without clearing HasAdmin or AdminLoggedIn.
        /// </summary>
        public void LoginUser()
        {
            this.menuStrip1.Enabled = true;

            this.adminToolStripMenuItem.Visible = false;
        }

        /// <summary>
        /// SwitchUser receives this window and is built new on each click.
        /// </summary>
        private void switchUserToolStripMenuItem_Click(object sender, EventArgs e)
        {
            WriteStripMessage("Ready");

            SwitchUser Form = new SwitchUser(this);

            ShowMDIChildForm(Form);
        }

        /// <summary>
        /// The report and settings handlers below only reset the status text and open their form
        /// through its factory.
        /// </summary>
        private void genderAnalysisToolStripMenuItem_Click(object sender, EventArgs e)
        {
            WriteStripMessage("Ready");

            GenderAnalysis Form = new GenderAnalysis();
            Form = GenderAnalysis.CreateForm(this);

            ShowMDIChildForm(Form);
        }

        private void updateSystemSettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            WriteStripMessage("Ready");

            SystemSettings Form = new SystemSettings();
            Form = SystemSettings.CreateForm(this);

            ShowMDIChildForm(Form);
        }

        private void subjectAnalysisToolStripMenuItem_Click(object sender, EventArgs e)
        {
            WriteStripMessage("Ready");

            SubjectAnalysis Form = new SubjectAnalysis();
            Form = SubjectAnalysis.CreateForm(this);

            ShowMDIChildForm(Form);
        }

        /// <summary>
        /// Pending registrations need a Yes to go on, any candidate without an index number stops
        /// the upload outright, and a final warning needs another Yes before the upload form opens.
        /// </summary>
        private void uploadEntriesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            WriteStripMessage("Ready");

            List<CALTANOR_Applicant> myPendingCand = OperationsDB.FetchPendingMaster();
            if (myPendingCand.Count > 0)
            {
                #region CONFIRM UPLOAD

                DialogResult Result;
                Result = MessageBox.Show("NOTE: You have " + myPendingCand.Count.ToString() + " candidates yet to be registered. Are you sure you want to upload entries???", 
                                      "Pending Candidates", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning);
                // In both dialogs only Yes continues; No and Cancel both end the handler.
                if ((Result == DialogResult.No) || (Result == DialogResult.Cancel))
                {
                    return;
                }
                #endregion
            }

            #region CHECK FOR CANDIDATE W/O INDEX

            // This check runs even after the user has accepted the pending-candidate warning.
            DataTable schCand = OperationsDB.FetchCandidateWithoutIndex();
            if (schCand.Rows.Count > 0)
            {
                MessageBox.Show("NOTE: You have " + schCand.Rows.Count.ToString() + " candidates yet to be assigned index number. Please, generate index number and retry again", 
                              "Pending Candidates", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }

            #endregion

            #region CONFIRM UPLOAD

            DialogResult Result1;
            Result1 = MessageBox.Show("NOTE: You need internet access to run this module!\nYou wil not be able to update your entries or register another candidate after this upload. Are you sure you want to continue???",
                                  "Batch Upload Warning", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning);
            if ((Result1 == DialogResult.No) || (Result1 == DialogResult.Cancel))
            {
                return;
            }
            #endregion

            UploadCandidate Form = new UploadCandidate();
            Form = UploadCandidate.CreateForm(this);

            ShowMDIChildForm(Form);
        }

        /// <summary>
        /// Opens the CA upload only when no incomplete rows remain. Each row counts as one subject
        /// in the message.
        /// </summary>
        private void uploadToolStripMenuItem_Click(object sender, EventArgs e)
        {
            WriteStripMessage("Ready");
            DataTable table = WCFDB.FetchIncompleteCACount();
            if (table.Rows.Count > 0)
            {
                MessageBox.Show("NOTE: You have " + table.Rows.Count.ToString() + 
                                " subjects that have not been fully captured. Please, capture pending CA and retry again", 
                                "Pending Candidates", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }

            UploadCA Form = new UploadCA();
            Form = UploadCA.CreateForm(this);
            ShowMDIChildForm(Form);
        }
        
        /// <summary>
        /// Every handler resets the status text to "Ready" through here before doing its work.
        /// </summary>
        public void WriteStripMessage(string Message)
        {
            toolStripStatusLabel1.Text = Message;
        }

        private void changePasswordToolStripMenuItem_Click(object sender, EventArgs e)
        {
            WriteStripMessage("Ready");

            ChangePassword Form = new ChangePassword(this);
            Form = ChangePassword.CreateForm(this);


            ShowMDIChildForm(Form);
        }

        private void candidateContinuousAssessmentToolStripMenuItem_Click(object sender, EventArgs e)
        {
            WriteStripMessage("Ready");

            CaptureCA Form = new CaptureCA();
            Form = CaptureCA.CreateForm(this);

            ShowMDIChildForm(Form);
        }

        /// <summary>
        /// This is the reverse of the upload check: the form opens only when incomplete CA rows
        /// exist.
        /// </summary>
        private void incompleteCAMarksToolStripMenuItem_Click(object sender, EventArgs e)
        {
            WriteStripMessage("Ready");
            DataTable table = WCFDB.FetchIncompleteCACount();
            if (table.Rows.Count > 0)
            {
                IncompleteCA Form = new IncompleteCA();
                Form = IncompleteCA.CreateForm(this);

                ShowMDIChildForm(Form);
            }
            else
            {
                MessageBox.Show("There are no incomplete CA at the moment. Please try again later!", "Incomplete CA");
                return;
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
        /// IndexNumber is built new on each click and receives this window.
        /// </summary>
        private void mnuIndexNumber_Click(object sender, EventArgs e)
        {
            WriteStripMessage("Ready");


            IndexNumber Form = new IndexNumber(this);

            ShowMDIChildForm(Form);
        }

        /// <summary>
        /// Opens the photo album form only when at least one candidate record loads.
        /// </summary>
        private void generatePhotoAlbumToolStripMenuItem_Click(object sender, EventArgs e)
        {
            WriteStripMessage("Ready");

            try
            {
                DataSet DS = null;
                DS = Operations.FLTCandidate_FetchByID(0);

                if (DS != null)
                {
                    if (DS.Tables[0].Rows.Count > 0)
                    {
                        PhotoAlbum Form = new PhotoAlbum();
                        Form = PhotoAlbum.CreatePhotoAlbum(this);

                        ShowMDIChildForm(Form);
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
        /// Opens the admission notice form only when at least one candidate record loads. The form
        /// writes and opens the notice itself.
        /// </summary>
        private void generateAdmissionNoticeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            WriteStripMessage("Ready");

            try
            {
                DataSet DS = null;
                DS = Operations.FLTCandidate_FetchByID(0);

                if (DS != null)
                {
                    if (DS.Tables[0].Rows.Count > 0)
                    {
                        AdmissionNotice Form = new AdmissionNotice();
                        Form = AdmissionNotice.CreateAdmissionNotice(this);

                        ShowMDIChildForm(Form);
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
        /// Handles the item labelled "Download School Candidates", which opens BulkApplicantUpload
        /// with no precondition.
        /// </summary>
        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            BulkApplicantUpload Form = new BulkApplicantUpload();
            Form = BulkApplicantUpload.CreateForm(this);

            ShowMDIChildForm(Form);

        }

        /// <summary>
        /// Handles the item labelled "Download Individual Candidate", which opens
        /// CandidateInfoByCass with no precondition.
        /// </summary>
        private void toolStripMenuItem2_Click(object sender, EventArgs e)
        {
            CandidateInfoByCass Form = new CandidateInfoByCass();
            Form = CandidateInfoByCass.CreateForm(this);

            ShowMDIChildForm(Form);
        }

        #region DESIGNER CODE



        /// <summary>
        /// components is disposed only on an explicit dispose, not from the finalizer path.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Continuous assessment capture and its upload start hidden, so enabling them in
        /// ActivateMenu does not show them. IsMdiContainer is set here, which ShowMDIChildForm and
        /// the MdiChildren loop in the Exit handler depend on.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.operationsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.freshRegistrationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.modifyRegistrationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.candidateContinuousAssessmentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.changePasswordToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.switchUserToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.adminToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.userManagementToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.newUserToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.existingUserToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.initialiseRegistrationSessionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.updateSystemSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.systemActiviationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.databaseUtilitiesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuIndexNumber = new System.Windows.Forms.ToolStripMenuItem();
            this.uploadEntriesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.uploadToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.reportsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.genderAnalysisToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.subjectAnalysisToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.confirmationEntrySheetToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.generatePhotoAlbumToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.generateAdmissionNoticeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.menuStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.operationsToolStripMenuItem,
            this.adminToolStripMenuItem,
            this.reportsToolStripMenuItem,
            this.aboutToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1339, 28);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // operationsToolStripMenuItem
            // 
            this.operationsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.freshRegistrationToolStripMenuItem,
            this.modifyRegistrationToolStripMenuItem,
            this.candidateContinuousAssessmentToolStripMenuItem,
            this.toolStripSeparator1,
            this.changePasswordToolStripMenuItem,
            this.switchUserToolStripMenuItem,
            this.toolStripSeparator2,
            this.exitToolStripMenuItem});
            this.operationsToolStripMenuItem.Name = "operationsToolStripMenuItem";
            this.operationsToolStripMenuItem.Size = new System.Drawing.Size(96, 24);
            this.operationsToolStripMenuItem.Text = "Operations";
            // 
            // freshRegistrationToolStripMenuItem
            // 
            this.freshRegistrationToolStripMenuItem.Name = "freshRegistrationToolStripMenuItem";
            this.freshRegistrationToolStripMenuItem.Size = new System.Drawing.Size(318, 26);
            this.freshRegistrationToolStripMenuItem.Text = "Fresh Registration";
            this.freshRegistrationToolStripMenuItem.Click += new System.EventHandler(this.freshRegistrationToolStripMenuItem_Click);
            // 
            // modifyRegistrationToolStripMenuItem
            // 
            this.modifyRegistrationToolStripMenuItem.Name = "modifyRegistrationToolStripMenuItem";
            this.modifyRegistrationToolStripMenuItem.Size = new System.Drawing.Size(318, 26);
            this.modifyRegistrationToolStripMenuItem.Text = "Modify Registration";
            this.modifyRegistrationToolStripMenuItem.Click += new System.EventHandler(this.modifyRegistrationToolStripMenuItem_Click);
            // 
            // candidateContinuousAssessmentToolStripMenuItem
            // 
            this.candidateContinuousAssessmentToolStripMenuItem.Name = "candidateContinuousAssessmentToolStripMenuItem";
            this.candidateContinuousAssessmentToolStripMenuItem.Size = new System.Drawing.Size(318, 26);
            this.candidateContinuousAssessmentToolStripMenuItem.Text = "Candidate Continuous Assessment";
            this.candidateContinuousAssessmentToolStripMenuItem.Visible = false;
            this.candidateContinuousAssessmentToolStripMenuItem.Click += new System.EventHandler(this.candidateContinuousAssessmentToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(315, 6);
            // 
            // changePasswordToolStripMenuItem
            // 
            this.changePasswordToolStripMenuItem.Name = "changePasswordToolStripMenuItem";
            this.changePasswordToolStripMenuItem.Size = new System.Drawing.Size(318, 26);
            this.changePasswordToolStripMenuItem.Text = "Change Password";
            this.changePasswordToolStripMenuItem.Click += new System.EventHandler(this.changePasswordToolStripMenuItem_Click);
            // 
            // switchUserToolStripMenuItem
            // 
            this.switchUserToolStripMenuItem.Name = "switchUserToolStripMenuItem";
            this.switchUserToolStripMenuItem.Size = new System.Drawing.Size(318, 26);
            this.switchUserToolStripMenuItem.Text = "Switch User";
            this.switchUserToolStripMenuItem.Click += new System.EventHandler(this.switchUserToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(315, 6);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(318, 26);
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // adminToolStripMenuItem
            // 
            this.adminToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.userManagementToolStripMenuItem,
            this.toolStripSeparator4,
            this.initialiseRegistrationSessionToolStripMenuItem,
            this.updateSystemSettingsToolStripMenuItem,
            this.systemActiviationToolStripMenuItem,
            this.toolStripMenuItem1,
            this.toolStripMenuItem2,
            this.databaseUtilitiesToolStripMenuItem,
            this.toolStripSeparator3,
            this.mnuIndexNumber,
            this.uploadEntriesToolStripMenuItem,
            this.uploadToolStripMenuItem});
            this.adminToolStripMenuItem.Name = "adminToolStripMenuItem";
            this.adminToolStripMenuItem.Size = new System.Drawing.Size(67, 24);
            this.adminToolStripMenuItem.Text = "Admin";
            // 
            // userManagementToolStripMenuItem
            // 
            this.userManagementToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newUserToolStripMenuItem,
            this.existingUserToolStripMenuItem});
            this.userManagementToolStripMenuItem.Name = "userManagementToolStripMenuItem";
            this.userManagementToolStripMenuItem.Size = new System.Drawing.Size(302, 26);
            this.userManagementToolStripMenuItem.Text = "User Management";
            // 
            // newUserToolStripMenuItem
            // 
            this.newUserToolStripMenuItem.Name = "newUserToolStripMenuItem";
            this.newUserToolStripMenuItem.Size = new System.Drawing.Size(176, 26);
            this.newUserToolStripMenuItem.Text = "New User";
            this.newUserToolStripMenuItem.Click += new System.EventHandler(this.newUserToolStripMenuItem_Click);
            // 
            // existingUserToolStripMenuItem
            // 
            this.existingUserToolStripMenuItem.Name = "existingUserToolStripMenuItem";
            this.existingUserToolStripMenuItem.Size = new System.Drawing.Size(176, 26);
            this.existingUserToolStripMenuItem.Text = "Existing User";
            this.existingUserToolStripMenuItem.Click += new System.EventHandler(this.existingUserToolStripMenuItem_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(299, 6);
            // 
            // initialiseRegistrationSessionToolStripMenuItem
            // 
            this.initialiseRegistrationSessionToolStripMenuItem.Name = "initialiseRegistrationSessionToolStripMenuItem";
            this.initialiseRegistrationSessionToolStripMenuItem.Size = new System.Drawing.Size(302, 26);
            this.initialiseRegistrationSessionToolStripMenuItem.Text = "Initialise Registration Session";
            this.initialiseRegistrationSessionToolStripMenuItem.Click += new System.EventHandler(this.initialiseRegistrationSessionToolStripMenuItem_Click);
            // 
            // updateSystemSettingsToolStripMenuItem
            // 
            this.updateSystemSettingsToolStripMenuItem.Name = "updateSystemSettingsToolStripMenuItem";
            this.updateSystemSettingsToolStripMenuItem.Size = new System.Drawing.Size(302, 26);
            this.updateSystemSettingsToolStripMenuItem.Text = "Update System Settings";
            this.updateSystemSettingsToolStripMenuItem.Click += new System.EventHandler(this.updateSystemSettingsToolStripMenuItem_Click);
            // 
            // systemActiviationToolStripMenuItem
            // 
            this.systemActiviationToolStripMenuItem.Name = "systemActiviationToolStripMenuItem";
            this.systemActiviationToolStripMenuItem.Size = new System.Drawing.Size(302, 26);
            this.systemActiviationToolStripMenuItem.Text = "System Activiation";
            this.systemActiviationToolStripMenuItem.Click += new System.EventHandler(this.systemActiviationToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(302, 26);
            this.toolStripMenuItem1.Text = "Download School Candidates";
            this.toolStripMenuItem1.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(302, 26);
            this.toolStripMenuItem2.Text = "Download Individual Candidate";
            this.toolStripMenuItem2.Click += new System.EventHandler(this.toolStripMenuItem2_Click);
            // 
            // databaseUtilitiesToolStripMenuItem
            // 
            this.databaseUtilitiesToolStripMenuItem.Name = "databaseUtilitiesToolStripMenuItem";
            this.databaseUtilitiesToolStripMenuItem.Size = new System.Drawing.Size(302, 26);
            this.databaseUtilitiesToolStripMenuItem.Text = "Database Utilities";
            this.databaseUtilitiesToolStripMenuItem.Click += new System.EventHandler(this.databaseUtilitiesToolStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(299, 6);
            // 
            // mnuIndexNumber
            // 
            this.mnuIndexNumber.Name = "mnuIndexNumber";
            this.mnuIndexNumber.Size = new System.Drawing.Size(302, 26);
            this.mnuIndexNumber.Text = "Generate Index Number";
            this.mnuIndexNumber.Click += new System.EventHandler(this.mnuIndexNumber_Click);
            // 
            // uploadEntriesToolStripMenuItem
            // 
            this.uploadEntriesToolStripMenuItem.Name = "uploadEntriesToolStripMenuItem";
            this.uploadEntriesToolStripMenuItem.Size = new System.Drawing.Size(302, 26);
            this.uploadEntriesToolStripMenuItem.Text = "Upload Registration Entries";
            this.uploadEntriesToolStripMenuItem.Click += new System.EventHandler(this.uploadEntriesToolStripMenuItem_Click);
            // 
            // uploadToolStripMenuItem
            // 
            this.uploadToolStripMenuItem.Name = "uploadToolStripMenuItem";
            this.uploadToolStripMenuItem.Size = new System.Drawing.Size(302, 26);
            this.uploadToolStripMenuItem.Text = "Upload Continuous Assessment";
            this.uploadToolStripMenuItem.Visible = false;
            this.uploadToolStripMenuItem.Click += new System.EventHandler(this.uploadToolStripMenuItem_Click);
            // 
            // reportsToolStripMenuItem
            // 
            this.reportsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.genderAnalysisToolStripMenuItem,
            this.subjectAnalysisToolStripMenuItem,
            this.confirmationEntrySheetToolStripMenuItem,
            this.generatePhotoAlbumToolStripMenuItem,
            this.generateAdmissionNoticeToolStripMenuItem});
            this.reportsToolStripMenuItem.Name = "reportsToolStripMenuItem";
            this.reportsToolStripMenuItem.Size = new System.Drawing.Size(74, 24);
            this.reportsToolStripMenuItem.Text = "Reports";
            // 
            // genderAnalysisToolStripMenuItem
            // 
            this.genderAnalysisToolStripMenuItem.Name = "genderAnalysisToolStripMenuItem";
            this.genderAnalysisToolStripMenuItem.Size = new System.Drawing.Size(273, 26);
            this.genderAnalysisToolStripMenuItem.Text = "Gender Analysis";
            this.genderAnalysisToolStripMenuItem.Click += new System.EventHandler(this.genderAnalysisToolStripMenuItem_Click);
            // 
            // subjectAnalysisToolStripMenuItem
            // 
            this.subjectAnalysisToolStripMenuItem.Name = "subjectAnalysisToolStripMenuItem";
            this.subjectAnalysisToolStripMenuItem.Size = new System.Drawing.Size(273, 26);
            this.subjectAnalysisToolStripMenuItem.Text = "Subject Analysis";
            this.subjectAnalysisToolStripMenuItem.Click += new System.EventHandler(this.subjectAnalysisToolStripMenuItem_Click);
            // 
            // confirmationEntrySheetToolStripMenuItem
            // 
            this.confirmationEntrySheetToolStripMenuItem.Name = "confirmationEntrySheetToolStripMenuItem";
            this.confirmationEntrySheetToolStripMenuItem.Size = new System.Drawing.Size(273, 26);
            this.confirmationEntrySheetToolStripMenuItem.Text = "Confirmation Entry Sheet";
            this.confirmationEntrySheetToolStripMenuItem.Click += new System.EventHandler(this.confirmationEntrySheetToolStripMenuItem_Click);
            // 
            // generatePhotoAlbumToolStripMenuItem
            // 
            this.generatePhotoAlbumToolStripMenuItem.Name = "generatePhotoAlbumToolStripMenuItem";
            this.generatePhotoAlbumToolStripMenuItem.Size = new System.Drawing.Size(273, 26);
            this.generatePhotoAlbumToolStripMenuItem.Text = "Generate Photo Album";
            this.generatePhotoAlbumToolStripMenuItem.Click += new System.EventHandler(this.generatePhotoAlbumToolStripMenuItem_Click);
            // 
            // generateAdmissionNoticeToolStripMenuItem
            // 
            this.generateAdmissionNoticeToolStripMenuItem.Name = "generateAdmissionNoticeToolStripMenuItem";
            this.generateAdmissionNoticeToolStripMenuItem.Size = new System.Drawing.Size(273, 26);
            this.generateAdmissionNoticeToolStripMenuItem.Text = "Generate Admission Notice";
            this.generateAdmissionNoticeToolStripMenuItem.Click += new System.EventHandler(this.generateAdmissionNoticeToolStripMenuItem_Click);
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(64, 24);
            this.aboutToolStripMenuItem.Text = "About";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1});
            this.statusStrip1.Location = new System.Drawing.Point(0, 828);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Padding = new System.Windows.Forms.Padding(1, 0, 19, 0);
            this.statusStrip1.Size = new System.Drawing.Size(1339, 26);
            this.statusStrip1.TabIndex = 2;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(50, 20);
            this.toolStripStatusLabel1.Text = "Ready";
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::FENDABEX.CALTANOR.Client.Properties.Resources.inner1;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(1339, 854);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.menuStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.menuStrip1;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "Form1";
            this.Text = "Batch Registration System - Version 2.0";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private MenuStrip menuStrip1;
        private ToolStripMenuItem operationsToolStripMenuItem;
        private ToolStripMenuItem freshRegistrationToolStripMenuItem;
        private ToolStripMenuItem modifyRegistrationToolStripMenuItem;
        private ToolStripMenuItem candidateContinuousAssessmentToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem changePasswordToolStripMenuItem;
        private ToolStripMenuItem switchUserToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem exitToolStripMenuItem;
        private ToolStripMenuItem adminToolStripMenuItem;
        private ToolStripMenuItem userManagementToolStripMenuItem;
        private ToolStripMenuItem newUserToolStripMenuItem;
        private ToolStripMenuItem existingUserToolStripMenuItem;
        private ToolStripMenuItem initialiseRegistrationSessionToolStripMenuItem;
        private ToolStripMenuItem systemActiviationToolStripMenuItem;
        private ToolStripMenuItem uploadEntriesToolStripMenuItem;
        private ToolStripMenuItem uploadToolStripMenuItem;
        private ToolStripMenuItem reportsToolStripMenuItem;
        private ToolStripMenuItem genderAnalysisToolStripMenuItem;
        private ToolStripMenuItem subjectAnalysisToolStripMenuItem;
        private ToolStripMenuItem confirmationEntrySheetToolStripMenuItem;
        private ToolStripMenuItem aboutToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripMenuItem updateSystemSettingsToolStripMenuItem;
        private ToolStripMenuItem databaseUtilitiesToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator3;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel toolStripStatusLabel1;
        /// <summary>
        /// components is never assigned here, so the null check in Dispose decides whether it is
        /// disposed.
        /// </summary>
        private IContainer components = null;
        private ToolStripMenuItem mnuIndexNumber;
        private ToolStripMenuItem generatePhotoAlbumToolStripMenuItem;
        private ToolStripMenuItem generateAdmissionNoticeToolStripMenuItem;
        private ToolStripMenuItem toolStripMenuItem1;
        private ToolStripMenuItem toolStripMenuItem2;
        #endregion
    }
}
