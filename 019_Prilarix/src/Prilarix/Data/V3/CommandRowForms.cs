using System.Collections.Generic;
using System.Linq;

namespace Prilarix.Data.V3
{
    /// <summary>
    /// The values of one row as 029 BIdea's restore builds them: column values (ParameterArray's Add,
    /// with Clear to start the next row), and named values ({ name, value }) that an insert from a
    /// select writes into the column of that name (the target table's name before it is left off).
    /// </summary>
    public class DataParameters : ParameterArray
    {
        public Dictionary<string, object> Named { get; } = new Dictionary<string, object>();

        public void Add(string aName, object aValue) => Named[aName] = aValue;
    }

    /// <summary> The rows of a read as a table, enumerated row by row (table.AsEnumerable(), as 029 BGroup.Paste walks them). </summary>
    public class ReaderTable : System.Data.DataTable
    {
        public IEnumerable<System.Data.DataRow> AsEnumerable() => Rows.Cast<System.Data.DataRow>();
    }

    /// <summary>
    /// The command forms 029 BIdea.Paste and BGroup.Paste call, handing on to the built Table and Command.
    /// </summary>
    public static class CommandRowForms
    {
        /// <summary>
        /// One more value in the insert's row (insert.Add(column == value)); a column the row already
        /// sets takes the new value in its place.
        /// </summary>
        public static Command Add(this Command aCommand, Parameter aParameter)
        {
            Parameters[] rows = aCommand.Parameters ?? new Parameters[0];
            Parameter[] first = rows.Length > 0 ? rows[0].ToArray() : new Parameter[0];
            first = first.Where(p => p.Column?.Name != aParameter.Column?.Name).Concat(new[] { aParameter }).ToArray();
            aCommand.Parameters = new[] { new Parameters(first) }.Concat(rows.Skip(1)).ToArray();
            return aCommand;
        }

        /// <summary> The update of the given values where the condition holds. </summary>
        public static Command UpdateCommand(this Table aTable, ParameterArray aParameters, WhereBuilder aWhere)
            => aTable.Update(new Parameters(aParameters.ToArray()), aWhere);

        /// <summary> column == value, the value as the reader gave it. </summary>
        public static Parameter SetParameter(this Value aValue, SqlColumn aColumn, object aData)
            => aColumn.Column == (aData is Value given ? given : new Value(aData));

        /// <summary>
        /// Insert from this select into the table named aTableName: the rows the select reads, into the
        /// columns of aColumns that the select carries (by name; with aByName false, every column of
        /// aColumns in the select's order), and each named value into its column.
        /// </summary>
        public static Command Insert(this Command aSelect, string aTableName, SqlColumn[] aColumns, bool aByName, DataParameters aValues)
        {
            Table target = aSelect.GetMainTable().GetDatabase()[aTableName];
            var targetColumns = new List<SqlColumn>();
            var selectColumns = new List<SqlColumn>();
            var names = new HashSet<string>(aColumns.Select(c => c.Name));
            foreach (SqlColumn column in aByName ? aSelect.Columns : aColumns)
            {
                if (!names.Contains(column.Name) || aValues?.Named.Keys.Any(k => NameOf(k, aTableName) == column.Name) == true)
                    continue;
                targetColumns.Add(target[column.Name]);
                selectColumns.Add(column);
            }
            foreach (KeyValuePair<string, object> named in aValues?.Named ?? new Dictionary<string, object>())
            {
                targetColumns.Add(target[NameOf(named.Key, aTableName)]);
                selectColumns.Add(Column.ToValue(new Value(named.Value)));
            }
            return target.InsertSelect(targetColumns.ToArray(), aSelect.Copy(selectColumns.ToArray()));
        }

        /// <summary> The rows the select reads as a table, one column per read column (029 BGroup.Paste's paste). </summary>
        public static ReaderTable ExecuteDataTable(this Command aCommand, DBIndex aIndex)
        {
            var table = new ReaderTable();
            DataReader reader = aCommand.ExecuteDataReader(aIndex);
            if (reader?.Fields == null)
                return table;
            foreach (string name in reader.Fields.Names)
                table.Columns.Add(name, typeof(object));
            foreach (DataReaderItem item in reader.Read())
                table.Rows.Add(item.Data.Select(v => v.Value ?? System.DBNull.Value).ToArray());
            return table;
        }

        /// <summary> The select's condition, set before each read (029 BKeyword.Paste). </summary>
        public static Command BindWhere(this Command aCommand, WhereBuilder aWhere)
        {
            aCommand.WhereBuilder = aWhere;
            return aCommand;
        }

        /// <summary>
        /// The value the command's row gives the column, as a reader's cell (its text, a quoted text
        /// without its quotes); Null where the row does not set the column.
        /// </summary>
        public static DataReaderValue ParameterValue(this Command aCommand, Column aColumn)
        {
            foreach (Parameter parameter in aCommand.Parameters?.Length > 0 ? aCommand.Parameters[0].ToArray() : new Parameter[0])
            {
                if (parameter.Column?.Name != aColumn.Name || parameter.Values == null || parameter.Values.Length == 0 || parameter.Values[0].GetIsNull())
                    continue;
                string text = parameter.Values[0].GetText2();
                return text.Length > 1 && text[0] == '\'' && text[text.Length - 1] == '\''
                    ? text.Substring(1, text.Length - 2).Replace("''", "'")
                    : text;
            }
            return DataReaderValue.Null;
        }

        /// <summary> The paged read with the reader's last flag (029 BKeyword.Paste's nested reads), handing on to the paged read. </summary>
        public static void ExecuteDataReader(this Command aCommand, DBIndex aIndex, System.Func<DataReaderItem, bool> aReadEvent, int aPageSize, bool aIsDesc, bool aKeepOpen)
            => aCommand.ExecuteDataReader(aIndex, aReadEvent, aPageSize, aIsDesc);

        /// <summary> The paged read with forceReadBLL (029 BCrownStyle.WordEditCommon), handing on to the paged read. </summary>
        public static void ExecuteDataReader(this Command aCommand, DBIndex aIndex, System.Func<DataReaderItem, bool> aReadEvent, bool forceReadBLL)
            => aCommand.ExecuteDataReader(aIndex, aReadEvent);

        private static string NameOf(string aKey, string aTableName)
            => aKey.StartsWith(aTableName) ? aKey.Substring(aTableName.Length).TrimStart('.') : aKey;
    }
}
