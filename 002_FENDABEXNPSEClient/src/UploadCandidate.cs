using System;
using System.Windows.Forms;

namespace FENDABEX.NPSE.Client
{
    public partial class UploadCandidate : Form
    {
        private static UploadCandidate _form;

        public UploadCandidate()
        {
            InitializeComponent();
        }

        public static UploadCandidate CreateForm(Form MdiParent)
        {
            if (_form == null || _form.IsDisposed)
            {
                _form = new UploadCandidate();
                _form.MdiParent = MdiParent;
            }
            return _form;
        }
    }
}
