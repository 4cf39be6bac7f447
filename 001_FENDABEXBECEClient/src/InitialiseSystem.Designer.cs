namespace FENDABEX.BECE.Client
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
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lblCurrentSession = new System.Windows.Forms.Label();
            this.lblNewSession = new System.Windows.Forms.Label();
            this.btnInitialise = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 20);
            this.label1.Name = "label1";
            this.label1.Text = "Current session";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(20, 50);
            this.label2.Name = "label2";
            this.label2.Text = "New session";
            // 
            // lblCurrentSession
            // 
            this.lblCurrentSession.AutoSize = true;
            this.lblCurrentSession.Location = new System.Drawing.Point(150, 20);
            this.lblCurrentSession.Name = "lblCurrentSession";
            // 
            // lblNewSession
            // 
            this.lblNewSession.AutoSize = true;
            this.lblNewSession.Location = new System.Drawing.Point(150, 50);
            this.lblNewSession.Name = "lblNewSession";
            // 
            // btnInitialise
            // 
            this.btnInitialise.Enabled = false;
            this.btnInitialise.Location = new System.Drawing.Point(20, 90);
            this.btnInitialise.Name = "btnInitialise";
            this.btnInitialise.Size = new System.Drawing.Size(150, 30);
            this.btnInitialise.TabIndex = 0;
            this.btnInitialise.Text = "Initialise Session";
            this.btnInitialise.Click += new System.EventHandler(this.btnInitialise_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(180, 90);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(100, 30);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // InitialiseSystem
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(400, 140);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lblCurrentSession);
            this.Controls.Add(this.lblNewSession);
            this.Controls.Add(this.btnInitialise);
            this.Controls.Add(this.btnCancel);
            this.Name = "InitialiseSystem";
            this.Text = "Initialise Registration Session";
            this.Load += new System.EventHandler(this.InitialiseSystem_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblCurrentSession;
        private System.Windows.Forms.Label lblNewSession;
        private System.Windows.Forms.Button btnInitialise;
        private System.Windows.Forms.Button btnCancel;
    }
}
