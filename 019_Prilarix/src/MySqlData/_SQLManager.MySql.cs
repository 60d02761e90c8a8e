/*
 * Builds MySQL-specific SQL text and runs schema changes for a shared SQL layer. OpenConnection
 * looks up the connection setting for a database index, opens a connection, adjusts the session
 * mode and hands the open connection to a callback. InitTable compares a declared table with the
 * live columns and indexes read by GetColumns and GetTableIndexs through Operation.Server. It then
 * emits either one CREATE TABLE or a batch of ALTER TABLE statements. The GetText_* methods join
 * the pieces a Command supplies (column list, joins, where, group, sort, limit) into statements,
 * and pass QuoteIdentifier and FormatValue to the Command so that insert and update values use
 * this dialect.
 */
using System;
using System.Collections.Generic;
using System.Text;
using App.Logging;
using Prilarix.Data.V3;
using MySql.Data.MySqlClient;

namespace MySqlData
{
    class MySqlManager : SQLManager, ISQLManager
    {
        /// <summary>
        /// Returns false when no setting exists for o, or when anything throws, including the
        /// callback; errors are logged with the index. The connection is disposed as soon as h
        /// returns, so h must finish its work with it inside the call.
        /// </summary>
        public bool OpenConnection(DBIndex o, ExecuteType p, DbConnectionOpenEvent h)
        {
            DBSetting setting = null;

            try
            {
                setting = Config.GetSetting(o);
                // A missing setting gives false without a log entry.
                if (setting == null) return false;

                using (MySqlConnection conn = new MySqlConnection(setting.Connection))
                {
                    conn.Open();
                    // Value writes a text as a standard SQL literal (a quote doubled, a backslash kept as it is), which
                    // MySQL reads as written only without backslash escapes; with them, a text holding \ breaks or ends the literal.
                    using (MySqlCommand mode = new MySqlCommand("SET SESSION sql_mode=CONCAT_WS(',',NULLIF(@@sql_mode,''),'NO_BACKSLASH_ESCAPES')", conn)) mode.ExecuteNonQuery();
                    // h runs only after the session mode is set, so every statement it sends is
                    // parsed without backslash escapes.
                    h(conn);
                }
                return true;
            }
            catch (Exception ex)
            { AppLoggers.GetPathLogger().Error("MySQL Error: " + o, ex); return false; }
        }
        /// <summary>
        /// Returns true without touching any connection; OpenConnection already disposes its own.
        /// </summary>
        public bool CloseConnection(DBIndex o) => true;
        /// <summary>
        /// Reports 0 for every index.
        /// </summary>
        public int GetVersion(DBIndex o) => 0;
        /// <summary>
        /// Accepts any version and reports 0.
        /// </summary>
        public int SetVersion(DBIndex o, int p) => 0;

        /// <summary>
        /// Gives a collation clause only for String, Text and Char; every other type, listed or
        /// not, gives an empty string.
        /// </summary>
        string GetText_ColumnNotNull(DataType o)
        {
            switch (o)
            {
                case DataType.None:
                case DataType.AutoIncrement:
                case DataType.AutoIncrementBig:
                case DataType.Boolean:

                case DataType.Int16:
                case DataType.Int32:
                case DataType.Int64:
                case DataType.Float:
                case DataType.Double:
                case DataType.Date:
                case DataType.Datetime:
                case DataType.Byte:

                case DataType.Blob:
                case DataType.BlobText:
                case DataType.Clob:

                case DataType.Decimal:
                    return string.Empty;

                case DataType.String:
                case DataType.Text:
                case DataType.Char:
                    return " collate 'utf8mb4_general_ci'";

                default: return string.Empty;
            }
        }
        /// <summary>
        /// Produces the text written right after a column's type name. Example: Decimal with Size
        /// 10 and Precision 2 gives "(10,2)", so the column reads decimal(10,2); String with Size
        /// 50 gives "(50)". For auto-increment types it returns the whole type, because InitTable
        /// writes no separate type text for those columns.
        /// </summary>
        string GetText_ColumnDataType(Column o)
        {
            switch (o.Type)
            {
                case DataType.AutoIncrement: return " int AUTO_INCREMENT";
                case DataType.AutoIncrementBig: return " bigint AUTO_INCREMENT";

                case DataType.Float:
                case DataType.Double:
                case DataType.Decimal:
                    // A Size of -1 or less means no size at all, and Precision is then ignored.
                    if (o.Size <= -1) return string.Empty;
                    if (o.Precision <= -1) return "(" + o.Size.ToString() + ")";
                    return "(" + o.Size.ToString() + "," + o.Precision.ToString() + ")";

                case DataType.String:
                case DataType.Text:
                case DataType.Byte:
                case DataType.Char:
                    if (o.Size <= -1) return string.Empty;
                    return "(" + o.Size.ToString() + ")";

                default:
                case DataType.None: return string.Empty;
            }
        }
        /// <summary>
        /// Chooses CREATE or ALTER by whether the live table reports any columns. Only columns
        /// whose AppliesTo accepts this database are considered. Returns true whenever no call
        /// throws, whether or not anything was executed.
        /// </summary>
        public bool InitTable(DBIndex o, Table p)
        {
            List<MColumn> eidtcs = Operation.Server.GetColumns(o, p.GetRawTableName());
            StringBuilder init = new StringBuilder();

            bool hasAICol = false;
            DBKey fdbkey = o;

            string pksets = "";
            // No live columns is taken to mean the table does not exist yet.
            if (eidtcs.Count == 0)
            {
                foreach (var item in p.GetColumns())
                {
                    if (!item.AppliesTo(fdbkey))
                        continue;

                    // An auto-increment column becomes the sole primary key; if there are several,
                    // the last one sets pksets.
                    if (item.Type == DataType.AutoIncrement || item.Type == DataType.AutoIncrementBig)
                    {
                        hasAICol = true;
                        init.Append("`" + item.Name + "`" + GetText_ColumnDataType(item) + ",");
                        pksets = " PRIMARY KEY(`" + item.Name + "`)";
                    }
                    else init.Append("`" + item.Name + "` " + item.GetTypeText(SqlType.MySql) + GetText_ColumnDataType(item) + (item.NotNull ? " NOT NULL" : "") + ",");
                }

                // init stays empty when no column applies to this database, and then neither a
                // CREATE nor any execution happens.
                if (init.Length > 0)
                {
                    // Declared primary keys are used only without an auto-increment column. Each
                    // key's text gets a leading comma, and Substring(1) drops the first one, so
                    // keys A and B give "PRIMARY KEY (A,B)".
                    if (p.PrimaryKeys != null && !hasAICol)
                    {
                        foreach (var item in p.PrimaryKeys.Items)
                        {
                            pksets = pksets + "," + item.GetText(o, ColumnNameStyle.Name, false);
                        }
                        // With no key items, pksets stays empty and no key clause is written.
                        if (!string.IsNullOrEmpty(pksets)) pksets = " PRIMARY KEY (" + pksets.Substring(1) + ")";
                    }
                    // Drops the comma left after the last column definition.
                    init.Remove(init.Length - 1, 1);

                    init.Insert(0, "CREATE TABLE `" + p.GetRawTableName() + "`(");
                    if (!string.IsNullOrEmpty(pksets))
                    {
                        init.AppendLine(",");
                        init.Append(pksets);
                    }
                    // Indexes are declared inline after the key. Each index needs at least one
                    // column, since Substring(1) on an empty list throws.
                    foreach (var item in p.GetIndexes())
                    {
                        init.AppendLine(",");
                        string uns = string.Empty;
                        foreach (var subitem in item.Columns)
                        {
                            uns = uns + ",`" + subitem.Column.Name + "`";
                        }
                        init.Append((item.Unique ? "UNIQUE " : "") + "INDEX `" + item.Name + "`(" + uns.Substring(1) + ")");
                    }
                    init.AppendLine("");
                    init.Append(")");
                }
            }
            else
            {
                // Existing table: columns are matched by name, ignoring case, and only missing
                // ones are added, with type and size only. Columns that already exist are left as
                // they are.
                foreach (var item in p.GetColumns())
                {
                    if (!item.AppliesTo(fdbkey))
                        continue;

                    bool hasc = false;
                    foreach (var subitem in eidtcs)
                    {
                        if (string.Equals(subitem.Name, item.Name, StringComparison.CurrentCultureIgnoreCase))
                        {
                            hasc = true;
                            break;
                        }
                    }
                    if (!hasc)
                    {
                        init.AppendLine("ALTER TABLE `" + p.GetRawTableName() + "` ADD `" + item.Name + "` " + item.GetTypeText(SqlType.MySql) + GetText_ColumnDataType(item) + ";");
                    }
                }

                // Indexes are likewise matched by name only; an existing index is kept even if its
                // columns differ from the declaration.
                List<MTableIndex> edittis = Operation.Server.GetTableIndexs(o, p.GetRawTableName());
                foreach (var item in p.GetIndexes())
                {
                    bool hasc = false;
                    foreach (var subitem in edittis)
                    {
                        if (string.Equals(subitem.Name, item.Name, StringComparison.CurrentCultureIgnoreCase))
                        {
                            hasc = true;
                            break;
                        }
                    }
                    if (!hasc)
                    {
                        string uns = string.Empty;
                        foreach (var subitem in item.Columns)
                        {
                            uns = uns + ",`" + subitem.Column.Name + "`";
                        }
                        init.AppendLine("ALTER TABLE `" + p.GetRawTableName() + "` ADD " + (item.Unique ? "UNIQUE " : "") + "INDEX `" + item.Name + "`(" + uns.Substring(1) + ");");
                    }
                }
            }

            // All generated statements go out in a single ExecuteNonQuery call, one per line.
            if (init.Length > 0) Operation.Server.ExecuteNonQuery(o, init.ToString());
            return true;
        }
        /// <summary>
        /// Success is judged from the count returned by Operation.Server.ExecuteNonQuery being
        /// above zero.
        /// </summary>
        public bool DropTable(DBIndex o, Table p)
        {
            string init = "DROP TABLE IF EXISTS `" + p.GetRawTableName() + "`";
            return Operation.Server.ExecuteNonQuery(o, init) > 0;
        }

        public bool CreateView(DBIndex o, View p)
        {
            // A null view, an empty name or a missing command gives false without running
            // anything.
            if (p == null || string.IsNullOrEmpty(p.Name) || p.Command == null) return false;
            string init = "CREATE VIEW `" + p.Name + "` AS " + p.Command.GetText_Select(o);
            return Operation.Server.ExecuteNonQuery(o, init) > 0;
        }

        /// <summary>
        /// Maps each SHOW COLUMNS row to an MColumn. Null "NO" sets NotNull, and any non-empty Key
        /// value sets PK, so unique and plain index keys count too.
        /// </summary>
        public List<MColumn> GetColumns(DBIndex o, string p)
        {
            List<MColumn> rs = new List<MColumn>();
            // Doubling backticks keeps the name one identifier: a`b becomes `a``b`.
            foreach (DataReaderItem r in QueryTable(o, "SHOW COLUMNS FROM `" + p?.Replace("`", "``") + "`").Read())
            {
                string nn = (string)r["Null"];
                string pk = (string)r["Key"];
                rs.Add(new MColumn() { Name = r["Field"].ToString(), Type = r["Type"].ToString(), NotNull = string.Equals(nn, "NO", StringComparison.CurrentCultureIgnoreCase), PK = !string.IsNullOrEmpty(pk), DafaultValue = (string)r["Default"] });
            }
            return rs;
        }
        /// <summary>
        /// SHOW INDEX gives one row per indexed column, so rows are folded by Key_name into one
        /// entry per index; the primary key is skipped.
        /// </summary>
        public List<MTableIndex> GetTableIndexs(DBIndex o, string p)
        {
            Dictionary<string, bool> indexs = new Dictionary<string, bool>();
            foreach (DataReaderItem r in QueryTable(o, "SHOW INDEX FROM `" + p?.Replace("`", "``") + "`").Read())
            {
                string name = (string)r["Key_name"];
                if (string.Equals(name, "PRIMARY", StringComparison.CurrentCultureIgnoreCase))
                    continue;

                int ns = (int)r["Non_unique"];
                // A name not yet seen, or one recorded as non-unique, takes this row's flag, while
                // an index already recorded as unique keeps true. Rows 1 then 0 give true; rows 0
                // then 1 also give true.
                if (!indexs.TryGetValue(name, out bool notus) || !notus)
                    indexs[name] = ns == 0;
            }
            List<MTableIndex> msTables = new List<MTableIndex>();
            foreach (var item in indexs)
            {
                msTables.Add(new MTableIndex() { Name = item.Key, Unique = item.Value });
            }
            return msTables;
        }

        /// <summary>
        /// A Length of 0 or less means no limit. With Index 0 and Length 10 the result is " LIMIT
        /// 10"; with Index 20 and Length 10 it is " LIMIT 20,10", which skips 20 rows and returns
        /// 10.
        /// </summary>
        public string GetText_Limit(Limit o) => o.Length <= 0 ? string.Empty : (o.Index <= 0 ? " LIMIT " + o.Length.ToString() : " LIMIT " + o.Index.ToString() + "," + o.Length.ToString());
        /// <summary>
        /// A null name gives an empty quoted identifier.
        /// </summary>
        public string QuoteIdentifier(string o) => "`" + o?.Replace("`", "``") + "`";
        /// <summary>
        /// Only String and Text get the N prefix; Char and every other type use the literal from
        /// GetText2 unchanged.
        /// </summary>
        public string FormatValue(DataType o, Value p)
        {
            if (o == DataType.String || o == DataType.Text)
                return "N" + p.GetText2(); //'N'前缀标示当前字符串使用了UNICODE编码，而非缺省的ASCII码。
            return p.GetText2();
        }
        /// <summary>
        /// Returns the bare type name; the size or precision suffix comes from
        /// GetText_ColumnDataType. Double maps to decimal, so Size 12 with Precision 4 becomes
        /// decimal(12,4). Unlisted types fall back to varchar.
        /// </summary>
        public string GetText_DataType(DataType o)
        {
            switch (o)
            {
                case DataType.AutoIncrement: return "int";
                case DataType.AutoIncrementBig: return "bigint";
                case DataType.Boolean: return "tinyint(1)";
                case DataType.Int16: return "smallint";
                case DataType.Int32: return "int";
                case DataType.Int64: return "bigint";
                case DataType.Char: return "char";
                case DataType.Clob: return "text";
                case DataType.Date: return "date";
                case DataType.Datetime: return "datetime";
                case DataType.Decimal: return "decimal";
                case DataType.Double: return "decimal";
                case DataType.Float: return "float";
                case DataType.Text: return "text";
                case DataType.Byte: return "tinyblob";
                case DataType.Blob: return "longblob";
                case DataType.BlobText: return "text";
                default:
                case DataType.String: return "varchar";
            }
        }
        /// <summary>
        /// Cast types other than the three listed fall back to varchar.
        /// </summary>
        public string GetText_SqlFunction_CastType(CastType o)
        {
            string type = "varchar";
            switch (o)
            {
                case CastType.String: type = "varchar"; break;
                case CastType.Float: type = "float"; break;
                case CastType.Int: type = "int"; break;
            }
            return type;
        }

        /// <summary>
        /// When the main table carries a command template, that template is rendered recursively
        /// and wrapped as a derived table named after the raw table. Absent clauses add nothing,
        /// because concatenating a null string yields an empty one.
        /// </summary>
        public string GetText_Select(DBIndex o, Command p)
        {
            var style = p.GetColumnNameStyle();
            string cols = p.BuildColumnList(o, style);
            string tabs = p.BuildJoinClause(o);
            string otab;
            if (p.GetMainTable().GetCommandTemplate() != null)
            {
                otab = "(" + GetText_Select(o, p.GetMainTable().GetCommandTemplate()) + ") " + p.GetMainTable().GetRawTableName();
            }
            else otab = p.GetTableName();
            return "SELECT " + cols + " FROM " + otab + tabs + p.WhereBuilder?.GetText(o, style) + p.Group?.GetText(o, style) + p.Sort?.GetText(o, p) + p.Limit?.GetText(o);
        }
        /// <summary>
        /// The result is parenthesised so it can sit inside a larger statement; sort and limit are
        /// left out, so all matching rows are counted. With grouping, the groups are counted: if
        /// gps is " GROUP BY a", the inner query becomes "SELECT a FROM … GROUP BY a". Replace
        /// removes every case-sensitive "GROUP BY" from the text.
        /// </summary>
        public string GetText_Select_Count(DBIndex o, Command p)
        {
            var style = p.GetColumnNameStyle();
            string tabs = p.BuildJoinClause(o);
            string otab = p.GetTableName();
            if (p.Group == null)
                return "(SELECT COUNT(1) FROM " + otab + tabs + p.WhereBuilder?.GetText(o, style) + ")";

            string gps = p.Group.GetText(o, style);
            return "(SELECT COUNT(1) FROM (SELECT " + gps.Replace("GROUP BY", "") + " FROM " + otab + tabs + p.WhereBuilder?.GetText(o, style) + gps + ") as T)";
        }
        /// <summary>
        /// Same clause order as GetText_Select, but it selects only the key columns and reads the
        /// main table directly, without expanding a command template.
        /// </summary>
        public string GetText_Select_Indexs(DBIndex o, Command p)
        {
            var style = p.GetColumnNameStyle();
            string cols = p.GetKeyColumnsText(o, true);
            string tabs = p.BuildJoinClause(o);
            string otab = p.GetTableName();
            return "SELECT " + cols + " FROM " + otab + tabs + p.WhereBuilder?.GetText(o, style) + p.Group?.GetText(o, style) + p.Sort?.GetText(o, p) + p.Limit?.GetText(o);
        }

        /// <summary>
        /// All four insert forms take their column list and value text from TryBuildWhereClause and
        /// return an empty string when it fails.
        /// </summary>
        public string GetText_Insert(DBIndex o, Command p, bool p1)
        {
            if (p.TryBuildWhereClause(o, p1, QuoteIdentifier, FormatValue, out string cols, out string vals))
                return "INSERT INTO `" + p.GetMainTable().GetRawTableName() + "` (" + cols + ") VALUES " + vals + ";";
            return string.Empty;
        }
        /// <summary>
        /// Unlike the other insert forms, this text has no trailing semicolon.
        /// </summary>
        public string GetText_InsertIgnore(DBIndex o, Command p, bool p1)
        {
            if (p.TryBuildWhereClause(o, p1, QuoteIdentifier, FormatValue, out string cols, out string vals))
                return "INSERT IGNORE INTO `" + p.GetMainTable().GetRawTableName() + "` (" + cols + ") VALUES " + vals;
            return string.Empty;
        }
        public string GetText_InsertReplace(DBIndex o, Command p, bool p1)
        {
            if (p.TryBuildWhereClause(o, p1, QuoteIdentifier, FormatValue, out string cols, out string vals))
                return "REPLACE INTO `" + p.GetMainTable().GetRawTableName() + "` (" + cols + ") VALUES " + vals + ";";
            return string.Empty;
        }
        /// <summary>
        /// Each inserted column is set from its own new value on a key clash. For example, cols
        /// "`a`,`b`" gives "`a`=VALUES(`a`),`b`=VALUES(`b`)". Splitting on commas requires that no
        /// column text itself holds a comma.
        /// </summary>
        public string GetText_InsertUpdate(DBIndex o, Command p, bool p1)
        {
            if (p.TryBuildWhereClause(o, p1, QuoteIdentifier, FormatValue, out string cols, out string vals))
            {
                string ups = string.Empty;
                string[] cols1 = cols.Split(',');
                for (int i = 0; i < cols1.Length; i++)
                {
                    ups = ups + "," + cols1[i] + "=VALUES(" + cols1[i] + ")";
                }
                return "INSERT INTO `" + p.GetMainTable().GetRawTableName() + "` (" + cols + ") VALUES " + vals + " ON DUPLICATE KEY UPDATE " + ups.Substring(1) + ";";
            }
            return string.Empty;
        }
        /// <summary>
        /// Uses the SQL of the first union command as the row source; with no union commands the
        /// result is empty.
        /// </summary>
        public string GetText_InsertSelect(DBIndex o, Command p, bool p1)
        {
            var vl = p.GetUnionCommands();
            string cols = p.BuildColumnList(o, p.GetColumnNameStyle());
            if (vl.Length > 0)
                return "INSERT INTO `" + p.GetMainTable().GetRawTableName() + "` (" + cols + ") " + vl[0].GetSqlText(o);
            return string.Empty;
        }

        /// <summary>
        /// The SET list comes from TryBuildFirstWhereClause. When WhereBuilder is null, the
        /// statement has no WHERE and updates every row.
        /// </summary>
        public string GetText_Update(DBIndex o, Command p, bool p1)
        {
            if (p.TryBuildFirstWhereClause(o, p1, QuoteIdentifier, FormatValue, out string cols))
                return "UPDATE `" + p.GetMainTable().GetRawTableName() + "` SET " + cols + p.WhereBuilder?.GetText(o, ColumnNameStyle.Name); ///写的时候一定要用列名方式
            return string.Empty;
        }

        /// <summary>
        /// When WhereBuilder is null, the statement has no WHERE and deletes every row.
        /// </summary>
        public string GetText_Delete(DBIndex o, Command p)
        {
            return "DELETE FROM `" + p.GetMainTable().GetRawTableName() + "`" + p.WhereBuilder?.GetText(o, ColumnNameStyle.Name); ///写的时候一定要用列名方式
        }

        /// <summary>
        /// The text is the same for every table. The id is per session, so it must run on the same
        /// connection as the insert.
        /// </summary>
        public string GetText_LastInsertId(Table o) => "SELECT @@IDENTITY";

        /// <summary>
        /// Both overloads report failure without opening anything.
        /// </summary>
        public bool OpenNewConnection(DBIndex o1, string o2) => false;
        public bool OpenNewConnection(DBIndex o1, DbConnectionOpenEvent o2) => false;
    }
}
