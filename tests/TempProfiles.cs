using System;
using System.IO;
using System.Runtime.CompilerServices;
using Commons;

/// <summary>
/// A test's browser profiles live in a temp folder: XDG_DATA_HOME (LocalApplicationData) and
/// XDG_CONFIG_HOME (ApplicationData) point at its "data" and "config" folders while it runs.
/// </summary>
public abstract class TempProfiles : IDisposable
{
    protected readonly string _root = Path.Combine(Path.GetTempPath(), "Tests_" + Guid.NewGuid().ToString("N"));
    private readonly string _data = Environment.GetEnvironmentVariable("XDG_DATA_HOME");
    private readonly string _config = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");

    protected TempProfiles()
    {
        Directory.CreateDirectory(_root);
        Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.Combine(_root, "data"));
        Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(_root, "config"));
    }

    public virtual void Dispose()
    {
        Environment.SetEnvironmentVariable("XDG_DATA_HOME", _data);
        Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", _config);
        Directory.Delete(_root, true);
    }

    /// <summary>
    /// The program's settings keep the folder of their first use (ApplicationData is $XDG_CONFIG_HOME
    /// on Mono): if this is that first use, they live in a temp folder. The variable is put back at once.
    /// </summary>
    public static void PinSettingsToTempFolder()
    {
        string old = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
        Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(Path.GetTempPath(), "Tests_" + Guid.NewGuid().ToString("N")));
        TouchSettings();
        Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", old);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private static void TouchSettings()
    {
        StaticSettingsKeeper.Settings.Sk.GetEntry("none");
    }
}
