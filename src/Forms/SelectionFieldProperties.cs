using System;
using TelreRo.Common.Forms;

namespace TelreRo.TrainingManager.Forms
{
    public class SelectionFieldProperties : TwoPanelFormBase
    {
        public SelectionFieldProperties()
        {
        }

        public SelectionFieldProperties(string currentName)
        {
            throw new NotImplementedException();
        }

        public string SelectionFieldText
        {
            get { throw new NotImplementedException(); }
        }
    }
}
