using System;
using TelreRo.Common.Forms;

namespace TelreRo.TrainingManager.Forms
{
    public class SelectionFieldValue : TwoPanelFormBase
    {
        public SelectionFieldValue()
        {
        }

        public SelectionFieldValue(string currentText)
        {
            throw new NotImplementedException();
        }

        public string SelectionFieldValueText
        {
            get { throw new NotImplementedException(); }
        }
    }
}
