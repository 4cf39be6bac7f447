using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace FENDABEX.CALTANOR.Client
{
    /// <summary>
    /// Writes the confirmation of entries (an HTML page in the Album folder) and shows it.
    /// </summary>
    public partial class EntryConfirmation : Form
    {
        private static EntryConfirmation _form;

        public EntryConfirmation()
        {
            InitializeComponent();
        }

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
                ErrorMgt.WriteLog(ex);
                MessageBox.Show("Error occurred when generating the confirmation of entries", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
