using System;
using System.Drawing;
using System.Windows.Forms;

namespace FENDABEX.CALTANOR.Client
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
            this.txtCassRef = new TextBox();
            this.btnFind = new Button();
            this.label3 = new Label();
            this.lblCandidate = new Label();
            this.label4 = new Label();
            this.txtNIN = new TextBox();
            this.label5 = new Label();
            this.cboDisability = new ComboBox();
            this.picPhoto = new PictureBox();
            this.btnPhoto = new Button();
            this.label6 = new Label();
            this.clbSubjects = new CheckedListBox();
            this.btnSave = new Button();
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
            this.label2.Location = new Point(20, 60);
            this.label2.Name = "label2";
            this.label2.Text = "CASS Ref.";
            this.txtCassRef.Location = new Point(150, 57);
            this.txtCassRef.Name = "txtCassRef";
            this.txtCassRef.Size = new Size(180, 20);
            this.txtCassRef.TabIndex = 0;
            this.btnFind.Location = new Point(340, 55);
            this.btnFind.Name = "btnFind";
            this.btnFind.Size = new Size(90, 23);
            this.btnFind.TabIndex = 1;
            this.btnFind.Text = "Find";
            this.btnFind.Click += new EventHandler(this.btnFind_Click);
            this.label3.AutoSize = true;
            this.label3.Location = new Point(20, 95);
            this.label3.Name = "label3";
            this.label3.Text = "Candidate";
            this.lblCandidate.AutoSize = true;
            this.lblCandidate.Location = new Point(150, 95);
            this.lblCandidate.Name = "lblCandidate";
            this.label4.AutoSize = true;
            this.label4.Location = new Point(20, 130);
            this.label4.Name = "label4";
            this.label4.Text = "NIN";
            this.txtNIN.Location = new Point(150, 127);
            this.txtNIN.Name = "txtNIN";
            this.txtNIN.Size = new Size(280, 20);
            this.txtNIN.TabIndex = 2;
            this.label5.AutoSize = true;
            this.label5.Location = new Point(20, 165);
            this.label5.Name = "label5";
            this.label5.Text = "Disability";
            this.cboDisability.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboDisability.Location = new Point(150, 162);
            this.cboDisability.Name = "cboDisability";
            this.cboDisability.Size = new Size(280, 21);
            this.cboDisability.TabIndex = 3;
            this.picPhoto.SizeMode = PictureBoxSizeMode.Zoom;
            this.picPhoto.BorderStyle = BorderStyle.FixedSingle;
            this.picPhoto.Location = new Point(600, 55);
            this.picPhoto.Name = "picPhoto";
            this.picPhoto.Size = new Size(120, 120);
            this.picPhoto.TabIndex = 4;
            this.btnPhoto.Location = new Point(600, 180);
            this.btnPhoto.Name = "btnPhoto";
            this.btnPhoto.Size = new Size(120, 25);
            this.btnPhoto.TabIndex = 5;
            this.btnPhoto.Text = "Photo...";
            this.btnPhoto.Click += new EventHandler(this.btnPhoto_Click);
            this.label6.AutoSize = true;
            this.label6.Location = new Point(460, 215);
            this.label6.Name = "label6";
            this.label6.Text = "Subjects";
            this.clbSubjects.CheckOnClick = true;
            this.clbSubjects.Location = new Point(460, 232);
            this.clbSubjects.Name = "clbSubjects";
            this.clbSubjects.Size = new Size(280, 170);
            this.clbSubjects.TabIndex = 6;
            this.btnSave.Location = new Point(150, 420);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(100, 30);
            this.btnSave.TabIndex = 7;
            this.btnSave.Text = "Save";
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            // 
            // FreshRegistration
            // 
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(760, 470);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblCandidateNo);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtCassRef);
            this.Controls.Add(this.btnFind);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.lblCandidate);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtNIN);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.cboDisability);
            this.Controls.Add(this.picPhoto);
            this.Controls.Add(this.btnPhoto);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.clbSubjects);
            this.Controls.Add(this.btnSave);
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
        private TextBox txtCassRef;
        private Button btnFind;
        private Label label3;
        private Label lblCandidate;
        private Label label4;
        private TextBox txtNIN;
        private Label label5;
        private ComboBox cboDisability;
        private PictureBox picPhoto;
        private Button btnPhoto;
        private Label label6;
        private CheckedListBox clbSubjects;
        private Button btnSave;
    }
}
