/*
 * Keeps the file attachments of one record in memory and writes them to the database only when
 * SaveChanges is called. Files come in through the Add dialog or a drop on the list, and each
 * becomes a new row holding the whole file's bytes. Remove marks a row deleted, and Open writes a
 * row's bytes to a temporary file. All of these share the one attachments entity. loadAttachments
 * replaces that entity whenever RecordNumber is set and nothing is pending. RecordType should be
 * set before RecordNumber, since it picks the owner column that the query and SaveChanges use.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using MyGeneration.dOOdads;
using TelreRo.Common;
using TelreRo.Common.Forms;
using TelreRo.TrainingManager.BLL;

namespace TelreRo.TrainingManager.UserControls
{
    /// <summary>
    /// The files attached to one course (RecordType "Course") or person (RecordType "Personnel"),
    /// kept in the "FileAttachments" table. Files are added with the Add button or by dropping
    /// them on the list, opened with a double click, and stored by SaveChanges when the record
    /// is saved.
    /// </summary>
    public class FileAttachments : UserControl
    {
        /// <summary>
        /// FileAdded is raised once per addFiles call, after the list is refreshed, and FileRemoved
        /// once per removed row; both carry EventArgs.Empty.
        /// </summary>
        public event EventHandler FileAdded;
        public event EventHandler FileRemoved;

        private class Attachments : DAL._FileAttachments
        {
        }

        private int recordNumber;
        private string recordType;
        private TabPage tabPageControl;
        /// <summary>
        /// The one entity behind the list, Remove, Open and SaveChanges. loadAttachments swaps in a
        /// new object, so any unsaved row is dropped when a reload happens.
        /// </summary>
        private Attachments attachments = new Attachments();
        private ToolStrip toolStrip1;
        private ToolStripButton toolStripButtonAdd;
        private ToolStripButton toolStripButtonOpen;
        private ToolStripButton toolStripButtonRemove;
        private ListBox listBoxFiles;

        public FileAttachments()
        {
            InitializeComponent();
        }

        #region Public Properties

        /// <summary>
        /// The ID of the course or person. Setting it shows that record's files, unless files
        /// were added or removed before the record had an ID; those stay to be saved with it.
        /// </summary>
        public int RecordNumber
        {
            get { return recordNumber; }
            set
            {
                recordNumber = value;
                // Worked case: files added to a new person while RecordNumber is 0 leave changes
                // pending. Setting RecordNumber to 42 after the person is saved then skips the
                // reload, and SaveChanges writes 42 into each added row.
                if (!ContainsUpdatedFiles)
                {
                    loadAttachments();
                }
            }
        }

        public string RecordType
        {
            get { return recordType; }
            set { recordType = value; }
        }

        public TabPage TabPageControl
        {
            get { return tabPageControl; }
            set { tabPageControl = value; }
        }

        /// <summary>
        /// True when files have been added or removed since the last save.
        /// </summary>
        public bool ContainsUpdatedFiles
        {
            // GetChanges covers the whole table, including rows the IsPicture filter hides, and
            // returns null when no row is added, changed or deleted.
            get { return attachments.DefaultView.Table.GetChanges() != null; }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Stores the added files under RecordNumber and deletes the removed ones.
        /// </summary>
        public void SaveChanges()
        {
            // With nothing pending this returns before the privilege check, so the check runs only
            // when there is something to write.
            if (!ContainsUpdatedFiles)
            {
                return;
            }
            Authorization.CheckModifyPriviliges();
            foreach (DataRow row in attachments.DefaultView.Table.Rows)
            {
                // Only added rows get the owner ID. Deleted rows keep theirs and are removed by
                // Save, and a deleted row's values could not be set here anyway.
                if (row.RowState == DataRowState.Added)
                {
                    row[ownerColumn] = recordNumber;
                }
            }
            attachments.Save();
        }

        #endregion

        #region Private Methods

        private string ownerColumn
        {
            // Any RecordType other than "Personnel", null included, uses the course column.
            get { return recordType == "Personnel" ? DAL._FileAttachments.ColumnNames.Personnel_ID : DAL._FileAttachments.ColumnNames.Course_ID; }
        }

        private void loadAttachments()
        {
            // A fresh entity drops every pending row; RecordNumber calls this only when none is
            // pending.
            attachments = new Attachments();
            // Photos of a person are kept in the same table but shown elsewhere.
            attachments.Filter = "ISNULL(" + DAL._FileAttachments.ColumnNames.IsPicture + ", false) = false";
            // ISNULL treats a missing IsPicture as false, so rows with no flag are listed. A
            // record without an ID (0 or less) runs no query, so the list starts empty for a new
            // course or person.
            if (recordNumber > 0)
            {
                WhereParameter owner = attachments.Query.GetWhereParameter(ownerColumn);
                owner.Value = recordNumber;
                owner.Operator = WhereParameter.Operand.Equal;
                attachments.Query.Load();
            }
            showAttachments();
        }

        private void showAttachments()
        {
            // Clearing the source first makes the list bind again to the current view, which may
            // be a new object after loadAttachments. DisplayMember is set before the view so that
            // file names show from the first bind.
            listBoxFiles.DataSource = null;
            listBoxFiles.DisplayMember = DAL._FileAttachments.ColumnNames.FileName;
            listBoxFiles.DataSource = attachments.DefaultView;
            // The count is of the rows the view shows, so deleted rows and pictures are not
            // counted.
            Utilities.AddNumberToTabPageText(tabPageControl, attachments.DefaultView.Count);
        }

        private void addFiles(string[] fileNames)
        {
            foreach (string fileName in fileNames)
            {
                // AddNew makes the new row the current one, so the three assignments below fill
                // that row. The owner column is left for SaveChanges to fill.
                attachments.AddNew();
                attachments.FileName = Path.GetFileName(fileName);
                // The whole file is read into memory. Nothing is caught here: a file that cannot
                // be read ends the loop, keeps the rows added so far in the table, and skips the
                // refresh and FileAdded.
                attachments.FileData = File.ReadAllBytes(fileName);
                attachments.DateAdded = DateTime.UtcNow;
            }
            showAttachments();
            if (FileAdded != null)
            {
                FileAdded(this, EventArgs.Empty);
            }
        }

        #endregion

        #region Event Handlers

        private void toolStripButtonAdd_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog openFileDialog = new OpenFileDialog())
            {
                openFileDialog.Title = "Attach Files";
                // Several files can be chosen at once; Cancel adds nothing.
                openFileDialog.Multiselect = true;
                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    addFiles(openFileDialog.FileNames);
                }
            }
        }

        private void toolStripButtonRemove_Click(object sender, EventArgs e)
        {
            // The list is bound to a DataView, so its items are DataRowViews; with nothing
            // selected the click does nothing.
            DataRowView file = listBoxFiles.SelectedItem as DataRowView;
            if (file == null)
            {
                return;
            }
            // Deleting a row added since the last save removes it outright. A loaded row is
            // instead marked deleted, leaves the view, and is removed from the table by
            // SaveChanges.
            file.Row.Delete();
            showAttachments();
            if (FileRemoved != null)
            {
                FileRemoved(this, EventArgs.Empty);
            }
        }

        private void toolStripButtonOpen_Click(object sender, EventArgs e)
        {
            DataRowView file = listBoxFiles.SelectedItem as DataRowView;
            if (file == null)
            {
                return;
            }
            // The file is written to the temporary folder and opened with the program the system
            // associates with it.
            string path = Path.Combine(Path.GetTempPath(), Convert.ToString(file[DAL._FileAttachments.ColumnNames.FileName]));
            // A file of the same name already in the temporary folder is overwritten. Any failure
            // in writing or opening is shown as a message instead of being thrown.
            try
            {
                File.WriteAllBytes(path, (byte[])file[DAL._FileAttachments.ColumnNames.FileData]);
                DefaultBrowser.Open(path);
            }
            catch (Exception ex)
            {
                MessageBoxInformation.Show("The file could not be opened: " + ex.Message, "Open attachment");
            }
        }

        private void listBoxFiles_DragEnter(object sender, DragEventArgs e)
        {
            // Only a list of files is accepted; any other drag gets no effect, so DragDrop is not
            // raised for it.
            e.Effect = e.Data.GetDataPresent(DataFormats.FileDrop) ? DragDropEffects.Copy : DragDropEffects.None;
        }

        private void listBoxFiles_DragDrop(object sender, DragEventArgs e)
        {
            // The cast yields null for data that is not a string array, and then nothing is added.
            string[] fileNames = e.Data.GetData(DataFormats.FileDrop) as string[];
            if (fileNames != null)
            {
                addFiles(fileNames);
            }
        }

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// The list needs AllowDrop for its DragEnter and DragDrop handlers to be called. Its
        /// DoubleClick shares the Open button's handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonAdd = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonOpen = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonRemove = new System.Windows.Forms.ToolStripButton();
            this.listBoxFiles = new System.Windows.Forms.ListBox();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonAdd,
            this.toolStripButtonOpen,
            this.toolStripButtonRemove});
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.TabIndex = 1;
            // 
            // toolStripButtonAdd
            // 
            this.toolStripButtonAdd.Name = "toolStripButtonAdd";
            this.toolStripButtonAdd.Text = "Add File...";
            this.toolStripButtonAdd.Click += new System.EventHandler(this.toolStripButtonAdd_Click);
            // 
            // toolStripButtonOpen
            // 
            this.toolStripButtonOpen.Name = "toolStripButtonOpen";
            this.toolStripButtonOpen.Text = "Open";
            this.toolStripButtonOpen.Click += new System.EventHandler(this.toolStripButtonOpen_Click);
            // 
            // toolStripButtonRemove
            // 
            this.toolStripButtonRemove.Name = "toolStripButtonRemove";
            this.toolStripButtonRemove.Text = "Remove";
            this.toolStripButtonRemove.Click += new System.EventHandler(this.toolStripButtonRemove_Click);
            // 
            // listBoxFiles
            // 
            this.listBoxFiles.AllowDrop = true;
            this.listBoxFiles.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.listBoxFiles.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listBoxFiles.IntegralHeight = false;
            this.listBoxFiles.Name = "listBoxFiles";
            this.listBoxFiles.TabIndex = 0;
            this.listBoxFiles.DoubleClick += new System.EventHandler(this.toolStripButtonOpen_Click);
            this.listBoxFiles.DragEnter += new System.Windows.Forms.DragEventHandler(this.listBoxFiles_DragEnter);
            this.listBoxFiles.DragDrop += new System.Windows.Forms.DragEventHandler(this.listBoxFiles_DragDrop);
            // 
            // FileAttachments
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.listBoxFiles);
            this.Controls.Add(this.toolStrip1);
            this.Name = "FileAttachments";
            this.Size = new System.Drawing.Size(400, 200);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
