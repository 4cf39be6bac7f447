namespace FENDABEX.CALTANOR.Client
{
    partial class BulkApplicantUpload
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
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.txtCentrePin = new System.Windows.Forms.TextBox();
            this.txtStartYear = new System.Windows.Forms.TextBox();
            this.txtEndYear = new System.Windows.Forms.TextBox();
            this.txtSchoolCode = new System.Windows.Forms.TextBox();
            this.btnDownload = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 23);
            this.label1.Name = "label1";
            this.label1.Text = "Centre PIN";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(20, 58);
            this.label2.Name = "label2";
            this.label2.Text = "Start Year";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(20, 93);
            this.label3.Name = "label3";
            this.label3.Text = "End Year";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(20, 128);
            this.label4.Name = "label4";
            this.label4.Text = "School Code";
            // 
            // txtCentrePin
            // 
            this.txtCentrePin.Location = new System.Drawing.Point(130, 20);
            this.txtCentrePin.Name = "txtCentrePin";
            this.txtCentrePin.Size = new System.Drawing.Size(150, 20);
            this.txtCentrePin.TabIndex = 0;
            // 
            // txtStartYear
            // 
            this.txtStartYear.Location = new System.Drawing.Point(130, 55);
            this.txtStartYear.Name = "txtStartYear";
            this.txtStartYear.Size = new System.Drawing.Size(150, 20);
            this.txtStartYear.TabIndex = 1;
            // 
            // txtEndYear
            // 
            this.txtEndYear.Location = new System.Drawing.Point(130, 90);
            this.txtEndYear.Name = "txtEndYear";
            this.txtEndYear.Size = new System.Drawing.Size(150, 20);
            this.txtEndYear.TabIndex = 2;
            // 
            // txtSchoolCode
            // 
            this.txtSchoolCode.Location = new System.Drawing.Point(130, 125);
            this.txtSchoolCode.Name = "txtSchoolCode";
            this.txtSchoolCode.Size = new System.Drawing.Size(150, 20);
            this.txtSchoolCode.TabIndex = 3;
            // 
            // btnDownload
            // 
            this.btnDownload.Location = new System.Drawing.Point(130, 160);
            this.btnDownload.Name = "btnDownload";
            this.btnDownload.Size = new System.Drawing.Size(100, 30);
            this.btnDownload.TabIndex = 4;
            this.btnDownload.Text = "Download";
            this.btnDownload.Click += new System.EventHandler(this.btnDownload_Click);
            // 
            // BulkApplicantUpload
            // 
            this.AcceptButton = this.btnDownload;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(310, 210);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtCentrePin);
            this.Controls.Add(this.txtStartYear);
            this.Controls.Add(this.txtEndYear);
            this.Controls.Add(this.txtSchoolCode);
            this.Controls.Add(this.btnDownload);
            this.Name = "BulkApplicantUpload";
            this.Text = "Download School Candidates";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtCentrePin;
        private System.Windows.Forms.TextBox txtStartYear;
        private System.Windows.Forms.TextBox txtEndYear;
        private System.Windows.Forms.TextBox txtSchoolCode;
        private System.Windows.Forms.Button btnDownload;
    }
}
