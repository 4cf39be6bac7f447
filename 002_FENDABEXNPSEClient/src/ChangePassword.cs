using System;
using System.Windows.Forms;

namespace FENDABEX.NPSE.Client
{
    public partial class ChangePassword : Form
    {
        private static ChangePassword _form;

        private Form1 _parent;

        public ChangePassword(Form1 parent)
        {
            InitializeComponent();
            _parent = parent;
            MdiParent = parent;
        }

        public static ChangePassword CreateForm(Form MdiParent)
        {
            if (_form == null || _form.IsDisposed)
            {
                _form = new ChangePassword((Form1)MdiParent);
                _form.MdiParent = MdiParent;
            }
            return _form;
        }
    }
}
