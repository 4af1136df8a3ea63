using System;
using System.IO;
using Ags.Commons;

namespace Commons.Helper
{
    /// <summary>
    /// Writes the program's log to a file in its application-data folder.
    /// </summary>
    public static class Logger
    {
        private static readonly object LockObject = new object();

        public static string LogFile
        {
            get
            {
                return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
                                    Constants.ApplicationName, "log.txt");
            }
        }

        public static void Log(string message)
        {
            Write("LOG", message);
        }

        public static void LogInfo(string message)
        {
            Write("INFO", message);
        }

        public static void LogError(string message)
        {
            Write("ERROR", message);
        }

        public static void LogException(Exception ex)
        {
            Write("EXCEPTION", ex.ToString());
        }

        public static void LogExpectedException(Exception ex)
        {
            Write("EXPECTED", ex.Message);
        }

        public static void HandleFatalException(Exception ex)
        {
            Write("FATAL", ex.ToString());
        }

        private static void Write(string level, string message)
        {
            try
            {
                lock (LockObject)
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(LogFile));
                    File.AppendAllText(LogFile, DateTime.Now.ToString("s") + " " + level + " " + message + Environment.NewLine);
                }
            }
            catch (IOException)
            {
                // the log must never end the caller
            }
        }
    }
}
