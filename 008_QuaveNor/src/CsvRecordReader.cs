/*
 * Reads a comma-separated file with a header row as a lazy sequence of records, decoding it with
 * the encoding named by EncodingName. Each header name and its column position go to action, which
 * fills one shared Index object; each data row then goes to func with a running row number, its
 * fields and that index. Malformed lines are skipped rather than thrown. Because ReadRecords is an
 * iterator, the file opens only when enumeration starts and closes when enumeration ends or is
 * disposed.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using CsvReader = LumenWorks.Framework.IO.Csv;
using LumenWorks.Framework.IO.Csv;

namespace QuaveNor
{
    /// <summary>
    /// 按行读取CSV文件
    /// </summary>
    internal class CsvRecordReader
    {
        private const string EncodingName = "<encoding>";

        private const string EndMarker = "<end-marker>";

        internal static IEnumerable<T> ReadRecords<T, Index>(string file, Action<string, int, Index> action, Func<int, string[], Index, T> func) where Index : new()
        {
            int row = 0;
            string[] headers = null;
            // Created once per enumeration, so the header mapping built by action is what every
            // func call sees.
            var index = new Index();
            using (var reader = new CsvReader.CsvReader(new StreamReader(file, Encoding.GetEncoding(EncodingName)), true, ','))
            {
                reader.DefaultParseErrorAction = ParseErrorAction.RaiseEvent;
                reader.ParseError += OnParseError;
                headers = reader.GetFieldHeaders();
                if (headers != null)
                {
                    for (int i = 0; i < headers.Length; i++)
                    {
                        action(headers[i], i, index);
                    }
                }
                while (reader.ReadNextRecord())
                {
                    if (reader.FieldCount == 0) continue;
                    var record = new string[reader.FieldCount];
                    reader.CopyCurrentRecordTo(record);
                    // Marker rows are skipped before row is incremented, so row counts only rows
                    // handed to func: a marker as the second record gives the third record row 2.
                    if (record.Length != 0 && record[0] == EndMarker) continue;
                    row++;
                    var item = func(row, record, index);
                    // A null from func drops the row, but its row number is still used.
                    if (item == null) continue;
                    yield return item;
                }
            }
        }

        private static void OnParseError(object sender, ParseErrorEventArgs e)
        {
            // Skips the rest of the faulty line instead of letting the parse error stop
            // enumeration.
            e.Action = ParseErrorAction.AdvanceToNextLine;
        }
    }
}
