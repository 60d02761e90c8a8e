using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Prilarix.Common;
using QuaveNor.Toutiao.Api;
using AuthHeader = QuaveNor.Toutiao.AuthHeader;
using Config = QuaveNor.Toutiao.Config;
using Xunit;

namespace Prilarix.Tests
{
    /// <summary>
    /// Feed platforms: calls through the platforms' own service classes against a
    /// stand-in server on 127.0.0.1 (the API host setting points at it), and the report-file
    /// reading that the report download jobs rest on.
    /// </summary>
    public class FeedPlatformTests
    {
        const string AdReply = "{\"code\":0,\"message\":\"OK\",\"request_id\":\"r1\",\"data\":{\"list\":[{\"id\":7,\"name\":\"ad7\",\"advertiser_id\":42}],\"page_info\":{\"page\":1,\"page_size\":10,\"total_number\":1,\"total_page\":1}}}";

        [Fact]
        public void Toutiao_AdQuery_SendsTokenAndQuery_ReadsTheAds()
        {
            using (var server = new StandIn(req => req.Headers["Access-Token"] == "tok" ? AdReply : "{\"code\":40100,\"message\":\"no token\"}"))
            {
                Config.ApiHost = server.Url;
                var r = new AdService().get(new AuthHeader(42, "tok"), new AdService.AdGetReq { advertiser_id = 42, page = 1, page_size = 10 });

                var seen = server.Requests[0];
                Assert.Equal("GET", seen.Method);
                Assert.Equal("/2/ad/get/?advertiser_id=42&page=1&page_size=10", seen.PathAndQuery);
                Assert.Equal(QuaveNor.Toutiao.ResultStatus.Success, r.status);
                Assert.Equal("r1", r.request_id);
                Assert.Equal(7L, r.data.list[0].id);
                Assert.Equal(1, r.data.page_info.total_number);
            }
        }

        [Fact]
        public void Toutiao_AdQueryByName_SendsTheWholeFilter()
        {
            using (var server = new StandIn(req => AdReply))
            {
                Config.ApiHost = server.Url;
                new AdService().get(new AuthHeader(42, "tok"), new AdService.AdGetReq { advertiser_id = 42, filtering = new AdService.AdGetFilterItem { ad_name = "Spring & Summer" } });

                // The name's "&" stays inside the filtering value instead of starting a parameter.
                var query = server.Requests[0].PathAndQuery;
                var filtering = query.Substring(query.IndexOf("&filtering=") + "&filtering=".Length).Split('&')[0];
                Assert.Equal("{\"ad_name\":\"Spring & Summer\"}", Uri.UnescapeDataString(filtering));
            }
        }

        [Fact]
        public void Toutiao_RefusedToken_IsRenewedOnceThroughTheHostAndTheCallResent()
        {
            var asked = new List<string>();
            using (var server = new StandIn(req => req.Headers["Access-Token"] == "new" ? AdReply : "{\"code\":40102,\"message\":\"token expired\"}"))
            {
                Config.ApiHost = server.Url;
                Config.VailTokenError = (plat, account, code) => { asked.Add(plat + "/" + account + "/" + code); return "new"; };
                try
                {
                    var header = new AuthHeader(42, "old");
                    var r = new AdService().get(header, new AdService.AdGetReq { advertiser_id = 42 });

                    Assert.Equal(new[] { "6/42/40102" }, asked);
                    Assert.Equal(2, server.Requests.Count);
                    Assert.Equal("new", header.AccessToken);
                    Assert.Equal(QuaveNor.Toutiao.ResultStatus.Success, r.status);
                }
                finally
                {
                    Config.VailTokenError = null;
                }
            }
        }

        [Fact]
        public void Toutiao_CallWithoutHeader_IsNotSent()
        {
            using (var server = new StandIn(req => AdReply))
            {
                Config.ApiHost = server.Url;
                var r = new AdService().get(null, new AdService.AdGetReq { advertiser_id = 42 });

                Assert.Equal(QuaveNor.Toutiao.ResultStatus.SysFail, r.status);
                Assert.Empty(server.Requests);
            }
        }
        [Fact]
        public void Lanmenia_CallWithoutToken_IsRefusedWith8603_AndNotSent()
        {
            using (var server = new StandIn(req => "{}"))
            {
                QuaveNor.Lanmenia.Api.serviceBaisc.ApiHost = server.Url.TrimEnd('/');
                var r = new QuaveNor.Lanmenia.Api.AdConvertService().listAdconvert(new QuaveNor.Lanmenia.AuthHeader(42, null, null), 1);

                Assert.Equal(QuaveNor.Lanmenia.ResultStatus.Fail, r.status);
                Assert.Equal(8603, r.header.failures[0].code);
                Assert.Empty(server.Requests);
            }
        }

        [Fact]
        public void Ellanix_VideoBatch_GoesToTheRegisteredStore_AnEmptyBatchNever()
        {
            // The data layer registers its store as VideoEvent; the export jobs hand their video
            // batches to UploadVideo.List.
            var batches = new List<QuaveNor.Ellanix.VideoMaterial[]>();
            QuaveNor.Ellanix.UploadVideo.VideoEvent = d => { batches.Add(d); return d.Length; };
            try
            {
                var saved = QuaveNor.Ellanix.UploadVideo.List(
                    new QuaveNor.Ellanix.VideoMaterial { AccountId = 42, Plat = 9, SUrl = "s.mp4", TUrl = "t.mp4" },
                    new QuaveNor.Ellanix.VideoMaterial { AccountId = 42, Plat = 9, SUrl = "s2.mp4" });

                Assert.Equal(2, saved);
                Assert.Single(batches);
                Assert.Equal("t.mp4", batches[0][0].TUrl);
                Assert.Equal(0, QuaveNor.Ellanix.UploadVideo.List(new QuaveNor.Ellanix.VideoMaterial[0]));
                Assert.Single(batches);
            }
            finally
            {
                QuaveNor.Ellanix.UploadVideo.VideoEvent = null;
            }
            // With no store registered nothing is saved.
            Assert.Equal(0, QuaveNor.Ellanix.UploadVideo.List(new QuaveNor.Ellanix.VideoMaterial()));
        }

        [Fact]
        public void ReportCsv_RowsAreReadByTitle_GroupColumnsAndEmptyCells()
        {
            // A report file as the platform sends it: UTF-8 with BOM, a quoted cell holding the
            // separator and a line break, a "Stat" column group, an empty cell.
            var csv = "Date,GroupId,GroupName,Cost,Stat.Show,Stat.Click,ConvType\r\n"
                    + "20240105,1001,\"a,b\r\nc\",12.5,\"1,200\",30,\r\n"
                    + "20240106,1002,plain,0,7,,x\r\n";
            var bytes = Encoding.UTF8.GetPreamble();
            var data = new byte[bytes.Length + Encoding.UTF8.GetByteCount(csv)];
            bytes.CopyTo(data, 0);
            Encoding.UTF8.GetBytes(csv, 0, csv.Length, data, bytes.Length);

            var rows = CsvItems.Load(data);

            Assert.Equal(2, rows.Length);
            var r = rows[0];
            Assert.Equal(new DateTime(2024, 1, 5), (DateTime)r["Date"]);
            Assert.Equal(1001L, (long)r["GroupId"]);
            Assert.Equal("a,b\r\nc", (string)r["GroupName"]);
            Assert.Equal(12.5, (double)r["Cost"]);
            Assert.Equal(1200, (int)r["Stat", "Show"]);
            Assert.Equal(30, (int)r["Stat", "Click"]);
            Assert.Null((string)r["ConvType"]);
            Assert.Equal(0, (int)rows[1]["Stat", "Click"]);
            Assert.Null((int?)rows[1]["Stat", "Click"]);
            Assert.Equal(0, (int)r["NoSuchColumn"]);
        }
    }

    /// <summary>
    /// A stand-in HTTP server on 127.0.0.1: answers each request with what the given function
    /// makes of it (gzip-compressed when asked), and records what it received.
    /// </summary>
    sealed class StandIn : IDisposable
    {
        public sealed class Seen
        {
            public string Method, PathAndQuery, Body;
            public WebHeaderCollection Headers;
        }

        readonly HttpListener listener = new HttpListener();
        readonly Func<Seen, string> answer;
        readonly bool gzip;
        public readonly List<Seen> Requests = new List<Seen>();
        public readonly string Url;

        public StandIn(Func<Seen, string> answer, bool gzip = false)
        {
            this.answer = answer;
            this.gzip = gzip;
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            Url = "http://127.0.0.1:" + port + "/";
            listener.Prefixes.Add(Url);
            listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        void Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext ctx;
                try { ctx = listener.GetContext(); } catch { return; }
                var seen = new Seen { Method = ctx.Request.HttpMethod, PathAndQuery = ctx.Request.Url.PathAndQuery, Headers = new WebHeaderCollection() };
                seen.Headers.Add(ctx.Request.Headers);
                using (var reader = new StreamReader(ctx.Request.InputStream, Encoding.UTF8)) seen.Body = reader.ReadToEnd();
                lock (Requests) Requests.Add(seen);
                var bytes = Encoding.UTF8.GetBytes(answer(seen));
                if (gzip)
                {
                    var packed = new MemoryStream();
                    using (var z = new System.IO.Compression.GZipStream(packed, System.IO.Compression.CompressionMode.Compress)) z.Write(bytes, 0, bytes.Length);
                    bytes = packed.ToArray();
                }
                ctx.Response.ContentType = "application/json";
                ctx.Response.ContentLength64 = bytes.Length;
                ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
                ctx.Response.Close();
            }
        }

        public void Dispose()
        {
            listener.Close();
        }
    }
}
