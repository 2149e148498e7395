using ComponentFactory.Krypton.Toolkit;

namespace TelreRo.Common.Forms.Controls
{
    /// <summary>
    /// The combo box the program's forms use; the search dialogs (Presenters.SearchFormPresenter)
    /// take it as the control to fill with the chosen value.
    /// </summary>
    public class KZComboBox : KryptonComboBox
    {
    }
}
