using System;
using System.Drawing;
using System.Windows.Forms;

namespace FENDABEX.BECE.Client
{
    partial class EntryConfirmation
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
            this.btnGenerate = new Button();
            this.label1 = new Label();
            this.txtFolder = new TextBox();
            this.btnBrowse = new Button();
            this.btnPrint = new Button();
            this.progressBar1 = new ProgressBar();
            this.lblStatus = new Label();
            this.SuspendLayout();
            this.btnGenerate.Location = new Point(20, 20);
            this.btnGenerate.Name = "btnGenerate";
            this.btnGenerate.Size = new Size(200, 30);
            this.btnGenerate.TabIndex = 0;
            this.btnGenerate.Text = "Generate Entry Sheet";
            this.btnGenerate.Click += new EventHandler(this.btnGenerate_Click);
            this.label1.AutoSize = true;
            this.label1.Location = new Point(20, 68);
            this.label1.Name = "label1";
            this.label1.Text = "PDF folder";
            this.txtFolder.Location = new Point(90, 65);
            this.txtFolder.Name = "txtFolder";
            this.txtFolder.Size = new Size(270, 20);
            this.txtFolder.TabIndex = 1;
            this.btnBrowse.Location = new Point(370, 63);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new Size(80, 24);
            this.btnBrowse.TabIndex = 2;
            this.btnBrowse.Text = "Browse...";
            this.btnBrowse.Click += new EventHandler(this.btnBrowse_Click);
            this.btnPrint.Location = new Point(460, 63);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new Size(100, 24);
            this.btnPrint.TabIndex = 3;
            this.btnPrint.Text = "Print PDF";
            this.btnPrint.Click += new EventHandler(this.btnPrint_Click);
            this.progressBar1.Location = new Point(20, 100);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new Size(540, 20);
            this.progressBar1.TabIndex = 4;
            this.lblStatus.Location = new Point(20, 130);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new Size(540, 40);
            // 
            // EntryConfirmation
            // 
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(580, 180);
            this.Controls.Add(this.btnGenerate);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtFolder);
            this.Controls.Add(this.btnBrowse);
            this.Controls.Add(this.btnPrint);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.lblStatus);
            this.Name = "EntryConfirmation";
            this.Text = "Confirmation Entry Sheet";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private Button btnGenerate;
        private Label label1;
        private TextBox txtFolder;
        private Button btnBrowse;
        private Button btnPrint;
        private ProgressBar progressBar1;
        private Label lblStatus;
    }
}
