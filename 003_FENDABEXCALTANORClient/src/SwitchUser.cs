using System;
using System.Windows.Forms;

namespace FENDABEX.CALTANOR.Client
{
    public partial class SwitchUser : Form
    {
        private Form1 _parent;

        public SwitchUser(Form1 parent)
        {
            InitializeComponent();
            _parent = parent;
            MdiParent = parent;
        }
    }
}
