/*
 * Supplies version and affiliate data, purchase links and installed browser versions to the rest
 * of the program through static members. The affiliate id is read once from a file beside the
 * executable, and a user setting can override it. GetBuyURL loads a key/value file into a shared
 * dictionary on first use, then picks a link by license, application name and culture, and appends
 * the affiliate id. ReadInfFile and GetBugReportManager share one lazily created bug reporter. The
 * Obtain* methods each probe Windows registry keys and return Resources.NotAvailable when nothing
 * usable is found.
 */
using AbBugReporter;
using AbCommons;
using AbCommons.Enums;
using AbFlexTrans;
using AbSettingsKeeper;
using AbSettingsKeeper.Managers;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using VersionInfo.Properties;

namespace VersionInfo
{
  public class VersionInfo
  {
    /// <summary>
    /// Passed as the version number to the BugReportManager that GetBugReportManager creates.
    /// </summary>
    public static float ApplicationVersion = 114f;
    public static string ApplicationVersionString = "1.14.0";
    /// <summary>
    /// Null means the affiliate file has not been read yet; the Affiliate getter fills it on first
    /// access.
    /// </summary>
    private static string _affiliate;
    public static LicenseTypeEnum License;
    private static BugReportManager _bugReporter;
    /// <summary>
    /// Filled once by the first GetBuyURL call and reused by every later call, whatever language or
    /// application they pass.
    /// </summary>
    private static Dictionary<string, string> _infList;

    /// <summary>
    /// Loads lazily from the "affiliate" file in the startup folder, or uses "111" when that file
    /// is absent.
    /// </summary>
    public static string Affiliate
    {
      get
      {
        if (_affiliate == null)
        {
          string path = Application.StartupPath + "\\affiliate";
          if (!File.Exists(path))
          {
            _affiliate = "111";
          }
          else
          {
            StreamReader text = new StreamReader(path);
            // Each line overwrites the last, so only the final line of the file is kept; an empty
            // file leaves the field null, so the file is read again on the next get.
            while (!text.EndOfStream)
              _affiliate = text.ReadLine();
            text.Close();
          }
        }
        // Checked on every get, so a non-empty override always wins over both the file value and
        // anything assigned through the setter.
        if (!string.IsNullOrEmpty(Settings.Default.OverrideAffiliate))
          _affiliate = Settings.Default.OverrideAffiliate;
        return _affiliate;
      }
      set
      {
        // The override also blocks assignment: while it is set, the assigned value is discarded.
        if (!string.IsNullOrEmpty(Settings.Default.OverrideAffiliate))
        {
          _affiliate = Settings.Default.OverrideAffiliate;
        }
        else
        {
          _affiliate = value;
        }
      }
    }

    /// <summary>
    /// Same as the full overload with isForComputerbild false.
    /// </summary>
    public static string GetBuyURL(
      LanguageInfo language,
      LicenseTypeEnum lic,
      string appliacationName)
    {
      return VersionInfo.GetBuyURL(language, lic, appliacationName, false);
    }

    public static string GetHomepageBuyURL(LanguageInfo language, string subpage)
    {
      // Only the exact culture "de-de", compared in lower case, selects the second base address;
      // every other culture gets the first.
      bool flag = language.LanguageCultureName.ToLower().Equals("de-de");
      string str = "http://www.webvendor.example";
      if (flag)
        str = "http://de.webvendor.example";
      // Null or empty subpage returns the bare base address with no trailing slash.
      if (string.IsNullOrEmpty(subpage))
        return str;
      return str + "/" + subpage;
    }

    public static string GetHomepageBuyURL(LanguageInfo language)
    {
      return VersionInfo.GetHomepageBuyURL(language, (string) null);
    }

    /// <summary>
    /// Resolves a link from _infList and appends "-" plus Affiliate. Example: culture de-DE,
    /// application "AB Admin", Paid, isForComputerbild false gives the PaidAffiliateFileDE value +
    /// "-111" when no affiliate file or override exists.
    /// </summary>
    public static string GetBuyURL(
      LanguageInfo language,
      LicenseTypeEnum lic,
      string appliacationName,
      bool isForComputerbild)
    {
      bool flag = language.LanguageCultureName.ToLower().Equals("de-de");
      string path = Application.StartupPath + "\\VersionInfo.inf";
      // The dictionary is loaded once; each key read below must be present in the file, or the
      // indexer throws KeyNotFoundException.
      if (VersionInfo._infList == null)
      {
        VersionInfo._infList = VersionInfo.ReadInfFile(path, language, appliacationName, lic);
      }
      // Kept as the result when lic is neither Paid nor Free, since no case then assigns str.
      string str = "http://www.shareasale.com/r.cfm?b=BANNER_ID&u=USER_ID&m=MERCHANT_ID&urllink=";
      switch (appliacationName)
      {
        case "AB Admin":
        case "AB Reports":
          switch (lic)
          {
            case LicenseTypeEnum.Paid:
              // When isForComputerbild is true, the same key is used whatever the culture.
              str = !isForComputerbild ? (!flag ? VersionInfo._infList["PaidAffiliateFile"] : VersionInfo._infList["PaidAffiliateFileDE"]) : VersionInfo._infList["PaidAffiliateFileComputerbild"];
              break;
            case LicenseTypeEnum.Free:
              // A free license in these two applications gets the upgrade link rather than a
              // free-download link.
              str = !isForComputerbild ? (!flag ? VersionInfo._infList["ToPaidUpgrade"] : VersionInfo._infList["ToPaidUpgradeDE"]) : VersionInfo._infList["PaidAffiliateFileComputerbild"];
              break;
          }
          break;
        // Any other application name, including null, takes this branch.
        default:
          switch (lic)
          {
            case LicenseTypeEnum.Free:
              str = !flag ? VersionInfo._infList["FreeFullAffiliateFile"] : VersionInfo._infList["FreeFullAffiliateFileDE"];
              break;
            case LicenseTypeEnum.Paid:
              // Affiliate "315" uses its own key and ignores the culture.
              if (VersionInfo.Affiliate.Equals("315"))
              {
                str = VersionInfo._infList["PremiumAffiliate315File"];
                break;
              }
              str = !flag ? VersionInfo._infList["PaidAffiliateFile"] : VersionInfo._infList["PaidAffiliateFileDE"];
              break;
          }
          break;
      }
      return str + "-" + VersionInfo.Affiliate;
    }

    /// <summary>
    /// Expects a "[Key]" header line followed on the next line by its value; lines outside such
    /// pairs are skipped. A missing file gives an empty dictionary.
    /// </summary>
    public static Dictionary<string, string> ReadInfFile(
      string path,
      LanguageInfo language,
      string applicationName,
      LicenseTypeEnum license)
    {
      Dictionary<string, string> dictionary = new Dictionary<string, string>();
      if (!File.Exists(path))
        return dictionary;
      StreamReader streamReader = new StreamReader(path);
      while (!streamReader.EndOfStream)
      {
        try
        {
          string str1 = streamReader.ReadLine().Trim();
          if (str1.StartsWith("[") && str1.EndsWith("]"))
          {
            // Removes every bracket in the line, not only the outer pair.
            string str2 = str1.Replace("[", string.Empty);
            string key = str2.Replace("]", string.Empty);
            // Consumes the value line directly, so a header on the last line yields null here and
            // throws on Trim.
            string str3 = streamReader.ReadLine();
            string str4 = str3.Trim();
            string str5 = str4;
            // A repeated key throws ArgumentException, which the catch below turns into a bug
            // report.
            dictionary.Add(key, str5);
          }
        }
        catch (Exception ex)
        {
          // Any failure shows the shared bug reporter and stops reading, so the returned
          // dictionary holds only the pairs read before the error.
          VersionInfo.GetBugReportManager(language, applicationName, license).Show(ex);
          break;
        }
      }
      streamReader.Close();
      return dictionary;
    }

    /// <summary>
    /// Creates the reporter on the first call only; later calls return that instance and ignore
    /// their arguments.
    /// </summary>
    public static BugReportManager GetBugReportManager(
      LanguageInfo language,
      string applicationName,
      LicenseTypeEnum licenseType)
    {
      bool log = false;
      if (VersionInfo._bugReporter == null)
        VersionInfo._bugReporter = new BugReportManager(applicationName, VersionInfo.ApplicationVersion, licenseType, language, new SettingsKeeper(ManagerType.Application, applicationName, true), log, true);
      return VersionInfo._bugReporter;
    }

    public static string ObtainFfBrowserVersion()
    {
      string version = string.Empty;
      try
      {
        // Falls back to the Wow6432Node view when the first path is missing.
        RegistryKey registryKey = Registry.LocalMachine.OpenSubKey("SOFTWARE\\Mozilla\\Mozilla Firefox") ?? Registry.LocalMachine.OpenSubKey("SOFTWARE\\Wow6432Node\\Mozilla\\Mozilla Firefox");
        if (registryKey == null)
          return Resources.NotAvailable;
        string[] subKeyNames = registryKey.GetSubKeyNames();
        string latestVersion = string.Empty;
        int latestMajor = 0;
        foreach (string subKeyName in subKeyNames)
        {
          if (!string.IsNullOrEmpty(subKeyName))
          {
            try
            {
              // Only the first character is parsed as the major number. Example: subkeys "3.6" and
              // "9.0" give 3 then 9, so "9.0" wins; names starting with a non-digit throw and are
              // skipped.
              int major = int.Parse(subKeyName.Substring(0, 1));
              // Strict comparison, so among equal majors the first subkey listed is kept.
              if (major > latestMajor)
              {
                latestMajor = major;
                latestVersion = subKeyName;
              }
            }
            catch (Exception)
            {
            }
          }
        }
        return string.IsNullOrEmpty(latestVersion) ? Resources.NotAvailable : latestVersion;
      }
      catch
      {
        version = Resources.NotAvailable;
      }
      return version;
    }

    /// <summary>
    /// Returns the first subkey beginning with "2.0".
    /// </summary>
    public static string ObtainFF2BrowserVersion()
    {
      string version = string.Empty;
      try
      {
        RegistryKey registryKey = Registry.LocalMachine.OpenSubKey("SOFTWARE\\Mozilla\\Mozilla Firefox");
        if (registryKey == null)
          registryKey = Registry.LocalMachine.OpenSubKey("SOFTWARE\\Wow6432Node\\Mozilla\\Mozilla Firefox");
        if (registryKey == null)
          return Resources.NotAvailable;
        string[] subKeyNames = registryKey.GetSubKeyNames();
        foreach (string subKeyName in subKeyNames)
        {
          if (subKeyName.StartsWith("2.0"))
          {
            return subKeyName;
          }
        }
      }
      catch
      {
        version = Resources.NotAvailable;
      }
      // Reached with string.Empty, not NotAvailable, when the key exists but no subkey matches.
      return version;
    }

    public static string ObtainChromeBrowserVersion()
    {
      string version;
      try
      {
        // Current-user keys are tried before the machine-wide Wow6432Node keys.
        RegistryKey registryKey = Registry.CurrentUser.OpenSubKey("Software\\Google\\Chrome\\BLBeacon") ?? Registry.CurrentUser.OpenSubKey("Software\\Google\\Chrome\\Update");
        if (registryKey == null)
          registryKey = Registry.LocalMachine.OpenSubKey("SOFTWARE\\Wow6432Node\\Google\\Chrome\\BLBeacon") ?? Registry.LocalMachine.OpenSubKey("SOFTWARE\\Wow6432Node\\Google\\Chrome\\Update");
        if (registryKey == null)
          return Resources.NotAvailable;
        // A missing "version" value makes ToString throw, which the catch maps to NotAvailable.
        version = registryKey.GetValue("version").ToString();
      }
      catch
      {
        version = Resources.NotAvailable;
      }
      return version;
    }

    public static string ObtainIEBrowserVersion()
    {
      string version;
      try
      {
        RegistryKey registryKey = Registry.LocalMachine.OpenSubKey("SOFTWARE\\Microsoft\\Internet Explorer");
        if (registryKey == null)
          return Resources.NotAvailable;
        // svcVersion is preferred; "version" is read only when it is absent.
        object svcVersion = registryKey.GetValue("svcVersion");
        if (svcVersion != null)
        {
          version = svcVersion.ToString();
        }
        else
        {
          version = registryKey.GetValue("version").ToString();
        }
      }
      catch
      {
        version = Resources.NotAvailable;
      }
      return version;
    }

    public static string ObtainNavigatorBrowserVersion()
    {
      string version = Resources.NotAvailable;
      string[] mimeKeyNames = new string[2]
      {
        "SOFTWARE\\Classes\\MIME\\Database\\Content Type\\application/navigator",
        "SOFTWARE\\Classes\\MIME\\Database\\Content Type\\application/x-navigator"
      };
      // Both keys are processed, so a version found under the second replaces one from the first,
      // and an exception on the second resets the result to NotAvailable.
      foreach (string mimeKeyName in mimeKeyNames)
      {
        try
        {
          RegistryKey registryKey = Registry.LocalMachine.OpenSubKey(mimeKeyName);
          if (registryKey != null)
          {
            string[] subKeyNames = registryKey.GetSubKeyNames();
            string productKeyName = string.Empty;
            foreach (string subKeyName in subKeyNames)
            {
              // Takes the first subkey with this prefix and stops searching.
              if (subKeyName.StartsWith("{89820200"))
              {
                productKeyName = subKeyName;
                break;
              }
            }
            if (productKeyName.Length != 0)
            {
              RegistryKey subKey = registryKey.OpenSubKey(productKeyName, false);
              if (subKey != null)
              {
                object productVersion = subKey.GetValue("ProductVersion");
                subKey.Close();
                // Throws when ProductVersion is missing, which lands in the catch.
                version = productVersion.ToString();
              }
            }
            registryKey.Close();
          }
        }
        catch
        {
          version = Resources.NotAvailable;
        }
      }
      return version;
    }

    public static string ObtainOperaBrowserVersion()
    {
      // A null result, meaning no match under either root, becomes NotAvailable.
      return VersionInfo.GetOpearaVersionFromRegistryKey(new List<RegistryKey>()
      {
        Registry.CurrentUser,
        Registry.LocalMachine
      }, "OPERA") ?? Resources.NotAvailable;
    }

    private static string GetOpearaVersionFromRegistryKey(
      IEnumerable<RegistryKey> keyList,
      string searchString)
    {
      // Upper-casing both sides makes the match below case-insensitive.
      searchString = searchString.ToUpper();
      string[] mimeKeyNames = new string[2]
      {
        "SOFTWARE\\Classes\\MIME\\Database\\Content Type\\application/navigator",
        "SOFTWARE\\Classes\\MIME\\Database\\Content Type\\application/x-navigator"
      };
      // Search order is root key, then MIME key, then subkey; the first non-empty ProductVersion
      // of a matching ApplicationName is returned.
      foreach (RegistryKey rootKey in keyList)
      {
        foreach (string mimeKeyName in mimeKeyNames)
        {
          RegistryKey mimeKey = rootKey.OpenSubKey(mimeKeyName);
          if (mimeKey != null)
          {
            foreach (string subKeyName in mimeKey.GetSubKeyNames())
            {
              try
              {
                RegistryKey applicationKey = mimeKey.OpenSubKey(subKeyName);
                if (applicationKey != null)
                {
                  object applicationNameValue = applicationKey.GetValue("ApplicationName");
                  if (applicationNameValue != null)
                  {
                    // A non-string value makes this cast throw; the catch skips that subkey and
                    // continues.
                    string applicationName = (string) applicationNameValue;
                    if (!string.IsNullOrEmpty(applicationName))
                    {
                      if (applicationName.ToUpper().Contains(searchString))
                      {
                        object productVersionValue = applicationKey.GetValue("ProductVersion");
                        if (productVersionValue != null)
                        {
                          string productVersion = (string) productVersionValue;
                          if (!string.IsNullOrEmpty(productVersion))
                            return productVersion;
                        }
                      }
                    }
                  }
                }
              }
              catch
              {
              }
            }
          }
        }
      }
      return null;
    }

    public static string ObtainSafariBrowserVersion()
    {
      string version = Resources.NotAvailable;
      string[] keyNames = new string[2]
      {
        "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\App Paths\\safari.exe",
        "SOFTWARE\\Clients\\StartMenuInternet\\SAFARI\\shell"
      };
      foreach (string keyName in keyNames)
      {
        try
        {
          RegistryKey key = Registry.LocalMachine.OpenSubKey(keyName);
          if (key != null)
          {
            foreach (string subKeyName in key.GetSubKeyNames())
            {
              RegistryKey subKey = key.OpenSubKey(subKeyName);
              if (subKey != null)
              {
                object path = subKey.GetValue("Path");
                if (path != null)
                {
                  // The Path value must contain this exact text; String.Contains compares
                  // case-sensitively.
                  if (path.ToString().Contains("APple Computer"))
                  {
                    object versionValue = subKey.GetValue("version");
                    if (versionValue != null)
                    {
                      return versionValue.ToString();
                    }
                  }
                }
              }
            }
            // Reached when no subkey under this key matched, keeping the result NotAvailable
            // before the next key is tried.
            version = Resources.NotAvailable;
          }
        }
        catch
        {
          version = Resources.NotAvailable;
        }
      }
      return version;
    }
  }
}
