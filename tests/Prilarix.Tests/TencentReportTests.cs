using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using Xunit;

namespace Prilarix.Tests
{
    /// <summary>
    /// 008's Tencent account report (QuaveNor.Tencent.Report.Account) against a stand-in server on 127.0.0.1
    /// (QuaveNor.Tencent.Config.ApiHost points at it).
    /// </summary>
    public class TencentReportTests
    {
        [Fact]
        public void AccountReport_TurnsTheDailyRowsIntoAccountReports_NamedAfterTheSignedInUser()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            var listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            var requests = new List<string>();
            var server = Task.Run(() =>
            {
                var ctx = listener.GetContext();
                using (var r = new StreamReader(ctx.Request.InputStream, Encoding.UTF8)) requests.Add(ctx.Request.Url.PathAndQuery + " " + r.ReadToEnd());
                // One page shorter than the page size, so paging ends after it.
                var bytes = Encoding.UTF8.GetBytes("{\"code\":0,\"data\":{\"list\":[{\"account_id\":77,\"date\":\"2026-01-02\",\"cost\":1234,\"view_count\":50,\"valid_click_count\":7}],\"page_info\":{\"page\":1,\"page_size\":1000,\"total_number\":1,\"total_page\":1}}}");
                ctx.Response.ContentLength64 = bytes.Length;
                ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
                ctx.Response.Close();
            });
            string host = QuaveNor.Tencent.Config.ApiHost;
            // The client's V4 start; the account handler kept the account's token and name.
            var start = V4Start.Run();
            try
            {
                QuaveNor.Tencent.Config.ApiHost = "http://127.0.0.1:" + port;
                V4Start.SignIn(QuaveNor.EPlatform.Tencent, 77L, "tok-4", "ten-user");
                var auth = new QuaveNor.Auth { Plat = QuaveNor.EPlatform.Tencent, AccountId = 77 };

                var result = new QuaveNor.Tencent.Report().Account(auth, new QuaveNor.DownReport { StartDate = new DateTime(2026, 1, 2), EndDate = new DateTime(2026, 1, 2) });

                Assert.True(server.Wait(10000));
                Assert.Single(requests);
                Assert.Equal(QuaveNor.EStatus.Success, result.Status);
                var row = Assert.Single(result.Datas);
                Assert.Equal(77, row.AccountId);
                Assert.Equal(4, row.Plat);
                Assert.Equal("ten-user", row.AccountName);
                Assert.Equal(new DateTime(2026, 1, 2), row.BasicInfo.Date);
                Assert.Equal(7, row.BasicInfo.Click);
            }
            finally
            {
                QuaveNor.Tencent.Config.ApiHost = host;
                start.Dispose();
                listener.Stop();
            }
        }
    }
}
