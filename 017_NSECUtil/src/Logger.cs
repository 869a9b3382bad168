namespace NSEC.Util
{
    using System;
    using System.Diagnostics;
    using System.IO;

    /// <summary>
    /// Log levels. Several names stand for the same level, as the callers spell them.
    /// </summary>
    public enum LOG_LEVEL
    {
        EveryThing = 0,
        VERBOSE_L1 = 1,
        DEBUG = 2,
        Debug = DEBUG,
        INFO = 3,
        INFOS = INFO,
        INFORMATION = INFO,
        RECORD = 4,
        WARN = 5,
        WARNING = WARN,
        ERROR = 6,
        Error = ERROR,
        ERR = ERROR,
        EXCEPTION = 7,
    }

    /// <summary>
    /// Appends log lines to a file named after the process, beside the exe.
    /// </summary>
    public static class Logger
    {
        private static readonly object locker = new object();

        internal static readonly string LogFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory,
            Process.GetCurrentProcess().ProcessName + ".log");

        public static void Log(LOG_LEVEL level, string message)
        {
            lock (locker)
            {
                try
                {
                    File.AppendAllText(LogFile, string.Format("{0:yyyy-MM-dd HH:mm:ss.fff} [{1}] {2}{3}",
                        DateTime.Now, level, message, Environment.NewLine));
                }
                catch
                {
                }
            }
        }

        public static void Log(LOG_LEVEL level, string module, string message)
        {
            Log(level, module + ": " + message);
        }

        public static void Log(LOG_LEVEL level, Exception ex, string message)
        {
            Log(level, message + ": " + ex);
        }
    }
}
