// Stand-in for the commercial DevExpress WinForms suite, which no package registry serves.
// It holds only the members the program uses.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using ItemCheckEventArgs = DevExpress.XtraEditors.Controls.ItemCheckEventArgs;
using ItemCheckEventHandler = DevExpress.XtraEditors.Controls.ItemCheckEventHandler;

namespace DevExpress.XtraEditors
{
    public enum LabelAutoSizeMode
    {
        Vertical
    }

    public class XtraForm : Form
    {
    }

    public class XtraUserControl : UserControl
    {
        public XtraUserControl()
        {
            Appearance = new AppearanceObject(this);
        }

        public AppearanceObject Appearance { get; }
    }

    // Sizes itself to its text, as DevExpress does by default; Vertical keeps the width and
    // wraps the text, growing the height to fit.
    public class LabelControl : Label
    {
        private bool vertical;

        public LabelControl()
        {
            AutoSize = true;
            Appearance = new AppearanceObject(this);
        }

        public AppearanceObject Appearance { get; }

        public LabelAutoSizeMode AutoSizeMode
        {
            // The value is ignored. Any assignment turns on vertical fitting for good, whereas
            // DevExpress also offers other modes, such as None and Horizontal.
            set
            {
                vertical = true;
                AutoSize = false;
                FitHeight();
            }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            FitHeight();
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            FitHeight();
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            FitHeight();
        }

        private void FitHeight()
        {
            if (vertical)
            {
                Size text = TextRenderer.MeasureText(Text, Font, new Size(Width, int.MaxValue), TextFormatFlags.WordBreak);
                Height = Math.Max(text.Height, Font.Height) + Padding.Vertical;
            }
        }
    }

    public class PanelControl : Panel, ISupportInitialize
    {
        private BorderStyles borderStyle;

        public PanelControl()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            Appearance = new AppearanceObject(this);
        }

        public AppearanceObject Appearance { get; }

        public new BorderStyles BorderStyle
        {
            get => borderStyle;
            set
            {
                borderStyle = value;
                base.BorderStyle = value == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None
                    : value == BorderStyles.Flat ? System.Windows.Forms.BorderStyle.Fixed3D
                    : System.Windows.Forms.BorderStyle.FixedSingle;
            }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    // A panel with a caption bar; docked children fill the space below it.
    public class GroupControl : PanelControl
    {
        private const int CaptionHeight = 22;

        public GroupControl()
        {
            SetStyle(ControlStyles.ResizeRedraw, true);
            AppearanceCaption = new AppearanceObject();
        }

        public AppearanceObject AppearanceCaption { get; }

        public override Rectangle DisplayRectangle => new Rectangle(2, CaptionHeight + 2, Width - 4, Height - CaptionHeight - 4);

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var caption = new Rectangle(0, 0, Width - 1, CaptionHeight);
            e.Graphics.FillRectangle(SystemBrushes.ControlLight, caption);
            e.Graphics.DrawRectangle(SystemPens.ControlDark, caption);
            e.Graphics.DrawRectangle(SystemPens.ControlDark, 0, 0, Width - 1, Height - 1);
            Font font = AppearanceCaption.Options.UseFont && AppearanceCaption.Font != null ? AppearanceCaption.Font : Font;
            TextRenderer.DrawText(e.Graphics, Text, font, new Rectangle(6, 0, Width - 12, CaptionHeight), ForeColor,
                TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
        }
    }

    // Image placed before the text, as DevExpress draws it.
    public class SimpleButton : Button
    {
        public SimpleButton()
        {
            TextImageRelation = TextImageRelation.ImageBeforeText;
            Appearance = new AppearanceObject(this);
        }

        public AppearanceObject Appearance { get; }
    }

    public class RepositoryItemPictureEdit : ISupportInitialize
    {
        private readonly PictureEdit owner;
        private BorderStyles borderStyle;
        private PictureSizeMode sizeMode;

        internal RepositoryItemPictureEdit(PictureEdit owner)
        {
            this.owner = owner;
            Appearance = new AppearanceObject(owner);
        }

        public AppearanceObject Appearance { get; }

        /// <summary>
        /// Stored only. In DevExpress these decide whether the editor takes focus and shows its
        /// context menu, but here they change nothing.
        /// </summary>
        public bool AllowFocused { get; set; }

        public bool ShowMenu { get; set; }

        public BorderStyles BorderStyle
        {
            get => borderStyle;
            set
            {
                borderStyle = value;
                owner.BorderStyle = value == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None
                    : System.Windows.Forms.BorderStyle.FixedSingle;
            }
        }

        public PictureSizeMode SizeMode
        {
            get => sizeMode;
            set
            {
                sizeMode = value;
                // Squeeze becomes Zoom, which also enlarges small images. In DevExpress, Squeeze
                // shrinks only images larger than the editor and shows smaller ones at their own
                // size.
                owner.SizeMode = value == PictureSizeMode.Squeeze ? PictureBoxSizeMode.Zoom : PictureBoxSizeMode.Normal;
            }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    // EditValue is the shown image, given as an Image or as the bytes of one.
    public class PictureEdit : PictureBox
    {
        public PictureEdit()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            Properties = new RepositoryItemPictureEdit(this);
        }

        public RepositoryItemPictureEdit Properties { get; }

        public object EditValue
        {
            get => Image;
            set => Image = value is byte[] bytes ? Image.FromStream(new MemoryStream(bytes)) : value as Image;
        }
    }

    public class CheckedListBoxItem
    {
        private readonly CheckedListBoxControl owner;
        private readonly object value;
        private CheckState checkState;

        internal CheckedListBoxItem(CheckedListBoxControl owner, object value)
        {
            this.owner = owner;
            this.value = value;
        }

        public CheckState CheckState
        {
            get => checkState;
            set
            {
                if (checkState != value)
                {
                    checkState = value;
                    owner.OnItemChanged(this);
                }
            }
        }

        public override string ToString()
        {
            return value?.ToString() ?? string.Empty;
        }
    }

    public class CheckedListBoxItemCollection
    {
        private readonly CheckedListBoxControl owner;
        internal readonly List<CheckedListBoxItem> List = new List<CheckedListBoxItem>();

        internal CheckedListBoxItemCollection(CheckedListBoxControl owner)
        {
            this.owner = owner;
        }

        public int Count => List.Count;

        public CheckedListBoxItem this[int index] => List[index];

        public int Add(object value)
        {
            List.Add(new CheckedListBoxItem(owner, value));
            owner.Refill();
            return List.Count - 1;
        }
    }

    // Wraps a WinForms CheckedListBox that shows the items in SortOrder. Index in ItemCheck is the
    // item's index in Items; the event comes after the state has changed, as in DevExpress.
    public class CheckedListBoxControl : Control, ISupportInitialize
    {
        private readonly CheckedListBox list = new CheckedListBox { Dock = DockStyle.Fill, IntegralHeight = false };
        private SortOrder sortOrder;
        private bool updating;

        public CheckedListBoxControl()
        {
            Items = new CheckedListBoxItemCollection(this);
            list.ItemCheck += List_ItemCheck;
            Controls.Add(list);
        }

        public event ItemCheckEventHandler ItemCheck;

        public CheckedListBoxItemCollection Items { get; }

        public bool CheckOnClick
        {
            get => list.CheckOnClick;
            set => list.CheckOnClick = value;
        }

        public SortOrder SortOrder
        {
            get => sortOrder;
            set
            {
                sortOrder = value;
                Refill();
            }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        internal void Refill()
        {
            IEnumerable<CheckedListBoxItem> shown = Items.List;
            if (sortOrder == SortOrder.Ascending)
            {
                shown = shown.OrderBy(item => item.ToString(), StringComparer.CurrentCulture);
            }
            else if (sortOrder == SortOrder.Descending)
            {
                shown = shown.OrderByDescending(item => item.ToString(), StringComparer.CurrentCulture);
            }
            updating = true;
            list.BeginUpdate();
            list.Items.Clear();
            foreach (CheckedListBoxItem item in shown)
            {
                list.Items.Add(item, item.CheckState);
            }
            list.EndUpdate();
            updating = false;
        }

        internal void OnItemChanged(CheckedListBoxItem item)
        {
            int shownIndex = list.Items.IndexOf(item);
            if (shownIndex >= 0)
            {
                bool wasUpdating = updating;
                updating = true;
                list.SetItemCheckState(shownIndex, item.CheckState);
                updating = wasUpdating;
            }
            ItemCheck?.Invoke(this, new ItemCheckEventArgs(Items.List.IndexOf(item), item.CheckState));
        }

        // A click: the item takes the new state (its handlers may change it again) and the list
        // then shows the item's final state.
        private void List_ItemCheck(object sender, System.Windows.Forms.ItemCheckEventArgs e)
        {
            if (updating)
            {
                return;
            }
            var item = (CheckedListBoxItem)list.Items[e.Index];
            item.CheckState = e.NewValue;
            e.NewValue = item.CheckState;
        }
    }
}
