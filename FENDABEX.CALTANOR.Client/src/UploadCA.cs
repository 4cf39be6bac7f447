/*
 * A single-instance MDI child form: CreateForm reuses the open window and builds a new one only
 * when none exists or the last one was disposed.
 */
using System;
using System.Windows.Forms;

namespace FENDABEX.CALTANOR.Client
{
    public partial class UploadCA : Form
    {
        private static UploadCA _form;

        public UploadCA()
        {
            InitializeComponent();
        }

        public static UploadCA CreateForm(Form MdiParent)
        {
            if (_form == null || _form.IsDisposed)
            {
                _form = new UploadCA();
                _form.MdiParent = MdiParent;
            }
            return _form;
        }
    }
}
