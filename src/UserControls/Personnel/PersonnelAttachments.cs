using System;
using System.Windows.Forms;

namespace TelreRo.TrainingManager.UserControls.Personnel
{
    public class PersonnelAttachments : UserControl
    {
        public FileAttachments FileAttachmentsControl
        {
            get { throw new NotImplementedException(); }
        }
    }
}
