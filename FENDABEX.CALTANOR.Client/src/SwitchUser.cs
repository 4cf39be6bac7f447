/*
 * Switches the signed-in user from inside the main window. The credentials are looked up, and the
 * user's ID, name, password and role are copied into static fields on Form1 and Constants. The
 * parent then rebuilds its menus through LoginAdmin or LoginUser, and the form closes. The same
 * parent is both the MDI parent and the target of those calls.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace FENDABEX.CALTANOR.Client
{
    /// <summary>
    /// Logs another user in; only an administrator (Role 1) gets the Admin menu.
    /// </summary>
    public partial class SwitchUser : Form
    {
        private Form1 _parent;

        public SwitchUser(Form1 parent)
        {
            InitializeComponent();
            _parent = parent;
            MdiParent = parent;
        }

        private void btnLogin_Click(object sender, EventArgs e)
        {
            try
            {
                // The username is trimmed but the password is passed as typed, so spaces around it
                // count. A null DataSet means the lookup failed, which is kept apart from an empty
                // User table, which means no matching account.
                DataSet login = LoginBll.FetchUser(txtUsername.Text.Trim(), txtPassword.Text);
                if (login == null)
                {
                    MessageBox.Show("Error occurred when logging in", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                if (login.Tables["User"].Rows.Count == 0)
                {
                    MessageBox.Show("Invalid username or password", "Switch User", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                DataRow user = login.Tables["User"].Rows[0];
                Form1.UserID = Common.GetIntegerValue(user["ID"]);
                Form1.UserName = user["Username"].ToString();
                Form1.Password = user["Password"].ToString();
                Constants.UserID = Form1.UserID;
                Constants.USerlevel = Common.GetIntegerValue(user["Role"]);

                // AdminID is written only on an admin login, so after switching to an ordinary
                // user it still holds the last administrator's ID.
                if (Constants.USerlevel == 1)
                {
                    Constants.AdminID = Form1.AdminID = Form1.UserID;
                    Form1.AdminLoggedIn = true;
                    _parent.LoginAdmin();
                }
                else
                {
                    Form1.AdminLoggedIn = false;
                    _parent.LoginUser();
                }

                _parent.WriteStripMessage("Logged in as " + Form1.UserName);
                this.Close();
            }
            catch (Exception ex)
            {
                ErrorMgt.WriteLog(ex);
                MessageBox.Show("Error occurred when logging in", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
