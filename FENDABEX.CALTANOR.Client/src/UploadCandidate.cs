/*
 * Pushes locally registered candidates to the examination service. The pending candidates and
 * their subject codes are read from WCFDB, packed into one CandidateUpload stamped with the
 * current session, and sent with the school's security token. After a successful reply, each
 * candidate's status is set from the service's accepted list, and the refused list is reloaded
 * from the database. CreateForm keeps a single instance of the window.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using FENDABEX.CALTANOR.Client.ProxyClient;

namespace FENDABEX.CALTANOR.Client
{
    /// <summary>
    /// Sends the candidates not yet uploaded, with their subjects, to the service; each accepted
    /// one is marked uploaded (1), each refused one 2, and the refused ones are listed.
    /// </summary>
    public partial class UploadCandidate : Form
    {
        private static UploadCandidate _form;

        public UploadCandidate()
        {
            InitializeComponent();
        }

        public static UploadCandidate CreateForm(Form MdiParent)
        {
            if (_form == null || _form.IsDisposed)
            {
                _form = new UploadCandidate();
                _form.MdiParent = MdiParent;
            }
            return _form;
        }

        private void btnUpload_Click(object sender, EventArgs e)
        {
            try
            {
                List<CandidatesInfo> candidates = WCFDB.FetchCandidateForPush();
                string session = OperationsDB.FLTSystemSettings_Fetch(null).Session;
                CandidateUpload upload = new CandidateUpload();
                // Subjects are fetched with one database call per candidate while the array is
                // built. ToArray forces all of these calls to run before the service is contacted.
                upload.Candidates = candidates.Select(c => new CandidateEntry
                {
                    CandidateNumber = c.CandidateNumber, CandidateName = c.CandidateName, Sex = c.Sex, DateOfBirth = c.DateOfBirth,
                    Disability = c.Disability, NoOfAttempt = c.NumberOfAttempt, Session = session,
                    NIN = c.NIN, CassRef = c.CassRef,
                    Subjects = WCFDB.FetchCandidateSubjectsForPush(c.ID).Select(s => s.SubjectCode).ToArray()
                }).ToArray();

                UploadResponse reply;
                using (FENDABEXServiceClient proxy = new FENDABEXServiceClient())
                {
                    reply = proxy.UploadCandidatesV3(OperationsDB.SchoolInfo().SecurityToken, upload, "CALTANOR", Application.ProductName + " " + Application.ProductVersion);
                }
                // On any code other than "000", no status is changed and the refused list is left
                // as it was.
                if (reply.ResponseCode != "000")
                {
                    MessageBox.Show(reply.ResponseMessage, "Upload Registration Entries", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // Matching is by CandidateNumber: a candidate whose number is missing from
                // reply.Accepted gets 2. For example, sending A and B with Accepted = [A] sets A
                // to 1 and B to 2.
                foreach (CandidatesInfo c in candidates)
                    WCFDB.UpdateCandidateStatus(c.ID.ToString(), reply.Accepted.Contains(c.CandidateNumber) ? 1 : 2);
                lstRefused.Items.Clear();
                // The list is rebuilt from FetchInvalidCandidates, not from this reply, with each
                // row shown as number and name.
                foreach (DataRow row in WCFDB.FetchInvalidCandidates().Rows)
                    lstRefused.Items.Add(row["CandidateNumber"] + "   " + row["CandidateName"]);
                lblMessage.Text = reply.ResponseMessage;
                MessageBox.Show(reply.ResponseMessage, "Upload Registration Entries", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                ErrorMgt.WriteLog(ex);
                MessageBox.Show("Error occurred when uploading entries. You need internet access to run this module!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
