using System;

namespace TelreRo.TrainingManager.BLL
{
    public class PersonnelImporter : BusinessEntityImporterBase
    {
        public PersonnelImporter(bool overwrite) : base(overwrite)
        {
        }
    }
}
