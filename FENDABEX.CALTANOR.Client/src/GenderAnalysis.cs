/*
 * Shows a grid of candidate counts per gender. A double-click swaps to a panel listing the
 * candidates of the chosen gender, and Return swaps back. The double-click stores the first cell's
 * text in genderName and maps it to a numeric code in genderType; these feed the candidate fetch
 * and the export file name. Both grids load through GenderAnalysis_BLL and export through
 * DataTransformation.ExportToExcel. Both Cancel buttons dispose the form, so CreateForm builds a
 * fresh one, which re-runs the count query, on its next call.
 */
#region Using Directives

using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

#endregion Using Directives

namespace FENDABEX.CALTANOR.Client
{
    public partial class GenderAnalysis : Form
    {
        #region Members
        string genderName = null;
        /// <summary>
        /// The value stays as it was when the first cell reads neither "Male" nor "Female": 0
        /// before any match, otherwise the last matched code.
        /// </summary>
        int genderType = 0;
        /// <summary>
        /// One instance shared through CreateForm, replaced only once it has been disposed.
        /// </summary>
        private static GenderAnalysis _form;
        #endregion Members

        #region Constructor
        public GenderAnalysis()
        {
            InitializeComponent();
            GenderAnalysis_Fetch();
        }

        public static GenderAnalysis CreateForm(Form MdiParent)
        {

            if (_form == null)
            {
                _form = new GenderAnalysis();
                _form.MdiParent = MdiParent;

            }
            else
                if (_form.IsDisposed)
                {
                    _form = new GenderAnalysis();
                    _form.MdiParent = MdiParent;
                }
            return _form;
        }

        #endregion Constructor

        #region Gridview Design
        /// <summary>
        /// Runs on each load, before binding, so the header and row styles are in place when the
        /// rows appear.
        /// </summary>
        private void GenderGridStyle()
        {
            grvGender.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font("Tahoma", 9, System.Drawing.FontStyle.Bold);
            grvGender.ColumnHeadersDefaultCellStyle.BackColor = System.Drawing.SystemColors.ControlDark;
            grvGender.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            grvGender.ColumnHeadersDefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            grvGender.DefaultCellStyle.Font = new System.Drawing.Font("Tahoma", 8, System.Drawing.FontStyle.Regular);
            grvGender.DefaultCellStyle.BackColor = Color.Empty;
            grvGender.AlternatingRowsDefaultCellStyle.BackColor = System.Drawing.SystemColors.ControlLight;
            grvGender.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.Single;
            grvGender.GridColor = System.Drawing.SystemColors.ControlDarkDark;
        }

        #endregion Gridview Design

        #region Component Events
        // Fetches Gender counts of subjects and populates gridview
        private void GenderAnalysis_Fetch()
        {
            try
            {
                GenderGridStyle();

                // A failed fetch leaves RetVal null; the cast passes, but reading Rows throws and
                // ends in the error message below.
                OperationResult opresult = GenderAnalysis_BLL.FetchGenderCount();
                DataTable getGender = (DataTable)opresult.RetVal;

                grvGender.DataSource = getGender;

                // Export is enabled only when the count grid has at least one row.
                if (getGender.Rows.Count >= 1)
                {
                    btnExport.Enabled = true;
                }
                else
                {
                    btnExport.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error Loading Form", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                ErrorMgt.WriteLog(ex);
            }
        }

        // Fetches Candidate With Gender Of Selected Gender
        private void grvGender_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header cells report a row index of -1 and are ignored.
            if (e.RowIndex >= 0)
            {
                try
                {
                    // Reads the first column of the grid's current row, which is expected to hold
                    // the gender name.
                    genderName = grvGender.CurrentRow.Cells[0].Value.ToString();

                    if (genderName == "Male")
                    {
                        genderType = 1;
                    }
                    else if (genderName == "Female")
                    {
                        genderType = 2;
                    }

                    // The count panel is hidden before the fetch, so an exception at the row count
                    // below leaves the candidate panel showing under the error message.
                    gbxGender.Visible = false;
                    OperationResult opresult = GenderAnalysis_BLL.FetchCandidate(genderType);
                    DataTable candidates = (DataTable)opresult.RetVal;

                    gbxCandidate.Visible = true;
                    // The heading becomes the upper-cased gender text plus " ANALYSIS", for
                    // example "MALE ANALYSIS".
                    gbxCandidate.Text = grvGender.CurrentRow.Cells[0].Value.ToString().ToUpper() + " ANALYSIS";
                    grvCandidate.DataSource = candidates;

                    // An empty result leaves export disabled. A null RetVal (a failed fetch) makes
                    // this line throw, which ends in the error message below.
                    if (candidates.Rows.Count >= 1)
                    {
                        btnExportCand.Enabled = true;
                    }
                    else
                    {
                        btnExportCand.Enabled = false;
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Error Loading candidate(s)", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    ErrorMgt.WriteLog(ex);
                }
            }
        }

        // Returns to gender form
        private void btnReturnCand_Click(object sender, EventArgs e)
        {
            gbxGender.Visible = true;
            gbxCandidate.Visible = false;
        }

        //Cancel - close form
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Dispose();
        }

        // Export Detailed Gender grid click
        private void btnExportCand_Click(object sender, EventArgs e)
        {
            try
            {
                // The form's Name is overwritten and used as the export name: the current year,
                // the gender text and a fixed suffix joined by underscores, as in
                // <year>_Female_Gender_Candidate_Details Report.
                this.Name = string.Format("{0}_{1}_{2}", DateTime.Now.Year.ToString(), genderName, "Gender_Candidate_Details Report");
                DataTransformation.ExportToExcel(grvCandidate, this.Name);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error Exporting Candidate(s)", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                ErrorMgt.WriteLog(ex);
            }
        }

        // Export Gender grid click
        private void btnExport_Click(object sender, EventArgs e)
        {
            try
            {
                // Here the year and the title are joined by " - " instead of underscores.
                this.Name = string.Format("{0} - {1}", DateTime.Now.Year.ToString(), "Gender Analysis Details");
                DataTransformation.ExportToExcel(grvGender, this.Name);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error Exporting Gender", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                ErrorMgt.WriteLog(ex);
            }
        }

        /// <summary>
        /// Works like the count panel's Cancel: the whole form is disposed, not just this panel.
        /// </summary>
        private void btnCancelCandidate_Click(object sender, EventArgs e)
        {
            this.Dispose();
        }
        #endregion Component Events

    }
}
