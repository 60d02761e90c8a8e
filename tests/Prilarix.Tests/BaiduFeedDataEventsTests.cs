using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using QuaveNor;
using Xunit;
using Apps = QuaveNor.Baidu.Feed.Apps;
using AppinfoType = QuaveNor.Baidu.Feed.Model.AppinfoType;

namespace Prilarix.Tests
{
    /// <summary>
    /// The Baidu feed SDK's data events (008 QuaveNor.Baidu.Feed), which 020 Prilarix.Data.V3.Baidufeed.DataManager
    /// hooks: the app list query hands the apps it gets to Apps.ListEvent (the data store's App table), against a
    /// stand-in server on 127.0.0.1 that QuaveNor.Baidu.Feed.Config.ApiHost points at.
    /// </summary>
    public class BaiduFeedDataEventsTests
    {
        [Fact]
        public void AppList_TheAppsItGets_AreHandedToListEvent_AndReturned()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            var listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            string host = QuaveNor.Baidu.Feed.Config.ApiHost;
            AppinfoType[] stored = null;
            Auth storedAuth = null;
            DataRoutedEventHandler<AppinfoType> handler = (a, datas) => { storedAuth = a; stored = datas; return datas.Length; };
            // 013 App's V4 start (QuaveNor.Auth's header hooks).
            using (V4Start.Run())
            try
            {
                var served = Task.Run(() =>
                {
                    var ctx = listener.GetContext();
                    var bytes = Encoding.UTF8.GetBytes("{\"header\":{\"desc\":\"OK\"},\"body\":{\"data\":[" +
                        "{\"appName\":\"Shop\",\"apkName\":\"com.shop\",\"appUrl\":\"http://a/1\",\"channelId\":5,\"docId\":9}," +
                        "{\"appName\":\"Game\",\"apkName\":\"com.game\",\"appUrl\":\"http://a/2\",\"channelId\":6,\"docId\":10}]}}");
                    ctx.Response.ContentLength64 = bytes.Length;
                    ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
                    ctx.Response.Close();
                });
                QuaveNor.Baidu.Feed.Config.ApiHost = "http://127.0.0.1:" + port + "/json/feed/v1/";
                // 013's account handler keeps the account's token in 061's store (PlatId 9: Baidu feed).
                V4Start.SignInFeed(7, "u-7");
                Apps.ListEvent += handler;

                var result = new Apps().GetAppTypes(Auth.GetAuth(EPlatform.BaiduFeed, 7L));
                served.Wait();

                Assert.Equal(new[] { "Shop", "Game" }, new[] { result.Datas[0].appName, result.Datas[1].appName });
                Assert.Equal(5L, result.Datas[0].channelId);
                Assert.NotNull(stored);
                Assert.Equal(7L, storedAuth.AccountId);
                Assert.Equal(new[] { "com.shop", "com.game" }, new[] { stored[0].ApkName, stored[1].ApkName });
                Assert.Equal(10L, stored[1].DocId);
            }
            finally
            {
                Apps.ListEvent -= handler;
                QuaveNor.Ellanix.User.ClearAccountToken();
                QuaveNor.Baidu.Feed.Config.ApiHost = host;
                listener.Stop();
            }
        }
    }
}
