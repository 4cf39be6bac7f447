using System;
using System.Windows.Forms;

namespace FENDABEX.CALTANOR.Client
{
    public partial class ManageExistingUser : Form
    {
        private static ManageExistingUser _form;

        public ManageExistingUser()
        {
            InitializeComponent();
        }

        public static ManageExistingUser CreateManageExistingUser(Form MdiParent)
        {
            if (_form == null || _form.IsDisposed)
            {
                _form = new ManageExistingUser();
                _form.MdiParent = MdiParent;
            }
            return _form;
        }

        public void FetchExistingInfo()
        {
        }
    }
}
