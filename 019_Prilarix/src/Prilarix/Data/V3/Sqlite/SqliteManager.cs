using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.SQLite;
using System.IO;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading;

namespace Prilarix.Data.V3.Sqlite
{
    /// <summary>
    /// Sqlite连接管理器
    /// </summary>
    public class SqliteManager : IDBManager
    {
        /// <summary>
        /// Static, so every SqliteManager instance and the Clears thread share the same cache.
        /// Entries are added only in OpenDbConnection, under a lock on this object.
        /// </summary>
        private static readonly ConcurrentDictionary<DBIndex, SqliteDBConnect> connections = new ConcurrentDictionary<DBIndex, SqliteDBConnect>();

        private readonly DBManager dBManager = new DBManager();

        /// <summary>
        /// 线程
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void Clears()
        {
            // Runs for the life of the thread. The try sits inside the loop, so one failed pass is
            // logged and the next pass still happens 30 seconds later.
            while (true)
            {
                Thread.Sleep(30000);
                try
                {
                    if (connections.Keys.Count > 0)
                    {
                        // The array is sized from the count taken before the lock.
                        DBIndex[] keys = new DBIndex[connections.Keys.Count];
                        // Takes the same lock that OpenDbConnection holds while adding entries, so
                        // the key copy does not interleave with an insertion made there.
                        lock (connections)
                        {
                            connections.Keys.CopyTo(keys, 0);
                        }

                        // Works on the snapshot, so the connection cleanup runs outside the lock.
                        // A key that is gone by the time of lookup is skipped because TryGetValue
                        // fails.
                        foreach (DBIndex key in keys)
                        {
                            if (connections.TryGetValue(key, out SqliteDBConnect value))
                            {
                                value.ClearConnection();
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    Log4NetPlus.LogUtils.GetLogger().Error("关闭数据连接失败,错误如下:", ex);
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void Init()
        {
            // Background thread, so it does not keep the process alive. Each call to Init starts
            // one more cleanup loop.
            new Thread(new ThreadStart(Clears)) { IsBackground = true }.Start();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private string GetDBConnection(DBIndex index)
        {
            // With no configured setting for the index name there is no target directory; the null
            // result makes OpenDbConnection skip creating an entry and return false.
            DBSetting setting = Config.GetSetting(index.Name);
            if (setting == null)
            {
                return null;
            }
            // The file name joins the optional parts with underscores. For example, Space "s",
            // Name "user", Plat 2 and ID -1 give "s_user_2.db"; an empty Space and both numbers -1
            // give just "user.db".
            string fileName = string.Empty;
            if (!string.IsNullOrEmpty(index.Space))
            {
                fileName = index.Space + "_";
            }
            fileName += index.Name;
            if (-1 != index.Plat)
            {
                fileName = fileName + "_" + index.Plat.ToString();
            }
            if (-1 != index.ID)
            {
                fileName = fileName + "_" + index.ID.ToString();
            }
            fileName += ".db";
            // setting.Connection is used as the directory that holds all of these database files.
            string filePath = Path.Combine(setting.Connection, fileName);
            // The Cache Size clause is added only when CacheSize is positive.
            string connectionString = string.Format("Data Source={0};Pooling=true;FailIfMissing=false;", filePath) + (setting.CacheSize > 0 ? ";Cache Size=" + setting.CacheSize.ToString() + ";" : "");
            FileInfo file = new FileInfo(filePath);
            // A missing file is created empty, and its directory too if needed, so the first open
            // finds an existing database even though FailIfMissing is false.
            if (!file.Exists)
            {
                if (!Directory.Exists(file.DirectoryName))
                {
                    Directory.CreateDirectory(file.DirectoryName);
                }
                SQLiteConnection.CreateFile(file.FullName);
            }
            return connectionString;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool OpenDbConnection(DBIndex dbIndex, ExecuteType executeType, DbConnectionOpenEvent action)
        {
            SqliteDBConnect dBConnection = null;
            // The lookup and insert share one lock so that two threads opening the same new index
            // do not both build a SqliteDBConnect for it.
            lock (connections)
            {
                if (!connections.TryGetValue(dbIndex, out dBConnection))
                {
                    string connection = GetDBConnection(dbIndex);
                    if (!string.IsNullOrEmpty(connection))
                    {
                        connections[dbIndex] = dBConnection = new SqliteDBConnect(dbIndex, connection);
                    }
                }
            }
            // False covers both a missing setting and a false result from GetConnection. The
            // callback itself runs inside GetConnection, outside the lock.
            return dBConnection != null ? dBConnection.GetConnection(action) : false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool DbConnectionClose(DBIndex index)
        {
            // Only clears the cached connection. The dictionary entry stays, so a later
            // OpenDbConnection reuses the same SqliteDBConnect.
            if (connections.TryGetValue(index, out SqliteDBConnect value))
            {
                return value.ClearConnection();
            }
            // An index that was never opened counts as already closed.
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int GetVersion(DBIndex dbIndex)
        {
            // user_version is the SQLite header integer and is 0 on a newly created file, so every
            // versioned entry in DataBaseInit is above it on first run.
            return Convert.ToInt32(Operation.ExecuteScalar(dbIndex, "PRAGMA user_version;"));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int SetVersion(DBIndex dbIndex, int version)
        {
            try
            {
                Operation.ExecuteNonQuery(dbIndex, new string[] {
                    "PRAGMA user_version = " + version.ToString() + ";"
                });
                // Returns the requested version on success and -1 when the statement threw, after
                // logging the error.
                return version;
            }
            catch (Exception ex)
            {
                Log4NetPlus.LogUtils.GetLogger().Error("设置版本失败,错误如下:", ex);
                return -1;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool DataBaseInit(DBIndex dbIndex, Dictionary<int, Table[]> dbVersions)
        {
            // Example: stored version 1 with keys {1:[A], 2:[A,B], 3:[C]} skips key 1, collects A,
            // B and C, and ends with version 3.
            int dbVersion = this.GetVersion(dbIndex);
            int version = 0;
            List<Table> tables = new List<Table>();
            foreach (KeyValuePair<int, Table[]> kv in dbVersions)
            {
                if (dbVersion < kv.Key)
                {
                    if (kv.Key > version)
                        version = kv.Key;
                    foreach (Table table in kv.Value)
                    {
                        // A table listed under several newer versions is initialised only once, as
                        // decided by List.Contains. Tables run in the order they were first met
                        // while enumerating the dictionary.
                        if (!tables.Contains(table))
                            tables.Add(table);
                    }
                }
            }
            foreach (Table table in tables)
                table?.TableInit(dbIndex);
            // The version is written only after every table has run, and only when something newer
            // than the stored version was found; if TableInit throws, the old version stays.
            // SetVersion failures are only logged, so the method still returns true.
            if (version > dbVersion)
            {
                SetVersion(dbIndex, version);
                // Closes the connection after the version change, so the next operation opens it
                // again.
                Operation.ConnectionClose(dbIndex);
            }
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool TableInit(DBIndex dbIndex, Table table)
        {
            List<MColumn> tableColumns = Operation.Manager.GetColumns(dbIndex, table.GetName());
            StringBuilder tableStr = new StringBuilder();
            bool auto = false;
            // Columns are filtered with IsMatch against this key in both branches, so one Table
            // definition can give different column sets for different databases.
            DBKey mdbKey = (DBKey)dbIndex;
            if (tableColumns.Count == 0)
            {
                foreach (Column col in table.GetColumns())
                {
                    if (col.IsMatch(mdbKey))
                    {
                        // An auto-increment column becomes SQLite's INTEGER PRIMARY KEY
                        // AUTOINCREMENT. Setting auto stops the separate PRIMARY KEY clause, since
                        // SQLite allows only one primary key definition.
                        if (col.Type == Prilarix.Data.V3.DataType.AutoIncrement || col.Type == Prilarix.Data.V3.DataType.AutoIncrementBig)
                        {
                            auto = true;
                            tableStr.Append("[" + col.Name + "] INTEGER PRIMARY KEY AUTOINCREMENT,");
                        }
                        else
                        {
                            // Size and Precision of -1 or less mean "none". Size 10 with Precision
                            // 2 gives "(10,2)", Size 50 with Precision -1 gives "(50)", and Size
                            // -1 gives "".
                            string length = col.Size <= -1 ? "" : (col.Precision <= -1 ? "(" + col.Size.ToString() + ")" : "(" + col.Size + "," + col.Precision + ")");
                            tableStr.Append("[" + col.Name + "] " + col.GetTypeText(SqlType.Sqlite) + length + (col.NotNull ? " NOT NULL" : "") + ",");
                        }
                    }
                }
                // If no column matched, nothing is created, and the indexes below are skipped as
                // well.
                if (tableStr.Length > 0)
                {
                    PrimaryKey primaryKey = table.GetPrimaryKey();
                    // When the PRIMARY KEY clause is added, the trailing comma left by the last
                    // column acts as its separator. Otherwise the else branch removes that comma.
                    if (primaryKey != null && !auto)
                    {
                        string columns = "";
                        foreach (ColumnSort item in primaryKey.Items)
                        {
                            columns += "," + item.GetText(SqlType.Sqlite, ColumnNameStyle.Name, false);
                        }
                        if (!string.IsNullOrEmpty(columns))
                            columns = columns.Substring(1);
                        string type  = "";
                        // Maps the table's conflict policy to SQLite's ON CONFLICT keyword, with
                        // FAIL for any unlisted value.
                        switch (primaryKey.Type)
                        {
                            case PrimaryKey.Fail:
                                type = "FAIL";
                                break;
                            case PrimaryKey.Ignore:
                                type = "IGNORE";
                                break;
                            case PrimaryKey.Rollback:
                                type = "ROLLBACK";
                                break;
                            case PrimaryKey.Abort:
                                type = "ABORT";
                                break;
                            case PrimaryKey.Replace:
                                type = "REPLACE";
                                break;
                            default:
                                type = "FAIL";
                                break;
                        }
                        tableStr.AppendLine("PRIMARY KEY (" + columns + ") ON CONFLICT " + type);
                    }
                    else
                    {
                        tableStr.Remove(tableStr.Length - 1, 1);
                    }
                    // The opening is added last, once the column list is complete. A result looks
                    // like "CREATE TABLE [T] ([Id] INT NOT NULL,[Name] TEXT(50),PRIMARY KEY (Id)
                    // ON CONFLICT REPLACE);", with indexes on the following lines.
                    tableStr.Insert(0, "CREATE TABLE [" + table.GetName() + "] (");
                    tableStr.AppendLine("); ");
                    foreach (TableIndex tableIndex in table.GetTableIndexs())
                    {
                        tableStr.AppendLine("CREATE " + (tableIndex.Unique ? "UNIQUE " : "") + "INDEX [" + tableIndex.Name + "]  ON [" + table.GetName() + "] (" + string.Join(",", tableIndex.ColumnTexts(SqlType.Sqlite)) + "); ");
                    }
                }
            }
            else
            {
                // Existing table: only columns missing by name are added. The name match ignores
                // case under the current culture, and a column whose type changed is left as it
                // is.
                foreach (Column col in table.GetColumns())
                {
                    if (col.IsMatch(mdbKey))
                    {
                        bool exists = false;
                        foreach (MColumn column in tableColumns)
                        {
                            if (string.Equals(column.Name, col.Name, StringComparison.CurrentCultureIgnoreCase))
                            {
                                exists = true;
                                break;
                            }
                        }
                        if (exists)
                            continue;
                        string length = col.Size <= -1 ? "" : (col.Precision <= -1 ? "(" + col.Size.ToString() + ")" : "(" + col.Size + "," + col.Precision + ")");

                        // Added columns carry no NOT NULL, unlike columns in the CREATE branch.
                        tableStr.AppendLine("ALTER TABLE [" + table.GetName() + "] ADD [" + col.Name + "] " + col.GetTypeText(SqlType.Sqlite) + length + ";");
                    }
                }
                {
                    // Indexes are also matched by name without case, so an index whose columns
                    // changed but whose name stayed the same is not rebuilt.
                    List<MTableIndex> tableIndexs = Operation.Manager.GetTableIndexs(dbIndex, table.GetName());
                    foreach (TableIndex tableIndex in table.GetTableIndexs())
                    {
                        bool exists = false;
                        foreach (MTableIndex item in tableIndexs)
                        {
                            if (string.Equals(item.Name, tableIndex.Name, StringComparison.CurrentCultureIgnoreCase))
                            {
                                exists = true;
                                break;
                            }
                        }
                        if (exists)
                            continue;
                        tableStr.AppendLine("CREATE " + (tableIndex.Unique ? "UNIQUE " : "") + "INDEX [" + tableIndex.Name + "]  ON [" + table.GetName() + "] (" + string.Join(",", tableIndex.ColumnTexts(SqlType.Sqlite)) + "); ");
                    }
                }
            }
            // All statements are sent as a single string in one array element. Nothing runs when
            // the table already has every column and index.
            if (tableStr.Length > 0)
            {
                Operation.Manager.ExecuteNonQuery(dbIndex, new string[] { tableStr.ToString() });
            }
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool TableDelete(DBIndex dbIndex, Table table)
        {
            string sql = "DROP TABLE IF EXISTS [" + table.GetName() + "];";
            // The result is true only when ExecuteNonQuery reports a positive count.
            return Operation.Manager.ExecuteNonQuery(dbIndex, new string[] { sql }) > 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool CreateView(DBIndex dbIndex, View view)
        {
            // Returns false without running SQL when there is no view, no name or no command.
            if (view == null || string.IsNullOrEmpty(view.Name) || view.Command == null)
            {
                return false;
            }
            // IF NOT EXISTS leaves an existing view with the same name unchanged, even if the
            // command differs.
            string sql = "CREATE VIEW IF NOT EXISTS  [" + view.Name + "] AS " + view.Command.GetSelectSqlText(dbIndex);
            return Operation.Manager.ExecuteNonQuery(dbIndex, new string[] {sql }) > 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<MColumn> GetColumns(DBIndex dbIndex, string tableName)
        {
            var columns = new List<MColumn>();
            // table_info returns one row per column. dflt_value is DBNull when a column has no
            // default, and DBNull.ToString gives an empty string.
            dBManager.ExecuteReader(dbIndex, "PRAGMA table_info([" + tableName + "]);", delegate  (DbDataReader read2)
                {
                    columns.Add(new MColumn()
                    {
                        Cid = Convert.ToInt32(read2["cid"]),
                        Name = read2["name"].ToString(),
                        Type = read2["type"].ToString(),
                        NotNull = Convert.ToBoolean(read2["notnull"]),
                        PK = Convert.ToBoolean(read2["pk"]),
                        DafaultValue = read2["dflt_value"].ToString()
                    });
                });
            return columns;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<MTableIndex> GetTableIndexs(DBIndex dbIndex, string tableName)
        {
            var tableIndex = new List<MTableIndex>();
            // index_list includes the automatic indexes SQLite makes for UNIQUE and PRIMARY KEY
            // constraints, so those names appear here too.
            dBManager.ExecuteReader(dbIndex, "PRAGMA index_list([" + tableName + "]);", delegate (DbDataReader read2)
            {
                tableIndex.Add(new MTableIndex()
                {
                    Name = read2["name"].ToString(),                    
                    Unique = Convert.ToBoolean(read2["unique"])
                });
            });
            return tableIndex;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetLimitText(Limit limit)
        {
            // A non-positive Length means no limit at all, whatever Index is.
            if (limit.Length <= 0)
            {
                return string.Empty;
            }
            if (limit.Index <= 0)
            {
                return "LIMIT " + limit.Length.ToString();
            }
            // Uses SQLite's "LIMIT offset,count" form, so Index is the number of rows skipped.
            // Index 20 with Length 10 gives "LIMIT 20,10", which returns rows 21 to 30.
            return ("LIMIT " + limit.Index.ToString()) + "," + limit.Length.ToString();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetGroupByText(Column[] columns, ColumnNameStyle columnNameStyle)
        {
            if (columns == null || columns.Length == 0)
            {
                return string.Empty;
            }
            string text = "GROUP BY ";
            for (int i = 0; i < columns.Length; i++)
            {
                // Each element is cast to SqlColumn, so a plain Column in the array throws
                // InvalidCastException.
                SqlColumn column = (SqlColumn)columns[i];
                string colText = string.Empty;
                string name = column.Name;
                // With style AsTableAsName, a column Name on table alias "u" with no alias gives
                // "u.Name". An unlisted style leaves the text empty but still adds its comma.
                switch (columnNameStyle)
                {
                    case ColumnNameStyle.Name:
                        colText = name;
                        break;
                    case ColumnNameStyle.AsName:
                        colText = string.IsNullOrEmpty(column.AsName) ? name : column.AsName;
                        break;
                    case ColumnNameStyle.TableName:
                        colText = column.Column.Table.GetName() + "." + name;
                        break;
                    case ColumnNameStyle.AsTableName:
                        colText = column.Column.Table.GetAsName() + "." + name;
                        break;
                    case ColumnNameStyle.AsTableAsName:
                        colText = column.Column.Table.GetAsName() + "." + (string.IsNullOrEmpty(column.AsName) ? name : column.AsName);
                        break;
                    default:
                        break;
                }
                text += colText + ",";
            }
            // Removes the last comma, so ["a","b"] gives "GROUP BY a,b".
            return text.Remove(text.Length - 1, 1);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetTypeText(Prilarix.Data.V3.DataType sqlType)
        {
            // Maps library data types to SQLite column type names, which SQLite stores by type
            // affinity. Both auto-increment kinds give INTEGER, and any unlisted type gives
            // STRING.
            switch (sqlType)
            {
                case Prilarix.Data.V3.DataType.AutoIncrement:
                    return "INTEGER";
                case Prilarix.Data.V3.DataType.AutoIncrementBig:
                    return "INTEGER";
                case Prilarix.Data.V3.DataType.Boolean:
                    return "BOOLEAN";
                case Prilarix.Data.V3.DataType.Int16:
                    return "BIGINT";
                case Prilarix.Data.V3.DataType.Int32:
                    return "INT";
                case Prilarix.Data.V3.DataType.Int64:
                    return "BIGINT";
                case Prilarix.Data.V3.DataType.Char:
                    return "CHAR";
                case Prilarix.Data.V3.DataType.Clob:
                    return "CLOB";
                case Prilarix.Data.V3.DataType.Date:
                    return "DATE";
                case Prilarix.Data.V3.DataType.Datetime:
                    return "DATETIME";
                case Prilarix.Data.V3.DataType.Decimal:
                    return "DECIMAL";
                case Prilarix.Data.V3.DataType.Double:
                    return "DECIMAL";
                case Prilarix.Data.V3.DataType.Float:
                    return "FLOAT";
                case Prilarix.Data.V3.DataType.Text:
                    return "TEXT";
                case Prilarix.Data.V3.DataType.Byte:
                    return "BLOB";
                case Prilarix.Data.V3.DataType.Blob:
                    return "BLOB";
                case Prilarix.Data.V3.DataType.BlobText:
                    return "TEXT";
                case Prilarix.Data.V3.DataType.String:
                    return "STRING";
                default:
                    return "STRING";
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetSqlColumnText(SqlColumn sqlColumn, ColumnNameStyle columnNameStyle, bool asName)
        {
            string colText = string.Empty;
            // The source of the text is chosen in a fixed order: a real column first, then a
            // Value, then a child expression. When none is set, the function wrapper below is
            // applied to an empty string.
            if (sqlColumn.Column != null)
            {
                string name = sqlColumn.Column.Name;
                switch (columnNameStyle)
                {
                    case ColumnNameStyle.Name:
                        colText = name;
                        break;
                    case ColumnNameStyle.AsName:
                        colText = string.IsNullOrEmpty(sqlColumn.AsName) ? name : sqlColumn.AsName;
                        break;
                    case ColumnNameStyle.TableName:
                        colText = sqlColumn.Column.Table.GetName() + "." + name;
                        break;
                    case ColumnNameStyle.AsTableName:
                        colText = sqlColumn.Column.Table.GetAsName() + "." + name;
                        break;
                    case ColumnNameStyle.AsTableAsName:
                        colText = sqlColumn.Column.Table.GetAsName() + "." + (string.IsNullOrEmpty(sqlColumn.AsName) ? name : sqlColumn.AsName);
                        break;
                    default:
                        break;
                }
            }
            else if (sqlColumn.Value is Value)
            {
                object objVal = sqlColumn.Value;
                if (objVal is Value)
                {
                    Value val = (Value)objVal;
                    colText = val.GetSqlText();
                }

            }else if (sqlColumn.Chlid != null)
            {
                // The child is rendered without an alias and wrapped in parentheses so it can be
                // used as a subquery expression.
                colText = "("+ sqlColumn.Chlid.GetText(SqlType.Sqlite, columnNameStyle, false) + ")";
            }

            switch (sqlColumn.Function)
            {
                case SqlFunction.COUNT:
                    colText = "COUNT(" + colText + ")";
                    break;
                case SqlFunction.MAX:
                    colText = "MAX(" + colText + ")";
                    break;
                case SqlFunction.MIN:
                    colText = "MIN(" + colText + ")";
                    break;
                case SqlFunction.AVG:
                    colText = "AVG(" + colText + ")";
                    break;
                case SqlFunction.SUM:
                    colText = "SUM(" + colText + ")";
                    break;
                case SqlFunction.RANDOM:
                    // RANDOM ignores the column text and always produces a bare RANDOM().
                    colText = "RANDOM()";
                    break;
                case SqlFunction.ABS:
                    colText = "ABS(" + colText + ")";
                    break;
                case SqlFunction.UPPER:
                    colText = "UPPER(" + colText + ")";
                    break;
                case SqlFunction.LOWER:
                    colText = "LOWER(" + colText + ")";
                    break;
                case SqlFunction.LENGTH:
                    colText = "LENGTH(" + colText + ")";
                    break;
                case SqlFunction.ROUND:
                    // ROUND always rounds to 2 decimal places.
                    colText = "Round(" + colText + ", 2)";
                    break;
                case SqlFunction.TOTAL:
                    colText = "TOTAL(" + colText + ")";
                    break;
                case SqlFunction.CAST:
                    string typeString = "STRING";
                    // For CAST, Value holds the target CastType, with STRING when Value is null.
                    // Int gives INTEGER and Float gives FLOAT.
                    switch (sqlColumn.Value != null ? (CastType)sqlColumn.Value : CastType.String)
                    {
                        case CastType.String:
                            typeString = "STRING";
                            break;
                        case CastType.Float:
                            typeString = "FLOAT";
                            break;
                        case CastType.Int:
                            typeString = "INTEGER";
                            break;
                    }
                    colText = "CAST(" + colText + " AS " + typeString + ")";
                    break;
                case SqlFunction.CaseWhen:
                    // For CaseWhen, Value holds the conditions and results. A null Value leaves
                    // colText as built above.
                    CaseWhen caseWhen = (CaseWhen)sqlColumn.Value;
                    if (caseWhen != null)
                    {
                        string sb = "CASE";
                        foreach (var p in caseWhen.Thens)
                        {
                            sb += " WHEN " + p.Key.GetConditionText(columnNameStyle) + " THEN " + p.Value.GetText(SqlType.SqlServer, columnNameStyle, false) + " ";
                        }
                        sb = sb + " ELSE " + caseWhen.DefalutValue.GetText(SqlType.SqlServer, columnNameStyle, false) + " END ";
                        // The CASE expression gets an "AS Name" alias when aliases are off or
                        // AsName is empty. When both asName and AsName are set, the alias is added
                        // at the end of the method instead.
                        if (!asName || string.IsNullOrEmpty(sqlColumn.AsName))
                        {
                            sb = sb + " AS " + sqlColumn.Name;
                        }
                        colText = sb;
                    }
                    break;
                case SqlFunction.NONE:
                    break;
            }
            // Calculated columns are joined in list order with no parentheses, so SQL operator
            // precedence applies to the whole chain. Column Price with SUM plus a Plus calculation
            // on Tax gives "SUM(Price)+Tax".
            var columns = sqlColumn.GetCalculateColumns();
            foreach (var col in columns)
            {
                switch (col.Calculate)
                {
                    case Calculate.None:
                        break;
                    case Calculate.Plus:
                        colText += "+" + col.GetText(SqlType.Sqlite, columnNameStyle, false);
                        break;
                    case Calculate.Minus:
                        colText += "-" + col.GetText(SqlType.Sqlite, columnNameStyle, false);
                        break;
                    case Calculate.Multiply:
                        colText += "*" + col.GetText(SqlType.Sqlite, columnNameStyle, false);
                        break;
                    case Calculate.Divide:
                        colText += "/" + col.GetText(SqlType.Sqlite, columnNameStyle, false);
                        break;
                    // Calculate.Yu appends the % operator.
                    case Calculate.Yu:
                        colText += "%" + col.GetText(SqlType.Sqlite, columnNameStyle, false);
                        break;
                    default:
                        break;
                }
            }
            // The alias goes after any calculation, so the example above with asName true and
            // AsName "Total" gives "SUM(Price)+Tax AS Total".
            if (asName && (!string.IsNullOrEmpty(sqlColumn.AsName)))
            {
                colText += " AS " + sqlColumn.AsName;
            }
            return colText;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetInsertAutoRowId(Table table)
        {
            // With no table, returns last_insert_rowid(), which is the rowid of the most recent
            // insert on the same connection.
            if(table == null)
            {
                return "select last_insert_rowid()";
            }
            // SQLITE_SEQUENCE has rows only for AUTOINCREMENT tables, so this query returns no row
            // for a table without such a column.
            return "select Seq from  SQLITE_SEQUENCE where [name]='"+ table.GetName() + "'";
        }
    }
}
