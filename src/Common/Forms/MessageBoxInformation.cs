using System.Windows.Forms;

namespace TelreRo.Common.Forms
{
    /// <summary>
    /// A message box that informs the user, with an OK button.
    /// </summary>
    public static class MessageBoxInformation
    {
        public static DialogResult Show(string text, string caption)
        {
            return MessageBox.Show(text, caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}
