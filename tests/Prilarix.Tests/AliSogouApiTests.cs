using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using QuaveNor;
using Xunit;

namespace Prilarix.Tests
{
    /// <summary>
    /// The Ali (040) and Sogou (049) API clients against a stand-in server on 127.0.0.1 that answers
    /// from what it receives: QuaveNor.Ali.Config.ApiFeedUrl and QuaveNor.Sogou.Config.apiBaseUrl point at it.
    /// </summary>
    public class AliSogouApiTests : IDisposable
    {
        private HttpListener listener;
        private readonly string aliHost = QuaveNor.Ali.Config.ApiFeedUrl, sogouHost = QuaveNor.Sogou.Config.apiBaseUrl, sogouToken = QuaveNor.Sogou.TokenLibrary.SgClientToken;
        private readonly ConfigEvents.AuthEvent<AuthVelsalix> huichuan = ConfigEvents.AuthHuichuan;

        public void Dispose()
        {
            QuaveNor.Ali.Config.ApiFeedUrl = aliHost;
            QuaveNor.Sogou.Config.apiBaseUrl = sogouHost;
            QuaveNor.Sogou.TokenLibrary.SgClientToken = sogouToken;
            ConfigEvents.AuthHuichuan = huichuan;
            listener?.Stop();
        }

        /// <summary>Serves one request on a free port with the answer built from its body; yields what it saw.</summary>
        private string Serve(Func<string, string> answer, out Task<(string method, string path, string body)> seen)
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            var l = listener = new HttpListener();
            l.Prefixes.Add("http://127.0.0.1:" + port + "/");
            l.Start();
            seen = Task.Run(() =>
            {
                var ctx = l.GetContext();
                string body;
                using (var r = new StreamReader(ctx.Request.InputStream, Encoding.UTF8)) body = r.ReadToEnd();
                var bytes = Encoding.UTF8.GetBytes(answer(body));
                ctx.Response.ContentLength64 = bytes.Length;
                ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
                ctx.Response.Close();
                return (ctx.Request.HttpMethod, ctx.Request.RawUrl, body);
            });
            return "http://127.0.0.1:" + port;
        }

        [Fact]
        public void AliFeed_ReportDownloadFile_PostsTheTaskWithTheAccountsHeader_AndSavesTheAnswer()
        {
            QuaveNor.Ali.Config.ApiFeedUrl = Serve(body => "task," + Regex.Match(body, "\"taskId\":(\\d+)").Groups[1].Value + "\n", out var seen);
            ConfigEvents.AuthHuichuan = (AuthType t, Auth a, out AuthVelsalix h) =>
            {
                h = new AuthVelsalix { AccountId = a.AccountId, UserName = "user-7", Password = "pw", Token = "tok-7", Source = "app" };
                return AuthStatus.Normal;
            };
            string save = Path.Combine(Path.GetTempPath(), "ali-" + Guid.NewGuid().ToString("N"), "report.csv");

            var state = QuaveNor.Ali.Feed.Report.DownloadFile.DownFile(new Prilarix.Common.Progress("download"), new Auth { AccountId = 7 },
                new QuaveNor.Ali.Feed.Report.FileRequest { taskId = 555, adReport = true }, save);

            var req = seen.Result;
            Assert.Equal("POST", req.method);
            Assert.Equal("/openapi/feed/report/downloadFile", req.path);
            Assert.Contains("\"header\":{\"username\":\"user-7\",\"password\":\"pw\",\"token\":\"tok-7\"}", req.body);
            Assert.Contains("\"body\":{\"taskId\":555,\"adReport\":true}", req.body);
            Assert.Equal(Prilarix.Common.ProgressState.Success, state);
            Assert.Equal("task,555\n", File.ReadAllText(save));
            Directory.Delete(Path.GetDirectoryName(save), true);
        }

        /// <summary>
        /// An SG client account: its header carries the client token setting. (The Token_XL form signs with
        /// the hidden string table, which is absent, so that header can't be made here.)
        /// </summary>
        private static QuaveNor.Sogou.AuthHeader SogouAccount()
        {
            QuaveNor.Sogou.TokenLibrary.SgClientToken = "sg-token";
            return new QuaveNor.Sogou.AuthHeader(9, "user-9", "pw-9", QuaveNor.Sogou.ETokenType.Token_SG_Client);
        }

        [Fact]
        public void Sogou_GetCpcPlanByCpcPlanId_PostsTheIdsWithTheAccountHeader_AndParsesThePlans()
        {
            QuaveNor.Sogou.Config.apiBaseUrl = Serve(body => "{\"status\":0,\"data\":{\"cpcPlanTypes\":[{\"cpcPlanId\":" +
                Regex.Match(body, "\"cpcPlanIds\":\\[(\\d+)").Groups[1].Value + ",\"cpcPlanName\":\"spring\",\"budget\":80.5}]}}", out var seen) + "/";

            var result = new QuaveNor.Sogou.Api.CpcPlanService().getCpcPlanByCpcPlanId(SogouAccount(),
                new QuaveNor.Sogou.Api.CpcPlanService.getCpcPlanByCpcPlanIdRequest { cpcPlanIds = new[] { 501L } });

            var req = seen.Result;
            Assert.Equal("POST", req.method);
            Assert.Equal("/CpcPlanService", req.path);
            Assert.Contains("\"username\":\"user-9\"", req.body);
            Assert.Contains("\"password\":\"pw-9\"", req.body);
            Assert.Contains("\"token\":\"sg-token\"", req.body);
            Assert.Contains("\"adType\":1", req.body);
            Assert.Contains("\"body\":{\"cpcPlanIds\":[501]}", req.body);
            Assert.Equal(QuaveNor.Sogou.ResultStatus.Success, result.status);
            var plan = Assert.Single(result.data.cpcPlanTypes);
            Assert.Equal(501, plan.cpcPlanId);
            Assert.Equal("spring", plan.cpcPlanName);
        }

        [Fact]
        public void Sogou_UpdateCpcPlan_PostsThePlan_AndAFailureKeepsTheServersCode()
        {
            QuaveNor.Sogou.Config.apiBaseUrl = Serve(body => "{\"status\":2,\"failures\":[{\"code\":6001,\"message\":\"bad budget\",\"position\":\"" +
                Regex.Match(body, "\"cpcPlanId\":(\\d+)").Groups[1].Value + "\"}]}", out var seen) + "/";

            var result = new QuaveNor.Sogou.Api.CpcPlanService().updateCpcPlan(SogouAccount(), new QuaveNor.Sogou.Api.CpcPlanService.updateCpcPlanRequest
            {
                cpcPlanTypes = new[] { new QuaveNor.Sogou.Api.CpcPlanService.cpcPlanType { cpcPlanId = 501, budget = 80.5, pause = true } }
            });

            var req = seen.Result;
            Assert.Equal("/CpcPlanService", req.path);
            Assert.Contains("\"cpcPlanTypes\":[{\"cpcPlanId\":501,", req.body);
            Assert.Contains("\"budget\":80.5", req.body);
            Assert.Contains("\"pause\":true", req.body);
            Assert.Equal(QuaveNor.Sogou.ResultStatus.Fail, result.status);
            Assert.Equal(6001, Assert.Single(result.failures).code);
            Assert.Equal("501", result.failures[0].position);
        }
    }
}
