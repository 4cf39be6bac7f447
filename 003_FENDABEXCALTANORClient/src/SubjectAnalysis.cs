using System;
using System.Windows.Forms;

namespace FENDABEX.CALTANOR.Client
{
    public partial class SubjectAnalysis : Form
    {
        private static SubjectAnalysis _form;

        public SubjectAnalysis()
        {
            InitializeComponent();
        }

        public static SubjectAnalysis CreateForm(Form MdiParent)
        {
            if (_form == null || _form.IsDisposed)
            {
                _form = new SubjectAnalysis();
                _form.MdiParent = MdiParent;
            }
            return _form;
        }
    }
}
