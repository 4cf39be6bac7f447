/*
 * Keeps one IncompleteCA form: CreateForm reuses the stored instance unless it is missing or
 * disposed, and sets the MDI parent only on a newly built one.
 */
using System;
using System.Windows.Forms;

namespace FENDABEX.CALTANOR.Client
{
    public partial class IncompleteCA : Form
    {
        private static IncompleteCA _form;

        public IncompleteCA()
        {
            InitializeComponent();
        }

        public static IncompleteCA CreateForm(Form MdiParent)
        {
            if (_form == null || _form.IsDisposed)
            {
                _form = new IncompleteCA();
                _form.MdiParent = MdiParent;
            }
            return _form;
        }
    }
}
