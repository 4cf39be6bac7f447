using System;
using System.Windows.Forms;

namespace FENDABEX.CALTANOR.Client
{
    public partial class BulkApplicantUpload : Form
    {
        private static BulkApplicantUpload _form;

        public BulkApplicantUpload()
        {
            InitializeComponent();
        }

        public static BulkApplicantUpload CreateForm(Form MdiParent)
        {
            if (_form == null || _form.IsDisposed)
            {
                _form = new BulkApplicantUpload();
                _form.MdiParent = MdiParent;
            }
            return _form;
        }
    }
}
