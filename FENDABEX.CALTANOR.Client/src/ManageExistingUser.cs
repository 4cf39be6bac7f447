/*
 * A static field keeps one live instance of this form. FetchExistingInfo binds the grid to the
 * UsersInfo list, and picking a row copies that object into the fields. Save checks the fields and
 * the username, writes them back into the same object, saves it through Operations.ManageUsers and
 * rebinds. Within this form FetchExistingInfo runs only after a save, so whoever opens the form
 * fills the grid first.
 */
using System;
using System.Windows.Forms;

namespace FENDABEX.CALTANOR.Client
{
    /// <summary>
    /// Lists the users; the one picked in the list is edited below it and saved.
    /// </summary>
    public partial class ManageExistingUser : Form
    {
        private static ManageExistingUser _form;

        public ManageExistingUser()
        {
            InitializeComponent();
        }

        public static ManageExistingUser CreateManageExistingUser(Form MdiParent)
        {
            if (_form == null || _form.IsDisposed)
            {
                _form = new ManageExistingUser();
                _form.MdiParent = MdiParent;
            }
            return _form;
        }

        public void FetchExistingInfo()
        {
            // Only the four designer columns show, each bound to a UsersInfo property by
            // DataPropertyName.
            dgvUsers.AutoGenerateColumns = false;
            dgvUsers.DataSource = Operations.FLTUsers_Fetch(0);
        }

        private void dgvUsers_SelectionChanged(object sender, EventArgs e)
        {
            // With no current row, or a bound item that isn't UsersInfo, the fields keep what they
            // showed before.
            UsersInfo user = dgvUsers.CurrentRow == null ? null : dgvUsers.CurrentRow.DataBoundItem as UsersInfo;
            if (user == null)
                return;

            txtFirstName.Text = user.FirstName;
            txtMiddleName.Text = user.MiddleName;
            txtLastName.Text = user.LastName;
            txtUsername.Text = user.Username;
            txtPassword.Text = user.Password;
            // Role 1 selects Administrator and any other value Data Capture; Status 1 selects
            // Active and any other value Inactive.
            cboRole.SelectedIndex = user.Role == 1 ? 0 : 1;
            cboStatus.SelectedIndex = user.Status == 1 ? 0 : 1;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            UsersInfo user = dgvUsers.CurrentRow == null ? null : dgvUsers.CurrentRow.DataBoundItem as UsersInfo;
            // Middle name may be blank; the password is checked and saved untrimmed.
            if (user == null || txtFirstName.Text.Trim() == "" || txtLastName.Text.Trim() == "" || txtUsername.Text.Trim() == "" || txtPassword.Text == "")
            {
                MessageBox.Show("Please select a user and enter the first name, last name, username and password", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            try
            {
                UsersInfo existing = Operations.FLTUsers_FetchByUsername(txtUsername.Text.Trim());
                // A null result is a failed lookup. ID 0 means the name is free, and the user's
                // own ID means the name is unchanged. Renaming user 5 to a name held by user 7 is
                // refused.
                if (existing == null || (existing.ID != 0 && existing.ID != user.ID))
                {
                    MessageBox.Show(existing == null ? "Error occurred when checking the username" : "The username already exists. Please choose another one", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                user.FirstName = txtFirstName.Text.Trim();
                user.MiddleName = txtMiddleName.Text.Trim();
                user.LastName = txtLastName.Text.Trim();
                user.Username = txtUsername.Text.Trim();
                user.Password = txtPassword.Text;
                // This reverses the mapping used on load: a user stored with Role 3 loads as Data
                // Capture and is saved back as 2.
                user.Role = cboRole.SelectedIndex == 0 ? 1 : 2;
                user.Status = cboStatus.SelectedIndex == 0 ? 1 : 0;

                if (Operations.ManageUsers(user) != 1)
                {
                    MessageBox.Show("Error occurred when saving the user", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                MessageBox.Show("The user " + user.Username + " has been saved", "Existing User", MessageBoxButtons.OK, MessageBoxIcon.Information);
                FetchExistingInfo();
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
