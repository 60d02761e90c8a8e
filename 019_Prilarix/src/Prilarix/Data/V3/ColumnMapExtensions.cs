using System.Collections.Generic;

namespace Prilarix.Data.V3
{
    /// <summary>
    /// The report column maps of the Bll parts (012 BAccountReport) are written as
    /// { Table.Column, Table.Column }: the key is the column's name in lower case (Column.Naming), as the clients
    /// look the columns up ("day").
    /// </summary>
    public static class ColumnMapExtensions
    {
        public static void Add(this Dictionary<string, SqlColumn> map, Column key, SqlColumn value) => map.Add(key.Naming, value);

        /// <summary> A total selected under its column's key (Account.Budget.SUM().As(Account.Budget)), so totals line up with the display map by name. </summary>
        public static SqlColumn As(this SqlColumn column, Column name) => column.As(name.Naming);
    }
}
