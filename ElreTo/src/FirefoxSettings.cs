using System;
using System.Collections.Generic;
using System.IO;

/// <summary>
/// The toolbar's preferences in every Firefox profile (ApplicationData\Mozilla\Firefox\Profiles\
/// &lt;profile&gt;\prefs.js), as lines user_pref("name", true); every other line is kept.
/// </summary>
internal static class FirefoxSettings
{
    private static string[] GetPrefsFiles()
    {
        string profiles = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Mozilla", "Firefox", "Profiles");
        if (!Directory.Exists(profiles))
        {
            return new string[0];
        }
        string[] profileFolders = Directory.GetDirectories(profiles);
        for (int i = 0; i < profileFolders.Length; i++)
        {
            profileFolders[i] = Path.Combine(profileFolders[i], "prefs.js");
        }
        return profileFolders;
    }

    private static string Prefix(string name)
    {
        return "user_pref(\"" + name + "\",";
    }

    public static void SetEnabled(string name, bool enabled)
    {
        foreach (string file in GetPrefsFiles())
        {
            var lines = new List<string>();
            if (File.Exists(file))
            {
                lines.AddRange(File.ReadAllLines(file));
                lines.RemoveAll(line => line.Trim().StartsWith(Prefix(name), StringComparison.Ordinal));
            }
            lines.Add(Prefix(name) + (enabled ? " true);" : " false);"));
            File.WriteAllLines(file, lines);
        }
    }

    /// <summary>
    /// True when a profile holds the preference set to true.
    /// </summary>
    public static bool IsEnabled(string name)
    {
        foreach (string file in GetPrefsFiles())
        {
            if (!File.Exists(file))
            {
                continue;
            }
            foreach (string line in File.ReadAllLines(file))
            {
                string text = line.Trim();
                if (text.StartsWith(Prefix(name), StringComparison.Ordinal) &&
                    text.Substring(Prefix(name).Length).Trim() == "true);")
                {
                    return true;
                }
            }
        }
        return false;
    }
}
