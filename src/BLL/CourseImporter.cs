using System;

namespace TelreRo.TrainingManager.BLL
{
    public class CourseImporter : BusinessEntityImporterBase
    {
        public CourseImporter(bool overwrite) : base(overwrite)
        {
        }
    }
}
