namespace FENDABEX.CALTANOR.Client
{
    partial class CaptureCA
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
            this.SuspendLayout();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(500, 300);
            this.Name = "CaptureCA";
            this.Text = "Candidate Continuous Assessment";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
