using System;
using System.IO;
using System.Windows.Forms;
using TelreRo.Common;
using TelreRo.Common.DAL;
using TelreRo.Common.Forms;
using TelreRo.TrainingManager.Presenters;
using TelreRo.TrainingManager.Properties;

namespace TelreRo.TrainingManager
{
    /// <summary>
    /// The start of the program: settings, database, main window, and the presenters the main
    /// window's views are joined to once a user has logged in.
    /// </summary>
    static class Program
    {
        /// <summary>
        /// Records of one type that a copy without a licence may hold.
        /// </summary>
        private const int TrialRecordLimit = 100;

        private static MainForm mainView;
        private static CourseCatalogPresenter courseCatalogPresenter;
        private static PersonnelPresenter personnelPresenter;
        private static CourseFormPresenter courseFormPresenter;
        private static ClassSessionFormPresenter classSessionFormPresenter;
        private static AssignmentsListPresenter assignmentsListPresenter;

        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            Application.ThreadException += new System.Threading.ThreadExceptionEventHandler(Application_ThreadException);
            AppSettings.Default = RoamingSettings.Default;
            TelreRoDatabase.Open(DatabaseFile, ScriptFile);

            Application.Run(CreateMainView());
        }

        /// <summary>
        /// An error that no window handled is shown, and the program goes on.
        /// </summary>
        private static void Application_ThreadException(object sender, System.Threading.ThreadExceptionEventArgs e)
        {
            MessageBoxWarning.Show(e.Exception.Message, "Training Manager");
        }

        internal static MainForm CreateMainView()
        {
            mainView = new MainForm();
            return mainView;
        }

        /// <summary>
        /// The embedded database the settings name, or TrainingManager.fdb in the user's
        /// application data folder when LocalDatabase is empty.
        /// </summary>
        public static string DatabaseFile
        {
            get
            {
                string localDatabase = RoamingSettings.Default.LocalDatabase;
                if (!String.IsNullOrEmpty(localDatabase))
                {
                    return localDatabase;
                }
                return Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "TrainingManager"), "TrainingManager.fdb");
            }
        }

        /// <summary>
        /// The script that creates the database; it ships beside the program.
        /// </summary>
        public static string ScriptFile
        {
            get { return Path.Combine(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Database"), "TrainingManager.sql"); }
        }

        public static MainForm MainView
        {
            get { return mainView; }
        }

        public static CourseCatalogPresenter CourseCatalogPresenter
        {
            get { return courseCatalogPresenter; }
        }

        public static ClassSessionFormPresenter ClassSessionFormPresenter
        {
            get { return classSessionFormPresenter; }
        }

        public static AssignmentsListPresenter AssignmentsListPresenter
        {
            get { return assignmentsListPresenter; }
        }

        /// <summary>
        /// Joins the main window's views to their presenters. It runs once, after the first login,
        /// because the presenters load their data as they are created.
        /// </summary>
        internal static void CreatePresenters()
        {
            if (courseCatalogPresenter == null)
            {
                courseCatalogPresenter = new CourseCatalogPresenter();
                courseFormPresenter = new CourseFormPresenter(mainView.CourseCatalogView);
            }
            if (personnelPresenter == null)
            {
                personnelPresenter = new PersonnelPresenter();
            }
            if (assignmentsListPresenter == null)
            {
                assignmentsListPresenter = new AssignmentsListPresenter();
            }
            if (classSessionFormPresenter == null)
            {
                classSessionFormPresenter = new ClassSessionFormPresenter();
            }
        }

        public static void OpenHelp(string topicPage)
        {
            Utilities.OpenHelp(Path.Combine(Application.StartupPath, "TrainingManagerUserGuide.chm"), topicPage);
        }

        /// <summary>
        /// The licence check. This copy holds no licence key, so it is never licensed.
        /// </summary>
        public static bool IsLicensed()
        {
            return false;
        }

        /// <summary>
        /// True, after telling the user, when the records of the given type have reached the trial
        /// limit.
        /// </summary>
        public static bool TrialExceeded(string recordType)
        {
            int count = Convert.ToInt32(MyGeneration.dOOdads.BusinessEntity.ExecuteScalar("SELECT COUNT(*) FROM \"" + recordType + "\""));
            if (count < TrialRecordLimit)
            {
                return false;
            }
            MessageBoxInformation.Show("This trial copy of Training Manager holds at most " + TrialRecordLimit
                + " records of this type, and that limit has been reached.  A licensed copy has no limit.", "Trial Limit Reached");
            return true;
        }
    }
}
