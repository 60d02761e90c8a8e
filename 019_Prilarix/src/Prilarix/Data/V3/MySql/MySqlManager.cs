/*
 * Builds and runs the schema and query SQL text for a MySQL connection behind the IDBManager
 * interface. OpenDbConnection opens a connection from the configured setting, switches the session
 * to NO_BACKSLASH_ESCAPES and hands the open connection to a callback. DataBaseInit picks the
 * tables of every version above the stored one and has each initialise itself. TableInit compares
 * the declared columns and indexes with those read back by GetColumns and GetTableIndexs, then
 * sends either one CREATE script or a batch of ALTER TABLE and CREATE INDEX statements. The
 * remaining methods turn LIMIT, GROUP BY, type names and column expressions into SQL fragments
 * that callers splice into larger statements.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.SQLite;
using System.Text;
using log4net;
using MySql.Data.MySqlClient;

namespace Prilarix.Data.V3.MySql;


/// <summary>
/// Mysql SQL语法解析
/// </summary>
public class MySqlManager : IDBManager {
    /// <summary>
    /// Reader helper shared by GetColumns and GetTableIndexs; it is created once in the constructor
    /// and kept for the life of this manager.
    /// </summary>
    private readonly DBManager _dbManager;

    public MySqlManager() {
        _dbManager = new DBManager();
    }


    #region  // 连接 ===============================

    /// <summary>
    /// 创建连接
    /// </summary>
    /// <param name="dbIndex"></param>
    /// <param name="executeType"></param>
    /// <param name="action"></param>
    public bool OpenDbConnection(DBIndex dbIndex, ExecuteType executeType, DbConnectionOpenEvent action) {
        // Any exception, including one thrown by the callback, is logged and turned into a false
        // result, so a caller only learns of a failure through the return value.
        try {
            // 数据库的设置
            DBSetting setting = Config.GetSetting(dbIndex.Name);

            // An unknown database name yields false without opening a connection or logging
            // anything.
            if (setting == null) {
                return false;
            }

            // 创建连接
            using (MySqlConnection dbConnection = new(setting.Connection)) {
                // 打开连接
                dbConnection.Open();
                // Value writes a text as a standard SQL literal (a quote doubled, a backslash kept as it is), which
                // MySQL reads as written only without backslash escapes; with them, a text holding \ breaks or ends the literal.
                using (MySqlCommand mode = new("SET SESSION sql_mode=CONCAT_WS(',',NULLIF(@@sql_mode,''),'NO_BACKSLASH_ESCAPES')", dbConnection)) mode.ExecuteNonQuery();
                // The callback runs while the connection is open and after the session mode is
                // set. The using block disposes the connection as soon as the callback returns, so
                // the callback must not keep the connection for later use.
                action(dbConnection);
            }

            return true;
        }
        catch (Exception ex) {
            LogHelper.Error(BaseString.SQLERROR_DBCONNECTIONERRORUNKNOWN, ex);
            return false;
        }
    }

    /// <summary>
    /// 关闭连接
    /// </summary>
    /// <param name="index"></param>
    /// <returns></returns>
    public bool DbConnectionClose(DBIndex index) {
        // Nothing is closed here, because each connection opened by OpenDbConnection is already
        // disposed when its callback returns.
        return true;
    }

    #endregion


    #region  // 表 ===============================

    /// <summary>
    /// 获取数据库版本
    /// </summary>
    /// <param name="dbIndex"></param>
    /// <returns></returns>
    public int GetVersion(DBIndex dbIndex) {
        // Returns 0 without querying, so DataBaseInit counts every version key above 0 as pending
        // on each run.
        return 0;
    }

    /// <summary>
    /// 设置数据库版本
    /// </summary>
    /// <param name="dbIndex"></param>
    /// <param name="version"></param>
    /// <returns></returns>
    public int SetVersion(DBIndex dbIndex, int version) {
        // Stores nothing and returns 0 whatever version is passed.
        return 0;
    }


    /// <summary>
    /// 初始化数据库
    /// </summary>
    /// <param name="dbIndex"></param>
    /// <param name="dbVersions"></param>
    public bool DataBaseInit(DBIndex dbIndex, Dictionary<int, Table[]> dbVersions) {
        // 获取当前版本
        int version = GetVersion(dbIndex);

        // 更新的最大版本号
        int maxUpdateVersion = 0;

        // DbVersions 是sql中的 UPDATE 键值对列表
        List<Table> list = [];
        // Collects the tables of every version newer than the current one and remembers the
        // highest such version. Example: current version 0 and versions {1: [A, B], 2: [B, C]}
        // give the list A, B, C and a maximum of 2.
        foreach (KeyValuePair<int, Table[]> KeyValuePair in dbVersions) {
            if (version < KeyValuePair.Key) {
                if (KeyValuePair.Key > maxUpdateVersion) {
                    maxUpdateVersion = KeyValuePair.Key;
                }

                foreach (Table info in KeyValuePair.Value) {
                    // Contains drops a table listed under more than one version, so it is
                    // initialised only once; two tables count as the same according to Table's
                    // Equals.
                    if (!list.Contains(info)) {
                        list.Add(info);
                    }
                }
            }
        }

        // 更新表
        foreach (Table table in list) {
            // Tables run in the order they were first met while the dictionary was enumerated;
            // null entries are skipped by the null-conditional call.
            table?.TableInit(dbIndex);
        }

        // The version is stored and Operation.ConnectionClose is called only when at least one
        // newer version was found; the method returns true either way.
        if (maxUpdateVersion > version) {
            SetVersion(dbIndex, maxUpdateVersion);

            // 关闭数据库连接
            Operation.ConnectionClose(dbIndex);
        }

        return true;
    }

    /// <summary>
    /// 初始化表
    /// </summary>
    /// <param name="dbIndex"></param>
    /// <param name="table"></param>
    /// <returns></returns>
    public bool TableInit(DBIndex dbIndex, Table table) {
        // 获取当前的列
        List<MColumn> columns = Operation.QueryToMapping.GetColumns(dbIndex, table.GetName());

        // 新建语句
        StringBuilder sql = new();

        // 有自动增长列
        bool autoIncrement = false;

        // The index is converted to the key that EnableExecute checks, so columns not enabled for
        // this database are left out of both the create path and the alter path.
        DBKey dbKey = dbIndex;
        // An empty column list means the table does not exist yet, so a full CREATE TABLE script
        // is built; otherwise only missing columns and indexes are added.
        if (columns.Count == 0) {    // 不存在表，创建新表
            // 生成列依次加入
            foreach (Column column in table.GetColumns()) {
                if (column.EnableExecute(dbKey)) {
                    if (column.Type == DataType.AutoIncrement || column.Type == DataType.AutoIncrementBig) {
                        autoIncrement = true;
                        // An auto-increment column becomes the primary key itself and gets neither
                        // a size nor NOT NULL.
                        sql.Append("\n  " + column.Name + " " + column.GetTypeText(SqlType.Sqlite) + " PRIMARY KEY AUTOINCREMENT,");
                    } else {
                        // Size and Precision of -1 mean not set. Example: Size 10 and Precision 2
                        // give "(10,2)", Size 20 with Precision -1 gives "(20)", and Size -1 gives
                        // an empty string whatever the precision.
                        string precision = column.Size > -1 ? (column.Precision > -1 ? "(" + column.Size + "," + column.Precision + ")" : "(" + column.Size + ")") : "";

                        // Every column definition ends with a comma; the last comma is either
                        // followed by the PRIMARY KEY clause or removed below.
                        sql.Append("\n  " + column.Name + " " + column.GetTypeText(SqlType.Sqlite) + precision + (column.NotNull ? "  NOT NULL" : "") + ",");
                    }
                }
            }

            // If no column is enabled the builder stays empty, so neither the table nor its
            // indexes are created.
            if (sql.Length > 0) {
                // 设置联合主键
                if (table.GetSortKey() != null && !autoIncrement) {
                    // A composite key is only written when there is no auto-increment column,
                    // because that column is already the primary key.
                    string columnNames = "";

                    foreach (ColumnSort column in table.GetSortKey().Items) {
                        columnNames += "," + column.GetText(SqlType.Sqlite, ColumnNameStyle.Name, false);
                    }

                    if (!string.IsNullOrEmpty(columnNames)) {
                        // Drops the leading comma from the joined list, so ",a,b" becomes "a,b".
                        columnNames = columnNames.Substring(1);
                    }

                    // FAIL is the default and is kept when the key type matches none of the cases
                    // below.
                    string fail = " ON CONFLICT FAIL";
                    switch (table.GetSortKey().Type) {
                        case PrimaryKey.Fail:
                            fail = " ON CONFLICT FAIL";
                            break;
                        case PrimaryKey.Ignore:
                            fail = " ON CONFLICT IGNORE";
                            break;
                        case PrimaryKey.Rollback:
                            fail = " ON CONFLICT ROLLBACK";
                            break;
                        case PrimaryKey.Abort:
                            fail = " ON CONFLICT ABORT";
                            break;
                        case PrimaryKey.Replace:
                            fail = " ON CONFLICT REPLACE";
                            break;
                    }

                    sql.AppendLine("\n  PRIMARY KEY (" + columnNames + ")" + fail);
                } else {
                    // 去掉最后的“，”
                    sql.Remove(sql.Length - 1, 1);
                }

                // The opening text is inserted in front only once all column definitions are
                // known, giving "CREATE TABLE IF NOT EXISTS name(" followed by the column lines.
                sql.Insert(0, "CREATE TABLE IF NOT EXISTS " + table.GetName() + "(");
                sql.AppendLine(");");

                // 生成索引创建脚本
                foreach (TableIndex tableIndex in table.GetIndexs()) {
                    // IF NOT EXISTS lets the script run again without failing on an index that is
                    // already there.
                    sql.AppendLine("CREATE " + (tableIndex.Unique ? "UNIQUE " : "") + "INDEX IF NOT EXISTS " + tableIndex.Name + " ON " + table.GetName() + "(" + string.Join(",", tableIndex.ColumnTexts(SqlType.Sqlite)) + ");");
                }
            }
        } else {    // 已存在，修改
            foreach (Column column in table.GetColumns()) {
                if (column.EnableExecute(dbKey)) {
                    bool exists = false;
                    foreach (MColumn mColumn in columns) {
                        // Column names are matched case-insensitively under the current culture,
                        // so a column that differs only in case counts as present and is not
                        // added.
                        if (string.Equals(mColumn.Name, column.Name, StringComparison.CurrentCultureIgnoreCase)) {
                            exists = true;
                            break;
                        }
                    }

                    if (exists) {
                        continue;
                    }

                    string precision = column.Size > -1 ? (column.Precision > -1 ? "(" + column.Size + "," + column.Precision + ")" : "(" + column.Size + ")") : "";

                    // Added columns take the type and size but no NOT NULL, unlike the columns of
                    // a new table.
                    sql.AppendLine("ALTER TABLE " + table.GetName() + " ADD " + column.Name + " " + column.GetTypeText(SqlType.Sqlite) + precision + ";");
                }
            }

            {
                // 获取表的索引
                List<MTableIndex> mTableIndexs = Operation.QueryToMapping.GetTableIndexs(dbIndex, table.GetName());

                // Only indexes whose name is missing from the table are created; an existing index
                // with the same name but different columns or uniqueness is left as it is.
                foreach (TableIndex tableIndex in table.GetIndexs()) {
                    bool exists = false;
                    foreach (MTableIndex mTableIndex in mTableIndexs) {
                        if (string.Equals(mTableIndex.Name, tableIndex.Name, StringComparison.CurrentCultureIgnoreCase)) {
                            exists = true;
                            break;
                        }
                    }

                    if (exists) {
                        continue;
                    }

                    sql.AppendLine("CREATE " + (tableIndex.Unique ? "UNIQUE " : "") + "INDEX IF NOT EXISTS " + tableIndex.Name + " ON " + table.GetName() + "(" + string.Join(",", tableIndex.ColumnTexts(SqlType.Sqlite)) + ");");
                }
            }
        }

        if (sql.Length > 0) {
            // All generated statements go to the database in one call, each ended by a semicolon
            // and a line break.
            Operation.QueryToMapping.ExecuteNonQuery(dbIndex, sql.ToString());
        }

        // Returns true whether or not any SQL was run.
        return true;
    }


    /// <summary>
    /// 删除表
    /// </summary>
    /// <param name="dbIndex"></param>
    /// <param name="table"></param>
    /// <returns></returns>
    public bool TableDelete(DBIndex dbIndex, Table table) {
        string sqlText = "DROP TABLE IF EXISTS " + table.GetName() + ";";

        // Returns true only when the count returned by ExecuteNonQuery is above zero.
        return Operation.QueryToMapping.ExecuteNonQuery(dbIndex, sqlText) > 0;
    }

    /// <summary>
    /// 创建视图
    /// </summary>
    /// <param name="dbIndex"></param>
    /// <param name="view"></param>
    /// <returns></returns>
    public bool CreateView(DBIndex dbIndex, View view) {
        // A missing view, name or command returns false before any SQL is built.
        if (view == null || string.IsNullOrEmpty(view.Name) || view.Command == null) {
            return false;
        }

        // CREATE OR REPLACE lets the same view be redefined on each call without dropping it
        // first.
        string sql = "CREATE OR REPLACE VIEW " + view.Name + " AS " + view.Command.GetSelectSqlText(dbIndex);

        return Operation.QueryToMapping.ExecuteNonQuery(dbIndex, sql) > 0;
    }

    /// <summary>
    /// 查询表的列信息
    /// </summary>
    /// <param name="dbIndex"></param>
    /// <param name="tableName"></param>
    /// <returns></returns>
    public List<MColumn> GetColumns(DBIndex dbIndex, string tableName) {
        List<MColumn> columns = [];
        // Single quotes in the table name are doubled so the name stays inside the quoted literal;
        // for example, o'k becomes 'o''k'. A null name gives an empty literal. Each time the
        // reader calls the callback, one entry is added.
        _dbManager.ExecuteReader(dbIndex, "pragma table_info('" + tableName?.Replace("'", "''") + "')", read => {
            // Reads the cid, name, type, notnull, pk and dflt_value fields of each row; notnull
            // and pk are converted to booleans.
            columns.Add(new MColumn {
                Cid = Convert.ToInt32(read["cid"]),
                Name = read["name"].ToString(),
                Type = read["type"].ToString(),
                NotNull = Convert.ToBoolean(read["notnull"]),
                PK = Convert.ToBoolean(read["pk"]),
                DafaultValue = read["dflt_value"].ToString(),
            });
        });

        return columns;
    }

    /// <summary>
    /// 获取表索引信息
    /// </summary>
    /// <param name="dbIndex"></param>
    /// <param name="tableName"></param>
    /// <returns></returns>
    public List<MTableIndex> GetTableIndexs(DBIndex dbIndex, string tableName) {
        List<MTableIndex> tableIndex = [];
        // Uses the same quoting as GetColumns; each row contributes its index name and its unique
        // flag.
        _dbManager.ExecuteReader(dbIndex, "pragma index_list('" + tableName?.Replace("'", "''") + "')", read => {
            tableIndex.Add(new MTableIndex {
                Name = read["name"].ToString(),
                Unique = Convert.ToBoolean(read["unique"]),
            });
        });

        return tableIndex;
    }

    #endregion


    #region  // 解析 ===============================

    /// <summary>
    /// Limit处理
    /// </summary>
    /// <param name="limit"></param>
    /// <returns></returns>
    public string GetLimitText(Limit limit) {
        // A length of 0 or less means no limit, and the index is then ignored.
        if (limit.Length <= 0) {
            return string.Empty;
        }

        if (limit.Index <= 0) {
            return " LIMIT " + limit.Length;
        }

        // Uses the offset,count form: Index 20 and Length 10 give " LIMIT 20,10", which skips 20
        // rows and returns the next 10. The leading space lets the result be appended straight
        // after the previous clause.
        return " LIMIT " + limit.Index + "," + limit.Length;
    }

    /// <summary>
    /// 分组处理
    /// </summary>
    /// <param name="columns"></param>
    /// <param name="columnNameStyle"></param>
    /// <returns></returns>
    public string GetGroupByText(Column[] columns, ColumnNameStyle columnNameStyle) {
        // Null or empty input yields an empty string rather than a bare "GROUP BY".
        if (columns == null || columns.Length == 0) {
            return string.Empty;
        }

        string back = "GROUP BY ";

        for (int i = 0; i < columns.Length; i++) {
            // Each entry must really be a SqlColumn; any other Column makes the cast throw.
            SqlColumn column = (SqlColumn)columns[i];
            string text = string.Empty;
            string name = column.Name;

            // A style that matches no case leaves the text empty, so only a comma is added for
            // that column.
            switch (columnNameStyle) {
                case ColumnNameStyle.Name:
                    text = name;
                    break;
                case ColumnNameStyle.AsName:
                    text = string.IsNullOrEmpty(column.AsName) ? name : column.AsName;
                    break;
                case ColumnNameStyle.TableName:
                    text = column.Column.Table.GetName() + "." + name;
                    break;
                case ColumnNameStyle.AsTableName:
                    text = column.Column.Table.GetAsName() + "." + name;
                    break;
                case ColumnNameStyle.AsTableAsName:
                    text = column.Column.Table.GetAsName() + "." + (string.IsNullOrEmpty(column.AsName) ? name : column.AsName);
                    break;
            }

            back = back + text + ",";
        }

        // Removes the trailing comma, so columns a and b in Name style give "GROUP BY a,b".
        return back.Remove(back.Length - 1, 1);
    }

    /// <summary>
    /// 获取类型名称
    /// </summary>
    /// <param name="sqlType"></param>
    /// <returns></returns>
    public string GetTypeText(DataType sqlType) {
        // Double maps to decimal like Decimal does. Byte and Blob both map to blob, BlobText maps
        // to text, and Char, String and any unlisted type fall back to varchar.
        switch (sqlType) {
            case DataType.AutoIncrement:
            case DataType.AutoIncrementBig:
                return "integer";
            case DataType.Boolean:
                return "bool";
            case DataType.Int64:
                return "bigint";
            case DataType.Int16:
                return "smallint";
            case DataType.Int32:
                return "int";
            case DataType.Double:
                return "decimal";
            case DataType.Decimal:
                return "decimal";
            case DataType.Float:
                return "float";
            case DataType.Char:
                return "varchar";
            case DataType.Text:
                return "text";
            case DataType.Date:
                return "date";
            case DataType.Datetime:
                return "datetime";
            case DataType.Byte:
                return "blob";
            case DataType.Clob:
                return "clob";
            case DataType.Blob:
                return "blob";
            case DataType.BlobText:
                return "text";
            case DataType.String:
                return "varchar";
            default:
                return "varchar";
        }
    }

    /// <summary>
    /// 解析列
    /// </summary>
    /// <param name="sqlColumn"></param>
    /// <param name="columnNameStyle"></param>
    /// <param name="asName"></param>
    /// <returns></returns>
    public string GetSqlColumnText(SqlColumn sqlColumn, ColumnNameStyle columnNameStyle, bool asName) {
        string back = string.Empty;

        // The base text comes from the first source present, in this order: a table column
        // formatted by the name style, a literal Value, or a child column wrapped in parentheses.
        // With none of them it stays empty.
        if (sqlColumn.Column != null) {
            string name = sqlColumn.Column.Name;
            switch (columnNameStyle) {
                case ColumnNameStyle.Name:
                    back = name;
                    break;
                case ColumnNameStyle.AsName:
                    back = string.IsNullOrEmpty(sqlColumn.AsName) ? name : sqlColumn.AsName;
                    break;
                case ColumnNameStyle.TableName:
                    back = sqlColumn.Column.Table.GetName() + "." + name;
                    break;
                case ColumnNameStyle.AsTableName:
                    back = sqlColumn.Column.Table.GetAsName() + "." + name;
                    break;
                case ColumnNameStyle.AsTableAsName:
                    back = sqlColumn.Column.Table.GetAsName() + "." + (string.IsNullOrEmpty(sqlColumn.AsName) ? name : sqlColumn.AsName);
                    break;
            }
        } else if (sqlColumn.Value is Value value) {
            back = value.GetText();
        } else if (sqlColumn.Chlid != null) {
            back = "(" + sqlColumn.Chlid.GetText(SqlType.Sqlite, columnNameStyle, false) + ")";
        }

        // Functions wrap the base text, except RANDOM, which replaces it; SqlFunction values not
        // listed leave the text unchanged.
        switch (sqlColumn.Function) {
            // 统计函数
            case SqlFunction.COUNT:
                back = "COUNT(" + back + ")";
                break;
            case SqlFunction.MAX:
                back = "MAX(" + back + ")";
                break;
            case SqlFunction.MIN:
                back = "MIN(" + back + ")";
                break;
            case SqlFunction.AVG:
                back = "AVG(" + back + ")";
                break;
            case SqlFunction.SUM:
                back = "SUM(" + back + ")";
                break;
            // 内置输出
            case SqlFunction.RANDOM:
                back = "RANDOM()";
                break;
            case SqlFunction.ABS:
                back = "ABS(" + back + ")";
                break;
            case SqlFunction.UPPER:
                back = "UPPER(" + back + ")";
                break;
            case SqlFunction.LOWER:
                back = "LOWER(" + back + ")";
                break;
            case SqlFunction.LENGTH:
                back = "LENGTH(" + back + ")";
                break;
            case SqlFunction.ROUND:
                back = "ROUND(" + back + ")";
                break;
            case SqlFunction.TOTAL:
                back = "TOTAL(" + back + ")";
                break;
            case SqlFunction.CAST: {
                string type = "varchar";
                // The cast target is read from Value, and a null Value means varchar.
                switch (sqlColumn.Value == null ? CastType.String : (CastType)sqlColumn.Value) {
                    case CastType.String:
                        type = "varchar";
                        break;
                    case CastType.Float:
                        type = "float";
                        break;
                    case CastType.Int:
                        type = "integer";
                        break;
                }

                back = "CAST(" + back + " AS " + type + ")";
                break;
            }
            case SqlFunction.CaseWhen: {
                // CASE text is built only when Value holds a CaseWhen; otherwise the base text is
                // kept.
                CaseWhen caseWhen = (CaseWhen)sqlColumn.Value;
                if (caseWhen != null) {
                    string text = "CASE";
                    foreach (KeyValuePair<Parameter, SqlColumn> caseThen in caseWhen.Thens) {
                        text = text + " WHEN " + caseThen.Key.GetText(columnNameStyle) + " THEN " + caseThen.Value.GetText(SqlType.SqlServer, columnNameStyle, false) + " ";
                    }

                    text = text + " ELSE " + caseWhen.DefalutValue.GetText(SqlType.SqlServer, columnNameStyle, false) + " END";
                    // When no outer alias will be added below, the CASE expression is named with
                    // the column's own Name.
                    if (!asName || string.IsNullOrEmpty(sqlColumn.AsName)) {
                        text = text + " AS " + sqlColumn.Name;
                    }

                    back = text;
                }

                break;
            }
        }

        // 计算列
        foreach (SqlColumn sqlColumn2 in sqlColumn.GetCalculates()) {
            // Calculations are appended left to right with no added parentheses, so SQL precedence
            // applies as written. For example, base "price" with Multiply qty and then Plus tax
            // gives "price * qty + tax". Yu writes the % operator.
            switch (sqlColumn2.Calculate) {
                case Calculate.Plus:
                    back = back + " + " + sqlColumn2.GetText(SqlType.Sqlite, columnNameStyle, false);
                    break;
                case Calculate.Minus:
                    back = back + " - " + sqlColumn2.GetText(SqlType.Sqlite, columnNameStyle, false);
                    break;
                case Calculate.Multiply:
                    back = back + " * " + sqlColumn2.GetText(SqlType.Sqlite, columnNameStyle, false);
                    break;
                case Calculate.Divide:
                    back = back + " / " + sqlColumn2.GetText(SqlType.Sqlite, columnNameStyle, false);
                    break;
                case Calculate.Yu:
                    back = back + " % " + sqlColumn2.GetText(SqlType.Sqlite, columnNameStyle, false);
                    break;
            }
        }

        // 列名
        if (asName && !string.IsNullOrEmpty(sqlColumn.AsName)) {
            // The alias goes last, after functions and calculations, so it names the whole
            // expression.
            back = back + " AS " + sqlColumn.AsName;
        }

        return back;
    }

    /// <summary>
    /// 获取插入的RowId
    /// </summary>
    /// <returns></returns>
    public string GetInsertAutoRowId(Table table) {
        // Without a table the id of the last insert on the current connection is returned; with a
        // table the statement reads the ID column of the row last inserted on the connection.
        if (table == null) {
            return "select last_insert_rowid()";
        }

        return "select ID from " + table.GetName() + " where rowid = last_insert_rowid()";
    }

    #endregion
}
