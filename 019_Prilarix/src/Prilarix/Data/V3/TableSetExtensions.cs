using System;
using System.Collections.Generic;
using System.Linq;

namespace Prilarix.Data.V3
{
    /// <summary>
    /// The update forms of 027's Bll: a table's named column set to a value
    /// (((Table)Sem.PlanEditor).Column("LocalStatus", x)), as a SqlColumn carrying the column and
    /// its value, and Update over such items or over a ParameterArray; each item hands on to
    /// column == value, as Table.Update(params Parameter[]) takes it. Extensions, because a member
    /// named Column would hide the Column type inside Table and every table class.
    /// </summary>
    public static class TableSetExtensions
    {
        public static SqlColumn Column(this Table table, string columnName, Value value) => new SqlColumn(SqlFunction.Value, table[columnName], value);

        public static SqlColumn Column(this Table table, string columnName, Enum value) => table.Column(columnName, (Value)Convert.ToInt32(value));

        /// <summary> set.ToList(items): the items with this one in front, for Update(first, rest). </summary>
        public static List<SqlColumn> ToList(this SqlColumn set, List<SqlColumn> items)
        {
            items.Insert(0, set);
            return items;
        }

        public static Command Update(this Table table, params SqlColumn[] sets) => table.Update(Array.ConvertAll(sets, ToParameter));

        public static Command Update(this Table table, SqlColumn set, IEnumerable<SqlColumn> sets) => table.Update(new[] { set }.Concat(sets).ToArray());

        /// <summary>
        /// The update of a ParameterArray: a parameter added by name (027 BGroup.WordContent) takes the table's
        /// column of that name, and the one named Id is the row the update takes (where Id = value).
        /// The command always has a where builder, so a caller can add its row to it (027 BKeyword.WordEdit).
        /// </summary>
        public static Command Update(this Table table, ParameterArray parameters)
        {
            var named = parameters.Where(p => p.Column.Table == null).ToList();
            var id = named.FirstOrDefault(p => p.Name == "Id");
            var command = table.Update(parameters.Where(p => p.Column.Table != null).Concat(named.Where(p => p != id).Select(p => new Parameter(ColumnNamed(table, p.Name), p.Value))).ToArray());
            command.WhereBuilder = id != null ? (WhereBuilder)(ColumnNamed(table, "Id") == id.Value) : new WhereBuilder();
            return command;
        }

        /// <summary> The table's column of that name, taken on where the table class declares none (a row's Id). </summary>
        private static Column ColumnNamed(Table table, string name) => table[name] ?? table.Create(name, "", DataType.None);

        /// <summary>
        /// Table.Database.Update(columns) (027 BKeyword): the update of the column's table whose row the
        /// named columns take by a later Set(column == value).
        /// </summary>
        public static Command Update(this Column column, params Column[] columns) => column.Table.Update();

        /// <summary> table.Clone(): a copy of the table under its own class (Sem.PlanEditor.Clone()). </summary>
        public static T Clone<T>(this T table) where T : Table => (T)table.CloneTable();

        /// <summary> The table's columns (_Plan.Columns()), as GetColumns. </summary>
        public static Column[] Columns(this Table table) => table.GetColumns();

        /// <summary>
        /// One row from columns set to values (Column.Value(v), 027 BPlan's copy): each item hands on
        /// to item == v, as Insert(params Parameter[]) takes it; columns names the table's columns.
        /// </summary>
        public static Command Insert(this Table table, List<Column> columns, List<Column> sets) => table.Insert(sets.ConvertAll(s => s == (Value)s.SelectForm.Value).ToArray());

        private static Parameter ToParameter(SqlColumn set) => set.Column == (set.Value is Value value ? value : new Value(set.Value));
    }
}
