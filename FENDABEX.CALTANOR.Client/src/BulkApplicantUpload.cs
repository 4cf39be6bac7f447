/*
 * Downloads a school's applicants for a range of years from the service and saves them to the
 * local database. The reply is a string holding either a JSON array of applicants or a plain
 * message. Only an array is deserialized into Applicant objects; each one is inserted through
 * WCFDB, then looked up by its CASS reference to count how many are present.
 */
using System;
using System.Collections.Generic;
using System.Web.Script.Serialization;
using System.Windows.Forms;
using FENDABEX.CALTANOR.Client.ProxyClient;

namespace FENDABEX.CALTANOR.Client
{
    /// <summary>
    /// Downloads the school's applicants of the given years from the service and stores each one
    /// (a stored CASS reference is updated, not added again).
    /// </summary>
    public partial class BulkApplicantUpload : Form
    {
        private static BulkApplicantUpload _form;

        public BulkApplicantUpload()
        {
            InitializeComponent();
            // Pre-filled from the stored school record but still editable before download.
            txtSchoolCode.Text = Operations.SchoolInfo().SchoolCode;
        }

        public static BulkApplicantUpload CreateForm(Form MdiParent)
        {
            if (_form == null || _form.IsDisposed)
            {
                _form = new BulkApplicantUpload();
                _form.MdiParent = MdiParent;
            }
            return _form;
        }

        private void btnDownload_Click(object sender, EventArgs e)
        {
            // Only blank fields are refused; the years are passed as text unchecked, so a
            // non-numeric year reaches the service as typed.
            if (txtCentrePin.Text.Trim() == "" || txtStartYear.Text.Trim() == "" || txtEndYear.Text.Trim() == "" || txtSchoolCode.Text.Trim() == "")
            {
                MessageBox.Show("Please enter the centre PIN, the start and end years and the school code", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            try
            {
                string reply;
                using (FENDABEXServiceClient proxy = new FENDABEXServiceClient())
                {
                    reply = proxy.DownloadApplicants(txtCentrePin.Text.Trim(), txtStartYear.Text.Trim(), txtEndYear.Text.Trim(), txtSchoolCode.Text.Trim());
                }

                // THE SERVICE ANSWERS A MESSAGE INSTEAD OF THE LIST WHEN THE SCHOOL OR PIN IS WRONG
                if (!reply.TrimStart().StartsWith("["))
                {
                    MessageBox.Show(reply, "Download School Candidates", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                List<Applicant> applicants = new JavaScriptSerializer().Deserialize<List<Applicant>>(reply);
                // Counts applicants found after the insert, so one stored before also counts; e.g.
                // 10 downloaded with one not found afterwards shows "10 downloaded, 9 stored".
                int stored = 0;
                foreach (Applicant applicant in applicants)
                {
                    WCFDB.InsertIntoApplicants(applicant);
                    if (WCFDB.FetchByCASSRef(applicant.cassRefNo) != null)
                        stored++;
                }

                MessageBox.Show(String.Format("{0} candidate(s) downloaded, {1} stored", applicants.Count, stored), "Download School Candidates", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                // Any failure, such as a malformed JSON array or a failed insert, ends the loop
                // and shows the connection message; applicants already inserted stay.
                ErrorMgt.WriteLog(ex);
                MessageBox.Show("Error occurred when downloading the candidates. You need internet access to run this module!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
