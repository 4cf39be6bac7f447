/*
 * Lists the locally stored CA scores that are still pending, sends them to the remote service with
 * the school's security token, and records the service's verdict against each local row.
 * CreateForm keeps one live instance and builds a new one only when none exists or the last one
 * was disposed. The upload re-reads the pending scores instead of using the grid's list, so rows
 * added or changed after the form loaded are included. Network failures and any other exception
 * are logged and reported in one message.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using FENDABEX.NPSE.Client.ProxyClient;

namespace FENDABEX.NPSE.Client
{
    /// <summary>
    /// Sends the captured CA scores not yet uploaded; the candidates the service accepts are marked
    /// uploaded (1), those it refuses are marked refused (3) and shown with the reason.
    /// </summary>
    public partial class UploadCA : Form
    {
        private static UploadCA _form;

        public UploadCA()
        {
            InitializeComponent();
        }

        public static UploadCA CreateForm(Form MdiParent)
        {
            // A closed MDI child is disposed, so IsDisposed makes the next call build a fresh
            // form; the MdiParent argument only takes effect when a new form is made.
            if (_form == null || _form.IsDisposed)
            {
                _form = new UploadCA();
                _form.MdiParent = MdiParent;
            }
            return _form;
        }

        private void UploadCA_Load(object sender, EventArgs e)
        {
            List<CandidateCAInfo> pending = WCFDB.FetchPendingCA();
            lblResult.Text = pending.Count + " CA scores to upload";
            dgvCA.DataSource = pending;
        }

        private void btnUpload_Click(object sender, EventArgs e)
        {
            List<CandidateCAInfo> pending = WCFDB.FetchPendingCA();
            if (pending.Count == 0)
            {
                MessageBox.Show("There are no CA scores to upload", "Upload CA Entries");
                return;
            }

            try
            {
                UploadResponse reply;
                using (FENDABEXServiceClient proxy = new FENDABEXServiceClient())
                {
                    // Each pending row is sent as its candidate number, subject code and the
                    // Year1Score text; this call is the step that needs network access.
                    reply = proxy.UploadCandidatesCASS(OperationsDB.SchoolInfo().SecurityToken,
                        pending.Select(p => new CandidateCASS { CandidateNumber = p.CandidateNumber, SubjectCode = p.SubjectCode, Score = p.Year1Score }).ToArray(), "NPSE");
                }

                if (reply.ResponseCode != "000")
                {
                    MessageBox.Show(reply.ResponseMessage, "Upload CA Entries", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // The reply names candidates; each pending ID is its candidate's, so all of a
                // candidate's scores are marked together.
                foreach (CandidateCAInfo p in pending)
                {
                    // A pending row whose candidate number appears in neither list keeps the
                    // status it had.
                    if (reply.Accepted.Contains(p.CandidateNumber))
                        WCFDB.UpdateCandidateCAStatus(p.ID.ToString(), 1);
                    else if (reply.Refused.Contains(p.CandidateNumber))
                        WCFDB.UpdateCandidateCAStatus(p.ID.ToString(), 3);
                }

                // The Accepted and Refused lengths are the sizes of the reply's lists, not counts
                // of pending rows, so the three figures need not add up.
                lblResult.Text = pending.Count + " CA scores sent: " + reply.Accepted.Length + " candidates accepted, " + reply.Refused.Length + " refused";
                MessageBox.Show(reply.ResponseMessage, "Upload CA Entries", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                ErrorMgt.WriteLog(ex);
                MessageBox.Show("Error occurred when uploading the CA scores. You need internet access to run this module!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
