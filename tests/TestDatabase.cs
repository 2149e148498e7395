using System;
using System.IO;
using TelreRo.Common;
using TelreRo.Common.DAL;
using TelreRo.TrainingManager;
using TelreRo.TrainingManager.BLL;
using TelreRo.TrainingManager.Properties;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TrainingManager.Tests
{
    /// <summary>
    /// The databases of a test run, built from the script that ships with the program and opened
    /// the way Program.Main opens its database: one shared by the tests that drive the main window,
    /// and fresh ones for the tests that need data of their own.
    /// </summary>
    public static class TestDatabase
    {
        private static string sharedFile;
        private static MainForm mainView;

        /// <summary>
        /// Makes the shared database the current one.
        /// </summary>
        public static void Open()
        {
            if (sharedFile == null)
            {
                sharedFile = Create();
            }
            Use(sharedFile);
        }

        /// <summary>
        /// A new database file, made the current one.
        /// </summary>
        public static string Create()
        {
            AppSettings.Default = RoamingSettings.Default;
            string file = Path.Combine(Path.GetTempPath(), "TrainingManagerTests-" + Guid.NewGuid().ToString("N") + ".fdb");
            Use(file);
            return file;
        }

        public static void Use(string file)
        {
            TelreRoDatabase.Open(file, Program.ScriptFile);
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

        /// <summary>
        /// A person with an automatic personnel number, in the group unless groupID is -1.
        /// </summary>
        public static Personnel AddPerson(string first, string last, int groupID)
        {
            Personnel person = new Personnel();
            person.AddNew();
            person.FirstName = first;
            person.LastName = last;
            person.AutoBarcode = true;
            if (groupID > 0)
            {
                person.PersonnelGroup_ID = groupID;
            }
            person.Save();
            return person;
        }

        public static int AddGroup(string name, int parentID)
        {
            PersonnelGroups group = new PersonnelGroups();
            group.AddNew();
            group.PersonnelGroupName = name;
            group.ParentPersonnelGroup_ID = parentID;
            group.Save();
            return group.PersonnelGroupID;
        }

        /// <summary>
        /// A course with an automatic course number, in the category (-1: none).
        /// </summary>
        public static int AddCourse(string title, int categoryID)
        {
            Courses course = new Courses();
            course.AddNew();
            course.CourseTitle = title;
            course.AutoBarcode = true;
            course.CourseCategory_ID = categoryID;
            course.Save();
            return course.CourseID;
        }
    }
}
