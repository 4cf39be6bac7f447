using System;
using System.Windows.Forms;

namespace FENDABEX.CALTANOR.Client
{
    public partial class InitialiseSystem : Form
    {
        private static InitialiseSystem _form;

        public InitialiseSystem()
        {
            InitializeComponent();
        }

        public static InitialiseSystem CreateInitialiseSystem(Form MdiParent)
        {
            if (_form == null || _form.IsDisposed)
            {
                _form = new InitialiseSystem();
                _form.MdiParent = MdiParent;
            }
            return _form;
        }
    }
}
