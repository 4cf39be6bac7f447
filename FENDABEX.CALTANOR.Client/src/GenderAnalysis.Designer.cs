using System;
using System.Drawing;
using System.Windows.Forms;

namespace FENDABEX.CALTANOR.Client
{
    partial class GenderAnalysis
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
            this.gbxGender = new GroupBox();
            this.label1 = new Label();
            this.grvGender = new DataGridView();
            this.btnExport = new Button();
            this.btnCancel = new Button();
            this.gbxCandidate = new GroupBox();
            this.grvCandidate = new DataGridView();
            this.btnCancelCandidate = new Button();
            this.btnReturnCand = new Button();
            this.btnExportCand = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.grvGender)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grvCandidate)).BeginInit();
            this.SuspendLayout();
            this.gbxGender.Controls.AddRange(new Control[] { this.label1, this.grvGender, this.btnExport, this.btnCancel });
            this.gbxGender.Location = new Point(91, 70);
            this.gbxGender.Name = "gbxGender";
            this.gbxGender.Size = new Size(528, 300);
            this.gbxGender.Text = "GENDER ANALYSIS";
            this.label1.AutoSize = true;
            this.label1.Location = new Point(25, 20);
            this.label1.Name = "label1";
            this.label1.Text = "Double click on items below to drill down to sub report";
            this.grvGender.AllowUserToAddRows = false;
            this.grvGender.ReadOnly = true;
            this.grvGender.Location = new Point(28, 36);
            this.grvGender.Name = "grvGender";
            this.grvGender.Size = new Size(480, 165);
            this.grvGender.CellDoubleClick += new DataGridViewCellEventHandler(this.grvGender_CellDoubleClick);
            this.btnExport.Location = new Point(250, 207);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new Size(75, 23);
            this.btnExport.Text = "EXPORT";
            this.btnExport.Click += new EventHandler(this.btnExport_Click);
            this.btnCancel.Location = new Point(169, 207);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.Text = "CANCEL";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.gbxCandidate.Controls.AddRange(new Control[] { this.grvCandidate, this.btnCancelCandidate, this.btnReturnCand, this.btnExportCand });
            this.gbxCandidate.Location = new Point(60, 29);
            this.gbxCandidate.Name = "gbxCandidate";
            this.gbxCandidate.Size = new Size(603, 462);
            this.gbxCandidate.Text = "GENDER DETAILS";
            this.gbxCandidate.Visible = false;
            this.grvCandidate.AllowUserToAddRows = false;
            this.grvCandidate.ReadOnly = true;
            this.grvCandidate.Location = new Point(7, 23);
            this.grvCandidate.Name = "grvCandidate";
            this.grvCandidate.Size = new Size(587, 364);
            this.btnCancelCandidate.Location = new Point(165, 409);
            this.btnCancelCandidate.Name = "btnCancelCandidate";
            this.btnCancelCandidate.Size = new Size(75, 23);
            this.btnCancelCandidate.Text = "CANCEL";
            this.btnCancelCandidate.Click += new EventHandler(this.btnCancelCandidate_Click);
            this.btnReturnCand.Location = new Point(246, 409);
            this.btnReturnCand.Name = "btnReturnCand";
            this.btnReturnCand.Size = new Size(75, 23);
            this.btnReturnCand.Text = "RETURN";
            this.btnReturnCand.Click += new EventHandler(this.btnReturnCand_Click);
            this.btnExportCand.Location = new Point(327, 409);
            this.btnExportCand.Name = "btnExportCand";
            this.btnExportCand.Size = new Size(75, 23);
            this.btnExportCand.Text = "EXPORT";
            this.btnExportCand.Click += new EventHandler(this.btnExportCand_Click);
            // 
            // GenderAnalysis
            // 
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(734, 512);
            this.Controls.Add(this.gbxGender);
            this.Controls.Add(this.gbxCandidate);
            this.Name = "GenderAnalysis";
            this.Text = "Gender Analysis";
            ((System.ComponentModel.ISupportInitialize)(this.grvGender)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grvCandidate)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private GroupBox gbxGender;
        private Label label1;
        private DataGridView grvGender;
        private Button btnExport;
        private Button btnCancel;
        private GroupBox gbxCandidate;
        private DataGridView grvCandidate;
        private Button btnCancelCandidate;
        private Button btnReturnCand;
        private Button btnExportCand;
    }
}
