using System;
using System.ComponentModel;
using System.Diagnostics;

namespace TelreRo.Common
{
    /// <summary>
    /// Opens a web address or a file with the program the system associates with it.
    /// </summary>
    public static class DefaultBrowser
    {
        /// <summary>
        /// Opens the address or file through the shell. Where the shell cannot open it, as under
        /// Linux, xdg-open is tried. A failure of both is passed on to the caller.
        /// </summary>
        public static void Open(string urlOrPath)
        {
            if (String.IsNullOrEmpty(urlOrPath))
            {
                throw new ArgumentException("Nothing to open.", "urlOrPath");
            }

            try
            {
                ProcessStartInfo shellStart = new ProcessStartInfo(urlOrPath);
                shellStart.UseShellExecute = true;
                Process.Start(shellStart);
            }
            catch (Win32Exception)
            {
                PlatformID platform = Environment.OSVersion.Platform;
                if (platform != PlatformID.Unix && platform != PlatformID.MacOSX)
                {
                    throw;
                }
                ProcessStartInfo xdgStart = new ProcessStartInfo("xdg-open", "\"" + urlOrPath + "\"");
                xdgStart.UseShellExecute = false;
                Process.Start(xdgStart);
            }
        }
    }
}
