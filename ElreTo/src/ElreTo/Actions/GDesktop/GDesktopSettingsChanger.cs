/*
 * Reads and changes the sidebar display setting of a desktop application whose data folder
 * GDesktopHelperLib locates. The folder's Encrypted attribute is the stored state: encrypted reads
 * as 1, unencrypted as 0, but only if a write-and-encrypt probe in the folder succeeds, otherwise
 * 4. Changing it launches an external helper with -setsidebar:0 or -setsidebar:1 and the data
 * path, then re-reads the state to decide success. One static lock serialises every set and read.
 */
using System.IO;
using System.Windows.Forms;
using Commons.Helper;

namespace ElreTo.Actions.GDesktop
{
    public class GDesktopSettingsChanger
	{
        #region constructor
        public GDesktopSettingsChanger(){}
        #endregion constructor
        private static  readonly object SetCheckboxStatusLock=new object();

	    /// <summary>
	    /// Outcome of the latest write probe: 1 after success, 0 after failure, 2 until a probe has
	    /// run.
	    /// </summary>
	    private static int LastWriteProbeResult = 2;

	    public static bool SetCheckbox(string settingName, short status)
	    {
            lock (SetCheckboxStatusLock)
            {
                // Only the sidebar name is handled; any other name reports success without doing
                // anything, and a null name throws from Equals.
                if (settingName.Equals("sidebar.display"))
                {
                    return SetSidebarCheckbox(status);
                }
                return true;
            }
	    }

	    private static bool SetSidebarCheckbox(short status)
	    {
	        try
	        {
	            string settingsFolder;
	            try
	            {
	                settingsFolder = GDesktopHelperLib.GetGoogleDesktopDataPath();
	            }
	            catch (System.Exception ex)
	            {
                    Logger.LogException(ex);
	                return false;
	            }
                // A status other than 0 or 1 launches nothing and succeeds only if the current
                // state already equals it.
                switch (status)
                {
                    case 0:
                        DisableSidebar(settingsFolder);
                        break;
                    case 1:
                        EnableSidebar(settingsFolder);
                        break;
                }
	            // Success means the re-read state equals the request; for example, asking for 1
	            // while the folder is still unencrypted reads 0 or 4 and returns false.
	            return (GetSidebarStatus() == status);
	        }
	        catch (System.Exception ex)
	        {
	            Logger.LogException(ex);
	            return false;
	        }
	    }

        //can perform variour sidebar settings checks
		public static short GetCheckboxStatus(string settingString)
		{
            lock (SetCheckboxStatusLock)
            {
                try
                {
                    if (settingString.Equals("sidebar.display"))
                    {
                        return GetSidebarStatus();
                    }
                    // default: FeatureNotAvailable
                    return 4;
                }
                catch (System.Exception ex)
                {
                    Logger.LogException(ex);
                    return 4;
                }
            }
		}

		private static short GetSidebarStatus()
		{
            try
		    {
                string settingsFolder;
		        try
		        {
                    settingsFolder = GDesktopHelperLib.GetGoogleDesktopDataPath();
		        }
                catch (System.Exception ex)
                {
                    Logger.LogException(ex);
                    return 4;
                }
                if (!Directory.Exists(settingsFolder))
                {
                    Logger.LogError("folder " + settingsFolder + " doesn't exist");
                    return 4;
                }
                DirectoryInfo settingsFolderInfo = new DirectoryInfo(settingsFolder);
                // Bitmask test: true only when the Encrypted flag is among the folder's
                // attributes.
                bool isEncrypted = (FileAttributes.Encrypted == (FileAttributes.Encrypted & settingsFolderInfo.Attributes));
                if (!isEncrypted)
                {
                    // An unencrypted folder counts as 0 only when it can also be written to; a
                    // failed probe turns the result into 4.
                    if (!CheckSettingsFolderForWritePermission(settingsFolder))
                        return 4;
                }
                return (short)((isEncrypted) ? 1 : 0);
		    }
            catch (System.Exception ex)
            {
                Logger.LogException(ex);
                return 4;
            }
		}

	    /// <summary>
	    /// Probes the folder by creating a one-byte SideBar.write file and encrypting it; a
	    /// leftover file is deleted first, and the finally block removes the probe file whether or
	    /// not the probe succeeded. Returns false if the leftover cannot be deleted or if creating,
	    /// writing or encrypting fails.
	    /// </summary>
	    private static bool CheckSettingsFolderForWritePermission(string settingsFolder)
	    {
            string sidebarStatusFile = settingsFolder + "/SideBar.write";
            if (File.Exists(sidebarStatusFile))
            {
                try
                {
                    File.Delete(sidebarStatusFile);
                }
                catch (System.Exception ex)
                {
                    Logger.LogException(ex);
                    return false;
                }
            }

            try
            {
                using (FileStream fs = new FileStream(sidebarStatusFile, FileMode.Create))
                {
                    byte[] buffer = new byte[1];
                    buffer[0] = 0;
                    fs.Write(buffer, 0, 1);
                    fs.Close();
                }
                // File.Encrypt throws where the file system or platform cannot encrypt, which the
                // catch turns into false.
                File.Encrypt(sidebarStatusFile);
                LastWriteProbeResult= 1;
                return true;
            }
            catch(System.Exception ex)
            {
                Logger.LogExpectedException(ex);
                LastWriteProbeResult =0;
                return false;
            }
            finally
            {
                try
                {
                    File.Delete(sidebarStatusFile);
                }
                catch (System.Exception ex)
                {
                    Logger.LogException(ex);
                }
            }
        }

        //enables sidebar
		private static void EnableSidebar(string settingsFolder)
		{
            try
            {
                // The helper is looked up next to the application's executable; failures to start
                // it are only logged, leaving SetSidebarCheckbox's re-read to report the outcome.
                string adwareExe = Application.StartupPath + "\\EraserAdwareFiles.exe";
                string[] args = new string[2]
			                {
			                    "-setsidebar:1",
			                    GDesktopHelperLib.GetGoogleDesktopDataPath()
			                };
                ExternalProcessStarter.StartExternalProcess(adwareExe, args);
            }
            catch (System.Exception ex)
            {
                Logger.LogException(ex);
            }
		}

		//disables sidebar
		private static void DisableSidebar(string settingsFolder)
		{
            try
            {
                string adwareExe = Application.StartupPath + "\\EraserAdwareFiles.exe";
                string[] args = new string[2]
			                {
			                    "-setsidebar:0",
			                    GDesktopHelperLib.GetGoogleDesktopDataPath()
			                };
                ExternalProcessStarter.StartExternalProcess(adwareExe, args);
            }
            catch (System.Exception ex)
            {
                Logger.LogException(ex);
            }
		}
	}
}
