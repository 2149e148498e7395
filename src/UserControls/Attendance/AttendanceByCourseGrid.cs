using System;
using System.Windows.Forms;

namespace TelreRo.TrainingManager.UserControls.Attendance
{
    public partial class AttendanceByCourseGrid : GridBase
    {
        public AttendanceByCourseGrid()
        {
            InitializeComponent();

            GridView.Columns.Add("Student ID", "Student ID");
            GridView.Columns.Add("First Name", "First Name");
            GridView.Columns.Add("Last Name", "Last Name");
            GridView.Columns.Add("Date Completed", "Date Completed");

            // Each pass adds three rows, so the grid holds 300 rows of sample data. One Random
            // gives each row its own offset of 0 to 49 months back.
            Random random = new Random();
            for (int i = 0; i < 100; i++)
            {
                GridView.Rows.Add("1234234", "Alex", "Rivers", DateTime.Now.AddMonths(-random.Next(50)));
                GridView.Rows.Add("3434234", "Sam", "Porter", DateTime.Now.AddMonths(-random.Next(50)));
                GridView.Rows.Add("54545234", "Jamie", "Lane", DateTime.Now.AddMonths(-random.Next(50)));
            }   
        }
    }
}
