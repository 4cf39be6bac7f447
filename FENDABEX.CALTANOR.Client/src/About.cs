/*
 * Shows the About window inside the given MDI parent, one instance at a time; OK closes it.
 */
using System;
using System.Windows.Forms;

namespace FENDABEX.CALTANOR.Client
{
    public partial class About : Form
    {
        private static About _form;

        public About()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Reuses the open window until it is disposed; the MDI parent is set only when a new one
        /// is made.
        /// </summary>
        public static About CreateAbout(Form MdiParent)
        {
            if (_form == null || _form.IsDisposed)
            {
                _form = new About();
                _form.MdiParent = MdiParent;
            }
            return _form;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
