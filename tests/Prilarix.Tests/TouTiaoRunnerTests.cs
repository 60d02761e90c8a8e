using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using Prilarix.Data.V3;
using Prilarix.TouTiao.Client.Common;
using Xunit;
using PlanEdit = QuaveNor.Model.PlanTtEdit;
using TouTiaoDb = Prilarix.Data.V3.TouTiao;

namespace Prilarix.Tests
{
    /// <summary>
    /// TouTiao client (065): the batch runner behind the closed permission gate (PlanControl's 新建计划 submit:
    /// TouTiao.TableDataOperation → PermissionManager.ExecuteList → CommonHelper's queued runner, one step per
    /// key running Plan.Save against a stand-in on 127.0.0.1), and the plan grid's finder (LoadData → Finder
    /// with the grid's search index: one SearchIndex per tree account at DBKeyHelper's database).
    /// </summary>
    public class TouTiaoRunnerTests : IDisposable
    {
        private readonly string host = QuaveNor.Toutiao.Config.ApiHost;
        private readonly QuaveNor.Auth.AuthToutiaoEvent hook = QuaveNor.Auth.AuthToutiao;
        private readonly GetSettingEvent setting = Config.DefaultSetting;
        private readonly IOperation real = Operation.Server;
        private readonly string dbFile = Path.Combine(Path.GetTempPath(), "tt-runner-" + Guid.NewGuid().ToString("N") + ".db");

        public void Dispose()
        {
            QuaveNor.Toutiao.Config.ApiHost = host;
            QuaveNor.Auth.AuthToutiao = hook;
            Config.DefaultSetting = setting;
            Operation.Server = real;
            try { File.Delete(dbFile); } catch (IOException) { }
        }

        [Fact]
        public void PlanCreate_GateAnswersNo_TheRunnerBehindItSavesEachKeysPlan()
        {
            Assert.False(PermissionManager.ProcessOperation(Prilarix.TouTiao.EPermissionOper.Create));
            using (var server = new StandIn(s => s.Body.Contains("\"Refused\"")
                ? "{\"code\":40002,\"message\":\"refused\",\"data\":{}}"
                : "{\"code\":0,\"message\":\"OK\",\"data\":{\"ad_id\":901}}"))
            {
                QuaveNor.Toutiao.Config.ApiHost = server.Url + "open_api/";
                QuaveNor.Auth.AuthToutiao = a => new QuaveNor.Toutiao.AuthToutiao { AccountId = a.AccountId, AccessToken = "tok" + a.AccountId };
                Config.DefaultSetting = name => new DBSetting(SqlType.Sqlite, "Data Source=" + dbFile);
                // Pc_ClickSubmit's keys: one entry per new plan under its account.
                var keys = new List<QuaveNor.Ellanix.V4.SelectedIndex<PlanEdit>>
                {
                    new QuaveNor.Ellanix.V4.SelectedIndex<PlanEdit>(3, 7101, new List<PlanEdit> { new PlanEdit { AccountId = 7101, GroupId = 5, PlanName = "Spring" } }, 0),
                    new QuaveNor.Ellanix.V4.SelectedIndex<PlanEdit>(3, 7102, new List<PlanEdit> { new PlanEdit { AccountId = 7102, GroupId = 6, PlanName = "Refused" } }, 0),
                };

                var group = CommonHelper.PublishProgressListGroup(() => keys,
                    k => PermissionManager.AnswerSteps(k, key => QuaveNor.Toutiao.Plan.Save(key.accId, key.keys[0]), "新建计划"), "新建计划", null);
                group.RunAsync();
                var watch = Stopwatch.StartNew();
                while (group.ToArray().Count() < 9 && watch.ElapsedMilliseconds < 20000) Thread.Sleep(50);
                var steps = group.ToArray().Skip(7).ToList();
                while (steps.Any(p => p.State != Prilarix.Common.ProgressState.Success && p.State != Prilarix.Common.ProgressState.Fail) && watch.ElapsedMilliseconds < 20000) Thread.Sleep(50);

                Assert.Equal(2, server.Requests.Count(r => r.PathAndQuery == "/open_api/2/ad/create/"));
                Assert.Contains(server.Requests, r => r.Headers["Access-Token"] == "tok7101" && r.Body.Contains("\"name\":\"Spring\""));
                Assert.Contains(server.Requests, r => r.Headers["Access-Token"] == "tok7102" && r.Body.Contains("\"name\":\"Refused\""));
                Assert.Equal(new[] { Prilarix.Common.ProgressState.Success, Prilarix.Common.ProgressState.Fail }, steps.Select(p => p.State).ToArray());
            }
        }

        [Fact]
        public void PlanFinder_ReadsTheTreeAccountsDatabase_AndAnswersItsStoredPlans()
        {
            var store = new Store(real);
            Operation.Server = store;
            // PlanControl.LoadDataGridColumn's cache over cmdLoadData0, read as Finder(searchCache, condition) does.
            var command = TouTiaoDb.Plan.Select(Prilarix.TouTiao.Bll.BPlan.DisplayColumn.Values.ToArray());
            command.InnerJoin(TouTiaoDb.PlanList, new ColumnPair(TouTiaoDb.Plan.PlanId, TouTiaoDb.PlanList.PlanId));
            var cache = new SearchCache(command, new Column[0]);
            var index = Prilarix.TouTiao.Helper.DBKeyHelper.GetDBIndex(7103);
            store.Stored[index] = 601L;

            var rows = cache.GetIndexs<Prilarix.TouTiao.Client.Controls.PlanItem>(new SearchIndex { Index = index });

            var row = Assert.Single(rows);
            Assert.Equal(601L, row.planid);
            Assert.Equal(7103L, row.accountid);
            Assert.Empty(cache.GetIndexs<Prilarix.TouTiao.Client.Controls.PlanItem>());
        }

        /// <summary> The accounts' store: a read of an account's database answers the plan stored there. </summary>
        private sealed class Store : IOperation
        {
            private readonly IOperation real;
            public Store(IOperation real) { this.real = real; }
            public readonly Dictionary<DBIndex, long> Stored = new Dictionary<DBIndex, long>();
            public DataReader ExecuteDataReader(DBIndex index, string sqlText)
            {
                var reader = new DataReader();
                reader.SetHeader(new[] { "PlanId" });
                if (Stored.TryGetValue(index, out long planId)) reader.Add(new DataReaderValue[] { planId });
                return reader;
            }
            public int ExecuteNonQuery(DBIndex index, params string[] sqlTexts) => sqlTexts.Length;
            public DBSetting GetSetting(string dbName) => real.GetSetting(dbName);
            public void AsyncExecuteNonQuery(DBIndex index, string sqltext) { }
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
