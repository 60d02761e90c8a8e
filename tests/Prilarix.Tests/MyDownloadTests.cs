using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Xunit;

namespace Prilarix.Tests
{
    /// <summary>
    /// 008 MyDownload: the IDownload it holds per platform, a Tencent account report run from that
    /// table against a stand-in API on 127.0.0.1, and the report/account download events
    /// (ReportManager.GenReportEvent, DownloadManager.GenDownAccountEvent) heard by a subscriber in
    /// the shape the history task lists (027/032 HistoryTaskManager, 063 HistoryTask) use.
    /// </summary>
    public class MyDownloadTests
    {
        /// <summary>MyDownload's table, indexed by the platform number as MyDownload indexes it.</summary>
        private static QuaveNor.IDownload Of(QuaveNor.EPlatform plat)
        {
            var table = (QuaveNor.IDownload[])typeof(QuaveNor.MyDownload).GetField("PlatDownloads", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            return table[(int)plat];
        }

        private static HttpListener Listen(out string prefix)
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            prefix = "http://127.0.0.1:" + port + "/";
            var listener = new HttpListener();
            listener.Prefixes.Add(prefix);
            listener.Start();
            return listener;
        }

        /// <summary>Answers every request with the same text until the listener stops.</summary>
        private static void Answer(HttpListener listener, string text, List<string> seen)
        {
            Task.Run(() =>
            {
                while (listener.IsListening)
                {
                    HttpListenerContext ctx;
                    try { ctx = listener.GetContext(); } catch { return; }
                    lock (seen) seen.Add(ctx.Request.Url.AbsolutePath);
                    var bytes = Encoding.UTF8.GetBytes(text);
                    ctx.Response.ContentLength64 = bytes.Length;
                    ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
                    ctx.Response.Close();
                }
            });
        }

        [Fact]
        public void Table_HoldsTheDownloadOfEachPlatform()
        {
            Assert.IsType<QuaveNor.Baidu.Download>(Of(QuaveNor.EPlatform.Baidu));
            Assert.IsType<QuaveNor.QH360.Download>(Of(QuaveNor.EPlatform.QH360));
            Assert.IsType<QuaveNor.Velsalix.Download>(Of(QuaveNor.EPlatform.Velsalix));
            Assert.IsType<QuaveNor.Sogou.Download>(Of(QuaveNor.EPlatform.Sogou));
            Assert.IsType<QuaveNor.Tencent.Download>(Of(QuaveNor.EPlatform.Tencent));
            Assert.IsType<QuaveNor.Feed.Lanmenia.Download>(Of(QuaveNor.EPlatform.HuiChuan));
            Assert.IsType<QuaveNor.Toutiao.Download>(Of(QuaveNor.EPlatform.TouTiao));
            Assert.IsType<QuaveNor.Kuaishou.Download>(Of(QuaveNor.EPlatform.Kuaishou));
            Assert.IsType<QuaveNor.Baidu.Feed.Download>(Of(QuaveNor.EPlatform.BaiduFeed));
        }

        [Fact]
        public void Tencent_AccountReport_FromTheTable_SavesTheDailyRows()
        {
            var listener = Listen(out string prefix);
            var seen = new List<string>();
            Answer(listener, "{\"code\":0,\"data\":{\"list\":[{\"account_id\":78,\"date\":\"2026-01-02\",\"cost\":1234,\"view_count\":50,\"valid_click_count\":7}],"
                + "\"page_info\":{\"page\":1,\"page_size\":1000,\"total_number\":1,\"total_page\":1}}}", seen);
            string host = QuaveNor.Tencent.Config.ApiHost;
            var save = QuaveNor.DataManager.Methods.AccountTenReport_AddArrayEvent;
            var saved = new List<QuaveNor.Model.AccountTenReport>();
            // The client's V4 start; the account handler kept the account's token.
            var start = V4Start.Run();
            try
            {
                QuaveNor.Tencent.Config.ApiHost = prefix.TrimEnd('/');
                V4Start.SignIn(QuaveNor.EPlatform.Tencent, 78L, "tok-4", "ten-user");
                QuaveNor.DataManager.Methods.AccountTenReport_AddArrayEvent = (a, rows) => { saved.AddRange(rows); return rows.Length; };
                var auth = new QuaveNor.Auth { Plat = QuaveNor.EPlatform.Tencent, AccountId = 78 };
                var group = new Prilarix.Common.ProgressGroup("account report");

                Of(QuaveNor.EPlatform.Tencent).DownloadAccountReport(auth, new QuaveNor.DownReport { StartDate = new DateTime(2026, 1, 2), EndDate = new DateTime(2026, 1, 2) }, group);
                group.Run();

                Assert.Single(seen);   // the report path is a hidden-string placeholder here
                var row = Assert.Single(saved);
                Assert.Equal(78, row.AccountId);
                Assert.Equal(4, row.Plat);
                Assert.Equal(new DateTime(2026, 1, 2), row.BasicInfo.Date);
                Assert.Equal(7, row.BasicInfo.Click);
            }
            finally
            {
                QuaveNor.Tencent.Config.ApiHost = host;
                start.Dispose();
                QuaveNor.DataManager.Methods.AccountTenReport_AddArrayEvent = save;
                listener.Stop();
            }
        }

        [Fact]
        public void Toutiao_ReportDownload_IsAnnouncedOnGenReportEvent_AndTheHeardNodeSavesTheRows()
        {
            var listener = Listen(out string prefix);
            var seen = new List<string>();
            Answer(listener, "{\"code\":0,\"message\":\"OK\",\"data\":{\"page_info\":{\"page\":1,\"total_page\":1},\"list\":["
                + "{\"stat_datetime\":\"2024-03-01 00:00:00\",\"show\":100,\"click\":5,\"cost\":2.5}]}}", seen);
            string host = QuaveNor.Toutiao.Config.ApiHost;
            var save = QuaveNor.DataManager.Methods.AccountTtReport_AddArrayEvent;
            var saved = new List<QuaveNor.Model.AccountTtReport>();
            var savedOnce = new ManualResetEventSlim();
            var heard = new List<Prilarix.Common.IProgress>();
            Action<Prilarix.Common.IProgress> subscriber = e => { heard.Add(e); };
            var indexGet = QuaveNor.DataManager.Methods.ReportIndex_GetEvent;
            var indexAdd = QuaveNor.DataManager.Methods.ReportIndex_AddEvent;
            var statis = QuaveNor.DataManager.Methods.AccountReport_StatisEvent;
            var start = V4Start.Run();
            try
            {
                // The report index and statistics slots: no index kept yet, as for a new account.
                QuaveNor.DataManager.Methods.ReportIndex_GetEvent = (a, t) => null;
                QuaveNor.DataManager.Methods.ReportIndex_AddEvent = (a, d) => 1;
                QuaveNor.DataManager.Methods.AccountReport_StatisEvent = (a, s, e) => 1;
                QuaveNor.Toutiao.Config.ApiHost = prefix + "open_api/";
                V4Start.SignIn(QuaveNor.EPlatform.TouTiao, 7052L, "tok7052");
                QuaveNor.DataManager.Methods.AccountTtReport_AddArrayEvent = (a, rows) => { saved.AddRange(rows); savedOnce.Set(); return rows.Length; };
                QuaveNor.ReportManager.GenReportEvent += subscriber;

                var progresses = QuaveNor.ReportManager.StatisReportWithDownload(new QuaveNor.MStatisBuild
                {
                    startTime = new DateTime(2024, 3, 1), endTime = new DateTime(2024, 3, 1),
                    Accounts = new Dictionary<int, List<long>> { { (int)QuaveNor.EPlatform.TouTiao, new List<long> { 7052 } } },
                    rType = new List<QuaveNor.EReportType> { QuaveNor.EReportType.Account }
                });

                var node = Assert.Single(heard);
                Assert.Same(progresses[0], node);
                node.Run();
                Assert.True(savedOnce.Wait(10000));
                Assert.Contains("/open_api/2/report/advertiser/get/", seen);
                var row = Assert.Single(saved);
                Assert.Equal(7052L, row.AccountId);
                Assert.Equal(100, row.Display);
            }
            finally
            {
                QuaveNor.ReportManager.GenReportEvent -= subscriber;
                QuaveNor.DataManager.Methods.ReportIndex_GetEvent = indexGet;
                QuaveNor.DataManager.Methods.ReportIndex_AddEvent = indexAdd;
                QuaveNor.DataManager.Methods.AccountReport_StatisEvent = statis;
                QuaveNor.Toutiao.Config.ApiHost = host;
                start.Dispose();
                QuaveNor.DataManager.Methods.AccountTtReport_AddArrayEvent = save;
                listener.Stop();
            }
        }

        [Fact]
        public void HuiChuan_AccountDownload_IsAnnouncedOnGenDownAccountEvent_AndBuildsTheLanmeniaSteps()
        {
            var heard = new List<Prilarix.Common.IProgress>();
            Action<Prilarix.Common.IProgress> subscriber = e => { heard.Add(e); };
            var handOver = QuaveNor.ConfigEvents.GetDownloadHuichuan;
            try
            {
                // The Lanmenia SDK hands its download over as MyDownload holds it for HuiChuan.
                QuaveNor.ConfigEvents.GetDownloadHuichuan = () => Of(QuaveNor.EPlatform.HuiChuan);
                QuaveNor.DownloadManager.GenDownAccountEvent += subscriber;
                var group = new Prilarix.Common.ProgressGroup("account");

                QuaveNor.DownloadManager.DownloadAccount(new QuaveNor.Auth { Plat = QuaveNor.EPlatform.HuiChuan, AccountId = 9011 }, new QuaveNor.AccountDown(), group);

                Assert.Same(group, Assert.Single(heard));
                var names = new List<string>();
                foreach (var step in group.ToArray())
                    names.Add(step.Name);
                Assert.Contains("获取账户数据", names);
                Assert.Contains("下载计划数据", names);
            }
            finally
            {
                QuaveNor.DownloadManager.GenDownAccountEvent -= subscriber;
                QuaveNor.ConfigEvents.GetDownloadHuichuan = handOver;
            }
        }

        [Fact]
        public void Baidu_AccountDownload_FromDownloadManager_SavesTheAccountTheServerAnswers()
        {
            // The Baidu SEM download screens (028) start it so: its first step asks the 041 SDK for the
            // account (a stand-in on 127.0.0.1 here) and saves it through the data layer's slot.
            var heard = new List<Prilarix.Common.IProgress>();
            Action<Prilarix.Common.IProgress> subscriber = e => { heard.Add(e); };
            var listener = Listen(out string prefix);
            var seen = new List<string>();
            Answer(listener, "{\"header\":{\"desc\":\"success\",\"status\":0},\"body\":{\"data\":[{\"userId\":9012,\"balance\":12.5,\"budget\":300}]}}", seen);
            string server = QuaveNor.Baidu.Config.Server;
            var update = QuaveNor.DataManager.Methods.AccountInfo_UpdateEvent;
            var saved = new List<QuaveNor.Model.AccountInfo>();
            var savedOnce = new ManualResetEventSlim();
            var start = V4Start.Run();
            try
            {
                QuaveNor.Baidu.Config.Server = prefix.Substring("http://".Length).TrimEnd('/');
                V4Start.SignIn(QuaveNor.EPlatform.Baidu, 9012L, "tok", "user-12", "pw");
                QuaveNor.DataManager.Methods.AccountInfo_UpdateEvent = (a, info) => { lock (saved) saved.Add(info); savedOnce.Set(); return 1; };
                QuaveNor.DownloadManager.GenDownAccountEvent += subscriber;
                var group = new Prilarix.Common.ProgressGroup("account");

                QuaveNor.DownloadManager.DownloadAccount(new QuaveNor.Auth { Plat = QuaveNor.EPlatform.Baidu, AccountId = 9012, DataType = QuaveNor.EDataType.Update }, new QuaveNor.AccountDown { DelLocalData = true }, group);
                group.Run();

                Assert.Same(group, Assert.Single(heard));
                Assert.True(savedOnce.Wait(20000));
                lock (seen) Assert.Contains("/sdk/", seen);
                var account = saved[0];
                Assert.Equal(9012, account.AccountId);
                Assert.Equal("user-12", account.AccountName);
                Assert.Equal(12.5, account.Balance);
            }
            finally
            {
                QuaveNor.DownloadManager.GenDownAccountEvent -= subscriber;
                QuaveNor.Baidu.Config.Server = server;
                start.Dispose();
                QuaveNor.DataManager.Methods.AccountInfo_UpdateEvent = update;
                listener.Stop();
            }
        }
    }
}
