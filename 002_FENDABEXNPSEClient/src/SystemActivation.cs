using System;
using System.Windows.Forms;

namespace FENDABEX.NPSE.Client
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
