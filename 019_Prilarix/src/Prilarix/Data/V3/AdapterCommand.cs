/*
 * Turns a Command into a serializable snapshot of plain names and adapter objects, and rebuilds a
 * Command from it against a given Database. The implicit operator walks the columns, joins, sort,
 * grouping and filter, and converts each through its own adapter type. ToCommand reverses this by
 * resolving each name with the Database. ToJson serializes the snapshot.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Prilarix.Data.V3
{
    [Serializable]
    public class AdapterCommand
    {
        public CommandMethod Method { get; set; }

        public string DatabaseName { get; set; }

        public string TableName { get; set; }

        public List<AdapterSqlColumn> Cos { get; set; }

        public AdapterWhereBuilder Where { get; set; }

        public AdapterSort Sort { get; set; }

        public AdapterGroupBy Grouping { get; set; }

        public Limit RowLimit { get; set; }

        public List<AdapterJoinTable> Joins { get; set; }

        public static implicit operator AdapterCommand(Command command)
        {
            // Columns always become a list, empty when the command has none, so ToCommand can
            // iterate Cos without a null check.
            var cs1 = new List<AdapterSqlColumn>();
            if (command.Columns != null)
            {
                foreach (SqlColumn item in command.Columns)
                {
                    cs1.Add((AdapterSqlColumn)item);
                }
            }

            // Joins stays null when there are no join tables; ToCommand checks for that before
            // looping.
            List<AdapterJoinTable> adapterJoinTables = null;
            // 查询的时候会用到
            if (command.GetJoinTables().Count > 0)
            {
                adapterJoinTables = new List<AdapterJoinTable>();
                foreach (JoinTable joinTable in command.GetJoinTables())
                {
                    adapterJoinTables.Add((AdapterJoinTable)joinTable);
                }
            }

            return new AdapterCommand()
            {
                Method = command.Method,
                DatabaseName = command.GetMainTable()?.GetDatabase()?.Name,
                TableName = command.GetMainTable()?.GetRawTableName(),
                Cos = cs1,
                Sort = (AdapterSort)command.Sort,
                RowLimit = command.Limit,
                Grouping = (AdapterGroupBy)command.Group,
                Where = (AdapterWhereBuilder)command.WhereBuilder,
                Joins = adapterJoinTables
            };
        }

        /// <summary>
        /// 转成Json字符串
        /// </summary>
        public string ToJson()
        {
            return Serialization.JsonHelper.SerializeIgnoringNulls(this, "");
        }

        public Command ToCommand(Database db)
        {
            // An unknown table name makes the whole conversion return null.
            var table1 = db[TableName];
            if (table1 == null)
            {
                return null;
            }

            List<SqlColumn> sqlColumns = new List<SqlColumn>();
            foreach (var item in Cos)
            {
                var sqlColumn = item.ToSqlColumn(db);
                // Columns that don't resolve are dropped, so the rebuilt command may select fewer
                // columns than were serialized.
                if (sqlColumn != null)
                {
                    sqlColumns.Add(sqlColumn);
                }
            }

            var jtbs = new List<JoinTable>();
            if (Joins != null)
            {
                foreach (var item in Joins)
                {
                    var jt = item.ToJoinTable(db);
                    // 若改类没有成功转为Jw.Data.JoinTable，抛出异常
                    if (jt == null)
                    {
                        throw new Exception("构建 JoinTable 时失败，没有找到表：" + item.LeftTable);
                    }
                    jtbs.Add(jt);
                }
            }

            // Where and Sort pass null when they are absent; Group is set afterwards through the
            // initializer.
            return new Command(Method, table1, sqlColumns.ToArray(), jtbs, Where?.ToWhereBuilder(db), Sort?.ToSort(db), RowLimit)
            {
                Group = Grouping?.ToGroupBy(db)
            };

        }
    }
}
