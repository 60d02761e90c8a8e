/*
 * Holds a column as a raw table name plus a column name so it can be serialized, and resolves it
 * back through the Database indexers.
 */
using System;

namespace Prilarix.Data.V3
{
    [Serializable]
    public class AdapterColumn
    {
        public string TableName { get; set; }

        public string ColumnName { get; set; }

        public static implicit operator AdapterColumn(Column column)
        {
            if (ReferenceEquals(column, null))
            {
                return null;
            }

            return new AdapterColumn()
            {
                TableName = column.Table.GetRawTableName(),
                ColumnName = column.Name
            };
        }

        public Column ToColumn(Database db)
        {
            // Yields null when the table name is not found, because of the null-conditional.
            return db[TableName]?[ColumnName];
        }
    }
}
