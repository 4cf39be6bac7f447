using System;
using System.Windows.Forms;

namespace FENDABEX.CALTANOR.Client
{
    public partial class SystemSettings : Form
    {
        private static SystemSettings _form;

        public SystemSettings()
        {
            InitializeComponent();
        }

        public static SystemSettings CreateForm(Form MdiParent)
        {
            if (_form == null || _form.IsDisposed)
            {
                _form = new SystemSettings();
                _form.MdiParent = MdiParent;
            }
            return _form;
        }
    }
}
