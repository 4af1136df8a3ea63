using System;
using System.Collections.Generic;
using System.IO;
using Commons.Helper;

namespace Commons.DataManager.FileFinder
{
    public static class StaticFileFinder
    {
        /// <summary>
        /// Opens every file named fileName below the subfolder folder (e.g. "Mozilla\") of the
        /// user's application-data folders (ApplicationData, then LocalApplicationData). The caller
        /// closes the readers. Folders that cannot be read are skipped.
        /// </summary>
        public static List<StreamReader> OpenFile(string fileName, string folder)
        {
            var readers = new List<StreamReader>();
            string name = fileName.Trim('\\', '/');
            var roots = new List<string>();
            foreach (var specialFolder in new[] { "ApplicationData", "LocalApplicationData" })
            {
                string root = SpecialFolderPath.Resolve(specialFolder + "\\" + folder);
                if (root != null && !roots.Contains(root) && Directory.Exists(root))
                {
                    roots.Add(root);
                }
            }
            foreach (string root in roots)
            {
                try
                {
                    foreach (string file in Directory.GetFiles(root, name, SearchOption.AllDirectories))
                    {
                        try
                        {
                            readers.Add(new StreamReader(file));
                        }
                        catch (Exception ex)
                        {
                            Logger.LogExpectedException(ex);
                        }
                    }
                }
                catch (Exception ex)
                {
                    Logger.LogExpectedException(ex);
                }
            }
            return readers;
        }
    }
}
