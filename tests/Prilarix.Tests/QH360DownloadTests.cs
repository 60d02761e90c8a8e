using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using Prilarix.Common;
using Xunit;

namespace Prilarix.Tests
{
    /// <summary>
    /// 008 QH360 account report download (the IDownload MyDownload holds for QH360): the daily
    /// report from a stand-in server on 127.0.0.1 becomes AccountReport rows in the report table.
    /// </summary>
    public class QH360DownloadTests
    {
        [Fact]
        public void DownloadAccountReport_ReadsTheDailyList_IntoTheReportTable()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            var listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            string host = QuaveNor.QH360.Config.ApiHost, dataDir = QuaveNor.QH360.ConstCommon.下载数据目录;
            var dir = Path.Combine(Path.GetTempPath(), "qh360-" + Guid.NewGuid().ToString("N"));
            // The client's V4 start; the account handler kept the account's token.
            var start = V4Start.Run();
            try
            {
                int asked = 0;
                Task.Run(() =>
                {
                    while (listener.IsListening)
                    {
                        var ctx = listener.GetContext();
                        asked++;
                        ctx.Response.Headers["rm_code"] = "10000";
                        var bytes = System.Text.Encoding.UTF8.GetBytes("{\"dailyList\":[{\"date\":\"2026-12-01\",\"views\":100,\"clicks\":7,\"totalCost\":12.5}]}");
                        ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
                        ctx.Response.Close();
                    }
                });
                QuaveNor.QH360.Config.ApiHost = "http://127.0.0.1:" + port;
                QuaveNor.QH360.ConstCommon.下载数据目录 = dir;
                V4Start.SignIn(QuaveNor.EPlatform.QH360, 42L, "t");

                var group = new ProgressGroup("账户报表");
                var down = new QuaveNor.DownReport { StartDate = new DateTime(2026, 12, 1), EndDate = new DateTime(2026, 12, 1), Device = 1 };
                QuaveNor.IDownload download = new QuaveNor.QH360.Download();
                download.DownloadAccountReport(QuaveNor.Auth.GetAuth(QuaveNor.EPlatform.QH360, 42L, 0), down, group);
                group.Run();

                Assert.Equal(1, asked);
                using (var conn = new System.Data.SQLite.SQLiteConnection("Data Source=" + Path.Combine(dir, "sem.db")))
                {
                    conn.Open();
                    using (var cmd = new System.Data.SQLite.SQLiteCommand("SELECT AccountId, Display, Click, Cost FROM AccountReport", conn))
                    using (var r = cmd.ExecuteReader())
                    {
                        Assert.True(r.Read());
                        Assert.Equal(42L, r.GetInt64(0));
                        Assert.Equal(100L, r.GetInt64(1));
                        Assert.Equal(7L, r.GetInt64(2));
                        Assert.Equal(12.5, r.GetDouble(3));
                        Assert.False(r.Read());
                    }
                }
            }
            finally
            {
                start.Dispose();
                QuaveNor.QH360.ConstCommon.下载数据目录 = dataDir;
                QuaveNor.QH360.Config.ApiHost = host;
                listener.Close();
            }
        }
    }
}
