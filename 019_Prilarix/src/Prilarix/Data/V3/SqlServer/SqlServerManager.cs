/*
 * Builds and runs SQL Server schema and query text for the data layer through the IDBManager
 * contract. OpenDbConnection opens a connection from the named setting in Config and hands it to a
 * callback. DataBaseInit gathers the tables of every schema version newer than the stored one and
 * runs TableInit on each. TableInit either builds one CREATE TABLE batch or adds the missing
 * columns and indexes, and executes the result through Operation.Add. The remaining members turn
 * query model objects (limits, group-by columns, data types, computed columns) into SQL fragments
 * without touching the database.
 */
using Prilarix.Common;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.SqlClient;
using System.Text;

namespace Prilarix.Data.V3.SqlServer
{
    /// <summary>
    /// SqlServerManager，sqlserver数据库管理类
    /// </summary>
    public class SqlServerManager : IDBManager
    {
        /// <summary>
        /// Reader used by GetColumns and GetTableIndexs to run their metadata queries.
        /// </summary>
        private readonly DBManager dbManager = new DBManager();

        /// <summary>
        /// Returns false, without calling the callback, when Config has no setting for
        /// dbIndex.Name. Returns true only after the callback has run on an open connection.
        /// </summary>
        public bool OpenDbConnection(DBIndex dbIndex, ExecuteType executeType, DbConnectionOpenEvent action)
        {
            SqlConnection connection;
            try
            {
                DBSetting dbSetting = Config.GetSetting(dbIndex.Name);
                if (dbSetting == null)
                {
                    return false;
                }

                // The using block disposes the connection as soon as the callback returns, so the
                // callback must not keep the connection for later use.
                connection = new SqlConnection(dbSetting.Connection);
                using (connection)
                {
                    connection.Open();
                    action(connection);
                }

                return true;
            }
            catch (Exception ex)
            {
                // Both a failed Open and an exception thrown inside the callback land here. Each
                // is logged with the same connect-failure text and reported as false.
                Config.logger?.Error(ErrorText.DbConnectFailur, ex);
                return false;
            }
        }

        /// <summary>
        /// Performs no work and reports success; connections from OpenDbConnection are already
        /// disposed when their callback returns.
        /// </summary>
        public bool DbConnectionClose(DBIndex index)
        {
            return true;
        }

        public int GetVersion(DBIndex dbIndex)
        {
            return 0;
        }

        public int SetVersion(DBIndex dbIndex, int version)
        {
            return 0;
        }

        /// <summary>
        /// Always returns true; failures inside TableInit are not turned into a false result here.
        /// </summary>
        public bool DataBaseInit(DBIndex dbIndex, Dictionary<int, Table[]> dbVersions)
        {
            // Only versions with keys above this stored value are applied.
            int cVersion = GetVersion(dbIndex);
            int max = 0;
            List<Table> exists = new List<Table>();
            // Example: with cVersion 1 and versions {1:[A], 2:[A,B], 3:[C]}, key 1 is skipped. A
            // and B come from key 2, C comes from key 3, and max ends at 3.
            foreach (KeyValuePair<int, Table[]> column in dbVersions)
            {
                if (cVersion < column.Key)
                {
                    if (column.Key > max)
                    {
                        max = column.Key;
                    }

                    foreach (Table table in column.Value)
                    {
                        // Contains stops a table listed under several pending versions from being
                        // initialized twice. Tables keep the order in which the dictionary
                        // enumeration first reaches them.
                        if (!exists.Contains(table))
                        {
                            exists.Add(table);
                        }
                    }
                }
            }

            foreach (Table table in exists)
            {
                // Null entries in a version's table array are skipped.
                table?.TableInit(dbIndex);
            }

            // When no key exceeds the stored version, max stays 0. The stored version is then left
            // untouched and no connection is closed.
            if (max > cVersion)
            {
                SetVersion(dbIndex, max);
                Operation.ConnectionClose(dbIndex);
            }

            return true;
        }

        /// <summary>
        /// Always returns true. When there is nothing to create or add, no SQL is sent.
        /// </summary>
        public bool TableInit(DBIndex dbIndex, Table table)
        {
            // An empty result is what selects the CREATE TABLE path. Any existing column switches
            // to the incremental ALTER path.
            List<MColumn> dbColumns = Operation.Add.GetColumns(dbIndex, table.GetName());
            StringBuilder sb = new StringBuilder();
            DBKey dbKey = (DBKey)dbIndex;
            // Every column definition below ends with a comma. The primary-key branch keeps the
            // last comma so the CONSTRAINT clause can follow it.
            if (dbColumns.Count == 0)
            {
                foreach (Column column in table.GetColumns())
                {
                    if (column.IsEnabled(dbKey))
                    {
                        // Auto-increment columns get their type text and nullability but never a
                        // size suffix.
                        if (column.Type == DataType.AutoIncrement || column.Type == DataType.AutoIncrementBig)
                        {
                            sb.Append("`" + column.Name + "` " + column.GetTypeText(SqlType.SqlServer) + " " + (column.NotNull ? "NOT " : "") + "NULL,");
                        }
                        else
                        {
                            // Size rules: int.MaxValue gives "(MAX)". A size with a precision gives
                            // "(Size,Precision)", for example 18 and 2 give "(18,2)". A size alone
                            // gives "(50)" for 50. A size of -1 or less adds nothing.
                            string typeLengthText = column.Size == int.MaxValue ? "(MAX)" : column.Size > -1 ? column.Precision > -1 ? "(" + column.Size + "," + column.Precision + ")" : "(" + column.Size + ")" : "";
                            sb.Append("`" + column.Name + "` " + column.GetTypeText(SqlType.SqlServer) + typeLengthText + " " + (column.NotNull ? "NOT " : "") + "NULL,");
                        }
                    }
                }

                // If no column is enabled for this key, sb stays empty, so neither the table nor
                // its indexes are emitted.
                if (sb.Length > 0)
                {
                    if (table.GetPkList() != null)
                    {
                        // Each key is prefixed with a comma and the first comma is then cut off.
                        // For keys Id and Code this gives "Id,Code".
                        string pks = "";
                        foreach (ColumnSort item in table.GetPkList().Items)
                        {
                            pks += "," + item.GetText(SqlType.Sqlite, ColumnNameStyle.Name, false);
                        }

                        if (!string.IsNullOrEmpty(pks))
                        {
                            pks = pks.Substring(1);
                        }

                        sb.AppendLine("CONSTRAINT [PK_" + table.GetName() + "] PRIMARY KEY CLUSTERED (" + pks + ") WITH (IGNORE_DUP_KEY = OFF)  ON [PRIMARY]");

                        // The CREATE TABLE header is inserted in front of the column list only
                        // after the column list is complete.
                        sb.Insert(0, "CREATE TABLE [" + table.GetName() + "]\r\n(");
                        sb.AppendLine(") ON [PRIMARY]");
                    }
                    else
                    {
                        // Without a primary key, the trailing comma of the last column is removed
                        // before the closing parenthesis.
                        sb.Remove(sb.Length - 1, 1);
                        sb.Insert(0, "CREATE TABLE [" + table.GetName() + "]\r\n(");
                        sb.AppendLine(")");
                    }

                    // On a new table, every declared index is added to the same batch after the
                    // CREATE TABLE statement.
                    foreach (TableIndex index in table.GetIndexs())
                    {
                        sb.AppendLine("CREATE" + (index.Unique ? " UNIQUE" : "") + " INDEX " + index.Name + " ON " + table.GetName() + "(" + string.Join(",", index.ColumnTexts(SqlType.Sqlite)) + ")");
                    }
                }
            }
            else
            {
                foreach (Column column in table.GetColumns())
                {
                    if (column.IsEnabled(dbKey))
                    {
                        bool isExists = false;
                        foreach (MColumn dbColumn in dbColumns)
                        {
                            // A declared column counts as present when a stored column has the
                            // same name, compared case-insensitively under the current culture.
                            if (string.Equals(dbColumn.Name, column.Name, StringComparison.CurrentCultureIgnoreCase))
                            {
                                isExists = true;
                                break;
                            }
                        }

                        if (!isExists)
                        {
                            // Uses the same size suffix rules as the create path. The ALTER
                            // statement carries no nullability clause.
                            string typeLengthText = column.Size == int.MaxValue ? "(MAX)" : column.Size > -1 ? column.Precision > -1 ? "(" + column.Size + "," + column.Precision + ")" : "(" + column.Size + ")" : "";
                            sb.AppendLine("ALTER TABLE " + table.GetName() + " ADD " + column.Name + " " + column.GetTypeText(SqlType.SqlServer) + typeLengthText + ";");
                        }
                    }
                }

                {
                    // Only indexes whose names are not already present, compared
                    // case-insensitively, are added. Existing indexes are never altered or
                    // dropped.
                    List<MTableIndex> dbTableIndexs = Operation.Add.GetTableIndexs(dbIndex, table.GetName());
                    foreach (TableIndex tableIndex in table.GetIndexs())
                    {
                        bool isExists = false;
                        foreach (MTableIndex dbTableIndex in dbTableIndexs)
                        {
                            if (string.Equals(dbTableIndex.Name, tableIndex.Name, StringComparison.CurrentCultureIgnoreCase))
                            {
                                isExists = true;
                                break;
                            }
                        }

                        if (!isExists)
                        {
                            sb.AppendLine("CREATE " + (tableIndex.Unique ? "UNIQUE" : "") + " INDEX " + tableIndex.Name + " ON " + table.GetName() + "(" + string.Join(",", tableIndex.ColumnTexts(SqlType.Sqlite)) + ")");
                        }
                    }
                }
            }

            if (sb.Length > 0)
            {
                // All generated statements are sent as one batch in a single call.
                Operation.Add.ExecuteNonQuery(dbIndex, sb.ToString());
            }

            return true;
        }

        /// <summary>
        /// Success depends on ExecuteNonQuery reporting a count above zero.
        /// </summary>
        public bool TableDelete(DBIndex dbIndex, Table table)
        {
            string sql = "DROP TABLE [" + table.GetName() + "];\r\n";
            return Operation.Add.ExecuteNonQuery(dbIndex, sql) > 0;
        }

        public bool CreateView(DBIndex dbIndex, View view)
        {
            // Invalid views return false without sending any SQL.
            if (view == null || string.IsNullOrEmpty(view.Name) || view.Command == null)
            { return false; }
            string sql = "CREATE VIEW [" + view.Name + "] AS " + view.Command.GetSelectSqlText(dbIndex);
            return Operation.Add.ExecuteNonQuery(dbIndex, sql) > 0;
        }

        public List<MColumn> GetColumns(DBIndex dbIndex, string tableName)
        {
            List<MColumn> columns = new List<MColumn>();
            dbManager.ReadData(dbIndex, "pragma table_info(" + tableName + ")", read =>
            {
                columns.Add(new MColumn()
                {
                    Cid = Convert.ToInt32(read["cid"]),
                    Name = read["name"].ToString(),
                    Type = read["type"].ToString(),
                    NotNull = !string.Equals("1", read["notnull"].ToString(), StringComparison.OrdinalIgnoreCase),
                    PK = false,
                    DafaultValue = read["dflt_value"].ToString()
                });
            });
            return columns;
        }

        public List<MTableIndex> GetTableIndexs(DBIndex dbIndex, string tableName)
        {
            List<MTableIndex> tableIndex = new List<MTableIndex>();
            dbManager.ReadData(dbIndex, "pragma index_list(" + tableName + ")", read =>
            {
                tableIndex.Add(new MTableIndex()
                {
                    Name = read["name"].ToString(),
                    Unique = false
                });
            });
            return tableIndex;
        }

        /// <summary>
        /// Example: Index 20 and Length 10 give "OFFSET 20 ROWS FETCH NEXT 10 ROWS ONLY". Index is
        /// used as a row count to skip, not as a page number. SQL Server accepts this clause only
        /// after an ORDER BY.
        /// </summary>
        public string GetLimitText(Limit limit)
        {
            // A zero or negative length means no paging clause.
            if (limit.Length <= 0) { return string.Empty; }
            return "OFFSET " + limit.Index + " ROWS FETCH NEXT " + limit.Length + " ROWS ONLY";
        }

        /// <summary>
        /// Returns an empty string for a null or empty array. Otherwise the names are joined by
        /// commas, so columns a and b under the Name style give "GROUP BY a,b".
        /// </summary>
        public string GetGroupByText(Column[] columns, ColumnNameStyle columnNameStyle)
        {
            if (columns == null || columns.Length == 0)
            { return string.Empty; }
            string text = "GROUP BY ";
            for (int index = 0; index < columns.Length; index++)
            {
                // Every element must actually be a SqlColumn; any other Column subtype throws an
                // InvalidCastException here.
                SqlColumn column = (SqlColumn)columns[index];
                string name = string.Empty;
                string columnName = column.Name;
                switch (columnNameStyle)
                {
                    case ColumnNameStyle.Name:
                        name = columnName;
                        break;
                    case ColumnNameStyle.AsName:
                        name = string.IsNullOrEmpty(column.AsName) ? columnName : column.AsName;
                        break;
                    case ColumnNameStyle.TableName:
                        name = column.Column.Table.GetName() + "." + columnName;
                        break;
                    case ColumnNameStyle.AsTableName:
                        name = column.Column.Table.GetAsName() + "." + columnName;
                        break;
                    case ColumnNameStyle.AsTableAsName:
                        name = column.Column.Table.GetAsName() + "." + (string.IsNullOrEmpty(column.AsName) ? columnName : column.AsName);
                        break;
                    // A style not listed contributes an empty name, which still gets a comma.
                    default:
                        break;
                }

                text += name + ",";
            }

            // Drops the comma left after the last name.
            return text.Remove(text.Length - 1, 1);
        }

        /// <summary>
        /// Any DataType not listed falls back to nvarchar. No size is included here.
        /// </summary>
        public string GetTypeText(DataType sqlType)
        {
            switch (sqlType)
            {
                case DataType.AutoIncrement:
                    return "int";
                case DataType.AutoIncrementBig:
                    return "bigint";
                case DataType.Boolean:
                    return "bool";
                case DataType.Int16:
                    return "smallint";
                case DataType.Int32:
                    return "int";
                case DataType.Int64:
                    return "bigint";
                case DataType.Char:
                    return "char";
                case DataType.Clob:
                    return "text";
                case DataType.Date:
                    return "datetime";
                case DataType.Datetime:
                    return "datetime";
                case DataType.Decimal:
                    return "decimal";
                case DataType.Double:
                    return "decimal";
                case DataType.Float:
                    return "float";
                case DataType.Text:
                    return "nvarchar";
                case DataType.Byte:
                    return "VARBINARY";
                case DataType.Blob:
                    return "VARBINARY";
                case DataType.BlobText:
                    return "nvarchar";
                case DataType.String:
                    return "nvarchar";
                default:
                    return "nvarchar";
            }
        }

        /// <summary>
        /// Builds the base expression first, then wraps it in the aggregate or scalar function,
        /// then appends arithmetic terms, and finally adds the alias.
        /// </summary>
        public string GetSqlColumnText(SqlColumn sqlColumn, ColumnNameStyle columnNameStyle, bool asName)
        {
            string text = string.Empty;
            string columnName;
            if (sqlColumn.Column != null)
            {
                columnName = sqlColumn.Column.Name;
                switch (columnNameStyle)
                {
                    case ColumnNameStyle.Name:
                        text = columnName;
                        break;
                    case ColumnNameStyle.AsName:
                        text = string.IsNullOrEmpty(sqlColumn.AsName) ? columnName : sqlColumn.AsName;
                        break;
                    case ColumnNameStyle.TableName:
                        text = sqlColumn.Column.Table.GetName() + "." + columnName;
                        break;
                    case ColumnNameStyle.AsTableName:
                        text = sqlColumn.Column.Table.GetAsName() + "." + columnName;
                        break;
                    case ColumnNameStyle.AsTableAsName:
                        text = sqlColumn.Column.Table.GetAsName() + "." + (string.IsNullOrEmpty(sqlColumn.AsName) ? columnName : sqlColumn.AsName);
                        break;
                }
            }
            else
            {
                // With no Column, a Value yields its literal text. Otherwise a child query is
                // wrapped in parentheses, and if neither is set the base text stays empty.
                object value = sqlColumn.Value;
                if (value is Value)
                {
                    Value sv = (Value)value;
                    text = sv.GetValueText();
                }
                else
                {
                    if (sqlColumn.Chlid != null)
                    {
                        text = "(" + sqlColumn.Chlid.GetText(SqlType.Sqlite, columnNameStyle, false) + ")";
                    }
                }
            }

            switch (sqlColumn.Function)
            {
                case SqlFunction.COUNT:
                    text = "COUNT(" + text + ")";
                    break;
                case SqlFunction.MAX:
                    text = "MAX(" + text + ")";
                    break;
                case SqlFunction.MIN:
                    text = "MIN(" + text + ")";
                    break;
                case SqlFunction.AVG:
                    text = "AVG(" + text + ")";
                    break;
                case SqlFunction.SUM:
                    text = "SUM(" + text + ")";
                    break;
                // RANDOM discards the base expression entirely.
                case SqlFunction.RANDOM:
                    text = "RANDOM()";
                    break;
                case SqlFunction.ABS:
                    text = "ABS(" + text + ")";
                    break;
                case SqlFunction.UPPER:
                    text = "UPPER(" + text + ")";
                    break;
                case SqlFunction.LOWER:
                    text = "LOWER(" + text + ")";
                    break;
                case SqlFunction.LENGTH:
                    text = "LENGTH(" + text + ")";
                    break;
                case SqlFunction.ROUND:
                    text = "ROUND(" + text + ")";
                    break;
                case SqlFunction.TOTAL:
                    text = "TOTAL(" + text + ")";
                    break;
                case SqlFunction.CAST:
                    string castText = "nvarchar";
                    // For CAST, Value holds the target CastType. A null Value defaults to String,
                    // which gives nvarchar.
                    switch (sqlColumn.Value != null ? (CastType)sqlColumn.Value : CastType.String)
                    {
                        case CastType.String:
                            castText = "nvarchar";
                            break;
                        case CastType.Float:
                            castText = "float";
                            break;
                        case CastType.Int:
                            castText = "int";
                            break;
                    }

                    text = "CAST(" + text + " AS " + castText + ")";
                    break;
                case SqlFunction.CaseWhen:
                    CaseWhen caseWhen = (CaseWhen)sqlColumn.Value;
                    columnName = "CASE";
                    foreach (KeyValuePair<Parameter, SqlColumn> thenItem in caseWhen.Thens)
                    {
                        columnName += " WHEN " + thenItem.Key.GetText(columnNameStyle) + " THEN " + thenItem.Value.GetText(SqlType.SqlServer, columnNameStyle, false) + " ";
                    }

                    columnName += " ELSE " + caseWhen.DefalutValue.GetText(SqlType.SqlServer, columnNameStyle, false) + " END";
                    // This condition is the exact opposite of the one at the end of the method. A
                    // CASE expression therefore always gets exactly one alias: its Name here, or
                    // its AsName later.
                    if (!asName || string.IsNullOrEmpty(sqlColumn.AsName))
                    {
                        columnName += " AS " + sqlColumn.Name;
                    }

                    text = columnName;
                    break;
            }

            // Terms are appended left to right with no added parentheses, after any function
            // wrapping. Example: SUM on column a with a Plus term b gives "SUM(a) + b". Terms
            // marked None add nothing.
            foreach (SqlColumn calcSqlColumn in sqlColumn.GetCalcs())
            {
                switch (calcSqlColumn.Calculate)
                {
                    case Calculate.None:
                        break;
                    case Calculate.Plus:
                        text += " + " + calcSqlColumn.GetText(SqlType.Sqlite, columnNameStyle, false);
                        break;
                    case Calculate.Minus:
                        text += " - " + calcSqlColumn.GetText(SqlType.Sqlite, columnNameStyle, false);
                        break;
                    case Calculate.Multiply:
                        text += " * " + calcSqlColumn.GetText(SqlType.Sqlite, columnNameStyle, false);
                        break;
                    case Calculate.Divide:
                        text += " / " + calcSqlColumn.GetText(SqlType.Sqlite, columnNameStyle, false);
                        break;
                    case Calculate.Yu:
                        text += " % " + calcSqlColumn.GetText(SqlType.Sqlite, columnNameStyle, false);
                        break;
                }
            }

            if (asName && !string.IsNullOrEmpty(sqlColumn.AsName))
            {
                text += " AS " + sqlColumn.AsName;
            }

            return text;
        }

        /// <summary>
        /// Returns the same query for every table and ignores the argument. ISNULL turns a missing
        /// identity from SCOPE_IDENTITY into 0.
        /// </summary>
        public string GetInsertAutoRowId(Table table)
        {
            return "SELECT ISNULL(SCOPE_IDENTITY(),0);";
        }
    }
}
