using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace FENDABEX.CALTANOR.Client
{
    /// <summary>
    /// Writes the admission notices (an HTML page in the Album folder) and shows it.
    /// </summary>
    public partial class AdmissionNotice : Form
    {
        private static AdmissionNotice _form;

        public AdmissionNotice()
        {
            InitializeComponent();
        }

        public static AdmissionNotice CreateAdmissionNotice(Form MdiParent)
        {
            if (_form == null || _form.IsDisposed)
            {
                _form = new AdmissionNotice();
                _form.MdiParent = MdiParent;
            }
            return _form;
        }

        private void btnGenerate_Click(object sender, EventArgs e)
        {
            try
            {
                string file = ReportGenerator.GenerateAdmissionNotice(progressBar1, lblStatus);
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
                MessageBox.Show("Error occurred when generating the admission notices", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
