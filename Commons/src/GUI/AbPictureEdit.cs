using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;

namespace AbGUIElements
{
    /// <summary>
    /// Shows an image: Clip at its own size, centred and cut at the edges; Squeeze fitted in.
    /// </summary>
    public class AbPictureEdit : PictureBox
    {
        private PictureSizeMode sizeMode;

        public new PictureSizeMode SizeMode
        {
            get { return sizeMode; }
            set
            {
                sizeMode = value;
                base.SizeMode = value == PictureSizeMode.Squeeze ? PictureBoxSizeMode.Zoom : PictureBoxSizeMode.CenterImage;
            }
        }
    }
}
