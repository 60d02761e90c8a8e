using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using Prilarix.TouTiao.Client.Common;
using Xunit;

namespace Prilarix.Tests
{
    /// <summary>
    /// Jobs of the TouTiao client (065) that run without WPF.
    /// </summary>
    public class TouTiaoClientTests : IDisposable
    {
        private readonly string host = QuaveNor.Toutiao.Config.ApiHost;
        private V4Start start;
        private readonly Prilarix.Data.V3.GetSettingEvent setting = Prilarix.Data.V3.Config.DefaultSetting;
        private readonly string dbFile = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "tt-client-" + Guid.NewGuid().ToString("N") + ".db");
        private HttpListener listener;

        public void Dispose()
        {
            listener?.Close();
            QuaveNor.Toutiao.Config.ApiHost = host;
            start?.Dispose();
            Prilarix.Data.V3.Config.DefaultSetting = setting;
            try { System.IO.File.Delete(dbFile); } catch (System.IO.IOException) { }
        }

        // The base data MainControl loads: the region list with the four region groups after it.
        [Fact]
        public void RegionHelper_LoadsRegionsAndGroups()
        {
            RegionHelper.Init();

            Assert.Equal("北京", RegionHelper.AllRegions.Single(r => r.Id == 11 && r.Level == 1).Name);
            var eastern = RegionHelper.AllRegions.Single(r => r.Name == "东部地区");
            Assert.All(eastern.Children, id => Assert.Contains(RegionHelper.AllRegions, r => r.Id == id && r.Level == 1));
        }

        // The app picker of the download-type popup (AppSelector): its list call asks the tools API's
        // app route under the account's token and reads the apps as the picker's rows take them.
        [Fact]
        public void AppSelector_ListAppManagement_AsksTheAppRoute_AndAnswersTheApps()
        {
            int port = StartServer("{\"code\":0,\"message\":\"OK\",\"data\":{\"list\":[{\"package_id\":\"pkg.1\",\"package_name\":\"com.demo\",\"app_cloud_id\":88,\"app_name\":\"Demo\",\"version\":\"1.2\"}]}}", out Task<string> seen);
            QuaveNor.Toutiao.Config.ApiHost = "http://127.0.0.1:" + port + "/open_api/";
            // The apps are cached in the account's local database, here a file of the test's own.
            Prilarix.Data.V3.Config.DefaultSetting = name => new Prilarix.Data.V3.DBSetting(Prilarix.Data.V3.SqlType.Sqlite, "Data Source=" + dbFile);
            // 065 App.OnStartup's V4 start; the account handler kept the account's token.
            start = V4Start.Run();
            V4Start.SignIn(QuaveNor.EPlatform.TouTiao, 7043, "tok7043");

            var r = QuaveNor.Toutiao.Tools.ListAppManagement(7043, new QuaveNor.Model.AppManagementApp { AccountId = 7043, Page = 1, PageSize = 100 });

            Assert.Equal("/open_api/2/tools/app/management/app/get/ tok7043", seen.Result);
            Assert.Equal(QuaveNor.EStatus.Success, r.Status);
            Assert.Equal("pkg.1", r.Datas[0].PackageId);
            Assert.Equal(88L, r.Datas[0].AppCloudId);
            Assert.Equal("Demo", r.Datas[0].AppName);
        }

        private int StartServer(string answer, out Task<string> seen)
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            var l = listener;
            seen = Task.Run(() =>
            {
                var ctx = l.GetContext();
                var req = ctx.Request.Url.AbsolutePath + " " + ctx.Request.Headers["Access-Token"];
                var bytes = System.Text.Encoding.UTF8.GetBytes(answer);
                ctx.Response.ContentLength64 = bytes.Length;
                ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
                ctx.Response.Close();
                return req;
            });
            return port;
        }
    }
}
