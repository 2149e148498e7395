using System;
using System.Windows.Forms;

namespace TelreRo.TrainingManager.UserControls.Personnel
{
    public class PersonnelGroupsTreeView : UserControl
    {
        public event EventHandler PersonnelGroupChanged;

        public int SelectedGroupID
        {
            get { throw new NotImplementedException(); }
            set { throw new NotImplementedException(); }
        }
    }
}
