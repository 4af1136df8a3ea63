using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Commons.GUI
{
    /// <summary>
    /// A dialog's headline: the image at the left, the text in large bold type beside it and a
    /// line below.
    /// </summary>
    public class HeadlineControl : XtraUserControl
    {
        private string headlineText;
        private Image image;

        public HeadlineControl()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
        }

        public string HeadlineText
        {
            get { return headlineText; }
            set
            {
                headlineText = value;
                Invalidate();
            }
        }

        public Image Image
        {
            get { return image; }
            set
            {
                image = value;
                Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int left = 0;
            if (image != null && image.Height > 0)
            {
                // Scaled to the control's height, keeping its proportions.
                int height = Height - 4;
                int width = image.Width * height / image.Height;
                e.Graphics.DrawImage(image, new Rectangle(0, 1, width, height));
                left = width + 8;
            }
            using (Font font = new Font(Font.FontFamily, Font.Size * 1.8f, FontStyle.Bold))
            {
                TextRenderer.DrawText(e.Graphics, headlineText, font, new Rectangle(left, 0, Width - left, Height - 2),
                    ForeColor, TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
            }
            e.Graphics.DrawLine(SystemPens.ControlDark, left, Height - 1, Width, Height - 1);
        }
    }
}
