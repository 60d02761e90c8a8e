using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using Prilarix.Common;
using Xunit;

namespace Prilarix.Tests
{
    /// <summary>
    /// 008 Kuaishou account report download (the IDownload that MyDownload holds for Kuaishou): a
    /// start within six days reads the live report page from a stand-in server on 127.0.0.1, makes
    /// the rows through AdapterAccountReport and stores them through the data methods.
    /// </summary>
    public class KuaishouReportDownloadTests
    {
        [Fact]
        public void DownloadAccountReport_ReadsThePage_AndStoresTheRows()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            var listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            string host = QuaveNor.Kuaishou.Config.ApiHost;
            QuaveNor.Model.AccountKsReport[] rows = null;
            // 036 App.OnStartup's V4 start; the account handler kept the account's token.
            using (V4Start.Run())
            try
            {
                var seen = Task.Run(() =>
                {
                    var ctx = listener.GetContext();
                    string body;
                    using (var r = new StreamReader(ctx.Request.InputStream, Encoding.UTF8)) body = r.ReadToEnd();
                    var bytes = Encoding.UTF8.GetBytes("{\"code\":0,\"data\":{\"total_count\":1,\"details\":[{\"stat_date\":\"2026-12-01\",\"charge\":12.5,\"show\":100,\"photo_click\":7}]}}");
                    ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
                    ctx.Response.Close();
                    return body;
                });
                QuaveNor.Kuaishou.Config.ApiHost = "http://127.0.0.1:" + port;
                V4Start.SignIn(QuaveNor.EPlatform.KuaiShou, 42L, "t");
                QuaveNor.DataManager.Methods.AccountKsReport_AddArrayEvent = (a, d) => { rows = d; return d.Length; };

                var group = new ProgressGroup("账户报表");
                new QuaveNor.Kuaishou.Download().DownloadAccountReport(QuaveNor.Auth.GetAuth(QuaveNor.EPlatform.Kuaishou, 42L, 0), new QuaveNor.DownReport { StartDate = DateTime.Today, EndDate = DateTime.Today }, group);
                group.Run();

                Assert.NotNull(seen.Result);   // the report path and method are hidden-string placeholders here
                Assert.Single(rows);
                Assert.Equal(42L, rows[0].AccountId);
                Assert.Equal(12, rows[0].Cost);
                Assert.Equal(100, rows[0].Display);
                Assert.Equal(new DateTime(2026, 12, 1), rows[0].Date.Date);
            }
            finally
            {
                QuaveNor.DataManager.Methods.AccountKsReport_AddArrayEvent = null;
                QuaveNor.Kuaishou.Config.ApiHost = host;
                listener.Close();
            }
        }

        [Fact]
        public void IdeaReportRow_KeepsTheThreeSecondPlayRatioAsAPercent()
        {
            var row = new QuaveNor.Kuaishou.API.ReportService.creativeReportInfo { stat_date = "2026-12-01", play_3s_ratio = 0.45 };

            Assert.Equal(45, new QuaveNor.Kuaishou.AdapterIdeaReport(row).ToModel().Play3sRatio);
        }
    }
}
