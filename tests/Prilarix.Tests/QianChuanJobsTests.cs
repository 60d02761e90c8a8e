using System;
using System.IO;
using Prilarix.Common;
using QuaveNor;
using Xunit;
using HistoryTask = QuaveNor.Ellanix.V4.HistoryTask;
using QC = QuaveNor.Feed.Qianchuan;

namespace Prilarix.Tests
{
    /// <summary>
    /// QianChuan client: the jobs without a test in QianChuanClientTests/QianChuanDownloadTests
    /// whose code runs under Mono: images (the upload the material screens make, against a stand-in server
    /// on 127.0.0.1), the task list (fed by the download event) and the export's file naming.
    /// </summary>
    public class QianChuanJobsTests
    {
        [Fact]
        public void ImageUpload_PostsTheFileAsAFormWithTheAccountToken_ReadsTheNewImage()
        {
            // ModuleImageUpload's upload of a chosen file: File.UploadImage per account (UploadVideoToAcc's
            // File.UploadVideo posts the same form to the video route).
            var file = Path.Combine(Path.GetTempPath(), "qc-image-" + Guid.NewGuid().ToString("N") + ".png");
            System.IO.File.WriteAllText(file, "PNGDATA");
            try
            {
                using (var server = new StandIn(req => "{\"code\":0,\"message\":\"OK\",\"data\":{\"Id\":\"img-7\",\"Width\":2}}"))
                {
                    var r = QianChuanClientTests.WithToken(server, () => QC.File.UploadImage(42, file, "banner"));

                    var seen = Assert.Single(server.Requests);
                    Assert.Equal("POST", seen.Method);
                    Assert.Equal("/qianchuan/file/image/ad/", seen.PathAndQuery);
                    Assert.Equal("tok", seen.Headers["Access-Token"]);
                    Assert.Contains("PNGDATA", seen.Body);
                    Assert.Contains("banner", seen.Body);
                    Assert.Equal(EStatus.Success, r.Status);
                    Assert.Equal("img-7", r.Data.Id);
                }
            }
            finally
            {
                System.IO.File.Delete(file);
            }
        }

        [Fact]
        public void BatchAddPublish_AVideoWithoutALibraryAddress_IsUploadedAndKeptInThePlansCreatives()
        {
            // BatchAddPreviewItem.Publish builds each row's plan with vQianchuPlan: a video picked from a
            // local file has no VideoUri, so it is uploaded to the account rather than smart cropped.
            var file = Path.Combine(Path.GetTempPath(), "qc-video-" + Guid.NewGuid().ToString("N") + ".mp4");
            System.IO.File.WriteAllText(file, "MP4DATA");
            try
            {
                using (var server = new StandIn(req => req.PathAndQuery.Contains("/video/")
                    ? "{\"code\":0,\"message\":\"OK\",\"data\":{\"Id\":\"vid-9\"}}"
                    : "{\"code\":0,\"message\":\"OK\",\"data\":{\"Id\":\"img-3\"}}"))
                {
                    var row = new Prilarix.QianChuan.Client.Controls.BatchAddPublishInfo
                    {
                        PlanName = "p1",
                        mBatchAddPlanData = new Prilarix.QianChuan.Client.Controls.BatchAddPlanData(),
                        mBatchAddAudienceData = new Prilarix.QianChuan.Client.Controls.BatchAddAudienceData(),
                        mBatchAddIdeaItem = new System.Collections.Generic.List<Prilarix.QianChuan.Client.Controls.BatchAddIdeaItem>
                        {
                            new Prilarix.QianChuan.Client.Controls.BatchAddIdeaItem
                            {
                                CreativeMaterialMode = QC.ECreativeMaterialModel.DEFAULT,
                                ImageMode = EMaterialType1.VIDEO_PIC,
                                VideoPath = file,
                                ImagePath = file,
                            },
                        },
                    };

                    var plan = QianChuanClientTests.WithToken(server, () => row.vQianchuPlan(42, 7));

                    var creative = Assert.Single(plan.CreativeList);
                    Assert.Equal("vid-9", creative.VideoMaterial.VideoId);
                    Assert.Equal("img-3", creative.VideoMaterial.VideoCoverId);
                    Assert.Contains(server.Requests, r => r.PathAndQuery == "/qianchuan/file/video/ad/" && r.Body.Contains("MP4DATA"));
                }
            }
            finally
            {
                System.IO.File.Delete(file);
            }
        }

        [Fact]
        public void TaskList_ListsTheAccountDownloadFromItsEvent_NotASecondOfTheSameAccount()
        {
            // App.OnStartup's SdkManager.Init (the V4 start) hooks the task list to the download and report events.
            using (V4Start.Run())
            {
            const long id = 880051;
            var key = SDKTools.GetProgressKey(Prilarix.Common.EPlatform.巨量千川, EProgressKeyFlag.账户下载, id);
            var auth = new Auth { Plat = QuaveNor.EPlatform.Qianchuan, AccountId = id };

            // DownloadSelector's group of the account, announced by DownloadManager.DownloadAccount; then
            // the same account again while the first is still running.
            var group = new ProgressGroup("巨量千川-账户：shop", Array.Empty<IProgress>()) { Tag = id, Key = key };
            DownloadManager.DownloadAccount(auth, new AccountDown(), group);
            var again = new ProgressGroup("巨量千川-账户：shop", Array.Empty<IProgress>()) { Tag = id, Key = key };
            DownloadManager.DownloadAccount(auth, new AccountDown(), again);

            var item = Assert.Single(HistoryTask.HistoryTaskCache, t => ReferenceEquals(t.Progress, group));
            Assert.Equal(ETaskType.Account, item.TaskType);
            Assert.Equal(id, item.AccountId);
            Assert.Equal("巨量千川-账户：shop", item.TaskName);
            Assert.DoesNotContain(HistoryTask.HistoryTaskCache, t => ReferenceEquals(t.Progress, again));
            }
        }

        [Fact]
        public void Export_NamesTheFileAfterTheTitle_ATakenNameGetsTheNextNumber()
        {
            // ExportHelper.ExportDetails writes each file under FullfileNameAttachNum's name in the chosen folder.
            var folder = Path.Combine(Path.GetTempPath(), "qc-export-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            try
            {
                Assert.Equal("计划列表.csv", Prilarix.QianChuan.Client.Common.ExportHelper.FullfileNameAttachNum(folder, "计划列表", ".csv"));
                System.IO.File.WriteAllText(Path.Combine(folder, "计划列表.csv"), "");
                System.IO.File.WriteAllText(Path.Combine(folder, "计划列表(1).csv"), "");

                Assert.Equal("计划列表(2).csv", Prilarix.QianChuan.Client.Common.ExportHelper.FullfileNameAttachNum(folder, "计划列表", ".csv"));
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void IdeaStatusChange_KeepsTheIdeaOfEachRowRead_WhateverOrderTheRowsComeIn()
        {
            // IdeaControl's enable/disable: BIdea.SelectByPlanId picks, from a chunk of the selected creatives,
            // the ids that then go to Idea.UpdateStatus.
            var server = Prilarix.Data.V3.Operation.Server;
            var setting = Prilarix.Data.V3.Config.DefaultSetting;
            var folder = Path.Combine(Path.GetTempPath(), "qc-idea-" + Guid.NewGuid().ToString("N"));
            var store = new BaiduSemEditorBllTests.Store(server);
            try
            {
                Prilarix.Data.V3.Config.DefaultSetting = name => new Prilarix.Data.V3.DBSetting(Prilarix.Data.V3.SqlType.Sqlite, folder);
                Prilarix.Data.V3.Operation.Server = store;
                store.Header = new[] { Prilarix.Data.V3.QianChuan.IdeaList.IdeaId.Name, Prilarix.Data.V3.QianChuan.IdeaList.PlanId.Name, Prilarix.Data.V3.QianChuan.Idea.CreativeMaterialMode.Name };
                // Creative 7 (mode 0) comes first, then creative 5 (mode 1); creative 6 has no row.
                store.Rows.Add(new Prilarix.Data.V3.DataReaderValue[] { 7L, 900L, 0 });
                store.Rows.Add(new Prilarix.Data.V3.DataReaderValue[] { 5L, 900L, 1 });

                var ids = Prilarix.QianChuan.Bll.BIdea.SelectByPlanId(8851, new System.Collections.Generic.List<long> { 5, 6, 7 });

                Assert.Equal(new[] { 7L }, ids.ToArray());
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
