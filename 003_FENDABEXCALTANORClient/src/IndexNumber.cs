using System;
using System.Windows.Forms;

namespace FENDABEX.CALTANOR.Client
{
    public partial class IndexNumber : Form
    {
        private Form1 _parent;

        public IndexNumber(Form1 parent)
        {
            InitializeComponent();
            _parent = parent;
            MdiParent = parent;
        }
    }
}
