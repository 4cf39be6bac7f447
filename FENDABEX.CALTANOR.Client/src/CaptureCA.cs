/*
 * A form with no behaviour beyond construction; CreateForm keeps one static instance and makes a
 * new one only when none is live.
 */
using System;
using System.Windows.Forms;

namespace FENDABEX.CALTANOR.Client
{
    public partial class CaptureCA : Form
    {
        private static CaptureCA _form;

        public CaptureCA()
        {
            InitializeComponent();
        }

        public static CaptureCA CreateForm(Form MdiParent)
        {
            if (_form == null || _form.IsDisposed)
            {
                _form = new CaptureCA();
                _form.MdiParent = MdiParent;
            }
            return _form;
        }
    }
}
