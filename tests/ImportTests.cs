/*
 * Tests the CSV import path end to end. Some tests show the ImportForm wizard, pick a temporary
 * file on its source tab and click OK. Others drive the importers directly by filling the static
 * source, mapping and error-log settings on BusinessEntityImporterBase. Those settings are shared
 * static state: openWizard and setSource each reset them, and an importer reads whatever was set
 * last. Results are checked by loading personnel, course, session and transcript rows back through
 * the business entities.
 */
using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;
using TelreRo.Common.Csv;
using TelreRo.TrainingManager;
using TelreRo.TrainingManager.BLL;
using TelreRo.TrainingManager.UserControls;
using Xunit;

namespace TrainingManager.Tests
{
    public class ImportTests
    {
        /// <summary>
        /// One fixed log path in the temp folder is used by every test, and it is assigned before
        /// each import so the base class writes skipped-line messages there.
        /// </summary>
        private static readonly FileInfo errorLog = new FileInfo(Path.Combine(Path.GetTempPath(), "TrainingManagerTests-importerrors.txt"));

        /// <summary>
        /// xUnit builds a new instance for each test, so this setup runs before every test, and
        /// each test starts logged in as admin.
        /// </summary>
        public ImportTests()
        {
            TestDatabase.Open();
            UserAccount.Login("admin", "admin");
        }

        private static string writeCsv(string text)
        {
            // A new GUID in the name gives each call its own file, so tests never read one
            // another's CSV. The files are left in the temp folder.
            string file = Path.Combine(Path.GetTempPath(), "TrainingManagerTests-" + Guid.NewGuid().ToString("N") + ".csv");
            File.WriteAllText(file, text);
            return file;
        }

        /// <summary>
        /// Opens the import wizard as File > Import does and picks the file on the source tab.
        /// </summary>
        private static ImportForm openWizard(string recordType, string csv)
        {
            // RecordType is set before Show, and the file is handed to the source control only
            // after the form is shown.
            ImportForm form = new ImportForm();
            form.RecordType = recordType;
            form.Show();
            BusinessEntityImporterBase.ImportErrorLog = errorLog;
            ((ImportDataSource)form.Controls.Find("importDataSource1", true)[0]).FileName = writeCsv(csv);
            return form;
        }

        private static void clickImport(ImportForm form)
        {
            ((Button)form.Controls.Find("buttonOk", true)[0]).PerformClick();
        }

        /// <summary>
        /// Controls.Find searches the whole control tree by name; indexing [0] throws if no control
        /// has that name.
        /// </summary>
        private static string label(Control form, string name)
        {
            return form.Controls.Find(name, true)[0].Text;
        }

        private static DataGridView mappingGrid(ImportForm form)
        {
            // Row i of this grid stands for source column i, and cell 1 holds the destination
            // field chosen for it.
            return (DataGridView)form.Controls.Find("dataGridViewMapping", true)[0];
        }

        /// <summary>
        /// Points the importers at CSV text, with the columns mapped to the given fields.
        /// </summary>
        private static void setSource(string csv, params string[] destinations)
        {
            // Every static input the importers read is replaced here, so a test can call this
            // again to swap in a new source for an importer it already holds.
            BusinessEntityImporterBase.ImportErrorLog = errorLog;
            // The reader takes its headers from the first line. Those header names become
            // SourceColumns.
            CachedCsvReader reader = new CachedCsvReader(new StringReader(csv), true, ',', '"');
            BusinessEntityImporterBase.CsvFile = reader;
            BusinessEntityImporterBase.SourceColumns = new ArrayList(reader.GetFieldHeaders());
            // Destinations are matched to source columns by position. "[None]" leaves a column
            // unmapped, as MissingMappedFieldStopsTheImport shows.
            BusinessEntityImporterBase.DestinationColumns = new ArrayList(destinations);
        }

        /// <summary>
        /// Loads the courses with this number; RowCount is 0 when none exists, which
        /// MalformedLineIsSkippedAndLogged relies on.
        /// </summary>
        private static Courses course(string number)
        {
            Courses course = new Courses();
            course.Where.CourseNumber.Value = number;
            course.Query.Load();
            return course;
        }

        /// <summary>
        /// Creates one person, whose barcode is the given number, and one course with the given
        /// number, so import rows can refer to both.
        /// </summary>
        private static void addPersonAndCourse(string personnelNumber, string courseNumber)
        {
            Personnel person = new Personnel();
            person.AddNew();
            person.LastName = "Trainee " + personnelNumber;
            person.PersonnelBarcode = personnelNumber;
            person.Save();
            Courses newCourse = new Courses();
            newCourse.AddNew();
            newCourse.CourseTitle = "Course " + courseNumber;
            newCourse.CourseNumber = courseNumber;
            newCourse.Save();
        }

        [Fact]
        public void PersonnelFileIsImportedThroughTheWizard()
        {
            // The second row has an empty HIREDATE and ISTRAINER "no", so blank dates and yes/no
            // flags both pass through the importer.
            using (ImportForm form = openWizard("PersonnelView", "PERSONNELBARCODE,FIRSTNAME,LASTNAME,HIREDATE,ISTRAINER\r\nIMP-P1,Ann,Archer,2020-01-15,yes\r\nIMP-P2,Bob,Baker,,no\r\n"))
            {
                clickImport(form);

                Assert.Equal("Import status: Completed.", label(form, "labelImportStatus"));
                Assert.Equal("Imported records: 2", label(form, "labelImportedRecords"));
            }
            Personnel person = new Personnel();
            person.Where.PersonnelBarcode.Value = "IMP-P1";
            person.Query.Load();
            Assert.Equal("Archer", person.LastName);
            Assert.Equal(new DateTime(2020, 1, 15), person.HireDate);
            Assert.True(person.IsTrainer);
            // The file has no employment column, yet the imported person is expected to be marked
            // as employed.
            Assert.True(person.IsEmployed);
        }

        [Fact]
        public void CourseColumnsMappedOnTheMappingPageAreImportedAndKept()
        {
            using (ImportForm form = openWizard("CoursesView", "No,Name,Fee\r\nIMP-C1,Fire Safety,12.50\r\n"))
            {
                DataGridView grid = mappingGrid(form);
                // The headers No, Name and Fee match no field name, so every row starts unmapped
                // and has to be mapped by hand.
                Assert.Equal("[None]", grid.Rows[0].Cells[1].Value);
                grid.Rows[0].Cells[1].Value = "COURSENUMBER";
                grid.Rows[1].Cells[1].Value = "COURSETITLE";
                grid.Rows[2].Cells[1].Value = "DEFAULTSTUDENTCOST";
                clickImport(form);
            }
            Courses imported = course("IMP-C1");
            Assert.Equal("Fire Safety", imported.CourseTitle);
            Assert.Equal(12.50m, imported.DefaultStudentCost);
            // Importing a new course is expected to create exactly one version-history row for it.
            CourseVersionHistory versions = new CourseVersionHistory();
            versions.Where.Course_ID.Value = imported.CourseID;
            versions.Query.Load();
            Assert.Equal(1, versions.RowCount);

            // The next wizard for courses opens the same file with the same mapping.
            using (ImportForm form = new ImportForm())
            {
                form.RecordType = "CoursesView";
                form.Show();
                // Three columns show the file was reopened. The three names show the mapping
                // chosen above was kept for the CoursesView record type.
                Assert.Equal(3, form.CachedCsvReader.FieldCount);
                Assert.Equal(new object[] { "COURSENUMBER", "COURSETITLE", "DEFAULTSTUDENTCOST" }, form.DestinationColumnNames.ToArray());
            }
        }

        [Fact]
        public void TheWizardReopensWithTheStoredFileFormatAndNoQualifierReadsQuotesAsText()
        {
            // The file is semicolon-delimited, and its second field holds braces and an unpaired
            // double quote, so quote handling can be seen in the preview.
            string file = writeCsv("No;Name\r\nIMP-F1;{Fire} \"Safety\r\n");
            // The delimiter and qualifier are joined with '|' so one scalar query can check both
            // stored values.
            string storedFormat = "SELECT \"FieldDelimiter\" || '|' || \"TextQualifier\" FROM \"ImportTemplates\" WHERE \"TemplateName\" = 'CoursesView'";
            // Upserts the CoursesView template with a semicolon delimiter, a double-quote
            // qualifier and this file's path, so the next wizard opens with them.
            MyGeneration.dOOdads.BusinessEntity.ExecuteNonQuery("UPDATE OR INSERT INTO \"ImportTemplates\" (\"TemplateName\", \"HasHeaderRow\", \"FieldDelimiter\", \"TextQualifier\", \"ImportFilePath\") VALUES ('CoursesView', 1, ';', '\"', @p0) MATCHING (\"TemplateName\")", file);
            using (ImportForm form = new ImportForm())
            {
                form.RecordType = "CoursesView";
                form.Show();
                ListView preview = (ListView)form.Controls.Find("listViewDataPreview", true)[0];
                // Two preview columns prove the stored semicolon delimiter was used to split the
                // line.
                Assert.Equal(2, preview.Columns.Count);
                Assert.Equal(";|\"", MyGeneration.dOOdads.BusinessEntity.ExecuteScalar(storedFormat));

                ComboBox qualifier = (ComboBox)form.Controls.Find("comboBoxTextQualifier", true)[0];
                qualifier.SelectedItem = "{none}";
                // The handler runs the way a committed selection does. Play is given no steps, so
                // any modal window it opened would be aborted and fail the test.
                ModalScript.Play(delegate { ModalScript.Call(form.Controls.Find("importDataSource1", true)[0], "comboBoxTextQualifier_SelectionChangeCommitted", null, EventArgs.Empty); });
                // With no qualifier the double quote stays literal text, so the whole second field
                // survives intact.
                Assert.Equal("{Fire} \"Safety", preview.Items[0].SubItems[1].Text);
                // Choosing "{none}" is expected to store the qualifier as a NUL character in the
                // template.
                Assert.Equal(";|\0", MyGeneration.dOOdads.BusinessEntity.ExecuteScalar(storedFormat));
            }
            // Deletes the template row this test wrote, so it does not remain for later course
            // wizards.
            MyGeneration.dOOdads.BusinessEntity.ExecuteNonQuery("DELETE FROM \"ImportTemplates\" WHERE \"TemplateName\" = 'CoursesView'");
        }

        [Fact]
        public void TrainingRecordsCreateOneClassSessionAndReuseIt()
        {
            // The file below refers only to course IMP-TC; IMP-TC2 is created alongside the second
            // person but never imported against.
            addPersonAndCourse("IMP-T1", "IMP-TC");
            addPersonAndCourse("IMP-T2", "IMP-TC2");
            // Both rows share course IMP-TC and start time, and the second row has an empty
            // STATUS.
            using (ImportForm form = openWizard("TranscriptView", "PERSONNELBARCODE,COURSENUMBER,STARTDATETIME,HOURS,STATUS,SCORE\r\nIMP-T1,IMP-TC,2024-03-01,2,Completed,95\r\nIMP-T2,IMP-TC,2024-03-01,2,,80\r\n"))
            {
                clickImport(form);
                Assert.Equal("Imported records: 2", label(form, "labelImportedRecords"));
            }
            ClassSessions sessions = new ClassSessions();
            sessions.Where.Course_ID.Value = course("IMP-TC").CourseID;
            sessions.Query.Load();
            // Two records for the same course and start make one session, not two.
            Assert.Equal(1, sessions.RowCount);
            // The session records version 1, the first version of the course created above.
            Assert.Equal(1, sessions.CourseVersion);
            Transcript records = new Transcript();
            records.Where.ClassSession_ID.Value = sessions.ClassSessionID;
            records.Query.Load();
            Assert.Equal(2, records.RowCount);
            // "Completed" in the file is expected to map to TrainingStatus.Complete, and the start
            // date to become the completion date.
            Assert.Equal((int)TrainingStatus.Complete, records.Status_ID);
            Assert.Equal(new DateTime(2024, 3, 1), records.CompletionDate);
        }

        [Fact]
        public void MissingMappedFieldStopsTheImport()
        {
            // The first column is mapped to "[None]", so the required PERSONNELBARCODE field is
            // missing and the check names it in its errors.
            setSource("Number,Last\r\nIMP-M1,Moss\r\n", "[None]", "LASTNAME");
            PersonnelImporter importer = new PersonnelImporter(false);
            Assert.False(importer.CheckSourceFile());
            Assert.Contains("PERSONNELBARCODE", importer.SourceFileErrors);

            setSource("Number,Last\r\nIMP-M1,Moss\r\nIMP-M2\r\n", "PERSONNELBARCODE", "LASTNAME");
            Assert.False(importer.CheckSourceFile());
            Assert.Contains("line 3", importer.SourceFileErrors);
        }

        [Fact]
        public void DuplicateMappingIsRefused()
        {
            using (ImportForm form = openWizard("PersonnelView", "Number,Last,Surname\r\nIMP-D1,Dean,Dean\r\n"))
            {
                DataGridView grid = mappingGrid(form);
                grid.Rows[1].Cells[1].Value = "LASTNAME";
                grid.Rows[2].Cells[1].Value = "LASTNAME";
                Assert.True(form.importFieldMapping1.FieldMappingContainsDuplicates(false));
                grid.Rows[2].Cells[1].Value = "[None]";
                Assert.False(form.importFieldMapping1.FieldMappingContainsDuplicates(false));
            }
        }

        [Fact]
        public void MalformedLineIsSkippedAndLogged()
        {
            setSource("COURSENUMBER,COURSETITLE\r\nIMP-L1,Ladders\r\n\"IMP-L2\"x,Lifting\r\nIMP-L3,Lockout\r\n", "COURSENUMBER", "COURSETITLE");
            CourseImporter importer = new CourseImporter(false);
            int imported = 0;
            int skipped = 0;
            importer.RecordImported += delegate { imported++; };
            importer.RecordSkipped += delegate { skipped++; };

            // A malformed line gives only a warning; the check still passes and the import goes
            // on.
            Assert.True(importer.CheckSourceFile());
            Assert.Single(importer.SourceFileWarnings);
            importer.BeginImporting();

            Assert.Equal(2, imported);
            Assert.Equal(1, skipped);
            Assert.Equal(0, course("IMP-L2").RowCount);
            Assert.Contains("Line 3", File.ReadAllText(errorLog.FullName));
        }

        [Fact]
        public void MatchingRecordsAreSkippedUnlessUpdateIsChosen()
        {
            string csv = "COURSENUMBER,COURSETITLE\r\nIMP-U1,Welding\r\n";
            setSource(csv, "COURSENUMBER", "COURSETITLE");
            // The first import creates IMP-U1 titled "Welding", so the next file matches an
            // existing record.
            new CourseImporter(false).BeginImporting();

            setSource("COURSENUMBER,COURSETITLE\r\nIMP-U1,Welding II\r\n", "COURSENUMBER", "COURSETITLE");
            CourseImporter skipping = new CourseImporter(false);
            Assert.True(skipping.CheckSourceFile());
            // With update off, the matching record is reported as one warning and left unchanged.
            Assert.Single(skipping.SourceFileWarnings);
            skipping.BeginImporting();
            Assert.Equal("Welding", course("IMP-U1").CourseTitle);

            // This importer reads the same source as the one above. With update on, the match is
            // not a warning, and the existing row is overwritten in place rather than duplicated.
            CourseImporter updating = new CourseImporter(true);
            Assert.True(updating.CheckSourceFile());
            Assert.Empty(updating.SourceFileWarnings);
            updating.BeginImporting();
            Courses updated = course("IMP-U1");
            Assert.Equal(1, updated.RowCount);
            Assert.Equal("Welding II", updated.CourseTitle);
        }
    }
}
