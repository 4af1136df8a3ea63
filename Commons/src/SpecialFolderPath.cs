using System;
using System.IO;

namespace Commons.Helper
{
    /// <summary>
    /// Resolves paths written as "&lt;Environment.SpecialFolder name&gt;\relative\path", e.g.
    /// "ApplicationData\Mozilla\Firefox\Profiles", on this host ('\' or '/' between the parts).
    /// </summary>
    internal static class SpecialFolderPath
    {
        /// <summary>
        /// Returns null when the first part names no special folder or the folder has no path here.
        /// </summary>
        public static string Resolve(string path)
        {
            string[] parts = path.Split(new[] { '\\', '/' }, StringSplitOptions.RemoveEmptyEntries);
            Environment.SpecialFolder folder;
            if (parts.Length == 0 || !Enum.TryParse(parts[0], out folder) || !Enum.IsDefined(typeof(Environment.SpecialFolder), folder))
            {
                return null;
            }
            string result = Environment.GetFolderPath(folder);
            if (string.IsNullOrEmpty(result))
            {
                return null;
            }
            for (int i = 1; i < parts.Length; i++)
            {
                result = Path.Combine(result, parts[i]);
            }
            return result;
        }
    }
}
