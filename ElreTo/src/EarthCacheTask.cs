/*
 * Removes up to four cookie database files under the user's LocalApplicationData folder.
 * GetSettingValue reports 6 when any of them exists and 5 when none does. Under
 * AgsDataManager.GEarthSyncLock, ApplySetting deletes whichever files exist when status 5 is
 * requested and the current value differs.
 */
using System;
using Commons.Enums;
using Commons;
using Commons.Helper;
using ElreTo;
using ElreTo.AbstractClasses;
using System.IO;

sealed class EarthCacheTask : AgsTaskBase
{
    /// <summary>
    /// Paths are built once per instance from LocalApplicationData. The first and third cover one
    /// folder, the second and fourth the other.
    /// </summary>
    readonly string tempFile_1 = System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData) + @"\Google\Google Earth\GECookies.db";
    readonly string tempFile_2 = System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData) + @"\Google\Google Earth Pro\GECookies.db";
    readonly string tempFile_3 = System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData) + @"\Google\Google Earth\GECookies.db-journal";
    readonly string tempFile_4 = System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData) + @"\Google\Google Earth Pro\GECookies.sqlite";

    /// <summary>
    /// constructor
    /// </summary>
    protected EarthCacheTask(AgsActions actionRequest, short status) : base(actionRequest, status)
    {
    }

    public EarthCacheTask(short status)
        : base(AgsActions.EarthCache, status)
    {
    }

    public override void ApplySetting()
    {
        try
        {
            // request lock for this task
            lock (AgsDataManager.GEarthSyncLock)
            {
                // do nothing when noChange is prefered
                if (status == 2)
                {
                    RaiseCompleted();
                    return;
                }

                // get current setting value
                if (status == GetSettingValue())
                {
                    RaiseCompleted();
                    return;
                }

                // Any status other than 2, 5 or the current value returns here without raising
                // completion.
                if (status != 5)
                    return;

                // Files are deleted one by one. If a delete throws, the later files stay and the
                // exception goes to HandleException, again without completion.
                if(File.Exists(tempFile_1))
                    File.Delete(tempFile_1);
                if(File.Exists(tempFile_2))
                    File.Delete(tempFile_2);
                if(File.Exists(tempFile_3))
                    File.Delete(tempFile_3);
                if(File.Exists(tempFile_4))
                    File.Delete(tempFile_4);

                RaiseCompleted();
            }
        }
        catch (Exception exc)
        {
            AbstractAgsTask.HandleException(exc);
        }
    }

    public override short GetSettingValue()
    {
        if(File.Exists(tempFile_1) || File.Exists(tempFile_2) || File.Exists(tempFile_3) || File.Exists(tempFile_4))
            return 6;

        return 5;
    }
}
