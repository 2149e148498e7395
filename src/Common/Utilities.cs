using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using TelreRo.Common.Forms;

namespace TelreRo.Common
{
    /// <summary>
    /// Small helpers shared by the forms: help, tab captions and filter text.
    /// </summary>
    public static class Utilities
    {
        /// <summary>
        /// Matches a count that an earlier call appended to a tab caption, such as " (3)".
        /// </summary>
        private static readonly Regex tabCountPattern = new Regex(@"\s\(\d+\)$");

        /// <summary>
        /// Opens the compiled help file at the given topic with the system's help viewer. When the
        /// file is missing, the user is told where it was looked for.
        /// </summary>
        /// <param name="chmFilePath">Full path of the .chm file.</param>
        /// <param name="topicPage">Page inside the help file, such as "Options.htm"; empty for the
        /// table of contents.</param>
        public static void OpenHelp(string chmFilePath, string topicPage)
        {
            string helpFile = chmFilePath;
            bool unix = isUnix();
            if (unix && helpFile != null)
            {
                // The callers build the path with Windows separators.
                helpFile = helpFile.Replace('\\', Path.DirectorySeparatorChar);
            }

            if (String.IsNullOrEmpty(helpFile) || !File.Exists(helpFile))
            {
                MessageBoxInformation.Show("The user guide is not installed. It was looked for here:" +
                    Environment.NewLine + helpFile, "User guide not found");
                return;
            }

            try
            {
                if (unix)
                {
                    // A .chm viewer on Linux opens the file at its start page; the topic cannot be
                    // passed on.
                    ProcessStartInfo startInfo = new ProcessStartInfo("xdg-open", "\"" + helpFile + "\"");
                    startInfo.UseShellExecute = false;
                    Process.Start(startInfo);
                }
                else if (String.IsNullOrEmpty(topicPage))
                {
                    Help.ShowHelp(null, helpFile);
                }
                else
                {
                    Help.ShowHelp(null, helpFile, HelpNavigator.Topic, topicPage);
                }
            }
            catch (Win32Exception ex)
            {
                MessageBoxInformation.Show("The user guide could not be opened: " + ex.Message +
                    Environment.NewLine + helpFile, "User guide");
            }
        }

        /// <summary>
        /// Shows a count after the caption of a tab page, for example "Notes (3)", replacing any
        /// count shown before. A count of zero shows the plain caption. A null tab page is ignored.
        /// </summary>
        public static void AddNumberToTabPageText(TabPage tabPage, int count)
        {
            if (tabPage == null)
            {
                return;
            }

            string caption = tabCountPattern.Replace(tabPage.Text, String.Empty);
            if (count > 0)
            {
                caption = caption + " (" + count.ToString() + ")";
            }
            tabPage.Text = caption;
        }

        /// <summary>
        /// Escapes text for use inside a DataView.RowFilter LIKE pattern such as
        /// "Name LIKE '%" + text + "%'". Quotes are doubled and the wildcard and bracket characters
        /// are wrapped in brackets so they match themselves.
        /// </summary>
        public static string EscapeSpecialCharactersFilter(string text)
        {
            if (String.IsNullOrEmpty(text))
            {
                return String.Empty;
            }

            StringBuilder escaped = new StringBuilder(text.Length + 8);
            foreach (char c in text)
            {
                switch (c)
                {
                    case '\'':
                        escaped.Append("''");
                        break;
                    case '[':
                    case ']':
                    case '*':
                    case '%':
                        escaped.Append('[').Append(c).Append(']');
                        break;
                    default:
                        escaped.Append(c);
                        break;
                }
            }
            return escaped.ToString();
        }

        private static bool isUnix()
        {
            PlatformID platform = Environment.OSVersion.Platform;
            return platform == PlatformID.Unix || platform == PlatformID.MacOSX;
        }
    }
}
