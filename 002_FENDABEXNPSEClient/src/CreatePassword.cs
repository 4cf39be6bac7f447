using System;
using System.Windows.Forms;

namespace FENDABEX.NPSE.Client
{
    public partial class CreatePassword : Form
    {
        private static CreatePassword _form;

        public static bool fisrttimeuser;

        public CreatePassword()
        {
            InitializeComponent();
        }

        public static CreatePassword CreateCreatePassword(Form MdiParent)
        {
            if (_form == null || _form.IsDisposed)
            {
                _form = new CreatePassword();
                _form.MdiParent = MdiParent;
            }
            return _form;
        }

        public void DisableRole()
        {
        }
    }
}
