/*
 * Lets the user choose which columns of a DataTable to export and the CSV file to write them to.
 * The constructor lists every column of the table and proposes "<title>.csv" in the user's
 * Personal folder, and Browse can replace that path through a save dialog. The Export button has
 * DialogResult None, so the form stays open until buttonOk_Click has checked that there is a file
 * name and at least one ticked column. Only then does it set DialogResult to OK, and the caller
 * can read FileName and CheckedColumns.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using TelreRo.Common.Forms;

namespace TelreRo.TrainingManager.Forms
{
    /// <summary>
    /// The export dialog of ExportDataPresenter: the columns to write and the CSV file to write
    /// them to.
    /// </summary>
    public class ExportForm : ThreePanelFormBase
    {
        private CheckedListBox checkedListBoxColumns;
        private Label labelFile;
        private TextBox textBoxFile;
        private Button buttonBrowse;
        private Panel panelFile;

        public ExportForm(string title, DataTable table)
        {
            InitializeComponent();
            this.Text = "Export " + title;
            this.kryptonHeader1.Values.Heading = "Export " + title;
            foreach (DataColumn column in table.Columns)
            {
                // Every column starts ticked, so by default the whole table is exported.
                checkedListBoxColumns.Items.Add(column.ColumnName, true);
            }
            textBoxFile.Text = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), title + ".csv");
        }

        public string FileName
        {
            // The text is trimmed, so a path of only spaces counts as empty in buttonOk_Click.
            get { return textBoxFile.Text.Trim(); }
            set { textBoxFile.Text = value; }
        }

        public CheckedListBox.CheckedItemCollection CheckedColumns
        {
            // The ticked items are the column names that the constructor added as strings.
            get { return checkedListBoxColumns.CheckedItems; }
        }

        private void buttonBrowse_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog saveFileDialog = new SaveFileDialog())
            {
                saveFileDialog.Filter = "Comma Separated (*.csv)|*.csv|All Files|*.*";
                saveFileDialog.DefaultExt = "csv";
                saveFileDialog.FileName = FileName;
                if (saveFileDialog.ShowDialog(this) == DialogResult.OK)
                {
                    FileName = saveFileDialog.FileName;
                }
            }
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            // Returning without setting DialogResult keeps the dialog open, because the button's
            // own DialogResult is None.
            if (FileName.Length == 0 || CheckedColumns.Count == 0)
            {
                MessageBoxInformation.Show("Please choose at least one column and the file to export to.", "Export");
                return;
            }
            this.DialogResult = DialogResult.OK;
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.checkedListBoxColumns = new System.Windows.Forms.CheckedListBox();
            this.panelFile = new System.Windows.Forms.Panel();
            this.labelFile = new System.Windows.Forms.Label();
            this.textBoxFile = new System.Windows.Forms.TextBox();
            this.buttonBrowse = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.panelMiddle)).BeginInit();
            this.panelMiddle.SuspendLayout();
            this.panelFile.SuspendLayout();
            this.SuspendLayout();
            // 
            // kryptonHeader1
            // 
            this.kryptonHeader1.Values.Description = "Tick the columns to export.";
            // 
            // buttonOk
            // 
            this.buttonOk.DialogResult = System.Windows.Forms.DialogResult.None;
            this.buttonOk.Values.Text = "Export";
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            // 
            // panelMiddle
            // 
            this.panelMiddle.Controls.Add(this.checkedListBoxColumns);
            this.panelMiddle.Controls.Add(this.panelFile);
            this.panelMiddle.Padding = new System.Windows.Forms.Padding(8);
            // 
            // checkedListBoxColumns
            // 
            this.checkedListBoxColumns.CheckOnClick = true;
            this.checkedListBoxColumns.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkedListBoxColumns.IntegralHeight = false;
            this.checkedListBoxColumns.Name = "checkedListBoxColumns";
            this.checkedListBoxColumns.TabIndex = 0;
            // 
            // panelFile
            // 
            this.panelFile.Controls.Add(this.labelFile);
            this.panelFile.Controls.Add(this.textBoxFile);
            this.panelFile.Controls.Add(this.buttonBrowse);
            this.panelFile.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelFile.Name = "panelFile";
            this.panelFile.Size = new System.Drawing.Size(364, 34);
            this.panelFile.TabIndex = 1;
            // 
            // labelFile
            // 
            this.labelFile.AutoSize = true;
            this.labelFile.Location = new System.Drawing.Point(0, 13);
            this.labelFile.Name = "labelFile";
            this.labelFile.Text = "File:";
            // 
            // textBoxFile
            // 
            this.textBoxFile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxFile.Location = new System.Drawing.Point(36, 10);
            this.textBoxFile.Name = "textBoxFile";
            this.textBoxFile.Size = new System.Drawing.Size(242, 20);
            this.textBoxFile.TabIndex = 0;
            // 
            // buttonBrowse
            // 
            this.buttonBrowse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonBrowse.Location = new System.Drawing.Point(284, 8);
            this.buttonBrowse.Name = "buttonBrowse";
            this.buttonBrowse.Size = new System.Drawing.Size(80, 24);
            this.buttonBrowse.TabIndex = 1;
            this.buttonBrowse.Text = "Browse...";
            this.buttonBrowse.Click += new System.EventHandler(this.buttonBrowse_Click);
            // 
            // ExportForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(380, 460);
            this.Name = "ExportForm";
            ((System.ComponentModel.ISupportInitialize)(this.panelMiddle)).EndInit();
            this.panelMiddle.ResumeLayout(false);
            this.panelFile.ResumeLayout(false);
            this.panelFile.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
