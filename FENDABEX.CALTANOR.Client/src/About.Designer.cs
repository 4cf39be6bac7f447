using System;
using System.Drawing;
using System.Windows.Forms;

namespace FENDABEX.CALTANOR.Client
{
    partial class About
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
            this.lblTitle = new Label();
            this.lblExam = new Label();
            this.lblText = new Label();
            this.btnOK = new Button();
            this.SuspendLayout();
            this.lblTitle.AutoSize = true;
            this.lblTitle.Location = new Point(20, 20);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Text = "Batch Registration System - Version 2.0";
            this.lblExam.AutoSize = true;
            this.lblExam.Location = new Point(20, 50);
            this.lblExam.Name = "lblExam";
            this.lblExam.Text = "Examination: CALTANOR";
            this.lblText.AutoSize = true;
            this.lblText.Location = new Point(20, 80);
            this.lblText.Name = "lblText";
            this.lblText.Text = "Registers the school's candidates and their subjects and uploads\nthe entries to the examination body.";
            this.btnOK.Location = new Point(165, 140);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(100, 30);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.AcceptButton = this.btnOK;
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(430, 190);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.lblExam);
            this.Controls.Add(this.lblText);
            this.Controls.Add(this.btnOK);
            this.Name = "About";
            this.Text = "About";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private Label lblTitle;
        private Label lblExam;
        private Label lblText;
        private Button btnOK;
    }
}
