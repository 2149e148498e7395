using ComponentFactory.Krypton.Toolkit;

namespace TelreRo.TrainingManager.Forms
{
    /// <summary>
    /// The base of the editor windows that open beside the main window. The presenter that opens
    /// one sets its Mode.
    /// </summary>
    public class TrainingManagerFormBase : KryptonForm
    {
        private FormMode mode;

        public FormMode Mode
        {
            get { return mode; }
            set { mode = value; }
        }
    }
}
