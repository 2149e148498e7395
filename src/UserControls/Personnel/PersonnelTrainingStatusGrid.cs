/*
 * Grid of course completion rows that fills itself when constructed. It adds four text columns,
 * then 300 rows, three per loop pass, each with a fixed code, name and version.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using TelreRo.TrainingManager.BLL;

using TelreRo.TrainingManager.DAL;

namespace TelreRo.TrainingManager.UserControls.Personnel
{
    public class PersonnelTrainingStatusGrid : GridBase
    {
        private System.ComponentModel.IContainer components;

        public PersonnelTrainingStatusGrid()
        {
            InitializeComponent();
            GridView.Columns.Add("Course Code", "Course Code");
            GridView.Columns.Add("Course Name", "Course Name");
            GridView.Columns.Add("Last Version Completed", "Last Version Completed");
            GridView.Columns.Add("Last Date Completed", "Last Date Completed");
            // Each date is DateTime.Now moved back by Random.Next(50) whole months, so it falls 0
            // to 49 months ago; for example, a draw of 12 gives a date exactly one year back. One
            // Random is created before the loop, so each row gets its own draw.
            Random random = new Random();
            for (int i = 0; i < 100; i++ )
            {
                this.GridView.Rows.Add(new object[] { "1234234", "Change Control", "2.0", DateTime.Now.AddMonths(-random.Next(50)) });
                this.GridView.Rows.Add(new object[] { "3434234", "How to work", "1.3", DateTime.Now.AddMonths(-random.Next(50)) });
                this.GridView.Rows.Add(new object[] { "54545234", "Goofing off", "3.2", DateTime.Now.AddMonths(-random.Next(50)) });
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
    }
}
