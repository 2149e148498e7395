using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace TelreRo.Common.Csv
{
    /// <summary>
    /// Reads delimited text (CSV) record by record and keeps every record it has read, so
    /// MoveToStart can start over without reading the source again.
    /// Fields are separated by the delimiter and may be enclosed in the text qualifier; inside
    /// such a field the delimiter and line breaks are plain text and a doubled qualifier stands
    /// for one. Spaces and tabs around a field are dropped (unless they are the delimiter), and
    /// empty lines are skipped. The first record may be a header row with the field names.
    /// A malformed line (an unclosed qualifier, or text after a closing qualifier) is skipped and
    /// reported through ParseError each time a pass over the records reaches it. A record with
    /// fewer fields than the header (or, without a header, than the first record) makes
    /// ReadNextRecord throw MissingFieldCsvException.
    /// The source reader is closed once its end is reached.
    /// </summary>
    public class CachedCsvReader
    {
        public event EventHandler<ParseErrorEventArgs> ParseError;

        private TextReader reader;
        private readonly bool hasHeaders;
        private readonly char delimiter;
        private readonly char quote;
        private string[] headers;
        private int fieldCount = -1;
        private int lineNumber;

        /// <summary>
        /// Each entry is a record (string[]), a malformed line (FormatException) or a record
        /// with missing fields (MissingFieldCsvException), in file order.
        /// </summary>
        private readonly List<object> entries = new List<object>();
        private int position = -1;
        private string[] currentRecord;

        #region Constructors
        /// <summary>
        /// Creates a reader over delimited text.
        /// </summary>
        /// <param name="reader">The text to read, for example a StreamReader on the file.</param>
        /// <param name="hasHeaders">True when the first record holds the field names.</param>
        /// <param name="delimiter">The character between fields, such as ',' or '\t'.</param>
        /// <param name="quote">The text qualifier that may enclose a field, such as '"'.</param>
        public CachedCsvReader(TextReader reader, bool hasHeaders, char delimiter, char quote)
        {
            if (reader == null)
            {
                throw new ArgumentNullException("reader");
            }
            if (delimiter == quote || delimiter == '\r' || delimiter == '\n')
            {
                throw new ArgumentException("The delimiter must differ from the text qualifier and from a line break.", "delimiter");
            }
            this.reader = reader;
            this.hasHeaders = hasHeaders;
            this.delimiter = delimiter;
            this.quote = quote;
        }
        #endregion

        #region Public Members
        /// <summary>
        /// The number of fields in each record: the number of header names or, without a header
        /// row, the number of fields of the first record. 0 for empty text.
        /// </summary>
        public int FieldCount
        {
            get
            {
                ensureFieldCount();
                return fieldCount;
            }
        }

        /// <summary>
        /// A field of the current record.
        /// </summary>
        public string this[int field]
        {
            get
            {
                if (currentRecord == null)
                {
                    throw new InvalidOperationException("There is no current record. Call ReadNextRecord first.");
                }
                if (field < 0 || field >= currentRecord.Length)
                {
                    throw new ArgumentOutOfRangeException("field", field, "The record has " + currentRecord.Length.ToString() + " fields.");
                }
                return currentRecord[field];
            }
        }

        /// <summary>
        /// The field names of the header row; an empty array when there is no header row.
        /// </summary>
        public string[] GetFieldHeaders()
        {
            ensureFieldCount();
            if (headers == null)
            {
                return new string[0];
            }
            return (string[])headers.Clone();
        }

        /// <summary>
        /// Moves to the next record. Returns false after the last record.
        /// </summary>
        public bool ReadNextRecord()
        {
            ensureFieldCount();
            currentRecord = null;
            while (true)
            {
                position++;
                if (position >= entries.Count && !parseNextEntry())
                {
                    position = entries.Count;
                    return false;
                }

                object entry = entries[position];
                string[] record = entry as string[];
                if (record != null)
                {
                    currentRecord = record;
                    return true;
                }

                MissingFieldCsvException missingField = entry as MissingFieldCsvException;
                if (missingField != null)
                {
                    throw new MissingFieldCsvException(missingField.Message);
                }

                // A malformed line: report it and go on with the next one.
                onParseError(new ParseErrorEventArgs((Exception)entry));
            }
        }

        /// <summary>
        /// Goes back before the first record, so the next ReadNextRecord returns it again.
        /// </summary>
        public void MoveToStart()
        {
            position = -1;
            currentRecord = null;
        }
        #endregion

        #region Parsing
        private void onParseError(ParseErrorEventArgs e)
        {
            if (ParseError != null)
            {
                ParseError(this, e);
            }
        }

        /// <summary>
        /// Reads the header row, or without one the first record, so the field count is known.
        /// </summary>
        private void ensureFieldCount()
        {
            if (fieldCount >= 0)
            {
                return;
            }

            if (hasHeaders)
            {
                while (true)
                {
                    object entry = readEntry();
                    if (entry == null)
                    {
                        headers = new string[0];
                        break;
                    }
                    string[] names = entry as string[];
                    if (names != null)
                    {
                        headers = names;
                        break;
                    }
                    onParseError(new ParseErrorEventArgs((Exception)entry));
                }
                fieldCount = headers.Length;
            }
            else
            {
                while (fieldCount < 0 && parseNextEntry())
                {
                }
                if (fieldCount < 0)
                {
                    fieldCount = 0;
                }
            }
        }

        /// <summary>
        /// Reads the next entry from the source into the cache. Returns false at the end.
        /// </summary>
        private bool parseNextEntry()
        {
            int firstLine = lineNumber + 1;
            object entry = readEntry();
            if (entry == null)
            {
                return false;
            }

            string[] record = entry as string[];
            if (record != null)
            {
                if (fieldCount < 0)
                {
                    fieldCount = record.Length;
                }
                else if (record.Length < fieldCount)
                {
                    entry = new MissingFieldCsvException("The record on line " + firstLine.ToString() + " has " +
                        record.Length.ToString() + " field(s); " + fieldCount.ToString() + " were expected.");
                }
            }
            entries.Add(entry);
            return true;
        }

        /// <summary>
        /// Reads one record: a string[] of its fields, a FormatException for a malformed line, or
        /// null at the end of the text.
        /// </summary>
        private object readEntry()
        {
            if (reader == null)
            {
                return null;
            }

            // Empty lines are not records.
            int c = reader.Peek();
            while (c == '\r' || c == '\n')
            {
                consumeLineBreak();
                c = reader.Peek();
            }
            if (c == -1)
            {
                reader.Close();
                reader = null;
                return null;
            }

            int recordLine = lineNumber + 1;
            List<string> fields = new List<string>();
            StringBuilder field = new StringBuilder();
            while (true)
            {
                skipBlanks();
                field.Length = 0;
                c = reader.Peek();
                if (c == quote)
                {
                    reader.Read();
                    while (true)
                    {
                        c = reader.Read();
                        if (c == -1)
                        {
                            return new FormatException("Line " + recordLine.ToString() + ": the text qualifier " +
                                quote.ToString() + " that opens field " + (fields.Count + 1).ToString() + " is never closed.");
                        }
                        if (c == quote)
                        {
                            if (reader.Peek() == quote)
                            {
                                reader.Read();
                                field.Append(quote);
                                continue;
                            }
                            break;
                        }
                        if (c == '\n' || (c == '\r' && reader.Peek() != '\n'))
                        {
                            lineNumber++;
                        }
                        field.Append((char)c);
                    }

                    skipBlanks();
                    c = reader.Peek();
                    fields.Add(field.ToString());
                    if (c == delimiter)
                    {
                        reader.Read();
                        continue;
                    }
                    if (c == -1 || c == '\r' || c == '\n')
                    {
                        consumeLineBreak();
                        return fields.ToArray();
                    }
                    skipRestOfLine();
                    return new FormatException("Line " + recordLine.ToString() + ": field " + fields.Count.ToString() +
                        " has text after its closing text qualifier " + quote.ToString() + ".");
                }

                while (true)
                {
                    c = reader.Peek();
                    if (c == -1 || c == '\r' || c == '\n')
                    {
                        fields.Add(trimBlanks(field.ToString()));
                        consumeLineBreak();
                        return fields.ToArray();
                    }
                    reader.Read();
                    if (c == delimiter)
                    {
                        fields.Add(trimBlanks(field.ToString()));
                        break;
                    }
                    field.Append((char)c);
                }
            }
        }

        private bool isBlank(int c)
        {
            return (c == ' ' || c == '\t') && c != delimiter && c != quote;
        }

        private void skipBlanks()
        {
            while (isBlank(reader.Peek()))
            {
                reader.Read();
            }
        }

        private string trimBlanks(string text)
        {
            int start = 0;
            int end = text.Length;
            while (start < end && isBlank(text[start]))
            {
                start++;
            }
            while (end > start && isBlank(text[end - 1]))
            {
                end--;
            }
            return text.Substring(start, end - start);
        }

        /// <summary>
        /// Consumes one line break (\r\n, \n or \r) if one is next.
        /// </summary>
        private void consumeLineBreak()
        {
            int c = reader.Peek();
            if (c == '\r')
            {
                reader.Read();
                if (reader.Peek() == '\n')
                {
                    reader.Read();
                }
                lineNumber++;
            }
            else if (c == '\n')
            {
                reader.Read();
                lineNumber++;
            }
        }

        private void skipRestOfLine()
        {
            int c = reader.Peek();
            while (c != -1 && c != '\r' && c != '\n')
            {
                reader.Read();
                c = reader.Peek();
            }
            consumeLineBreak();
        }
        #endregion
    }
}
