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
    /// 008's Toutiao Material over part 002's tools API: one query as the screens call it, against a
    /// stand-in server on 127.0.0.1 that the Toutiao API host setting points at.
    /// </summary>
    public class ToutiaoMaterialTests : IDisposable
    {
        private readonly string host = QuaveNor.Toutiao.Config.ApiHost;
        private V4Start start;
        private HttpListener listener;

        public void Dispose()
        {
            listener?.Close();
            QuaveNor.Toutiao.Config.ApiHost = host;
            start?.Dispose();
        }

        // The account's token goes out in the header, the account id and keyword in the query, and the
        // packages that come back are read into the model.
        [Fact]
        public void ProceduralPackages_AreAskedForTheAccount_AndReadIntoTheModel()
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
                var req = ctx.Request.RawUrl + " " + ctx.Request.Headers["Access-Token"];
                var bytes = Encoding.UTF8.GetBytes("{\"code\":0,\"message\":\"OK\",\"data\":{\"list\":[{\"id\":7,\"name\":\"pkg-a\",\"create_time\":\"2024-01-02 03:04:05\",\"status\":1}],\"page_info\":{\"page\":1,\"total_number\":1}}}");
                ctx.Response.ContentLength64 = bytes.Length;
                ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
                ctx.Response.Close();
                return req;
            });
            QuaveNor.Toutiao.Config.ApiHost = "http://127.0.0.1:" + port + "/open_api/";
            // 065 App.OnStartup's V4 start; the account handler kept the account's token.
            start = V4Start.Run();
            V4Start.SignIn(QuaveNor.EPlatform.TouTiao, 42, "tok42");

            var r = QuaveNor.Toutiao.Material.ListToolsProceduralPackage(42, new QuaveNor.Model.ToolsProceduralPackage { AccountId = 42, Keyword = "game" });

            var sent = Uri.UnescapeDataString(seen.Result);
            Assert.Contains("advertiser_id=42", sent);
            Assert.Contains("keyword=game", sent);
            Assert.EndsWith(" tok42", sent);
            Assert.Equal(QuaveNor.EStatus.Success, r.Status);
            Assert.Equal(7L, r.Datas[0].Id);
            Assert.Equal("pkg-a", r.Datas[0].Name);
        }

        // An estimate that leaves a list unset (no age limit, ...) is built without it.
        [Fact]
        public void EstimateAudience_UnsetListsAreLeftOut()
        {
            var req = QuaveNor.Toutiao.Adapter.AdapterMaterial.AdapterToolsEstimateAudience.ToReq(new QuaveNor.Model.ToolsEstimateAudience { AccountId = 42, Age = new System.Collections.Generic.List<string> { "AGE_BETWEEN_18_23" } });

            Assert.Equal(new[] { "AGE_BETWEEN_18_23" }, req.age);
            Assert.Null(req.carrier);
        }

        // The location type goes out as the location type named.
        [Fact]
        public void EstimateAudience_SendsTheLocationType()
        {
            var req = QuaveNor.Toutiao.Adapter.AdapterMaterial.AdapterToolsEstimateAudience.ToReq(new QuaveNor.Model.ToolsEstimateAudience { AccountId = 42, LocationType = "CURRENT" });

            Assert.Equal("CURRENT", req.location_type);
        }
    }
}
