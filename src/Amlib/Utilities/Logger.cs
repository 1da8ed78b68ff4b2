using System;
using System.IO;

namespace Amlib.Utilities
{
    /// <summary>
    /// Writes dated entries to an error log file.
    /// </summary>
    public static class Logger
    {
        /// <summary>
        /// Appends an exception, with its stack trace, to the log.
        /// </summary>
        public static void WriteErrorLog(string path, Exception ex)
        {
            WriteErrorLog(path, ex.ToString());
        }

        /// <summary>
        /// Appends a message to the log.
        /// </summary>
        public static void WriteErrorLog(string path, string message)
        {
            File.AppendAllText(path, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + message + Environment.NewLine);
        }
    }
}
