using System;
using System.Collections;
using System.IO;
using TelreRo.Common.Csv;

namespace TelreRo.TrainingManager.BLL
{
    public abstract class BusinessEntityImporterBase : IBusinessEntityImporter
    {
        public event EventHandler ImportStarted;
        public event EventHandler ImportCompleted;
        public event EventHandler RecordImported;
        public event EventHandler RecordSkipped;
        public event EventHandler FieldSkipped;

        protected BusinessEntityImporterBase(bool overwrite)
        {
            throw new NotImplementedException();
        }

        public static FileInfo ImportErrorLog
        {
            get { throw new NotImplementedException(); }
            set { throw new NotImplementedException(); }
        }

        public static CachedCsvReader CsvFile
        {
            set { throw new NotImplementedException(); }
        }

        public static ArrayList SourceColumns
        {
            get { throw new NotImplementedException(); }
            set { throw new NotImplementedException(); }
        }

        public static ArrayList DestinationColumns
        {
            get { throw new NotImplementedException(); }
            set { throw new NotImplementedException(); }
        }

        public ICollection SourceFileWarnings
        {
            get { throw new NotImplementedException(); }
        }

        public string SourceFileErrors
        {
            get { throw new NotImplementedException(); }
        }

        public bool CheckSourceFile()
        {
            throw new NotImplementedException();
        }

        public void BeginImporting()
        {
            throw new NotImplementedException();
        }
    }
}
