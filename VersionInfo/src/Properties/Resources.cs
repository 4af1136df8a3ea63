namespace VersionInfo.Properties
{
    internal static class Resources
    {
        internal static string NotAvailable
        {
            get { return "Not available"; }
        }
    }
}
