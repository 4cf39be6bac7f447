/*
 * Checks the current password against the stored login, then saves the new one. The save handler
 * validates the two new entries and looks the user up by Form1.UserName with the old password. It
 * updates by Form1.UserID, then copies the new password into Form1.Password so the in-memory
 * session value matches the database.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace FENDABEX.CALTANOR.Client
{
    /// <summary>
    /// Changes the password of the user logged in (Form1.UserID, UserName) once the current one is
    /// given.
    /// </summary>
    public partial class ChangePassword : Form
    {
        private static ChangePassword _form;

        private Form1 _parent;

        public ChangePassword(Form1 parent)
        {
            InitializeComponent();
            _parent = parent;
            MdiParent = parent;
        }

        public static ChangePassword CreateForm(Form MdiParent)
        {
            if (_form == null || _form.IsDisposed)
            {
                // The cast needs the parent to be a Form1; any other form type throws here.
                _form = new ChangePassword((Form1)MdiParent);
                _form.MdiParent = MdiParent;
            }
            return _form;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // The comparison is exact and untrimmed, so spaces must match in both boxes; only the
            // new password must be non-empty.
            if (txtNewPassword.Text == "" || txtNewPassword.Text != txtConfirmPassword.Text)
            {
                MessageBox.Show("Please enter the new password and the same again to confirm it", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            try
            {
                DataSet login = LoginBll.FetchUser(Form1.UserName, txtOldPassword.Text);
                // A null set means the lookup failed, while an empty User table means the old
                // password did not match; each gets its own message.
                if (login == null || login.Tables["User"].Rows.Count == 0)
                {
                    MessageBox.Show(login == null ? "Error occurred when checking the password" : "The current password is incorrect", "Change Password", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // Only a return of exactly 1 counts as success; any other value is reported as a
                // failure.
                if (LoginBll.UserPassword_Update(Form1.UserID, txtNewPassword.Text) != 1)
                {
                    MessageBox.Show("Error occurred when changing the password", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                Form1.Password = txtNewPassword.Text;
                MessageBox.Show("The password has been changed", "Change Password", MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.Close();
            }
            catch (Exception ex)
            {
                ErrorMgt.WriteLog(ex);
                MessageBox.Show("Error occurred when changing the password", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
