using System;
using System.Windows.Forms;

namespace TelreRo.TrainingManager.UserControls.Assignments
{
    public class AssignmentsForCourse : UserControl
    {
        public TabPage TabPageControl
        {
            get { throw new NotImplementedException(); }
            set { throw new NotImplementedException(); }
        }

        public AssigmentsGrid Grid
        {
            get { throw new NotImplementedException(); }
        }
    }
}
