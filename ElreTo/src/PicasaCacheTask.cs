using System;
using Commons.Enums;
using ElreTo;
using ElreTo.AbstractClasses;
using Commons.Helper;
using System.IO;

/// <summary>
/// Task that deletes cached photo files once a cache folder holds more than 10 MB of them, where 5
/// means clean and 6 means cleaning is needed.
/// </summary>
sealed class PicasaCacheTask : AgsTaskBase
{
    /// <summary>
    /// Three possible cache locations are checked, and any of them may be missing.
    /// </summary>
    readonly string picasaCacheFolder_1 = System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData) + @"\Picasa\cache2";
    readonly string picasaCacheFolder_2 = System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData) + @"\Google\Picasa2\cache2";
    readonly string picasaCacheFolder_3 = System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData) + @"\Google\Picasa2\temp";

    protected PicasaCacheTask(AgsActions actionRequest, short status) : base(actionRequest, status)
    {
    }

    public PicasaCacheTask(short status)
        : base(AgsActions.PicasaCache, status)
    {
    }

    public override void ApplySetting()
    {
        try
        {
            lock (AgsDataManager.GPicasaSyncLock)
            {
                if (status == GetSettingValue())
                {
                    RaiseCompleted();
                    return;
                }

                // Only status 5 deletes anything, but every status reaches RaiseCompleted.
                if (status == 5)
                {
                    // check all possible picasa installation folders
                    string[] picasaCacheFolders = { picasaCacheFolder_1, picasaCacheFolder_2, picasaCacheFolder_3 };
                    foreach (string cacheFolder in picasaCacheFolders)
                    {
                        if (Directory.Exists(cacheFolder))
                        {
                            // dont do anything if cachefolder size is not bigger than 10 megabytes
                            if (CalculateCacheSize(cacheFolder) > 10.0)
                            {
                                CleanPicasaCache(cacheFolder);
                            }
                        }
                    }
                }

                RaiseCompleted();
            }
        }
        catch (Exception exc)
        {
            AbstractAgsTask.HandleException(exc);
        }
    }

    /// <summary>
    /// iterates trough all files in the corresponding picasa cache folder
    /// and deletes them, if they a regarded as picasa cache files
    /// </summary>
    static private void CleanPicasaCache(string folder)
    {
        foreach (string file in Directory.GetFiles(folder))
        {
            // The same name filter is used in CalculateCacheSize, so only files that count toward
            // the size get deleted.
            if (file.EndsWith("dat") && Path.GetFileName(file).Contains("f_"))
            {
                try
                {
                    File.Delete(file);
                }
                catch (Exception e)
                {
                    Logger.LogExpectedException(e);
                }
            }
        }
    }

    public override short GetSettingValue()
    {
        // check all possible picasa installation folders
        string[] picasaCacheFolders = { picasaCacheFolder_1, picasaCacheFolder_2, picasaCacheFolder_3 };
        foreach (string cacheFolder in picasaCacheFolders)
        {
            if (Directory.Exists(cacheFolder))
            {
                // if one of the folders is bigger than 10 megabytes, return need to change
                if (CalculateCacheSize(cacheFolder) > 10.0)
                {
                    // Returns 6 as soon as the first folder is found over the limit.
                    return 6;
                }
            }
        }

        // no cahefolder bigger than the specified size has been found,
        // so return not need to change
        return 5;
    }

    /// <summary>
    /// returns size of picasa cache as double in megabytes
    /// </summary>
    static private double CalculateCacheSize(string folder)
    {
        double size = 0;

        foreach (string file in Directory.GetFiles(folder))
        {
            if (file.EndsWith("dat") && Path.GetFileName(file).Contains("f_"))
            {
                FileInfo fileInfo = new FileInfo(file);
                size += fileInfo.Length;
            }
        }

        size = size / 1024;

        // to megabyte
        size = size / 1024;

        return size;
    }
}
