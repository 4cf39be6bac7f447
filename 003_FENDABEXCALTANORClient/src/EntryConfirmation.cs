using System;
using System.Windows.Forms;

namespace FENDABEX.CALTANOR.Client
{
    public partial class EntryConfirmation : Form
    {
        private static EntryConfirmation _form;

        public EntryConfirmation()
        {
            InitializeComponent();
        }

        public static EntryConfirmation CreateEntryConfirmation(Form MdiParent)
        {
            if (_form == null || _form.IsDisposed)
            {
                _form = new EntryConfirmation();
                _form.MdiParent = MdiParent;
            }
            return _form;
        }
    }
}
