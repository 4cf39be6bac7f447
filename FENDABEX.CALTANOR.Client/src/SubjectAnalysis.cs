/*
 * Window that shows per-subject candidate counts and, after a row click, the candidates of that
 * subject, each list with its own export button. Both grids are bound straight to DataTables from
 * SubjectAnalysis_BLL. The clicked subject's name is kept for the candidate export's file name.
 * CreateForm hands out one shared instance, and Close disposes it so the next request builds a
 * fresh one.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace FENDABEX.CALTANOR.Client
{
    /// <summary>
    /// Counts the candidates of each subject; a click on a subject lists its candidates. Both
    /// lists can be exported to a workbook.
    /// </summary>
    public partial class SubjectAnalysis : Form
    {
        private static SubjectAnalysis _form;
        /// <summary>
        /// Set by each subject click and read by the candidate export, whose button stays disabled
        /// until a click loads candidates.
        /// </summary>
        string subjectName = null;

        public SubjectAnalysis()
        {
            InitializeComponent();
            try
            {
                DataTable subjects = (DataTable)SubjectAnalysis_BLL.FetchSubjectCount().RetVal;
                grvSubject.DataSource = subjects;
                btnExport.Enabled = subjects.Rows.Count >= 1;
                btnExportCand.Enabled = false;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error Loading Form", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                ErrorMgt.WriteLog(ex);
            }
        }

        public static SubjectAnalysis CreateForm(Form MdiParent)
        {
            if (_form == null || _form.IsDisposed)
            {
                _form = new SubjectAnalysis();
                _form.MdiParent = MdiParent;
            }
            return _form;
        }

        private void grvSubject_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // A negative row index means the header row was clicked, which has no subject.
            if (e.RowIndex < 0)
                return;
            try
            {
                DataGridViewRow row = grvSubject.Rows[e.RowIndex];
                // The grid generates its columns from the DataTable, so the count query must
                // return columns named SubjectName and SubjectCode; a missing column or a null
                // value throws and lands in the catch.
                subjectName = row.Cells["SubjectName"].Value.ToString();
                DataTable candidates = (DataTable)SubjectAnalysis_BLL.FetchCandidate(row.Cells["SubjectCode"].Value.ToString()).RetVal;
                grvCandidate.DataSource = candidates;
                lblCandidates.Text = subjectName.ToUpper() + " CANDIDATES";
                btnExportCand.Enabled = candidates.Rows.Count >= 1;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error Loading candidate(s)", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                ErrorMgt.WriteLog(ex);
            }
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            try
            {
                // The file name is the current year, ' - ' and a fixed title.
                DataTransformation.ExportToExcel(grvSubject, string.Format("{0} - {1}", DateTime.Now.Year, "Subject Analysis Details"));
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error Exporting Subjects", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                ErrorMgt.WriteLog(ex);
            }
        }

        private void btnExportCand_Click(object sender, EventArgs e)
        {
            try
            {
                DataTransformation.ExportToExcel(grvCandidate, string.Format("{0}_{1}_{2}", DateTime.Now.Year, subjectName, "Subject_Candidate_Details Report"));
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error Exporting Candidate(s)", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                ErrorMgt.WriteLog(ex);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Dispose makes IsDisposed true, so CreateForm builds a new window the next time it is
            // called.
            this.Dispose();
        }
    }
}
