/*
 * Declares an importer that checks a source file and reports its errors and warnings, imports it,
 * and raises events as the import and each record or field goes.
 */
using System;
using System.Collections;

namespace TelreRo.TrainingManager.BLL
{
    public interface IBusinessEntityImporter
    {
        event EventHandler ImportStarted;
        event EventHandler ImportCompleted;
        event EventHandler RecordImported;
        event EventHandler RecordSkipped;
        event EventHandler FieldSkipped;

        ICollection SourceFileWarnings { get; }

        string SourceFileErrors { get; }

        bool CheckSourceFile();

        void BeginImporting();
    }
}
