using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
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

        // A batch delete whose boxes belong to two accounts (the editors' delete of a mixed selection):
        // each account's call carries only its own ids, for plans, groups and creatives alike.
        [Fact]
        public void BatchDelete_OfTwoAccounts_SendsEachAccountOnlyItsOwnIds()
        {
            V4Start.SignIn(QuaveNor.EPlatform.Baidu, 43, "tok", "user-2", "pw");
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            var bodies = new List<string>();
            Task.Run(() =>
            {
                while (listener.IsListening)
                {
                    HttpListenerContext ctx;
                    try { ctx = listener.GetContext(); } catch { return; }
                    using (var r = new StreamReader(ctx.Request.InputStream, Encoding.UTF8)) lock (bodies) bodies.Add(r.ReadToEnd());
                    var bytes = Encoding.UTF8.GetBytes("{\"header\":{\"desc\":\"success\",\"status\":0},\"body\":{\"data\":[]}}");
                    ctx.Response.ContentLength64 = bytes.Length;
                    ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
                    ctx.Response.Close();
                }
            });
            QuaveNor.Baidu.Config.Server = "127.0.0.1:" + port;
            Func<QuaveNor.Box<QuaveNor.Model.DeleteItem>[]> boxes = () => new[]
            {
                new QuaveNor.Box<QuaveNor.Model.DeleteItem> { Plat = Prilarix.Common.EPlatform.Baidu, AccountId = 42, Data = new QuaveNor.Model.DeleteItem { id = 7001 } },
                new QuaveNor.Box<QuaveNor.Model.DeleteItem> { Plat = Prilarix.Common.EPlatform.Baidu, AccountId = 43, Data = new QuaveNor.Model.DeleteItem { id = 8002 } },
            };

            // The local copies' deletes are not this test's.
            var methods = QuaveNor.DataManager.Methods;
            var planDelete = methods.PlanInfo_DeleteArrayEvent;
            var groupDelete = methods.GroupInfo_DeleteArrayEvent;
            var ideaDelete = methods.IdeaInfo_DeleteArrayEvent;
            methods.PlanInfo_DeleteArrayEvent = (a, d) => 0;
            methods.GroupInfo_DeleteArrayEvent = (a, d) => 0;
            methods.IdeaInfo_DeleteArrayEvent = (a, d) => 0;
            try
            {
                QuaveNor.Plan.Delete(boxes());
                QuaveNor.Group.Delete(boxes());
                QuaveNor.Idea.Delete(boxes());
            }
            finally
            {
                methods.PlanInfo_DeleteArrayEvent = planDelete;
                methods.GroupInfo_DeleteArrayEvent = groupDelete;
                methods.IdeaInfo_DeleteArrayEvent = ideaDelete;
            }

            lock (bodies)
            {
                Assert.Equal(6, bodies.Count);
                foreach (var body in bodies)
                {
                    bool first = body.Contains("user-1");
                    Assert.NotEqual(first, body.Contains("user-2"));
                    Assert.Equal(first, body.Contains("7001"));
                    Assert.Equal(!first, body.Contains("8002"));
                }
            }
        }

        // Ids asked in chunks of 100 (QuaveNor.OperManager, as the downloads read records by id): a chunk
        // that finds fewer records than ids, or none, goes on to the next chunk, and no chunk is sent twice.
        [Fact]
        public void IdChunks_WithMissingRecords_AskEveryIdOnce()
        {
            var ids = Enumerable.Range(1, 250).Select(i => (long)i).ToArray();
            var sent = new List<long>();
            var byLimit = QuaveNor.OperManager.GetByLimit(chunk =>
            {
                sent.AddRange(chunk);
                return new QuaveNor.ReturnArray<QuaveNor.Model.DeleteReturnItem>
                {
                    Status = QuaveNor.EStatus.Success,
                    Datas = chunk.Where(i => i % 10 != 0).Select(i => new QuaveNor.Model.DeleteReturnItem { id = i }).ToArray(),
                };
            }, ids, 100);
            Assert.Equal(ids, sent);
            Assert.Equal(225, byLimit.Datas.Length);

            sent.Clear();
            var byPage = QuaveNor.OperManager.GetByPage(chunk =>
            {
                sent.AddRange(chunk);
                return chunk.Where(i => i > 100).ToArray();
            }, ids, 100).ToArray();
            Assert.Equal(ids, sent);
            Assert.Equal(150, byPage.Length);
        }

        // A plan edit of ids some of which are bound to targeting packages (QuaveNor.OperManager.CheckIgnore,
        // as the Lanmenia feed's plan edits call it): only the others are sent, a failure of the call comes
        // back at its place in the input, and with none left nothing is sent.
        [Fact]
        public void CheckIgnore_SendsOnlyTheUnboundIds()
        {
            var relations = new Dictionary<long, List<long>> { [11] = new List<long> { 0 }, [12] = new List<long> { 5 }, [13] = new List<long>() };
            var calls = new List<long[]>();
            Func<long[], QuaveNor.ReturnArray<QuaveNor.Model.DeleteReturnItem>> post = edits =>
            {
                calls.Add(edits);
                return new QuaveNor.ReturnArray<QuaveNor.Model.DeleteReturnItem>
                {
                    Status = QuaveNor.EStatus.PartFail,
                    Datas = new[] { new QuaveNor.Model.DeleteReturnItem { id = edits[0] } },
                    Fails = new[] { new QuaveNor.Fail { Code = 1, Postion = 1 } },
                };
            };
            List<QuaveNor.Fail> fails = null;

            var r = QuaveNor.OperManager.CheckIgnore(new QuaveNor.Auth(), new long[] { 11, 12, 13 }, post, ref fails, relations);

            Assert.Equal(new long[] { 11, 13 }, Assert.Single(calls));
            Assert.Equal(2, Assert.Single(r.Fails).Postion);
            Assert.Equal(1, Assert.Single(fails).Postion);

            QuaveNor.OperManager.CheckIgnore(new QuaveNor.Auth(), new long[] { 12 }, post, ref fails, relations);
            Assert.Single(calls);
        }
    }
}
