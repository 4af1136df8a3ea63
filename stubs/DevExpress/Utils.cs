// Stand-in for the commercial DevExpress WinForms suite, which no package registry serves.
// It holds only the members the program uses.
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public enum DefaultBoolean
    {
        True,
        False
    }

    public enum HorzAlignment
    {
        Default
    }

    public class AppearanceOptions
    {
        private readonly AppearanceObject appearance;
        private bool useBackColor;
        private bool useFont;
        private bool useForeColor;

        internal AppearanceOptions(AppearanceObject appearance)
        {
            this.appearance = appearance;
        }

        public bool UseBackColor
        {
            get => useBackColor;
            set
            {
                useBackColor = value;
                appearance.Apply();
            }
        }

        public bool UseFont
        {
            get => useFont;
            set
            {
                useFont = value;
                appearance.Apply();
            }
        }

        public bool UseForeColor
        {
            get => useForeColor;
            set
            {
                useForeColor = value;
                appearance.Apply();
            }
        }
    }

    // As in DevExpress, setting a value also turns on its Use option. The values in use are
    // given to the owner control; an appearance without owner (a group caption) is read when
    // its owner paints.
    public class AppearanceObject
    {
        private readonly Control owner;
        private Color backColor;
        private Font font;
        private Color foreColor;

        public AppearanceObject(Control owner = null)
        {
            this.owner = owner;
            Options = new AppearanceOptions(this);
        }

        public AppearanceOptions Options { get; }

        public Color BackColor
        {
            get => backColor;
            set
            {
                backColor = value;
                Options.UseBackColor = true;
            }
        }

        public Font Font
        {
            get => font;
            set
            {
                font = value;
                Options.UseFont = true;
            }
        }

        public Color ForeColor
        {
            get => foreColor;
            set
            {
                foreColor = value;
                Options.UseForeColor = true;
            }
        }

        internal void Apply()
        {
            if (owner == null)
            {
                return;
            }
            if (Options.UseBackColor)
            {
                owner.BackColor = backColor;
            }
            if (Options.UseFont)
            {
                owner.Font = font;
            }
            if (Options.UseForeColor)
            {
                owner.ForeColor = foreColor;
            }
        }
    }
}
