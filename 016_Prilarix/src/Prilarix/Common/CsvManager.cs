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
    }
}
