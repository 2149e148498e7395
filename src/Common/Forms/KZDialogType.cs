namespace TelreRo.Common.Forms
{
    /// <summary>
    /// The kind of a dialog, which decides its icon.
    /// </summary>
    public enum KZDialogType
    {
        Information,
        Warning
    }
}
