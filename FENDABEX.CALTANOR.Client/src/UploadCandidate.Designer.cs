using System;
using System.Drawing;
using System.Windows.Forms;

namespace FENDABEX.CALTANOR.Client
{
    partial class UploadCandidate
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
            this.btnUpload = new Button();
            this.lblMessage = new Label();
            this.label1 = new Label();
            this.lstRefused = new ListBox();
            this.SuspendLayout();
            this.btnUpload.Location = new Point(20, 20);
            this.btnUpload.Name = "btnUpload";
            this.btnUpload.Size = new Size(150, 30);
            this.btnUpload.TabIndex = 0;
            this.btnUpload.Text = "Upload Entries";
            this.btnUpload.Click += new EventHandler(this.btnUpload_Click);
            this.lblMessage.Location = new Point(20, 60);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new Size(460, 45);
            this.label1.AutoSize = true;
            this.label1.Location = new Point(20, 110);
            this.label1.Name = "label1";
            this.label1.Text = "Refused candidates";
            this.lstRefused.Location = new Point(20, 130);
            this.lstRefused.Name = "lstRefused";
            this.lstRefused.Size = new Size(460, 150);
            this.lstRefused.TabIndex = 1;
            // 
            // UploadCandidate
            // 
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(500, 300);
            this.Controls.Add(this.btnUpload);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lstRefused);
            this.Name = "UploadCandidate";
            this.Text = "Upload Registration Entries";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private Button btnUpload;
        private Label lblMessage;
        private Label label1;
        private ListBox lstRefused;
    }
}
