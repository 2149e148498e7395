using System;
using System.IO;

namespace TelreRo.TrainingManager.BLL
{
    public class ExportDataSource
    {
        public ExportDataSource(string connectionString, FileInfo file)
        {
            throw new NotImplementedException();
        }
    }
}
