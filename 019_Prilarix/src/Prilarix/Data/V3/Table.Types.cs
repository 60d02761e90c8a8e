/*
 * Plain holders for schema parts: views, temporary tables, indexes and primary keys, each keeping
 * what its constructor or setters receive.
 */
using System;
using System.Collections.Generic;

namespace Prilarix.Data.V3
{
    public class View
    {
        public string Name { get; set; }
        public Command Command { get; set; }
    }

    public class TableTemp : Table
    {
        public TableTemp(string name, string title, params DBKey[] dbKeys)
            : base(name, title, dbKeys)
        {
            // Every temporary table turns the deferred setting on right after the base constructor
            // runs.
            SetDeferred(true);
        }
    }

    public class TableIndex
    {
        public string Name { get; set; }

        public bool Unique { get; set; }

        public ColumnSort[] Columns { get; set; }

        public TableIndex(string name, bool unique, params ColumnSort[] columns)
        {
            Name = name;
            Unique = unique;
            Columns = columns;
        }

        /// <summary>
        /// A lazy iterator renders each column by its own GetText in Name style only as the caller
        /// enumerates, so Columns is read at that moment, not when this method is called.
        /// </summary>
        public IEnumerable<string> ColumnTexts(DBIndex dbIndex)
        {
            foreach (ColumnSort column in Columns)
            {
                yield return column.GetText(dbIndex, ColumnNameStyle.Name, false);
            }
        }
    }

    public class TablePrimaryKey
    {
        public PrimaryKey Type { get; set; }

        public ColumnSort[] Items { get; set; }

        public TablePrimaryKey(PrimaryKey type, params ColumnSort[] items)
        {
            Type = type;
            // A params call with no columns stores an empty array.
            Items = items;
        }
    }
}
