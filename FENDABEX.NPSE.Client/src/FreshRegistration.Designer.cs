using System;
using System.Drawing;
using System.Windows.Forms;

namespace FENDABEX.NPSE.Client
{
    partial class FreshRegistration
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
            this.btnClose = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.picPhoto)).BeginInit();
            this.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new Point(20, 20);
            this.label1.Name = "label1";
            this.label1.Text = "Candidate No.";
            this.lblCandidateNo.AutoSize = true;
            this.lblCandidateNo.Location = new Point(150, 20);
            this.lblCandidateNo.Name = "lblCandidateNo";
            this.label2.AutoSize = true;
            this.label2.Location = new Point(250, 20);
            this.label2.Name = "label2";
            this.label2.Text = "School Code";
            this.lblSchoolCode.AutoSize = true;
            this.lblSchoolCode.Location = new Point(340, 20);
            this.lblSchoolCode.Name = "lblSchoolCode";
            this.label3.AutoSize = true;
            this.label3.Location = new Point(450, 20);
            this.label3.Name = "label3";
            this.label3.Text = "Registration ends";
            this.lblEndDate.AutoSize = true;
            this.lblEndDate.Location = new Point(570, 20);
            this.lblEndDate.Name = "lblEndDate";
            this.label4.AutoSize = true;
            this.label4.Location = new Point(20, 60);
            this.label4.Name = "label4";
            this.label4.Text = "Candidate Name";
            this.txtCandidateName.Location = new Point(150, 57);
            this.txtCandidateName.Name = "txtCandidateName";
            this.txtCandidateName.Size = new Size(280, 20);
            this.txtCandidateName.TabIndex = 0;
            this.label5.AutoSize = true;
            this.label5.Location = new Point(20, 95);
            this.label5.Name = "label5";
            this.label5.Text = "Date of Birth";
            this.dtpDateOfBirth.Format = DateTimePickerFormat.Custom;
            this.dtpDateOfBirth.CustomFormat = "dd/MM/yyyy";
            this.dtpDateOfBirth.Location = new Point(150, 92);
            this.dtpDateOfBirth.Name = "dtpDateOfBirth";
            this.dtpDateOfBirth.Size = new Size(150, 20);
            this.dtpDateOfBirth.TabIndex = 1;
            this.label6.AutoSize = true;
            this.label6.Location = new Point(20, 130);
            this.label6.Name = "label6";
            this.label6.Text = "Sex";
            this.cboSex.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboSex.Location = new Point(150, 127);
            this.cboSex.Name = "cboSex";
            this.cboSex.Size = new Size(280, 21);
            this.cboSex.TabIndex = 2;
            this.label7.AutoSize = true;
            this.label7.Location = new Point(20, 165);
            this.label7.Name = "label7";
            this.label7.Text = "Disability";
            this.cboDisability.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboDisability.Location = new Point(150, 162);
            this.cboDisability.Name = "cboDisability";
            this.cboDisability.Size = new Size(280, 21);
            this.cboDisability.TabIndex = 3;
            this.label9.AutoSize = true;
            this.label9.Location = new Point(20, 235);
            this.label9.Name = "label9";
            this.label9.Text = "School of Choice 1";
            this.cboChoice1.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboChoice1.Location = new Point(150, 232);
            this.cboChoice1.Name = "cboChoice1";
            this.cboChoice1.Size = new Size(280, 21);
            this.cboChoice1.TabIndex = 4;
            this.label10.AutoSize = true;
            this.label10.Location = new Point(20, 270);
            this.label10.Name = "label10";
            this.label10.Text = "School of Choice 2";
            this.cboChoice2.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboChoice2.Location = new Point(150, 267);
            this.cboChoice2.Name = "cboChoice2";
            this.cboChoice2.Size = new Size(280, 21);
            this.cboChoice2.TabIndex = 5;
            this.label11.AutoSize = true;
            this.label11.Location = new Point(20, 305);
            this.label11.Name = "label11";
            this.label11.Text = "School of Choice 3";
            this.cboChoice3.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboChoice3.Location = new Point(150, 302);
            this.cboChoice3.Name = "cboChoice3";
            this.cboChoice3.Size = new Size(280, 21);
            this.cboChoice3.TabIndex = 6;
            this.picPhoto.SizeMode = PictureBoxSizeMode.Zoom;
            this.picPhoto.BorderStyle = BorderStyle.FixedSingle;
            this.picPhoto.Location = new Point(600, 55);
            this.picPhoto.Name = "picPhoto";
            this.picPhoto.Size = new Size(120, 120);
            this.picPhoto.TabIndex = 7;
            this.btnPhoto.Location = new Point(600, 180);
            this.btnPhoto.Name = "btnPhoto";
            this.btnPhoto.Size = new Size(120, 25);
            this.btnPhoto.TabIndex = 8;
            this.btnPhoto.Text = "Photo...";
            this.btnPhoto.Click += new EventHandler(this.btnPhoto_Click);
            this.btnSave.Location = new Point(150, 420);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(100, 30);
            this.btnSave.TabIndex = 9;
            this.btnSave.Text = "Save";
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            this.btnClose.Location = new Point(260, 420);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(100, 30);
            this.btnClose.TabIndex = 10;
            this.btnClose.Text = "Close";
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            // 
            // FreshRegistration
            // 
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(760, 470);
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
            this.Controls.Add(this.btnClose);
            this.Name = "FreshRegistration";
            this.Text = "Fresh Registration";
            ((System.ComponentModel.ISupportInitialize)(this.picPhoto)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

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
        private Button btnClose;
    }
}
