/*
 * A single-instance MDI child form for finding a registered candidate, editing the candidate's
 * details and photo, and saving or deleting the record. The constructor fills the sex, disability
 * and three school-of-choice lists. A search fills lstCandidates, and picking an entry fetches the
 * full record by ID into the candidate field. Save validates the inputs, copies them back onto
 * that same object and sends it with an optional photo stream. Delete asks for confirmation and
 * then re-runs the search. The candidate and photoFile fields carry state between these handlers,
 * so until a candidate is picked, save reports an error and delete returns early.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace FENDABEX.NPSE.Client
{
    /// <summary>
    /// Finds registered candidates by name or number, and changes or deletes the one picked.
    /// </summary>
    public partial class ModifyRegistration : Form
    {
        /// <summary>
        /// Holds the one instance handed out by CreateModifyRegistration. A new form is built only
        /// when this is null or the previous window has been disposed.
        /// </summary>
        private static ModifyRegistration _form;
        /// <summary>
        /// Minimum age in years that the entered date of birth must meet on save.
        /// </summary>
        private const int MinimumAge = 8;
        /// <summary>
        /// The full record of the candidate picked in the list. It is null before any pick and
        /// after a successful delete, and save changes this object in place before sending it.
        /// </summary>
        private CandidatesInfo candidate = null;
        /// <summary>
        /// Path of a newly chosen photo file. Null means no new photo stream is sent with the
        /// update.
        /// </summary>
        private string photoFile = null;

        public ModifyRegistration()
        {
            InitializeComponent();
            // Items are added in gender ID order 1 to 8, so a list index equals the ID minus one.
            // The pick handler relies on this when it sets SelectedIndex from candidate.Sex.
            for (int i = 1; i <= 8; i++)
                cboSex.Items.Add(Common.GetGendernameByID(i));

            List<ProxyClient.Disability> disabilities = WCFDB.FetchDisabilities();
            // A placeholder with ID 0 is put first, so a candidate whose Disability is 0 is shown
            // as None and saved back as 0.
            disabilities.Insert(0, new ProxyClient.Disability { ID = 0, Disability1 = "None" });
            cboDisability.DataSource = disabilities;
            cboDisability.DisplayMember = "Disability1";
            cboDisability.ValueMember = "ID";

            List<SchoolInfo> choices = WCFDB.FetchSchoolOfChoice();
            foreach (ComboBox cbo in new[] { cboChoice1, cboChoice2, cboChoice3 })
            {
                // Each combo gets its own copy of the list. Three combos bound to one list object
                // would share one currency position in WinForms, so choosing a school in one would
                // move the others.
                cbo.DataSource = new List<SchoolInfo>(choices);
                cbo.DisplayMember = "SchoolName";
                cbo.ValueMember = "SchoolCode";
            }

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
            lblSchoolCode.Text = SchoolCode;
            lblEndDate.Text = EndDate;
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            List<CandidatesInfo> found = Operations.FLTCandidate_Search(txtSearch.Text.Trim());
            lstCandidates.DataSource = found;
            // The list is rebound before this check, so an empty or null result also clears the
            // previous candidates from the list.
            if (found == null || found.Count == 0)
                MessageBox.Show("No candidate was found", "Modify Registration", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void lstCandidates_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedItem can be null when the list has no selection, and then the handler leaves
            // the current fields as they are.
            CandidatesInfo picked = lstCandidates.SelectedItem as CandidatesInfo;
            if (picked == null)
                return;

            // The list item is used only for its ID. The candidate is fetched again by that ID,
            // and the first returned record becomes the object that save and delete work on.
            candidate = Operations.FLTCandidate_FetchListByID(picked.ID)[0];
            lblCandidateNo.Text = candidate.CandidateNumber;
            txtCandidateName.Text = candidate.CandidateName;
            // Dates are stored as dd/MM/yyyy text, so for example 05/03/2012 parses to 5 March
            // 2012. A stored value in any other format makes ParseExact throw.
            dtpDateOfBirth.Value = DateTime.ParseExact(candidate.DateOfBirth, "dd/MM/yyyy", CultureInfo.InvariantCulture);
            // Sex IDs 1 to 8 map to indexes 0 to 7, matching the order in which the constructor
            // added the items. For example, Sex 2 selects index 1.
            cboSex.SelectedIndex = candidate.Sex - 1;
            cboDisability.SelectedValue = candidate.Disability;
            cboChoice1.SelectedValue = candidate.SchoolOfChoice;
            cboChoice2.SelectedValue = candidate.SchoolOfChoice2;
            cboChoice3.SelectedValue = candidate.SchoolOfChoice3;
            // Clearing this stops a photo chosen for the previous candidate from being saved onto
            // this one.
            photoFile = null;
            string photo = Path.Combine(Common.GetPhotoFolder(), candidate.Passport);
            // The photo is looked up in the photo folder by the stored Passport file name. If the
            // file is missing, the picture box is cleared.
            picPhoto.Image = File.Exists(photo) ? Common.ResizePicture(new MemoryStream(File.ReadAllBytes(photo)), picPhoto.Width, picPhoto.Height) : null;
        }

        private void btnPhoto_Click(object sender, EventArgs e)
        {
            string file = Common.OpenFileAs("");
            // Any path that is not an existing file leaves the current photo and photoFile
            // unchanged.
            if (!File.Exists(file))
                return;

            System.Drawing.Bitmap photo = Common.ResizePicture(new MemoryStream(File.ReadAllBytes(file)), picPhoto.Width, picPhoto.Height);
            // A null result is taken to mean the file is not an image. photoFile is set only after
            // the picture loads, so a file that fails to load is never sent on save.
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
            string name = txtCandidateName.Text.Trim();
            // Formatted with the invariant culture as dd/MM/yyyy, the same text form that the pick
            // handler parses and that the age and duplicate checks receive.
            string dob = dtpDateOfBirth.Value.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture);
            string error = null;

            // The checks run in order and the first failure sets the message, so the duplicate
            // lookup runs only after the earlier checks pass. In that lookup, a row counts as a
            // duplicate only if its ID differs from the candidate's own. This lets a candidate be
            // saved with an unchanged name and date.
            if (candidate == null)
                error = "Please find and select a candidate";
            else if (name == "")
                error = "Please enter the candidate's name";
            else if (!Common.isValidAge(dob, MinimumAge))
                error = string.Format("The candidate must be at least {0} years old", MinimumAge);
            else if (WCFDB.FetchCandidateByNameAndDOB(name, dob).Rows.Cast<System.Data.DataRow>().Any(r => Common.GetIntegerValue(r["ID"]) != candidate.ID))
                error = "A candidate with this name and date of birth is already registered";

            if (error != null)
            {
                MessageBox.Show(error, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            try
            {
                candidate.CandidateName = name;
                candidate.DateOfBirth = dob;
                candidate.Sex = Common.GetGenderIdByName(cboSex.Text);
                candidate.Disability = (int)cboDisability.SelectedValue;
                // The modification date is set to today and the count goes up by one before the
                // object is sent.
                candidate.DateLastModified = DateTime.Now.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture);
                candidate.ModificationCount++;
                // If a combo has no selection, its cast gives null, and the property reads below
                // throw. The catch then reports this as a save error. Both the code and the ID of
                // each choice are stored.
                SchoolInfo choice1 = (SchoolInfo)cboChoice1.SelectedItem, choice2 = (SchoolInfo)cboChoice2.SelectedItem, choice3 = (SchoolInfo)cboChoice3.SelectedItem;
                candidate.SchoolOfChoice = choice1.SchoolCode;
                candidate.SchoolOfChoiceID = choice1.ID;
                candidate.SchoolOfChoice2 = choice2.SchoolCode;
                candidate.SchoolOfChoiceID2 = choice2.ID;
                candidate.SchoolOfChoice3 = choice3.SchoolCode;
                candidate.SchoolOfChoiceID3 = choice3.ID;
                int result;
                // The file is opened only when a new photo was chosen. The using block closes the
                // stream after the update call returns, and using accepts a null stream.
                using (Stream photo = (photoFile == null) ? null : File.OpenRead(photoFile))
                {
                    result = Operations.FLTCandidateCA_Update(candidate, photo);
                }

                // A positive result counts as success, and zero or a negative value is reported as
                // a save error.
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
            // With no candidate picked, the button does nothing.
            if (candidate == null)
                return;
            string msg = string.Format("Do you want to delete candidate {0} {1} with the subjects and CA scores?", candidate.CandidateNumber, candidate.CandidateName);
            if (MessageBox.Show(msg, "Modify Registration", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes)
                return;

            // Only a result of exactly 1 counts as a completed delete.
            if (Operations.Candidate_Delete(candidate.ID) == 1)
            {
                MessageBox.Show(string.Format("Candidate {0} has been deleted", candidate.CandidateNumber), "Modify Registration", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // The field is cleared so that a later save or delete cannot act on the removed
                // record. PerformClick then repeats the search with the current text to refresh
                // the list.
                candidate = null;
                btnSearch.PerformClick();
            }
            else
                MessageBox.Show("Error occurred when deleting the candidate", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
