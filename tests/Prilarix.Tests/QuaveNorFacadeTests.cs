using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using Xunit;

namespace Prilarix.Tests
{
    /// <summary>
    /// The 008 root facade QuaveNor.Keyword as the editors call it: it hands the account to the
    /// platform client in the slot of the account's platform (Baidu here, against a stand-in server
    /// on 127.0.0.1 that QuaveNor.Baidu.Config.Server points at); a platform with no client answers null.
    /// </summary>
    public class QuaveNorFacadeTests : IDisposable
    {
        private HttpListener listener;
        private readonly string server = QuaveNor.Baidu.Config.Server;
        private readonly V4Start start = V4Start.Run();

        // 028's V4 start; the account is signed in.
        public QuaveNorFacadeTests()
        {
            V4Start.SignIn(QuaveNor.EPlatform.Baidu, 42, "tok", "user-1", "pw");
        }

        public void Dispose()
        {
            start.Dispose();
            QuaveNor.Baidu.Config.Server = server;
            listener?.Stop();
        }

        [Fact]
        public void KeywordList_GoesToThePlatformsClient_AndAPlatformWithoutOneAnswersNull()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            var seen = Task.Run(() =>
            {
                var ctx = listener.GetContext();
                string body;
                using (var r = new StreamReader(ctx.Request.InputStream, Encoding.UTF8)) body = r.ReadToEnd();
                var bytes = Encoding.UTF8.GetBytes("{\"header\":{\"desc\":\"success\",\"status\":0},\"body\":{\"data\":[]}}");
                ctx.Response.ContentLength64 = bytes.Length;
                ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
                ctx.Response.Close();
                return (path: ctx.Request.RawUrl, body: body);
            });
            QuaveNor.Baidu.Config.Server = "127.0.0.1:" + port;

            var baidu = QuaveNor.Keyword.List(new QuaveNor.Auth { Plat = QuaveNor.EPlatform.Baidu, AccountId = 42 },
                new QuaveNor.Model.KeywordList { keywordIds = new[] { 77L } });
            var tencent = QuaveNor.Keyword.List(new QuaveNor.Auth { Plat = QuaveNor.EPlatform.Tencent, AccountId = 42 },
                new QuaveNor.Model.KeywordList { keywordIds = new[] { 77L } });

            var req = seen.Result;
            Assert.EndsWith("getWord", req.path);
            Assert.Contains("77", req.body);
            Assert.Equal(QuaveNor.EStatus.Success, baidu.Status);
            Assert.Null(tencent);
        }
    }
}
