/*
 * Grid for course versions that only runs the base constructor, then creates its component
 * container.
 */
using System.Windows.Forms;

namespace TelreRo.TrainingManager.UserControls.CourseCatalog
{
    public partial class CourseVersionHistoryGrid : GridBase
    {
        public CourseVersionHistoryGrid() : base()
        {
            InitializeComponent();
        }
    }
}
