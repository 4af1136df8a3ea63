using System;
using System.IO;
using System.Runtime.CompilerServices;

namespace System.Runtime.CompilerServices
{
    // net48 does not declare it; the compiler needs only the name.
    [AttributeUsage(AttributeTargets.Method)]
    internal sealed class ModuleInitializerAttribute : Attribute
    {
    }
}

/// <summary>
/// Everything the program writes in a test run goes to one folder, set before the first test and
/// removed when the run ends: settings and log (ApplicationData), LocalApplicationData, HKLM
/// (MONO_REGISTRY_PATH), and what Mono reads once, when the test host starts, so Tests.runsettings
/// sets it: HKCU (below HOME) and the temp folder (TMPDIR).
/// </summary>
internal static class TestRun
{
    private const string Root = "/tmp/AntiBrowserSpy.Tests";

    [ModuleInitializer]
    internal static void Start()
    {
        Directory.CreateDirectory(Path.Combine(Root, "tmp"));
        Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(Root, "config"));
        Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.Combine(Root, "data"));
        Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(Root, "machine"));
        // The tests run in an AppDomain of their own, which is unloaded at the end.
        AppDomain.CurrentDomain.DomainUnload += End;
        AppDomain.CurrentDomain.ProcessExit += End;
    }

    private static void End(object sender, EventArgs e)
    {
        if (Directory.Exists(Root))
        {
            Directory.Delete(Root, true);
        }
    }
}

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
}
