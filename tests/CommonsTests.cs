/*
 * Tests the settings keeper's persistence, running-browser detection, the registry helpers and
 * StateController's delete action. Each test uses a name made unique by a fresh GUID, so runs do
 * not collide, and removes what it created in a finally block.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using AbRegistryLib;
using AbSettingsKeeper;
using AbSettingsKeeper.Managers;
using Commons.AbsStates;
using Commons.DataManager.BrowserTypeFinder;
using Microsoft.Win32;
using Xunit;

public class CommonsTests
{
    /// <summary>
    /// xUnit creates a new instance for each test, so every test gets its own GUID.
    /// </summary>
    private readonly string _unique = "CommonsTests_" + Guid.NewGuid().ToString("N");

    [Fact]
    public void SettingsPersistAcrossKeepers()
    {
        try
        {
            // The first keeper only writes; reading the value through a second keeper shows it was
            // stored in the ApplicationData folder named after _unique, which the finally block
            // deletes.
            new SettingsKeeper(ManagerType.Application, _unique, true).SetEntry("Key", "Value");
            var keeper = new SettingsKeeper(ManagerType.Application, _unique, true);
            Assert.Equal("Value", keeper.GetEntry("Key").Value);
            // A key that was never set gives null, not an empty entry.
            Assert.Null(keeper.GetEntry("NeverSet"));
        }
        finally
        {
            Directory.Delete(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), _unique), true);
        }
    }

    [Fact]
    public void RunningBrowserIsRemovedAndReturned()
    {
        string dir = Path.Combine(Path.GetTempPath(), _unique);
        Directory.CreateDirectory(dir);
        // The copied sleep binary named "firefox" makes Firefox appear to be running.
        File.Copy("/bin/sleep", Path.Combine(dir, "firefox"));
        Process process = Process.Start(Path.Combine(dir, "firefox"), "30");
        try
        {
            System.Threading.Thread.Sleep(300);
            var browsers = new List<BrowserType> { BrowserType.Maxthon, BrowserType.Firefox };
            // Running browsers are taken out of the list passed by ref and returned: Firefox moves
            // to the result, and Maxthon, not running, stays.
            List<BrowserType> running = BrowserFinder.RemoveRunningBrowsersFromList(ref browsers);
            Assert.Equal(new List<BrowserType> { BrowserType.Firefox }, running);
            Assert.Equal(new List<BrowserType> { BrowserType.Maxthon }, browsers);
        }
        finally
        {
            process.Kill();
            process.WaitForExit();
            Directory.Delete(dir, true);
        }
    }

    [Fact]
    public void RegistryHelpersReadWhatTheTestWrote()
    {
        string keyPath = @"Software\" + _unique;
        using (RegistryKey deep = Registry.CurrentUser.CreateSubKey(keyPath + @"\Sub\Deep"))
        {
            deep.SetValue("Version", "84.0");
        }
        try
        {
            // GetSingleRegistyEntry takes the full path including the hive name, and returns null
            // for a missing value or a missing key.
            string full = @"HKEY_CURRENT_USER\" + keyPath + @"\Sub\Deep";
            Assert.Equal("84.0", AbRegistryHelper.GetSingleRegistyEntry(full, "Version"));
            Assert.Null(AbRegistryHelper.GetSingleRegistyEntry(full, "Absent"));
            Assert.Null(AbRegistryHelper.GetSingleRegistyEntry(full + @"\Absent", "Version"));
            using (RegistryKey root = Registry.CurrentUser.OpenSubKey(keyPath))
            {
                // The search walks the subkeys below root and returns the value only when both the
                // name and the value match; a different value gives null.
                Assert.Equal("84.0", RegistryValueSearcher.FindValueRecursive(root, "Version", "84.0"));
                Assert.Null(RegistryValueSearcher.FindValueRecursive(root, "Version", "85.0"));
            }
        }
        finally
        {
            Registry.CurrentUser.DeleteSubKeyTree(keyPath);
        }
    }

    [Fact]
    public void StateControllerDeletesBelowASpecialFolder()
    {
        string dir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), _unique);
        Directory.CreateDirectory(Path.Combine(dir, "is"));
        File.WriteAllText(Path.Combine(dir, "is", "cookie"), "x");
        string stateFile = Path.Combine(dir, "states.ref");
        // The state file holds a comment line starting with # and one action line of the form
        // name=delete, followed by a special folder and a backslash-separated path.
        File.WriteAllText(stateFile, "# test\nss_delete_cookies=delete LocalApplicationData\\" + _unique + "\\is\n");
        try
        {
            new StateController(stateFile).PerformAction("ss_delete_cookies");
            // The action removes the named folder but not the state file beside it.
            Assert.False(Directory.Exists(Path.Combine(dir, "is")));
            Assert.True(File.Exists(stateFile));
        }
        finally
        {
            Directory.Delete(dir, true);
        }
    }
}
