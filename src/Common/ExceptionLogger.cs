using System;
using System.Globalization;
using System.IO;

namespace TelreRo.Common
{
    /// <summary>
    /// Appends error messages to a text log file.
    /// </summary>
    public static class ExceptionLogger
    {
        private static readonly object writeLock = new object();

        /// <summary>
        /// Appends the message to the log file with the current time, creating the file and its
        /// folder when they do not exist yet.
        /// </summary>
        public static void Log(string message, FileInfo logFile)
        {
            if (logFile == null)
            {
                throw new ArgumentNullException("logFile");
            }

            lock (writeLock)
            {
                // Callers build the path with Windows separators, which Mono maps (MONO_IOMAP)
                // when it opens the file; the folder is created from the same path read that way.
                string path = logFile.FullName;
                if (Path.DirectorySeparatorChar != '\\')
                {
                    path = path.Replace('\\', Path.DirectorySeparatorChar);
                }
                string folder = Path.GetDirectoryName(path);
                if (!String.IsNullOrEmpty(folder))
                {
                    Directory.CreateDirectory(folder);
                }
                string line = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) +
                    "  " + message + Environment.NewLine;
                File.AppendAllText(logFile.FullName, line);
            }
        }
    }
}
