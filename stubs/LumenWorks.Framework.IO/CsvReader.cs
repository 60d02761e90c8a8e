// Stand-in for the LumenWorks CSV reader (LumenWorks.Framework.IO.Csv), which no registry here
// serves. Written from its callers in part 008: open a TextReader with or without a header row and
// a delimiter, read the headers, step through records, copy a record's fields, and let a caller skip
// malformed lines through the ParseError event. (Part 008 also names it CsvReader.CsvReader; a
// top-level namespace CsvReader would hide CsvHelper's CsvReader from the many files that use that
// one in the merged library, so the reader stands under its LumenWorks name only.)
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace LumenWorks.Framework.IO.Csv
{
    /// <summary>What the reader does with a malformed record.</summary>
    public enum ParseErrorAction
    {
        /// <summary>Raise the ParseError event and do what its handler sets in Action.</summary>
        RaiseEvent,
        /// <summary>Skip the malformed record and go on with the next one.</summary>
        AdvanceToNextLine,
        /// <summary>Throw an InvalidDataException (the default).</summary>
        ThrowException,
    }

    /// <summary>
    /// Reads delimited records: fields may be quoted with '"', a doubled quote inside a quoted field
    /// stands for one quote, and a quoted field may hold the delimiter and line breaks. Blank lines
    /// are skipped. With headers, the first record gives the field names and the field count; every
    /// later record must have that many fields, else it is a parse error.
    /// </summary>
    public class CsvReader : IDisposable
    {
        private readonly TextReader reader;
        private readonly bool hasHeaders;
        private readonly char delimiter;
        private string[] headers;
        private string[] current;
        private int fieldCount = -1;
        private bool started;
        private long line;

        public CsvReader(TextReader reader, bool hasHeaders) : this(reader, hasHeaders, ',') { }

        public CsvReader(TextReader reader, bool hasHeaders, char delimiter)
        {
            this.reader = reader ?? throw new ArgumentNullException(nameof(reader));
            this.hasHeaders = hasHeaders;
            this.delimiter = delimiter;
        }

        public ParseErrorAction DefaultParseErrorAction { get; set; } = ParseErrorAction.ThrowException;

        public event EventHandler<ParseErrorEventArgs> ParseError;

        /// <summary>Field count of the header (or of the first record when there is no header).</summary>
        public int FieldCount
        {
            get
            {
                Start();
                return fieldCount < 0 ? 0 : fieldCount;
            }
        }

        /// <summary>The header names, or an empty array when the reader was opened without headers.</summary>
        public string[] GetFieldHeaders()
        {
            Start();
            return headers == null ? new string[0] : (string[])headers.Clone();
        }

        /// <summary>Moves to the next record; false at the end of the input.</summary>
        public bool ReadNextRecord()
        {
            Start();
            while (true)
            {
                string[] record = pending ?? ReadRecord(out string error);
                pending = null;
                if (record == null) { current = null; return false; }
                if (fieldCount < 0) fieldCount = record.Length;
                string problem = lastError ?? (record.Length != fieldCount
                    ? string.Format("record at line {0} has {1} fields, {2} expected", line, record.Length, fieldCount)
                    : null);
                lastError = null;
                if (problem == null) { current = record; return true; }
                if (!Skip(problem)) { current = record; return true; }
            }
        }

        /// <summary>Copies the current record's fields into array, from index 0.</summary>
        public void CopyCurrentRecordTo(string[] array)
        {
            if (array == null) throw new ArgumentNullException(nameof(array));
            if (current == null) throw new InvalidOperationException("No current record: call ReadNextRecord first.");
            Array.Copy(current, array, Math.Min(current.Length, array.Length));
        }

        public void Dispose()
        {
            reader.Dispose();
        }

        private string[] pending;
        private string lastError;

        private void Start()
        {
            if (started) return;
            started = true;
            string[] first = ReadRecord(out _);
            lastError = null;
            if (first == null) return;
            fieldCount = first.Length;
            if (hasHeaders) headers = first;
            else pending = first;
        }

        /// <summary>True when the malformed record is to be skipped; throws when the action says so.</summary>
        private bool Skip(string problem)
        {
            ParseErrorAction action = DefaultParseErrorAction;
            if (action == ParseErrorAction.RaiseEvent)
            {
                var args = new ParseErrorEventArgs(new InvalidDataException(problem), ParseErrorAction.ThrowException);
                ParseError?.Invoke(this, args);
                action = args.Action;
            }
            if (action == ParseErrorAction.AdvanceToNextLine) return true;
            throw new InvalidDataException(problem);
        }

        /// <summary>Reads one record's fields, or null at the end; blank lines are passed over.</summary>
        private string[] ReadRecord(out string error)
        {
            error = null;
            while (true)
            {
                int c = reader.Read();
                if (c == -1) return null;
                line++;
                if (c == '\r') { if (reader.Peek() == '\n') reader.Read(); continue; }
                if (c == '\n') continue;
                var fields = new List<string>();
                var field = new StringBuilder();
                bool quoted = false, inQuotes = false, afterQuote = false;
                while (true)
                {
                    if (c == -1)
                    {
                        if (inQuotes) error = lastError = string.Format("quoted field not closed at line {0}", line);
                        fields.Add(Finish(field, quoted));
                        return fields.ToArray();
                    }
                    char ch = (char)c;
                    if (inQuotes)
                    {
                        if (ch == '"')
                        {
                            if (reader.Peek() == '"') { reader.Read(); field.Append('"'); }
                            else { inQuotes = false; afterQuote = true; }
                        }
                        else
                        {
                            if (ch == '\n') line++;
                            field.Append(ch);
                        }
                    }
                    else if (ch == delimiter)
                    {
                        fields.Add(Finish(field, quoted));
                        field.Clear(); quoted = false; afterQuote = false;
                    }
                    else if (ch == '\r' || ch == '\n')
                    {
                        if (ch == '\r' && reader.Peek() == '\n') reader.Read();
                        fields.Add(Finish(field, quoted));
                        return fields.ToArray();
                    }
                    else if (ch == '"' && !quoted && field.ToString().Trim().Length == 0)
                    {
                        field.Clear(); quoted = true; inQuotes = true;
                    }
                    else
                    {
                        if (afterQuote && !char.IsWhiteSpace(ch) && error == null)
                            error = lastError = string.Format("text after a closing quote at line {0}", line);
                        if (!afterQuote) field.Append(ch);
                    }
                    c = reader.Read();
                }
            }
        }

        private static string Finish(StringBuilder field, bool quoted)
        {
            return quoted ? field.ToString() : field.ToString().Trim();
        }
    }

    /// <summary>Tells a ParseError handler what went wrong; the handler sets Action.</summary>
    public class ParseErrorEventArgs : EventArgs
    {
        public ParseErrorEventArgs(Exception error, ParseErrorAction defaultAction)
        {
            Error = error;
            Action = defaultAction;
        }

        public Exception Error { get; }

        public ParseErrorAction Action { get; set; }
    }
}
