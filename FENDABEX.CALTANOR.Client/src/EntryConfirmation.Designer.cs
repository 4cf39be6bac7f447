using System;
using System.Drawing;
using System.Windows.Forms;

namespace FENDABEX.CALTANOR.Client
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
            this.progressBar1 = new ProgressBar();
            this.lblStatus = new Label();
            this.SuspendLayout();
            this.btnGenerate.Location = new Point(20, 20);
            this.btnGenerate.Name = "btnGenerate";
            this.btnGenerate.Size = new Size(200, 30);
            this.btnGenerate.TabIndex = 0;
            this.btnGenerate.Text = "Generate Entry Sheet";
            this.btnGenerate.Click += new EventHandler(this.btnGenerate_Click);
            this.progressBar1.Location = new Point(20, 65);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new Size(540, 20);
            this.progressBar1.TabIndex = 1;
            this.lblStatus.Location = new Point(20, 95);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new Size(540, 40);
            // 
            // EntryConfirmation
            // 
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(580, 145);
            this.Controls.Add(this.btnGenerate);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.lblStatus);
            this.Name = "EntryConfirmation";
            this.Text = "Confirmation Entry Sheet";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private Button btnGenerate;
        private ProgressBar progressBar1;
        private Label lblStatus;
    }
}
