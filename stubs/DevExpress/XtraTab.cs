// Stand-in for the commercial DevExpress WinForms suite, which no package registry serves.
// It holds only the members the program uses.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraTab
{
    public class XtraTabPage : Panel
    {
        private Image image;

        public Image Image
        {
            get => image;
            set
            {
                image = value;
                HeaderChanged();
            }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            HeaderChanged();
        }

        private void HeaderChanged()
        {
            (Parent as XtraTabControl)?.LayoutPages();
        }
    }

    public class XtraTabPageCollection
    {
        private readonly XtraTabControl owner;

        internal XtraTabPageCollection(XtraTabControl owner)
        {
            this.owner = owner;
        }

        public void AddRange(XtraTabPage[] pages)
        {
            owner.Controls.AddRange(pages);
        }
    }

    public class TabPageChangedEventArgs : EventArgs
    {
        public TabPageChangedEventArgs(XtraTabPage page)
        {
            Page = page;
        }

        public XtraTabPage Page { get; }
    }

    public delegate void TabPageChangedEventHandler(object sender, TabPageChangedEventArgs e);

    // The pages are its child controls; only the selected one is visible. A row of headers
    // (image and text of each page) above the pages selects a page on a click, unless
    // ShowTabHeader is False.
    public class XtraTabControl : Control, ISupportInitialize
    {
        private XtraTabPage selectedTabPage;
        private DefaultBoolean showTabHeader = DefaultBoolean.True;

        public XtraTabControl()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
            TabPages = new XtraTabPageCollection(this);
        }

        public event TabPageChangedEventHandler SelectedPageChanged;

        public XtraTabPageCollection TabPages { get; }

        /// <summary>
        /// Stored only. Painting and DisplayRectangle read just BorderStylePage, whereas in
        /// DevExpress this property sets the control's own border.
        /// </summary>
        public BorderStyles BorderStyle { get; set; } = BorderStyles.Flat;

        public BorderStyles BorderStylePage { get; set; } = BorderStyles.Flat;

        /// <summary>
        /// Stored only. DevExpress uses these to draw a focus frame on the selected header and to
        /// show header tooltips, which nothing here does.
        /// </summary>
        public DefaultBoolean ShowHeaderFocus { get; set; }

        public DefaultBoolean ShowToolTips { get; set; }

        public DefaultBoolean ShowTabHeader
        {
            get => showTabHeader;
            set
            {
                showTabHeader = value;
                LayoutPages();
            }
        }

        public XtraTabPage SelectedTabPage
        {
            get => selectedTabPage;
            set
            {
                if (value == selectedTabPage)
                {
                    return;
                }
                selectedTabPage = value;
                ShowSelectedPage();
                Invalidate();
                SelectedPageChanged?.Invoke(this, new TabPageChangedEventArgs(value));
            }
        }

        public override Rectangle DisplayRectangle
        {
            get
            {
                int header = Headers().Select(h => h.Value.Bottom).DefaultIfEmpty(0).Max();
                var area = new Rectangle(0, header, Width, Height - header);
                if (BorderStylePage != BorderStyles.NoBorder)
                {
                    area.Inflate(-1, -1);
                }
                return area;
            }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (selectedTabPage == null && e.Control is XtraTabPage page)
            {
                SelectedTabPage = page;
            }
            ShowSelectedPage();
            LayoutPages();
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            LayoutPages();
            base.OnLayout(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            foreach (KeyValuePair<XtraTabPage, Rectangle> header in Headers())
            {
                if (header.Value.Contains(e.Location))
                {
                    SelectedTabPage = header.Key;
                }
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            foreach (KeyValuePair<XtraTabPage, Rectangle> header in Headers())
            {
                Rectangle bounds = header.Value;
                e.Graphics.FillRectangle(header.Key == selectedTabPage ? SystemBrushes.Window : SystemBrushes.Control, bounds);
                e.Graphics.DrawRectangle(SystemPens.ControlDark, bounds.X, bounds.Y, bounds.Width - 1, bounds.Height - 1);
                int x = bounds.X + 4;
                Image image = header.Key.Image;
                if (image != null)
                {
                    e.Graphics.DrawImage(image, x, bounds.Y + (bounds.Height - image.Height) / 2, image.Width, image.Height);
                    x += image.Width + 2;
                }
                TextRenderer.DrawText(e.Graphics, header.Key.Text, Font, new Rectangle(x, bounds.Y, bounds.Right - x, bounds.Height),
                    ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
            }
            if (BorderStylePage != BorderStyles.NoBorder)
            {
                Rectangle area = DisplayRectangle;
                e.Graphics.DrawRectangle(SystemPens.ControlDark, area.X - 1, area.Y - 1, area.Width + 1, area.Height + 1);
            }
        }

        private IEnumerable<KeyValuePair<XtraTabPage, Rectangle>> Headers()
        {
            if (showTabHeader == DefaultBoolean.False)
            {
                yield break;
            }
            List<XtraTabPage> pages = Controls.OfType<XtraTabPage>().ToList();
            int height = pages.Select(p => p.Image?.Height ?? 0).DefaultIfEmpty(0).Max();
            height = Math.Max(height, Font.Height) + 8;
            int x = 0;
            foreach (XtraTabPage page in pages)
            {
                int width = TextRenderer.MeasureText(page.Text, Font).Width + (page.Image?.Width ?? 0) + 12;
                yield return new KeyValuePair<XtraTabPage, Rectangle>(page, new Rectangle(x, 0, width, height));
                x += width;
            }
        }

        internal void LayoutPages()
        {
            Rectangle area = DisplayRectangle;
            foreach (XtraTabPage page in Controls.OfType<XtraTabPage>())
            {
                page.Bounds = area;
            }
            Invalidate();
        }

        private void ShowSelectedPage()
        {
            foreach (XtraTabPage page in Controls.OfType<XtraTabPage>())
            {
                page.Visible = page == selectedTabPage;
            }
        }
    }
}
