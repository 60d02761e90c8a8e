using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using QuaveNor;
using Xunit;

namespace Prilarix.Tests
{
    /// <summary>
    /// The Baidu feed client's online plan edit (013 Plan/BudgetSet, PauseSet, DateSet and ScheduleSet
    /// send their edits through QuaveNor.Plan.Update and write the answer with AccountUpdateHelper),
    /// against a stand-in server on 127.0.0.1 that QuaveNor.Baidu.Feed.Config.ApiHost points at.
    /// </summary>
    public class BaiduFeedClientEditTests
    {
        [Fact]
        public void PlanUpdate_SendsTheEdits_AndAnswersEachByItsPosition()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            var listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            string host = QuaveNor.Baidu.Feed.Config.ApiHost;
            string file = Path.Combine(Path.GetTempPath(), "budget-" + port + ".csv");
            string dbFile = Path.Combine(Path.GetTempPath(), "bf-plan-" + port + ".db");
            var setting = Prilarix.Data.V3.Config.DefaultSetting;
            // 013 App's V4 start (QuaveNor.Auth's header hooks).
            using (V4Start.Run())
            try
            {
                var served = Task.Run(() =>
                {
                    var ctx = listener.GetContext();
                    string body = new StreamReader(ctx.Request.InputStream, Encoding.UTF8).ReadToEnd();
                    var bytes = Encoding.UTF8.GetBytes("{\"header\":{\"desc\":\"part_error\",\"failures\":[{\"code\":8001,\"message\":\"budget\",\"position\":\"1\"}]}," +
                        "\"body\":{\"data\":[{\"campaignFeedId\":5071,\"budget\":80.5}]}}");
                    ctx.Response.ContentLength64 = bytes.Length;
                    ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
                    ctx.Response.Close();
                    return ctx.Request.Url.AbsolutePath + " " + body;
                });
                QuaveNor.Baidu.Feed.Config.ApiHost = "http://127.0.0.1:" + port + "/json/feed/v1/";
                // The changed plans are saved to the account's local database, here a file of the test's own.
                Prilarix.Data.V3.Config.DefaultSetting = name => new Prilarix.Data.V3.DBSetting(Prilarix.Data.V3.SqlType.Sqlite, "Data Source=" + dbFile);
                // 013's account handler keeps the account's token in 061's store (PlatId 9: Baidu feed).
                V4Start.SignInFeed(7, "u-7");
                var edits = new[]
                {
                    new QuaveNor.Plan.MEditorBaiduFeed { platId = 9, accountId = 7, planId = 5071, budget = 80.5 },
                    new QuaveNor.Plan.MEditorBaiduFeed { platId = 9, accountId = 7, planId = 5072, budget = -3 },
                };

                var result = QuaveNor.Plan.Update(edits);
                Prilarix.Baidu.Feed.Client.Controls.AccountUpdateHelper.Write(edits, result, file);

                string request = served.Result;
                Assert.StartsWith("/json/feed/v1/CampaignFeedService/updateCampaignFeed ", request);
                Assert.Contains("\"campaignFeedId\":5071", request);
                Assert.Contains("\"budget\":80.5", request);
                Assert.Equal(Prilarix.Data.Status.部分成功, result.status);
                Assert.Equal(new long[] { 0, 8001 }, new[] { result.data[0].code, result.data[1].code });
                Assert.Equal(new long?[] { 5071, 5072 }, new[] { result.data[0].id, result.data[1].id });
                string[] lines = File.ReadAllLines(file);
                Assert.Equal(2, lines.Length);
                Assert.EndsWith(",8001", lines[1]);
            }
            finally
            {
                QuaveNor.Ellanix.User.ClearAccountToken();
                QuaveNor.Baidu.Feed.Config.ApiHost = host;
                listener.Stop();
                Prilarix.Data.V3.Config.DefaultSetting = setting;
                File.Delete(file);
                try { File.Delete(dbFile); } catch (IOException) { }
            }
        }
    }
}
