using System;
using System.Windows.Forms;

namespace FENDABEX.NPSE.Client
{
    public partial class DatabaseUtilities : Form
    {
        private static DatabaseUtilities _form;

        public DatabaseUtilities()
        {
            InitializeComponent();
        }

        public static DatabaseUtilities CreateDatabaseUtilities(Form MdiParent)
        {
            if (_form == null || _form.IsDisposed)
            {
                _form = new DatabaseUtilities();
                _form.MdiParent = MdiParent;
            }
            return _form;
        }
    }
}
