using System;
using TelreRo.Common.Forms;

namespace TelreRo.TrainingManager.Forms
{
    public class CourseCategoryForm : TwoPanelFormBase
    {
        public string CourseCategoryText
        {
            get { throw new NotImplementedException(); }
            set { throw new NotImplementedException(); }
        }

        public int ParentCourseCategoryID
        {
            get { throw new NotImplementedException(); }
            set { throw new NotImplementedException(); }
        }
    }
}
