/*
 * Reads a CSV file lazily. Each header name and its column position go first to a caller callback
 * that fills one fresh Index object. Each later non-empty record then goes, with a running number
 * and that same Index object, to a converter, and only non-null results are yielded.
 */
using CsvReader = LumenWorks.Framework.IO.Csv;
namespace QuaveNor.CsvFiles
{
    internal class CsvFileReader
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Collections.Generic.IEnumerable<T> ReadCsv<T, Index>(string _file, System.Action<string, int, Index> _indexAction, System.Func<int, string[], Index, T> _func, bool isSkipFirst = true) where Index : new()
        {
            // The true argument makes the reader take its first record as headers, and fields are
            // split on commas. The encoding comes from a lookup by number.
            using (CsvReader.CsvReader reader = new CsvReader.CsvReader(new System.IO.StreamReader(_file, System.Text.Encoding.GetEncoding(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(308686))), true, ','))
            {
                int index = 0;
                string[] headers = null;
                var cffmodel = new Index();
                headers = reader.GetFieldHeaders();
                // 调用callback, 绑定标题到各列
                if (headers != null)
                {
                    for (int i = 0; i < headers.Length; i++)
                    {
                        _indexAction(headers[i], i, cffmodel);
                    }
                }
                // Headers were already consumed by GetFieldHeaders, so by default this discards
                // one more record before conversion starts.
                if (isSkipFirst)
                {
                    reader.ReadNextRecord();
                }
                while (reader.ReadNextRecord())
                {
                    if (reader.FieldCount == 0) { continue; }
                    string[] row = new string[reader.FieldCount];
                    reader.CopyCurrentRecordTo(row);

                    // The number is pre-incremented, so the first converted row gets 1. Empty
                    // records and the skipped record use no number, but rows whose result is null
                    // still do.
                    var t = _func(++index, row, cffmodel);
                    if (t != null)
                    {
                        yield return t;
                    }
                }
                yield break;
            }
        }
    }
}
