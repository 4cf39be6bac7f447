/*
 * Lists subjects with incomplete continuous assessment in one grid and lets the user click a
 * subject code to load its candidates into a second grid, edit their aggregate score and save the
 * changed rows. ReloadIncompleteCA fills the count grid on Load and again after a successful save.
 * A valid edit in the score column marks the row through the Modify column, and Save sends each
 * marked row to WCFDB.UpdateCandidateCA. CreateForm hands out a single shared instance held in a
 * static field.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Drawing;

namespace FENDABEX.NPSE.Client
{
    public class IncompleteCA : Form
    {
        /// <summary>
        /// Shared instance for CreateForm. It is replaced only once the previous form has been
        /// disposed.
        /// </summary>
        private static IncompleteCA _form;

        private System.ComponentModel.IContainer components = null;
        private DataGridView dtGridCount;
        private Button btnClose;
        private Button btnExport;
        private Button btnClose2;
        private Button btnExport2;
        private Label label1;
        private Button btnUpdate;
        private Label lblSubject;
        private DataGridView dataGridView1;
        private DataGridViewLinkColumn dataGridViewTextBoxColumn2;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private DataGridViewTextBoxColumn ID;
        private DataGridViewTextBoxColumn CandidateNumber;
        private DataGridViewTextBoxColumn CandidateName;
        private DataGridViewTextBoxColumn ScoreYear1;
        private DataGridViewTextBoxColumn Modify;

        public IncompleteCA()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Returns the existing form unless none exists or it has been disposed. MdiParent is set
        /// only when a new form is built, so a later call with another parent keeps the old parent.
        /// </summary>
        public static IncompleteCA CreateForm(Form MdiParent)
        {
            if (_form == null)
            {
                _form = new IncompleteCA();
                _form.MdiParent = MdiParent;
            }
            else if (_form.IsDisposed)
            {
                _form = new IncompleteCA();
                _form.MdiParent = MdiParent;
            }
            return _form;
        }

        private void IncompleteCA_Load(object sender, EventArgs e)
        {
            ReloadIncompleteCA();
        }

        /// <summary>
        /// An empty count closes the form. Because this also runs after a successful update, saving
        /// the last incomplete scores closes the form.
        /// </summary>
        private void ReloadIncompleteCA()
        {
            DataTable dtCount = WCFDB.FetchIncompleteCACount();


            if (dtCount.Rows.Count > 0)
            {
                dtGridCount.DataSource = dtCount;
                dtGridCount.AutoGenerateColumns = false;
                dtGridCount.Visible = true;
                btnExport.Visible = true;
            }
            else
            {

                dtGridCount.Visible = false;
                btnExport.Visible = false;
                MessageBox.Show("There are no incomplete CA at the moment. Please try again later!", "Incomplete CA");
                this.Close();
            }
        }

        private void dtGridCount_CellClick(object sender, DataGridViewCellEventArgs e)
        {

            // RowIndex is -1 for a header click, which has no subject.
            if (e.RowIndex >= 0)
            {

                DataGridViewCell cell;
                DataGridViewCell cell2;


                // Column 0 is the link column bound to SubjectCode. Column 1 holds the subject
                // name shown in the label.
                cell = dtGridCount[0, e.RowIndex];
                cell2 = dtGridCount[1, e.RowIndex];

                // Only a click on the subject-code column drills down. Clicks on other columns do
                // nothing.
                if (e.ColumnIndex == 0)
                {

                    string subjectCode = Common.GetStringValue(cell.Value);

                    DataTable dt = WCFDB.FetchIncompleteCA(subjectCode);


                    if (dt.Rows.Count > 0)
                    {
                        this.dataGridView1.AutoGenerateColumns = false;
                        this.dataGridView1.DataSource = dt;
                        this.dataGridView1.Visible = true;
                        btnExport2.Visible = true;
                        btnClose2.Visible = true;
                        btnUpdate.Visible = true;

                        lblSubject.Text = "Selected Subject: "+ cell2.Value.ToString();

                    }
                    else
                    {
                        // No candidates for the subject hides the detail grid and all three of its
                        // buttons.
                        dataGridView1.Visible = false;
                        btnExport2.Visible = false;
                        btnClose2.Visible = false;
                        btnUpdate.Visible = false;
                        MessageBox.Show("There are no incomplete CA for the specified subject. Please try again later!", "Incomplete CA");
                    }
                    

                }

            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Hides the detail panel without saving anything.
        /// </summary>
        private void btnClose2_Click(object sender, EventArgs e)
        {
            dataGridView1.Visible = false;
            btnExport2.Visible = false;
            btnClose2.Visible = false;
            btnUpdate.Visible = false;
            lblSubject.Text = "";
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            // The count export always uses this fixed file name.
            DataTransformation.ExportToExcel(this.dtGridCount, "IncompleteCACount.xls");
        }

        private void btnExport2_Click(object sender, EventArgs e)
        {
            DataTransformation.ExportToExcel(this.dataGridView1, "IncompleteCA.xls");
        }

        /// <summary>
        /// A positive count means at least one flagged row was sent. The panel is then hidden and
        /// the counts reloaded so they reflect the update. An exception thrown from Save is logged
        /// and reported here.
        /// </summary>
        private void btnUpdate_Click(object sender, EventArgs e)
        {
            try
            {
                lblSubject.Text = "";
                int Count = Save();

                if (Count > 0)
                {
                    MessageBox.Show("Candidates' CA scores were updated successfully!", "Success");
                    dataGridView1.Visible = false;
                    btnExport2.Visible = false;
                    btnClose2.Visible = false;
                    btnUpdate.Visible = false;
                    ReloadIncompleteCA();
                }
                else
                {
                    MessageBox.Show("You have not modified any entry. No operation was performed!", "No Modification.");
                }

            }
            catch(Exception ex)
            {
                ErrorMgt.WriteLog(ex);
                MessageBox.Show("Candidates' CA scores could not be updated at the moment, please try again later!", "Error");
            }
        }

        /// <summary>
        /// Turns the edited cell red and writes "Modify" into column 4, the Modify column. Save
        /// treats any non-empty value there as the flag to send that row.
        /// </summary>
        private void UpdateCell(DataGridViewCellEventArgs e)
        {
            DataGridViewCellStyle style1 = new DataGridViewCellStyle();
            style1.ForeColor = Color.Red;
            dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex].Style = style1;


            DataGridViewTextBoxCell ModifyCell = dataGridView1[4, e.RowIndex] as DataGridViewTextBoxCell;

            ModifyCell.Value = "Modify";
        }
        /// <summary>
        /// True for any text int.TryParse accepts, including a sign or surrounding spaces such as "
        /// -5 ". The range is checked by the caller.
        /// </summary>
        private bool IsNumber(string result)
        {
            int d = 0;
            return int.TryParse(result, out d);
        }

        /// <summary>
        /// Counts and sends each row whose Modify cell is non-empty. Since that column is bound to
        /// UpdateStatus, a non-empty status in the fetched data also flags a row. An empty score is
        /// sent with 2 and any other score with 0. For example, with three rows of which one was
        /// edited to "45" and one cleared, two calls are made and 2 is returned. Rows sent before
        /// an exception are not rolled back here.
        /// </summary>
        private int Save()
        {
            int returnVal = 0;

            try
            {
                foreach (DataGridViewRow row in dataGridView1.Rows)
                {
                    string Id = Common.GetStringValue(row.Cells["ID"].Value);
                    string Ca = Common.GetStringValue(row.Cells["ScoreYear1"].Value);
                    string flag = Common.GetStringValue(row.Cells["Modify"].Value);

                    if (flag != string.Empty)
                    {
                        if (Ca == string.Empty)
                        {
                            WCFDB.UpdateCandidateCA(Common.GetIntegerValue(Id), Ca, 2);
                            returnVal = returnVal + 1;
                        }
                        else
                        {
                            WCFDB.UpdateCandidateCA(Common.GetIntegerValue(Id), Ca, 0);
                            returnVal = returnVal + 1;
                        }
                        
                    }
                    
                }
                
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return returnVal;
        }

        /// <summary>
        /// Only column 3 (ScoreYear1) is checked. Rejected input is cleared and returns before
        /// UpdateCell, so the row is not flagged. For example, "abc" and "150" are rejected, while
        /// "0", "100" and an empty cell are accepted and flag the row.
        /// </summary>
        private void dataGridView1_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {

            DataGridViewTextBoxCell SelectedCell = dataGridView1[e.ColumnIndex, e.RowIndex] as DataGridViewTextBoxCell;

            if (e.ColumnIndex == 3)
            {

                if (SelectedCell != null)
                {
                    // EditedFormattedValue gives the text as typed, before it is committed to the
                    // cell.
                    string result = Common.GetStringValue(SelectedCell.EditedFormattedValue);

                    if ((!IsNumber(result)) && (result != string.Empty))
                    {
                        MessageBox.Show("Please, specify a valid integer between 1 and 100!", "Error!");
                        dataGridView1[e.ColumnIndex, e.RowIndex].Value = "";
                        return;
                    }
                    else
                    {
                        if (result != string.Empty)
                        {
                            int score = Common.GetIntegerValue(result);
                            if (score < 0 || score > 100)
                            {
                                MessageBox.Show("Please, specify a valid integer between 1 and 100!", "Error!");
                                dataGridView1[e.ColumnIndex, e.RowIndex].Value = "";
                                return;
                            }
                        }

                    }

                }

                UpdateCell(e);

            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The column order of dataGridView1 fixes the indexes 3 and 4 used by the edit handlers.
        /// Moving a column there breaks validation and flagging. CancelButton set to btnClose lets
        /// Escape close the form.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IncompleteCA));
            this.dtGridCount = new DataGridView();
            this.dataGridViewTextBoxColumn2 = new DataGridViewLinkColumn();
            this.dataGridViewTextBoxColumn3 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new DataGridViewTextBoxColumn();
            this.btnClose = new Button();
            this.btnExport = new Button();
            this.btnClose2 = new Button();
            this.btnExport2 = new Button();
            this.label1 = new Label();
            this.btnUpdate = new Button();
            this.lblSubject = new Label();
            this.dataGridView1 = new DataGridView();
            this.ID = new DataGridViewTextBoxColumn();
            this.CandidateNumber = new DataGridViewTextBoxColumn();
            this.CandidateName = new DataGridViewTextBoxColumn();
            this.ScoreYear1 = new DataGridViewTextBoxColumn();
            this.Modify = new DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dtGridCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            this.dtGridCount.Columns.AddRange(new DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn2,
            this.dataGridViewTextBoxColumn3,
            this.dataGridViewTextBoxColumn4});
            this.dtGridCount.Location = new Point(79, 21);
            this.dtGridCount.Name = "dtGridCount";
            this.dtGridCount.Size = new Size(1089, 258);
            this.dtGridCount.TabIndex = 2;
            this.dtGridCount.CellClick += new DataGridViewCellEventHandler(this.dtGridCount_CellClick);
            this.dataGridViewTextBoxColumn2.DataPropertyName = "SubjectCode";
            this.dataGridViewTextBoxColumn2.HeaderText = "Subject Code";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            this.dataGridViewTextBoxColumn2.Width = 200;
            this.dataGridViewTextBoxColumn3.DataPropertyName = "SubjectName";
            this.dataGridViewTextBoxColumn3.HeaderText = "Subject Name";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            this.dataGridViewTextBoxColumn3.Width = 250;
            this.dataGridViewTextBoxColumn4.DataPropertyName = "Counter";
            this.dataGridViewTextBoxColumn4.HeaderText = "No. Of Incomplete";
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.ReadOnly = true;
            this.dataGridViewTextBoxColumn4.Width = 150;
            this.btnClose.DialogResult = DialogResult.Cancel;
            this.btnClose.Location = new Point(459, 281);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(145, 32);
            this.btnClose.TabIndex = 9;
            this.btnClose.Text = "Close";
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            this.btnExport.Location = new Point(612, 281);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new Size(192, 32);
            this.btnExport.TabIndex = 8;
            this.btnExport.Text = "Export To Excel";
            this.btnExport.Visible = false;
            this.btnExport.Click += new EventHandler(this.btnExport_Click);
            this.btnClose2.Location = new Point(345, 716);
            this.btnClose2.Name = "btnClose2";
            this.btnClose2.Size = new Size(145, 31);
            this.btnClose2.TabIndex = 11;
            this.btnClose2.Text = "Close";
            this.btnClose2.Visible = false;
            this.btnClose2.Click += new EventHandler(this.btnClose2_Click);
            this.btnExport2.Location = new Point(699, 716);
            this.btnExport2.Name = "btnExport2";
            this.btnExport2.Size = new Size(192, 31);
            this.btnExport2.TabIndex = 10;
            this.btnExport2.Text = "Export To Excel";
            this.btnExport2.Visible = false;
            this.btnExport2.Click += new EventHandler(this.btnExport2_Click);
            this.label1.AutoSize = true;
            this.label1.Location = new Point(231, 1);
            this.label1.Name = "label1";
            this.label1.Size = new Size(345, 17);
            this.label1.TabIndex = 12;
            this.label1.Text = "Double click on items below to drill down to sub report";
            this.btnUpdate.Location = new Point(499, 716);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new Size(192, 31);
            this.btnUpdate.TabIndex = 14;
            this.btnUpdate.Text = "Update CA";
            this.btnUpdate.Visible = false;
            this.btnUpdate.Click += new EventHandler(this.btnUpdate_Click);
            this.lblSubject.AutoSize = true;
            this.lblSubject.Location = new Point(41, 337);
            this.lblSubject.Name = "lblSubject";
            this.lblSubject.Size = new Size(0, 24);
            this.lblSubject.TabIndex = 15;
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.Columns.AddRange(new DataGridViewColumn[] {
            this.ID,
            this.CandidateNumber,
            this.CandidateName,
            this.ScoreYear1,
            this.Modify});
            this.dataGridView1.Location = new Point(32, 364);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.Size = new Size(1212, 344);
            this.dataGridView1.TabIndex = 16;
            this.dataGridView1.Visible = false;
            this.dataGridView1.CellEndEdit += new DataGridViewCellEventHandler(this.dataGridView1_CellEndEdit);
            this.ID.DataPropertyName = "ID";
            this.ID.HeaderText = "ID";
            this.ID.Name = "ID";
            this.ID.ReadOnly = true;
            this.ID.Visible = false;
            this.CandidateNumber.DataPropertyName = "CandidateNumber";
            this.CandidateNumber.HeaderText = "Candidate Number";
            this.CandidateNumber.Name = "CandidateNumber";
            this.CandidateNumber.ReadOnly = true;
            this.CandidateNumber.Width = 200;
            this.CandidateName.DataPropertyName = "CandidateName";
            this.CandidateName.HeaderText = "Candidate Name";
            this.CandidateName.Name = "CandidateName";
            this.CandidateName.ReadOnly = true;
            this.CandidateName.Width = 300;
            this.ScoreYear1.DataPropertyName = "ScoreYear1";
            this.ScoreYear1.HeaderText = "Aggregate";
            this.ScoreYear1.Name = "ScoreYear1";
            this.ScoreYear1.Width = 200;
            this.Modify.DataPropertyName = "UpdateStatus";
            this.Modify.HeaderText = "Modification Flag";
            this.Modify.Name = "Modify";
            this.Modify.ReadOnly = true;
            this.Modify.Width = 200;
            this.AutoScaleDimensions = new SizeF(8F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new Size(1260, 792);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.lblSubject);
            this.Controls.Add(this.btnUpdate);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnClose2);
            this.Controls.Add(this.btnExport2);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnExport);
            this.Controls.Add(this.dtGridCount);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Name = "IncompleteCA";
            this.Text = "Incomplete Continous Assessment";
            this.Load += new EventHandler(this.IncompleteCA_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dtGridCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
