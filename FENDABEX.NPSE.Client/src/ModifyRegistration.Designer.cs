using System;
using System.Drawing;
using System.Windows.Forms;

namespace FENDABEX.NPSE.Client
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
            this.label13 = new Label();
            this.txtSearch = new TextBox();
            this.btnSearch = new Button();
            this.lstCandidates = new ListBox();
            this.label1 = new Label();
            this.lblCandidateNo = new Label();
            this.label2 = new Label();
            this.lblSchoolCode = new Label();
            this.label3 = new Label();
            this.lblEndDate = new Label();
            this.label4 = new Label();
            this.txtCandidateName = new TextBox();
            this.label5 = new Label();
            this.dtpDateOfBirth = new DateTimePicker();
            this.label6 = new Label();
            this.cboSex = new ComboBox();
            this.label7 = new Label();
            this.cboDisability = new ComboBox();
            this.label9 = new Label();
            this.cboChoice1 = new ComboBox();
            this.label10 = new Label();
            this.cboChoice2 = new ComboBox();
            this.label11 = new Label();
            this.cboChoice3 = new ComboBox();
            this.picPhoto = new PictureBox();
            this.btnPhoto = new Button();
            this.btnSave = new Button();
            this.btnDelete = new Button();
            this.btnClose = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.picPhoto)).BeginInit();
            this.SuspendLayout();
            this.label13.AutoSize = true;
            this.label13.Location = new Point(20, 20);
            this.label13.Name = "label13";
            this.label13.Text = "Name or number";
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
            this.label1.AutoSize = true;
            this.label1.Location = new Point(280, 20);
            this.label1.Name = "label1";
            this.label1.Text = "Candidate No.";
            this.lblCandidateNo.AutoSize = true;
            this.lblCandidateNo.Location = new Point(410, 20);
            this.lblCandidateNo.Name = "lblCandidateNo";
            this.label2.AutoSize = true;
            this.label2.Location = new Point(510, 20);
            this.label2.Name = "label2";
            this.label2.Text = "School Code";
            this.lblSchoolCode.AutoSize = true;
            this.lblSchoolCode.Location = new Point(600, 20);
            this.lblSchoolCode.Name = "lblSchoolCode";
            this.label3.AutoSize = true;
            this.label3.Location = new Point(710, 20);
            this.label3.Name = "label3";
            this.label3.Text = "Registration ends";
            this.lblEndDate.AutoSize = true;
            this.lblEndDate.Location = new Point(830, 20);
            this.lblEndDate.Name = "lblEndDate";
            this.label4.AutoSize = true;
            this.label4.Location = new Point(280, 60);
            this.label4.Name = "label4";
            this.label4.Text = "Candidate Name";
            this.txtCandidateName.Location = new Point(410, 57);
            this.txtCandidateName.Name = "txtCandidateName";
            this.txtCandidateName.Size = new Size(280, 20);
            this.txtCandidateName.TabIndex = 3;
            this.label5.AutoSize = true;
            this.label5.Location = new Point(280, 95);
            this.label5.Name = "label5";
            this.label5.Text = "Date of Birth";
            this.dtpDateOfBirth.Format = DateTimePickerFormat.Custom;
            this.dtpDateOfBirth.CustomFormat = "dd/MM/yyyy";
            this.dtpDateOfBirth.Location = new Point(410, 92);
            this.dtpDateOfBirth.Name = "dtpDateOfBirth";
            this.dtpDateOfBirth.Size = new Size(150, 20);
            this.dtpDateOfBirth.TabIndex = 4;
            this.label6.AutoSize = true;
            this.label6.Location = new Point(280, 130);
            this.label6.Name = "label6";
            this.label6.Text = "Sex";
            this.cboSex.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboSex.Location = new Point(410, 127);
            this.cboSex.Name = "cboSex";
            this.cboSex.Size = new Size(280, 21);
            this.cboSex.TabIndex = 5;
            this.label7.AutoSize = true;
            this.label7.Location = new Point(280, 165);
            this.label7.Name = "label7";
            this.label7.Text = "Disability";
            this.cboDisability.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboDisability.Location = new Point(410, 162);
            this.cboDisability.Name = "cboDisability";
            this.cboDisability.Size = new Size(280, 21);
            this.cboDisability.TabIndex = 6;
            this.label9.AutoSize = true;
            this.label9.Location = new Point(280, 235);
            this.label9.Name = "label9";
            this.label9.Text = "School of Choice 1";
            this.cboChoice1.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboChoice1.Location = new Point(410, 232);
            this.cboChoice1.Name = "cboChoice1";
            this.cboChoice1.Size = new Size(280, 21);
            this.cboChoice1.TabIndex = 7;
            this.label10.AutoSize = true;
            this.label10.Location = new Point(280, 270);
            this.label10.Name = "label10";
            this.label10.Text = "School of Choice 2";
            this.cboChoice2.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboChoice2.Location = new Point(410, 267);
            this.cboChoice2.Name = "cboChoice2";
            this.cboChoice2.Size = new Size(280, 21);
            this.cboChoice2.TabIndex = 8;
            this.label11.AutoSize = true;
            this.label11.Location = new Point(280, 305);
            this.label11.Name = "label11";
            this.label11.Text = "School of Choice 3";
            this.cboChoice3.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboChoice3.Location = new Point(410, 302);
            this.cboChoice3.Name = "cboChoice3";
            this.cboChoice3.Size = new Size(280, 21);
            this.cboChoice3.TabIndex = 9;
            this.picPhoto.SizeMode = PictureBoxSizeMode.Zoom;
            this.picPhoto.BorderStyle = BorderStyle.FixedSingle;
            this.picPhoto.Location = new Point(860, 55);
            this.picPhoto.Name = "picPhoto";
            this.picPhoto.Size = new Size(120, 120);
            this.picPhoto.TabIndex = 10;
            this.btnPhoto.Location = new Point(860, 180);
            this.btnPhoto.Name = "btnPhoto";
            this.btnPhoto.Size = new Size(120, 25);
            this.btnPhoto.TabIndex = 11;
            this.btnPhoto.Text = "Photo...";
            this.btnPhoto.Click += new EventHandler(this.btnPhoto_Click);
            this.btnSave.Location = new Point(410, 420);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(100, 30);
            this.btnSave.TabIndex = 12;
            this.btnSave.Text = "Save";
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            this.btnDelete.Location = new Point(520, 420);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new Size(100, 30);
            this.btnDelete.TabIndex = 13;
            this.btnDelete.Text = "Delete";
            this.btnDelete.Click += new EventHandler(this.btnDelete_Click);
            this.btnClose.Location = new Point(740, 420);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(100, 30);
            this.btnClose.TabIndex = 14;
            this.btnClose.Text = "Close";
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            // 
            // ModifyRegistration
            // 
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1020, 470);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.txtSearch);
            this.Controls.Add(this.btnSearch);
            this.Controls.Add(this.lstCandidates);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblCandidateNo);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lblSchoolCode);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.lblEndDate);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtCandidateName);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.dtpDateOfBirth);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.cboSex);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.cboDisability);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.cboChoice1);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.cboChoice2);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.cboChoice3);
            this.Controls.Add(this.picPhoto);
            this.Controls.Add(this.btnPhoto);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnClose);
            this.Name = "ModifyRegistration";
            this.Text = "Modify Registration";
            ((System.ComponentModel.ISupportInitialize)(this.picPhoto)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private Label label13;
        private TextBox txtSearch;
        private Button btnSearch;
        private ListBox lstCandidates;
        private Label label1;
        private Label lblCandidateNo;
        private Label label2;
        private Label lblSchoolCode;
        private Label label3;
        private Label lblEndDate;
        private Label label4;
        private TextBox txtCandidateName;
        private Label label5;
        private DateTimePicker dtpDateOfBirth;
        private Label label6;
        private ComboBox cboSex;
        private Label label7;
        private ComboBox cboDisability;
        private Label label9;
        private ComboBox cboChoice1;
        private Label label10;
        private ComboBox cboChoice2;
        private Label label11;
        private ComboBox cboChoice3;
        private PictureBox picPhoto;
        private Button btnPhoto;
        private Button btnSave;
        private Button btnDelete;
        private Button btnClose;
    }
}
