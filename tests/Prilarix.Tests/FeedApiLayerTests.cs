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
    /// Feed API layers (Toutiao 002, Kuaishou 044): one query and one update or upload
    /// each, through the platform's own service class as the program calls it, against a stand-in
    /// server on 127.0.0.1 that the API host setting points at. (The Lanmenia client of 006 takes
    /// its HTTP method and content type from the hidden string table, so no call of it reaches a
    /// server here.)
    /// </summary>
    public class FeedApiLayerTests : IDisposable
    {
        private readonly List<HttpListener> listeners = new List<HttpListener>();
        private readonly string toutiaoHost = QuaveNor.Toutiao.Config.ApiHost;
        private readonly string kuaishouHost = QuaveNor.Kuaishou.Config.ApiHost;

        public void Dispose()
        {
            foreach (var l in listeners) l.Close();
            QuaveNor.Toutiao.Config.ApiHost = toutiaoHost;
            QuaveNor.Kuaishou.Config.ApiHost = kuaishouHost;
        }

        private sealed class Seen
        {
            public string Method, PathAndQuery, Body, ContentType;
            public WebHeaderCollection Headers = new WebHeaderCollection();
        }

        /// <summary>
        /// Serves one request on a free port, answering with what <paramref name="answer"/> builds
        /// from it; returns the address ("http://127.0.0.1:port") and what the server saw.
        /// </summary>
        private string Serve(Func<Seen, string> answer, out Task<Seen> seen)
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
                var s = new Seen { Method = ctx.Request.HttpMethod, PathAndQuery = ctx.Request.RawUrl, ContentType = ctx.Request.ContentType };
                foreach (string k in ctx.Request.Headers.AllKeys) s.Headers[k] = ctx.Request.Headers[k];
                using (var r = new StreamReader(ctx.Request.InputStream, Encoding.UTF8)) s.Body = r.ReadToEnd();
                var bytes = Encoding.UTF8.GetBytes(answer(s));
                ctx.Response.ContentLength64 = bytes.Length;
                ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
                ctx.Response.Close();
                return s;
            });
            return "http://127.0.0.1:" + port;
        }

        [Fact]
        public void Toutiao_AdvertiserInfo_IsAGetWithTheIdsAsJson_AndReadsTheAccounts()
        {
            QuaveNor.Toutiao.Config.ApiHost = Serve(s => "{\"code\":0,\"message\":\"OK\",\"data\":[{\"id\":42,\"name\":\"acc-" + s.Headers["Access-Token"] + "\"}]}", out var seen) + "/open_api/";

            var r = new QuaveNor.Toutiao.Api.AdvertiserService().info(new QuaveNor.Toutiao.AuthHeader(42, "tok"), null);

            var req = seen.Result;
            Assert.Equal("GET", req.Method);
            // No ids given: the header's account is asked for.
            Assert.Equal("/open_api/2/advertiser/info/?advertiser_ids=[42]", Uri.UnescapeDataString(req.PathAndQuery));
            Assert.Equal(QuaveNor.Toutiao.ResultStatus.Success, r.status);
            Assert.Equal("acc-tok", r.data[0].name);
        }

        [Fact]
        public void Toutiao_BudgetUpdate_PostsTheRequestAsJson_AndAFailingCodeIsNotSuccess()
        {
            QuaveNor.Toutiao.Config.ApiHost = Serve(s => "{\"code\":40002,\"message\":\"budget too low\"}", out var seen) + "/open_api/";

            var r = new QuaveNor.Toutiao.Api.AdvertiserService().budget_update(new QuaveNor.Toutiao.AuthHeader(42, "tok"),
                new QuaveNor.Toutiao.Api.AdvertiserService.BudgetUpdateReq { advertiser_id = 42, budget_mode = "BUDGET_MODE_DAY", budget = 300 });

            var req = seen.Result;
            Assert.Equal("POST", req.Method);
            Assert.Equal("/open_api/2/advertiser/budget/update/", req.PathAndQuery);
            Assert.Contains("\"budget_mode\":\"BUDGET_MODE_DAY\"", req.Body);
            Assert.Contains("\"advertiser_id\":42", req.Body);
            Assert.NotEqual(QuaveNor.Toutiao.ResultStatus.Success, r.status);
            Assert.Equal(40002, r.code);
        }

        [Fact]
        public void Toutiao_DataSourceRead_ReadsTheDefaultAudienceWithItsLongIdAndTokenSource()
        {
            QuaveNor.Toutiao.Config.ApiHost = Serve(s => "{\"code\":0,\"message\":\"OK\",\"data\":{\"data_list\":[{\"name\":\"ds\",\"data_source_id\":\"ds-abc\","
                + "\"default_audience\":{\"advertiser_id\":42,\"custom_audience_id\":3000000001,\"name\":\"aud\",\"data_source_id\":\"ds-abc\"}}]}}", out var seen) + "/open_api/";

            var r = new QuaveNor.Toutiao.Api.DmpService().data_source_read(new QuaveNor.Toutiao.AuthHeader(42, "tok"),
                new QuaveNor.Toutiao.Api.DmpService.DmpDataSourceReadReq { advertiser_id = 42, data_source_id_list = new List<string> { "ds-abc" } });

            Assert.Equal("GET", seen.Result.Method);
            Assert.Equal(QuaveNor.Toutiao.ResultStatus.Success, r.status);
            var audience = r.data.data_list[0].default_audience;
            Assert.Equal(3000000001L, audience.custom_audience_id);
            Assert.Equal("ds-abc", audience.data_source_id);
        }

        [Fact]
        public void Toutiao_ProceduralCreativeUpdate_PostsToTheUpdatePath_NotTheCreatePath()
        {
            QuaveNor.Toutiao.Config.ApiHost = Serve(s => "{\"code\":0,\"message\":\"OK\",\"data\":{}}", out var seen) + "/open_api/";

            new QuaveNor.Toutiao.Api.CreativeService().procedural_creative_update(new QuaveNor.Toutiao.AuthHeader(42, "tok"),
                new QuaveNor.Toutiao.Api.CreativeService.CreativeCustomCreateV2Req { advertiser_id = 42, ad_id = 7 });

            var req = seen.Result;
            Assert.Equal("POST", req.Method);
            Assert.Equal("/open_api/2/creative/procedural/update/", req.PathAndQuery);
            Assert.Contains("\"ad_id\":7", req.Body);
        }

        [Fact]
        public void Toutiao_ClueGet_ReadsThePlanNameAsText()
        {
            QuaveNor.Toutiao.Config.ApiHost = Serve(s => "{\"code\":0,\"message\":\"OK\",\"data\":{\"list\":[{\"clue_id\":\"c-1\",\"ad_id\":\"7\",\"ad_name\":\"spring plan\"}]}}", out var seen) + "/open_api/";

            var r = new QuaveNor.Toutiao.Api.ToolsService().tools_clue_get(new QuaveNor.Toutiao.AuthHeader(42, "tok"),
                new QuaveNor.Toutiao.Api.ToolsService.ToolsClueGetReq { advertiser_ids = new List<string> { "42" } });

            Assert.Equal(QuaveNor.Toutiao.ResultStatus.Success, r.status);
            Assert.Equal("c-1", r.data.list[0].clue_id);
            Assert.Equal<object>("spring plan", r.data.list[0].ad_name);
        }

        [Fact]
        public void Kuaishou_GetVideo_PostsTheIdsWithTheTokenHeader_AndReadsTheVideos()
        {
            QuaveNor.Kuaishou.Config.ApiHost = Serve(s => "{\"code\":0,\"message\":\"OK\",\"data\":[{\"photo_id\":\"p1\",\"width\":720,\"status\":1}]}", out var seen);
            var header = new QuaveNor.Kuaishou.AuthHeader { accountId = 9, accessToken = "ks-tok" };

            var r = new QuaveNor.Kuaishou.API.FileService().getVideo(header, new QuaveNor.Kuaishou.API.FileService.getVideoRequest { advertiser_id = 9, photo_ids = new[] { "p1" } });

            var req = seen.Result;
            Assert.Equal("POST", req.Method);
            Assert.EndsWith("/adfile/video/get", req.PathAndQuery);
            Assert.StartsWith("/v1/", req.PathAndQuery);
            Assert.Equal("ks-tok", req.Headers["Access-Token"]);
            Assert.Contains("\"photo_ids\":[\"p1\"]", req.Body);
            Assert.Equal(QuaveNor.Kuaishou.ResultStatus.Success, r.status);
            Assert.Equal(720, r.data[0].width);
        }

        [Fact]
        public void Kuaishou_AppUpdate_SendsTheAppIdOfTheAppToChange()
        {
            QuaveNor.Kuaishou.Config.ApiHost = Serve(s => "{\"code\":0,\"data\":{\"app_id\":31}}", out var seen);
            var header = new QuaveNor.Kuaishou.AuthHeader { accountId = 9, accessToken = "ks-tok" };

            var r = new QuaveNor.Kuaishou.API.FileService().appUpdate(header, new QuaveNor.Kuaishou.API.FileService.appUpdateRequest { advertiser_id = 9, app_id = 31, app_name = "shop" });

            var req = seen.Result;
            Assert.EndsWith("/adfile/application/update", req.PathAndQuery);
            Assert.Contains("name=\"app_id\"\r\n\r\n31", req.Body);
            Assert.Equal(31, r.data.app_id);
        }

        [Fact]
        public void Kuaishou_ImageUpload_SendsTheFileAsMultipart_AndReadsTheImage()
        {
            string file = Path.GetTempFileName();
            File.WriteAllBytes(file, new byte[] { 0x89, 0x50, 0x4E, 0x47 });
            try
            {
                QuaveNor.Kuaishou.Config.ApiHost = Serve(s => "{\"code\":0,\"data\":{\"image_token\":\"it-1\",\"width\":64}}", out var seen);
                var header = new QuaveNor.Kuaishou.AuthHeader { accountId = 9, accessToken = "ks-tok" };

                var r = new QuaveNor.Kuaishou.API.FileService().imageUpload(header, new QuaveNor.Kuaishou.API.FileService.imageUploadRequest { advertiser_id = 9, file = file });

                var req = seen.Result;
                Assert.Equal("POST", req.Method);
                Assert.EndsWith("/adfile/image/upload", req.PathAndQuery);
                Assert.StartsWith("multipart/form-data", req.ContentType);
                Assert.Equal("ks-tok", req.Headers["Access-Token"]);
                Assert.Contains("name=\"advertiser_id\"", req.Body);
                Assert.Contains("name=\"file\"", req.Body);
                Assert.Equal(QuaveNor.Kuaishou.ResultStatus.Success, r.status);
                Assert.Equal("it-1", r.data.image_token);
            }
            finally
            {
                File.Delete(file);
            }
        }
    }
}
