/*
 * Event data carrying a close-after-save flag; the field starts true, so the parameterless
 * constructor leaves it true and only the Close argument or setter changes it.
 */
using System;

namespace TelreRo.TrainingManager.Forms {
    public class CourseSaveEventArgs : EventArgs {
        private bool closeAfterSave = true;

        #region Public Properties
        public bool CloseAfterSave {
            get { return closeAfterSave; }
            set { closeAfterSave = value; }
        }
        #endregion

        #region Public Constructors
        public CourseSaveEventArgs() { }
        public CourseSaveEventArgs(bool Close) {
            this.CloseAfterSave = Close;
        }
        #endregion
    }
}
