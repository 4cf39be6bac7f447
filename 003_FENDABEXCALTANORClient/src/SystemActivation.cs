using System;
using System.Windows.Forms;

namespace FENDABEX.CALTANOR.Client
{
    public partial class SystemActivation : Form
    {
        private Form1 _parent;

        public SystemActivation(Form1 parent)
        {
            InitializeComponent();
            _parent = parent;
            MdiParent = parent;
        }
    }
}
