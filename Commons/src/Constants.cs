namespace Ags.Commons
{
    public static class Constants
    {
        public static string ApplicationName
        {
            get { return "AntiBrowserSpy"; }
        }
    }
}
