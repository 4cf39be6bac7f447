using System;
using System.Windows.Forms;

namespace FENDABEX.NPSE.Client
{
    public partial class ModifyRegistration : Form
    {
        private static ModifyRegistration _form;

        public ModifyRegistration()
        {
            InitializeComponent();
        }

        public static ModifyRegistration CreateModifyRegistration(Form MdiParent)
        {
            if (_form == null || _form.IsDisposed)
            {
                _form = new ModifyRegistration();
                _form.MdiParent = MdiParent;
            }
            return _form;
        }

        public void SetDefaultValue(string CandidateNum, string SchoolCode, string EndDate)
        {
        }
    }
}
