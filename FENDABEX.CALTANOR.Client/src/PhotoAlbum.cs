using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace FENDABEX.CALTANOR.Client
{
    /// <summary>
    /// Writes the photo album (an HTML page in the Album folder) and shows it.
    /// </summary>
    public partial class PhotoAlbum : Form
    {
        private static PhotoAlbum _form;

        public PhotoAlbum()
        {
            InitializeComponent();
        }

        public static PhotoAlbum CreatePhotoAlbum(Form MdiParent)
        {
            if (_form == null || _form.IsDisposed)
            {
                _form = new PhotoAlbum();
                _form.MdiParent = MdiParent;
            }
            return _form;
        }

        private void btnGenerate_Click(object sender, EventArgs e)
        {
            try
            {
                string file = ReportGenerator.GeneratePhotoAlbum(progressBar1, lblStatus);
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
                MessageBox.Show("Error occurred when generating the photo album", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
