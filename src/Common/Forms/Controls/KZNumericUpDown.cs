using ComponentFactory.Krypton.Toolkit;

namespace TelreRo.Common.Forms.Controls
{
    /// <summary>
    /// The numeric up-down the program's forms use for costs and counts.
    /// </summary>
    public class KZNumericUpDown : KryptonNumericUpDown
    {
    }
}
