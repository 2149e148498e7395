using System;

namespace TelreRo.Common.Csv
{
    /// <summary>
    /// Thrown by CachedCsvReader.ReadNextRecord when a record has fewer fields than the header
    /// (or, without a header, than the first record).
    /// </summary>
    public class MissingFieldCsvException : Exception
    {
        public MissingFieldCsvException(string message)
            : base(message)
        {
        }
    }
}
