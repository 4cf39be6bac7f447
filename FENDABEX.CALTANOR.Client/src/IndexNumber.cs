/*
 * The Generate button walks the ids OperationsDB reports as needing an index and loads each
 * candidate's row. It builds the index from Form1.SchoolCode and SerialNo, writes it back with
 * FLTCandidate_UpdateIndex and lists it. The list is cleared first, so it shows only this click's
 * work.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace FENDABEX.CALTANOR.Client
{
    /// <summary>
    /// Gives each registered candidate without one an index number, the school code followed by
    /// the registration number, and lists them; the index number then stands as the candidate number.
    /// </summary>
    public partial class IndexNumber : Form
    {
        private Form1 _parent;

        public IndexNumber(Form1 parent)
        {
            InitializeComponent();
            _parent = parent;
            MdiParent = parent;
        }

        private void btnGenerate_Click(object sender, EventArgs e)
        {
            try
            {
                lstCandidates.Items.Clear();
                foreach (int id in OperationsDB.FetchCandidatesForIndexGeneration())
                {
                    // Takes the first row of the first table; a missing row throws and lands in
                    // the catch below.
                    DataRow candidate = Operations.FLTCandidate_FetchByID(id).Tables[0].Rows[0];
                    // Plain concatenation with no separator: school code "AB" and SerialNo "007"
                    // give "AB007".
                    string index = Form1.SchoolCode + Common.GetStringValue(candidate["SerialNo"]);
                    // Any result but 1 stops the loop at once; indexes already written stay, and
                    // the count message is skipped.
                    if (OperationsDB.FLTCandidate_UpdateIndex(index, id) != 1)
                    {
                        MessageBox.Show("Error occurred when generating index numbers", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    lstCandidates.Items.Add(index + "   " + candidate["CandidateName"]);
                }
                MessageBox.Show(lstCandidates.Items.Count + " index number(s) generated", "Generate Index Number", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                ErrorMgt.WriteLog(ex);
                MessageBox.Show("Error occurred when generating index numbers", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
