using System;
using System.Collections.Generic;
using System.IO;
using Prilarix.Data.V3;
using Prilarix.HuiChuan.Client.Controls;
using QuaveNor.Feed.Lanmenia;
using QuaveNor.Feed.Lanmenia.Model;
using Xunit;

namespace Prilarix.Tests
{
    /// <summary>
    /// The HuiChuan fast-add drawer's publish (033 Controls/FastAdd.InitiateRequests, InitiateRequests): once the platform has
    /// taken a plan, FastAddSaveManager.UpdatePlan writes it into the account's local V3 store under its new id,
    /// moving the rows that still hang on the plan's temporary local id over to it. The store keeps the writes.
    /// </summary>
    public class HuiChuanFastAddTests : IDisposable
    {
        private readonly GetSettingEvent setting = Prilarix.Data.V3.Config.DefaultSetting;
        private readonly IOperation server = Operation.Server;
        private readonly string folder = Path.Combine(Path.GetTempPath(), "hc-fastadd-" + Guid.NewGuid().ToString("N"));
        private readonly Store store;

        public HuiChuanFastAddTests()
        {
            Prilarix.Data.V3.Config.DefaultSetting = name => new DBSetting(SqlType.Sqlite, folder);
            store = new Store(server);
            Operation.Server = store;
        }

        public void Dispose()
        {
            Operation.Server = server;
            Prilarix.Data.V3.Config.DefaultSetting = setting;
            try { Directory.Delete(folder, true); } catch (IOException) { }
        }

        /// <summary> The store: reads find no rows, writes are kept; the rest goes to the real server. </summary>
        private sealed class Store : IOperation
        {
            private readonly IOperation real;
            public Store(IOperation real) { this.real = real; }
            public readonly List<string> Written = new List<string>();
            public DataReader ExecuteDataReader(DBIndex index, string sqlText) { var r = new DataReader(); r.SetHeader(new string[0]); return r; }
            public int ExecuteNonQuery(DBIndex index, params string[] sqlTexts) { Written.AddRange(sqlTexts); return sqlTexts.Length; }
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

        [Fact]
        public void UpdatePlan_SavesThePublishedPlan_AndMovesTheLocalPlansRowsToItsNewId()
        {
            var plan = new PlanInfo
            {
                PlanId = 7001, GroupId = 6001, PlanName = "快速计划A", Type = EObjectiveType.LandingPage, Paused = false,
                State = (EPlanStatus)1, OptTarget = default(EOptTarget), Delivery = EDelivery.Uniform, ChargeType = EChargeType.CPC,
                Objectives = new[] { new Objective { TargetUrl = "http://shop.example/a" } },
                Bids = new[] { new BidType { Bid = 1.5, OptBid = 2.0, BidStage = 0 } },
                Targetings = new[] { new Targeting { TargetingPackageId = 9 } },
                Schedule = new ScheduleType { StartDate = new DateTime(2026, 1, 2, 14, 30, 0), EndDate = new DateTime(2026, 2, 3) },
            };

            FastAddSaveManager.UpdatePlan(5501, -5, plan);

            // The keywords and creatives that hung on the temporary id -5 now point at 7001.
            Assert.Contains(store.Written, s => s.Contains(Prilarix.Data.V3.HuiChuan.KeywordList.GetTableName()) && s.Contains("7001") && s.Contains("-5"));
            Assert.Contains(store.Written, s => s.Contains(Prilarix.Data.V3.HuiChuan.IdeaList.GetTableName()) && s.Contains("7001") && s.Contains("-5"));
            // The plan itself goes into the editor and list tables under its new id and name.
            Assert.Contains(store.Written, s => s.Contains(Prilarix.Data.V3.HuiChuan.PlanEditor.GetTableName()) && s.Contains("快速计划A") && s.Contains("7001"));
            Assert.Contains(store.Written, s => s.Contains(Prilarix.Data.V3.HuiChuan.PlanList.GetTableName()) && s.Contains("6001"));
        }
    }
}
