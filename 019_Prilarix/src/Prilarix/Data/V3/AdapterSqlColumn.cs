/*
 * Converts query column descriptions between SqlColumn and this serializable mirror, which holds
 * the column payload as plain text. The implicit conversion flattens a SqlColumn tree, turning its
 * child and nested columns into mirrors through the same conversion and encoding its value as
 * text. ToSqlColumn rebuilds the tree against a Database, decoding that text according to
 * Function, so a round trip only restores the value when Function matches the payload kind. Copy
 * duplicates the mirror tree without touching any Database.
 */
using System;

namespace Prilarix.Data.V3
{
    [Serializable]
    public class AdapterSqlColumn
    {
        /// <summary>
        /// 指定列
        /// </summary>
        public AdapterColumn Column { get; set; }

        /// <summary>
        /// 列名称
        /// </summary>
        public string Title { get; set; }

        /// <summary>
        /// 值
        /// </summary>
        public string Value { get; set; }

        /// <summary>
        /// 下级特殊写法
        /// </summary>
        public AdapterSqlColumn Child { get; set; }

        /// <summary>
        /// _with类型专用
        /// </summary>
        public AdapterSqlColumn[] Nested { get; set; }


        /// <summary>
        /// 函数类型
        /// </summary>
        public Prilarix.Data.V3.SqlFunction Function { get; set; }

        /// <summary>
        /// 计算
        /// </summary>
        public Prilarix.Data.V3.Calculate CalculateMode { get; set; }

        /// <summary>
        /// 指定输出名称
        /// </summary>
        public string AsName { get; set; }

        /// <summary>
        /// A null SqlColumn gives null, so a missing Chlid or nested entry stays null after the
        /// recursive conversions below.
        /// </summary>
        public static implicit operator AdapterSqlColumn(SqlColumn column)
        {
            if (column == null)
            {
                return null;
            }

            System.Collections.Generic.List<AdapterSqlColumn> nes = null;

            // An empty nested array is treated like none, so Nested ends up null rather than an
            // empty array.
            if (column.GetNextColumns() != null && column.GetNextColumns().Length > 0)
            {
                nes = new System.Collections.Generic.List<AdapterSqlColumn>();
                for (int i = 0; i < column.GetNextColumns().Length; i++)
                {
                    nes.Add(column.GetNextColumns()[i]);
                }
            }

            string v = null;

            // Only Value, CastType and CaseWhen payloads are kept as text. Any other Value type is dropped
            // and comes back as null.
            if (column.Value is Prilarix.Data.V3.Value)
            {
                Prilarix.Data.V3.Value value = (Prilarix.Data.V3.Value)column.Value;
                // ToSqlColumn feeds this text back through Value.Original when Function is
                // SqlFunction.Value.
                v = value.GetText2();
            }
            else
            if (column.Value is CaseWhen caseWhen)
            {
                // The CaseWhen goes through its AdapterCaseWhen form to JSON, which ToSqlColumn
                // deserializes when Function is SqlFunction.CaseWhen.
                v = Serialization.JsonHelper.SerializeToJson((AdapterCaseWhen)caseWhen, "");
            }
            else
            if (column.Value is CastType castType)
            {
                // A CastType is stored as its integer text, as ToSqlColumn expects for CAST.
                v = ((int)castType).ToString();
            }

            return new AdapterSqlColumn()
            {
                Title = column.Title,
                Column = column.Column,
                Value = v,
                Child = column.Chlid,
                Nested = nes?.ToArray(),
                CalculateMode = column.Calculate,
                Function = column.Function,
                AsName = column.AsName
            };
        }

        /// <summary>
        /// Value is decoded only for the Value, CAST and CaseWhen functions; for any other function
        /// the rebuilt column gets a null value, and Child and Nested are rebuilt recursively with
        /// the same db.
        /// </summary>
        public SqlColumn ToSqlColumn(Database db)
        {
            Column col = Column?.ToColumn(db);
            object v = null;

            if (Function == SqlFunction.Value)
            {
                v = Prilarix.Data.V3.Value.Original(Value);
            }
            else
            if (Function == SqlFunction.CAST)
            {
                // With Value "3" this yields (CastType)3; with text that is not an integer, such
                // as "abc", the parse fails and v stays null.
                if (int.TryParse(Value, out int i))
                {
                    v = (CastType)i;
                }
            }
            else
            if (Function == SqlFunction.CaseWhen)
            {
                v = Serialization.JsonHelper.DeserializeText<AdapterCaseWhen>(Value)?.ToCaseWhen(db);
            }

            // As is applied even when AsName is null, so the output name always mirrors this
            // object.
            SqlColumn column = new Prilarix.Data.V3.SqlColumn(Function, col, v).As(AsName);
            column.Title = Title;
            column.Calculate = CalculateMode;
            column.Chlid = Child?.ToSqlColumn(db);

            // Next columns are set only for a non-empty Nested, which matches the conversion that
            // leaves Nested null for an empty list.
            if (Nested != null && Nested.Length > 0)
            {
                System.Collections.Generic.List<SqlColumn> links = new System.Collections.Generic.List<SqlColumn>();
                foreach (AdapterSqlColumn end in Nested)
                {
                    links.Add(end.ToSqlColumn(db));
                }
                column.SetNextColumns(links.ToArray());
            }

            return column;
        }

        /// <summary>
        /// Makes a deep copy of the tree: Child and every Nested entry are copied recursively,
        /// while the strings are shared.
        /// </summary>
        public AdapterSqlColumn Copy()
        {
            AdapterSqlColumn copy = new AdapterSqlColumn();

            if (Column != null)
            {
                // Only TableName and ColumnName are carried over into the new AdapterColumn.
                copy.Column = new AdapterColumn();
                copy.Column.TableName = Column.TableName;
                copy.Column.ColumnName = Column.ColumnName;
            }

            copy.Title = Title;
            copy.Value = Value;
            if (Child != null)
            {
                copy.Child = Child.Copy();
            }

            // An empty Nested array is copied as null, not as an empty array.
            if (Nested != null && Nested.Length > 0)
            {
                System.Collections.Generic.List<AdapterSqlColumn> list = new System.Collections.Generic.List<AdapterSqlColumn>();
                foreach (AdapterSqlColumn item in Nested)
                {
                    list.Add(item.Copy());
                }
                copy.Nested = list.ToArray();
            }

            copy.Function = Function;
            copy.CalculateMode = CalculateMode;
            copy.AsName = AsName;

            return copy;
        }
    }
}
