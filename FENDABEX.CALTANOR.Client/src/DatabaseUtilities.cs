/*
 * Runs backup and restore from two buttons and turns their results into messages. Backup gets a
 * file path or null from ZipUtility.BackupDB. Restore passes the picked file, the progress bar and
 * the status label to Operations.RestoreDatabase. That call reports progress through the bar and
 * label and returns 1 or a negative code.
 */
using System;
using System.Windows.Forms;

namespace FENDABEX.CALTANOR.Client
{
    /// <summary>
    /// Backs up the database and the candidate photos into the school's backup folder, and restores
    /// them from a backup the user picks.
    /// </summary>
    public partial class DatabaseUtilities : Form
    {
        private static DatabaseUtilities _form;

        public DatabaseUtilities()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Reuses the live instance; the MDI parent is set only when a new form is made.
        /// </summary>
        public static DatabaseUtilities CreateDatabaseUtilities(Form MdiParent)
        {
            if (_form == null || _form.IsDisposed)
            {
                _form = new DatabaseUtilities();
                _form.MdiParent = MdiParent;
            }
            return _form;
        }

        private void btnBackup_Click(object sender, EventArgs e)
        {
            string file = ZipUtility.BackupDB();
            if (file == null)
                MessageBox.Show("Error occurred when backing up the database", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            else
                MessageBox.Show("The database has been backed up to " + file, "Database Backup", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void btnRestore_Click(object sender, EventArgs e)
        {
            string file = Common.OpenFileAs("");
            if (file == null)
                return; // no file was picked

            // Any result other than 1 is a failure, and RestoreError turns its code into text.
            int result = Operations.RestoreDatabase(progressBar1, lblStatus, file);
            if (result == 1)
                MessageBox.Show("The database and the candidate photos have been restored", "Database Restore", MessageBoxButtons.OK, MessageBoxIcon.Information);
            else
                MessageBox.Show(RestoreError(result), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Maps restore codes to messages. For example, -600 gives the no-photos text, and any code
        /// not listed, such as -200, falls to the generic message.
        /// </summary>
        private static string RestoreError(int result)
        {
            switch (result)
            {
                case -500: return "The selected file is not a backup: it holds no IXDATO_CALTANOR.mdb";
                case -600: return "The selected backup holds no candidate photos";
                case -100: return "Unable to open the backup's database";
                case -300: return "The backup or the candidates in the current database are not of the current registration session";
                case -400: return "Unable to restore the database";
                case -700: return "Unable to restore the candidate photos";
                default: return "Error occurred when restoring the database";
            }
        }
    }
}
