using System;
using System.IO;
using System.Web;

namespace SYNEMEX.Utility
{
    public static class Log
    {
        private static readonly object Sync = new object();

        /// <summary>
        /// Appends the message to the log file. A virtual path ("~/...") is mapped within the web
        /// application; a path naming a directory gets one file a day in it (yyyy-MM-dd.log).
        /// </summary>
        public static void WriteLog(string logPath, string message)
        {
            string path = logPath;
            if (path.StartsWith("~", StringComparison.Ordinal) && HttpContext.Current != null)
            {
                path = HttpContext.Current.Server.MapPath(path);
            }
            if (Directory.Exists(path) || path.EndsWith("/", StringComparison.Ordinal) || path.EndsWith("\\", StringComparison.Ordinal))
            {
                Directory.CreateDirectory(path);
                path = Path.Combine(path, DateTime.Now.ToString("yyyy-MM-dd") + ".log");
            }
            lock (Sync)
            {
                File.AppendAllText(path, message + Environment.NewLine);
            }
        }
    }
}
