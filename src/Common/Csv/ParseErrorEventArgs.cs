using System;

namespace TelreRo.Common.Csv
{
    /// <summary>
    /// Tells what was wrong with a line that CachedCsvReader could not read. The line is skipped.
    /// </summary>
    public class ParseErrorEventArgs : EventArgs
    {
        private readonly Exception error;

        public ParseErrorEventArgs(Exception error)
        {
            this.error = error;
        }

        /// <summary>
        /// The error; its Message names the line and the problem.
        /// </summary>
        public Exception Error
        {
            get { return error; }
        }
    }
}
