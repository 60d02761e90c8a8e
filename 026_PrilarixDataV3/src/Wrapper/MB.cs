using System;
using System.Collections.Generic;
using System.Linq;

namespace Prilarix.Data.V3.Wrapper
{
    /// <summary>
    /// Written from its caller (013 AccountItem.tags): the rows of the main database table whose
    /// class T names, that match one condition, read from the user's database as MainDatabase
    /// gives it.
    /// </summary>
    public static class MB<T>
    {
        public static IEnumerable<DataReaderItem> Query(CRUD.Condition condition)
        {
            Table table = MainDatabase.TableArray().First(t => t.GetType().Name == typeof(T).Name);
            Column column = table.GetColumns().First(c => string.Equals(c.Name, condition.Column, StringComparison.OrdinalIgnoreCase));
            var command = table.Select(table.GetSqlColumns());
            command.WhereBuilder = column == condition.Values;
            return command.ExecuteDataReader(MainDatabase.GetDBIndex())?.Read() ?? new DataReaderItem[0];
        }
    }

    /// <summary>
    /// A condition on one column, as MB queries take it; the callers only ask for "in".
    /// </summary>
    public static class CRUD
    {
        public enum Operator
        {
            _in
        }

        public class Condition
        {
            public string Column;
            public Operator Operator;
            public long[] Values;
        }

        public static Condition Key(this string column, Operator op, IEnumerable<long> values)
        {
            return new Condition { Column = column, Operator = op, Values = values.ToArray() };
        }
    }

    /// <summary>
    /// The main database's tag table (026 Ellanix Tag) as 013 AccountItem names it: its columns as
    /// static members.
    /// </summary>
    public class Tag
    {
        public static Column TagId => MainDatabase.Tag.TagId;
        public static Column TagName => MainDatabase.Tag.TagName;
        public static Column TagColor => MainDatabase.Tag.TagColor;
    }
}
