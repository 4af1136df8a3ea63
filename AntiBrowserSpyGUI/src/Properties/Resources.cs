using System.Drawing;

namespace AntiBrowserSpy.GUI.Properties
{
    /// <summary>
    /// The images of the settings dialog and the Google page. One blank placeholder stands in for
    /// the maker's artwork; each read gives a new copy, as a designer resource class does.
    /// </summary>
    internal static class Resources
    {
        internal static Bitmap GoogleImage
        {
            get { return Blank(); }
        }

        internal static Bitmap Advanced
        {
            get { return Blank(); }
        }

        internal static Bitmap Fingerprinting
        {
            get { return Blank(); }
        }

        internal static Bitmap Prefetching
        {
            get { return Blank(); }
        }

        internal static Bitmap WebRtc
        {
            get { return Blank(); }
        }

        internal static Bitmap Tracking
        {
            get { return Blank(); }
        }

        internal static Bitmap Other
        {
            get { return Blank(); }
        }

        internal static Bitmap Apply
        {
            get { return Blank(); }
        }

        internal static Bitmap Blank()
        {
            return new Bitmap(typeof(Resources).Assembly.GetManifestResourceStream("blank.png"));
        }
    }
}

namespace AntiBrowserSpy.GUI.Icons.ContentProvider
{
    /// <summary>
    /// The ComputerBild Swiat logo of the home page (a blank placeholder).
    /// </summary>
    internal static class IconEntries
    {
        internal static Bitmap computerBildSwiat
        {
            get { return Properties.Resources.Blank(); }
        }
    }
}
