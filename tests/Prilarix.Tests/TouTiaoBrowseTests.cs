using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Prilarix.Data.V3;
using Xunit;
using TouTiaoDb = Prilarix.Data.V3.TouTiao;
using V4User = QuaveNor.Ellanix.V4.User;

namespace Prilarix.Tests
{
    /// <summary>
    /// TouTiao client (065) browse: the groups that 008 Group.List gets from a stand-in on 127.0.0.1 are saved
    /// as the download saves them, and the group grid's LoadData (GroupControl.LoadCampaignData: its SearchCache
    /// over the group command, one SearchIndex per tree account at DBKeyHelper's database) lists them for the
    /// signed-in user. The ORM's SQL keywords stand in the hidden string table, so the account's store is a
    /// test store: it keeps each database's writes and answers a read of a database that was written.
    /// </summary>
    public class TouTiaoBrowseTests : IDisposable
    {
        private readonly string host = QuaveNor.Toutiao.Config.ApiHost;
        private V4Start start;
        private readonly GetSettingEvent setting = Config.DefaultSetting;
        private readonly IOperation real = Operation.Server;
        private readonly Func<long> userId = QuaveNor.ConfigEvents.GetUserId, orgId = QuaveNor.ConfigEvents.GetOrgId;
        private readonly V4User.GetUserData user = V4User.CurrentUser ?? new V4User.GetUserData();
        private readonly string dbFile = Path.Combine(Path.GetTempPath(), "tt-browse-" + Guid.NewGuid().ToString("N") + ".db");

        public void Dispose()
        {
            QuaveNor.Toutiao.Config.ApiHost = host;
            start?.Dispose();
            Config.DefaultSetting = setting;
            Operation.Server = real;
            QuaveNor.ConfigEvents.GetUserId = userId;
            QuaveNor.ConfigEvents.GetOrgId = orgId;
            user.UmId = 0;
            user.OrgId = 0;
            try { File.Delete(dbFile); } catch (IOException) { }
        }

        [Fact]
        public void Browse_GroupsListedAndSaved_AreLoadedByTheGroupGridAtTheSignedInUsersDatabase()
        {
            using (var server = new StandIn(s => "{\"code\":0,\"message\":\"OK\",\"data\":{\"list\":[{\"id\":501,\"name\":\"Spring\",\"budget\":300,\"budget_mode\":\"BUDGET_MODE_DAY\",\"status\":\"CAMPAIGN_STATUS_ENABLE\"}],\"page_info\":{\"page\":1,\"total_page\":1}}}"))
            {
                QuaveNor.Toutiao.Config.ApiHost = server.Url + "open_api/";
                // 065 App.OnStartup's V4 start; the account handler kept the account's token.
                start = V4Start.Run();
                V4Start.SignIn(QuaveNor.EPlatform.TouTiao, 7071, "tok7071");
                Config.DefaultSetting = name => new DBSetting(SqlType.Sqlite, "Data Source=" + dbFile);
                var store = new Store(real);
                Operation.Server = store;
                // Signed in (063 Auth hands the user and organisation to the SDK's ConfigEvents).
                user.UmId = 9151;
                user.OrgId = 31;
                V4User.CurrentUser = user;
                QuaveNor.ConfigEvents.GetUserId = () => V4User.UserId;
                QuaveNor.ConfigEvents.GetOrgId = () => V4User.OrgId;

                var listed = QuaveNor.Toutiao.Group.List(7071, new QuaveNor.Model.GroupList { Page = 1, PageSize = 100 });
                Assert.Equal(QuaveNor.EStatus.Success, listed.Status);

                // GroupControl.CreateCommand and InitColumns' cache, then LoadCampaignData for the tree's account.
                var command = TouTiaoDb.Group.Select(Prilarix.TouTiao.Bll.BGroup.DisplayColumn.Values.ToArray());
                command.LeftJoin(TouTiaoDb.Group, TouTiaoDb.GroupReportStatis, new[] { new ColumnPair(TouTiaoDb.Group.GroupId, TouTiaoDb.GroupReportStatis.GroupId) });
                command.LeftJoin(TouTiaoDb.Group, TouTiaoDb.GroupPrivativeWord, new[] { new ColumnPair(TouTiaoDb.Group.GroupId, TouTiaoDb.GroupPrivativeWord.GroupId) });
                var cache = new SearchCache(command, new Column[0]);
                var index = Prilarix.TouTiao.Helper.DBKeyHelper.GetDBIndex(7071);
                var rows = cache.GetIndexs<Prilarix.TouTiao.Client.Controls.GroupItem>(new SearchIndex { Index = index });

                Assert.Contains(store.Written[index], sql => sql.Contains("'Spring'"));
                var row = Assert.Single(rows);
                Assert.Equal(501L, row.groupid);
                Assert.Equal(7071L, row.accountid);
            }
        }

        [Fact]
        public void Browse_PlansListedAndSaved_AreFoundByThePlanGridsFinderAtTheAccountsDatabase()
        {
            using (var server = new StandIn(s => "{\"code\":0,\"message\":\"OK\",\"data\":{\"list\":[{\"id\":601,\"advertiser_id\":7072,\"campaign_id\":501,\"name\":\"Summer\",\"budget\":300,\"inventory_type\":[\"INVENTORY_FEED\"]}],\"page_info\":{\"page\":1,\"total_page\":1}}}"))
            {
                QuaveNor.Toutiao.Config.ApiHost = server.Url + "open_api/";
                // 065 App.OnStartup's V4 start; the account handler kept the account's token.
                start = V4Start.Run();
                V4Start.SignIn(QuaveNor.EPlatform.TouTiao, 7072, "tok7072");
                Config.DefaultSetting = name => new DBSetting(SqlType.Sqlite, "Data Source=" + dbFile);
                var store = new Store(real, "PlanId", 601L);
                Operation.Server = store;

                var listed = QuaveNor.Toutiao.Plan.List(7072, new QuaveNor.Model.PlanTtList { page = 1, pageSize = 100 });
                Assert.Equal(QuaveNor.EStatus.Success, listed.Status);

                // PlanControl.cmdLoadData0's command and cache; Finder reads GetIndexs<PlanItem> at the tree account's search index.
                var command = TouTiaoDb.Plan.Select(Prilarix.TouTiao.Bll.BPlan.DisplayColumn.Values.ToArray());
                command.InnerJoin(TouTiaoDb.PlanList, new ColumnPair(TouTiaoDb.Plan.PlanId, TouTiaoDb.PlanList.PlanId));
                var cache = new SearchCache(command, new Column[0]);
                var index = Prilarix.TouTiao.Helper.DBKeyHelper.GetDBIndex(7072);
                var rows = cache.GetIndexs<Prilarix.TouTiao.Client.Controls.PlanItem>(new SearchIndex { Index = index });

                Assert.Contains(store.Written[index], sql => sql.Contains("'Summer'"));
                var row = Assert.Single(rows);
                Assert.Equal(601L, row.planid);
                Assert.Equal(7072L, row.accountid);
            }
        }

        // The 推广组 summary report (BaseReportControl's report type 1, BaseReport_GroupStatic): for the tree's account
        // the group summary table is rolled up over the selected days at the account's database, and the grid's cache
        // reads its rows, joined to the group and account names, as BaseReportGroupStaticItem.
        [Fact]
        public void GroupSummaryReport_RollsUpAtTheAccountsDatabase_AndReadsTheGroupRows()
        {
            Config.DefaultSetting = name => new DBSetting(SqlType.Sqlite, "Data Source=" + dbFile);
            var store = new Store(real);
            Operation.Server = store;
            var index = Prilarix.TouTiao.Helper.DBKeyHelper.GetDBIndex(7073);

            var command = TouTiaoDb.GroupReportStatis.Select(TouTiaoDb.GroupReportStatis.GetSqlColumns().Concat(new SqlColumn[] { TouTiaoDb.GroupList.GroupName, TouTiaoDb.Account.AccountName }).ToArray());
            command.InnerJoin(TouTiaoDb.GroupList, new ColumnPair(TouTiaoDb.GroupReportStatis.GroupId, TouTiaoDb.GroupList.GroupId));
            command.InnerJoin(TouTiaoDb.Account, new ColumnPair(TouTiaoDb.GroupList.AccountId, TouTiaoDb.Account.AccountId));
            Prilarix.TouTiao.Helper.DBKeyHelper.ReportStatis(TouTiaoDb.GroupReportStatis, index, DateTime.Today.AddDays(-7), DateTime.Today.AddDays(-1), -1);
            var rows = new SearchCache(command, TouTiaoDb.GroupReportStatis.GroupId).GetIndexs<Prilarix.TouTiao.Client.Controls.BaseReportGroupStaticItem>(new SearchIndex { Index = index });

            Assert.NotEmpty(store.Written[index]);
            var row = Assert.Single(rows);
            Assert.Equal(501L, row.groupid);
            Assert.Equal(7073L, row.accountid);
        }

        // The 推广组 region summary report (RegionReportControl, RegionReport_GroupStatic): the group-by-city table is
        // rolled up at the account's database, and the grid's cache, keyed on the group and region code as the view
        // passes them, reads its rows as GroupStaticItem.
        [Fact]
        public void GroupRegionSummaryReport_ReadsTheGroupCityRowsByGroupAndRegion()
        {
            Config.DefaultSetting = name => new DBSetting(SqlType.Sqlite, "Data Source=" + dbFile);
            var store = new Store(real, new[] { "GroupId", "RegionCode" }, 501L, 110100L);
            Operation.Server = store;
            var index = Prilarix.TouTiao.Helper.DBKeyHelper.GetDBIndex(7074);

            var command = TouTiaoDb.GroupRegionReportStatis.Select(TouTiaoDb.GroupRegionReportStatis.GetSqlColumns().Concat(new SqlColumn[] { TouTiaoDb.GroupList.GroupName, TouTiaoDb.Account.AccountName }).ToArray());
            command.InnerJoin(TouTiaoDb.GroupList, new ColumnPair(TouTiaoDb.GroupRegionReportStatis.GroupId, TouTiaoDb.GroupList.GroupId));
            command.InnerJoin(TouTiaoDb.Account, new ColumnPair(TouTiaoDb.GroupList.AccountId, TouTiaoDb.Account.AccountId));
            Prilarix.TouTiao.Helper.DBKeyHelper.ReportStatis(TouTiaoDb.GroupRegionReportStatis, index, DateTime.Today.AddDays(-7), DateTime.Today.AddDays(-1), -1);
            var rows = new SearchCache(command, TouTiaoDb.GroupRegionReportStatis.GroupId, TouTiaoDb.GroupRegionReportStatis.RegionCode).GetIndexs<Prilarix.TouTiao.Client.Controls.GroupStaticItem>(new SearchIndex { Index = index });

            Assert.NotEmpty(store.Written[index]);
            var row = Assert.Single(rows);
            Assert.Equal(new long[] { 501L, 110100L }, row.Key.Select(k => (long)k));
            Assert.Equal(7074L, row.accountid);
        }

        // The copy-creatives dialog's target plans (ModuleCopyNumIdea → BPlan.SelectByGroups): the plans of the
        // chosen group are read with the plan list joined, since the group filter is a plan-list column.
        [Fact]
        public void CopyCreatives_ThePlansOfTheChosenGroupAreReadWithThePlanListJoined()
        {
            Config.DefaultSetting = name => new DBSetting(SqlType.Sqlite, "Data Source=" + dbFile);
            var store = new Store(real, "PlanId", 601L);
            Operation.Server = store;

            Prilarix.TouTiao.Bll.BPlan.SelectByGroups(7075, 501L, TouTiaoDb.Plan.PlanId);

            var sql = Assert.Single(store.Read);
            Assert.Contains("join PlanList", sql, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary> The account's store: keeps each database's writes; a read of a written database answers its row. </summary>
        private sealed class Store : IOperation
        {
            private readonly IOperation real;
            private readonly string[] keys;
            private readonly DataReaderValue[] ids;
            public Store(IOperation real, string key = "GroupId", long id = 501L) : this(real, new[] { key }, id) { }
            public Store(IOperation real, string[] keys, params DataReaderValue[] ids) { this.real = real; this.keys = keys; this.ids = ids; }
            public readonly Dictionary<DBIndex, List<string>> Written = new Dictionary<DBIndex, List<string>>();
            public readonly List<string> Read = new List<string>();
            public DataReader ExecuteDataReader(DBIndex index, string sqlText)
            {
                Read.Add(sqlText);
                var reader = new DataReader();
                reader.SetHeader(keys);
                if (Written.ContainsKey(index)) reader.Add(ids);
                return reader;
            }
            public int ExecuteNonQuery(DBIndex index, params string[] sqlTexts)
            {
                lock (Written) { if (!Written.ContainsKey(index)) Written[index] = new List<string>(); Written[index].AddRange(sqlTexts); }
                return sqlTexts.Length;
            }
            public DBSetting GetSetting(string dbName) => real.GetSetting(dbName);
            public void AsyncExecuteNonQuery(DBIndex index, string sqltext) => ExecuteNonQuery(index, sqltext);
            public object ExecuteScalar(DBIndex index, string sqlCommand) => null;
            public bool ConnectionClose(DBIndex index) => real.ConnectionClose(index);
            public int GetVersion(DBIndex index) => real.GetVersion(index);
            public int SetVersion(DBIndex index, int version) => real.SetVersion(index, version);
            public List<MTableIndex> GetTableIndexs(DBIndex index, string tablename) => real.GetTableIndexs(index, tablename);
            public List<MColumn> GetColumns(DBIndex index, string tablename) => real.GetColumns(index, tablename);
            public object ExecuteScalarWithNewConn(DBIndex index, string sqlCommand) => null;
            public void OpenNewConn(DBIndex index, string aPath) => real.OpenNewConn(index, aPath);
        }
    }
}
