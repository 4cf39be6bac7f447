using System;
using System.Windows.Forms;

namespace FENDABEX.NPSE.Client
{
    public partial class PhotoAlbum : Form
    {
        private static PhotoAlbum _form;

        public PhotoAlbum()
        {
            InitializeComponent();
        }

        public static PhotoAlbum CreatePhotoAlbum(Form MdiParent)
        {
            if (_form == null || _form.IsDisposed)
            {
                _form = new PhotoAlbum();
                _form.MdiParent = MdiParent;
            }
            return _form;
        }
    }
}
