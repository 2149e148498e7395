using System;
using System.Windows.Forms;

namespace TelreRo.TrainingManager.UserControls
{
    public class FileAttachments : UserControl
    {
        public event EventHandler FileAdded;
        public event EventHandler FileRemoved;

        public int RecordNumber
        {
            get { throw new NotImplementedException(); }
            set { throw new NotImplementedException(); }
        }

        public string RecordType
        {
            get { throw new NotImplementedException(); }
            set { throw new NotImplementedException(); }
        }

        public TabPage TabPageControl
        {
            get { throw new NotImplementedException(); }
            set { throw new NotImplementedException(); }
        }

        public bool ContainsUpdatedFiles
        {
            get { throw new NotImplementedException(); }
        }
    }
}
