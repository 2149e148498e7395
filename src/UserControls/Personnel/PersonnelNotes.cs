using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace TelreRo.TrainingManager.UserControls.Personnel
{
    /// <summary>
    /// User control for personnel notes
    /// </summary>
    public partial class PersonnelNotes : UserControl
    {
        #region Constructor

        /// <summary>
        /// Constructor.
        /// </summary>
        public PersonnelNotes()
        {
            // Builds an empty container only; the designer adds no child controls, so the notes
            // panel stays blank.
            this.InitializeComponent();
        }

        #endregion

    }// public class PersonnelNotes : UserControl
}// namespace TelreRo.TrainingManager.UserControls.Personnel
