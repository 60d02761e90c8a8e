using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.SQLite;
using Prilarix.Data.V3;
using SqliteAccess;
using Xunit;

namespace Prilarix.Tests
{
    /// <summary>
    /// The Data.V3 layer (019): table classes, columns, where-builders, joins and the value text
    /// the commands carry, run against an in-memory SQLite database through the layer's own
    /// connection source. The managers' statement keywords come from the hidden string table,
    /// so the statement frame (CREATE/INSERT INTO/SELECT ... FROM) is written here; the column
    /// lists, values, conditions, joins and sorts are the layer's.
    /// </summary>
    public class DataTests
    {
        private static readonly DBKey Feed = new DBKey(8);

        private sealed class Campaign : Table
        {
            public readonly Column CampaignId, AccountId, Name, Budget, Pause;

            public Campaign() : base("Campaign", "计划", Feed)
            {
                CampaignId = Create("CampaignId", "计划ID", DataType.Int64, true);
                AccountId = Create("AccountId", "账户ID", DataType.Int64, true);
                Name = Create("Name", "计划名称", DataType.String, 256, false);
                Budget = Create("Budget", "预算", DataType.Double);
                Pause = Create("Pause", "暂停", DataType.Boolean);
                SetPrimaryKey(CampaignId);
            }
        }

        private sealed class AdGroup : Table
        {
            public readonly Column GroupId, CampaignId, Name, Price;

            public AdGroup() : base("AdGroup", "单元", Feed)
            {
                GroupId = Create("GroupId", "单元ID", DataType.Int64, true);
                CampaignId = Create("CampaignId", "计划ID", DataType.Int64, true);
                Name = Create("Name", "单元名称", DataType.String, 256, false);
                Price = Create("Price", "出价", DataType.Double);
                SetPrimaryKey(GroupId);
            }
        }

        private static readonly DBIndex Index = new DBIndex { SQLType = SqlType.Sqlite, Name = "feed", Plat = 8 };

        private static SqliteConnectionSource Open()
        {
            var source = new SqliteConnectionSource(Index, "Data Source=:memory:");
            Exec(source, "CREATE TABLE Campaign (CampaignId INTEGER PRIMARY KEY, AccountId INTEGER NOT NULL, Name TEXT, Budget REAL, Pause INTEGER)");
            Exec(source, "CREATE TABLE AdGroup (GroupId INTEGER PRIMARY KEY, CampaignId INTEGER NOT NULL, Name TEXT, Price REAL)");
            return source;
        }

        private static void Exec(SqliteConnectionSource source, string sql)
        {
            Assert.True(source.InvokeWithConnection(conn =>
            {
                using (DbCommand cmd = conn.CreateCommand())
                {
                    cmd.CommandText = sql;
                    cmd.ExecuteNonQuery();
                }
            }));
        }

        private static List<string> Query(SqliteConnectionSource source, string sql)
        {
            var rows = new List<string>();
            Assert.True(source.InvokeWithConnection(conn =>
            {
                using (DbCommand cmd = conn.CreateCommand())
                {
                    cmd.CommandText = sql;
                    using (DbDataReader reader = cmd.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            var cells = new string[reader.FieldCount];
                            for (int i = 0; i < cells.Length; i++)
                                cells[i] = reader.IsDBNull(i) ? "null" : Convert.ToString(reader.GetValue(i), System.Globalization.CultureInfo.InvariantCulture);
                            rows.Add(string.Join("|", cells));
                        }
                    }
                }
            }));
            return rows;
        }

        /// <summary> INSERT of a command's rows: the column list and value rows the layer builds. </summary>
        private static string InsertText(Command insert)
        {
            Assert.True(insert.TryBuildWhereClause(Index, false, n => n, (t, v) => v.ToString(), out string names, out string rows));
            return $"INSERT INTO {insert.GetMainTable().GetTableName()} ({names}) VALUES {rows}";
        }

        private static (SqliteConnectionSource, Campaign, AdGroup) AccountWithCampaigns()
        {
            var source = Open();
            var c = new Campaign();
            var g = new AdGroup();
            Exec(source, InsertText(c.Insert(
                new Parameters(c.CampaignId == 1L, c.AccountId == 7L, c.Name == "Spring sale", c.Budget == 100.5, c.Pause == false),
                new Parameters(c.CampaignId == 2L, c.AccountId == 7L, c.Name == "O'Brien's shop", c.Budget == 50.0, c.Pause == true),
                new Parameters(c.CampaignId == 3L, c.AccountId == 9L, c.Name == "Other account", c.Budget == 10.0, c.Pause == false))));
            Exec(source, InsertText(g.Insert(
                new Parameters(g.GroupId == 11L, g.CampaignId == 1L, g.Name == "Shoes", g.Price == 1.5),
                new Parameters(g.GroupId == 12L, g.CampaignId == 1L, g.Name == "Boots", g.Price == 2.5),
                new Parameters(g.GroupId == 21L, g.CampaignId == 2L, g.Name == (string)null, g.Price == 0.8))));
            return (source, c, g);
        }

        [Fact]
        public void Insert_ThenQueryAnAccountsCampaignsBackWithAWhereBuilderAndSort()
        {
            var (source, c, _) = AccountWithCampaigns();
            Command select = c.Select(c.CampaignId, c.Name);
            select.WhereBuilder = (c.AccountId == 7L) & (c.Pause == false | c.Budget >= 50.0);
            select.Sort = new Sort(c.CampaignId, false);

            var rows = Query(source, $"SELECT CampaignId, Name FROM Campaign{select.WhereBuilder.GetText(Index, select.GetColumnNameStyle())}{select.Sort.GetText(Index, select)}");

            Assert.Equal(new[] { "2|O'Brien's shop", "1|Spring sale" }, rows);
        }

        [Fact]
        public void Join_CampaignsToTheirAdGroupsOnTheColumnPair()
        {
            var (source, c, g) = AccountWithCampaigns();
            Command select = g.Select(g.GroupId, c.Name);
            select.InnerJoin(c, new ColumnPair(g.CampaignId, c.CampaignId));
            WhereBuilder where = c.AccountId == 7L;
            where.And(g.Price > 1.0);

            string sql = $"SELECT AdGroup.GroupId, Campaign.Name FROM {select.GetTableName()}{select.BuildJoinClause(Index)}{where.GetText(Index, ColumnNameStyle.TableName)} ORDER BY AdGroup.GroupId";

            Assert.Equal(new[] { "11|Spring sale", "12|Spring sale" }, Query(source, sql));
        }

        [Fact]
        public void UpdateAndDelete_OneAdGroupByItsKey()
        {
            var (source, _, g) = AccountWithCampaigns();
            Command update = g.Update(new Parameters(g.Name == "Sandals", g.Price == 3.0), g.GroupId == 12L);
            Assert.True(update.TryBuildFirstWhereClause(Index, false, n => n, (t, v) => v.ToString(), out string set));
            Exec(source, $"UPDATE AdGroup SET {set}{update.WhereBuilder.GetText(Index, ColumnNameStyle.Name)}");

            Command delete = g.Delete(g.GroupId == 11L);
            Exec(source, $"DELETE FROM AdGroup{delete.WhereBuilder.GetText(Index, ColumnNameStyle.Name)}");

            Assert.Equal(new[] { "12|Sandals|3", "21|null|0.8" }, Query(source, "SELECT GroupId, Name, Price FROM AdGroup ORDER BY GroupId"));
        }

        [Fact]
        public void Insert_OnSqlServerAndMySql_WritesEachRowInOneParenthesesPair()
        {
            // The value rows come already in parentheses; one more pair round them is no VALUES list either server takes.
            var c = new Campaign();
            var sqlServer = new DBIndex { SQLType = SqlType.SqlServer, Name = "feed", Plat = 8 };
            var mySql = new DBIndex { SQLType = SqlType.MySql, Name = "feed", Plat = 8 };
            Command insert = c.Insert(new Parameters(c.CampaignId == 1L, c.Name == "Spring sale"), new Parameters(c.CampaignId == 2L, c.Name == "O'Brien's shop"));

            Assert.Equal("INSERT INTO Campaign ([CampaignId],[Name]) VALUES (1,N'Spring sale'),(2,N'O''Brien''s shop');", insert.GetSqlText(sqlServer));
            Assert.Equal("INSERT INTO `Campaign` (`CampaignId`,`Name`) VALUES (1,N'Spring sale'),(2,N'O''Brien''s shop');", insert.GetSqlText(mySql));
            Assert.EndsWith("; INSERT INTO Campaign ([CampaignId],[Name]) VALUES (1,N'Spring sale');", c.InsertOrReplace(new Parameters(c.CampaignId == 1L, c.Name == "Spring sale")).GetSqlText(sqlServer));
        }

        [Fact]
        public void WhereBuilder_JoinsConditionsWithAndOrAndNestedGroups()
        {
            var c = new Campaign();
            WhereBuilder where = (c.AccountId == 7L) & (c.Pause == true);
            WhereBuilder either = (c.Name == "a") | (c.Name == "b");
            where.And(either);

            Assert.Equal(" where AccountId=7 and Pause=1 and (Name='a' or Name='b')", where.GetText(Index, ColumnNameStyle.Name));
            Assert.Equal(string.Empty, new WhereBuilder().GetText(Index, ColumnNameStyle.Name));
            Assert.Equal("Campaign.AccountId=7", ((WhereBuilder)(c.AccountId == 7L)).GetTextChlid(Index, ColumnNameStyle.TableName));
        }

        [Fact]
        public void Conditions_NullInLikeAndBetween()
        {
            var c = new Campaign();
            Assert.Equal("Name IS NULL", (c.Name == Value.Null).ToSqlCondition(Index, ColumnNameStyle.Name));
            Assert.Equal("Name IS NOT NULL", (c.Name != (string)null).ToSqlCondition(Index, ColumnNameStyle.Name));
            Assert.Equal("CampaignId IN (1,2,3)", c.CampaignId.In(1, 2, 3).ToSqlCondition(Index, ColumnNameStyle.Name));
            Assert.Equal("CampaignId NOT IN (1,2)", c.CampaignId.NotIn(1, 2).ToSqlCondition(Index, ColumnNameStyle.Name));
            Assert.Equal("Name LIKE '%sale%'", c.Name.Like("%sale%").ToSqlCondition(Index, ColumnNameStyle.Name));
            Assert.Equal("Budget BETWEEN 1 AND 5", (c.Budget == new Between(1, 5)).ToSqlCondition(Index, ColumnNameStyle.Name));
            Assert.Equal("Budget NOT  BETWEEN 1 AND 5", c.Budget.UnBetween(1, 5).ToSqlCondition(Index, ColumnNameStyle.Name));
        }

        [Fact]
        public void Value_WritesEachTypeAsSqlText()
        {
            Assert.Equal("'it''s'", new Value("it's").ToString());
            Assert.Equal("1", ((Value)true).ToString());
            Assert.Equal("0", ((Value)false).ToString());
            Assert.Equal("'2024-03-05 14:07:09'", ((Value)new DateTime(2024, 3, 5, 14, 7, 9)).ToString());
            Assert.Equal("'[1,2]'", ((Value)new[] { 1, 2 }).ToString());
            Assert.True(((Value)(int?)null).GetIsNull());
            Assert.True(((Value)(string)null).GetIsNull());
            Assert.Equal("'a''b'", Column.ToValue("a'b").GetText(Index, ColumnNameStyle.Name, false));
        }

        [Fact]
        public void Value_NumbersKeepTheirDotUnderACommaCulture()
        {
            var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            try
            {
                // A machine whose culture writes 100,5: the campaigns' budgets are still inserted as numbers.
                System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
                var (source, _, _) = AccountWithCampaigns();
                Assert.Equal(new[] { "1|100.5", "2|50", "3|10" }, Query(source, "SELECT CampaignId, Budget FROM Campaign ORDER BY CampaignId"));
            }
            finally
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        /// <summary> The grid's database: every read answers one campaign row. </summary>
        private sealed class OneCampaign : IOperation
        {
            public DataReader ExecuteDataReader(DBIndex index, string sqlText)
            {
                var reader = new DataReader();
                reader.SetHeader("CampaignId", "Name", "AccountId");
                reader.Add(new DataReaderValue[] { 1L, "Spring sale", 7L });
                return reader;
            }
            public DBSetting GetSetting(string dbName) => null;
            public int ExecuteNonQuery(DBIndex index, params string[] sqlTexts) => 0;
            public void AsyncExecuteNonQuery(DBIndex index, string sqltext) { }
            public object ExecuteScalar(DBIndex index, string sqlCommand) => null;
            public bool ConnectionClose(DBIndex index) => true;
            public int GetVersion(DBIndex index) => 0;
            public int SetVersion(DBIndex index, int version) => 0;
            public List<MTableIndex> GetTableIndexs(DBIndex index, string tablename) => new List<MTableIndex>();
            public List<MColumn> GetColumns(DBIndex index, string tablename) => new List<MColumn>();
            public object ExecuteScalarWithNewConn(DBIndex index, string sqlCommand) => null;
            public void OpenNewConn(DBIndex index, string aPath) { }
        }

        [Fact]
        public void SearchCache_AfterTheGridsColumnsChange_ARowReadEarlierGivesTheNewColumnsValue()
        {
            IOperation real = Operation.Server;
            Operation.Server = new OneCampaign();
            try
            {
                var c = new Campaign();
                var cache = new SearchCache(c.Select(c.CampaignId, c.Name), c.CampaignId);
                var row = Assert.Single(cache.GetIndexs<SearchKey>(new SearchIndex { Index = Index }));
                Assert.Equal("Spring sale", (string)row.GetValue(c.Name));

                // ExGridDataV3 hands the cache the grid's new column set; the row is read again for it.
                cache.Columns = new SqlColumn[] { c.CampaignId, c.AccountId };
                Assert.Equal(7L, (long)row.GetValue(c.AccountId));
            }
            finally
            {
                Operation.Server = real;
            }
        }

        [Fact]
        public void ParameterArray_NullValuesBecomeIsNullUnlessIgnored()
        {
            var g = new AdGroup();
            var ps = new ParameterArray();
            ps.Add(g.GroupId, (long?)5);
            ps.Add(g.Name, (string)null);
            ps.Add(g.Price, (double?)null, true);

            Parameters row = ps;
            Assert.Equal(2, row.Length);
            Assert.Equal(Operator.IsNull, row[1].Oper);

            Assert.True(g.Insert(row).TryBuildWhereClause(Index, false, n => n, (t, v) => v.ToString(), out string names, out string values));
            Assert.Equal("GroupId,Name", names);
            Assert.Equal("(5,NULL)", values);
        }

        [Fact]
        public void SortAndGroupBy_FollowTheCommandsColumnStyle()
        {
            var c = new Campaign();
            Command select = c.Select(c.AccountId, c.Budget.SUM());
            select.Sort = new Sort(c.AccountId);
            select.Sort.AddValue(c.Budget, false);
            select.Group = new GroupBy(c.AccountId);

            Assert.Equal(" order by AccountId ASC,Budget DESC", select.Sort.GetText(Index, select));
            Assert.Equal(" group by AccountId", select.Group.GetText(Index, select.GetColumnNameStyle()));
            Assert.Equal(string.Empty, new Sort().GetText(Index, select));
        }

        [Fact]
        public void Columns_BelongToTheirTableAndDatabaseKeys()
        {
            var c = new Campaign();
            Assert.Same(c.Name, c["name"]);
            Assert.Null(c["Missing"]);
            Assert.Same(c.Name, c.Create("NAME", "again", DataType.Int32));
            Assert.True(c.Name.AppliesTo(new DBKey(8)));
            Assert.False(c.Name.AppliesTo(new DBKey(9)));
            Assert.Equal(5, c.GetColumns().Length);
        }
    }
}
