using System;
using System.Windows.Forms;

namespace TelreRo.TrainingManager.UserControls
{
    public class PictureNavigator : UserControl
    {
        public int RecordNumber
        {
            get { throw new NotImplementedException(); }
            set { throw new NotImplementedException(); }
        }
    }
}
