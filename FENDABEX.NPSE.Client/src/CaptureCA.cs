/*
 * On Load the subjects fill the combo box, and each change of subject rebinds the grid to that
 * subject's CA rows with only ScoreYear1 editable. Each accepted edit records its row index in
 * edited, and Save sends every recorded row's ID and score to WCFDB.UpdateCandidateCA and then
 * reloads the subject. CreateForm keeps one open instance, so reopening the form returns it with
 * any unsaved edits.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace FENDABEX.NPSE.Client
{
    /// <summary>
    /// Lists the CA rows of the subject picked and saves the scores entered; a score is a whole
    /// number from 0 to 100, as Incomplete CA takes it, and an emptied score has none again.
    /// </summary>
    public partial class CaptureCA : Form
    {
        private static CaptureCA _form;
        /// <summary>
        /// Row indexes of edits accepted since the last load; a row edited twice appears twice and
        /// is saved twice. The indexes only hold until the grid is rebound, which is why each
        /// rebind clears the list.
        /// </summary>
        private List<int> edited = new List<int>();

        public CaptureCA()
        {
            InitializeComponent();
        }

        public static CaptureCA CreateForm(Form MdiParent)
        {
            if (_form == null || _form.IsDisposed)
            {
                _form = new CaptureCA();
                _form.MdiParent = MdiParent;
            }
            return _form;
        }

        private void CaptureCA_Load(object sender, EventArgs e)
        {
            try
            {
                cboSubject.DisplayMember = "SubjectName";
                cboSubject.ValueMember = "SubjectCode";
                cboSubject.DataSource = WCFDB.FetchSubjects();
            }
            catch (Exception ex)
            {
                ErrorMgt.WriteLog(ex);
                MessageBox.Show("Error occurred when loading the subjects", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void cboSubject_SelectedIndexChanged(object sender, EventArgs e)
        {
            edited.Clear();
            // With no selected string code, for example an empty subject list, the grid is unbound
            // instead of queried.
            dgvCA.DataSource = cboSubject.SelectedValue is string ? WCFDB.FetchCandidateCABySubjectCode((string)cboSubject.SelectedValue) : null;
            // Columns are regenerated on each rebind, so the read-only rule is applied again every
            // time.
            foreach (DataGridViewColumn column in dgvCA.Columns)
                column.ReadOnly = column.Name != "ScoreYear1";
            // ID is hidden rather than removed because Save reads it from each edited row.
            if (dgvCA.Columns.Contains("ID"))
                dgvCA.Columns["ID"].Visible = false;
        }

        private void dgvCA_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // "75" is recorded, while "101", "-1" and "7a" are refused; an empty cell is recorded
            // so that Save can clear the score.
            string result = Common.GetStringValue(dgvCA[e.ColumnIndex, e.RowIndex].EditedFormattedValue);
            int score;
            if (result != string.Empty && (!int.TryParse(result, out score) || score < 0 || score > 100))
            {
                MessageBox.Show("Please, specify a valid integer between 1 and 100!", "Error!");
                // A refused value is blanked and its row is not recorded, so it is saved only if
                // edited again.
                dgvCA[e.ColumnIndex, e.RowIndex].Value = "";
                return;
            }
            edited.Add(e.RowIndex);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (edited.Count == 0)
            {
                MessageBox.Show("You have not modified any entry. No operation was performed!", "No Modification.");
                return;
            }
            // If an update throws partway, the rows already sent stay updated and edited is kept,
            // so a retry sends them all again.
            try
            {
                foreach (int i in edited)
                {
                    string Ca = Common.GetStringValue(dgvCA["ScoreYear1", i].Value);
                    // An empty score is sent with status 2 and any other score with status 0.
                    WCFDB.UpdateCandidateCA(Common.GetIntegerValue(dgvCA["ID", i].Value), Ca, Ca == string.Empty ? 2 : 0);
                }
                MessageBox.Show("Candidates' CA scores were updated successfully!", "Success");
                cboSubject_SelectedIndexChanged(sender, e);
            }
            catch (Exception ex)
            {
                ErrorMgt.WriteLog(ex);
                MessageBox.Show("Candidates' CA scores could not be updated at the moment, please try again later!", "Error");
            }
        }
    }
}
