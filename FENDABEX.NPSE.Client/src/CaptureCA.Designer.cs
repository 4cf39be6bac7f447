using System;
using System.Drawing;
using System.Windows.Forms;

namespace FENDABEX.NPSE.Client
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
            this.label1 = new Label();
            this.cboSubject = new ComboBox();
            this.dgvCA = new DataGridView();
            this.btnSave = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCA)).BeginInit();
            this.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new Point(20, 20);
            this.label1.Name = "label1";
            this.label1.Text = "Subject";
            this.cboSubject.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboSubject.Location = new Point(100, 17);
            this.cboSubject.Name = "cboSubject";
            this.cboSubject.Size = new Size(300, 21);
            this.cboSubject.TabIndex = 0;
            this.cboSubject.SelectedIndexChanged += new EventHandler(this.cboSubject_SelectedIndexChanged);
            this.dgvCA.AllowUserToAddRows = false;
            this.dgvCA.AllowUserToDeleteRows = false;
            this.dgvCA.Location = new Point(20, 55);
            this.dgvCA.Name = "dgvCA";
            this.dgvCA.Size = new Size(600, 300);
            this.dgvCA.TabIndex = 1;
            this.dgvCA.CellEndEdit += new DataGridViewCellEventHandler(this.dgvCA_CellEndEdit);
            this.btnSave.Location = new Point(20, 370);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(100, 30);
            this.btnSave.TabIndex = 2;
            this.btnSave.Text = "Save";
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            // 
            // CaptureCA
            // 
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(640, 420);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cboSubject);
            this.Controls.Add(this.dgvCA);
            this.Controls.Add(this.btnSave);
            this.Name = "CaptureCA";
            this.Text = "Candidate Continuous Assessment";
            this.Load += new EventHandler(this.CaptureCA_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvCA)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private Label label1;
        private ComboBox cboSubject;
        private DataGridView dgvCA;
        private Button btnSave;
    }
}
