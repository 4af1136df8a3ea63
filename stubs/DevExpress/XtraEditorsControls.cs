// Stand-in for the commercial DevExpress WinForms suite, which no package registry serves.
// It holds only the members the program uses.
using System;
using System.Windows.Forms;

namespace DevExpress.XtraEditors.Controls
{
    public enum BorderStyles
    {
        NoBorder,
        Flat,
        UltraFlat
    }

    public enum PictureSizeMode
    {
        Clip,
        Squeeze
    }

    public class ItemCheckEventArgs : EventArgs
    {
        public ItemCheckEventArgs(int index, CheckState state)
        {
            Index = index;
            State = state;
        }

        public int Index { get; }

        public CheckState State { get; }
    }

    public delegate void ItemCheckEventHandler(object sender, ItemCheckEventArgs e);
}
