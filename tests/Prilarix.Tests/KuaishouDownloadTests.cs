using System;
using System.Collections.Generic;
using System.Threading;
using QuaveNor.Kuaishou;
using QuaveNor.Model;
using Xunit;

namespace Prilarix.Tests
{
    /// <summary>
    /// 008 Kuaishou downloads. The full-account download as the KuaiShou client's DownloadSingle starts
    /// it (DownloadManager.DownloadAccount -> MyDownload -> Download.DownloadAccountFull) against a
    /// stand-in API on 127.0.0.1: its plan step lists with the download's own auth, so the plans reach
    /// the data layer's plan slot. And the report download: a row of a programmatic-creative report file becomes an
    /// AdvIdeaKsReport through AdapterAdvIdeaReportFile, as the download builds it (row, header index).
    /// </summary>
    public class KuaishouDownloadTests
    {
        [Fact]
        public void AccountDownload_FromDownloadManager_LeavesTheListedPlansInTheStore()
        {
            string host = Config.ApiHost;
            var slot = QuaveNor.DataManager.Methods.PlanKsInfo_AddArrayEvent;
            var saved = new List<PlanKsInfo>();
            var savedOnce = new ManualResetEventSlim();
            using (var server = new StandIn(req => req.PathAndQuery.Contains("/campaign/list")
                ? "{\"code\":0,\"message\":\"OK\",\"data\":{\"total_count\":1,\"details\":[{\"campaign_id\":7,\"campaign_name\":\"spring\"}]}}"
                : "{\"code\":0,\"message\":\"OK\",\"data\":{\"total_count\":0,\"details\":[]}}"))
            // 036 App.OnStartup's V4 start; the account handler kept the account's token.
            using (V4Start.Run())
            {
                try
                {
                    Config.ApiHost = server.Url.TrimEnd('/');
                    V4Start.SignIn(QuaveNor.EPlatform.KuaiShou, 880077L, "tok-880077");
                    QuaveNor.DataManager.Methods.PlanKsInfo_AddArrayEvent = (a, d) => { lock (saved) saved.AddRange(d); savedOnce.Set(); return d.Length; };
                    var group = new Prilarix.Common.ProgressGroup("快手账户");

                    // DownloadSingle's call: the account's auth for a download, nothing deleted first.
                    QuaveNor.DownloadManager.DownloadAccount(QuaveNor.Auth.GetAuth(QuaveNor.EPlatform.KuaiShou, 880077L, QuaveNor.DataOperation.Download, 0), new QuaveNor.AccountDown(), group);
                    group.Run();

                    Assert.True(savedOnce.Wait(20000));
                    lock (saved) Assert.Equal(7L, saved[0].PlanId);
                    lock (server.Requests) Assert.All(server.Requests, r => Assert.Equal("tok-880077", r.Headers["Access-Token"]));
                }
                finally
                {
                    QuaveNor.DataManager.Methods.PlanKsInfo_AddArrayEvent = slot;
                    Config.ApiHost = host;
                }
            }
        }

        [Fact]
        public void AdvIdeaReportFileRow_BecomesTheModel_ThroughTheHeaderIndex()
        {
            var index = new AdvIdeaKsReportIndex();
            index.FieldCreativeId = 0;
            index.FieldCreativeName = 1;
            index.FieldGroupId = 2;
            index.FieldDate = 3;
            index.show = 4;
            index.click = 5;
            index.cost = 6;
            index.FieldConv = 7;
            var row = new[] { "9001", "idea a", "77", "2026-12-01", "120", "--", "3.5", "2" };

            var model = new AdapterAdvIdeaReportFile(row, index) { Plat = 1, AccountId = 5, Device = 0 }.ToModel();

            Assert.Equal(9001L, model.IdeaId);
            Assert.Equal("idea a", model.IdeaName);
            Assert.Equal(77L, model.GroupId);
            Assert.Equal(new DateTime(2026, 12, 1), model.Date.Date);
            Assert.Equal(120, model.Display);
            Assert.Equal(120, model.Show);
            Assert.Equal(0, model.Click);          // "--" reads as blank
            Assert.Equal(3.5, model.Cost);
            Assert.Equal(2, model.Conv);
            Assert.Equal(0, model.Like);           // a column the file lacks (-1) reads as 0
        }
    }
}
