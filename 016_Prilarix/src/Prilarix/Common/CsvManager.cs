using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Prilarix.Common
{
    /// <summary>
    /// CSV reading the SEM editors' imports call (written from their calls): GetHeader answers the
    /// column names of a file's first line, split on the given separator, each trimmed of blanks and
    /// of the double quotes around a quoted name; an empty file gives an empty list.
    /// </summary>
    public static class CsvManager
    {
        public static List<string> GetHeader(string path, Encoding encoding, char split)
        {
            var header = new List<string>();
            string line;
            using (var reader = new StreamReader(path, encoding))
            {
                line = reader.ReadLine();
            }
            if (string.IsNullOrEmpty(line))
            {
                return header;
            }
            foreach (string name in line.Split(split))
            {
                header.Add(name.Trim().Trim('"'));
            }
            return header;
        }

        /// <summary>
        /// Reads a CSV file into items (written from the report imports' calls): skip lines are passed
        /// over first; with hasHeader the next row holds the column titles, else the rows carry none.
        /// Each non-empty row is handed to funcItem.
        /// </summary>
        public static T[] Read<T>(string path, System.Func<CsvItems, T> funcItem, Encoding encoding, char split, int skip, bool hasHeader)
        {
            var items = new List<T>();
            using (var reader = new StreamReader(path, encoding))
            {
                for (int i = 0; i < skip && reader.ReadLine() != null; i++) { }
                string[] titles = hasHeader ? null : new string[0];
                foreach (var fields in CsvItems.ReadRows(reader, split))
                {
                    if (titles == null) { titles = fields; continue; }
                    if (fields.Length == 1 && string.IsNullOrEmpty(fields[0])) continue;
                    items.Add(funcItem(new CsvItems(titles, fields)));
                }
            }
            return items.ToArray();
        }

        /// <summary>
        /// The form 030 ModuleBatchAdd's import calls (path, separator, lines to skip, header row): the file
        /// in the system's default encoding, as the caller counts its lines.
        /// </summary>
        public static CsvItems[] Read(string path, char split, int skip, bool hasHeader)
        {
            return Read(path, item => item, Encoding.Default, split, skip, hasHeader);
        }

        /// <summary>
        /// The short form the report downloads call (058 Model.Download, 047 Velsalix Download): a UTF-8
        /// file (a byte-order mark still tells its own encoding), no lines skipped, the first row the titles.
        /// </summary>
        public static T[] Read<T>(string path, System.Func<CsvItems, T> funcItem, char split = ',')
        {
            return Read(path, funcItem, Encoding.UTF8, split, 0, true);
        }

        /// <summary>
        /// Reads a downloaded report file (008 Velsalix Report): the header row gives each column's
        /// title and position to actionWriteIndex, which records the positions in a new Index; every
        /// later row is handed with that Index to actionReadData, which builds one item.
        /// </summary>
        public static IEnumerable<T> ReadFile<T, Index>(string path, System.Action<string, int, Index> actionWriteIndex, System.Func<int, string[], Index, T> actionReadData, char split) where Index : new()
        {
            using (var reader = new StreamReader(path, Encoding.UTF8))
            {
                Index index = default(Index);
                bool header = true;
                int row = 0;
                foreach (var fields in CsvItems.ReadRows(reader, split))
                {
                    if (header)
                    {
                        header = false;
                        index = new Index();
                        for (int i = 0; i < fields.Length; i++)
                        {
                            actionWriteIndex(fields[i].Trim(), i, index);
                        }
                        continue;
                    }
                    // Blank lines carry no row.
                    if (fields.Length == 1 && string.IsNullOrEmpty(fields[0]))
                        continue;
                    yield return actionReadData(row++, fields, index);
                }
            }
        }
    }
}
