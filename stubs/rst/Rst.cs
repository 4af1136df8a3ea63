// Stand-in for the maker's rst.exe, the helper the update tasks (UpdateServiceTask,
// BrowserUpdateTask) start from the program's folder; the real one is not to be had here.
// It only sets the registry values those tasks read back.
using Microsoft.Win32;

internal static class Rst
{
    /// <summary>
    /// rst &lt;scope&gt; &lt;product&gt; M-[1]S[M]: "1" switches the update mode off ("1", else "0");
    /// a closing "M" names the browser's value CD, otherwise the service's value PCD, both under
    /// GoogleConstants.GUP_USER_KEY in HKEY_LOCAL_MACHINE. Returns 1 for other arguments.
    /// </summary>
    private static int Main(string[] args)
    {
        if (args.Length != 3 || !args[2].StartsWith("M-") || !args[2].Contains("S"))
        {
            return 1;
        }
        string name = args[2].EndsWith("SM") ? "CD" : "PCD";
        string value = args[2].StartsWith("M-1") ? GoogleConstants.GUP_PCD_ON : "0";
        using (RegistryKey key = Registry.LocalMachine.CreateSubKey(GoogleConstants.GUP_USER_KEY))
        {
            key.SetValue(name, value);
            key.Flush();
        }
        return 0;
    }
}
