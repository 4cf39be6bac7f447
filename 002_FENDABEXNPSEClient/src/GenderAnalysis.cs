using System;
using System.Windows.Forms;

namespace FENDABEX.NPSE.Client
{
    public partial class GenderAnalysis : Form
    {
        private static GenderAnalysis _form;

        public GenderAnalysis()
        {
            InitializeComponent();
        }

        public static GenderAnalysis CreateForm(Form MdiParent)
        {
            if (_form == null || _form.IsDisposed)
            {
                _form = new GenderAnalysis();
                _form.MdiParent = MdiParent;
            }
            return _form;
        }
    }
}
