using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using QuaveNor;
using Xunit;
using QC = QuaveNor.Feed.Qianchuan;
using QcData = Prilarix.Data.V3.QianChuan;

namespace Prilarix.Tests
{
    /// <summary>
    /// The QianChuan downloads (008 MyDownload's QianChuan entry): the account download that the
    /// client's DownloadSelector starts (DownloadManager.DownloadAccount -> MyDownload) and the report download
    /// that its ReportControl starts (ReportManager.StatisReportWithDownload), against a stand-in server on
    /// 127.0.0.1 that the SDK's API host points at. The SDK's events are hooked to the QianChuan data layer
    /// (023 DataMethods) as its DataManager hooks them; the layer's SQL words are hidden strings here, so the
    /// rows reach each V3 table as an insert run on the account's database (the table's insert time stamp).
    /// </summary>
    public class QianChuanDownloadTests : IDisposable
    {
        private readonly string host = QC.Config.ApiHost;
        private readonly ConfigEvents.AuthEvent<AuthQianchuan> token = ConfigEvents.AuthQianchuan;
        private readonly Prilarix.Data.V3.GetSettingEvent setting = Prilarix.Data.V3.Config.DefaultSetting;
        private readonly string dbFile = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "qc-down-" + Guid.NewGuid().ToString("N") + ".db");
        private readonly Prilarix.Data.V3.Qianchuan.DataMethods data = Prilarix.Data.V3.Qianchuan.DataManager.Methods;

        private void Connect(StandIn server)
        {
            QC.Config.ApiHost = server.Url;
            ConfigEvents.AuthQianchuan = (AuthType type, Auth auth, out AuthQianchuan header) =>
            {
                header = new AuthQianchuan { AccountId = auth.AccountId, AccessToken = "tok" };
                return AuthStatus.Normal;
            };
            Prilarix.Data.V3.Config.DefaultSetting = name => new Prilarix.Data.V3.DBSetting(Prilarix.Data.V3.SqlType.Sqlite, "Data Source=" + dbFile);
        }

        private static Prilarix.Data.V3.DBIndex IndexOf(long accountId)
        {
            // The database the SDK's stored answers go to (Tools.Store's auth, DataMethods.GetDBIndex).
            var a = Auth.GetAuth(QuaveNor.EPlatform.Qianchuan, accountId, DataOperation.Write, 0);
            return QcData.GetDBIndex(a.UserId, a.GroupId, a.AccountId);
        }

        public void Dispose()
        {
            QC.Config.ApiHost = host;
            ConfigEvents.AuthQianchuan = token;
            Prilarix.Data.V3.Config.DefaultSetting = setting;
            try { System.IO.File.Delete(dbFile); } catch (System.IO.IOException) { }
        }

        [Fact]
        public void AccountDownload_FromDownloadManager_ListsEachLevel_IntoTheV3Tables()
        {
            const long id = 880042;
            Func<StandIn.Seen, string> answer = req =>
            {
                string list = req.PathAndQuery.Contains("account/info") ? "{\"AccountId\":880042,\"AccountName\":\"shop\"}"
                    : req.PathAndQuery.Contains("group/list") ? "{\"AccountId\":880042,\"GroupId\":5,\"GroupName\":\"spring\"}"
                    : req.PathAndQuery.Contains("plan/list") ? "{\"AccountId\":880042,\"GroupId\":5,\"PlanId\":7,\"PlanName\":\"live\"}"
                    : req.PathAndQuery.Contains("idea/list") ? "{\"AccountId\":880042,\"PlanId\":7,\"IdeaId\":9,\"Title\":\"new\"}"
                    : "{\"Id\":11,\"PlanId\":7,\"Keyword\":\"shoes\"}";
                return "{\"code\":0,\"message\":\"OK\",\"data\":{\"list\":[" + list + "]}}";
            };
            var heard = new List<Prilarix.Common.IProgress>();
            Action<Prilarix.Common.IProgress> subscriber = e => heard.Add(e);
            Func<Auth, QC.AccountInfo[], int> account = data.InfoEvent;
            Func<Auth, QC.GroupInfo[], int> groups = data.ListEvent;
            Func<Auth, QC.PlanInfo[], int> plans = data.ListEvent;
            Func<Auth, QC.IdeaInfo[], int> ideas = data.ListEvent;
            Func<Auth, QC.KeywordInfo[], int> keywords = data.ListEvent;
            using (var server = new StandIn(answer))
            {
                try
                {
                    Connect(server);
                    QC.Account.InfoEvent += account;
                    QC.Group.ListEvent += groups;
                    QC.Plan.ListEvent += plans;
                    QC.Idea.ListEvent += ideas;
                    QC.Keywords.ListEvent += keywords;
                    DownloadManager.GenDownAccountEvent += subscriber;
                    var group = new Prilarix.Common.ProgressGroup("巨量千川-账户：shop");

                    // DownloadSelector's call: the account of the row, all its groups (no ids), nothing deleted.
                    DownloadManager.DownloadAccount(Auth.GetAuth(QuaveNor.EPlatform.Qianchuan, id, DataOperation.Write, 0), new AccountDown(), group);
                    group.Run();

                    Assert.Same(group, Assert.Single(heard));
                    Assert.Equal(new[] { "/qianchuan/account/info/", "/qianchuan/group/list/", "/qianchuan/plan/list/", "/qianchuan/idea/list/", "/qianchuan/keywords/keyword_list/" },
                        server.Requests.Select(r => r.PathAndQuery).ToArray());
                    Assert.Contains("\"PlanIds\":[7]", server.Requests[3].Body);
                    Assert.Contains("\"PlanId\":7", server.Requests[4].Body);
                    var index = IndexOf(id);
                    Assert.NotEqual(0L, QcData.Account.GetInsertedTimeStamp(index));
                    Assert.NotEqual(0L, QcData.GroupList.GetInsertedTimeStamp(index));
                    Assert.NotEqual(0L, QcData.PlanList.GetInsertedTimeStamp(index));
                    Assert.NotEqual(0L, QcData.IdeaList.GetInsertedTimeStamp(index));
                    Assert.NotEqual(0L, QcData.KeywordList.GetInsertedTimeStamp(index));
                }
                finally
                {
                    QC.Account.InfoEvent -= account;
                    QC.Group.ListEvent -= groups;
                    QC.Plan.ListEvent -= plans;
                    QC.Idea.ListEvent -= ideas;
                    QC.Keywords.ListEvent -= keywords;
                    DownloadManager.GenDownAccountEvent -= subscriber;
                }
            }
        }

        [Fact]
        public void AccountRefresh_AfterTheV4Start_SendsTheSignedInToken_AndStoresTheAnswer_PermissionStaysClosed()
        {
            const long id = 880044;
            Func<Auth, QC.AccountInfo[], int> account = data.InfoEvent;
            using (var server = new StandIn(req => "{\"code\":0,\"message\":\"OK\",\"data\":{\"list\":[{\"AccountId\":880044,\"AccountName\":\"shop\"}]}}"))
            {
                Connect(server);
                // 039 App.OnStartup's V4 start sets the token hooks; the sign-in kept the account's token.
                using (V4Start.Run())
                try
                {
                    QuaveNor.Ellanix.V4.Auth.SetTokenData(QuaveNor.EPlatform.Qianchuan, new QuaveNor.Ellanix.V4.OAuth.Token.TokenData { UnionId = "880044", Name = "shop", AccessToken = "signed-in", UpdateTime = "2026-01-01" });
                    QC.Account.InfoEvent += account;

                    var r = QC.Account.Info(id);

                    Assert.Equal("signed-in", server.Requests[0].Headers["Access-Token"]);
                    Assert.Equal(EStatus.Success, r.Status);
                    Assert.NotEqual(0L, QcData.Account.GetInsertedTimeStamp(IndexOf(id)));
                    Assert.False(Prilarix.QianChuan.Client.Common.AuthorityManager.Perform(Prilarix.QianChuan.Client.Common.EPermissionOper.MoreOperation));
                }
                finally { QC.Account.InfoEvent -= account; }
            }
        }

        [Fact]
        public void ReportDownload_FromReportManager_AsksTheAccountReport_IntoTheV3Table()
        {
            const long id = 880043;
            var saved = new List<QC.AccountReport>();
            var savedOnce = new ManualResetEventSlim();
            Func<Auth, QC.AccountReport[], int> store = data.AccountReportEvent;
            Func<Auth, QC.AccountReport[], int> seen = (a, rows) => { saved.AddRange(rows); savedOnce.Set(); return rows.Length; };
            var indexGet = DataManager.Methods.ReportIndex_GetEvent;
            var indexAdd = DataManager.Methods.ReportIndex_AddEvent;
            var statis = DataManager.Methods.AccountReport_StatisEvent;
            using (var server = new StandIn(req => "{\"code\":0,\"message\":\"OK\",\"data\":{\"list\":[{\"Date\":\"2026-03-01\",\"AccountId\":880043,\"Cost\":12.5,\"Click\":4,\"Display\":100}]}}"))
            {
                try
                {
                    Connect(server);
                    // The report index and statistics slots: no index kept yet, as for a new account.
                    DataManager.Methods.ReportIndex_GetEvent = (a, t) => null;
                    DataManager.Methods.ReportIndex_AddEvent = (a, d) => 1;
                    DataManager.Methods.AccountReport_StatisEvent = (a, s, e) => 1;
                    QC.Report.AccountEvent += store;
                    QC.Report.AccountEvent += seen;

                    // ReportControl's StatisReportThread: one account of the platform, one week slice.
                    var progresses = ReportManager.StatisReportWithDownload(new MStatisBuild
                    {
                        startTime = new DateTime(2026, 3, 1), endTime = new DateTime(2026, 3, 1),
                        Accounts = new Dictionary<int, List<long>> { { (int)Prilarix.Common.EPlatform.QianChuan, new List<long> { id } } },
                        rType = new List<EReportType> { EReportType.Account }
                    });
                    Assert.Single(progresses).Run();

                    Assert.True(savedOnce.Wait(10000));
                    var request = Assert.Single(server.Requests);
                    Assert.Equal("/qianchuan/report/account/", request.PathAndQuery);
                    Assert.Contains("\"StartDate\":\"2026-03-01\"", request.Body);
                    Assert.Equal(12.5, Assert.Single(saved).Cost);
                    Assert.NotEqual(0L, QcData.AccountReport.GetInsertedTimeStamp(IndexOf(id)));
                }
                finally
                {
                    QC.Report.AccountEvent -= store;
                    QC.Report.AccountEvent -= seen;
                    DataManager.Methods.ReportIndex_GetEvent = indexGet;
                    DataManager.Methods.ReportIndex_AddEvent = indexAdd;
                    DataManager.Methods.AccountReport_StatisEvent = statis;
                }
            }
        }

        [Fact]
        public void HuiChuanReportKinds_EachGetsOneTaskForBothDevices_TheOthersNone()
        {
            // MyDownload builds a platform's report downloads from Report.BuildDownReportGroup, which
            // gives none for a kind the platform's entry of the report-type table lacks.
            var indexGet = DataManager.Methods.ReportIndex_GetEvent;
            try
            {
                DataManager.Methods.ReportIndex_GetEvent = (a, t) => null;
                var auth = new Auth { Plat = QuaveNor.EPlatform.HuiChuan, AccountId = 9012 };
                var down = new DownReport { StartDate = new DateTime(2026, 3, 1), EndDate = new DateTime(2026, 3, 7) };

                var account = QuaveNor.Report.BuildDownReportGroup(auth, down.Copy(), EReportType.Account, false);
                var paid = QuaveNor.Report.BuildDownReportGroup(auth, down.Copy(), EReportType.OcpcPaid, false);
                var keyword = QuaveNor.Report.BuildDownReportGroup(auth, down.Copy(), EReportType.Keyword, false);

                Assert.Equal(2, Assert.Single(account.DownReports).Device);
                Assert.Equal(new DateTime(2026, 3, 7), account.DownReports[0].EndDate);
                Assert.Single(paid.DownReports);
                Assert.Empty(keyword.DownReports);
            }
            finally
            {
                DataManager.Methods.ReportIndex_GetEvent = indexGet;
            }
        }
    }
}
