/*
 * Supplies the person-specific parts of an import run by BusinessEntityImporterBase: the
 * PERSONNELVIEW fields that can be imported, the column a source must have, a check of each record
 * and the write of one record. The check and the write both look the person up by the record's
 * personnel number.
 */
using System;
using System.Collections;

namespace TelreRo.TrainingManager.BLL
{
    /// <summary>
    /// Imports people; a person is matched by personnel number.
    /// </summary>
    public class PersonnelImporter : BusinessEntityImporterBase
    {
        /// <summary>
        /// The fields of PERSONNELVIEW that can be imported.
        /// </summary>
        public static readonly string[] ImportColumns = new string[] {
            PersonnelDataView.ColumnNames.PERSONNELBARCODE,
            PersonnelDataView.ColumnNames.FIRSTNAME,
            PersonnelDataView.ColumnNames.LASTNAME,
            PersonnelDataView.ColumnNames.EMAILADDRESS,
            PersonnelDataView.ColumnNames.PHONENUMBER,
            PersonnelDataView.ColumnNames.LOGINNAME,
            PersonnelDataView.ColumnNames.HIREDATE,
            PersonnelDataView.ColumnNames.ISTRAINER,
            PersonnelDataView.ColumnNames.ISSUPERVISOR,
            PersonnelDataView.ColumnNames.EXCLUDEFROMASSIGNMENTS };

        public PersonnelImporter(bool overwrite) : base(overwrite)
        {
        }

        protected override string[] RequiredColumns
        {
            // PERSONNELBARCODE is the only required column, as it is the value findPerson looks
            // the person up by.
            get { return new string[] { PersonnelDataView.ColumnNames.PERSONNELBARCODE }; }
        }

        protected override string CheckRecord(Hashtable record)
        {
            // The record's personnel number and the ID findPerson returns are both passed to
            // CheckKey under this label.
            return CheckKey("personnel number", Value(record, PersonnelDataView.ColumnNames.PERSONNELBARCODE), findPerson(record));
        }

        protected override void ImportRecord(Hashtable record)
        {
            // A new Personnel is passed along with the ID findPerson returns and the ImportColumns
            // list.
            SaveRecord(new Personnel(), findPerson(record), record, ImportColumns);
        }

        private static int findPerson(Hashtable record)
        {
            return FindID("SELECT \"PersonnelID\" FROM \"Personnel\" WHERE \"PersonnelBarcode\" = @p0", Value(record, PersonnelDataView.ColumnNames.PERSONNELBARCODE));
        }
    }
}
