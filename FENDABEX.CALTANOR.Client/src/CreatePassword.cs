/*
 * Creates a user account, refusing blank required fields, mismatched passwords and usernames
 * already taken. The save handler asks Operations whether the username exists and builds a
 * UsersInfo from the trimmed inputs and the two drop-down indexes. It saves the user through
 * Operations.CreatePassword. DisableRole, driven by the static fisrttimeuser flag, presets and may
 * lock the drop-downs.
 */
using System;
using System.Windows.Forms;

namespace FENDABEX.CALTANOR.Client
{
    /// <summary>
    /// Creates a user. The first user of the system is always an active administrator, so the
    /// role and status cannot be chosen then.
    /// </summary>
    public partial class CreatePassword : Form
    {
        private static CreatePassword _form;

        /// <summary>
        /// Read by DisableRole; nothing in this form sets it, so callers set it before that call.
        /// </summary>
        public static bool fisrttimeuser;

        public CreatePassword()
        {
            InitializeComponent();
        }

        public static CreatePassword CreateCreatePassword(Form MdiParent)
        {
            if (_form == null || _form.IsDisposed)
            {
                _form = new CreatePassword();
                _form.MdiParent = MdiParent;
            }
            return _form;
        }

        public void DisableRole()
        {
            // Index 0 is Administrator and Active in the designer lists, which btnSave_Click turns
            // into Role 1 and Status 1.
            cboRole.SelectedIndex = 0;
            cboStatus.SelectedIndex = 0;
            cboRole.Enabled = !fisrttimeuser;
            cboStatus.Enabled = !fisrttimeuser;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (txtFirstName.Text.Trim() == "" || txtLastName.Text.Trim() == "" || txtUsername.Text.Trim() == "" || txtPassword.Text == "")
            {
                MessageBox.Show("Please enter the first name, last name, username and password", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (txtPassword.Text != txtConfirmPassword.Text)
            {
                MessageBox.Show("The password and its confirmation do not match", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            try
            {
                UsersInfo existing = Operations.FLTUsers_FetchByUsername(txtUsername.Text.Trim());
                // A null result means the lookup failed; a non-zero ID means the name is taken, so
                // an ID of 0 is read as no match.
                if (existing == null || existing.ID != 0)
                {
                    MessageBox.Show(existing == null ? "Error occurred when checking the username" : "The username already exists. Please choose another one", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                UsersInfo user = new UsersInfo();
                user.FirstName = txtFirstName.Text.Trim();
                user.MiddleName = txtMiddleName.Text.Trim();
                user.LastName = txtLastName.Text.Trim();
                user.Username = txtUsername.Text.Trim();
                user.Password = txtPassword.Text;
                // Any other index maps to the second value: Data Capture gives Role 2 and Inactive
                // gives Status 0. An unset drop-down (index -1) also gives Role 2 and Status 0.
                user.Role = cboRole.SelectedIndex == 0 ? 1 : 2;
                user.Status = cboStatus.SelectedIndex == 0 ? 1 : 0;

                // Only -99 is treated as failure; any other return is reported as success.
                if (Operations.CreatePassword(user) == -99)
                {
                    MessageBox.Show("Error occurred when saving the user", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                MessageBox.Show("The user " + user.Username + " has been created", "New User", MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.Close();
            }
            catch (Exception ex)
            {
                ErrorMgt.WriteLog(ex);
                MessageBox.Show("Error occurred when saving the user", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
