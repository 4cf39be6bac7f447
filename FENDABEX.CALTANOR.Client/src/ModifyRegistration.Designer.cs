using System;
using System.Drawing;
using System.Windows.Forms;

namespace FENDABEX.CALTANOR.Client
{
    partial class ModifyRegistration
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.txtSearch = new TextBox();
            this.btnSearch = new Button();
            this.lstCandidates = new ListBox();
            this.label2 = new Label();
            this.lblCandidateNo = new Label();
            this.label3 = new Label();
            this.lblCandidate = new Label();
            this.label4 = new Label();
            this.txtNIN = new TextBox();
            this.label5 = new Label();
            this.cboDisability = new ComboBox();
            this.label6 = new Label();
            this.clbSubjects = new CheckedListBox();
            this.btnSave = new Button();
            this.btnDelete = new Button();
            this.picPhoto = new PictureBox();
            this.btnPhoto = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.picPhoto)).BeginInit();
            this.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new Point(20, 20);
            this.label1.Name = "label1";
            this.label1.Text = "Name or number";
            this.txtSearch.Location = new Point(20, 40);
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.Size = new Size(160, 20);
            this.txtSearch.TabIndex = 0;
            this.btnSearch.Location = new Point(185, 38);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new Size(60, 23);
            this.btnSearch.TabIndex = 1;
            this.btnSearch.Text = "Find";
            this.btnSearch.Click += new EventHandler(this.btnSearch_Click);
            this.lstCandidates.Location = new Point(20, 70);
            this.lstCandidates.Name = "lstCandidates";
            this.lstCandidates.Size = new Size(225, 330);
            this.lstCandidates.TabIndex = 2;
            this.lstCandidates.SelectedIndexChanged += new EventHandler(this.lstCandidates_SelectedIndexChanged);
            this.label2.AutoSize = true;
            this.label2.Location = new Point(280, 20);
            this.label2.Name = "label2";
            this.label2.Text = "Candidate No.";
            this.lblCandidateNo.AutoSize = true;
            this.lblCandidateNo.Location = new Point(410, 20);
            this.lblCandidateNo.Name = "lblCandidateNo";
            this.label3.AutoSize = true;
            this.label3.Location = new Point(280, 60);
            this.label3.Name = "label3";
            this.label3.Text = "Candidate";
            this.lblCandidate.AutoSize = true;
            this.lblCandidate.Location = new Point(410, 60);
            this.lblCandidate.Name = "lblCandidate";
            this.label4.AutoSize = true;
            this.label4.Location = new Point(280, 95);
            this.label4.Name = "label4";
            this.label4.Text = "NIN";
            this.txtNIN.Location = new Point(410, 92);
            this.txtNIN.Name = "txtNIN";
            this.txtNIN.Size = new Size(280, 20);
            this.txtNIN.TabIndex = 3;
            this.label5.AutoSize = true;
            this.label5.Location = new Point(280, 130);
            this.label5.Name = "label5";
            this.label5.Text = "Disability";
            this.cboDisability.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboDisability.Location = new Point(410, 127);
            this.cboDisability.Name = "cboDisability";
            this.cboDisability.Size = new Size(280, 21);
            this.cboDisability.TabIndex = 4;
            this.label6.AutoSize = true;
            this.label6.Location = new Point(720, 215);
            this.label6.Name = "label6";
            this.label6.Text = "Subjects";
            this.clbSubjects.CheckOnClick = true;
            this.clbSubjects.Location = new Point(720, 232);
            this.clbSubjects.Name = "clbSubjects";
            this.clbSubjects.Size = new Size(280, 170);
            this.clbSubjects.TabIndex = 5;
            this.btnSave.Location = new Point(410, 420);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(100, 30);
            this.btnSave.TabIndex = 6;
            this.btnSave.Text = "Save";
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            this.btnDelete.Location = new Point(520, 420);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new Size(100, 30);
            this.btnDelete.TabIndex = 7;
            this.btnDelete.Text = "Delete";
            this.btnDelete.Click += new EventHandler(this.btnDelete_Click);
            // 
            // ModifyRegistration
            // 
            this.AutoScaleMode = AutoScaleMode.Font;
            this.picPhoto.BorderStyle = BorderStyle.FixedSingle;
            this.picPhoto.SizeMode = PictureBoxSizeMode.Zoom;
            this.picPhoto.Location = new Point(860, 55);
            this.picPhoto.Name = "picPhoto";
            this.picPhoto.Size = new Size(120, 120);
            this.btnPhoto.Location = new Point(860, 180);
            this.btnPhoto.Name = "btnPhoto";
            this.btnPhoto.Size = new Size(120, 25);
            this.btnPhoto.Text = "Photo...";
            this.btnPhoto.Click += new EventHandler(this.btnPhoto_Click);
            this.ClientSize = new Size(1020, 470);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtSearch);
            this.Controls.Add(this.btnSearch);
            this.Controls.Add(this.lstCandidates);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lblCandidateNo);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.lblCandidate);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtNIN);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.cboDisability);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.clbSubjects);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.picPhoto);
            this.Controls.Add(this.btnPhoto);
            this.Name = "ModifyRegistration";
            this.Text = "Modify Registration";
            ((System.ComponentModel.ISupportInitialize)(this.picPhoto)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private Label label1;
        private TextBox txtSearch;
        private Button btnSearch;
        private ListBox lstCandidates;
        private Label label2;
        private Label lblCandidateNo;
        private Label label3;
        private Label lblCandidate;
        private Label label4;
        private TextBox txtNIN;
        private Label label5;
        private ComboBox cboDisability;
        private Label label6;
        private CheckedListBox clbSubjects;
        private Button btnSave;
        private Button btnDelete;
        private PictureBox picPhoto;
        private Button btnPhoto;
    }
}
