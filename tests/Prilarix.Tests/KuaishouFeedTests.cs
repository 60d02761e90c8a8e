using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using QuaveNor;
using QuaveNor.Feed.Kuaishou;
using QuaveNor.Feed.Kuaishou.Model;
using Xunit;

namespace Prilarix.Tests
{
    /// <summary>
    /// The Kuaishou feed client's (003) page-group and video lists, as 003 Gw and Video ask them: sent with
    /// the account's credentials to a stand-in server on 127.0.0.1 and read back into the client's models.
    /// </summary>
    public class KuaishouFeedTests
    {
        [Fact]
        public void GwGroupList_PostsTheAccountWithItsToken_AndReadsTheGroups()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            var listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            string host = QuaveNor.Kuaishou.Config.ApiHost;
            try
            {
                var seen = Task.Run(() =>
                {
                    var ctx = listener.GetContext();
                    string body;
                    using (var r = new StreamReader(ctx.Request.InputStream, Encoding.UTF8)) body = r.ReadToEnd();
                    string token = ctx.Request.Headers["Access-Token"];
                    var bytes = Encoding.UTF8.GetBytes("{\"code\":0,\"data\":{\"details\":[{\"group_id\":\"g7\",\"group_name\":\"home\",\"page_list\":[{\"out_page_id\":\"p1\",\"enable\":1}]}]}}");
                    ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
                    ctx.Response.Close();
                    return token + "|" + body;
                });
                QuaveNor.Kuaishou.Config.ApiHost = "http://127.0.0.1:" + port;
                ConfigEvents.AuthKuaishou = (AuthType type, Auth a, out AuthKuaishou header) =>
                {
                    header = new AuthKuaishou { AccountId = a.AccountId, AccessToken = "t" + a.AccountId };
                    return AuthStatus.Normal;
                };

                var ret = QuaveNor.Feed.Kuaishou.Gw.ListPageGroup(42L, 1);

                Assert.StartsWith("t42|", seen.Result);
                Assert.Contains("\"advertiser_id\":42", seen.Result);
                Assert.Equal(EStatus.Success, ret.Status);
                Assert.Equal("g7", ret.Datas[0].GroupId);
                Assert.Equal("p1", ret.Datas[0].PageList[0].OutPageId);
            }
            finally
            {
                ConfigEvents.AuthKuaishou = null;
                QuaveNor.Kuaishou.Config.ApiHost = host;
                listener.Close();
            }
        }
        [Fact]
        public void VideoList_SendsThePage_AndReadsTheVideos()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            var listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            string host = QuaveNor.Kuaishou.Config.ApiHost;
            try
            {
                var seen = Task.Run(() =>
                {
                    var ctx = listener.GetContext();
                    string body;
                    using (var r = new StreamReader(ctx.Request.InputStream, Encoding.UTF8)) body = r.ReadToEnd();
                    var bytes = Encoding.UTF8.GetBytes("{\"code\":0,\"data\":{\"total_count\":1,\"details\":[{\"photo_id\":\"v9\",\"width\":720,\"cover_url\":\"http://x/c.jpg\",\"new_status\":1,\"duration\":15}]}}");
                    ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
                    ctx.Response.Close();
                    return body;
                });
                QuaveNor.Kuaishou.Config.ApiHost = "http://127.0.0.1:" + port;
                ConfigEvents.AuthKuaishou = (AuthType type, Auth a, out AuthKuaishou header) =>
                {
                    header = new AuthKuaishou { AccountId = a.AccountId, AccessToken = "t" + a.AccountId };
                    return AuthStatus.Normal;
                };

                var ret = QuaveNor.Feed.Kuaishou.Video.List(42L, 2, 50);

                Assert.Contains("\"page\":2", seen.Result);
                Assert.Contains("\"advertiser_id\":42", seen.Result);
                Assert.Equal(EStatus.Success, ret.Status);
                Assert.Equal("v9", ret.Datas[0].PhotoId);
                Assert.Equal(720, ret.Datas[0].Width);
                Assert.Equal(15L, ret.Datas[0].Duration);
            }
            finally
            {
                ConfigEvents.AuthKuaishou = null;
                QuaveNor.Kuaishou.Config.ApiHost = host;
                listener.Close();
            }
        }
    }
}
