using System;
using System.Drawing;
using System.Windows.Forms;

namespace FENDABEX.CALTANOR.Client
{
    partial class SubjectAnalysis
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
            this.grvSubject = new DataGridView();
            this.btnExport = new Button();
            this.lblCandidates = new Label();
            this.grvCandidate = new DataGridView();
            this.btnExportCand = new Button();
            this.btnCancel = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.grvSubject)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grvCandidate)).BeginInit();
            this.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new Point(20, 10);
            this.label1.Name = "label1";
            this.label1.Text = "Click a subject to list its candidates";
            this.grvSubject.ReadOnly = true;
            this.grvSubject.AllowUserToAddRows = false;
            this.grvSubject.Location = new Point(20, 30);
            this.grvSubject.Name = "grvSubject";
            this.grvSubject.Size = new Size(560, 150);
            this.grvSubject.TabIndex = 0;
            this.grvSubject.CellClick += new DataGridViewCellEventHandler(this.grvSubject_CellClick);
            this.btnExport.Location = new Point(20, 185);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new Size(90, 25);
            this.btnExport.TabIndex = 1;
            this.btnExport.Text = "Export";
            this.btnExport.Click += new EventHandler(this.btnExport_Click);
            this.lblCandidates.AutoSize = true;
            this.lblCandidates.Location = new Point(20, 222);
            this.lblCandidates.Name = "lblCandidates";
            this.lblCandidates.Text = "Candidates";
            this.grvCandidate.ReadOnly = true;
            this.grvCandidate.AllowUserToAddRows = false;
            this.grvCandidate.Location = new Point(20, 240);
            this.grvCandidate.Name = "grvCandidate";
            this.grvCandidate.Size = new Size(560, 180);
            this.grvCandidate.TabIndex = 2;
            this.btnExportCand.Location = new Point(20, 425);
            this.btnExportCand.Name = "btnExportCand";
            this.btnExportCand.Size = new Size(90, 25);
            this.btnExportCand.TabIndex = 3;
            this.btnExportCand.Text = "Export";
            this.btnExportCand.Click += new EventHandler(this.btnExportCand_Click);
            this.btnCancel.Location = new Point(490, 425);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(90, 25);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "Close";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // SubjectAnalysis
            // 
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(600, 460);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.grvSubject);
            this.Controls.Add(this.btnExport);
            this.Controls.Add(this.lblCandidates);
            this.Controls.Add(this.grvCandidate);
            this.Controls.Add(this.btnExportCand);
            this.Controls.Add(this.btnCancel);
            this.Name = "SubjectAnalysis";
            this.Text = "Subject Analysis";
            ((System.ComponentModel.ISupportInitialize)(this.grvSubject)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grvCandidate)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private Label label1;
        private DataGridView grvSubject;
        private Button btnExport;
        private Label lblCandidates;
        private DataGridView grvCandidate;
        private Button btnExportCand;
        private Button btnCancel;
    }
}
