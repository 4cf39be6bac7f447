namespace FENDABEX.NPSE.Client
{
    partial class Form1
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.operationsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.freshRegistrationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.modifyRegistrationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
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
            this.databaseUtilitiesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuIndexNumber = new System.Windows.Forms.ToolStripMenuItem();
            this.uploadEntriesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.uploadCAEntriesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.reportsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.genderAnalysisToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.subjectAnalysisToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.confirmationEntrySheetToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.generatePhotoAlbumToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.generateAdmissionNoticeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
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
            this.menuStrip1.Padding = new System.Windows.Forms.Padding(8, 2, 0, 2);
            this.menuStrip1.Size = new System.Drawing.Size(1339, 28);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // operationsToolStripMenuItem
            // 
            this.operationsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.freshRegistrationToolStripMenuItem,
            this.modifyRegistrationToolStripMenuItem,
            this.toolStripMenuItem1,
            this.toolStripSeparator1,
            this.changePasswordToolStripMenuItem,
            this.switchUserToolStripMenuItem,
            this.toolStripSeparator2,
            this.exitToolStripMenuItem});
            this.operationsToolStripMenuItem.Name = "operationsToolStripMenuItem";
            this.operationsToolStripMenuItem.Size = new System.Drawing.Size(94, 24);
            this.operationsToolStripMenuItem.Text = "Operations";
            // 
            // freshRegistrationToolStripMenuItem
            // 
            this.freshRegistrationToolStripMenuItem.Name = "freshRegistrationToolStripMenuItem";
            this.freshRegistrationToolStripMenuItem.Size = new System.Drawing.Size(310, 26);
            this.freshRegistrationToolStripMenuItem.Text = "Fresh Registration";
            this.freshRegistrationToolStripMenuItem.Click += new System.EventHandler(this.freshRegistrationToolStripMenuItem_Click);
            // 
            // modifyRegistrationToolStripMenuItem
            // 
            this.modifyRegistrationToolStripMenuItem.Name = "modifyRegistrationToolStripMenuItem";
            this.modifyRegistrationToolStripMenuItem.Size = new System.Drawing.Size(310, 26);
            this.modifyRegistrationToolStripMenuItem.Text = "Modify Registration";
            this.modifyRegistrationToolStripMenuItem.Click += new System.EventHandler(this.modifyRegistrationToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(307, 6);
            // 
            // changePasswordToolStripMenuItem
            // 
            this.changePasswordToolStripMenuItem.Name = "changePasswordToolStripMenuItem";
            this.changePasswordToolStripMenuItem.Size = new System.Drawing.Size(310, 26);
            this.changePasswordToolStripMenuItem.Text = "Change Password";
            this.changePasswordToolStripMenuItem.Click += new System.EventHandler(this.changePasswordToolStripMenuItem_Click);
            // 
            // switchUserToolStripMenuItem
            // 
            this.switchUserToolStripMenuItem.Name = "switchUserToolStripMenuItem";
            this.switchUserToolStripMenuItem.Size = new System.Drawing.Size(310, 26);
            this.switchUserToolStripMenuItem.Text = "Switch User";
            this.switchUserToolStripMenuItem.Click += new System.EventHandler(this.switchUserToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(307, 6);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(310, 26);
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
            this.databaseUtilitiesToolStripMenuItem,
            this.toolStripSeparator3,
            this.mnuIndexNumber,
            this.uploadEntriesToolStripMenuItem,
            this.uploadCAEntriesToolStripMenuItem});
            this.adminToolStripMenuItem.Name = "adminToolStripMenuItem";
            this.adminToolStripMenuItem.Size = new System.Drawing.Size(65, 24);
            this.adminToolStripMenuItem.Text = "Admin";
            // 
            // userManagementToolStripMenuItem
            // 
            this.userManagementToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newUserToolStripMenuItem,
            this.existingUserToolStripMenuItem});
            this.userManagementToolStripMenuItem.Name = "userManagementToolStripMenuItem";
            this.userManagementToolStripMenuItem.Size = new System.Drawing.Size(276, 26);
            this.userManagementToolStripMenuItem.Text = "User Management";
            // 
            // newUserToolStripMenuItem
            // 
            this.newUserToolStripMenuItem.Name = "newUserToolStripMenuItem";
            this.newUserToolStripMenuItem.Size = new System.Drawing.Size(168, 26);
            this.newUserToolStripMenuItem.Text = "New User";
            this.newUserToolStripMenuItem.Click += new System.EventHandler(this.newUserToolStripMenuItem_Click);
            // 
            // existingUserToolStripMenuItem
            // 
            this.existingUserToolStripMenuItem.Name = "existingUserToolStripMenuItem";
            this.existingUserToolStripMenuItem.Size = new System.Drawing.Size(168, 26);
            this.existingUserToolStripMenuItem.Text = "Existing User";
            this.existingUserToolStripMenuItem.Click += new System.EventHandler(this.existingUserToolStripMenuItem_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(273, 6);
            // 
            // initialiseRegistrationSessionToolStripMenuItem
            // 
            this.initialiseRegistrationSessionToolStripMenuItem.Name = "initialiseRegistrationSessionToolStripMenuItem";
            this.initialiseRegistrationSessionToolStripMenuItem.Size = new System.Drawing.Size(276, 26);
            this.initialiseRegistrationSessionToolStripMenuItem.Text = "Initialise Registration Session";
            this.initialiseRegistrationSessionToolStripMenuItem.Click += new System.EventHandler(this.initialiseRegistrationSessionToolStripMenuItem_Click);
            // 
            // updateSystemSettingsToolStripMenuItem
            // 
            this.updateSystemSettingsToolStripMenuItem.Name = "updateSystemSettingsToolStripMenuItem";
            this.updateSystemSettingsToolStripMenuItem.Size = new System.Drawing.Size(276, 26);
            this.updateSystemSettingsToolStripMenuItem.Text = "Update System Settings";
            this.updateSystemSettingsToolStripMenuItem.Click += new System.EventHandler(this.updateSystemSettingsToolStripMenuItem_Click);
            // 
            // systemActiviationToolStripMenuItem
            // 
            this.systemActiviationToolStripMenuItem.Name = "systemActiviationToolStripMenuItem";
            this.systemActiviationToolStripMenuItem.Size = new System.Drawing.Size(276, 26);
            this.systemActiviationToolStripMenuItem.Text = "System Activiation";
            this.systemActiviationToolStripMenuItem.Click += new System.EventHandler(this.systemActiviationToolStripMenuItem_Click);
            // 
            // databaseUtilitiesToolStripMenuItem
            // 
            this.databaseUtilitiesToolStripMenuItem.Name = "databaseUtilitiesToolStripMenuItem";
            this.databaseUtilitiesToolStripMenuItem.Size = new System.Drawing.Size(276, 26);
            this.databaseUtilitiesToolStripMenuItem.Text = "Database Utilities";
            this.databaseUtilitiesToolStripMenuItem.Click += new System.EventHandler(this.databaseUtilitiesToolStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(273, 6);
            // 
            // mnuIndexNumber
            // 
            this.mnuIndexNumber.Name = "mnuIndexNumber";
            this.mnuIndexNumber.Size = new System.Drawing.Size(276, 26);
            this.mnuIndexNumber.Text = "Generate Index Number";
            this.mnuIndexNumber.Click += new System.EventHandler(this.mnuIndexNumber_Click);
            // 
            // uploadEntriesToolStripMenuItem
            // 
            this.uploadEntriesToolStripMenuItem.Name = "uploadEntriesToolStripMenuItem";
            this.uploadEntriesToolStripMenuItem.Size = new System.Drawing.Size(276, 26);
            this.uploadEntriesToolStripMenuItem.Text = "Upload Registration Entries";
            this.uploadEntriesToolStripMenuItem.Click += new System.EventHandler(this.uploadEntriesToolStripMenuItem_Click);
            // 
            // uploadCAEntriesToolStripMenuItem
            // 
            this.uploadCAEntriesToolStripMenuItem.Name = "uploadCAEntriesToolStripMenuItem";
            this.uploadCAEntriesToolStripMenuItem.Size = new System.Drawing.Size(276, 26);
            this.uploadCAEntriesToolStripMenuItem.Text = "Upload CA Entries";
            this.uploadCAEntriesToolStripMenuItem.Click += new System.EventHandler(this.uploadCAEntriesToolStripMenuItem_Click);
            // 
            // reportsToolStripMenuItem
            // 
            this.reportsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.genderAnalysisToolStripMenuItem,
            this.subjectAnalysisToolStripMenuItem,
            this.toolStripMenuItem2,
            this.confirmationEntrySheetToolStripMenuItem,
            this.generatePhotoAlbumToolStripMenuItem,
            this.generateAdmissionNoticeToolStripMenuItem});
            this.reportsToolStripMenuItem.Name = "reportsToolStripMenuItem";
            this.reportsToolStripMenuItem.Size = new System.Drawing.Size(72, 24);
            this.reportsToolStripMenuItem.Text = "Reports";
            // 
            // genderAnalysisToolStripMenuItem
            // 
            this.genderAnalysisToolStripMenuItem.Name = "genderAnalysisToolStripMenuItem";
            this.genderAnalysisToolStripMenuItem.Size = new System.Drawing.Size(265, 26);
            this.genderAnalysisToolStripMenuItem.Text = "Gender Analysis";
            this.genderAnalysisToolStripMenuItem.Click += new System.EventHandler(this.genderAnalysisToolStripMenuItem_Click);
            // 
            // subjectAnalysisToolStripMenuItem
            // 
            this.subjectAnalysisToolStripMenuItem.Name = "subjectAnalysisToolStripMenuItem";
            this.subjectAnalysisToolStripMenuItem.Size = new System.Drawing.Size(265, 26);
            this.subjectAnalysisToolStripMenuItem.Text = "Subject Analysis";
            this.subjectAnalysisToolStripMenuItem.Click += new System.EventHandler(this.subjectAnalysisToolStripMenuItem_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(265, 26);
            this.toolStripMenuItem2.Text = "Incomplete CA Scores";
            this.toolStripMenuItem2.Click += new System.EventHandler(this.toolStripMenuItem2_Click);
            // 
            // confirmationEntrySheetToolStripMenuItem
            // 
            this.confirmationEntrySheetToolStripMenuItem.Name = "confirmationEntrySheetToolStripMenuItem";
            this.confirmationEntrySheetToolStripMenuItem.Size = new System.Drawing.Size(265, 26);
            this.confirmationEntrySheetToolStripMenuItem.Text = "Confirmation Entry Sheet";
            this.confirmationEntrySheetToolStripMenuItem.Click += new System.EventHandler(this.confirmationEntrySheetToolStripMenuItem_Click);
            // 
            // generatePhotoAlbumToolStripMenuItem
            // 
            this.generatePhotoAlbumToolStripMenuItem.Name = "generatePhotoAlbumToolStripMenuItem";
            this.generatePhotoAlbumToolStripMenuItem.Size = new System.Drawing.Size(265, 26);
            this.generatePhotoAlbumToolStripMenuItem.Text = "Generate Photo Album";
            this.generatePhotoAlbumToolStripMenuItem.Click += new System.EventHandler(this.generatePhotoAlbumToolStripMenuItem_Click);
            // 
            // generateAdmissionNoticeToolStripMenuItem
            // 
            this.generateAdmissionNoticeToolStripMenuItem.Name = "generateAdmissionNoticeToolStripMenuItem";
            this.generateAdmissionNoticeToolStripMenuItem.Size = new System.Drawing.Size(265, 26);
            this.generateAdmissionNoticeToolStripMenuItem.Text = "Generate Admission Notice";
            this.generateAdmissionNoticeToolStripMenuItem.Click += new System.EventHandler(this.generateAdmissionNoticeToolStripMenuItem_Click);
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(62, 24);
            this.aboutToolStripMenuItem.Text = "About";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1});
            this.statusStrip1.Location = new System.Drawing.Point(0, 725);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Padding = new System.Windows.Forms.Padding(1, 0, 19, 0);
            this.statusStrip1.Size = new System.Drawing.Size(1339, 25);
            this.statusStrip1.TabIndex = 2;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(50, 20);
            this.toolStripStatusLabel1.Text = "Ready";
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(310, 26);
            this.toolStripMenuItem1.Text = "Candidate Continuous Assessment";
            this.toolStripMenuItem1.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::FENDABEX.NPSE.Client.Properties.Resources.inner5;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(1339, 750);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.menuStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.menuStrip1;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "Form1";
            this.Text = "NPSE Batch Registration System";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem operationsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem freshRegistrationToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem modifyRegistrationToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem changePasswordToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem switchUserToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem adminToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem userManagementToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem newUserToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem existingUserToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem initialiseRegistrationSessionToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem systemActiviationToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem uploadEntriesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem reportsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem genderAnalysisToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem subjectAnalysisToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem confirmationEntrySheetToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem updateSystemSettingsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem databaseUtilitiesToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.ToolStripMenuItem mnuIndexNumber;
        private System.Windows.Forms.ToolStripMenuItem generatePhotoAlbumToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem generateAdmissionNoticeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem uploadCAEntriesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
    }
}
