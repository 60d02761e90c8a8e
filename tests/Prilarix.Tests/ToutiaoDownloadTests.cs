using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using Xunit;

namespace Prilarix.Tests
{
    /// <summary>
    /// 008 Toutiao Download (the IDownload that MyDownload holds for the TouTiao platform): the
    /// account report as the report screens start it, its progress group against a stand-in API on
    /// 127.0.0.1, the platform's rows reaching the data layer's save slot as the adapters build them.
    /// </summary>
    public class ToutiaoDownloadTests
    {
        [Fact]
        public void DownloadAccountReport_AsksTheAdvertiserReport_AndSavesItsRows()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            var listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            var server = Task.Run(() =>
            {
                var ctx = listener.GetContext();
                var seen = ctx.Request.Url.AbsolutePath + " " + ctx.Request.Headers["Access-Token"];
                var bytes = Encoding.UTF8.GetBytes("{\"code\":0,\"message\":\"OK\",\"data\":{\"page_info\":{\"page\":1,\"total_page\":1},\"list\":["
                    + "{\"stat_datetime\":\"2024-03-01 00:00:00\",\"show\":100,\"click\":5,\"cost\":2.5},"
                    + "{\"stat_datetime\":\"2024-03-02 00:00:00\",\"show\":80,\"click\":4,\"cost\":2}]}}");
                ctx.Response.ContentLength64 = bytes.Length;
                ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
                ctx.Response.Close();
                return seen;
            });
            string host = QuaveNor.Toutiao.Config.ApiHost;
            // 065 App.OnStartup's V4 start; the account handler kept the account's token.
            var start = V4Start.Run();
            var save = QuaveNor.DataManager.Methods.AccountTtReport_AddArrayEvent;
            var saved = new List<QuaveNor.Model.AccountTtReport>();
            try
            {
                QuaveNor.Toutiao.Config.ApiHost = "http://127.0.0.1:" + port + "/open_api/";
                V4Start.SignIn(QuaveNor.EPlatform.TouTiao, 7051, "tok7051");
                QuaveNor.DataManager.Methods.AccountTtReport_AddArrayEvent = (a, rows) => { saved.AddRange(rows); return rows.Length; };
                var auth = new QuaveNor.Auth { Plat = QuaveNor.EPlatform.TouTiao, AccountId = 7051 };
                var group = new Prilarix.Common.ProgressGroup("account report");

                new QuaveNor.Toutiao.Download().DownloadAccountReport(auth, new QuaveNor.DownReport { StartDate = new DateTime(2024, 3, 1), EndDate = new DateTime(2024, 3, 2) }, group);
                group.Run();

                Assert.True(server.Wait(10000));
                Assert.Equal("/open_api/2/report/advertiser/get/ tok7051", server.Result);
                Assert.Equal(2, saved.Count);
                Assert.All(saved, r => Assert.Equal(7051L, r.AccountId));
                Assert.Equal(new DateTime(2024, 3, 1), saved[0].Date);
                Assert.Equal(100, saved[0].Display);
                Assert.Equal(2.0, saved[1].Cost);
            }
            finally
            {
                QuaveNor.Toutiao.Config.ApiHost = host;
                start.Dispose();
                QuaveNor.DataManager.Methods.AccountTtReport_AddArrayEvent = save;
                listener.Stop();
            }
        }

        // Report.Account asks the advertiser report in windows of SplitDate(range, 30): ninety days
        // make three windows of thirty days, each starting the day after the last one ended.
        [Fact]
        public void SplitDate_CutsNinetyDaysIntoThreeWindowsOfThirtyDays()
        {
            var windows = System.Linq.Enumerable.ToList(QuaveNor.Report.SplitDate(new QuaveNor.DownReport { StartDate = new DateTime(2024, 1, 1), EndDate = new DateTime(2024, 3, 30) }, 30));

            Assert.Equal(new[] { "0101-0130", "0131-0229", "0301-0330" }, windows.ConvertAll(d => d.StartDate.ToString("MMdd") + "-" + d.EndDate.ToString("MMdd")));
        }
    }
}
