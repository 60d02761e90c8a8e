using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Xunit;

namespace Prilarix.Tests
{
    /// <summary>
    /// 008 report downloads: Sogou Report.Account asks the report service (QuaveNor.Sogou.Config.apiBaseUrl,
    /// pointed at a stand-in on 127.0.0.1) for a report id, polls its state, fetches its path, downloads
    /// the file there and reads its rows into account reports.
    /// </summary>
    public class ReportDownloadTests : IDisposable
    {
        private readonly string sogouHost = QuaveNor.Sogou.Config.apiBaseUrl, tempPath = QuaveNor.Config.TempFilePath;
        private readonly V4Start start = V4Start.Run();
        private readonly string dir = Path.Combine(Path.GetTempPath(), "w166-" + Guid.NewGuid().ToString("N"));
        private HttpListener listener;

        public void Dispose()
        {
            QuaveNor.Sogou.Config.apiBaseUrl = sogouHost;
            QuaveNor.Config.TempFilePath = tempPath;
            start.Dispose();
            try { listener?.Close(); } catch { }
            try { Directory.Delete(dir, true); } catch { }
        }

        [Fact]
        public void SogouAccountReport_RequestsPollsFetchesTheFile_AndReadsItsRows()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            string host = "http://127.0.0.1:" + port;
            listener = new HttpListener();
            listener.Prefixes.Add(host + "/");
            listener.Start();
            var l = listener;
            var bodies = new System.Collections.Generic.List<string>();
            Task.Run(() =>
            {
                for (int n = 0; n < 4; n++)
                {
                    var ctx = l.GetContext();
                    string body;
                    using (var r = new StreamReader(ctx.Request.InputStream, Encoding.UTF8)) body = r.ReadToEnd();
                    lock (bodies) bodies.Add(ctx.Request.HttpMethod + " " + ctx.Request.RawUrl + " " + body);
                    string answer = n == 0 ? "{\"status\":0,\"data\":{\"reportId\":\"r-77\"}}"
                        : n == 1 ? "{\"status\":0,\"data\":{\"isGenerated\":1}}"
                        : n == 2 ? "{\"status\":0,\"data\":{\"reportPath\":\"" + host + "/files/r-77.csv\"}}"
                        : "CHANGED_DAY,ACCOUNT_ID,ACCOUNT_NAME,cost\n2026-12-01,9,acc-9,1.5\n2026-12-02,9,acc-9,2\n";
                    var bytes = Encoding.UTF8.GetBytes(answer);
                    ctx.Response.ContentLength64 = bytes.Length;
                    ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
                    ctx.Response.Close();
                }
            });
            QuaveNor.Sogou.Config.apiBaseUrl = host + "/";
            QuaveNor.Config.TempFilePath = dir;
            QuaveNor.Sogou.TokenLibrary.SgClientToken = "sg-token";
            V4Start.SignIn(QuaveNor.EPlatform.Sogou, 9, "tok9", "user-9", "pw-9");
            // The header's token type is the caller's (Auth.ETokenType): the SG client's, as the account download sets it;
            // the default (Token_XL) is signed with hidden texts that answer empty here.
            var auth = new QuaveNor.Auth { Plat = QuaveNor.EPlatform.Sogou, AccountId = 9, ETokenType = (int)QuaveNor.Sogou.ETokenType.Token_SG_Client };

            var ret = new QuaveNor.Sogou.Report().Account(auth, new QuaveNor.DownReport
            {
                StartDate = new DateTime(2026, 12, 1), EndDate = new DateTime(2026, 12, 2), Device = 1
            });

            Assert.Equal(QuaveNor.EStatus.Success, ret.Status);
            Assert.Equal(2, ret.Datas.Length);
            Assert.Equal(new DateTime(2026, 12, 1), ret.Datas[0].Date);
            Assert.Equal(9, ret.Datas[0].AccountId);
            Assert.Equal("user-9", ret.Datas[1].AccountName);
            Assert.Equal((int)QuaveNor.EPlatform.Sogou, ret.Datas[1].Plat);
            Assert.Equal(1, ret.Datas[1].Device);
            Assert.Contains("\"reportType\":1", bodies[0]);
            Assert.Contains("\"reportId\":\"r-77\"", bodies[1]);
            Assert.StartsWith("GET /files/r-77.csv", bodies[3]);
        }
    }
}
