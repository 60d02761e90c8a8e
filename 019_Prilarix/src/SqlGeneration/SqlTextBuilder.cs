/*
 * Turns SqlColumn expressions into SQL fragments and Column arrays into delimited name lists, and
 * picks the per-database ISQLManager that supplies dialect text. SqlColumn.GetText hands each
 * column to BuildColumnText, which calls GetText again for child columns, CASE branches and
 * right-hand operands, so a whole expression tree is built by this one method recursing. The three
 * managers are created once in the static constructor and shared by every call. All literal SQL
 * pieces come from StringTable lookups, so the exact characters produced depend on that table.
 */
namespace SqlGeneration
{
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using Prilarix.Data.V3;
    using MySQL = MySqlData;
    using SqliteSQL = SqliteAccess;
    using SqlServerSQL = SqlServerDataAccess;

    internal static class SqlTextBuilder
    {
        private static readonly ISQLManager sqliteManager;
        private static readonly ISQLManager sqlServerManager;
        private static readonly ISQLManager mySqlManager;

        /// <summary>
        /// Runs once, before first use of the class, so every caller of ManagerFor gets the same
        /// three instances.
        /// </summary>
        static SqlTextBuilder()
        {
            sqliteManager = new SqliteSQL.SqliteManager();
            sqlServerManager = new SqlServerSQL.SqlServerManager();
            mySqlManager = new MySQL.MySqlManager();
        }

        ///<summary>
        /// 获取<see langword="ISQLManager"/>对象。
        ///</summary>
        ///<param name="sqlType">SQL数据库类型</param>
        ///<returns><see langword="ISQLManager"/>对象。</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ISQLManager ManagerFor(SqlType sqlType)
        {
            // Any SqlType other than these three yields null, so callers that dereference the
            // result, such as the CAST branch below, only work for Sqlite, SqlServer and MySql.
            switch (sqlType)
            {
                case SqlType.Sqlite:
                    return sqliteManager;
                case SqlType.SqlServer:
                    return sqlServerManager;
                case SqlType.MySql:
                    return mySqlManager;
                default: return null;
            }
        }

        ///<summary>
        /// 获取 SQL 列在指定列名样式下的文本。
        ///</summary>
        ///<param name="dbIndex">数据库索引。</param>
        ///<param name="column">SQL 列。</param>
        ///<param name="nameStyle">列的名称的样式。</param>
        ///<param name="asName">是否追加列别名。</param>
        ///<returns>列的文本。</returns>
        public static string BuildColumnText(DBIndex dbIndex, SqlColumn column, ColumnNameStyle nameStyle, bool asName)
        {
            // The base text comes from exactly one source, checked in this order: a real Column,
            // then a Value literal, then a child column; with none of them the text stays empty
            // and only a function or operands can add to it.
            string text = string.Empty;
            if (!ReferenceEquals(column.Column, null))
            {
                string name = column.Column.Name;
                switch (nameStyle)
                {
                    case ColumnNameStyle.Name:
                        text = name;
                        break;
                    case ColumnNameStyle.AsName:
                        // AsName style falls back to the raw column name when no alias is set; the
                        // table-qualified styles below join the table's raw or aliased name to the
                        // column name with the same string-table separator.
                        text = string.IsNullOrEmpty(column.AsName) ? name : column.AsName;
                        break;
                    case ColumnNameStyle.TableName:
                        text = column.Column.Table.GetRawTableName() + StringTable.StringTable.GetString(864) + name;
                        break;
                    case ColumnNameStyle.AsTableName:
                        text = column.Column.Table.GetRawAsName() + StringTable.StringTable.GetString(864) + name;
                        break;
                    case ColumnNameStyle.AsTableAsName:
                        text = column.Column.Table.GetRawAsName() + StringTable.StringTable.GetString(864) + (string.IsNullOrEmpty(column.AsName) ? name : column.AsName);
                        break;
                    default:
                        break;
                }
            }
            else if (column.Value is Value)
            {
                text = ((Value)column.Value).GetText2();
            }
            else if (column.Chlid != null)
            {
                // The child is rendered with asName false, so an alias set on the inner expression
                // never shows up inside the wrapper.
                text = StringTable.StringTable.GetString(870) + column.Chlid.GetText(dbIndex, nameStyle, false) + StringTable.StringTable.GetString(876);
            }

            // The function wraps whatever base text was chosen above, so a child expression under
            // CAST is first wrapped by the child branch and then by the CAST pieces; RANDOM
            // discards the base text entirely.
            switch (column.Function)
            {
                case SqlFunction.COUNT:
                    text = StringTable.StringTable.GetString(882) + text + StringTable.StringTable.GetString(876);
                    break;
                case SqlFunction.MAX:
                    text = StringTable.StringTable.GetString(898) + text + StringTable.StringTable.GetString(876);
                    break;
                case SqlFunction.MIN:
                    text = StringTable.StringTable.GetString(910) + text + StringTable.StringTable.GetString(876);
                    break;
                case SqlFunction.AVG:
                    text = StringTable.StringTable.GetString(922) + text + StringTable.StringTable.GetString(876);
                    break;
                case SqlFunction.SUM:
                    text = StringTable.StringTable.GetString(934) + text + StringTable.StringTable.GetString(876);
                    break;
                case SqlFunction.RANDOM:
                    text = StringTable.StringTable.GetString(946);
                    break;
                case SqlFunction.ABS:
                    text = StringTable.StringTable.GetString(966) + text + StringTable.StringTable.GetString(876);
                    break;
                case SqlFunction.UPPER:
                    text = StringTable.StringTable.GetString(978) + text + StringTable.StringTable.GetString(876);
                    break;
                case SqlFunction.LOWER:
                    text = StringTable.StringTable.GetString(994) + text + StringTable.StringTable.GetString(876);
                    break;
                case SqlFunction.LENGTH:
                    text = StringTable.StringTable.GetString(1010) + text + StringTable.StringTable.GetString(876);
                    break;
                case SqlFunction.ROUND:
                    text = StringTable.StringTable.GetString(702) + text + StringTable.StringTable.GetString(718);
                    break;
                case SqlFunction.TOTAL:
                    text = StringTable.StringTable.GetString(1028) + text + StringTable.StringTable.GetString(876);
                    break;
                case SqlFunction.CAST:
                    // For CAST, Value holds a CastType rather than a literal; a null Value falls
                    // back to CastType.Int, and the type name comes from the dialect manager of
                    // dbIndex.SQLType.
                    CastType castType = column.Value != null ? (CastType)column.Value : CastType.Int;
                    string castText = ManagerFor(dbIndex.SQLType).GetText_SqlFunction_CastType(castType);
                    text = StringTable.StringTable.GetString(662) + text + StringTable.StringTable.GetString(1044) + castText + StringTable.StringTable.GetString(876);
                    break;
                case SqlFunction.CaseWhen:
                    CaseWhen caseWhen = (CaseWhen)column.Value;
                    // A null CaseWhen leaves text as the base text, with no CASE pieces added.
                    if (caseWhen != null)
                    {
                        string caseText = StringTable.StringTable.GetString(1056);
                        // Each Thens pair adds one branch, made from the condition rendered by
                        // Parameter.ToSqlCondition and the result column, in the order the pairs
                        // are stored; DefalutValue then supplies the final default part.
                        foreach (KeyValuePair<Parameter, SqlColumn> item in caseWhen.Thens)
                        {
                            caseText = caseText + StringTable.StringTable.GetString(1070) + item.Key.ToSqlCondition(dbIndex, nameStyle) + StringTable.StringTable.GetString(1084) + item.Value.GetText(dbIndex, nameStyle, false) + StringTable.StringTable.GetString(1100);
                        }
                        caseText = caseText + StringTable.StringTable.GetString(1106) + caseWhen.DefalutValue.GetText(dbIndex, nameStyle, false) + StringTable.StringTable.GetString(1120);
                        // When the caller does not want aliases, or the column has none, the CASE
                        // is followed by the column's Name; otherwise the alias is added once at
                        // the end, so the CASE never gets two names.
                        if (!asName || string.IsNullOrEmpty(column.AsName))
                        {
                            caseText = caseText + StringTable.StringTable.GetString(1044) + column.Name;
                        }
                        text = caseText;
                    }
                    break;
                case SqlFunction.NONE:
                    break;
            }

            // Operands added by the arithmetic operators are appended left to right in insertion
            // order, each rendered recursively and without its alias; a next column whose
            // Calculate is None is skipped. For example (a + b).As("x") in Name style gives "a",
            // the Plus piece, "b", then the alias piece and "x".
            foreach (SqlColumn next in column.GetNextColumns())
            {
                switch (next.Calculate)
                {
                    case Calculate.Plus:
                        text = text + StringTable.StringTable.GetString(1132) + next.GetText(dbIndex, nameStyle, false);
                        break;
                    case Calculate.Minus:
                        text = text + StringTable.StringTable.GetString(1142) + next.GetText(dbIndex, nameStyle, false);
                        break;
                    case Calculate.Multiply:
                        text = text + StringTable.StringTable.GetString(1152) + next.GetText(dbIndex, nameStyle, false);
                        break;
                    case Calculate.Divide:
                        text = text + StringTable.StringTable.GetString(1162) + next.GetText(dbIndex, nameStyle, false);
                        break;
                    case Calculate.Modulo:
                        text = text + StringTable.StringTable.GetString(1172) + next.GetText(dbIndex, nameStyle, false);
                        break;
                    default:
                        break;
                }
            }

            // The alias goes after the operands, so it names the whole expression rather than its
            // first term.
            if (asName && !string.IsNullOrEmpty(column.AsName))
            {
                text = text + StringTable.StringTable.GetString(1044) + column.AsName;
            }
            return text;
        }

        ///<summary>
        /// 获取多个列在指定列名样式下以逗号分隔的文本。
        ///</summary>
        ///<param name="items">列。</param>
        ///<param name="columnNameStyle">列的名称的样式。</param>
        ///<returns>列的文本。</returns>
        public static string BuildColumnList(Column[] items, ColumnNameStyle columnNameStyle)
        {
            // A null or empty array gives an empty string, not the opening piece alone.
            if (items == null || items.Length == 0)
            {
                return string.Empty;
            }
            string result = StringTable.StringTable.GetString(1182);
            for (int i = 0; i < items.Length; i++)
            {
                // The implicit conversion yields the column's SelectForm when it has one, else a
                // new plain SqlColumn, so the alias used below can come from that SelectForm.
                SqlColumn item = items[i];
                string str = string.Empty;
                string itemName = item.Name;
                switch (columnNameStyle)
                {
                    case ColumnNameStyle.Name:
                        str = itemName;
                        break;
                    case ColumnNameStyle.AsName:
                        str = string.IsNullOrEmpty(item.AsName) ? itemName : item.AsName;
                        break;
                    case ColumnNameStyle.TableName:
                        str = item.Column.Table.GetRawTableName() + StringTable.StringTable.GetString(864) + itemName;
                        break;
                    case ColumnNameStyle.AsTableName:
                        str = item.Column.Table.GetRawAsName() + StringTable.StringTable.GetString(864) + itemName;
                        break;
                    case ColumnNameStyle.AsTableAsName:
                        str = item.Column.Table.GetRawAsName() + StringTable.StringTable.GetString(864) + (string.IsNullOrEmpty(item.AsName) ? itemName : item.AsName);
                        break;
                    default:
                        break;
                }
                // Every item, including the last, is followed by the separator.
                result += str + StringTable.StringTable.GetString(1206);
            }
            // Drops the final character, which removes the trailing separator; for items A and B
            // in Name style the result is the opening piece, A, the separator, then B.
            return result.Remove(result.Length - 1, 1);
        }
    }
}
