using System;
using System.Drawing;
using System.Windows.Forms;

namespace FENDABEX.CALTANOR.Client
{
    partial class DatabaseUtilities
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
            this.btnBackup = new Button();
            this.btnRestore = new Button();
            this.progressBar1 = new ProgressBar();
            this.lblStatus = new Label();
            this.SuspendLayout();
            this.btnBackup.Location = new Point(20, 20);
            this.btnBackup.Name = "btnBackup";
            this.btnBackup.Size = new Size(150, 30);
            this.btnBackup.TabIndex = 0;
            this.btnBackup.Text = "Backup Database";
            this.btnBackup.Click += new EventHandler(this.btnBackup_Click);
            this.btnRestore.Location = new Point(190, 20);
            this.btnRestore.Name = "btnRestore";
            this.btnRestore.Size = new Size(150, 30);
            this.btnRestore.TabIndex = 1;
            this.btnRestore.Text = "Restore Database...";
            this.btnRestore.Click += new EventHandler(this.btnRestore_Click);
            this.progressBar1.Location = new Point(20, 70);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new Size(320, 20);
            this.progressBar1.TabIndex = 2;
            this.lblStatus.AutoSize = true;
            this.lblStatus.Location = new Point(20, 100);
            this.lblStatus.Name = "lblStatus";
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(360, 130);
            this.Controls.Add(this.btnBackup);
            this.Controls.Add(this.btnRestore);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.lblStatus);
            this.Name = "DatabaseUtilities";
            this.Text = "Database Utilities";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private Button btnBackup;
        private Button btnRestore;
        private ProgressBar progressBar1;
        private Label lblStatus;
    }
}
