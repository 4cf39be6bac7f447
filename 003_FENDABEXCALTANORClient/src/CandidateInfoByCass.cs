using System;
using System.Windows.Forms;

namespace FENDABEX.CALTANOR.Client
{
    public partial class CandidateInfoByCass : Form
    {
        private static CandidateInfoByCass _form;

        public CandidateInfoByCass()
        {
            InitializeComponent();
        }

        public static CandidateInfoByCass CreateForm(Form MdiParent)
        {
            if (_form == null || _form.IsDisposed)
            {
                _form = new CandidateInfoByCass();
                _form.MdiParent = MdiParent;
            }
            return _form;
        }
    }
}
