using System;
using System.Globalization;
using System.IO;

namespace TelreRo.Common.BLL
{
    /// <summary>
    /// The application's system log: a text file in the shared application-data folder (the
    /// folder of the import error log), one line per entry with time, user, source and message.
    /// Forms.SystemLogViewer shows it. The parts of an entry are separated by " | ".
    /// </summary>
    public static class SystemLog
    {
        private static readonly object writeLock = new object();
        private static string defaultAppUser = Environment.UserName;

        /// <summary>
        /// Full path of the log file.
        /// </summary>
        internal static string LogFilePath
        {
            get
            {
                return Path.Combine(Path.Combine(
                    Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData),
                    "TrainingManager"), "systemlog.txt");
            }
        }

        /// <summary>
        /// Sets the user name written with the entries that follow.
        /// </summary>
        public static void SetDefaultAppUser(string userName)
        {
            defaultAppUser = userName;
        }

        /// <summary>
        /// Appends an entry to the log, creating the file and its folder when needed.
        /// </summary>
        /// <param name="source">Where the entry comes from, such as "Emergency Recovery".</param>
        /// <param name="message">What happened.</param>
        public static void LogMessage(string source, string message)
        {
            string line = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) +
                " | " + oneLine(defaultAppUser) + " | " + oneLine(source) + " | " + oneLine(message) +
                Environment.NewLine;

            lock (writeLock)
            {
                string path = LogFilePath;
                Directory.CreateDirectory(Path.GetDirectoryName(path));
                File.AppendAllText(path, line);
            }
        }

        /// <summary>
        /// Keeps an entry on one line, so each line of the file is one entry.
        /// </summary>
        private static string oneLine(string text)
        {
            if (text == null)
            {
                return String.Empty;
            }
            return text.Replace("\r\n", " ").Replace('\r', ' ').Replace('\n', ' ');
        }
    }
}
