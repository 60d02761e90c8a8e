using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace Prilarix.Common
{
    /// <summary>
    /// One data row of a CSV file (a platform report or an import template), read by column title.
    /// A cell converts to the type it is assigned to; a missing column or an empty cell gives the
    /// type's empty value (null, 0, false).
    /// </summary>
    public class CsvItems
    {
        readonly Dictionary<string, int> index;

        public CsvItems(string[] titles, string[] values)
        {
            Titles = titles ?? new string[0];
            Values = values ?? new string[0];
            index = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);
            for (int i = 0; i < Titles.Length; i++)
            {
                var t = (Titles[i] ?? string.Empty).Trim();
                if (!index.ContainsKey(t)) index.Add(t, i);
            }
        }

        /// <summary>列标题</summary>
        public string[] Titles { get; private set; }

        /// <summary>本行的值</summary>
        public string[] Values { get; private set; }

        /// <summary>
        /// The row's size in characters, the sum of its values' lengths (033 TestWindow batches its import by it;
        /// what the size counts is a choice).
        /// </summary>
        public int Length
        {
            get
            {
                int length = 0;
                foreach (var value in Values) length += value?.Length ?? 0;
                return length;
            }
        }

        /// <summary>
        /// The cell under a title. Several names address a column of a group ("Stat", "Show" is the
        /// column "Stat.Show"); where the file has no such column, the last name alone is used.
        /// </summary>
        public CsvValue this[params string[] names]
        {
            get
            {
                if (names == null || names.Length == 0) return new CsvValue(null);
                int i;
                if (index.TryGetValue(string.Join(".", names), out i) || index.TryGetValue(names[names.Length - 1], out i))
                    return new CsvValue(i < Values.Length ? Values[i] : null);
                return new CsvValue(null);
            }
        }

        /// <summary>The cell under one title, in the form 013 ExportHelper.FastAddImport reads it (o.Cell(title)).</summary>
        public CsvValue Cell(string title) => this[title];

        /// <summary>
        /// Reads a CSV file's bytes (UTF-8, a BOM allowed): the first row holds the titles, every
        /// other non-empty row becomes one item.
        /// </summary>
        public static CsvItems[] Load(byte[] data)
        {
            if (data == null || data.Length == 0) return new CsvItems[0];
            using (var reader = new StreamReader(new MemoryStream(data), Encoding.UTF8, true))
                return Load(reader);
        }

        public static CsvItems[] Load(TextReader reader, char separator = ',')
        {
            var rows = new List<CsvItems>();
            string[] titles = null;
            foreach (var fields in ReadRows(reader, separator))
            {
                if (titles == null) { titles = fields; continue; }
                if (fields.Length == 1 && string.IsNullOrEmpty(fields[0])) continue;
                rows.Add(new CsvItems(titles, fields));
            }
            return rows.ToArray();
        }

        /// <summary>
        /// Splits CSV text into rows of fields: quoted fields may hold separators, line breaks and
        /// doubled quotes.
        /// </summary>
        internal static IEnumerable<string[]> ReadRows(TextReader reader, char separator)
        {
            var fields = new List<string>();
            var field = new StringBuilder();
            bool quoted = false, any = false;
            int c;
            while ((c = reader.Read()) != -1)
            {
                char ch = (char)c;
                any = true;
                if (quoted)
                {
                    if (ch == '"')
                    {
                        if (reader.Peek() == '"') { reader.Read(); field.Append('"'); }
                        else quoted = false;
                    }
                    else field.Append(ch);
                }
                else if (ch == '"') quoted = true;
                else if (ch == separator) { fields.Add(field.ToString()); field.Clear(); }
                else if (ch == '\r' || ch == '\n')
                {
                    if (ch == '\r' && reader.Peek() == '\n') reader.Read();
                    fields.Add(field.ToString()); field.Clear();
                    yield return fields.ToArray();
                    fields.Clear(); any = false;
                }
                else field.Append(ch);
            }
            if (any)
            {
                fields.Add(field.ToString());
                yield return fields.ToArray();
            }
        }
    }

    /// <summary>
    /// One CSV cell. Converts to the type it is assigned or cast to; empty gives the empty value.
    /// Numbers may carry thousands separators and a trailing '%'.
    /// </summary>
    public struct CsvValue
    {
        public CsvValue(string value)
        {
            Value = string.IsNullOrWhiteSpace(value) ? null : value.Trim();
        }

        /// <summary>The cell's text, or null when the cell is empty or missing.</summary>
        public string Value { get; private set; }

        static string Number(string s) => s?.Replace(",", "").TrimEnd('%').Trim();

        public static implicit operator string(CsvValue v) => v.Value;
        public static implicit operator long(CsvValue v) => (long?)v ?? 0;
        public static implicit operator int(CsvValue v) => (int?)v ?? 0;
        public static implicit operator double(CsvValue v) => (double?)v ?? 0;
        public static implicit operator decimal(CsvValue v) => (decimal?)v ?? 0;
        public static implicit operator bool(CsvValue v) => (bool?)v ?? false;
        public static implicit operator DateTime(CsvValue v) => (DateTime?)v ?? DateTime.MinValue;

        public static implicit operator long?(CsvValue v)
        {
            double d;
            return double.TryParse(Number(v.Value), NumberStyles.Float, CultureInfo.InvariantCulture, out d) ? (long)d : null;
        }

        public static implicit operator int?(CsvValue v)
        {
            double d;
            return double.TryParse(Number(v.Value), NumberStyles.Float, CultureInfo.InvariantCulture, out d) ? (int)d : null;
        }

        public static implicit operator double?(CsvValue v)
        {
            double d;
            return double.TryParse(Number(v.Value), NumberStyles.Float, CultureInfo.InvariantCulture, out d) ? d : null;
        }

        public static implicit operator decimal?(CsvValue v)
        {
            decimal d;
            return decimal.TryParse(Number(v.Value), NumberStyles.Float, CultureInfo.InvariantCulture, out d) ? d : null;
        }

        public static implicit operator bool?(CsvValue v)
        {
            if (v.Value == null) return null;
            switch (v.Value.ToLowerInvariant())
            {
                case "1": case "true": case "是": case "开启": case "启用": return true;
                case "0": case "false": case "否": case "关闭": case "暂停": return false;
                default: return null;
            }
        }

        public static implicit operator DateTime?(CsvValue v)
        {
            if (v.Value == null) return null;
            DateTime d;
            if (DateTime.TryParseExact(v.Value, new[] { "yyyyMMdd", "yyyy-MM-dd", "yyyy/MM/dd", "yyyy-MM-dd HH:mm:ss", "yyyy/M/d", "yyyy-MM-dd HH", "yyyyMMddHH" },
                CultureInfo.InvariantCulture, DateTimeStyles.None, out d)) return d;
            return DateTime.TryParse(v.Value, CultureInfo.InvariantCulture, DateTimeStyles.None, out d) ? d : null;
        }

        public override string ToString() => Value;

        // The forms 013 ExportHelper.FastAddImport reads a cell in: its value as a type, or the
        // other cell where this one is empty (o.Cell(a).Or(o.Cell(b))).
        public string ValueAsString => Value;
        public long ValueAsInt64 => this;
        public int ValueAsInt32 => this;
        public double ValueAsDouble => this;
        public CsvValue Or(CsvValue other) => Value != null ? this : other;
    }
}
