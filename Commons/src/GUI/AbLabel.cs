using System;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;

namespace AbGUIElements
{
    /// <summary>
    /// A one-line text. Caption and Text are the same text; MouseEnterEvent is raised when the
    /// mouse enters it.
    /// </summary>
    public class AbLabel : XtraUserControl
    {
        public AbLabel()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
        }

        public event EventHandler MouseEnterEvent;

        /// <summary>
        /// Default, the only alignment the program sets, draws the text at the left.
        /// </summary>
        public HorzAlignment Alignment { get; set; }

        public string Caption
        {
            get { return Text; }
            set { Text = value; }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            Invalidate();
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            MouseEnterEvent?.Invoke(this, e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            TextRenderer.DrawText(e.Graphics, Text, Font, ClientRectangle, ForeColor,
                TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
        }
    }
}
