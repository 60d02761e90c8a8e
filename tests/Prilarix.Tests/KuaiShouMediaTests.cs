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
    /// The KuaiShou client's media picker (036 Media, opened from the targeting's ModuleMediaTarget):
    /// it lists the account's media pages through 003 Tool.ListMedia, here against a stand-in server on
    /// 127.0.0.1, and reads them back into the client's models.
    /// </summary>
    public class KuaiShouMediaTests
    {
        [Fact]
        public void ListMedia_SendsThePage_AndReadsTheMedia()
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
                    var bytes = Encoding.UTF8.GetBytes("{\"code\":0,\"data\":{\"total_count\":1,\"details\":[{\"media\":{\"media_id\":5,\"name\":\"app\",\"source_type\":2,\"status\":1},\"relate_units\":[]}]}}");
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

                var ret = QuaveNor.Feed.Kuaishou.Tool.ListMedia(42L, new MediaList { Page = 1, PageSize = 200 });

                Assert.Contains("\"page_size\":200", seen.Result);
                Assert.Contains("\"advertiser_id\":42", seen.Result);
                Assert.Equal(EStatus.Success, ret.Status);
                Assert.Equal(5L, ret.Datas[0].Media.MediaId);
                Assert.Equal(2, ret.Datas[0].Media.SourceType);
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
