using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Prilarix.Common;
using Xunit;

namespace Prilarix.Tests
{
    /// <summary>
    /// The KuaiShou client's image library download (036 ClientHelper → 008 Kuaishou
    /// Download.DownloadImage(accountId, group)): its step lists the account's images from a
    /// stand-in server on 127.0.0.1 and saves them through the data methods.
    /// </summary>
    public class KuaiShouLibraryDownloadTests
    {
        [Fact]
        public void DownloadImage_ListsTheLibrary_AndSavesIt()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            var listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            string host = QuaveNor.Kuaishou.Config.ApiHost;
            var saved = new ManualResetEventSlim();
            QuaveNor.Kuaishou.Model.ImageInfo[] rows = null;
            // 036 App.OnStartup's V4 start; the account handler kept the account's token.
            using (V4Start.Run())
            try
            {
                var seen = Task.Run(() =>
                {
                    var ctx = listener.GetContext();
                    string body;
                    using (var r = new StreamReader(ctx.Request.InputStream, Encoding.UTF8)) body = r.ReadToEnd();
                    var bytes = Encoding.UTF8.GetBytes("{\"code\":0,\"data\":{\"total_count\":1,\"details\":[{\"url\":\"http://127.0.0.1/a.jpg\",\"width\":10,\"height\":20,\"image_token\":\"tk1\"}]}}");
                    ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
                    ctx.Response.Close();
                    return ctx.Request.Url.AbsolutePath + " " + body;
                });
                QuaveNor.Kuaishou.Config.ApiHost = "http://127.0.0.1:" + port;
                V4Start.SignIn(QuaveNor.EPlatform.KuaiShou, 42L, "t");
                QuaveNor.DataManager.Methods.ImageInfo_AddArrayEvent = (a, d) => { rows = d; saved.Set(); return d.Length; };

                var group = new ProgressGroup("图片库");
                QuaveNor.Kuaishou.Download.DownloadImage(42L, group);
                group.Run();

                Assert.True(saved.Wait(10000));
                Assert.Contains("/image/list", seen.Result);
                Assert.Contains("\"advertiser_id\":42", seen.Result);
                Assert.Equal("tk1", rows[0].ImageToken);
                Assert.Equal(20L, rows[0].Height);
            }
            finally
            {
                QuaveNor.DataManager.Methods.ImageInfo_AddArrayEvent = null;
                QuaveNor.Kuaishou.Config.ApiHost = host;
                listener.Close();
            }
        }
    }
}
