/*
 * Shows blank-roster options as two check boxes that start from saved settings, with their checked
 * state exposed through BlankHeader and BlankStudentList.
 */
using TelreRo.Common;
using TelreRo.Common.Forms;

namespace TelreRo.TrainingManager.Forms
{
    public partial class ClassRosterBlankForm : ThreePanelFormBase
    {
        public ClassRosterBlankForm()
        {
            InitializeComponent();

            // Settings are only read here; changes to the boxes are not written back by this form.
            kryptonCheckBoxBlankHeader.Checked = AppSettings.Default.ClassRosterBlankHeader;
            kryptonCheckBoxBlankStudentList.Checked = AppSettings.Default.ClassRosterBlankStudentList;

        }

        public bool BlankHeader
        {
            get
            {
                return kryptonCheckBoxBlankHeader.Checked;
            }
        }

        public bool BlankStudentList
        {
            get
            {
                return kryptonCheckBoxBlankStudentList.Checked;
            }
        }

        private void kryptonButtonHelp_Click(object sender, System.EventArgs e)
        {
            // Opens the help page for the class roster options.
            Program.OpenHelp("ClassRosterOptions.htm");
        }
    }
}
