/*
 * Fetches one applicant from the remote service, saves it locally and prints it in the form. The
 * click handler checks the four inputs and calls the service. It then checks that the reply is
 * JSON, deserializes it into an Applicant and writes it through WCFDB. It reads the record back
 * before filling the text box, so details appear only once the local copy is found. CreateForm
 * hands out one shared instance.
 */
using System;
using System.Text;
using System.Web.Script.Serialization;
using System.Windows.Forms;
using FENDABEX.CALTANOR.Client.ProxyClient;

namespace FENDABEX.CALTANOR.Client
{
    /// <summary>
    /// Downloads one applicant by CASS reference, stores it and shows its details.
    /// </summary>
    public partial class CandidateInfoByCass : Form
    {
        /// <summary>
        /// Shared instance from CreateForm; it is replaced only after the previous form has been
        /// disposed.
        /// </summary>
        private static CandidateInfoByCass _form;

        public CandidateInfoByCass()
        {
            InitializeComponent();
            // This is only a starting value; the download sends whatever the text box holds when
            // the button is clicked.
            txtSchoolCode.Text = Operations.SchoolInfo().SchoolCode;
        }

        public static CandidateInfoByCass CreateForm(Form MdiParent)
        {
            // A later call with a different parent returns the live form still attached to its
            // first parent.
            if (_form == null || _form.IsDisposed)
            {
                _form = new CandidateInfoByCass();
                _form.MdiParent = MdiParent;
            }
            return _form;
        }

        private void btnDownload_Click(object sender, EventArgs e)
        {
            txtDetails.Text = "";
            // All four values are trimmed before this check and again when sent, so input made
            // only of spaces counts as missing.
            if (txtCassRef.Text.Trim() == "" || txtSchoolCode.Text.Trim() == "" || txtStartYear.Text.Trim() == "" || txtEndYear.Text.Trim() == "")
            {
                MessageBox.Show("Please enter the CASS reference, the school code and the start and end years", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            try
            {
                string reply;
                using (FENDABEXServiceClient proxy = new FENDABEXServiceClient())
                {
                    reply = proxy.DownloadApplicant(txtCassRef.Text.Trim(), txtSchoolCode.Text.Trim(), txtStartYear.Text.Trim(), txtEndYear.Text.Trim());
                }

                // THE SERVICE ANSWERS A MESSAGE INSTEAD OF THE APPLICANT WHEN THERE IS NONE
                if (!reply.TrimStart().StartsWith("{"))
                {
                    MessageBox.Show(reply, "Download Individual Candidate", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // Reached only for replies opening with a brace; a body that is not valid JSON
                // throws here and lands in the catch with the internet message.
                Applicant applicant = new JavaScriptSerializer().Deserialize<Applicant>(reply);
                WCFDB.InsertIntoApplicants(applicant);
                // Reading the record back by its CASS reference is the check that the insert took
                // effect; a null result stops before any details are shown.
                if (WCFDB.FetchByCASSRef(applicant.cassRefNo) == null)
                {
                    MessageBox.Show("Error occurred when saving the candidate record", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                StringBuilder details = new StringBuilder();
                details.AppendLine("Name: " + applicant.fullName);
                details.AppendLine("Sex: " + applicant.sex);
                details.AppendLine("Date of Birth: " + applicant.dateOfBirth);
                details.AppendLine(String.Format("Year 1: {0} / {1}", applicant.subjectYear1, applicant.scoresYear1));
                details.AppendLine(String.Format("Year 2: {0} / {1}", applicant.subjectYear2, applicant.scoresYear2));
                details.AppendLine(String.Format("Year 3: {0} / {1}", applicant.subjectYear3, applicant.scoresYear3));
                details.AppendLine(String.Format("Year 4: {0} / {1}", applicant.subjectYear4, applicant.scoresYear4));
                txtDetails.Text = details.ToString();
            }
            catch (Exception ex)
            {
                ErrorMgt.WriteLog(ex);
                MessageBox.Show("Error occurred when downloading the candidate. You need internet access to run this module!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
