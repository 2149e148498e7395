/*
 * Shows one person's photos at a time, kept in an in-memory FileAttachments table that is written
 * to the database through save. The RecordNumber setter either stamps photos added before the
 * person had an ID with the new ID and saves them, or drops the table and loads the person's photo
 * rows afresh. AddPicture and the Remove button edit that table and save at once only when the
 * person already has an ID. Every change ends in showPicture, which clamps the position, redraws
 * the image and sets the label and buttons. A refused save rolls back every unsaved change in the
 * table.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using MyGeneration.dOOdads;
using TelreRo.Common.Forms;
using TelreRo.TrainingManager.BLL;

namespace TelreRo.TrainingManager.UserControls
{
    /// <summary>
    /// Shows a person's photos one at a time, with buttons to page through them, add one and
    /// remove the one shown. Image files may also be dropped on it. The photos are the person's
    /// "FileAttachments" rows marked IsPicture. Photos added before the person is saved are kept
    /// until RecordNumber is set to the saved person's ID.
    /// </summary>
    public class PictureNavigator : UserControl
    {
        /// <summary>
        /// The photo rows of "FileAttachments".
        /// </summary>
        private class Pictures : DAL._FileAttachments
        {
        }

        /// <summary>
        /// 0 until set; while it is 0 or less, added photos stay unsaved in memory.
        /// </summary>
        private int recordNumber;
        /// <summary>
        /// Replaced whenever RecordNumber reloads, which drops any unsaved rows it held.
        /// </summary>
        private Pictures pictures = new Pictures();
        /// <summary>
        /// Index into pictures.DefaultView of the photo on show, kept in range by showPicture.
        /// </summary>
        private int position;
        private PictureBox pictureBox1;
        private ToolStrip toolStrip1;
        private ToolStripButton toolStripButtonPrevious;
        private ToolStripButton toolStripButtonNext;
        private ToolStripLabel toolStripLabelPosition;
        private ToolStripButton toolStripButtonRemove;
        private ToolStripButton toolStripButtonAdd;

        public PictureNavigator()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The PersonnelID whose photos are shown; 0 or less for a person not saved yet.
        /// </summary>
        public int RecordNumber
        {
            get { return recordNumber; }
            set
            {
                // Worked out from the old value before it is overwritten. Example: with
                // recordNumber 0 and two photos added, setting 42 stamps both rows with 42 and
                // saves them.
                bool pending = recordNumber <= 0 && pictures.RowCount > 0;
                recordNumber = value;
                if (value > 0 && pending)
                {
                    foreach (System.Data.DataRow row in pictures.DefaultView.Table.Rows)
                    {
                        row[DAL._FileAttachments.ColumnNames.Personnel_ID] = value;
                    }
                    save();
                }
                else
                {
                    // Every other case lands here, including a pending table when the new value is
                    // 0 or less: those unsaved photos are thrown away.
                    pictures = new Pictures();
                    if (value > 0)
                    {
                        pictures.Where.Personnel_ID.Value = value;
                        pictures.Where.Personnel_ID.Operator = WhereParameter.Operand.Equal;
                        pictures.Where.IsPicture.Value = true;
                        pictures.Where.IsPicture.Operator = WhereParameter.Operand.Equal;
                        // The And on IsPicture joins it to the Personnel_ID condition, so only
                        // that person's rows marked as pictures load.
                        pictures.Where.IsPicture.Conjuction = WhereParameter.Conj.And;
                        pictures.Query.Load();
                    }
                }
                // Starts again at the first photo, or shows "No photo" when there are none.
                showPicture(0);
            }
        }

        /// <summary>
        /// Adds the image file as a photo of the person; saved at once for a saved person.
        /// </summary>
        public void AddPicture(string fileName)
        {
            byte[] data = File.ReadAllBytes(fileName);
            // Image.FromStream throws ArgumentException for data that is not an image, which
            // addPictures catches; this happens before AddNew, so a bad file leaves no row behind.
            using (Image.FromStream(new MemoryStream(data)))
            {
                // Only checks that the file is an image.
            }
            // For an unsaved person Personnel_ID stays unset until the RecordNumber setter fills
            // it in.
            pictures.AddNew();
            if (recordNumber > 0)
            {
                pictures.Personnel_ID = recordNumber;
            }
            pictures.FileName = Path.GetFileName(fileName);
            pictures.FileData = data;
            pictures.IsPicture = true;
            pictures.DateAdded = DateTime.UtcNow;
            if (recordNumber > 0)
            {
                save();
            }
            // Jumps to the last row, where AddNew put the new photo.
            showPicture(pictures.RowCount - 1);
        }

        private void save()
        {
            try
            {
                Authorization.CheckModifyPriviliges();
                pictures.Save();
            }
            catch (TrainingRecordAccessDeniedException)
            {
                // RejectChanges reverts the whole table: added rows vanish, deleted rows return,
                // stamped IDs go back. Example: photos waiting for a new person's ID are lost if
                // that save is refused.
                pictures.DefaultView.Table.RejectChanges();
                Authorization.DisplayAccessDeniedMessage();
            }
        }

        private void showPicture(int index)
        {
            int count = pictures.RowCount;
            // Clamps into range; with no rows, Min(index, -1) is -1 and Max gives 0. Example:
            // removing the last of three at position 2 calls showPicture(2) with two rows left,
            // which gives position 1.
            position = Math.Max(0, Math.Min(index, count - 1));
            if (pictureBox1.Image != null)
            {
                // The previous image is disposed before it is replaced so its resources are
                // released.
                pictureBox1.Image.Dispose();
                pictureBox1.Image = null;
            }
            if (count > 0)
            {
                byte[] data = (byte[])pictures.DefaultView[position][DAL._FileAttachments.ColumnNames.FileData];
                // The MemoryStream is left open because GDI+ needs the stream for as long as the
                // image lives.
                pictureBox1.Image = Image.FromStream(new MemoryStream(data));
            }
            toolStripLabelPosition.Text = count == 0 ? "No photo" : (position + 1).ToString() + " of " + count.ToString();
            toolStripButtonPrevious.Enabled = position > 0;
            // With no photos, position is 0, so Previous, Next and Remove are all disabled.
            toolStripButtonNext.Enabled = position < count - 1;
            toolStripButtonRemove.Enabled = count > 0;
        }

        private void toolStripButtonPrevious_Click(object sender, EventArgs e)
        {
            // No bounds check is needed here; showPicture clamps the index, and the button is
            // disabled at the first photo.
            showPicture(position - 1);
        }

        private void toolStripButtonNext_Click(object sender, EventArgs e)
        {
            showPicture(position + 1);
        }

        private void toolStripButtonAdd_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                // "All files" still lets any file be chosen; AddPicture rejects files that are not
                // images.
                dialog.Filter = "Images|*.jpg;*.jpeg;*.png;*.gif;*.bmp|All files|*.*";
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    addPictures(new string[] { dialog.FileName });
                }
            }
        }

        private void toolStripButtonRemove_Click(object sender, EventArgs e)
        {
            if (MessageBoxYesNoQuestion.Show("Are you sure you want to remove this photo?", "Confirm delete") != DialogResult.Yes)
            {
                return;
            }
            // Removes the row shown; a row never saved disappears at once, while a loaded row is
            // marked deleted for save to send.
            pictures.DefaultView[position].Row.Delete();
            if (recordNumber > 0)
            {
                save();
            }
            // The same index now shows the photo that moved into its place, or the one before it
            // if the last photo was removed.
            showPicture(position);
        }

        /// <summary>
        /// Files are added one by one, so a file that is not a picture only shows a message and the
        /// rest are still added.
        /// </summary>
        private void addPictures(string[] fileNames)
        {
            foreach (string fileName in fileNames)
            {
                try
                {
                    AddPicture(fileName);
                }
                catch (ArgumentException)
                {
                    MessageBoxInformation.Show("The file '" + Path.GetFileName(fileName) + "' is not a picture.", "Not a picture");
                }
            }
        }

        private void PictureNavigator_DragEnter(object sender, DragEventArgs e)
        {
            // Only dropped files are accepted, shown as a copy.
            e.Effect = e.Data.GetDataPresent(DataFormats.FileDrop) ? DragDropEffects.Copy : DragDropEffects.None;
        }

        private void PictureNavigator_DragDrop(object sender, DragEventArgs e)
        {
            // FileDrop data is an array of full file paths.
            addPictures((string[])e.Data.GetData(DataFormats.FileDrop));
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.pictureBox1 = new PictureBox();
            this.toolStrip1 = new ToolStrip();
            this.toolStripButtonPrevious = new ToolStripButton();
            this.toolStripLabelPosition = new ToolStripLabel();
            this.toolStripButtonNext = new ToolStripButton();
            this.toolStripButtonRemove = new ToolStripButton();
            this.toolStripButtonAdd = new ToolStripButton();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = Color.White;
            this.pictureBox1.Dock = DockStyle.Fill;
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.SizeMode = PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabStop = false;
            // 
            // toolStrip1
            // 
            this.toolStrip1.Dock = DockStyle.Bottom;
            this.toolStrip1.GripStyle = ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new ToolStripItem[] {
            this.toolStripButtonPrevious,
            this.toolStripLabelPosition,
            this.toolStripButtonNext,
            this.toolStripButtonRemove,
            this.toolStripButtonAdd});
            this.toolStrip1.Name = "toolStrip1";
            // 
            // toolStripButtonPrevious
            // 
            this.toolStripButtonPrevious.Name = "toolStripButtonPrevious";
            this.toolStripButtonPrevious.Text = "<";
            this.toolStripButtonPrevious.ToolTipText = "Previous photo";
            this.toolStripButtonPrevious.Click += new EventHandler(this.toolStripButtonPrevious_Click);
            // 
            // toolStripLabelPosition
            // 
            this.toolStripLabelPosition.Name = "toolStripLabelPosition";
            this.toolStripLabelPosition.Text = "No photo";
            // 
            // toolStripButtonNext
            // 
            this.toolStripButtonNext.Name = "toolStripButtonNext";
            this.toolStripButtonNext.Text = ">";
            this.toolStripButtonNext.ToolTipText = "Next photo";
            this.toolStripButtonNext.Click += new EventHandler(this.toolStripButtonNext_Click);
            // 
            // toolStripButtonRemove
            // 
            this.toolStripButtonRemove.Alignment = ToolStripItemAlignment.Right;
            this.toolStripButtonRemove.Name = "toolStripButtonRemove";
            this.toolStripButtonRemove.Text = "Remove";
            this.toolStripButtonRemove.ToolTipText = "Remove this photo";
            this.toolStripButtonRemove.Click += new EventHandler(this.toolStripButtonRemove_Click);
            // 
            // toolStripButtonAdd
            // 
            this.toolStripButtonAdd.Alignment = ToolStripItemAlignment.Right;
            this.toolStripButtonAdd.Name = "toolStripButtonAdd";
            this.toolStripButtonAdd.Text = "Add...";
            this.toolStripButtonAdd.ToolTipText = "Add a photo";
            this.toolStripButtonAdd.Click += new EventHandler(this.toolStripButtonAdd_Click);
            // 
            // PictureNavigator
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.toolStrip1);
            this.Name = "PictureNavigator";
            this.DragEnter += new DragEventHandler(this.PictureNavigator_DragEnter);
            this.DragDrop += new DragEventHandler(this.PictureNavigator_DragDrop);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
