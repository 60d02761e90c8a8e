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
    /// The platform API clients against a stand-in server on 127.0.0.1: each test points
    /// the client's address setting at the stand-in, makes one call as the program makes it, and
    /// checks the request the service builds and the result it parses.
    /// </summary>
    public class PlatformApiTests : IDisposable
    {
        // Stopped once the test has read its answer: stopping inside the serving task could cut the reply short.
        private readonly List<HttpListener> listeners = new List<HttpListener>();

        public void Dispose()
        {
            foreach (var l in listeners) l.Stop();
        }

        /// <summary>What the stand-in server saw of one request.</summary>
        private sealed class Seen
        {
            public string Method, Path, Body;
            public WebHeaderCollection Headers = new WebHeaderCollection();
        }

        /// <summary>
        /// Serves one request on a free port and answers with what <paramref name="answer"/> builds
        /// from the request; returns the base address and the task that yields what it saw.
        /// </summary>
        private string Serve(Func<Seen, (IDictionary<string, string> headers, string body)> answer, out Task<Seen> seen, Func<string, byte[]> encode = null)
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            string prefix = "http://127.0.0.1:" + port + "/";
            var listener = new HttpListener();
            listener.Prefixes.Add(prefix);
            listener.Start();
            listeners.Add(listener);
            seen = Task.Run(() =>
            {
                var ctx = listener.GetContext();
                var s = new Seen { Method = ctx.Request.HttpMethod, Path = ctx.Request.RawUrl };
                foreach (string k in ctx.Request.Headers.AllKeys) s.Headers[k] = ctx.Request.Headers[k];
                using (var r = new StreamReader(ctx.Request.InputStream, Encoding.UTF8)) s.Body = r.ReadToEnd();
                var (headers, body) = answer(s);
                foreach (var h in headers) ctx.Response.Headers[h.Key] = h.Value;
                var bytes = (encode ?? Encoding.UTF8.GetBytes)(body);
                ctx.Response.ContentLength64 = bytes.Length;
                ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
                ctx.Response.Close();
                return s;
            });
            return prefix.TrimEnd('/');
        }

        [Fact]
        public void Qh360_AccountGetInfo_SendsKeyAndTokenHeaders_AndParsesTheAccount()
        {
            string host = QuaveNor.QH360.Config.ApiHost, key = QuaveNor.QH360.Config.ApiKey;
            try
            {
                QuaveNor.QH360.Config.ApiHost = Serve(s => (
                    new Dictionary<string, string> { { "rm_code", "10000" }, { "rm_quota_cost", "1" }, { "rm_quota_remain", "99" } },
                    "{\"uid\":12,\"userName\":\"" + s.Headers["RequestApiToken"] + "\"}"), out var seen);
                QuaveNor.QH360.Config.ApiKey = "key-1";
                var header = new QuaveNor.QH360.AuthHeader { accessToken = "token-7", accountId = 7 };

                var result = new QuaveNor.QH360.Api.AccountService().getInfo(header);

                var req = seen.Result;
                Assert.Equal("POST", req.Method);
                Assert.EndsWith("/account/getInfo", req.Path);
                Assert.StartsWith("/api/client/", req.Path);
                Assert.Equal("key-1", req.Headers["RequestApiKey"]);
                Assert.Equal("token-7", req.Headers["RequestApiToken"]);
                Assert.Equal(QuaveNor.QH360.ResultStatus.Success, result.status);
                Assert.Equal(10000, result.resultCode);
                Assert.Equal(99, result.quotaRemain);
                Assert.Equal(12, result.body.uid);
                Assert.Equal("token-7", result.body.userName);
            }
            finally
            {
                QuaveNor.QH360.Config.ApiHost = host;
                QuaveNor.QH360.Config.ApiKey = key;
            }
        }

        [Fact]
        public void Qh360_AnswerWithoutSuccessCode_IsFail()
        {
            string host = QuaveNor.QH360.Config.ApiHost;
            try
            {
                QuaveNor.QH360.Config.ApiHost = Serve(s => (new Dictionary<string, string> { { "rm_code", "20001" } }, "{\"uid\":1}"), out var seen);
                var result = new QuaveNor.QH360.Api.AccountService().getInfo(new QuaveNor.QH360.AuthHeader { accessToken = "t" });
                seen.Wait();
                Assert.Equal(QuaveNor.QH360.ResultStatus.Fail, result.status);
            }
            finally
            {
                QuaveNor.QH360.Config.ApiHost = host;
            }
        }

        [Fact]
        public void Qh360_CampaignUpdate_PostsTheFieldsAndParsesTheUpdatedId()
        {
            string host = QuaveNor.QH360.Config.ApiHost;
            try
            {
                QuaveNor.QH360.Config.ApiHost = Serve(s => (
                    new Dictionary<string, string> { { "rm_code", "10000" } },
                    "{\"id\":" + System.Text.RegularExpressions.Regex.Match(s.Body, "\"id\":\"(\\d+)").Groups[1].Value + "}"), out var seen);
                var service = new QuaveNor.QH360.Api.CampaignService();

                var result = service.update(new QuaveNor.QH360.AuthHeader { accessToken = "t" },
                    new QuaveNor.QH360.Api.CampaignService.campaignUpdateRequest { id = 5071, name = "spring sale" });

                var req = seen.Result;
                Assert.Equal("POST", req.Method);
                Assert.EndsWith("/campaign/update", req.Path);
                Assert.Contains("\"id\":\"5071", req.Body);
                Assert.Contains("\"name\":\"spring+sale", req.Body);
                Assert.Equal(QuaveNor.QH360.ResultStatus.Success, result.status);
                Assert.Equal(5071, result.body.id);
                // The fields go out as one JSON object.
                var sent = Newtonsoft.Json.Linq.JObject.Parse(req.Body);
                Assert.Equal("5071", (string)sent["id"]);
                Assert.Equal("spring+sale", (string)sent["name"]);
            }
            finally
            {
                QuaveNor.QH360.Config.ApiHost = host;
            }
        }

        [Fact]
        public void Qh360_KeywordAdd_PostsTheKeywordsToTheKeywordRoute_AndParsesTheNewIds()
        {
            string host = QuaveNor.QH360.Config.ApiHost;
            try
            {
                QuaveNor.QH360.Config.ApiHost = Serve(s => (new Dictionary<string, string> { { "rm_code", "10000" } },
                    "{\"keywordIdList\":[901]}"), out var seen);

                var result = new QuaveNor.QH360.Api.KeywordService().add(new QuaveNor.QH360.AuthHeader { accessToken = "t" },
                    new[] { new QuaveNor.QH360.Api.KeywordService.keywordAddInfo { groupId = 3301, word = "spring sale", price = 1.5 } });

                var req = seen.Result;
                Assert.Equal("POST", req.Method);
                Assert.EndsWith("/keyword/add", req.Path);
                Assert.Contains("3301", req.Body);
                Assert.Contains("spring", req.Body);
                Assert.Equal(QuaveNor.QH360.ResultStatus.Success, result.status);
                Assert.Equal(901, result.body.keywordIdList[0]);
            }
            finally
            {
                QuaveNor.QH360.Config.ApiHost = host;
            }
        }

        [Fact]
        public void Baidu_AddWord_PostsTheKeywordsToItsCommand_AndParsesTheAddedKeyword()
        {
            string server = QuaveNor.Baidu.Config.Server;
            try
            {
                QuaveNor.Baidu.Config.Server = Serve(s => (new Dictionary<string, string>(),
                    "{\"header\":{\"desc\":\"success\",\"status\":0},\"body\":{\"data\":[{\"keywordId\":555,\"adgroupId\":77,\"keyword\":\"spring sale\"}]}}"),
                    out var seen).Substring("http://".Length);
                var header = new QuaveNor.Baidu.AuthHeader { Username = "user-1", Password = "pw", Token = "tok" };

                var result = new QuaveNor.Baidu.Api.KeywordService().addWord(header,
                    new[] { new QuaveNor.Baidu.Api.KeywordService.KeywordType { adgroupId = 77, keyword = "spring sale", price = 1.2 } });

                var req = seen.Result;
                Assert.Equal("POST", req.Method);
                Assert.Equal("/sdk/?command=addWord", req.Path);
                Assert.Contains("\"username\":\"user-1\"", req.Body);
                Assert.Contains("\"keyword\":\"spring sale\"", req.Body);
                Assert.Equal(QuaveNor.Baidu.ResultStatus.Success, result.status);
                Assert.Equal(555, result.FirstData().keywordId);
            }
            finally
            {
                QuaveNor.Baidu.Config.Server = server;
            }
        }

        [Fact]
        public void Baidu_Request_CarriesTheHeadersTargetAccount()
        {
            string server = QuaveNor.Baidu.Config.Server;
            try
            {
                QuaveNor.Baidu.Config.Server = Serve(s => (new Dictionary<string, string>(),
                    "{\"header\":{\"desc\":\"success\",\"status\":0},\"body\":{\"data\":[{\"keywordId\":556,\"adgroupId\":77,\"keyword\":\"summer sale\"}]}}"),
                    out var seen).Substring("http://".Length);
                // A manager account acting for one of its accounts: the header names that account as its target.
                var header = new QuaveNor.Baidu.AuthHeader { Username = "mcc-1", Password = "pw", Token = "tok", Target = "sub-1" };

                new QuaveNor.Baidu.Api.KeywordService().addWord(header,
                    new[] { new QuaveNor.Baidu.Api.KeywordService.KeywordType { adgroupId = 77, keyword = "summer sale", price = 1.2 } });

                Assert.Contains("\"target\":\"sub-1\"", seen.Result.Body);
            }
            finally
            {
                QuaveNor.Baidu.Config.Server = server;
            }
        }

        [Fact]
        public void Baidu_KRCustom_PostsToTheKRServiceRoute_AndAFailedAnswerIsFail()
        {
            string server = QuaveNor.Baidu.Config.Server;
            try
            {
                QuaveNor.Baidu.Config.Server = Serve(s => (new Dictionary<string, string>(),
                    "{\"header\":{\"desc\":\"failed\",\"failures\":[{\"code\":901,\"message\":\"no words\"}]}}"),
                    out var seen).Substring("http://".Length);

                var result = new QuaveNor.Baidu.Api.KRService().getKRCustom(new QuaveNor.Baidu.AuthHeader { Username = "u", Token = "t" },
                    new QuaveNor.Baidu.Api.KRService.getKRCustomRequest { id = 12 });

                Assert.Equal("/sdk/?command=KRService/getKRCustom", seen.Result.Path);
                Assert.Equal(QuaveNor.Baidu.ResultStatus.Fail, result.status);
                Assert.Equal(901, result.header.failures[0].code);
            }
            finally
            {
                QuaveNor.Baidu.Config.Server = server;
            }
        }

        /// <summary>The Velsalix API answers gzip-compressed JSON.</summary>
        private static byte[] Gzip(string text)
        {
            using (var ms = new MemoryStream())
            {
                using (var gz = new System.IO.Compression.GZipStream(ms, System.IO.Compression.CompressionMode.Compress))
                {
                    var b = Encoding.UTF8.GetBytes(text);
                    gz.Write(b, 0, b.Length);
                }
                return ms.ToArray();
            }
        }

        [Fact]
        public void Velsalix_GetAccountInfo_PostsTheSignedHeader_AndParsesTheAccount()
        {
            string host = QuaveNor.Velsalix.Config.ApiHost;
            try
            {
                QuaveNor.Velsalix.Config.ApiHost = Serve(s => (new Dictionary<string, string>(),
                    "{\"header\":{\"status\":0},\"body\":{\"accountInfoType\":{\"userId\":42,\"userName\":\"" +
                    System.Text.RegularExpressions.Regex.Match(s.Body, "\"token\":\"([^\"]*)").Groups[1].Value + "\",\"balance\":12.5}}}"),
                    out var seen, Gzip) + "/";
                var header = new QuaveNor.Velsalix.AuthHeader { AccountId = 9001, Token = "tok-9", Target = "acc-1" };

                var result = new QuaveNor.Velsalix.Api.AccountService().getAccountInfo(header);

                var req = seen.Result;
                Assert.Equal("POST", req.Method);
                Assert.Equal("/account/getAccountInfo", req.Path);
                Assert.Equal("msm-api/v1.0", req.Headers["X-Transport"]);
                Assert.Contains("\"target\":\"acc-1\"", req.Body);
                Assert.Contains("\"username\":\"" + QuaveNor.Velsalix.Config.DefaultClient.ClientID + "\"", req.Body);
                Assert.Contains("\"requestData\":[\"ACCOUNT_INFO_TYPE\"]", req.Body);
                Assert.Equal(QuaveNor.Velsalix.ResultStatus.Success, result.status);
                Assert.Equal(42, result.body.accountInfoType.userId);
                Assert.Equal("tok-9", result.body.accountInfoType.userName);
                Assert.Equal(12.5, result.body.accountInfoType.balance);
            }
            finally
            {
                QuaveNor.Velsalix.Config.ApiHost = host;
            }
        }

        [Fact]
        public void Velsalix_AddKeyword_PostsTheKeywordsToItsRoute_AndAFailureKeepsTheServersCode()
        {
            string host = QuaveNor.Velsalix.Config.ApiHost;
            try
            {
                QuaveNor.Velsalix.Config.ApiHost = Serve(s => (new Dictionary<string, string>(),
                    "{\"header\":{\"status\":2,\"failures\":[{\"code\":8001,\"content\":\"bad word\"}]}}"),
                    out var seen, Gzip) + "/";
                var header = new QuaveNor.Velsalix.AuthHeader { AccountId = 9002, Token = "tok-2" };

                var result = new QuaveNor.Velsalix.Api.KeywordService().addKeyword(header,
                    new[] { new QuaveNor.Velsalix.Api.KeywordService.KeywordType { adgroupId = 77, keyword = "spring sale" } });

                var req = seen.Result;
                Assert.Equal("/keyword/addKeyword", req.Path);
                Assert.Contains("\"adgroupId\":77", req.Body);
                Assert.Contains("spring sale", req.Body);
                Assert.Equal(QuaveNor.Velsalix.ResultStatus.Fail, result.status);
                Assert.Equal(8001, result.header.failures[0].code);
            }
            finally
            {
                QuaveNor.Velsalix.Config.ApiHost = host;
            }
        }
    }
}
