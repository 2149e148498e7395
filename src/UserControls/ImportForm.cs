using System;
using System.Collections;
using TelreRo.Common.Csv;
using TelreRo.Common.Forms;

namespace TelreRo.TrainingManager.UserControls
{
    public class ImportForm : ThreePanelFormBase
    {
        public ImportProcess importProcess1;
        public ImportFieldMapping importFieldMapping1;

        public event EventHandler CachedCsvReaderChanged;

        public string RecordType
        {
            get { throw new NotImplementedException(); }
            set { throw new NotImplementedException(); }
        }

        public CachedCsvReader CachedCsvReader
        {
            get { throw new NotImplementedException(); }
        }

        public ArrayList SourceColumnNames
        {
            get { throw new NotImplementedException(); }
        }

        public ArrayList DestinationColumnNames
        {
            get { throw new NotImplementedException(); }
        }

        public void RefreshCachedCsvReader()
        {
            throw new NotImplementedException();
        }

        public void SelectFieldMappingTab()
        {
            throw new NotImplementedException();
        }
    }
}
