/*
 * Implements SQL Server support for a database manager: opening connections, creating or extending
 * tables from a Table description, and building T-SQL text for selects, counts, inserts, upserts,
 * updates and deletes. InitTable asks Operation.Server for the table's current columns and
 * indexes, builds a single script of CREATE or ALTER statements, and runs it through
 * Operation.Server.ExecuteNonQuery. GetColumns and GetTableIndexs query the legacy catalog tables
 * and use small private reader classes whose callbacks append each row to a list. The statement
 * builders take most clause text from Command and pass QuoteName and FormatValue into it so
 * identifiers and literals use SQL Server syntax.
 */
using Prilarix.Data.V3;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Runtime.CompilerServices;
using System.Text;

namespace SqlServerDataAccess
{
    internal class SqlServerManager : SQLManager, ISQLManager
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool OpenConnection(DBIndex index, ExecuteType executeType, DbConnectionOpenEvent onOpen)
        {
            // A missing setting for the index returns false before any connection is attempted.
            DBSetting setting = Config.GetSetting(index);
            if (setting == null) { return false; }
            try
            {
                // The using block disposes the connection as soon as onOpen returns, so the
                // callback must finish all its work on the connection before returning and must
                // not keep a reference to it.
                using (SqlConnection connection = new SqlConnection(setting.Connection))
                {
                    connection.Open();

                    // Exceptions thrown inside onOpen are caught by the same handler as a failed
                    // Open, so they are logged and also turn into a false result.
                    onOpen(connection);
                }
                return true;
            }
            catch (Exception ex)
            {
                App.Logging.AppLoggers.GetPathLogger().Error("SQLServer打开链接失败：", ex);
                return false;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool CloseConnection(DBIndex index)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int GetVersion(DBIndex index) { return 0; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int SetVersion(DBIndex index, int version) { return 0; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool InitTable(DBIndex index, Table table)
        {
            // An empty column list is taken to mean the table does not exist yet, which selects
            // the CREATE TABLE branch; otherwise only missing columns and indexes are added.
            List<MColumn> existingColumns = Operation.Server.GetColumns(index, table.GetRawTableName());
            StringBuilder script = new StringBuilder();
            StringBuilder descriptions = new StringBuilder();
            DBKey key = (DBKey)index;
            string sizeText;
            if (existingColumns.Count == 0)
            {
                foreach (Column column in table.GetColumns())
                {
                    // Columns whose AppliesTo rejects this database key are left out of both the
                    // create and the alter paths.
                    if (column.AppliesTo(key))
                    {
                        // Identity columns get no size suffix; IDENTITY(1,1) starts at 1 and steps
                        // by 1.
                        if (column.Type == DataType.AutoIncrement || column.Type == DataType.AutoIncrementBig)
                        {
                            script.Append("[" + column.Name + "] " + column.GetTypeText(SqlType.SqlServer) + " IDENTITY(1,1) " + (column.NotNull ? "NOT NULL" : "") + ",");

                        }
                        else
                        {

                            // Size int.MaxValue gives "(MAX)", a negative size gives no suffix, a
                            // negative precision gives "(Size)", otherwise "(Size,Precision)"; for
                            // example Size 18 and Precision 2 give "(18,2)", and Size 50 with
                            // Precision -1 gives "(50)".
                            sizeText = column.Size != int.MaxValue ? column.Size <= -1 ? "" : column.Precision <= -1 ? "(" + column.Size + ")" : "(" + column.Size + "," + column.Precision + ")" : "(MAX)";
                            script.Append("[" + column.Name + "] " + column.GetTypeText(SqlType.SqlServer) + sizeText + (column.NotNull ? " NOT NULL" : "") + ",");
                        }
                        // Column titles become MS_Description extended properties; single quotes
                        // are doubled so the title stays inside its N'' literal.
                        if (!string.IsNullOrEmpty(column.Title))
                        {
                            descriptions.Append("EXECUTE sp_addextendedproperty N'MS_Description', N'" + column.Title.Replace("'", "''") + "', N'SCHEMA', N'dbo', N'TABLE', N'" + table.GetRawTableName() + "', N'COLUMN', N'" + column.Name + "';");
                        }
                    }
                }
                // If no column applied to this key, the script stays empty, so neither the table
                // nor its indexes are created and the method later returns true.
                if (script.Length > 0)
                {
                    // With a primary key, the last column's trailing comma is kept because the
                    // CONSTRAINT clause follows it inside the parentheses.
                    if (table.PrimaryKeys != null)
                    {
                        string keyColumns = "";
                        foreach (ColumnSort primaryKey in table.PrimaryKeys.Items) { keyColumns += "," + primaryKey.GetText(index, ColumnNameStyle.Name, false); }
                        // Each key column was added with a leading comma, so the first character
                        // is cut off; for keys A and B ",A,B" becomes "A,B".
                        if (!string.IsNullOrEmpty(keyColumns)) { keyColumns = keyColumns.Substring(1); }

                        // The constraint is named PK_ plus the raw table name, so two tables whose
                        // raw names match would produce the same constraint name.
                        script.AppendLine(" CONSTRAINT [PK_" + table.GetRawTableName() + "] PRIMARY KEY (" + keyColumns + ") ON [PRIMARY]");

                        script.Insert(0, "CREATE TABLE [" + table.GetRawTableName() + "] (");
                        script.AppendLine(") ON [PRIMARY];");
                    }
                    else
                    {
                        // Without a primary key nothing follows the last column, so its trailing
                        // comma is removed before the closing parenthesis.
                        script.Remove(script.Length - 1, 1);
                        script.Insert(0, "CREATE TABLE [" + table.GetRawTableName() + "] (");
                        script.AppendLine(");");
                    }

                    // Indexes are appended after the CREATE TABLE so they run in the same batch
                    // once the table exists.
                    foreach (TableIndex tableIndex in table.GetIndexes())
                    {
                        script.AppendLine("CREATE " + (tableIndex.Unique ? "UNIQUE" : "") + " INDEX [" + tableIndex.Name + "] ON [" + table.GetRawTableName() + "] (" + string.Join(",", tableIndex.ColumnTexts(index)) + ");");
                    }
                }
            }
            else
            {
                // Existing columns are never altered or dropped; only columns missing from the
                // table are added.
                foreach (Column column in table.GetColumns())
                {
                    if (column.AppliesTo(key))
                    {
                        bool columnExists = false;
                        foreach (MColumn existingColumn in existingColumns)
                        {
                            // Names match case-insensitively under the current culture, so "Name"
                            // and "NAME" count as the same column.
                            if (string.Equals(existingColumn.Name, column.Name, StringComparison.CurrentCultureIgnoreCase)) { columnExists = true; break; }
                        }
                        if (columnExists) { continue; }

                        // Same size rules as the create branch: int.MaxValue gives "(MAX)", a
                        // negative size gives nothing, and the precision is added only when it is
                        // not negative.
                        string columnSize = column.Size == int.MaxValue ? "(MAX)" : column.Size <= -1 ? "" : column.Precision <= -1 ? "(" + column.Size + ")" : "(" + column.Size + "," + column.Precision + ")";
                        script.AppendLine("ALTER TABLE [" + table.GetRawTableName() + "] ADD [" + column.Name + "] " + column.GetTypeText(SqlType.SqlServer) + columnSize + (column.NotNull ? " NOT NULL" : "") + ";");
                        if (!string.IsNullOrEmpty(column.Title))
                        {
                            descriptions.Append("EXECUTE sp_addextendedproperty N'MS_Description', N'" + column.Title.Replace("'", "''") + "', N'SCHEMA', N'dbo', N'TABLE', N'" + table.GetRawTableName() + "', N'COLUMN', N'" + column.Name + "';");
                        }
                    }
                }
                // This list holds the indexes that the catalog query reports for the table.
                List<MTableIndex> existingIndexes = Operation.Server.GetTableIndexs(index, table.GetRawTableName());
                // Indexes are matched by name only, so a declared index whose columns or
                // uniqueness differ from an existing one of the same name is not touched.
                foreach (TableIndex tableIndex in table.GetIndexes())
                {
                    bool indexExists = false;
                    foreach (MTableIndex existingIndex in existingIndexes)
                    {
                        if (string.Equals(existingIndex.Name, tableIndex.Name, StringComparison.CurrentCultureIgnoreCase)) { indexExists = true; break; }
                    }
                    if (indexExists) { continue; }
                    script.AppendLine("CREATE " + (tableIndex.Unique ? "UNIQUE" : "") + " INDEX [" + tableIndex.Name + "] ON [" + table.GetRawTableName() + "] (" + string.Join(",", tableIndex.ColumnTexts(index)) + ");");
                }
            }
            if (script.Length > 0)
            {
                // A result of zero or more counts as success, so statements that affect no rows
                // still succeed.
                bool success = Operation.Server.ExecuteNonQuery(index, new string[] { script.ToString() }) >= 0;
                // Descriptions run as a separate batch, only after the main script succeeds, and
                // their result does not change the value this method returns.
                if (success) { Operation.Server.ExecuteNonQuery(index, new string[] { descriptions.ToString() }); }
                return success;
            }
            // An empty script means nothing had to change, which also counts as success.
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool DropTable(DBIndex index, Table table)
        {
            // The table name is wrapped in brackets but not otherwise escaped.
            string sql = "DROP TABLE [" + table.GetRawTableName() + "];";
            return Operation.Server.ExecuteNonQuery(index, new string[] { sql }) > 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool CreateView(DBIndex index, View view)
        {
            // A null view, an empty name or a missing command returns false without sending
            // anything.
            if (view == null || string.IsNullOrEmpty(view.Name) || view.Command == null) { return false; }
            string sql = "CREATE VIEW [" + view.Name + "] AS " + view.Command.GetText_Select(index);
            return Operation.Server.ExecuteNonQuery(index, new string[] { sql }) > 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<MColumn> GetColumns(DBIndex index, string tableName)
        {
            ColumnReader reader = new ColumnReader
            {
                columns = new List<MColumn>()
            };
            // The systypes join excludes sysname because it shares its xtype with nvarchar, so
            // without that filter each nvarchar column would appear twice; a.xtype 'U' limits the
            // lookup to user tables, and a null tableName produces name=''.
            ExecuteReader(index, "SELECT b.colorder cid, b.name, t.name type, b.isnullable, c.text dafaultValue FROM dbo.sysobjects a INNER JOIN dbo.syscolumns b ON a.id = b.id INNER JOIN dbo.systypes t ON b.xtype = t.xtype AND t.name != 'sysname' LEFT JOIN sysobjects f ON b.cdefault = f.id LEFT JOIN syscomments c ON f.id = c.id WHERE a.xtype = 'U' AND a.name='" + tableName?.Replace("'", "''") + "' ORDER BY b.colorder;", new DbDataReaderEvent(reader.ReadColumn));
            return reader.columns;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<MTableIndex> GetTableIndexs(DBIndex index, string tableName)
        {
            TableIndexReader reader = new TableIndexReader
            {
                tableIndex = new List<MTableIndex>()
            };
            // indid 0 is excluded, and so are values of 255 and above. Unique and non-unique
            // indexes are both returned.
            ExecuteReader(index, "SELECT name FROM sysindexes WHERE id = OBJECT_ID('" + tableName?.Replace("'", "''") + "') AND indid > 0 AND indid < 255;", new DbDataReaderEvent(reader.ReadTableIndex));
            return reader.tableIndex;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetText_Limit(Limit limit)
        {
            // A zero or negative length means no paging clause at all.
            if (limit.Length <= 0) { return string.Empty; }
            // OFFSET/FETCH is valid in SQL Server only after an ORDER BY, which is why
            // GetText_Select adds a primary-key sort when a limit has no sort; Index 20 and Length
            // 10 give " OFFSET 20 ROWS FETCH NEXT 10 ROWS ONLY".
            return " OFFSET " + limit.Index + " ROWS FETCH NEXT " + limit.Length + " ROWS ONLY";
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string QuoteName(string name)
        {
            return "[" + name + "]";
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string FormatValue(DataType type, Value value)
        {
            // The N prefix makes SQL Server read a String or Text literal as Unicode; every other
            // type gets GetText2's text unchanged.
            if (type == DataType.String || type == DataType.Text) { return "N" + value.GetText2(); }
            return value.GetText2();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetText_DataType(DataType type)
        {
            // Decimal and Double both map to "dec", and any type not listed falls back to
            // nvarchar.
            switch (type)
            {
                case DataType.AutoIncrement:
                    return "int";
                case DataType.AutoIncrementBig:
                    return "bigint";
                case DataType.Boolean:
                    return "bit";
                case DataType.Int16:
                    return "smallint";
                case DataType.Int32:
                    return "int";
                case DataType.Int64:
                    return "bigint";
                case DataType.Char:
                    return "nchar";
                case DataType.Clob:
                    return "nvarchar";
                case DataType.Date:
                    return "date";
                case DataType.Datetime:
                    return "datetime";
                case DataType.Decimal:
                    return "dec";
                case DataType.Double:
                    return "dec";
                case DataType.Float:
                    return "float";
                case DataType.Text:
                    return "ntext";
                case DataType.Byte:
                    return "binary";
                case DataType.Blob:
                    return "binary";
                case DataType.BlobText:
                    return "ntext";
                case DataType.String:
                    return "nvarchar";
                default:
                    return "nvarchar";
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetText_SqlFunction_CastType(CastType castType)
        {
            string typeText = "nvarchar";
            // Cast types not listed here keep the nvarchar default.
            switch (castType)
            {
                case CastType.String:
                    typeText = "nvarchar";
                    break;
                case CastType.Float:
                    typeText = "float";
                    break;
                case CastType.Int:
                    typeText = "int";
                    break;
            }
            return typeText;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetText_Select(DBIndex index, Command command)
        {
            ColumnNameStyle style = command.GetColumnNameStyle();
            string columns = command.BuildColumnList(index, style);
            string joins = command.BuildJoinClause(index);
            string source;
            // A main table built from a command template becomes a derived table: its select is
            // built recursively, put in parentheses and aliased with the raw table name.
            if (command.GetMainTable().GetCommandTemplate() != null) { source = "(" + GetText_Select(index, command.GetMainTable().GetCommandTemplate()) + ") " + command.GetMainTable().GetRawTableName(); }
            else { source = command.GetTableName(); }
            string tail = string.Empty;
            // When there is a limit but no sort, the first primary-key column supplies the ORDER
            // BY that OFFSET needs; if there is no primary key, the Sort and Limit text is used as
            // given.
            if (command.Limit != null && command.Sort == null && command.GetMainTable().PrimaryKeys != null && command.GetMainTable().PrimaryKeys.Items.Length > 0) { tail = " ORDER BY " + command.GetMainTable().PrimaryKeys.Items[0].GetText(index, ColumnNameStyle.Name, false) + command.Limit?.GetText(index); }
            else { tail = command.Sort?.GetText(index, command) + command.Limit?.GetText(index); }
            // Null optional parts such as WhereBuilder or Group become empty text in the
            // concatenation, so their clauses are just left out.
            return "SELECT " + columns + " FROM " + source + joins + command.WhereBuilder?.GetText(index, style) + command.Group?.GetText(index, style) + tail;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetText_Select_Count(DBIndex index, Command command)
        {
            ColumnNameStyle style = command.GetColumnNameStyle();
            string joins = command.BuildJoinClause(index);
            string tableName = command.GetTableName();
            // Without grouping, the count is the number of rows that pass the joins and filter.
            if (command.Group == null) { return "SELECT COUNT(*) FROM " + tableName + joins + command.WhereBuilder?.GetText(index, style); }
            string groupText = command.Group.GetText(index, style);
            // With grouping, the count is the number of groups: " GROUP BY [City]" becomes the
            // inner select list "[City]", the grouped query is wrapped as derived table a, and its
            // rows are counted.
            return "SELECT COUNT(*) FROM (SELECT " + groupText.Replace(" GROUP BY ", "") + " FROM " + tableName + joins + command.WhereBuilder?.GetText(index, style) + groupText + ") a;";
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetText_Select_Indexs(DBIndex index, Command command)
        {
            ColumnNameStyle style = command.GetColumnNameStyle();
            // Only key columns are selected here; the sort and limit rules are the same as in
            // GetText_Select.
            string columns = command.GetKeyColumnsText(index, true);
            string joins = command.BuildJoinClause(index);
            string tableName = command.GetTableName();
            string tail = string.Empty;
            if (command.Limit != null && command.Sort == null && command.GetMainTable().PrimaryKeys != null && command.GetMainTable().PrimaryKeys.Items.Length > 0) { tail = " ORDER BY " + command.GetMainTable().PrimaryKeys.Items[0].GetText(index, ColumnNameStyle.Name, false) + command.Limit?.GetText(index); }
            else { tail = command.Sort?.GetText(index, command) + command.Limit?.GetText(index); }
            return "SELECT " + columns + " FROM " + tableName + joins + command.WhereBuilder?.GetText(index, style) + command.Group?.GetText(index, style) + tail;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetText_Insert(DBIndex index, Command command, bool option)
        {
            // Nothing is emitted unless the command yields both a column list and a values list.
            if (command.TryBuildWhereClause(index, option, QuoteName, FormatValue, out var columns, out var values)) { return "INSERT INTO " + command.GetMainTable().GetRawTableName() + " (" + columns + ") VALUES " + values + ";"; }
            return string.Empty;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetText_InsertIgnore(DBIndex index, Command command, bool option)
        {
            if (command.TryBuildWhereClause(index, option, QuoteName, FormatValue, out var columns, out var values))
            {
                // The insert is skipped when a row with the same primary key exists; with no key
                // condition an empty string is returned.
                string keyCondition = command.BuildPrimaryKeyCondition();
                if (string.IsNullOrEmpty(keyCondition)) { return string.Empty; }
                return "IF NOT EXISTS (SELECT * FROM " + command.GetMainTable().GetRawTableName() + " WHERE " + keyCondition + ") " + "INSERT INTO " + command.GetMainTable().GetRawTableName() + " (" + columns + ") VALUES " + values + ";";
            }
            return string.Empty;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetText_InsertReplace(DBIndex index, Command command, bool option)
        {
            if (command.TryBuildWhereClause(index, option, QuoteName, FormatValue, out var columns, out var values))
            {
                string keyCondition = command.BuildPrimaryKeyCondition();
                if (string.IsNullOrEmpty(keyCondition)) { return string.Empty; }
                // Replace is done as a delete by primary key followed by an insert in the same
                // batch, so the old row is removed first.
                return "DELETE FROM " + command.GetMainTable().GetRawTableName() + " WHERE " + keyCondition + "; " + "INSERT INTO " + command.GetMainTable().GetRawTableName() + " (" + columns + ") VALUES " + values + ";";
            }
            return string.Empty;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetText_InsertUpdate(DBIndex index, Command command, bool option)
        {
            string keyCondition = command.BuildPrimaryKeyCondition();
            if (string.IsNullOrEmpty(keyCondition)) { return string.Empty; }
            // Both the SET text and the insert lists must build; the key condition is used to test
            // for the row and also to target the UPDATE.
            if (command.TryBuildFirstWhereClause(index, option, QuoteName, FormatValue, out var setText) && command.TryBuildWhereClause(index, option, QuoteName, FormatValue, out var columns, out var values)) { return "IF EXISTS (SELECT * FROM " + command.GetMainTable().GetRawTableName() + " WHERE " + keyCondition + ") " + "UPDATE " + command.GetMainTable().GetRawTableName() + " SET " + setText + " WHERE " + keyCondition + "; " + "ELSE " + "INSERT INTO " + command.GetMainTable().GetRawTableName() + " (" + columns + ") VALUES " + values + ";"; }
            return string.Empty;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetText_InsertSelect(DBIndex index, Command command, bool option)
        {
            string columns = command.BuildColumnList(index, command.GetColumnNameStyle());
            // Only the first union command supplies the rows; with no union commands an empty
            // string is returned.
            if (command.GetUnionCommands().Length != 0) { return "INSERT INTO " + command.GetMainTable().GetRawTableName() + " (" + columns + ") " + command.GetUnionCommands()[0].GetSqlText(index); }
            return string.Empty;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetText_Update(DBIndex index, Command command, bool option)
        {
            // Conditions are written with Name-style column names; a null WhereBuilder leaves out
            // the WHERE clause, so the update then applies to every row.
            if (command.TryBuildFirstWhereClause(index, option, QuoteName, FormatValue, out var setText)) { return "UPDATE " + command.GetMainTable().GetRawTableName() + " SET " + setText + command.WhereBuilder?.GetText(index, ColumnNameStyle.Name); }
            return string.Empty;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetText_Delete(DBIndex index, Command command)
        {
            // With a null WhereBuilder the statement has no WHERE clause and deletes every row.
            return "DELETE FROM " + command.GetMainTable().GetRawTableName() + command.WhereBuilder?.GetText(index, ColumnNameStyle.Name);
        }

        /// <summary>
        /// SCOPE_IDENTITY returns the last identity value created in the current scope, so it must
        /// run on the same connection and batch scope as the insert; the table argument is not
        /// used.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetText_LastInsertId(Table table) { return "SELECT SCOPE_IDENTITY()"; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool OpenNewConnection(DBIndex index, DbConnectionOpenEvent onOpen) { return false; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool OpenNewConnection(DBIndex index, string connection) { return false; }

        /// <summary>
        /// Collects one MColumn per row from the GetColumns catalog query through the ReadColumn
        /// callback.
        /// </summary>
        private sealed class ColumnReader
        {
            public List<MColumn> columns;
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal void ReadColumn(System.Data.Common.DbDataReader read)
            {
                columns.Add(new MColumn
                {
                    Cid = Convert.ToInt32(read["cid"]),
                    Name = read["name"].ToString(),
                    Type = read["type"].ToString(),
                    NotNull = Convert.ToInt32(read["isnullable"]) == 0,
                    PK = false,
                    DafaultValue = read["dafaultValue"].ToString()
                });
            }
        }

        /// <summary>
        /// Collects the names returned by GetTableIndexs; Unique is always false because the query
        /// does not read uniqueness.
        /// </summary>
        private sealed class TableIndexReader
        {
            public List<MTableIndex> tableIndex;
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal void ReadTableIndex(System.Data.Common.DbDataReader read)
            {
                tableIndex.Add(new MTableIndex
                {
                    Name = read["name"].ToString(),
                    Unique = false
                });
            }
        }
    }
}
