/*
 * Hosts one FileAttachments control fixed to the "Personnel" record type, so its files are stored
 * under Personnel_ID. The control is exposed through FileAttachmentsControl for setting
 * RecordNumber and calling SaveChanges.
 */
using System.Windows.Forms;

namespace TelreRo.TrainingManager.UserControls.Personnel
{
    /// <summary>
    /// The Attachments tab of the personnel form: the files attached to the person.
    /// </summary>
    public class PersonnelAttachments : UserControl
    {
        private FileAttachments fileAttachments1;

        public PersonnelAttachments()
        {
            InitializeComponent();
        }

        public FileAttachments FileAttachmentsControl
        {
            get { return fileAttachments1; }
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.fileAttachments1 = new FileAttachments();
            this.SuspendLayout();
            // 
            // fileAttachments1
            // 
            this.fileAttachments1.AllowDrop = true;
            this.fileAttachments1.Dock = DockStyle.Fill;
            this.fileAttachments1.Name = "fileAttachments1";
            this.fileAttachments1.RecordType = "Personnel";
            this.fileAttachments1.TabIndex = 0;
            // 
            // PersonnelAttachments
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.fileAttachments1);
            this.Name = "PersonnelAttachments";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
