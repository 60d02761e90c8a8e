using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using Xunit;

namespace Prilarix.Tests
{
    /// <summary>
    /// The platform API client parts (042 Baidu feed) against a stand-in server on 127.0.0.1: the address
    /// setting QuaveNor.Baidu.Feed.Config.ApiHost points at the stand-in, which answers from what it receives.
    /// </summary>
    public class PlatformClientPartsTests
    {
        [Fact]
        public void BaiduFeed_TraceUrl_PostsToTheHostRelativePath_AndParsesThePages()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            var listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            string host = QuaveNor.Baidu.Feed.Config.ApiHost;
            try
            {
                var seen = Task.Run(() =>
                {
                    var ctx = listener.GetContext();
                    string body;
                    using (var r = new StreamReader(ctx.Request.InputStream, Encoding.UTF8)) body = r.ReadToEnd();
                    string name = body.Contains("\"showType\":2") ? "page-2" : "none";
                    var bytes = Encoding.UTF8.GetBytes("{\"header\":{\"desc\":\"OK\"},\"body\":{\"data\":[{\"pageId\":7,\"pageName\":\"" + name + "\"}]}}");
                    ctx.Response.ContentLength64 = bytes.Length;
                    ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
                    ctx.Response.Close();
                    return (ctx.Request.HttpMethod, ctx.Request.Url.AbsolutePath, body);
                });
                QuaveNor.Baidu.Feed.Config.ApiHost = "http://127.0.0.1:" + port + "/json/feed/v1/";

                var result = new QuaveNor.Baidu.Feed.Api.TraceUrlService().getPromotionUrls(
                    new QuaveNor.Baidu.Feed.AuthHeader { Username = "u-1", Password = "p", Token = "t" },
                    new QuaveNor.Baidu.Feed.Api.TraceUrlService.GetBribevikSiteRequest { showType = 2 });

                var req = seen.Result;
                Assert.Equal("POST", req.HttpMethod);
                Assert.Equal("/json/feed/v1/TraceUrlService/getPromotionUrls", req.AbsolutePath);
                Assert.Contains("\"username\":\"u-1\"", req.body);
                Assert.Equal(QuaveNor.Baidu.Feed.ResultStatus.Success, result.status);
                Assert.Equal("page-2", result.FirstData().pageName);
                Assert.Equal(7L, result.FirstData().pageId);
            }
            finally
            {
                QuaveNor.Baidu.Feed.Config.ApiHost = host;
                listener.Stop();
            }
        }
    }
}
