using System;
using System.Windows.Forms;

namespace TelreRo.TrainingManager.UserControls
{
    public class ImportFieldMapping : UserControl
    {
        public bool FieldMappingContainsDuplicates(bool showMessage)
        {
            throw new NotImplementedException();
        }
    }
}
