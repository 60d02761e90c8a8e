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
    /// The 008 Baidu SEM list and edit calls (QuaveNor.Baidu.Idea, IndustryUrl) as the editors make
    /// them, against a stand-in server on 127.0.0.1 that QuaveNor.Baidu.Config.Server points at.
    /// The account's sign-in header comes from the V4 start and the account's signed-in token.
    /// </summary>
    public class SemPlatformSdkTests : IDisposable
    {
        private readonly List<HttpListener> listeners = new List<HttpListener>();
        private readonly string server = QuaveNor.Baidu.Config.Server;
        private readonly V4Start start = V4Start.Run();

        // 028's V4 start; the account is signed in.
        public SemPlatformSdkTests()
        {
            V4Start.SignIn(QuaveNor.EPlatform.Baidu, 42, "tok", "user-1", "pw");
        }

        public void Dispose()
        {
            start.Dispose();
            QuaveNor.Baidu.Config.Server = server;
            foreach (var l in listeners) l.Stop();
        }

        /// <summary>Serves one request on a free port with the given answer; yields the path and body it saw.</summary>
        private string Serve(string answer, out Task<(string path, string body)> seen)
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            var listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            listeners.Add(listener);
            seen = Task.Run(() =>
            {
                var ctx = listener.GetContext();
                string body;
                using (var r = new StreamReader(ctx.Request.InputStream, Encoding.UTF8)) body = r.ReadToEnd();
                var bytes = Encoding.UTF8.GetBytes(answer);
                ctx.Response.ContentLength64 = bytes.Length;
                ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
                ctx.Response.Close();
                return (ctx.Request.RawUrl, body);
            });
            return "127.0.0.1:" + port;
        }

        private static QuaveNor.Auth BaiduAccount() => new QuaveNor.Auth { Plat = QuaveNor.EPlatform.Baidu, AccountId = 42 };

        [Fact]
        public void BaiduIdeaList_TurnsTheCreativesAnswerIntoIdeaInfos()
        {
            QuaveNor.Baidu.Config.Server = Serve(
                "{\"header\":{\"desc\":\"success\",\"status\":0},\"body\":{\"data\":[" +
                "{\"creativeId\":9001,\"adgroupId\":77,\"title\":\"spring sale\",\"description1\":\"d1\",\"pause\":false}]}}",
                out var seen);

            var result = new QuaveNor.Baidu.Idea().List(BaiduAccount(), new QuaveNor.Model.IdeaList { Ids = new[] { 77L } });

            var req = seen.Result;
            Assert.Contains("\"username\":\"user-1\"", req.body);
            Assert.Contains("77", req.body);
            Assert.Equal(QuaveNor.EStatus.Success, result.Status);
            var idea = Assert.Single(result.Datas);
            Assert.Equal(9001, idea.IdeaId);
            Assert.Equal(77, idea.GroupId);
            Assert.Equal("spring sale", idea.Title);
        }

        [Fact]
        public void BaiduIndustryUrlAdd_PostsTheEditsToItsCommand_AndAFailedAnswerGivesNoData()
        {
            QuaveNor.Baidu.Config.Server = Serve(
                "{\"header\":{\"desc\":\"failed\",\"failures\":[{\"code\":901,\"message\":\"bad url\",\"position\":\"industryUrlTypes[0]\"}]}}",
                out var seen);

            var result = new QuaveNor.Baidu.IndustryUrl().Add(BaiduAccount(), new[]
            {
                new QuaveNor.Model.IndustryUrlEdit { GroupId = 77, PlanId = 7, Url = "http://shop.example/a", UrlPrice = 1.5 }
            });

            var req = seen.Result;
            Assert.Equal("/sdk/?command=/json/sms/service/IndustryUrlService/addIndustryUrl", req.path);
            Assert.Contains("\"industryUrlTypes\":[{", req.body);
            Assert.Contains("\"url\":\"http://shop.example/a\"", req.body);
            Assert.Contains("\"adgroupId\":77", req.body);
            Assert.Equal(QuaveNor.EStatus.Fail, result.Status);
            Assert.Equal(901, Assert.Single(result.Fails).Code);
            Assert.True(result.Datas == null || result.Datas.Length == 0);
        }
    }
}
