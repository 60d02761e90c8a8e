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
    /// The Baidu feed client's copy screens (013 ModuleCopy with ModuleCopyPlan/Group/Idea): the
    /// publish of a copied plan goes to the target account through QuaveNor.Baidu.Feed.Plan.Add, as
    /// ModuleCopy calls it, against a stand-in server on 127.0.0.1.
    /// </summary>
    public class BaiduFeedScreensTests
    {
        [Fact]
        public void CopyPublish_AddsThePlanToTheTargetAccount_AndReadsTheNewPlan()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            var listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            string host = QuaveNor.Baidu.Feed.Config.ApiHost;
            string dbFile = Path.Combine(Path.GetTempPath(), "bf-copy-" + port + ".db");
            var setting = Prilarix.Data.V3.Config.DefaultSetting;
            // 013 App's V4 start (QuaveNor.Auth's header hooks).
            using (V4Start.Run())
            try
            {
                var served = Task.Run(() =>
                {
                    var ctx = listener.GetContext();
                    string body = new StreamReader(ctx.Request.InputStream, Encoding.UTF8).ReadToEnd();
                    var bytes = Encoding.UTF8.GetBytes("{\"header\":{\"desc\":\"OK\"},\"body\":{\"data\":[{\"campaignFeedId\":6101,\"campaignFeedName\":\"copied plan\",\"budget\":300}]}}");
                    ctx.Response.ContentLength64 = bytes.Length;
                    ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
                    ctx.Response.Close();
                    return ctx.Request.Url.AbsolutePath + " " + body;
                });
                QuaveNor.Baidu.Feed.Config.ApiHost = "http://127.0.0.1:" + port + "/json/feed/v1/";
                // The added plan is saved to the target account's local database, here a file of the test's own.
                Prilarix.Data.V3.Config.DefaultSetting = name => new Prilarix.Data.V3.DBSetting(Prilarix.Data.V3.SqlType.Sqlite, "Data Source=" + dbFile);
                // 013's account handler keeps the account's token in 061's store (PlatId 9: Baidu feed).
                V4Start.SignInFeed(8, "u-8");

                var result = QuaveNor.Baidu.Feed.Plan.Add(8, new[] { new QuaveNor.Model.PlanBfEdit { PlanName = "copied plan", Budget = 300 } });

                string request = served.Result;
                Assert.StartsWith("/json/feed/v1/CampaignFeedService/addCampaignFeed ", request);
                Assert.Contains("\"username\":\"u-8\"", request);
                Assert.Contains("\"campaignFeedName\":\"copied plan\"", request);
                Assert.Equal(EStatus.Success, result.Status);
                Assert.Equal(6101, result.Datas[0].PlanId);
            }
            finally
            {
                QuaveNor.Ellanix.User.ClearAccountToken();
                QuaveNor.Baidu.Feed.Config.ApiHost = host;
                listener.Stop();
                Prilarix.Data.V3.Config.DefaultSetting = setting;
                try { File.Delete(dbFile); } catch (IOException) { }
            }
        }

        // The copy group screen (ModuleCopyGroup → BaiduFeed.Idea.QuqeryIdeaDatas → 013 CommonFunction.GetIdeaEdits):
        // the group's ideas are read from IdeaList with the Idea table joined in for their style, state and material.
        [Fact]
        public void CopyGroup_GetIdeaEdits_JoinsTheIdeaTable_AndReadsTheIdeas()
        {
            var setting = Prilarix.Data.V3.Config.DefaultSetting;
            var server = Prilarix.Data.V3.Operation.Server;
            string folder = Path.Combine(Path.GetTempPath(), "bf-ideaedits-" + System.Guid.NewGuid().ToString("N"));
            var store = new BaiduSemEditorBllTests.Store(server);
            try
            {
                Prilarix.Data.V3.Config.DefaultSetting = name => new Prilarix.Data.V3.DBSetting(Prilarix.Data.V3.SqlType.Sqlite, folder);
                Prilarix.Data.V3.Operation.Server = store;
                var l = Prilarix.Data.V3.BaiduFeed.IdeaList;
                var i = Prilarix.Data.V3.BaiduFeed.Idea;
                store.Header = new[] { l.IdeaId.Name, l.Name.Name, i.MaterialStyle.Name, i.Pause.Name, i.Material.Name, i.IdeaType.Name, i.ShowMt.Name };
                store.Rows.Add(new Prilarix.Data.V3.DataReaderValue[] { "8101", "idea one", 101, "1", "{\"title\":\"t1\"}", "0", 2 });
                // Like the database, only a read that joins the Idea table can give its columns.
                store.Answers = sql => sql.Contains(" join " + i.GetTableName());

                var ideas = Prilarix.Baidu.Feed.Client.CommonFunction.GetIdeaEdits(8, 7201, 6101);

                var idea = Assert.Single(ideas);
                Assert.Equal(8101L, idea.IdeaId);
                Assert.Equal("idea one", idea.IdeaName);
                Assert.True(idea.Pause);
                Assert.Equal(101L, idea.Materialstyle);
            }
            finally
            {
                Prilarix.Data.V3.Operation.Server = server;
                Prilarix.Data.V3.Config.DefaultSetting = setting;
                try { Directory.Delete(folder, true); } catch (IOException) { }
            }
        }
    }
}
