using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using Prilarix.Data.V3;
using SqliteAccess;
using Xunit;
using HcPlan = Prilarix.Data.V3.Huichuan.Plan;
using HcPlanList = Prilarix.Data.V3.Huichuan.PlanList;

namespace Prilarix.Tests
{
    /// <summary>
    /// A platform's table classes (021 HuiChuan Plan and PlanList, which declare no constructor)
    /// as the Bll parts use them: created, filled with an account's plans and queried back with a
    /// where-builder and a join, against in-memory SQLite. As in DataTests, the statement frame is
    /// written here (the managers' keywords are hidden strings); columns, values, conditions and the
    /// join are the layer's.
    /// </summary>
    public class PlatformTableTests
    {
        private static readonly DBIndex Index = new DBIndex { SQLType = SqlType.Sqlite, Name = "huichuan", Plat = 8 };

        private static void Exec(SqliteConnectionSource source, string sql)
        {
            Assert.True(source.InvokeWithConnection(conn =>
            {
                using (DbCommand cmd = conn.CreateCommand()) { cmd.CommandText = sql; cmd.ExecuteNonQuery(); }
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
                        while (reader.Read())
                            rows.Add(string.Join("|", Enumerable.Range(0, reader.FieldCount).Select(i => Convert.ToString(reader.GetValue(i)))));
                }
            }));
            return rows;
        }

        private static void Create(SqliteConnectionSource source, Table table)
            => Exec(source, $"CREATE TABLE {table.GetTableName()} ({string.Join(", ", table.GetColumns().Select(c => c.Name))})");

        private static void Insert(SqliteConnectionSource source, Command insert, DBIndex index = null)
        {
            Assert.True(insert.TryBuildWhereClause(index ?? Index, false, n => n, (t, v) => v.ToString(), out string names, out string rows));
            Exec(source, $"INSERT INTO {insert.GetMainTable().GetTableName()} ({names}) VALUES {rows}");
        }

        [Fact]
        public void HuichuanPlans_CreatedFromTheirClasses_InsertedAndQueriedBackWithAWhereBuilderAndAJoin()
        {
            var plan = new HcPlan();
            var list = new HcPlanList();
            Assert.Equal("PlanList", list.GetTableName());
            Assert.Same(list.PlanId, list["planid"]);
            Assert.Equal(new[] { "GroupId", "PlanId", "PlanName" }, list.GetColumns().Select(c => c.Name).OrderBy(n => n));

            var source = new SqliteConnectionSource(Index, "Data Source=:memory:");
            Create(source, plan);
            Create(source, list);
            Insert(source, plan.Insert(new Parameters(plan.PlanId == 1L, plan.Pause == 0), new Parameters(plan.PlanId == 2L, plan.Pause == 1)));
            Insert(source, list.Insert(
                new Parameters(list.PlanId == 1L, list.GroupId == 5L, list.PlanName == "Spring"),
                new Parameters(list.PlanId == 2L, list.GroupId == 5L, list.PlanName == "O'Brien"),
                new Parameters(list.PlanId == 3L, list.GroupId == 6L, list.PlanName == "Other")));

            WhereBuilder inGroup = list.GroupId == 5L;
            Assert.Equal(new[] { "1|Spring", "2|O'Brien" },
                Query(source, $"SELECT PlanId, PlanName FROM PlanList{inGroup.GetText(Index, ColumnNameStyle.Name)} ORDER BY PlanId"));

            Command select = list.Select(list.PlanName);
            select.InnerJoin(plan, new ColumnPair(list.PlanId, plan.PlanId));
            WhereBuilder running = plan.Pause == 0;
            Assert.Equal(new[] { "Spring" },
                Query(source, $"SELECT PlanList.PlanName FROM {select.GetTableName()}{select.BuildJoinClause(Index)}{running.GetText(Index, ColumnNameStyle.TableName)}"));
        }

        [Fact]
        public void ToutiaoPlans_ThroughTheirDatabase_InsertedQueriedUpdatedAndDeleted()
        {
            var index = new DBIndex { SQLType = SqlType.Sqlite, Name = "toutiao", Plat = 6 };
            Prilarix.Data.V3.Toutiao.Plan plan = Prilarix.Data.V3.TouTiao.Plan;
            Prilarix.Data.V3.Toutiao.PlanList list = Prilarix.Data.V3.TouTiao.PlanList;
            Assert.Same(plan, Prilarix.Data.V3.TouTiao.Plan);
            Assert.Equal("Plan", plan.GetTableName());

            var source = new SqliteConnectionSource(index, "Data Source=:memory:");
            Create(source, plan);
            Create(source, list);
            Insert(source, plan.Insert(new Parameters(plan.PlanId == 1L, plan.Budget == 300.0, plan.Pause == 0), new Parameters(plan.PlanId == 2L, plan.Budget == 50.0, plan.Pause == 0)));
            Insert(source, list.Insert(new Parameters(list.PlanId == 1L, list.GroupId == 9L, list.PlanName == "Launch"), new Parameters(list.PlanId == 2L, list.GroupId == 9L, list.PlanName == "Retarget")));

            // Tables of a database carry an alias made from the hidden strings (absent here), so
            // the join text is left to the HuiChuan test above; the where-builder is the layer's.
            WhereBuilder big = (plan.Budget >= 100.0) & (plan.Pause == 0);
            Assert.Equal(new[] { "1" }, Query(source, $"SELECT PlanId FROM Plan{big.GetText(index, ColumnNameStyle.Name)}"));

            Command update = plan.Update(new Parameters(plan.Pause == 1), plan.PlanId == 2L);
            Assert.True(update.TryBuildFirstWhereClause(index, false, n => n, (t, v) => v.ToString(), out string set));
            Exec(source, $"UPDATE Plan SET {set}{update.WhereBuilder.GetText(index, ColumnNameStyle.Name)}");
            Command delete = plan.Delete(plan.PlanId == 1L);
            Exec(source, $"DELETE FROM Plan{delete.WhereBuilder.GetText(index, ColumnNameStyle.Name)}");
            Assert.Equal(new[] { "2|1" }, Query(source, "SELECT PlanId, Pause FROM Plan"));
        }

        [Fact]
        public void QianchuanAccountsAndPlans_ThroughTheirDatabase_InsertedQueriedUpdatedAndDeleted()
        {
            var index = new DBIndex { SQLType = SqlType.Sqlite, Name = "qianchuan", Plat = 11 };
            Prilarix.Data.V3.Qianchuan.Account account = Prilarix.Data.V3.QianChuan.Account;
            Prilarix.Data.V3.Qianchuan.Plan plan = Prilarix.Data.V3.QianChuan.Plan;
            Assert.Same(Prilarix.Data.V3.QianChuan.DataBase, DatabaseAccessor.Qianchuan);
            Assert.Same(account, Prilarix.Data.V3.QianChuan.Account);
            Assert.Equal("Account", account.GetTableName());
            Assert.Same(account.AccountName, account["accountname"]);
            Assert.True(Prilarix.Data.V3.QianChuan.TableArray().Contains(Prilarix.Data.V3.QianChuan.MaterialVideo));

            var source = new SqliteConnectionSource(index, "Data Source=:memory:");
            Create(source, account);
            Create(source, plan);
            Insert(source, account.Insert(new Parameters(account.AccountId == 7L, account.AccountName == "Shop", account.Balance == 120.5),
                new Parameters(account.AccountId == 8L, account.AccountName == "Other", account.Balance == 0.0)));
            // Plan names the QianChuan key (11): its columns are written only for that database.
            Insert(source, plan.Insert(new Parameters(plan.PlanId == 1L, plan.Name == "Live", plan.Budget == 300.0, plan.Status == "ENABLE"),
                new Parameters(plan.PlanId == 2L, plan.Name == "Video", plan.Budget == 50.0, plan.Status == "ENABLE")), index);

            WhereBuilder funded = account.Balance > 0.0;
            Assert.Equal(new[] { "7|Shop" }, Query(source, $"SELECT AccountId, AccountName FROM Account{funded.GetText(index, ColumnNameStyle.Name)}"));

            Command update = plan.Update(new Parameters(plan.Status == "DISABLE"), plan.PlanId == 2L);
            Assert.True(update.TryBuildFirstWhereClause(index, false, n => n, (t, v) => v.ToString(), out string set));
            Exec(source, $"UPDATE Plan SET {set}{update.WhereBuilder.GetText(index, ColumnNameStyle.Name)}");
            Command delete = plan.Delete(plan.Budget < 100.0 & plan.Status == "ENABLE");
            Exec(source, $"DELETE FROM Plan{delete.WhereBuilder.GetText(index, ColumnNameStyle.Name)}");
            Assert.Equal(new[] { "1|Live|ENABLE", "2|Video|DISABLE" }, Query(source, "SELECT PlanId, Name, Status FROM Plan ORDER BY PlanId"));
        }

        [Fact]
        public void ComponentColumnsWrittenInFieldInitializers_JoinTheirTableUnderTheirNamesAndTypes_AndHoldRows()
        {
            var hologram = new Prilarix.Data.V3.Huichuan.ComponentGoodsHologram();
            Column url = hologram.Image_url_picture_1;
            Assert.Same(hologram, url.Table);
            Assert.Equal("feed_construction_component_json_goods_hologram_json_image_url_picture_1", url.Name);
            Assert.Equal(DataType.String, url.Type);
            Assert.Equal(DataType.Int64, hologram.Image_id_picture_1.Type);
            Assert.Same(url, hologram[url.Name]);
            // The base component table still creates its own columns in its constructor.
            Assert.Equal(DataType.Int32, hologram.ComponentTemplateId.Type);
            Assert.Equal(9 + 6, hologram.GetColumns().Length);

            var source = new SqliteConnectionSource(Index, "Data Source=:memory:");
            Create(source, hologram);
            Insert(source, hologram.Insert(
                new Parameters(hologram.ComponentID == "c1", hologram.Text_text_1 == "Sale", hologram.Image_id_picture_1 == 42L),
                new Parameters(hologram.ComponentID == "c2", hologram.Text_text_1 == "Other", hologram.Image_id_picture_1 == 7L)));
            WhereBuilder big = hologram.Image_id_picture_1 > 10L;
            Assert.Equal(new[] { "c1|Sale" },
                Query(source, $"SELECT {hologram.ComponentID.Name}, {hologram.Text_text_1.Name} FROM {hologram.GetTableName()}{big.GetText(Index, ColumnNameStyle.Name)}"));
        }

        [Fact]
        public void ColumnsWrittenInTheOtherForms_TakeTheirNameTitleTypeAndTable()
        {
            // A .NET type with DataColumn-style settings (021 SEMSenior tables).
            var supreme = new Prilarix.Data.V3.Huichuan.SEMSeniorSupreme();
            Assert.Equal("Title", supreme.Title.Name);
            Assert.Equal("\u6807\u9898", supreme.Title.Title);
            Assert.Equal(DataType.String, supreme.Title.Type);
            Assert.False(supreme.Title.NotNull);
            Assert.Same(supreme.Title, supreme["title"]);

            // The table as first argument, in the constructor (025 material tables).
            var image = new Prilarix.Data.V3.Toutiao.MaterialImage();
            Assert.Same(image, image.Id.Table);
            Assert.Equal("SIZE", image.Size.Name);
            Assert.Equal(DataType.Int32, image.Size.Type);
            Assert.Same(image.Filename, image["filename"]);

            // The column types of the other forms map to the layer's own.
            Assert.Equal(DataType.Int64, new Column("a", System.Data.DbType.Int64).Type);
            Assert.Equal(DataType.Datetime, new Column("a", TypeCode.DateTime).Type);
            Assert.Equal(DataType.Decimal, new Column("a", System.Data.SqlDbType.Money, ColumnAttr.None).Type);
            Assert.True(new Column("a", typeof(string), 0, isNullable: false).NotNull);
            Assert.Null(new Column("a", typeof(int)).Table);
        }

        [Fact]
        public void ReportRatios_RoundToFourPlacesUnlessTold_AndZeroWithoutADivisor()
        {
            Assert.Equal(0.3333, CalHelper.GetExcept(1, 3));
            Assert.Equal(0.33, CalHelper.GetExcept(1, 3, 2));
            Assert.Equal(0, CalHelper.GetExcept(5, 0));
            Assert.Equal(0, CalHelper.GetExcept(null, 4));
            Assert.Equal(33.3333, CalHelper.GetExcepts(1, 3));
        }
    }
}
