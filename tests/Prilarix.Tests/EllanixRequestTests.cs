using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Prilarix.Common;
using Prilarix.Login.V3.Common;
using Xunit;

namespace Prilarix.Tests
{
    /// <summary>
    /// 037 MyRequest.PostDown, the file download that 060 (BelnoDex ApiClient.DownloadFile), 040 and
    /// 058 run their report and material downloads through, against a stand-in on 127.0.0.1.
    /// </summary>
    public class EllanixRequestTests : IDisposable
    {
        private readonly HttpListener listener = new HttpListener();
        private readonly string dir = Path.Combine(Path.GetTempPath(), "w12-" + Guid.NewGuid().ToString("N"));

        public void Dispose()
        {
            listener.Close();
            if (Directory.Exists(dir)) Directory.Delete(dir, true);
        }

        /// <summary>Serves one request: answers with <paramref name="status"/> and the request body reversed.</summary>
        private string Serve(int status, out Task<string> seen)
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            seen = Task.Run(() =>
            {
                var ctx = listener.GetContext();
                string body;
                using (var r = new StreamReader(ctx.Request.InputStream, Encoding.UTF8)) body = r.ReadToEnd();
                var chars = body.ToCharArray();
                Array.Reverse(chars);
                var bytes = Encoding.UTF8.GetBytes(new string(chars));
                ctx.Response.StatusCode = status;
                ctx.Response.ContentType = "application/zip";
                ctx.Response.ContentLength64 = bytes.Length;
                ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
                ctx.Response.Close();
                return ctx.Request.HttpMethod + " " + ctx.Request.RawUrl + " " + ctx.Request.ContentType + " " + body;
            });
            return "http://127.0.0.1:" + port;
        }

        [Fact]
        public void PostDown_posts_the_body_and_saves_the_answer_with_progress()
        {
            var host = Serve(200, out var seen);
            var task = new Progress("Down", null);
            string saveFile = Path.Combine(dir, "sub", "report.csv");
            string contentType = null;

            var state = MyRequest.PostDown(task, host + "/report/download", Encoding.UTF8, Encoding.UTF8.GetBytes("{\"id\":7}"),
                web => { web.ContentType = "application/json"; }, saveFile, res => contentType = res.Headers["Content-Type"]);

            Assert.Equal(ProgressState.Success, state);
            Assert.Equal("POST /report/download application/json {\"id\":7}", seen.Result);
            Assert.Equal("}7:\"di\"{", File.ReadAllText(saveFile));
            Assert.Equal("application/zip", contentType);
            Assert.Equal(8, task.Value);
        }

        [Fact]
        public void PostDown_reports_fail_and_writes_nothing_when_the_server_refuses()
        {
            var host = Serve(404, out var seen);
            string saveFile = Path.Combine(dir, "missing.png");

            var state = MyRequest.PostDown(new Progress("Down", null), host + "/img.png", Encoding.UTF8, null, null, saveFile, null);

            Assert.Equal(ProgressState.Fail, state);
            Assert.StartsWith("GET /img.png", seen.Result);
            Assert.False(File.Exists(saveFile));
        }

        /// <summary>
        /// The request throttles (037 MySemaphores; its 048 twin, which 060 ApiClient builds with 15
        /// callers inside at once) space request starts by the interval even when several callers
        /// may be inside together.
        /// </summary>
        [Fact]
        public void Throttle_spaces_starts_when_several_callers_may_be_inside()
        {
            var ellanix = new MySemaphores(3, 3, 300);
            var velsalix = new QuaveNor.Velsalix.Common.MySemaphores(3, 3, 300);
            foreach (Action<Action> waitOne in new Action<Action>[] { f => ellanix.WaitOne(7, f), f => velsalix.WaitOne(7, f) })
            {
                var clock = Stopwatch.StartNew();
                var starts = new ConcurrentBag<long>();
                var callers = Enumerable.Range(0, 3).Select(_ => new Thread(() => waitOne(() => starts.Add(clock.ElapsedMilliseconds)))).ToArray();
                foreach (var t in callers) t.Start();
                foreach (var t in callers) t.Join();

                long[] sorted = starts.OrderBy(t => t).ToArray();
                Assert.Equal(3, sorted.Length);
                Assert.True(sorted[1] - sorted[0] >= 250 && sorted[2] - sorted[1] >= 250, string.Join(",", sorted));
            }
        }
    }
}
