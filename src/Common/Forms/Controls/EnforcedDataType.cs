namespace TelreRo.Common.Forms.Controls
{
    /// <summary>
    /// The kind of number a KZTextBox accepts: whole numbers, or numbers with a decimal part.
    /// </summary>
    public enum EnforcedDataType
    {
        NUMERIC,
        Decimal
    }
}
