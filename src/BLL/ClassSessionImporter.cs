using System;

namespace TelreRo.TrainingManager.BLL
{
    public class ClassSessionImporter : BusinessEntityImporterBase
    {
        public ClassSessionImporter(bool overwrite) : base(overwrite)
        {
        }
    }
}
