using System;
using System.Drawing;
using System.Windows.Forms;

namespace FENDABEX.NPSE.Client
{
    partial class UploadCA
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
            this.lblResult = new Label();
            this.dgvCA = new DataGridView();
            this.btnUpload = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCA)).BeginInit();
            this.SuspendLayout();
            this.lblResult.AutoSize = true;
            this.lblResult.Location = new Point(20, 20);
            this.lblResult.Name = "lblResult";
            this.dgvCA.AllowUserToAddRows = false;
            this.dgvCA.ReadOnly = true;
            this.dgvCA.Location = new Point(20, 45);
            this.dgvCA.Name = "dgvCA";
            this.dgvCA.Size = new Size(600, 300);
            this.dgvCA.TabIndex = 0;
            this.btnUpload.Location = new Point(20, 360);
            this.btnUpload.Name = "btnUpload";
            this.btnUpload.Size = new Size(100, 30);
            this.btnUpload.TabIndex = 1;
            this.btnUpload.Text = "Upload";
            this.btnUpload.Click += new EventHandler(this.btnUpload_Click);
            // 
            // UploadCA
            // 
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(640, 410);
            this.Controls.Add(this.lblResult);
            this.Controls.Add(this.dgvCA);
            this.Controls.Add(this.btnUpload);
            this.Name = "UploadCA";
            this.Text = "Upload CA Entries";
            this.Load += new EventHandler(this.UploadCA_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvCA)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private Label lblResult;
        private DataGridView dgvCA;
        private Button btnUpload;
    }
}
