using System.Collections.Generic;

namespace Prilarix.Data.V3
{
    /// <summary>
    /// The report column maps of the Bll parts (012 BAccountReport) are written as
    /// { Table.Column, Table.Column }: the key is the column's name (Column.Naming), as the clients
    /// look the columns up ("day", "username").
    /// </summary>
    public static class ColumnMapExtensions
    {
        public static void Add(this Dictionary<string, SqlColumn> map, Column key, SqlColumn value) => map.Add(key.Naming, value);

        /// <summary> A total selected under the name of its column (Account.Budget.SUM().As(Account.Budget)). </summary>
        public static SqlColumn As(this SqlColumn column, Column name) => column.As(name.Naming);
    }
}
