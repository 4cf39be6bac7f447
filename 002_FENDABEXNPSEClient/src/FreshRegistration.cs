using System;
using System.Windows.Forms;

namespace FENDABEX.NPSE.Client
{
    public partial class FreshRegistration : Form
    {
        private static FreshRegistration _form;

        public FreshRegistration()
        {
            InitializeComponent();
        }

        public static FreshRegistration CreateFreshRegistration(Form MdiParent)
        {
            if (_form == null || _form.IsDisposed)
            {
                _form = new FreshRegistration();
                _form.MdiParent = MdiParent;
            }
            return _form;
        }

        public void RestoreForm()
        {
        }

        public void SetDefaultValue(string CandidateNum, string SchoolCode, string EndDate)
        {
        }
    }
}
