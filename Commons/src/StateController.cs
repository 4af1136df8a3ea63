using System;
using System.Collections.Generic;
using System.IO;
using Commons.Helper;

namespace Commons.AbsStates
{
    /// <summary>
    /// Performs named actions from a state file. The file is text (UTF-8), one step per line:
    ///     &lt;action name&gt;=delete &lt;special folder name&gt;\relative\path
    /// e.g. "ss_delete_cookies=delete LocalApplicationData\Microsoft\Silverlight\is". An action
    /// may have several lines, performed in order. "delete" removes the file or the folder (with
    /// all it holds) if it exists; the path must name something below the special folder.
    /// Empty lines and lines starting with '#' are skipped.
    /// </summary>
    public class StateController
    {
        private readonly Dictionary<string, List<string>> _actions = new Dictionary<string, List<string>>();

        public StateController(string stateFile)
        {
            foreach (string rawLine in File.ReadAllLines(stateFile))
            {
                string line = rawLine.Trim();
                if (line.Length == 0 || line.StartsWith("#", StringComparison.Ordinal))
                {
                    continue;
                }
                int separator = line.IndexOf('=');
                if (separator <= 0 || !line.Substring(separator + 1).StartsWith("delete ", StringComparison.Ordinal))
                {
                    throw new FormatException("Not a step of the form 'name=delete path': " + line);
                }
                string name = line.Substring(0, separator).Trim();
                if (!_actions.ContainsKey(name))
                {
                    _actions[name] = new List<string>();
                }
                _actions[name].Add(line.Substring(separator + 1 + "delete ".Length).Trim());
            }
        }

        public void PerformAction(string actionName)
        {
            List<string> paths;
            if (!_actions.TryGetValue(actionName, out paths))
            {
                throw new ArgumentException("The state file has no action " + actionName, "actionName");
            }
            foreach (string path in paths)
            {
                string[] parts = path.Split(new[] { '\\', '/' }, StringSplitOptions.RemoveEmptyEntries);
                if (parts.Length < 2 || Array.Exists(parts, p => p == "." || p == ".."))
                {
                    throw new FormatException("Not a path below a special folder: " + path);
                }
                string fullPath = SpecialFolderPath.Resolve(path);
                if (fullPath == null)
                {
                    // a folder name unknown here, or a folder this host does not have
                    Logger.LogError("No special folder for " + path);
                    continue;
                }
                if (Directory.Exists(fullPath))
                {
                    Directory.Delete(fullPath, true);
                }
                else if (File.Exists(fullPath))
                {
                    File.Delete(fullPath);
                }
            }
        }
    }
}
