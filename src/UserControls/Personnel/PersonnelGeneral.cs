using System;
using System.Windows.Forms;

namespace TelreRo.TrainingManager.UserControls.Personnel
{
    public class PersonnelGeneral : UserControl
    {
        public BLL.Personnel DataSource
        {
            get { throw new NotImplementedException(); }
            set { throw new NotImplementedException(); }
        }

        public BLL.PickListValues JobRolesDataSource
        {
            get { throw new NotImplementedException(); }
            set { throw new NotImplementedException(); }
        }

        public BLL.PickListValues SystemRolesDataSource
        {
            get { throw new NotImplementedException(); }
            set { throw new NotImplementedException(); }
        }

        public BLL.PickListValues PersonnelStatusDataSource
        {
            get { throw new NotImplementedException(); }
            set { throw new NotImplementedException(); }
        }

        public BLL.ClassificationView PersonnelClassificationDataSource
        {
            get { throw new NotImplementedException(); }
            set { throw new NotImplementedException(); }
        }

        public void AllowSystemRolesChange(bool allow)
        {
            throw new NotImplementedException();
        }
    }
}
