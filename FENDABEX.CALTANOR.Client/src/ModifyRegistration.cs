/*
 * Lets a user search candidates, pick one, edit its NIN, disability and subjects or replace its
 * photo, then save or delete it. A search fills lstCandidates, and a pick stores the entry in
 * candidate and loads its details, ticked subjects and stored photo. A chosen photo is kept only
 * as a path in photoFile until Save. Save checks the inputs, writes them onto the same candidate
 * object and passes it, with the subject codes and a photo stream, to
 * Operations.FLTCandidateCA_Update. Delete goes through Operations.Candidate_Delete and then
 * reruns the search.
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
    /// Finds registered candidates by name or number, and changes the NIN, disability, subjects or
    /// photo of the one picked, or deletes it.
    /// </summary>
    public partial class ModifyRegistration : Form
    {
        /// <summary>
        /// The one open instance. CreateModifyRegistration hands it out and replaces it once it is
        /// disposed.
        /// </summary>
        private static ModifyRegistration _form;
        /// <summary>
        /// The picked candidate, which Save and Delete act on. It is null before any pick and after
        /// a successful delete.
        /// </summary>
        private CandidatesInfo candidate = null;
        /// <summary>
        /// Path of a newly chosen photo. Null means the stored photo is kept on save, and it is
        /// reset on every pick so one candidate's new photo is not saved for another.
        /// </summary>
        private string photoFile = null;

        public ModifyRegistration()
        {
            InitializeComponent();
            List<ProxyClient.Disability> disabilities = WCFDB.FetchDisabilities();
            // A "None" entry with ID 0 goes first, so a candidate whose Disability is 0 still
            // matches an item when SelectedValue is set by ID.
            disabilities.Insert(0, new ProxyClient.Disability { ID = 0, Disability1 = "None" });
            cboDisability.DataSource = disabilities;
            cboDisability.DisplayMember = "Disability1";
            cboDisability.ValueMember = "ID";

            clbSubjects.DisplayMember = "SubjectName";
            // Each subject is added as its DataRowView, so its SubjectCode column can be read back
            // when ticking and saving.
            foreach (DataRowView subject in WCFDB.FetchSubjects().DefaultView)
                clbSubjects.Items.Add(subject);
            lstCandidates.DisplayMember = "CandidateName";
        }

        public static ModifyRegistration CreateModifyRegistration(Form MdiParent)
        {
            if (_form == null || _form.IsDisposed)
            {
                _form = new ModifyRegistration();
                _form.MdiParent = MdiParent;
            }
            return _form;
        }

        public void SetDefaultValue(string CandidateNum, string SchoolCode, string EndDate)
        {
            lblCandidateNo.Text = CandidateNum;
            Text = string.Format("Modify Registration - school {0}, registration ends {1}", SchoolCode, EndDate);
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            // The search returns null when the lookup throws. Binding null clears the list, and
            // null gives the same message as an empty result.
            List<CandidatesInfo> found = Operations.FLTCandidate_Search(txtSearch.Text.Trim());
            lstCandidates.DataSource = found;
            if (found == null || found.Count == 0)
                MessageBox.Show("No candidate was found", "Modify Registration", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void lstCandidates_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The as cast yields null when the selection is cleared. Save then reports that no
            // candidate is selected, and Delete does nothing.
            candidate = lstCandidates.SelectedItem as CandidatesInfo;
            if (candidate == null)
                return;

            lblCandidateNo.Text = candidate.CandidateNumber;
            lblCandidate.Text = string.Format("{0}, {1}, born {2}", candidate.CandidateName, candidate.Sex == 1 ? "M" : "F", candidate.DateOfBirth);
            txtNIN.Text = candidate.NIN;
            cboDisability.SelectedValue = candidate.Disability;
            // Each subject row is ticked when its SubjectCode is among the candidate's stored
            // codes and unticked otherwise, so no ticks carry over from the previous pick.
            List<string> codes = WCFDB.FetchCandidateSubjectsForPush(candidate.ID).Select(s => s.SubjectCode).ToList();
            for (int i = 0; i < clbSubjects.Items.Count; i++)
                clbSubjects.SetItemChecked(i, codes.Contains((string)((DataRowView)clbSubjects.Items[i])["SubjectCode"]));
            photoFile = null;
            string photo = Path.Combine(Common.GetPhotoFolder(), candidate.Passport);
            // The picture is read from the photo folder under the Passport name, and the box is
            // cleared if no such file exists. All bytes are read first, so the file itself is
            // closed while the image is shown.
            picPhoto.Image = File.Exists(photo) ? Common.ResizePicture(new MemoryStream(File.ReadAllBytes(photo)), picPhoto.Width, picPhoto.Height) : null;
        }

        private void btnPhoto_Click(object sender, EventArgs e)
        {
            string file = Common.OpenFileAs("");
            if (!File.Exists(file))
                return;

            System.Drawing.Bitmap photo = Common.ResizePicture(new MemoryStream(File.ReadAllBytes(file)), picPhoto.Width, picPhoto.Height);
            // A null from ResizePicture is taken to mean the file is not an image; the shown photo
            // and photoFile stay unchanged.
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
            int maxSubjects = Operations.FLTSystemSettings_Fetch(null).MaxSubjectCount;
            string error = null;

            // Checks run in order and only the first failure is shown. With MaxSubjectCount 9,
            // ticking none or ten subjects gives "Please select between 1 and 9 subjects".
            if (candidate == null)
                error = "Please find and select a candidate";
            else if (txtNIN.Text.Trim() == "")
                error = "Please enter the candidate's NIN";
            else if (codes.Count < 1 || codes.Count > maxSubjects)
                error = string.Format("Please select between 1 and {0} subjects", maxSubjects);

            if (error != null)
            {
                MessageBox.Show(error, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            try
            {
                candidate.NIN = txtNIN.Text.Trim();
                candidate.Disability = (int)cboDisability.SelectedValue;
                candidate.DateLastModified = DateTime.Now.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture);
                candidate.ModificationCount++;

                // Each ticked subject gets a CA entry with an empty ScoreYear1 and Status 2. The
                // update deletes the candidate's subjects, then inserts these codes and these CA
                // entries.
                List<CAInfo> ca = codes.Select(code => new CAInfo { SubjectCode = code, ScoreYear1 = "", Status = 2 }).ToList();
                int result;
                // A stream is opened only when a new photo was chosen and is closed once the
                // update returns. A null stream leaves the stored photo untouched.
                using (Stream photo = (photoFile == null) ? null : File.OpenRead(photoFile))
                {
                    result = Operations.FLTCandidateCA_Update(candidate, codes, ca, photo);
                }
                // The update returns the candidate ID on success, 0 when a step fails and -99 on
                // an exception, so only a positive value means success.
                if (result > 0)
                    MessageBox.Show(string.Format("Candidate {0} has been updated", candidate.CandidateNumber), "Modify Registration", MessageBoxButtons.OK, MessageBoxIcon.Information);
                else
                    MessageBox.Show("Error occurred when saving the candidate", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                ErrorMgt.WriteLog(ex);
                MessageBox.Show("Error occurred when saving the candidate", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (candidate == null)
                return;
            string msg = string.Format("Do you want to delete candidate {0} {1} with the subjects and CA scores?", candidate.CandidateNumber, candidate.CandidateName);
            if (MessageBox.Show(msg, "Modify Registration", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes)
                return;

            if (Operations.Candidate_Delete(candidate.ID) == 1)
            {
                MessageBox.Show(string.Format("Candidate {0} has been deleted", candidate.CandidateNumber), "Modify Registration", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // Clearing candidate stops Save and Delete from acting on the deleted record. The
                // search then reruns with the current search text.
                candidate = null;
                btnSearch.PerformClick();
            }
            else
                MessageBox.Show("Error occurred when deleting the candidate", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
