using System;
using System.IO;
using TelreRo.Common;
using TelreRo.Common.DAL;
using TelreRo.TrainingManager;
using TelreRo.TrainingManager.Properties;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TrainingManager.Tests
{
    /// <summary>
    /// One fresh database for the whole test run, built from the script that ships with the
    /// program, opened the way Program.Main opens it.
    /// </summary>
    public static class TestDatabase
    {
        private static readonly object gate = new object();
        private static bool opened;
        private static MainForm mainView;

        public static void Open()
        {
            lock (gate)
            {
                if (opened)
                {
                    return;
                }
                AppSettings.Default = RoamingSettings.Default;
                string file = Path.Combine(Path.GetTempPath(), "TrainingManagerTests-" + Guid.NewGuid().ToString("N") + ".fdb");
                TelreRoDatabase.Open(file, Program.ScriptFile);
                opened = true;
            }
        }

        /// <summary>
        /// The main window, made by the program's own start code once per run and shown, with
        /// automatic login turned off.
        /// </summary>
        public static MainForm MainView()
        {
            Open();
            if (mainView == null)
            {
                RoamingSettings.Default.LoginAutomatically = false;
                mainView = Program.CreateMainView();
                mainView.Show();
            }
            return mainView;
        }
    }
}
