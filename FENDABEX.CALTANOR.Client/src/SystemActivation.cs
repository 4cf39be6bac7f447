/*
 * Activates this client for a school in three steps. The fields are checked, the service is called
 * with the school code, the token and the fixed product name "CALTANOR", and the returned school
 * details are saved locally with the chosen backup folder. The form closes and asks the parent to
 * start the application only when both the service and the local insert succeed.
 */
using System;
using System.Windows.Forms;
using FENDABEX.CALTANOR.Client.ProxyClient;

namespace FENDABEX.CALTANOR.Client
{
    /// <summary>
    /// Activates the client for a school: the service checks the school code and security token,
    /// and the school is stored with the folder its backups go to.
    /// </summary>
    public partial class SystemActivation : Form
    {
        private Form1 _parent;

        public SystemActivation(Form1 parent)
        {
            InitializeComponent();
            _parent = parent;
            MdiParent = parent;
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            // An empty string from the folder dialog leaves any earlier path in the box.
            string folder = Common.BrowseFolder();
            if (folder != "")
                txtBackupPath.Text = folder;
        }

        private void btnActivate_Click(object sender, EventArgs e)
        {
            if (txtSchoolCode.Text.Trim() == "" || txtToken.Text.Trim() == "" || txtBackupPath.Text.Trim() == "")
            {
                MessageBox.Show("Please enter the school code, the security token and the backup folder", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            try
            {
                ProxyClient.SchoolInfo reply;
                // The proxy is disposed as soon as the reply is in hand, before the local database
                // is touched.
                using (FENDABEXServiceClient proxy = new FENDABEXServiceClient())
                {
                    reply = proxy.SystemActivation(txtSchoolCode.Text.Trim(), txtToken.Text.Trim(), "CALTANOR");
                }

                // Any response code other than "000" shows the service's own message, and nothing
                // is stored.
                if (reply.ResponseCode != "000")
                {
                    MessageBox.Show(reply.ResponseMessage, "System Activation", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // The insert returns 1 on success; any other value, such as -99 after a logged
                // database error, stops here with the form still open.
                if (SystemActivationBll.InsertSchoolInfo(txtBackupPath.Text.Trim(), reply.SchoolCode, reply.SchoolName, reply.SchoolType, reply.SecurityToken, reply.RegionID, reply.Status) != 1)
                {
                    MessageBox.Show("Error occurred when saving the school record", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                MessageBox.Show("The system has been activated for " + reply.SchoolName, "System Activation", MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.Close();
                _parent.LunchApp();
            }
            catch (Exception ex)
            {
                ErrorMgt.WriteLog(ex);
                MessageBox.Show("Error occurred when activating the system. You need internet access to run this module!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
