using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using Xunit;

namespace Prilarix.Tests
{
    /// <summary>
    /// 008 platform downloads (the IDownload classes MyDownload holds), each run as the report
    /// screens start it: the report progress group against a stand-in API on 127.0.0.1, the rows
    /// reaching the data layer's save slot (DataManager.Methods), as the platform's adapters build them.
    /// </summary>
    public class DownloadPipelineTests
    {
        private static byte[] Gzip(string text)
        {
            using (var ms = new MemoryStream())
            {
                using (var gz = new GZipStream(ms, CompressionMode.Compress))
                {
                    var b = Encoding.UTF8.GetBytes(text);
                    gz.Write(b, 0, b.Length);
                }
                return ms.ToArray();
            }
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

        [Fact]
        public void Velsalix_DownloadAccountReport_RunsTheReportSteps_AndSavesTheRows()
        {
            var listener = Listen(out string prefix);
            var seen = new List<string>();
            var server = Task.Run(() =>
            {
                for (int n = 0; n < 3; n++)
                {
                    var ctx = listener.GetContext();
                    seen.Add(ctx.Request.RawUrl);
                    byte[] answer;
                    if (ctx.Request.RawUrl == "/getReport")
                        answer = Gzip("{\"header\":{\"status\":0},\"body\":{\"taskId\":556}}");
                    else if (ctx.Request.RawUrl == "/task/v1/getTaskState")
                        answer = Gzip("{\"header\":{\"status\":0},\"body\":{\"taskId\":556,\"status\":\"TASK_FINISHED\"}}");
                    else
                        answer = Encoding.UTF8.GetBytes("日期,推广计划ID,展现量,点击量,消费\n2024-03-01,1,100,5,2.5\n2024-03-02,1,80,4,2\n");
                    ctx.Response.ContentLength64 = answer.Length;
                    ctx.Response.OutputStream.Write(answer, 0, answer.Length);
                    ctx.Response.Close();
                }
            });
            string host = QuaveNor.Velsalix.Config.ApiHost, temp = QuaveNor.Config.TempFilePath;
            var save = QuaveNor.DataManager.Methods.AccountReport_AddArrayEvent;
            var saved = new List<QuaveNor.Model.AccountReport>();
            // The report screens' client start (V4); the account handler kept the account's token.
            using (V4Start.Run())
            try
            {
                QuaveNor.Velsalix.Config.ApiHost = prefix;
                QuaveNor.Config.TempFilePath = Path.Combine(Path.GetTempPath(), "velsalix-down-" + Guid.NewGuid().ToString("N"));
                V4Start.SignIn(QuaveNor.EPlatform.Velsalix, 9002, "tok-6", "acc-6");
                QuaveNor.DataManager.Methods.AccountReport_AddArrayEvent = (a, rows) => { saved.AddRange(rows); return rows.Length; };
                var auth = new QuaveNor.Auth { Plat = QuaveNor.EPlatform.Velsalix, AccountId = 9002, DataType = QuaveNor.EDataType.None };
                var group = new Prilarix.Common.ProgressGroup("account report");

                new QuaveNor.Velsalix.Download().DownloadAccountReport(auth, new QuaveNor.DownReport { StartDate = new DateTime(2024, 3, 1), EndDate = new DateTime(2024, 3, 2), Device = 1 }, group);
                group.Run();

                Assert.True(server.Wait(10000));
                Assert.Equal(new[] { "/getReport", "/task/v1/getTaskState", "/task/v1/getFileDown" }, seen.ToArray());
                Assert.Equal(2, saved.Count);
                Assert.All(saved, r => Assert.Equal((int)QuaveNor.EPlatform.Velsalix, r.Plat));
                Assert.All(saved, r => Assert.Equal(1, r.Device));
            }
            finally
            {
                QuaveNor.Velsalix.Config.ApiHost = host;
                QuaveNor.Config.TempFilePath = temp;
                QuaveNor.DataManager.Methods.AccountReport_AddArrayEvent = save;
                listener.Stop();
            }
        }

        [Fact]
        public void Sogou_DownloadAccountReport_RunsTheReportSteps_AndSavesTheZippedRows()
        {
            var listener = Listen(out string prefix);
            var seen = new List<string>();
            byte[] zip;
            using (var ms = new MemoryStream())
            {
                using (var zs = new ICSharpCode.SharpZipLib.Zip.ZipOutputStream(ms))
                {
                    zs.PutNextEntry(new ICSharpCode.SharpZipLib.Zip.ZipEntry("report.csv"));
                    var b = new UTF8Encoding(false).GetBytes("日期,账户,曝光,点击,消费\n2026-12-01,acc-9,10,2,1.5\n");
                    zs.Write(b, 0, b.Length);
                    zs.CloseEntry();
                    zs.Finish();
                    zip = ms.ToArray();
                }
            }
            var server = Task.Run(() =>
            {
                for (int n = 0; n < 4; n++)
                {
                    var ctx = listener.GetContext();
                    using (var r = new StreamReader(ctx.Request.InputStream, Encoding.UTF8)) r.ReadToEnd();
                    seen.Add(ctx.Request.RawUrl);
                    byte[] answer = n == 0 ? Encoding.UTF8.GetBytes("{\"status\":0,\"data\":{\"reportId\":\"r-78\"}}")
                        : n == 1 ? Encoding.UTF8.GetBytes("{\"status\":0,\"data\":{\"isGenerated\":1}}")
                        : n == 2 ? Encoding.UTF8.GetBytes("{\"status\":0,\"data\":{\"reportPath\":\"" + prefix + "files/r-78.zip\"}}")
                        : zip;
                    ctx.Response.ContentLength64 = answer.Length;
                    ctx.Response.OutputStream.Write(answer, 0, answer.Length);
                    ctx.Response.Close();
                }
            });
            string sogouHost = QuaveNor.Sogou.Config.apiBaseUrl, temp = QuaveNor.Config.TempFilePath, token = QuaveNor.Sogou.TokenLibrary.SgClientToken;
            var save = QuaveNor.DataManager.Methods.AccountReport_AddArrayEvent;
            var saved = new List<QuaveNor.Model.AccountReport>();
            var savedOnce = new System.Threading.ManualResetEventSlim();
            // The report screens' client start (V4); the account handler kept the account's name and password.
            using (V4Start.Run())
            try
            {
                QuaveNor.Sogou.Config.apiBaseUrl = prefix;
                QuaveNor.Config.TempFilePath = Path.Combine(Path.GetTempPath(), "sogou-down-" + Guid.NewGuid().ToString("N"));
                QuaveNor.Sogou.TokenLibrary.SgClientToken = "sg-token";
                V4Start.SignIn(QuaveNor.EPlatform.Sogou, 9, null, "user-9", "pw-9");
                QuaveNor.DataManager.Methods.AccountReport_AddArrayEvent = (a, rows) => { saved.AddRange(rows); savedOnce.Set(); return rows.Length; };
                // The header's token type is the account auth's own (SG client).
                var auth = new QuaveNor.Auth { Plat = QuaveNor.EPlatform.Sogou, AccountId = 9, ETokenType = (int)QuaveNor.Sogou.ETokenType.Token_SG_Client };
                var group = new Prilarix.Common.ProgressGroup("account report");

                new QuaveNor.Sogou.Download().DownloadAccountReport(auth, new QuaveNor.DownReport { StartDate = new DateTime(2026, 12, 1), EndDate = new DateTime(2026, 12, 1), Device = 2 }, group);
                group.Run();

                Assert.True(savedOnce.Wait(20000));
                Assert.True(server.Wait(5000));
                Assert.Equal("/files/r-78.zip", seen[3]);
                var row = Assert.Single(saved);
                Assert.Equal(new DateTime(2026, 12, 1), row.Date);
                Assert.Equal((int)QuaveNor.EPlatform.Sogou, row.Plat);
                Assert.Equal(2, row.Device);
                // The 消费 column is the row's cost.
                Assert.Equal(1.5, row.Cost);
            }
            finally
            {
                QuaveNor.Sogou.Config.apiBaseUrl = sogouHost;
                QuaveNor.Config.TempFilePath = temp;
                QuaveNor.Sogou.TokenLibrary.SgClientToken = token;
                QuaveNor.DataManager.Methods.AccountReport_AddArrayEvent = save;
                listener.Stop();
            }
        }

        // The Sogou report step's file fetch (Helpers.HttpHelper.DownloadHttpFile → 008 FileDownloader) into a
        // path that already holds an older, longer file: only the fetched bytes stay.
        [Fact]
        public void Sogou_ReportFileFetch_OverALongerOldFile_KeepsOnlyTheFetchedBytes()
        {
            var listener = Listen(out string prefix);
            var server = Task.Run(() =>
            {
                var ctx = listener.GetContext();
                var answer = Encoding.UTF8.GetBytes("new rows");
                ctx.Response.ContentLength64 = answer.Length;
                ctx.Response.OutputStream.Write(answer, 0, answer.Length);
                ctx.Response.Close();
            });
            string path = Path.Combine(Path.GetTempPath(), "sogou-fetch-" + Guid.NewGuid().ToString("N") + ".zip");
            try
            {
                File.WriteAllText(path, "the rows of an older and longer report");

                var state = QuaveNor.Sogou.Helpers.HttpHelper.DownloadHttpFile(new Prilarix.Common.Progress("fetch"), prefix + "files/r-78.zip", path, QuaveNor.Sogou.Helpers.EHttpMethod.GET);

                Assert.True(server.Wait(5000));
                Assert.Equal(Prilarix.Common.ProgressState.Success, state);
                Assert.Equal("new rows", File.ReadAllText(path));
            }
            finally
            {
                listener.Stop();
                File.Delete(path);
            }
        }

        [Fact]
        public void BaiduFeed_DownloadAccountReport_FetchesAndUnpacksTheReport_AndSavesItsRows()
        {
            var listener = Listen(out string prefix);
            var seen = new List<string>();
            byte[] tgz;
            using (var ms = new MemoryStream())
            {
                using (var gz = new ICSharpCode.SharpZipLib.GZip.GZipOutputStream(ms) { IsStreamOwner = false })
                using (var tar = new ICSharpCode.SharpZipLib.Tar.TarOutputStream(gz, Encoding.UTF8))
                {
                    var b = Encoding.UTF8.GetBytes("date\n20261201\n20261202\n");
                    var entry = ICSharpCode.SharpZipLib.Tar.TarEntry.CreateTarEntry("report.csv");
                    entry.Size = b.Length;
                    tar.PutNextEntry(entry);
                    tar.Write(b, 0, b.Length);
                    tar.CloseEntry();
                }
                tgz = ms.ToArray();
            }
            var server = Task.Run(() =>
            {
                for (int n = 0; n < 4; n++)
                {
                    var ctx = listener.GetContext();
                    using (var r = new StreamReader(ctx.Request.InputStream, Encoding.UTF8)) r.ReadToEnd();
                    seen.Add(ctx.Request.RawUrl);
                    byte[] answer = n == 0 ? Encoding.UTF8.GetBytes("{\"header\":{\"desc\":\"OK\"},\"body\":{\"data\":[{\"reportId\":\"bf-1\"}]}}")
                        : n == 1 ? Encoding.UTF8.GetBytes("{\"header\":{\"desc\":\"OK\"},\"body\":{\"data\":[{\"isGenerated\":3}]}}")
                        : n == 2 ? Encoding.UTF8.GetBytes("{\"header\":{\"desc\":\"OK\"},\"body\":{\"data\":[{\"reportFilePath\":\"" + prefix + "files/bf-1.tar.gz\"}]}}")
                        : tgz;
                    ctx.Response.ContentLength64 = answer.Length;
                    ctx.Response.OutputStream.Write(answer, 0, answer.Length);
                    ctx.Response.Close();
                }
            });
            string host = QuaveNor.Baidu.Feed.Config.ApiHost, temp = QuaveNor.Config.TempFilePath;
            var save = QuaveNor.DataManager.Methods.AccountBfReport_AddArrayEvent;
            var saved = new List<QuaveNor.Model.AccountBfReport>();
            // 013's V4 start; its account handler keeps the account's token in 061's store.
            using (V4Start.Run())
            try
            {
                QuaveNor.Baidu.Feed.Config.ApiHost = prefix;
                QuaveNor.Config.TempFilePath = Path.Combine(Path.GetTempPath(), "bf-down-" + Guid.NewGuid().ToString("N"));
                V4Start.SignInFeed(31, "u-2");
                QuaveNor.DataManager.Methods.AccountBfReport_AddArrayEvent = (a, rows) => { saved.AddRange(rows); return rows.Length; };
                var auth = new QuaveNor.Auth { Plat = QuaveNor.EPlatform.BaiduFeed, AccountId = 31 };
                var group = new Prilarix.Common.ProgressGroup("account report");

                new QuaveNor.Baidu.Feed.Download().DownloadAccountReport(auth, new QuaveNor.DownReport { StartDate = new DateTime(2026, 12, 1), EndDate = new DateTime(2026, 12, 2) }, group);
                group.Run();

                Assert.True(server.Wait(10000));
                Assert.Equal("/files/bf-1.tar.gz", seen[3]);
                Assert.Equal(2, saved.Count);
                Assert.All(saved, r => Assert.Equal(31, r.AccountId));
            }
            finally
            {
                QuaveNor.Baidu.Feed.Config.ApiHost = host;
                QuaveNor.Config.TempFilePath = temp;
                QuaveNor.Ellanix.User.ClearAccountToken();
                QuaveNor.DataManager.Methods.AccountBfReport_AddArrayEvent = save;
                listener.Stop();
            }
        }
    }
}
