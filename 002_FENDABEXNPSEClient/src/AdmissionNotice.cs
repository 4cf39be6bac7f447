using System;
using System.Windows.Forms;

namespace FENDABEX.NPSE.Client
{
    public partial class AdmissionNotice : Form
    {
        private static AdmissionNotice _form;

        public AdmissionNotice()
        {
            InitializeComponent();
        }

        public static AdmissionNotice CreateAdmissionNotice(Form MdiParent)
        {
            if (_form == null || _form.IsDisposed)
            {
                _form = new AdmissionNotice();
                _form.MdiParent = MdiParent;
            }
            return _form;
        }
    }
}
