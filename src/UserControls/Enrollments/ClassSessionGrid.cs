/*
 * Fills the grid with three fixed course columns and 300 rows of repeated sample courses, each
 * dated a random number of months before the current time.
 */
using System;

namespace TelreRo.TrainingManager.UserControls.Enrollments
{
    public partial class ClassSessionGrid : GridBase
    {
        public ClassSessionGrid()
        {
            InitializeComponent();

            GridView.Columns.Add("Course Code", "Course Code");
            GridView.Columns.Add("Course Name", "Course Name");
            GridView.Columns.Add("Start Date", "Start Date");

            Random random = new Random();
            // Each pass adds the same three courses, so 100 passes give 300 rows, and
            // Random.Next(50) returns 0 to 49, so every start date falls between now and 49 months
            // back.
            for (int c = 0; c < 100; c++)
            {
                GridView.Rows.Add("1234234", "Change Control", DateTime.Now.AddMonths(-random.Next(50)));
                GridView.Rows.Add("3434234", "How to work", DateTime.Now.AddMonths(-random.Next(50)));
                GridView.Rows.Add("54545234", "Goofing off", DateTime.Now.AddMonths(-random.Next(50)));
            }
        }
    }
}
