using System;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using Xunit;

namespace Prilarix.Tests
{
    /// <summary>
    /// The TouTiao client's Tools calls over part 002's tools API: the industry list as the idea
    /// screen's industry picker (065 ThirdIndustryId) asks for it, against a stand-in server on
    /// 127.0.0.1 that the Toutiao API host setting points at.
    /// </summary>
    public class ToutiaoToolsTests : IDisposable
    {
        private readonly string host = QuaveNor.Toutiao.Config.ApiHost;
        private V4Start start;
        private readonly Prilarix.Data.V3.GetSettingEvent setting = Prilarix.Data.V3.Config.DefaultSetting;
        private readonly string dbFile = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "tt-tools-" + Guid.NewGuid().ToString("N") + ".db");
        private HttpListener listener;

        public void Dispose()
        {
            listener?.Close();
            QuaveNor.Toutiao.Config.ApiHost = host;
            start?.Dispose();
            Prilarix.Data.V3.Config.DefaultSetting = setting;
            try { System.IO.File.Delete(dbFile); } catch (System.IO.IOException) { }
        }

        // The request goes to the industry route under the account's token, and the platform's
        // industries come back as the picker reads them (id, name, level).
        [Fact]
        public void ListToolsIndustry_AsksTheIndustryRoute_AndAnswersTheIndustries()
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
                var req = ctx.Request.Url.AbsolutePath + " " + ctx.Request.Headers["Access-Token"];
                var bytes = System.Text.Encoding.UTF8.GetBytes("{\"code\":0,\"message\":\"OK\",\"data\":{\"list\":[{\"industry_id\":1901,\"industry_name\":\"education\",\"level\":1}]}}");
                ctx.Response.ContentLength64 = bytes.Length;
                ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
                ctx.Response.Close();
                return req;
            });
            QuaveNor.Toutiao.Config.ApiHost = "http://127.0.0.1:" + port + "/open_api/";
            // The industries are cached in the account's local database, here a file of the test's own.
            Prilarix.Data.V3.Config.DefaultSetting = name => new Prilarix.Data.V3.DBSetting(Prilarix.Data.V3.SqlType.Sqlite, "Data Source=" + dbFile);
            // 065 App.OnStartup's V4 start; the account handler kept the account's token.
            start = V4Start.Run();
            V4Start.SignIn(QuaveNor.EPlatform.TouTiao, 7043, "tok7043");

            var r = QuaveNor.Toutiao.Tools.ListToolsIndustry(7043, new QuaveNor.Model.ToolsAdIndustryGet());

            var sent = seen.Result;
            Assert.Equal("/open_api/2/tools/industry/get/ tok7043", sent);
            Assert.Equal(QuaveNor.EStatus.Success, r.Status);
            Assert.Equal(1901L, r.Datas[0].IndustryId);
            Assert.Equal("education", r.Datas[0].IndustryName);
            Assert.Equal(1L, r.Datas[0].Level);
        }
    }
}
