/*
 * Offers two actions on one shared MDI window: generating the confirmation of entries through
 * ReportGenerator and saving the entry sheet through Operations.PrintCertificate. Both calls take
 * the form's progress bar and status label so they can report progress here. Generation failures
 * are logged and shown to the user, while printing is judged only by the integer code it returns.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace FENDABEX.BECE.Client
{
    /// <summary>
    /// Writes the confirmation of entries (an HTML page in the Album folder) and prints the entry
    /// sheet PDF into a folder that PrintCertificate asks for.
    /// </summary>
    public partial class EntryConfirmation : Form
    {
        /// <summary>
        /// Single shared instance, recreated only after the previous window is disposed.
        /// </summary>
        private static EntryConfirmation _form;

        public EntryConfirmation()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The MDI parent is set only when a new window is created.
        /// </summary>
        public static EntryConfirmation CreateEntryConfirmation(Form MdiParent)
        {
            if (_form == null || _form.IsDisposed)
            {
                _form = new EntryConfirmation();
                _form.MdiParent = MdiParent;
            }
            return _form;
        }

        private void btnGenerate_Click(object sender, EventArgs e)
        {
            try
            {
                // The path goes into the status label before the page is opened, so the user can
                // still find the page when opening fails.
                string file = ReportGenerator.GenerateConfirmationOFEntry(progressBar1, lblStatus);
                lblStatus.Text = file;
                try
                {
                    Process.Start(file);
                }
                catch
                {
                    // No viewer for the page: its path stays in the label.
                }
            }
            catch (Exception ex)
            {
                // Details of the failure reach only the log; the user sees the generic message.
                ErrorMgt.WriteLog(ex);
                MessageBox.Show("Error occurred when generating the confirmation of entries", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            // Result codes: 1 means saved, 2 means no folder was chosen, 0 means no candidates;
            // any other value is a general failure.
            int result = Operations.PrintCertificate(progressBar1, lblStatus);
            if (result == 1)
                MessageBox.Show("The entry sheet has been saved", "Confirmation Entry Sheet", MessageBoxButtons.OK, MessageBoxIcon.Information);
            else if (result == 2)
                MessageBox.Show("Please select the folder to save the entry sheet in", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            else if (result == 0)
                MessageBox.Show("The registration system has no candidate record(s)", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            else
                MessageBox.Show("Error occurred when printing the entry sheet", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
