using System;
using System.Drawing;
using System.Windows.Forms;

namespace FENDABEX.CALTANOR.Client
{
    partial class CandidateInfoByCass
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
            this.label2 = new Label();
            this.label3 = new Label();
            this.label4 = new Label();
            this.txtCassRef = new TextBox();
            this.txtStartYear = new TextBox();
            this.txtEndYear = new TextBox();
            this.txtSchoolCode = new TextBox();
            this.btnDownload = new Button();
            this.txtDetails = new TextBox();
            this.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new Point(20, 23);
            this.label1.Name = "label1";
            this.label1.Text = "CASS Reference";
            this.label2.AutoSize = true;
            this.label2.Location = new Point(20, 58);
            this.label2.Name = "label2";
            this.label2.Text = "School Code";
            this.label3.AutoSize = true;
            this.label3.Location = new Point(20, 93);
            this.label3.Name = "label3";
            this.label3.Text = "Start Year";
            this.label4.AutoSize = true;
            this.label4.Location = new Point(20, 128);
            this.label4.Name = "label4";
            this.label4.Text = "End Year";
            this.txtCassRef.Location = new Point(130, 20);
            this.txtCassRef.Name = "txtCassRef";
            this.txtCassRef.Size = new Size(150, 20);
            this.txtCassRef.TabIndex = 0;
            this.txtStartYear.Location = new Point(130, 90);
            this.txtStartYear.Name = "txtStartYear";
            this.txtStartYear.Size = new Size(150, 20);
            this.txtStartYear.TabIndex = 2;
            this.txtEndYear.Location = new Point(130, 125);
            this.txtEndYear.Name = "txtEndYear";
            this.txtEndYear.Size = new Size(150, 20);
            this.txtEndYear.TabIndex = 3;
            this.txtSchoolCode.Location = new Point(130, 55);
            this.txtSchoolCode.Name = "txtSchoolCode";
            this.txtSchoolCode.Size = new Size(150, 20);
            this.txtSchoolCode.TabIndex = 1;
            this.btnDownload.Location = new Point(130, 160);
            this.btnDownload.Name = "btnDownload";
            this.btnDownload.Size = new Size(100, 30);
            this.btnDownload.TabIndex = 4;
            this.btnDownload.Text = "Download";
            this.btnDownload.Click += new EventHandler(this.btnDownload_Click);
            this.txtDetails.Location = new Point(20, 200);
            this.txtDetails.Multiline = true;
            this.txtDetails.Name = "txtDetails";
            this.txtDetails.ReadOnly = true;
            this.txtDetails.Size = new Size(400, 130);
            this.txtDetails.TabIndex = 5;
            this.AcceptButton = this.btnDownload;
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(440, 350);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtCassRef);
            this.Controls.Add(this.txtStartYear);
            this.Controls.Add(this.txtEndYear);
            this.Controls.Add(this.txtSchoolCode);
            this.Controls.Add(this.btnDownload);
            this.Controls.Add(this.txtDetails);
            this.Name = "CandidateInfoByCass";
            this.Text = "Download Individual Candidate";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private TextBox txtCassRef;
        private TextBox txtStartYear;
        private TextBox txtEndYear;
        private TextBox txtSchoolCode;
        private Button btnDownload;
        private TextBox txtDetails;
    }
}
