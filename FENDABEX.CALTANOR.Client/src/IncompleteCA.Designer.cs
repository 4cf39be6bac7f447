namespace FENDABEX.CALTANOR.Client
{
    partial class IncompleteCA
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
            this.Name = "IncompleteCA";
            this.Text = "Incomplete CA Marks";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
