namespace FENDABEX.BECE.Client
{
    partial class GenderAnalysis
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnCancel = new System.Windows.Forms.Button();
            this.gbxGender = new System.Windows.Forms.GroupBox();
            this.grvGender = new System.Windows.Forms.DataGridView();
            this.btnExport = new System.Windows.Forms.Button();
            this.btnReturnCand = new System.Windows.Forms.Button();
            this.btnExportCand = new System.Windows.Forms.Button();
            this.grvCandidate = new System.Windows.Forms.DataGridView();
            this.btnCancelCandidate = new System.Windows.Forms.Button();
            this.gbxCandidate = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.gbxGender.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grvGender)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grvCandidate)).BeginInit();
            this.gbxCandidate.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.Black;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Bold);
            this.btnCancel.ForeColor = System.Drawing.Color.White;
            this.btnCancel.Location = new System.Drawing.Point(169, 207);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 0;
            this.btnCancel.Text = "CANCEL";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // gbxGender
            // 
            this.gbxGender.Controls.Add(this.label1);
            this.gbxGender.Controls.Add(this.grvGender);
            this.gbxGender.Controls.Add(this.btnExport);
            this.gbxGender.Controls.Add(this.btnCancel);
            this.gbxGender.Location = new System.Drawing.Point(91, 70);
            this.gbxGender.Name = "gbxGender";
            this.gbxGender.Size = new System.Drawing.Size(528, 300);
            this.gbxGender.TabIndex = 3;
            this.gbxGender.TabStop = false;
            this.gbxGender.Text = "GENDER ANALYSIS";
            // 
            // grvGender
            // 
            this.grvGender.AllowUserToAddRows = false;
            this.grvGender.AllowUserToDeleteRows = false;
            this.grvGender.AllowUserToResizeRows = false;
            this.grvGender.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.grvGender.Location = new System.Drawing.Point(28, 36);
            this.grvGender.Name = "grvGender";
            this.grvGender.ReadOnly = true;
            this.grvGender.Size = new System.Drawing.Size(480, 165);
            this.grvGender.TabIndex = 2;
            this.grvGender.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grvGender_CellDoubleClick);
            // 
            // btnExport
            // 
            this.btnExport.BackColor = System.Drawing.Color.Black;
            this.btnExport.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Bold);
            this.btnExport.ForeColor = System.Drawing.Color.White;
            this.btnExport.Location = new System.Drawing.Point(250, 207);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(75, 23);
            this.btnExport.TabIndex = 1;
            this.btnExport.Text = "EXPORT";
            this.btnExport.UseVisualStyleBackColor = false;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // btnReturnCand
            // 
            this.btnReturnCand.BackColor = System.Drawing.Color.Black;
            this.btnReturnCand.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Bold);
            this.btnReturnCand.ForeColor = System.Drawing.Color.White;
            this.btnReturnCand.Location = new System.Drawing.Point(246, 409);
            this.btnReturnCand.Name = "btnReturnCand";
            this.btnReturnCand.Size = new System.Drawing.Size(75, 23);
            this.btnReturnCand.TabIndex = 0;
            this.btnReturnCand.Text = "RETURN";
            this.btnReturnCand.UseVisualStyleBackColor = false;
            this.btnReturnCand.Click += new System.EventHandler(this.btnReturnCand_Click);
            // 
            // btnExportCand
            // 
            this.btnExportCand.BackColor = System.Drawing.Color.Black;
            this.btnExportCand.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Bold);
            this.btnExportCand.ForeColor = System.Drawing.Color.White;
            this.btnExportCand.Location = new System.Drawing.Point(327, 409);
            this.btnExportCand.Name = "btnExportCand";
            this.btnExportCand.Size = new System.Drawing.Size(75, 23);
            this.btnExportCand.TabIndex = 1;
            this.btnExportCand.Text = "EXPORT";
            this.btnExportCand.UseVisualStyleBackColor = false;
            this.btnExportCand.Click += new System.EventHandler(this.btnExportCand_Click);
            // 
            // grvCandidate
            // 
            this.grvCandidate.AllowUserToAddRows = false;
            this.grvCandidate.AllowUserToDeleteRows = false;
            this.grvCandidate.AllowUserToResizeRows = false;
            this.grvCandidate.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.grvCandidate.GridColor = System.Drawing.Color.PowderBlue;
            this.grvCandidate.Location = new System.Drawing.Point(7, 23);
            this.grvCandidate.Name = "grvCandidate";
            this.grvCandidate.ReadOnly = true;
            this.grvCandidate.Size = new System.Drawing.Size(587, 364);
            this.grvCandidate.TabIndex = 2;
            // 
            // btnCancelCandidate
            // 
            this.btnCancelCandidate.BackColor = System.Drawing.Color.Black;
            this.btnCancelCandidate.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Bold);
            this.btnCancelCandidate.ForeColor = System.Drawing.Color.White;
            this.btnCancelCandidate.Location = new System.Drawing.Point(165, 409);
            this.btnCancelCandidate.Name = "btnCancelCandidate";
            this.btnCancelCandidate.Size = new System.Drawing.Size(75, 23);
            this.btnCancelCandidate.TabIndex = 3;
            this.btnCancelCandidate.Text = "CANCEL";
            this.btnCancelCandidate.UseVisualStyleBackColor = false;
            this.btnCancelCandidate.Click += new System.EventHandler(this.btnCancelCandidate_Click);
            // 
            // gbxCandidate
            // 
            this.gbxCandidate.Controls.Add(this.btnCancelCandidate);
            this.gbxCandidate.Controls.Add(this.btnExportCand);
            this.gbxCandidate.Controls.Add(this.btnReturnCand);
            this.gbxCandidate.Controls.Add(this.grvCandidate);
            this.gbxCandidate.Location = new System.Drawing.Point(60, 29);
            this.gbxCandidate.Name = "gbxCandidate";
            this.gbxCandidate.Size = new System.Drawing.Size(603, 462);
            this.gbxCandidate.TabIndex = 5;
            this.gbxCandidate.TabStop = false;
            this.gbxCandidate.Text = "GENDER DETAILS";
            this.gbxCandidate.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.Blue;
            this.label1.Location = new System.Drawing.Point(25, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(260, 13);
            this.label1.TabIndex = 3;
            this.label1.Text = "Double click on items below to drill down to sub report";
            // 
            // GenderAnalysis
            // 
            this.AcceptButton = this.btnExport;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(734, 512);
            this.ControlBox = false;
            this.Controls.Add(this.gbxGender);
            this.Controls.Add(this.gbxCandidate);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "GenderAnalysis";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Gender Analysis";
            this.gbxGender.ResumeLayout(false);
            this.gbxGender.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grvGender)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grvCandidate)).EndInit();
            this.gbxCandidate.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.GroupBox gbxGender;
        private System.Windows.Forms.DataGridView grvGender;
        private System.Windows.Forms.Button btnExport;
        private System.Windows.Forms.Button btnReturnCand;
        private System.Windows.Forms.Button btnExportCand;
        private System.Windows.Forms.DataGridView grvCandidate;
        private System.Windows.Forms.Button btnCancelCandidate;
        private System.Windows.Forms.GroupBox gbxCandidate;
        private System.Windows.Forms.Label label1;
    }
}
