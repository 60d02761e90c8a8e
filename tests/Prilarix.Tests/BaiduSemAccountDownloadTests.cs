using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using QuaveNor.Model;
using Xunit;
using SemImage = QuaveNor.SEM.Baidu;

namespace Prilarix.Tests
{
    /// <summary>
    /// The Baidu SEM editor's account download (028's download screens: DownloadManager.DownloadAccount ->
    /// MyDownload -> 008 Baidu Download.DownloadAccountFull) against a stand-in API on 127.0.0.1 that serves
    /// an account bulk file made here; and the image screen's path (028 UploadImageToAcc, ImageAssetsControl)
    /// through the 047 image stand-in.
    /// </summary>
    public class BaiduSemAccountDownloadTests
    {
        [Fact]
        public void AccountDownload_FetchesTheBulkFile_AndLeavesEachLevelInTheStore()
        {
            string files = null;
            // One answer for every SDK call (its routes are hidden texts here, so all go to one address):
            // the account, the bulk job's file id, its status (3, done) and the level files' addresses.
            Func<StandIn.Seen, string> answer = req =>
                req.PathAndQuery.StartsWith("/files/") ? "PlanId,PlanName,groupid,groupname,Keyword\r\n7,spring,70,g-spring,shoes\r\n8,summer,80,g-summer,boots\r\n"
                : "{\"header\":{\"desc\":\"success\",\"status\":0},\"body\":{\"data\":[{\"userId\":9013,\"fileId\":\"f1\",\"isGenerated\":3,"
                  + "\"campaignFilePath\":\"" + files + "plan.csv\",\"adgroupFilePath\":\"" + files + "group.csv\","
                  + "\"keywordFilePath\":\"" + files + "keyword.csv\",\"creativeFilePath\":\"" + files + "idea.csv\"}]}}";
            string server = QuaveNor.Baidu.Config.Server;
            var methods = QuaveNor.DataManager.Methods;
            var slots = Tuple.Create(methods.PlanInfo_AddArrayEvent, methods.GroupInfo_AddArrayEvent, methods.KeywordInfo_AddArrayEvent, methods.IdeaInfo_AddArrayEvent);
            var plans = new List<PlanInfo>();
            var groups = new List<GroupInfo>();
            var keywords = new List<KeywordInfo>();
            var ideas = new List<IdeaInfo>();
            var ideasSaved = new ManualResetEventSlim();
            // The download's later steps still call the stand-in after the ideas are saved: the test waits
            // for the whole download before it puts the SDK's settings back and closes the stand-in.
            var downloadDone = new ManualResetEventSlim();
            using (var stand = new StandIn(answer))
            using (V4Start.Run())
            {
                try
                {
                    files = stand.Url + "files/";
                    QuaveNor.Baidu.Config.Server = stand.Url.Substring("http://".Length).TrimEnd('/');
                    V4Start.SignIn(QuaveNor.EPlatform.Baidu, 9013, "tok", "user-13", "pw");
                    methods.PlanInfo_AddArrayEvent = (a, d) => { lock (plans) plans.AddRange(d); return d.Length; };
                    methods.GroupInfo_AddArrayEvent = (a, d) => { lock (groups) groups.AddRange(d); return d.Length; };
                    methods.KeywordInfo_AddArrayEvent = (a, d) => { lock (keywords) keywords.AddRange(d); return d.Length; };
                    methods.IdeaInfo_AddArrayEvent = (a, d) => { lock (ideas) ideas.AddRange(d); ideasSaved.Set(); return d.Length; };
                    var group = new Prilarix.Common.ProgressGroup("account");
                    group.CompleteCallback += _ => downloadDone.Set();

                    QuaveNor.DownloadManager.DownloadAccount(new QuaveNor.Auth { Plat = QuaveNor.EPlatform.Baidu, AccountId = 9013 }, new QuaveNor.AccountDown(), group);
                    group.Run();

                    Assert.True(ideasSaved.Wait(30000));
                    lock (stand.Requests)
                    {
                        Assert.Contains(stand.Requests, r => r.Body != null && r.Body.Contains("campaignIds"));
                        Assert.Contains(stand.Requests, r => r.PathAndQuery == "/files/idea.csv");
                    }
                    lock (ideas) Assert.Equal(2, ideas.Count);
                    // Each header title gives its column to the index field of that name.
                    lock (plans) Assert.Contains(plans, p => p.PlanId == 7 && p.PlanName == "spring");
                    lock (groups) Assert.Contains(groups, g => g.GroupId == 80 && g.GroupName == "g-summer");
                    lock (keywords) Assert.Contains(keywords, k => k.Keyword == "shoes");
                }
                finally
                {
                    downloadDone.Wait(60000);
                    methods.PlanInfo_AddArrayEvent = slots.Item1;
                    methods.GroupInfo_AddArrayEvent = slots.Item2;
                    methods.KeywordInfo_AddArrayEvent = slots.Item3;
                    methods.IdeaInfo_AddArrayEvent = slots.Item4;
                    QuaveNor.Baidu.Config.Server = server;
                }
            }
        }

        [Fact]
        public void ImageAddedOnTheUploadPath_IsListedByItsId_AndGoneOnceDeleted()
        {
            const long account = 770031;
            // UploadImageToAcc: add the file's Base64, then list the page of the ids it answered.
            var added = SemImage.Image.Add(account, Convert.ToBase64String(new byte[] { 1, 2, 3 }), "md5-a", "a.png");
            string id = added.Datas[0].ImageId.ToString();
            var listed = SemImage.Image.List(account, 1, 40, new[] { new SemImage.FilterCondition { field = SemImage.Efield.imageId, op = SemImage.EOperationType_Image.In, values = new[] { id } } });

            Assert.Equal(QuaveNor.EStatus.Success, added.Status);
            Assert.Equal("a.png", Assert.Single(listed.Datas).ImageName);

            // ImageAssetsControl: delete by account and id, then list the account's pages of 800.
            SemImage.Image.Delete(account, new[] { added.Datas[0].ImageId });
            Assert.Empty(SemImage.Image.List(account, 1, 800, null).Datas);
        }
    }
}
