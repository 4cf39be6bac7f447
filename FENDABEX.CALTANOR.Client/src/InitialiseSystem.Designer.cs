using System;
using System.Drawing;
using System.Windows.Forms;

namespace FENDABEX.CALTANOR.Client
{
    partial class InitialiseSystem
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
            this.lblCurrentSession = new Label();
            this.lblNewSession = new Label();
            this.btnInitialise = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new Point(20, 20);
            this.label1.Name = "label1";
            this.label1.Text = "Current session";
            this.label2.AutoSize = true;
            this.label2.Location = new Point(20, 50);
            this.label2.Name = "label2";
            this.label2.Text = "New session";
            this.lblCurrentSession.AutoSize = true;
            this.lblCurrentSession.Location = new Point(150, 20);
            this.lblCurrentSession.Name = "lblCurrentSession";
            this.lblNewSession.AutoSize = true;
            this.lblNewSession.Location = new Point(150, 50);
            this.lblNewSession.Name = "lblNewSession";
            this.btnInitialise.Enabled = false;
            this.btnInitialise.Location = new Point(20, 90);
            this.btnInitialise.Name = "btnInitialise";
            this.btnInitialise.Size = new Size(150, 30);
            this.btnInitialise.TabIndex = 0;
            this.btnInitialise.Text = "Initialise Session";
            this.btnInitialise.Click += new EventHandler(this.btnInitialise_Click);
            this.btnCancel.Location = new Point(180, 90);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(100, 30);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(400, 140);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lblCurrentSession);
            this.Controls.Add(this.lblNewSession);
            this.Controls.Add(this.btnInitialise);
            this.Controls.Add(this.btnCancel);
            this.Name = "InitialiseSystem";
            this.Text = "Initialise Registration Session";
            this.Load += new EventHandler(this.InitialiseSystem_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private Label label1;
        private Label label2;
        private Label lblCurrentSession;
        private Label lblNewSession;
        private Button btnInitialise;
        private Button btnCancel;
    }
}
