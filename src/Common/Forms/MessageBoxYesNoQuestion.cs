using System.Windows.Forms;

namespace TelreRo.Common.Forms
{
    /// <summary>
    /// A message box that asks a question; it returns DialogResult.Yes or DialogResult.No.
    /// </summary>
    public static class MessageBoxYesNoQuestion
    {
        public static DialogResult Show(string text, string caption)
        {
            return MessageBox.Show(text, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        }
    }
}
