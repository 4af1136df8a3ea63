using System;
using System.IO;
using Commons.Enums;
using Commons.DataManager.BrowserTypeFinder;
using ElreTo.AbstractClasses;
using BrowserLibs.Cleanup.DataManager;
using Mono.Data.Sqlite;

/// <summary>
/// Task that clears Chrome's history of visited pages, where 5 means clean and 6 means cleaning is
/// needed. It takes no lock.
/// </summary>
sealed class HistoryCleanupAction : AgsTaskBase
{
    public HistoryCleanupAction(short status)
        : base(AgsActions.ChromeHistoryCleanup, status)
    {
    }

    public override void ApplySetting()
    {
        try
        {
            if (status == GetSettingValue())
            {
                RaiseCompleted();
                return;
            }

            // Only status 5 cleans, and every path completes the task.
            if (status == 5)
            {
                HistroyDataManager.DeleteHistroy(BrowserType.GoogleChrome);
            }

            RaiseCompleted();
        }
        catch (Exception exc)
        {
            AbstractAgsTask.HandleException(exc);
        }
    }

    /// <summary>
    /// 6 while the default profile's History holds visited pages (the rows DeleteHistroy deletes).
    /// </summary>
    public override short GetSettingValue()
    {
        string history = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
                                      "Google", "Chrome", "User Data", "Default", "History");
        if (!File.Exists(history))
        {
            return 5;
        }
        using (var connection = new SqliteConnection(new SqliteConnectionStringBuilder { DataSource = history }.ConnectionString))
        using (var command = new SqliteCommand("SELECT (SELECT COUNT(*) FROM urls) + (SELECT COUNT(*) FROM visits)", connection))
        {
            connection.Open();
            return (short)(Convert.ToInt64(command.ExecuteScalar()) > 0 ? 6 : 5);
        }
    }
}
