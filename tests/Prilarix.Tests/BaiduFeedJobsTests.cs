using System;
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
    /// The Baidu feed client's jobs (013) through the API calls its screens make, against a stand-in
    /// server on 127.0.0.1 that QuaveNor.Baidu.Feed.Config.ApiHost points at, with the account's local
    /// database in a file of the test's own.
    /// </summary>
    public class BaiduFeedJobsTests
    {
        // Runs the call against a stand-in that answers once with the given body, behind 013 App's V4 start with
        // account 8 (the jobs' account) signed in; returns "path body" of the request.
        private static string Serve(string answer, Action call)
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            var listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            string host = QuaveNor.Baidu.Feed.Config.ApiHost;
            string dbFile = Path.Combine(Path.GetTempPath(), "bf-jobs-" + port + ".db");
            var setting = Prilarix.Data.V3.Config.DefaultSetting;
            using (V4Start.Run())
            try
            {
                var served = Task.Run(() =>
                {
                    var ctx = listener.GetContext();
                    string body = new StreamReader(ctx.Request.InputStream, Encoding.UTF8).ReadToEnd();
                    var bytes = Encoding.UTF8.GetBytes(answer);
                    ctx.Response.ContentLength64 = bytes.Length;
                    ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
                    ctx.Response.Close();
                    return ctx.Request.Url.AbsolutePath + " " + body;
                });
                QuaveNor.Baidu.Feed.Config.ApiHost = "http://127.0.0.1:" + port + "/json/feed/v1/";
                Prilarix.Data.V3.Config.DefaultSetting = name => new Prilarix.Data.V3.DBSetting(Prilarix.Data.V3.SqlType.Sqlite, "Data Source=" + dbFile);
                // 013's account handler keeps the account's token in 061's store (PlatId 9: Baidu feed).
                V4Start.SignInFeed(8, "u-8");
                call();
                Assert.True(served.Wait(20000), "the stand-in got no request");
                return served.Result;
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

        // Batch add / fast add (BatchAddPublishItem.PostData, FastAdd FastBatchAdd): after the plan, the
        // group goes through 012 GroupHelper.Add → 008 Group.Add → addAdgroupFeed; the new id is read back.
        [Fact]
        public void BatchAdd_GroupHelperAdd_SendsTheGroup_AndReadsTheNewGroupId()
        {
            QuaveNor.ReturnArray<QuaveNor.Model.GroupBfInfo> result = null;
            string request = Serve("{\"header\":{\"desc\":\"OK\"},\"body\":{\"data\":[{\"adgroupFeedId\":7201,\"campaignFeedId\":6101,\"adgroupFeedName\":\"new group\"}]}}",
                () => result = Prilarix.Baidu.Feed.Helper.GroupHelper.Add(8, new[] { new QuaveNor.Model.GroupBfEdit { PlanId = 6101, GroupName = "new group" } }, true));

            Assert.StartsWith("/json/feed/v1/AdgroupFeedService/addAdgroupFeed ", request);
            Assert.Contains("\"username\":\"u-8\"", request);
            Assert.Contains("\"adgroupFeedName\":\"new group\"", request);
            Assert.Contains("\"campaignFeedId\":6101", request);
            Assert.Equal(EStatus.Success, result.Status);
            Assert.Equal(7201, result.Datas[0].GroupId);
        }

        // Batch add's row copy (BatchAddPublishItem → BatchAddPublishAccountItem.CopyItem): the copy keeps the
        // conversion ids, media and deeplink settings that GetGroupData sends for it.
        [Fact]
        public void BatchAdd_CopyItem_KeepsTheConversionAndMediaSettings()
        {
            var row = new Prilarix.Baidu.Feed.Client.Controls.BatchAddPublishAccountItem
            {
                Convert = "form", AppTransId = 5301, TransType = 3, TransFrom = 1,
                mediaPackage = new[] { "m1" }, deeplinkOnly = 1, EldsCrowdPackageList = new System.Collections.Generic.List<long> { 77 },
            };

            var copy = row.CopyItem();

            Assert.Equal(5301L, copy.AppTransId);
            Assert.Equal(3, copy.TransType);
            Assert.Equal(1, copy.TransFrom);
            Assert.Equal(new[] { "m1" }, copy.mediaPackage);
            Assert.Equal(1, copy.deeplinkOnly);
            Assert.Equal(new long[] { 77 }, copy.EldsCrowdPackageList);
        }

        // Batch add's saved settings (ModuleBatchAdd.CopyIdea): each call fills a creative's empty brand, portrait
        // and link with the values it is given, and the saved creative templates stay as they were.
        [Fact]
        public void BatchAdd_CopyIdea_FillsEachCallsValues_AndLeavesTheTemplateAlone()
        {
            var template = new Prilarix.Baidu.Feed.Client.Controls.BatchAddRuleIdeaGridItem { IdeaContent = new Prilarix.Baidu.Feed.Client.Controls.IdeaContent() };
            var batch = new Prilarix.Baidu.Feed.Client.Controls.ModuleBatchAdd();
            batch.DicIdeas["t"] = template;

            var first = batch.CopyIdea("brand A", "portrait A", "http://a.example");
            var second = batch.CopyIdea("brand B", "portrait B", "http://b.example");

            Assert.Equal("brand A", first[0].IdeaContent.Brand);
            Assert.Equal("brand B", second[0].IdeaContent.Brand);
            Assert.Equal("portrait B", second[0].IdeaContent.UserPortrait);
            Assert.Equal("http://b.example", second[0].IdeaContent.Url);
            Assert.True(string.IsNullOrEmpty(template.IdeaContent.Brand));
        }

        // Delete (PlanControl's delete → 008 QuaveNor.Baidu.Feed.Plan.Delete → deleteCampaignFeed).
        [Fact]
        public void Delete_PlanDelete_SendsTheIds_AndReadsTheDeletedId()
        {
            QuaveNor.ReturnArray<QuaveNor.Model.DeleteReturnItem> result = null;
            string request = Serve("{\"header\":{\"desc\":\"OK\"},\"body\":{\"data\":[{\"campaignFeedId\":6101}]}}",
                () => result = QuaveNor.Baidu.Feed.Plan.Delete(8, 6101));

            Assert.StartsWith("/json/feed/v1/CampaignFeedService/deleteCampaignFeed ", request);
            Assert.Contains("6101", request.Substring(request.IndexOf("\"body\"", StringComparison.Ordinal)));
            Assert.Equal(EStatus.Success, result.Status);
            Assert.Equal(6101, result.Datas[0].id);
        }

        // Delete with a partial failure (IdeaControl's delete → 008 QuaveNor.Baidu.Feed.Idea.Delete → deleteCreativeFeed):
        // only the creative the platform confirmed leaves the local store.
        [Fact]
        public void Delete_IdeaDelete_OnPartialFailure_RemovesOnlyTheConfirmedIdeaLocally()
        {
            long[] removed = null;
            Serve("{\"header\":{\"desc\":\"part_error\",\"failures\":[{\"code\":4003,\"message\":\"in use\",\"position\":\"1\"}]},\"body\":{\"data\":[{\"creativeFeedId\":8101}]}}",
                () =>
                {
                    var slot = QuaveNor.DataManager.Methods.IdeaInfo_DeleteArrayEvent;
                    QuaveNor.DataManager.Methods.IdeaInfo_DeleteArrayEvent = (a, d) => { removed = d.IdeaIds; return d.IdeaIds.Length; };
                    try { QuaveNor.Baidu.Feed.Idea.Delete(8, 8101, 8102); }
                    finally { QuaveNor.DataManager.Methods.IdeaInfo_DeleteArrayEvent = slot; }
                });

            Assert.Equal(new long[] { 8101 }, removed);
        }

        // Binding (008 QuaveNor.Baidu.Feed.AtpFeed.Bind → AtpFeedService bindAtpFeed): the feed goes out with
        // the ad groups it binds, as a bind and not as an update of the feed.
        [Fact]
        public void AtpFeedBind_SendsTheFeedWithItsGroups_AsABind()
        {
            string request = Serve("{\"header\":{\"desc\":\"OK\"},\"body\":{\"data\":[{\"atpFeedId\":31}]}}",
                () => QuaveNor.Baidu.Feed.AtpFeed.Bind(8, new[] { new QuaveNor.Baidu.Feed.Model.BindAtpEdit { AtpFeedId = 31, GroupIds = new long[] { 7201 } } }));

            Assert.Contains("\"atpBindFeedTypes\":[{", request);
            Assert.Contains("\"adgroupFeedIds\":[7201]", request);
        }

        // Images (ImageControl's delete → 008 QuaveNor.Baidu.Feed.Image.Delete → ImageService deleteImage).
        [Fact]
        public void Images_ImageDelete_SendsTheImageIds_AndReadsTheDeletedImage()
        {
            QuaveNor.ReturnArray<QuaveNor.Baidu.Feed.Model.ImageInfo> result = null;
            string request = Serve("{\"header\":{\"desc\":\"OK\"},\"body\":{\"data\":[{\"imageId\":\"9001\"}]}}",
                () => result = QuaveNor.Baidu.Feed.Image.Delete(8, new long[] { 9001 }));

            // The image service posts to the feed host itself (BaseUrl.BaseUrlInterfaceFengche = Config.ApiHost).
            Assert.StartsWith("/json/feed/v1/ {", request);
            Assert.Contains("\"imageIds\":[\"9001\"]", request);
            Assert.Equal(EStatus.Success, result.Status);
            Assert.Equal("9001", result.Datas[0].ImageId);
        }

        // Fast add's row repair (FastAdd → 012 BGroup.SelectByName): the group is found by its plan and
        // the name it has in GroupList, so the read joins GroupList to the group table it selects from.
        [Fact]
        public void FastAdd_GroupSelectByName_JoinsTheGroupList_AndReadsTheGroup()
        {
            var setting = Prilarix.Data.V3.Config.DefaultSetting;
            var server = Prilarix.Data.V3.Operation.Server;
            string folder = Path.Combine(Path.GetTempPath(), "bf-byname-" + Guid.NewGuid().ToString("N"));
            var store = new BaiduSemEditorBllTests.Store(server);
            try
            {
                Prilarix.Data.V3.Config.DefaultSetting = name => new Prilarix.Data.V3.DBSetting(Prilarix.Data.V3.SqlType.Sqlite, folder);
                Prilarix.Data.V3.Operation.Server = store;
                var g = Prilarix.Data.V3.BaiduFeed.Group;
                store.Header = new[] { g.GroupId.Name, g.Bidtype.Name };
                store.Rows.Add(new Prilarix.Data.V3.DataReaderValue[] { 7201L, 2 });

                var group = Prilarix.Baidu.Feed.Bll.BGroup.SelectByName(8, 6101, "new group");

                Assert.Contains(store.Read, sql => sql.Contains(" join " + Prilarix.Data.V3.BaiduFeed.GroupList.GetTableName()));
                Assert.Equal(7201L, group.GroupId);
                Assert.Equal(2, group.Bidtype);
            }
            finally
            {
                Prilarix.Data.V3.Operation.Server = server;
                Prilarix.Data.V3.Config.DefaultSetting = setting;
                try { Directory.Delete(folder, true); } catch (IOException) { }
            }
        }

        // Conversions (ConvControl's refresh → 008 QuaveNor.Baidu.Feed.Ocpc.List → 042 SearchFeedService getOcpcTransFeed).
        [Fact]
        public void Conversions_OcpcList_AsksForTheTargets_AndReadsThem()
        {
            QuaveNor.ReturnArray<QuaveNor.Baidu.Feed.Model.OcpcTransFeedInfo> result = null;
            string request = Serve("{\"header\":{\"desc\":\"OK\"},\"body\":{\"data\":[{\"appTransId\":31,\"transFrom\":1,\"transName\":\"sign-up\"}]}}",
                () => result = QuaveNor.Baidu.Feed.Ocpc.List(8, 0));

            Assert.StartsWith("/json/feed/v1/SearchFeedService/getOcpcTransFeed ", request);
            Assert.Contains("\"transFrom\":0", request);
            Assert.Equal(EStatus.Success, result.Status);
            Assert.Equal(31, result.Datas[0].AppTransId);
            Assert.Equal("sign-up", result.Datas[0].TransName);
        }
    }
}
