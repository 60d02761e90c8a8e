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
    /// 008 Velsalix Report.Account (the account report download) against a stand-in Velsalix API
    /// on 127.0.0.1: report request, task state poll, file download, CSV read.
    /// </summary>
    public class VelsalixTests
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

        [Fact]
        public void Velsalix_AccountReport_RequestsPollsDownloads_AndReadsTheAccountRows()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            string prefix = "http://127.0.0.1:" + port + "/";
            var listener = new HttpListener();
            listener.Prefixes.Add(prefix);
            listener.Start();
            var seen = new List<(string path, string body)>();
            // The stand-in answers by path: a report task id, the task as finished, then the CSV file.
            var server = Task.Run(() =>
            {
                for (int n = 0; n < 3; n++)
                {
                    var ctx = listener.GetContext();
                    string body;
                    using (var r = new StreamReader(ctx.Request.InputStream, Encoding.UTF8)) body = r.ReadToEnd();
                    seen.Add((ctx.Request.RawUrl, body));
                    byte[] answer;
                    if (ctx.Request.RawUrl == "/getReport")
                        answer = Gzip("{\"header\":{\"status\":0},\"body\":{\"taskId\":555}}");
                    else if (ctx.Request.RawUrl == "/task/v1/getTaskState")
                        answer = Gzip("{\"header\":{\"status\":0},\"body\":{\"taskId\":555,\"status\":\"TASK_FINISHED\"}}");
                    else
                        answer = Encoding.UTF8.GetBytes("账户ID,账户名称\n9001,shop-a\n");
                    ctx.Response.ContentLength64 = answer.Length;
                    ctx.Response.OutputStream.Write(answer, 0, answer.Length);
                    ctx.Response.Close();
                }
            });

            string host = QuaveNor.Velsalix.Config.ApiHost, temp = QuaveNor.Config.TempFilePath;
            // The client's V4 start; the account handler kept the account's token.
            var start = V4Start.Run();
            try
            {
                QuaveNor.Velsalix.Config.ApiHost = prefix;
                QuaveNor.Config.TempFilePath = Path.Combine(Path.GetTempPath(), "velsalix-test-" + Guid.NewGuid().ToString("N"));
                V4Start.SignIn(QuaveNor.EPlatform.Velsalix, 9001L, "tok-5", "acc-5");
                var auth = new QuaveNor.Auth { Plat = QuaveNor.EPlatform.Velsalix, AccountId = 9001, DataType = QuaveNor.EDataType.None };

                var result = new QuaveNor.Velsalix.Report().Account(auth, new QuaveNor.DownReport { StartDate = new DateTime(2024, 3, 1), EndDate = new DateTime(2024, 3, 2), Device = 1 });

                Assert.True(server.Wait(10000));
                Assert.Equal(new[] { "/getReport", "/task/v1/getTaskState", "/task/v1/getFileDown" }, seen.ConvertAll(s => s.path).ToArray());
                Assert.Contains("\"startDate\":\"2024-03-01\"", seen[0].body);
                Assert.Contains("\"reportType\":2", seen[0].body);
                Assert.Contains("\"token\":\"tok-5\"", seen[0].body);
                Assert.Contains("\"taskId\":555", seen[1].body);
                Assert.Contains("\"fileId\":555", seen[2].body);
                Assert.Equal(QuaveNor.EStatus.Success, result.Status);
                var row = Assert.Single(result.Datas);
                Assert.Equal(9001, row.AccountId);
                // Named after the signed-in account that the header now carries (Report.Account prefers it to the file's column).
                Assert.Equal("acc-5", row.AccountName);
                Assert.Equal((int)QuaveNor.EPlatform.Velsalix, row.Plat);
                Assert.Equal(1, row.Device);
            }
            finally
            {
                QuaveNor.Velsalix.Config.ApiHost = host;
                QuaveNor.Config.TempFilePath = temp;
                start.Dispose();
                listener.Stop();
            }
        }
    }
}
