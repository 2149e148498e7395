using System.Windows.Forms;

namespace TelreRo.Common.Forms
{
    /// <summary>
    /// A message box that warns the user, with an OK button.
    /// </summary>
    public static class MessageBoxWarning
    {
        public static DialogResult Show(string text, string caption)
        {
            return MessageBox.Show(text, caption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
    }
}
