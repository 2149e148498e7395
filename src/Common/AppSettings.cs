namespace TelreRo.Common
{
    /// <summary>
    /// Holds the application's settings object so the shared library and the forms can reach it
    /// without knowing the program's own settings class.
    /// </summary>
    public static class AppSettings
    {
        private static IAppSettings defaultSettings;

        /// <summary>
        /// The settings in effect. Start-up assigns Properties.RoamingSettings.Default.
        /// </summary>
        public static IAppSettings Default
        {
            get { return defaultSettings; }
            set { defaultSettings = value; }
        }
    }
}
