/*
 * Registers candidates on one reused MDI child form. The constructor fills the sex, disability and
 * school-of-choice lists from lookups. The caller then fills the number, school code and end-date
 * labels through SetDefaultValue. btnPhoto records the chosen picture in photoFile, and btnSave
 * reopens that file. btnSave validates the input and builds a CandidatesInfo. It sends that record
 * with the photo stream to Operations.FLTCandidateCA_Insert. On success it clears the form and
 * shows the next candidate number, derived from the new total count.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace FENDABEX.NPSE.Client
{
    /// <summary>
    /// Registers a candidate under the number shown, with schools of choice and a photo; the
    /// candidate takes every subject, each with a CA row with no score yet.
    /// </summary>
    public partial class FreshRegistration : Form
    {
        /// <summary>
        /// Shared instance handed out by CreateFreshRegistration; a new form is built only when
        /// this is null or disposed.
        /// </summary>
        private static FreshRegistration _form;
        /// <summary>
        /// Minimum age in years, passed to Common.isValidAge and shown in its error message.
        /// </summary>
        private const int MinimumAge = 8;
        /// <summary>
        /// Path of the last file that loaded as a picture. It is null until then and reset by
        /// RestoreForm. btnSave refuses to save while it is null.
        /// </summary>
        private string photoFile = null;

        public FreshRegistration()
        {
            InitializeComponent();
            // Items are plain text, and btnSave maps the selected text back to an ID with
            // Common.GetGenderIdByName.
            for (int i = 1; i <= 8; i++)
                cboSex.Items.Add(Common.GetGendernameByID(i));

            List<ProxyClient.Disability> disabilities = WCFDB.FetchDisabilities();
            // The "None" entry with ID 0 sits at index 0. RestoreForm selects it with
            // SelectedIndex 0, and btnSave's cast of SelectedValue then gives 0.
            disabilities.Insert(0, new ProxyClient.Disability { ID = 0, Disability1 = "None" });
            cboDisability.DataSource = disabilities;
            cboDisability.DisplayMember = "Disability1";
            cboDisability.ValueMember = "ID";

            List<SchoolInfo> choices = WCFDB.FetchSchoolOfChoice();
            foreach (ComboBox cbo in new[] { cboChoice1, cboChoice2, cboChoice3 })
            {
                // Each box gets its own copy of the list. Boxes bound to the same list share one
                // currency position, so choosing a school in one would change the others.
                cbo.DataSource = new List<SchoolInfo>(choices);
                // No ValueMember is set because btnSave reads SelectedItem and casts it to
                // SchoolInfo.
                cbo.DisplayMember = "SchoolName";
            }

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
            txtCandidateName.Text = "";
            dtpDateOfBirth.Value = DateTime.Today;
            cboSex.SelectedIndex = -1;
            cboDisability.SelectedIndex = 0;
            // Twice: on a data-bound list the first -1 may only move it back to its first item.
            foreach (ComboBox cbo in new[] { cboChoice1, cboChoice2, cboChoice3 })
                cbo.SelectedIndex = cbo.SelectedIndex = -1;
            photoFile = null;
            picPhoto.Image = null;
        }

        /// <summary>
        /// The candidate number shown here is saved as both SerialNo and CandidateNumber. After a
        /// successful save, btnSave replaces it with the next number.
        /// </summary>
        public void SetDefaultValue(string CandidateNum, string SchoolCode, string EndDate)
        {
            lblCandidateNo.Text = CandidateNum;
            lblSchoolCode.Text = SchoolCode;
            lblEndDate.Text = EndDate;
        }

        private void btnPhoto_Click(object sender, EventArgs e)
        {
            // File.Exists is false for a null, empty or missing path, so the form stays unchanged
            // then.
            string file = Common.OpenFileAs("");
            if (!File.Exists(file))
                return;

            // The whole file is read into memory and scaled to the picture box size. A null result
            // means it was not a picture. photoFile is set only after success, so a rejected file
            // keeps the earlier photo.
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
            string name = txtCandidateName.Text.Trim();
            // One invariant dd/MM/yyyy string feeds the age check, the duplicate lookup and the
            // stored record, whatever the machine's culture.
            string dob = dtpDateOfBirth.Value.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture);
            string error = null;

            // Checks run in order and only the first failure is shown. For example, an empty name
            // with no photo reports only the name. The duplicate lookup runs only after every
            // local check passes.
            if (name == "")
                error = "Please enter the candidate's name";
            else if (cboSex.SelectedIndex < 0)
                error = "Please select the candidate's sex";
            else if (!Common.isValidAge(dob, MinimumAge))
                error = string.Format("The candidate must be at least {0} years old", MinimumAge);
            else if (cboChoice1.SelectedIndex < 0 || cboChoice2.SelectedIndex < 0 || cboChoice3.SelectedIndex < 0)
                error = "Please select the three schools of choice";
            else if (photoFile == null)
                error = "Please select the candidate's photo";
            else if (WCFDB.FetchCandidateByNameAndDOB(name, dob).Rows.Count > 0)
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
                c.CandidateName = name;
                c.DateOfBirth = dob;
                c.Sex = Common.GetGenderIdByName(cboSex.Text);
                c.Disability = (int)cboDisability.SelectedValue;
                // Chained assignment: both fields get the label text.
                c.SerialNo = c.CandidateNumber = lblCandidateNo.Text;
                c.RegDate = c.DateLastModified = DateTime.Now.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture);
                SchoolInfo choice1 = (SchoolInfo)cboChoice1.SelectedItem, choice2 = (SchoolInfo)cboChoice2.SelectedItem, choice3 = (SchoolInfo)cboChoice3.SelectedItem;
                c.SchoolOfChoice = choice1.SchoolCode;
                c.SchoolOfChoiceID = choice1.ID;
                c.SchoolOfChoice2 = choice2.SchoolCode;
                c.SchoolOfChoiceID2 = choice2.ID;
                c.SchoolOfChoice3 = choice3.SchoolCode;
                c.SchoolOfChoiceID3 = choice3.ID;
                int id;
                // The photo stream stays open only while the insert runs, and using closes it even
                // if the insert throws.
                using (FileStream photo = File.OpenRead(photoFile))
                {
                    id = Operations.FLTCandidateCA_Insert(c, photo);
                }

                // An ID of zero or less counts as failure. The form is left filled so the user can
                // try again.
                if (id <= 0)
                {
                    MessageBox.Show("Error occurred when saving the candidate", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                MessageBox.Show(string.Format("Candidate {0} has been registered", c.CandidateNumber), "Fresh Registration", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // The count is read after the insert, so it includes this candidate. The next
                // number is computed from TotalCount in the first row of the first table.
                DataSet totalcount = Operations.FLTCandidate_Count();
                RestoreForm();
                lblCandidateNo.Text = Operations.GetCandidateNumber(Common.GetIntegerValue(totalcount.Tables[0].Rows[0]["TotalCount"]));
            }
            catch (Exception ex)
            {
                // The failure is logged through ErrorMgt and the entered data is kept.
                ErrorMgt.WriteLog(ex);
                MessageBox.Show("Error occurred when saving the candidate", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Closing a non-modal form disposes it, so the next CreateFreshRegistration call
            // builds a fresh one.
            this.Close();
        }
    }
}
