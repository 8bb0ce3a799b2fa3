/*
 * Appends timestamped entries to log.txt beside the executing assembly. Each Log overload builds a
 * message that starts with the upper-cased level and hands it to WriteLogEntry. That method
 * retries the append up to five times and drops the entry if all attempts fail.
 */
using System;
using System.IO;
using System.Reflection;
using System.Text;

namespace TestingPosScale
{
    public static class Logger
    {
        /// <summary>
        /// Computed once when the class is first used.
        /// </summary>
        private static readonly string _executingFolder = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
        public static readonly string DetailedLogFolder = Path.Combine(_executingFolder, "detailed_logs");
        public static readonly string LogFile = Path.Combine(_executingFolder, "log.txt");

        public enum Level
        {
            Debug,
            Error,
            Fatal,
            Fine,
            Info,
            None,
            Severe,
            Warning
        }

        public static void Log(Level level, string logText)
        {
            // For example, Debug with "Sent: [W]" writes "[DEBUG]  Sent: [W]" after the timestamp.
            WriteLogEntry("[" + level.ToString().ToUpper() + "]  " + logText + Environment.NewLine);
        }

        public static void Log(Level level, Exception e)
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine(string.Format("[{0}]  [{1}]", level.ToString().ToUpper(), e.GetType()));
            sb.AppendLine(e.ToString());
            sb.AppendLine("");
            WriteLogEntry(sb.ToString());
        }

        public static void Log(Level level, string logText, Exception e)
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine(string.Format("[{0}]  {1} - [{2}]", level.ToString().ToUpper(), logText, e.GetType()));
            sb.AppendLine(e.ToString());
            sb.AppendLine("");
            WriteLogEntry(sb.ToString());
        }

        private static void WriteLogEntry(string logText)
        {
            // Taken once before the loop, so a retried entry keeps the time of the first attempt.
            var dtNow = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff");

            var retry = true;
            var retryCount = 0;
            // Calls come from the UI, timer and serial threads, so appends can collide; after five
            // failed attempts the entry is silently lost.
            while (retry && retryCount < 5)
            {
                try
                {
                    retryCount++;
                    File.AppendAllText(LogFile, dtNow + "  " + logText);
                    retry = false;
                }
                catch { }
            }
        }
    }
}
