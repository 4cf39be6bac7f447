/*
 * A caller sets the candidate number and title through SetDefaultValue. Find stores the matched
 * applicant, and Photo stores the chosen file path, in fields that Save reads. Save checks those
 * fields and the inputs, then inserts the candidate with one CA row per subject and the photo
 * stream. It then clears the form with RestoreForm and shows the next number, derived from the new
 * candidate count. CreateFreshRegistration keeps one live instance and builds a new one once it is
 * disposed.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace FENDABEX.CALTANOR.Client
{
    /// <summary>
    /// Registers a downloaded applicant, found by CASS reference, with the name, sex and date of
    /// birth downloaded, under the number shown, with the NIN, subjects and a photo; each subject
    /// gets a CA row with no score yet.
    /// </summary>
    public partial class FreshRegistration : Form
    {
        private static FreshRegistration _form;
        private string photoFile = null;
        private Applicant applicant = null;

        public FreshRegistration()
        {
            InitializeComponent();
            List<ProxyClient.Disability> disabilities = WCFDB.FetchDisabilities();
            // Index 0 must exist: RestoreForm selects it, and Save casts SelectedValue to int, so
            // "no disability" is saved as 0.
            disabilities.Insert(0, new ProxyClient.Disability { ID = 0, Disability1 = "None" });
            cboDisability.DataSource = disabilities;
            cboDisability.DisplayMember = "Disability1";
            cboDisability.ValueMember = "ID";

            clbSubjects.DisplayMember = "SubjectName";
            // Items are DataRowView rows shown by SubjectName; Save casts the checked items back
            // to DataRowView to read SubjectCode.
            foreach (DataRowView subject in WCFDB.FetchSubjects().DefaultView)
                clbSubjects.Items.Add(subject);
        }

        public static FreshRegistration CreateFreshRegistration(Form MdiParent)
        {
            if (_form == null || _form.IsDisposed)
            {
                _form = new FreshRegistration();
                _form.MdiParent = MdiParent;
            }
            return _form;
        }

        /// <summary>
        /// Clears the form for the next candidate.
        /// </summary>
        public void RestoreForm()
        {
            // The candidate number label is left alone; Save sets the next number after calling
            // this.
            applicant = null;
            txtCassRef.Text = "";
            lblCandidate.Text = "";
            txtNIN.Text = "";
            cboDisability.SelectedIndex = 0;
            for (int i = 0; i < clbSubjects.Items.Count; i++)
                clbSubjects.SetItemChecked(i, false);
            photoFile = null;
            picPhoto.Image = null;
        }

        public void SetDefaultValue(string CandidateNum, string SchoolCode, string EndDate)
        {
            lblCandidateNo.Text = CandidateNum;
            Text = string.Format("Fresh Registration - school {0}, registration ends {1}", SchoolCode, EndDate);
        }

        private void btnFind_Click(object sender, EventArgs e)
        {
            // The field is overwritten even when nothing is found, so a failed search drops an
            // earlier match and Save refuses until a new find succeeds.
            applicant = WCFDB.FetchByCASSRef(txtCassRef.Text.Trim());
            lblCandidate.Text = (applicant == null) ? "" : string.Format("{0}, {1}, born {2}", applicant.fullName, applicant.sex, applicant.dateOfBirth);
            if (applicant == null)
                MessageBox.Show(string.Format("No downloaded candidate has the CASS reference {0}", txtCassRef.Text.Trim()), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private void btnPhoto_Click(object sender, EventArgs e)
        {
            string file = Common.OpenFileAs("");
            if (!File.Exists(file))
                return;

            // A null from ResizePicture is taken to mean the file is not a picture. Only the path
            // is kept and Save opens the file again, so the file must still be there then.
            System.Drawing.Bitmap photo = Common.ResizePicture(new MemoryStream(File.ReadAllBytes(file)), picPhoto.Width, picPhoto.Height);
            if (photo == null)
            {
                MessageBox.Show("The selected file is not a picture", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            photoFile = file;
            picPhoto.Image = photo;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            List<string> codes = clbSubjects.CheckedItems.Cast<DataRowView>().Select(s => (string)s["SubjectCode"]).ToList();
            // The limit is read on every save: with a limit of 9, checking 0 or 10 subjects fails
            // and checking 1 to 9 passes.
            int maxSubjects = Operations.FLTSystemSettings_Fetch(null).MaxSubjectCount;
            string error = null;

            // Checks run in order and only the first failure is shown; the duplicate lookup by
            // name and date of birth comes last, so it runs only when the rest pass.
            if (applicant == null)
                error = "Please enter the CASS reference and find the candidate";
            else if (txtNIN.Text.Trim() == "")
                error = "Please enter the candidate's NIN";
            else if (codes.Count < 1 || codes.Count > maxSubjects)
                error = string.Format("Please select between 1 and {0} subjects", maxSubjects);
            else if (photoFile == null)
                error = "Please select the candidate's photo";
            else if (WCFDB.FetchCandidateByNameAndDOB(applicant.fullName, applicant.dateOfBirth).Rows.Count > 0)
                error = "A candidate with this name and date of birth is already registered";

            if (error != null)
            {
                MessageBox.Show(error, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            try
            {
                CandidatesInfo c = new CandidatesInfo();
                c.SchoolID = Constants.SchoolID;
                c.CandidateName = applicant.fullName;
                c.DateOfBirth = applicant.dateOfBirth;
                // As the downloaded master list: "M" is male, anything else female.
                c.Sex = applicant.sex.ToLower() == "m" ? 1 : 2;
                // ValueMember is ID, so this is the disability ID, which is 0 for None.
                c.Disability = (int)cboDisability.SelectedValue;
                c.NIN = txtNIN.Text.Trim();
                c.CassRef = applicant.cassRefNo;
                // The serial number and the candidate number both take the number shown on the
                // form.
                c.SerialNo = c.CandidateNumber = lblCandidateNo.Text;
                // The date is stored as a day/month/four-digit-year string in the invariant
                // culture, independent of the machine's regional settings.
                c.RegDate = c.DateLastModified = DateTime.Now.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture);

                // Each checked code gets one CA row with an empty year-one score and status 2.
                List<CAInfo> ca = codes.Select(code => new CAInfo { SubjectCode = code, ScoreYear1 = "", Status = 2 }).ToList();
                int id;
                // The photo stream stays open only for the insert call and is disposed when that
                // call returns or throws.
                using (FileStream photo = File.OpenRead(photoFile))
                {
                    id = Operations.FLTCandidateCA_Insert(c, codes, ca, photo);
                }

                // An ID of zero or less counts as failure; the form keeps its entries so the user
                // can try again.
                if (id <= 0)
                {
                    MessageBox.Show("Error occurred when saving the candidate", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                MessageBox.Show(string.Format("Candidate {0} has been registered", c.CandidateNumber), "Fresh Registration", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // The count is taken after the insert, so the number derived from it for the next
                // candidate includes the one just saved.
                DataSet totalcount = Operations.FLTCandidate_Count();
                RestoreForm();
                lblCandidateNo.Text = Operations.GetCandidateNumber(Common.GetIntegerValue(totalcount.Tables[0].Rows[0]["TotalCount"]));
            }
            catch (Exception ex)
            {
                // Any exception is logged and reported, and the form stays filled in.
                ErrorMgt.WriteLog(ex);
                MessageBox.Show("Error occurred when saving the candidate", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
