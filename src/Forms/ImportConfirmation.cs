using System;
using ComponentFactory.Krypton.Toolkit;
using TelreRo.TrainingManager.BLL;

namespace TelreRo.TrainingManager.Forms
{
    public class ImportConfirmation : KryptonForm
    {
        public ImportConfirmation(IBusinessEntityImporter importer)
        {
            throw new NotImplementedException();
        }
    }
}
