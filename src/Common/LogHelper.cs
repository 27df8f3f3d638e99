using System;
using System.IO;
using System.Linq;
using System.Reflection;

namespace ObriRa.Common
{
    /// <summary>
    /// Appends one line a call, with time and level, to one file a day in the Log folder under
    /// the application base.
    /// </summary>
    public class LogHelper
    {
        public static readonly LogHelper Instance = new LogHelper();

        private readonly object fileLock = new object();

        private LogHelper()
        {
        }

        public void WriteInfoLog(string message)
        {
            Write("INFO", message);
        }

        public void WriteDebugLog(string message)
        {
            Write("DEBUG", message);
        }

        public void WriteErrorLog(string message, Exception ex)
        {
            Write("ERROR", message + " " + ex);
        }

        /// <summary>
        /// Writes the message followed by the public fields of value as name=value.
        /// </summary>
        public void WriteInfoLog<T>(string message, T value)
        {
            var fields = typeof(T).GetFields(BindingFlags.Public | BindingFlags.Instance)
                .Select(f => f.Name + "=" + f.GetValue(value));
            Write("INFO", message + string.Join(",", fields));
        }

        private void Write(string level, string message)
        {
            DateTime now = DateTime.Now;
            string folder = Path.Combine(AppDomain.CurrentDomain.SetupInformation.ApplicationBase, "Log");
            string line = string.Format("{0:yyyy-MM-dd HH:mm:ss.fff} [{1}] {2}", now, level, message);
            lock (fileLock)
            {
                Directory.CreateDirectory(folder);
                File.AppendAllText(Path.Combine(folder, string.Format("{0:yyyyMMdd}.log", now)), line + Environment.NewLine);
            }
        }
    }
}
