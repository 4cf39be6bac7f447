using System;
using System.Drawing;
using System.Windows.Forms;

namespace FENDABEX.CALTANOR.Client
{
    partial class SystemActivation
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
            this.txtSchoolCode = new TextBox();
            this.txtToken = new TextBox();
            this.txtBackupPath = new TextBox();
            this.btnBrowse = new Button();
            this.btnActivate = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new Point(20, 23);
            this.label1.Name = "label1";
            this.label1.Text = "School Code";
            this.label2.AutoSize = true;
            this.label2.Location = new Point(20, 58);
            this.label2.Name = "label2";
            this.label2.Text = "Security Token";
            this.label3.AutoSize = true;
            this.label3.Location = new Point(20, 93);
            this.label3.Name = "label3";
            this.label3.Text = "Backup Folder";
            this.txtSchoolCode.Location = new Point(130, 20);
            this.txtSchoolCode.Name = "txtSchoolCode";
            this.txtSchoolCode.Size = new Size(150, 20);
            this.txtSchoolCode.TabIndex = 0;
            this.txtToken.Location = new Point(130, 55);
            this.txtToken.Name = "txtToken";
            this.txtToken.Size = new Size(250, 20);
            this.txtToken.TabIndex = 1;
            this.txtBackupPath.Location = new Point(130, 90);
            this.txtBackupPath.Name = "txtBackupPath";
            this.txtBackupPath.Size = new Size(250, 20);
            this.txtBackupPath.TabIndex = 2;
            this.btnBrowse.Location = new Point(390, 88);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new Size(75, 23);
            this.btnBrowse.TabIndex = 3;
            this.btnBrowse.Text = "Browse...";
            this.btnBrowse.Click += new EventHandler(this.btnBrowse_Click);
            this.btnActivate.Location = new Point(130, 130);
            this.btnActivate.Name = "btnActivate";
            this.btnActivate.Size = new Size(100, 30);
            this.btnActivate.TabIndex = 4;
            this.btnActivate.Text = "Activate";
            this.btnActivate.Click += new EventHandler(this.btnActivate_Click);
            this.btnCancel.Location = new Point(240, 130);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(100, 30);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.AcceptButton = this.btnActivate;
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(490, 180);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtSchoolCode);
            this.Controls.Add(this.txtToken);
            this.Controls.Add(this.txtBackupPath);
            this.Controls.Add(this.btnBrowse);
            this.Controls.Add(this.btnActivate);
            this.Controls.Add(this.btnCancel);
            this.Name = "SystemActivation";
            this.Text = "System Activation";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private Label label1;
        private Label label2;
        private Label label3;
        private TextBox txtSchoolCode;
        private TextBox txtToken;
        private TextBox txtBackupPath;
        private Button btnBrowse;
        private Button btnActivate;
        private Button btnCancel;
    }
}
