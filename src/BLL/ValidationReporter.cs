using System;
using System.IO;

namespace TelreRo.TrainingManager.BLL
{
    public class ValidationReporter
    {
        public ValidationReporter(string connectionString, FileInfo reportFile)
        {
            throw new NotImplementedException();
        }

        public void CreateValidationReport()
        {
            throw new NotImplementedException();
        }
    }
}
