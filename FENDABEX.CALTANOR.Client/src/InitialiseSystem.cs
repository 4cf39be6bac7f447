/*
 * A static field keeps one live instance of this form. It shows the locally stored session beside
 * the one the service reports, and enables Initialise only when the service answered. Initialise
 * asks for confirmation and runs the deletes. On success it closes itself and restarts the main
 * window's start-up through Form1.
 */
using System;
using System.Windows.Forms;
using FENDABEX.CALTANOR.Client.ProxyClient;

namespace FENDABEX.CALTANOR.Client
{
    /// <summary>
    /// Starts a new registration session: once the user confirms, the candidates, their subjects and
    /// CA scores, the master list, the subjects and settings of the current
    /// session are deleted, and Update System Settings then downloads the service's current session.
    /// </summary>
    public partial class InitialiseSystem : Form
    {
        private static InitialiseSystem _form;

        public InitialiseSystem()
        {
            InitializeComponent();
        }

        public static InitialiseSystem CreateInitialiseSystem(Form MdiParent)
        {
            // A closed form is disposed, so a new one is built; otherwise the existing one is
            // returned with its original MdiParent.
            if (_form == null || _form.IsDisposed)
            {
                _form = new InitialiseSystem();
                _form.MdiParent = MdiParent;
            }
            return _form;
        }

        private void InitialiseSystem_Load(object sender, EventArgs e)
        {
            SystemSettingsInfo settings = Operations.FLTSystemSettings_Fetch(null);
            // No stored settings leaves the current session blank.
            lblCurrentSession.Text = (settings == null) ? "" : settings.Session;
            try
            {
                using (FENDABEXServiceClient proxy = new FENDABEXServiceClient())
                {
                    lblNewSession.Text = proxy.GetCurrentSession().CurrentCALTANORSession;
                }
                btnInitialise.Enabled = true;
            }
            catch (Exception ex)
            {
                ErrorMgt.WriteLog(ex);
                btnInitialise.Enabled = false;
                MessageBox.Show("Unable to reach the registration service. You need internet access to run this module!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnInitialise_Click(object sender, EventArgs e)
        {
            string msg = string.Format("All candidates, CA scores, subjects and settings of the current session will be deleted to start the {0} registration session. Do you want to continue?", lblNewSession.Text);
            if (MessageBox.Show(msg, "Initialise Registration Session", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes)
                return;

            // Array initialisers run left to right, so the six deletes go in this order, with CA
            // scores and candidate subjects before the candidates. All of them run even when an
            // earlier one returns -99.
            int[] results = { WCFDB.CandidateCA_DeleteAll(null), WCFDB.CandidateSubject_DeleteAll(null), WCFDB.Candidates_DeleteAll(null),
                WCFDB.FLTCandidateMaster_Delete(null), WCFDB.Subject_DeleteAll(null), WCFDB.Settings_DeleteAll(null) };
            // -99 marks a failed delete; one failure is enough to stop before the restart, though
            // the other deletes have already run.
            if (Array.IndexOf(results, -99) >= 0)
            {
                MessageBox.Show("Error occurred when initialising the registration session", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            MessageBox.Show("The registration session has been initialised. Update System Settings will now download the new session's settings.", "Initialise Registration Session", MessageBoxButtons.OK, MessageBoxIcon.Information);
            // The parent is read before Close so it is still at hand for the restart.
            Form1 main = (Form1)this.MdiParent;
            this.Close();
            Form1.Activation = false;
            main.LunchApp();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
