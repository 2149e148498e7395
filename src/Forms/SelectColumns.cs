using System;
using ComponentFactory.Krypton.Toolkit;

namespace TelreRo.TrainingManager.Forms
{
    public class SelectColumns : KryptonForm
    {
        public SelectColumns(string recordType, int gridID)
        {
            throw new NotImplementedException();
        }
    }
}
