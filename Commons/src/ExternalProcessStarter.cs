using System.Diagnostics;
using System.Linq;

namespace Commons.Helper
{
    public static class ExternalProcessStarter
    {
        /// <summary>
        /// How long to wait for the helper to finish its work.
        /// </summary>
        private const int TimeoutMilliseconds = 60000;

        /// <summary>
        /// Starts a helper program with the arguments (quoted where needed) and waits until it has
        /// done its work, at most a minute, so that its result can be read back.
        /// </summary>
        public static void StartExternalProcess(string fileName, string[] args)
        {
            var startInfo = new ProcessStartInfo(fileName, string.Join(" ", args.Select(Quote)))
            {
                UseShellExecute = false
            };
            using (Process process = Process.Start(startInfo))
            {
                process.WaitForExit(TimeoutMilliseconds);
            }
        }

        private static string Quote(string arg)
        {
            if (arg.Length > 0 && arg.IndexOfAny(new[] { ' ', '\t', '"' }) < 0)
            {
                return arg;
            }
            return "\"" + arg.Replace("\"", "\\\"") + "\"";
        }
    }
}
