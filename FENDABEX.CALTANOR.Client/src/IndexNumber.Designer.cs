using System;
using System.Drawing;
using System.Windows.Forms;

namespace FENDABEX.CALTANOR.Client
{
    partial class IndexNumber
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
            this.lstCandidates = new ListBox();
            this.SuspendLayout();
            this.btnGenerate.Location = new Point(20, 20);
            this.btnGenerate.Name = "btnGenerate";
            this.btnGenerate.Size = new Size(170, 30);
            this.btnGenerate.TabIndex = 0;
            this.btnGenerate.Text = "Generate Index Numbers";
            this.btnGenerate.Click += new EventHandler(this.btnGenerate_Click);
            this.lstCandidates.Location = new Point(20, 65);
            this.lstCandidates.Name = "lstCandidates";
            this.lstCandidates.Size = new Size(460, 210);
            this.lstCandidates.TabIndex = 1;
            // 
            // IndexNumber
            // 
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(500, 300);
            this.Controls.Add(this.btnGenerate);
            this.Controls.Add(this.lstCandidates);
            this.Name = "IndexNumber";
            this.Text = "Generate Index Number";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private Button btnGenerate;
        private ListBox lstCandidates;
    }
}
