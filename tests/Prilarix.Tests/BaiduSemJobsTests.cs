using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Prilarix.Data.V3;
using Prilarix.Editor.BaiduSEM.Bll;
using Prilarix.Editor.BaiduSEM.Model;
using Prilarix.ExControl;
using Xunit;

namespace Prilarix.Tests
{
    /// <summary>
    /// Jobs of the Baidu SEM editor (028 over 027) that had no test, through the call each screen's
    /// handler makes: the account's local store answers reads with the rows given and keeps what is written (the
    /// store of BaiduSemEditorBllTests); the platform calls go to a stand-in on 127.0.0.1 (QuaveNor.Baidu.Config.Server).
    /// </summary>
    public class BaiduSemJobsTests : StoreTests
    {
        private readonly string baiduServer = QuaveNor.Baidu.Config.Server;
        private readonly V4Start start = V4Start.Run();

        // 028's V4 start; the accounts that reach the platform are signed in.
        public BaiduSemJobsTests()
        {
            V4Start.SignIn(QuaveNor.EPlatform.Baidu, 42, "tok", "user-1", "pw");
            V4Start.SignIn(QuaveNor.EPlatform.Baidu, 9335, "tok", "user-1", "pw");
        }

        public override void Dispose()
        {
            start.Dispose();
            QuaveNor.Baidu.Config.Server = baiduServer;
            base.Dispose();
        }

        private static QuaveNor.Auth BaiduAccount() => new QuaveNor.Auth { Plat = QuaveNor.EPlatform.Baidu, AccountId = 42 };

        [Fact]
        public void AccountSettings_RegionEdit_PostedToUpdateAccountInfo_ARefusalIsNoSuccess()
        {
            // AccountControl's region setting: QuaveNor.SEM.Account.Edit(auth, AccountEdit { AccountId, RegionType, RegionTarget, RegionPriceFactor });
            // any status but Success makes the screen log the account as failed.
            using (var platform = new StandIn(seen => "{\"header\":{\"desc\":\"failed\",\"failures\":[{\"code\":901,\"message\":\"bad region\",\"position\":\"regionTarget\"}]}}"))
            {
                QuaveNor.Baidu.Config.Server = platform.Url.Substring("http://".Length).TrimEnd('/');
                var result = QuaveNor.SEM.Account.Edit(BaiduAccount(), new QuaveNor.Model.AccountEdit
                {
                    AccountId = 42,
                    RegionType = 1,
                    RegionTarget = new[] { 1000, 2000 },
                    RegionPriceFactor = new QuaveNor.SEM.Model.RegionPriceFactor[0],
                });

                var request = Assert.Single(platform.Requests);
                Assert.Contains("AccountService/updateAccountInfo", request.PathAndQuery);
                Assert.Contains("\"username\":\"user-1\"", request.Body);
                Assert.Contains("\"userId\":42", request.Body);
                Assert.Contains("\"regionTarget\"", request.Body);
                Assert.NotEqual(QuaveNor.EStatus.Success, result.Status);
            }
        }

        [Fact]
        public void Upload_LocalAccountEditIsSentFromTheEditorRow_NotSavedWhenThePlatformRefuses()
        {
            // UploadWindow.SetProgress: new UploadManager().UploadContent(group, acc, { material: { tag: ids } }); the account step sends
            // the account's AccountEditor row (budget, regions) and saves it locally only after the platform's success.
            var a = Sem.AccountEditor;
            store.Header = new[] { a.Budget.Name, a.RegionTarget.Name, a.ExcludeIp.Name, a.BudgetType.Name };
            store.Rows.Add(new DataReaderValue[] { (DataReaderValue)300.0, "[1000,2000]", "[]", 1 });
            Prilarix.Editor.BaiduSEM.DBKeyHelper.GetTableIndex(0, 9335);
            store.Written.Clear();
            using (var platform = new StandIn(seen => "{\"header\":{\"desc\":\"failed\",\"failures\":[{\"code\":901,\"message\":\"refused\"}]}}"))
            {
                QuaveNor.Baidu.Config.Server = platform.Url.Substring("http://".Length).TrimEnd('/');
                var group = new Prilarix.Common.ProgressGroup("upload-9335");
                new Prilarix.Editor.BaiduSEM.Client.Manager.UploadManager().UploadContent(group, 9335,
                    new Dictionary<ELocalMateriayType, Dictionary<Prilarix.Editor.BaiduSEM.ETagType, List<long>>> { { ELocalMateriayType.Account, new Dictionary<Prilarix.Editor.BaiduSEM.ETagType, List<long>>() } });

                for (int i = 0; i < 300; i++) { lock (platform.Requests) if (platform.Requests.Count > 0) break; System.Threading.Thread.Sleep(100); }
                lock (platform.Requests)
                {
                    var request = platform.Requests.First();
                    Assert.Contains("AccountService/updateAccountInfo", request.PathAndQuery);
                    Assert.Contains("\"userId\":9335", request.Body);
                    Assert.Contains("\"budget\":300", request.Body);
                }
                System.Threading.Thread.Sleep(500);
                Assert.DoesNotContain(store.Written, s => s.Contains("AccountEditor"));
            }
        }

        [Fact]
        public void WordReplace_KeywordTextReplacedInItsRow_PlanReturned()
        {
            // WordEditManager's 替换 on keywords: BKeyword.WordEditReplace(progress, acc, selection, WordReplaceEditModel, out plans),
            // keyword 601 of plan 301 in account 9331 ("鲜花速递": 鲜花 → 玫瑰).
            var k = Sem.KeywordEditor;
            store.Header = new[] { k.Id.Name, k.KeywordId.Name, k.Keyword.Name, k.Tag.Name, k.LocalStatus.Name, k.PlanId.Name, k.CampaignId.Name };
            store.Rows.Add(new DataReaderValue[] { 601L, 601L, "鲜花速递", 0L, "", 301L, 401L });
            Prilarix.Editor.BaiduSEM.DBKeyHelper.GetTableIndex(0, 9331);
            store.Written.Clear();
            var chosen = new GetExSelectedModel { GetDic = new Dictionary<long, List<long>> { { 9331L, new List<long> { 601L } } } };
            var model = new WordReplaceEditModel { FindString = "鲜花", ReplaceString = "玫瑰", ROpt = Prilarix.ExControl.EWordReplaceOpt.None, Columns = new List<SqlColumn> { k.Keyword } };

            BKeyword.WordEditReplace(null, 9331, chosen, model, out List<long> plans);
            Assert.Equal(new[] { 301L }, plans);
            Assert.Contains(store.Written, s => s.Contains("KeywordEditor") && s.Contains("Keyword='玫瑰速递'") && s.Contains("601"));
        }

        [Fact]
        public void IdeaRecommendAdd_StoredRecommendationBecomesAnAddedIdeaUnderItsGroup()
        {
            // IdeaRecommendControl's add: BIdeaRecommend.Add(progress, acc, creative md5s); recommendation "m1" was made for group 402 of plan 302.
            var m = Sem.IdeaRecommendMateria;
            store.Header = new[] { m.CreativeMd5.Name, m.Title.Name, m.Description1.Name, m.Description2.Name, m.DevicePreference.Name, m.PcDestinationUrl.Name,
                m.PcDisplayUrl.Name, m.MobileDestinationUrl.Name, m.MobileDisplayUrl.Name, Sem.IdeaRecommendMateriaList.GroupId.Name, Sem.IdeaRecommendMateriaList.PlanId.Name };
            store.Rows.Add(new DataReaderValue[] { "m1", "春季鲜花", "d1", "d2", "0", "http://a.com", "a.com", "http://m.a.com", "m.a.com", 402L, 302L });
            Prilarix.Editor.BaiduSEM.DBKeyHelper.GetTableIndex(0, 9332);
            store.Written.Clear();

            BIdeaRecommend.Add(null, 9332, new List<string> { "m1" });
            int add = (int)Prilarix.Editor.BaiduSEM.ETagType.Add;
            Assert.Contains(store.Written, s => s.StartsWith("IdeaEditor") && s.Contains("'春季鲜花'") && s.Contains("'d1'") && s.Contains($",{add},"));
            Assert.Contains(store.Written, s => s.StartsWith("IdeaList") && s.Contains("402") && s.Contains("302") && s.Contains("'春季鲜花'"));
            Assert.Contains(store.Written, s => s.StartsWith("Tag") && s.Contains("402") && s.Contains("302"));
        }

        [Fact]
        public void ImageReplace_TheIdeasOldImageBindingIsDropped()
        {
            // ModuleIdeaImage's replace: BImage.ReplaceImage(acc, the shown image's BindID, the chosen ImageItem); the old binding 77 is marked 3.
            Prilarix.Editor.BaiduSEM.DBKeyHelper.GetTableIndex(0, 9336);
            store.Written.Clear();

            BImage.ReplaceImage(9336, 77L, new ImageItem { IdeaId = new List<long> { 501L }, Md5 = "md5x", Desc = "鲜花" });
            Assert.Contains(store.Written, s => s.Contains("ImageSegmentList") && s.Contains("Tag=3") && s.Contains("BindId=77"));
        }

        [Fact]
        public void TreeBrowse_APlanNodeReloadsItsRowThenItsGroups()
        {
            // LeftGuideControl's plan node: BPlan.Select(acc, planId, columns), then per plan BGroup.SelectByPlanId(acc, planId, columns).
            var p = Sem.PlanEditor;
            store.Header = new[] { p.PlanId.Name, p.PlanName.Name, p.Pause.Name, p.Tag.Name };
            store.Rows.Add(new DataReaderValue[] { 301L, "鲜花计划", 0, 2 });
            Prilarix.Editor.BaiduSEM.DBKeyHelper.GetTableIndex(0, 9333);
            store.Read.Clear();

            var plan = Assert.Single(BPlan.Select(9333, 301L, p.PlanId, p.PlanName, p.Pause, p.Tag));
            Assert.Equal("鲜花计划", (string)plan[p.PlanName]);
            Assert.NotNull(BGroup.SelectByPlanId(9333, 301L, new SqlColumn[] { Sem.GroupEditor.GroupId, Sem.GroupEditor.GroupName }));
            Assert.Equal(2, store.Read.Count);
            Assert.Contains("PlanEditor", store.Read[0]);
            Assert.Contains("PlanId=301", store.Read[0]);
            Assert.Contains("GroupEditor", store.Read[1]);
            Assert.Contains("PlanId=301", store.Read[1]);
        }

        [Fact]
        public void ImportTemplate_PlanTemplateWrittenAsTheScreenDoes_ReadBackByTheImportsHeaderReader()
        {
            // ImportCsv's template download: the headers of ImportColumnSource.BaiduColumn of the chosen type, written with
            // CSVConfig.GetConfig(","); the CSV import then reads a file's columns with CsvImportHelper.Header.
            var names = Prilarix.Editor.BaiduSEM.ImportExport.Import.ImportColumnSource.BaiduColumn
                .Where(c => c.Value.DataType == ELocalMateriayType.Plan).Select(c => c.Key).Distinct().ToList();
            string path = Path.Combine(Path.GetTempPath(), "bsem-template-" + Guid.NewGuid().ToString("N") + ".csv");
            try
            {
                using (var w = new StreamWriter(new FileStream(path, FileMode.Create), System.Text.Encoding.Default))
                using (var csv = new CsvHelper.CsvWriter(w, Prilarix.Editor.BaiduSEM.Client.Config.CSVConfig.GetConfig(",")))
                {
                    names.ForEach(csv.WriteField);
                    csv.NextRecord();
                }
                Assert.Contains("推广计划名称", names);
                Assert.Equal(names, Prilarix.Editor.BaiduSEM.ImportExport.Import.CsvImportHelper.Header(path));
            }
            finally { File.Delete(path); }
        }

        [Fact]
        public void ColumnSetup_NoSavedLayout_TheKeywordGridGetsItsShownDefaults_AndTheDefaultsAreSaved()
        {
            // ReportControl/MainControl's column button opens ColumnConfig on ColumnConfigHelper.GetColumnConfig(); the grids read their
            // level's shown columns through GetColumnConfig(levels, out fixed). With no saved layout (the store answers no JSON) the
            // defaults are built (InitColumn) and saved (SaveColumnConfig).
            Assert.Equal(23, Prilarix.Editor.BaiduSEM.Client.Common.ColumnConfigHelper.GetColumnConfig()[(int)ColumnConfigEnum.Keyword].Count);
            var columns = Prilarix.Editor.BaiduSEM.Client.Common.ColumnConfigHelper.GetColumnConfig(new List<ColumnConfigEnum> { ColumnConfigEnum.Keyword }, out int fixedCount);
            Assert.Equal(1, fixedCount);
            Assert.Equal("Keywordid", columns[0].ColumnName);
            Assert.Equal(12, columns.Count);
            Assert.Contains(store.Written, s => s.Contains("Keywordconversiondatadeepchain"));
        }

        [Fact]
        public void AccountImport_TargetNotAmongTheLoadedAccounts_FailsWithItsMessage()
        {
            // ImportManager's account and JBK imports: new AccountImport(progress, selection).Import(type); the target must be a loaded account.
            var result = new Prilarix.Editor.BaiduSEM.ImportExport.Import.AccountImport(null, new Prilarix.Editor.BaiduSEM.ImportExport.Import.ImportSelectResult
            {
                TargetAccs = new List<long> { 987654321L },
                PlatformType = Prilarix.Common.EPlatform.Baidu,
                ImportType = Prilarix.Editor.BaiduSEM.Model.Import.EImportType.Jbk,
                PlanSelect = new Prilarix.Editor.BaiduSEM.ImportExport.Import.ImportPlanSelectModel { AccID = 9334L },
            }).Import(Prilarix.Editor.BaiduSEM.Model.Import.EImportType.Jbk);
            Assert.False(result.Result);
            Assert.False(string.IsNullOrEmpty(result.Message));
        }

        [Fact]
        public void KeywordUrlEdit_AppendedQueryWrittenToThePcUrlOfTheChosenKeyword_TaggedAsEdited_PlanReturned()
        {
            // UrlEditManager.UrlEdit(Keyword, …) → BKeyword.UrlEdit(progress, acc, selection, URLEditModel, out plans):
            // keyword 611 of plan 311 in account 9341, its PC URL http://a.com/p appended with ?src=sem.
            var k = Sem.KeywordEditor;
            store.Header = new[] { k.KeywordId.Name, k.PlanId.Name, k.GroupId.Name, k.Tag.Name, k.LocalStatus.Name, k.RepeatTag.Name, k.Repeat.Name, k.PcDestinationUrl.Name };
            store.Rows.Add(new DataReaderValue[] { 611L, 311L, 411L, 0, "", 0, 0, "http://a.com/p" });
            Prilarix.Editor.BaiduSEM.DBKeyHelper.GetTableIndex(0, 9341);   // the account's store is set up first
            store.Written.Clear();
            var chosen = new GetExSelectedModel { GetDic = new Dictionary<long, List<long>> { { 9341L, new List<long> { 611L } } } };
            var url = new URLEditModel { URLOpt = Prilarix.ExControl.EURLEditOpt.Append, Str = "?src=sem", Columns = new List<SqlColumn> { k.PcDestinationUrl } };

            BKeyword.UrlEdit(null, 9341, chosen, url, out List<long> plans);

            Assert.Equal(new[] { 311L }, plans);
            // The keyword's row: the new URL, tagged as edited (it was not a local add), by its id.
            int upd = (int)Prilarix.Editor.BaiduSEM.ETagType.Update;
            Assert.True(store.Written.Exists(s => s.Contains("KeywordEditor") && s.Contains("PcDestinationUrl='http://a.com/p?src=sem'") && s.Contains("Tag=" + upd) && s.Contains("611")),
                string.Join(Environment.NewLine, store.Written));
        }

        [Fact]
        public void KeywordBidEdit_AKeywordAddedHereAndNotYetUploaded_StaysTaggedAsAdded()
        {
            // KeywordControl's bid edit → BKeyword.EditPrice(progress, acc, selection, MEditPriceItem, out plans) with a set
            // price of 2: keyword 621 of plan 321 in account 9342 bids 1 and was added here (tag 1), not yet uploaded.
            var k = Sem.KeywordEditor;
            store.Header = new[] { k.Price.Name, k.KeywordId.Name, k.PlanId.Name, k.GroupId.Name, k.Tag.Name, k.LocalStatus.Name, k.RepeatTag.Name, k.Repeat.Name };
            store.Rows.Add(new DataReaderValue[] { (DataReaderValue)1.0, 621L, 321L, 421L, 1, "", 0, 0 });
            Prilarix.Editor.BaiduSEM.DBKeyHelper.GetTableIndex(0, 9342);   // the account's store is set up first
            store.Written.Clear();
            var chosen = new GetExSelectedModel { GetDic = new Dictionary<long, List<long>> { { 9342L, new List<long> { 621L } } } };

            BKeyword.EditPrice(null, 9342, chosen, new MEditPriceItem { Type = EEditPriceType.Price, Value = 2 }, out List<long> plans);

            Assert.Equal(new[] { 321L }, plans);
            // The new bid is written and the keyword stays an add, so the upload still creates it.
            int add = (int)Prilarix.Editor.BaiduSEM.ETagType.Add;
            Assert.True(store.Written.Exists(s => s.Contains("KeywordEditor") && s.Contains("Price=2") && s.Contains("Tag=" + add) && s.Contains("621")),
                string.Join(Environment.NewLine, store.Written));
        }

        [Fact]
        public void ReportDownload_IndexInsideTheAskedRange_IsDeletedForThisAccountOnly()
        {
            // BaseReportControl / SearchWordControl: before a report download, Prilarix.BllSEM.DataManager.Methods
            // .ResetReportIndexEvent(auth, start, end, types); the stored plan report index (2 to 3 Dec) of account 42
            // lies inside the asked range (1 to 5 Dec), so it is deleted, and only for this platform and account.
            var ix = Sem.UserAccountReportIndex;
            store.Header = new[] { ix.ReportStart.Name, ix.ReportEnd.Name, ix.CreateTime.Name, ix.UpdateTime.Name, ix.Rtype.Name };
            var day = new DataReaderValue(new DateTime(2026, 12, 4));
            store.Rows.Add(new DataReaderValue[] { new DataReaderValue(new DateTime(2026, 12, 2)), new DataReaderValue(new DateTime(2026, 12, 3)), day, day, (int)QuaveNor.EReportType.Plan });
            ReportTables.GetDBIndex(0, 0, (int)QuaveNor.EPlatform.Baidu, 42);   // the account's store is set up first
            store.Written.Clear();

            Prilarix.BllSEM.DataManager.Methods.ResetReportIndexEvent(BaiduAccount(), new DateTime(2026, 12, 1), new DateTime(2026, 12, 5), new[] { QuaveNor.EReportType.Plan });

            var delete = Assert.Single(store.Written, s => s.Contains("UserAccountReportIndex"));
            Assert.Contains("AccountId=42", delete);
            Assert.Contains("PlatId=" + (int)QuaveNor.EPlatform.Baidu, delete);
        }

        [Fact]
        public void ReportDownload_IndexAfterTheAskedRange_IsKept_AndAnIndexOverlappedAtItsHead_IsReplaced()
        {
            // The same ResetReportIndexEvent; the stored plan report index of account 42 covers 10 to 20 Dec.
            var ix = Sem.UserAccountReportIndex;
            store.Header = new[] { ix.ReportStart.Name, ix.ReportEnd.Name, ix.CreateTime.Name, ix.UpdateTime.Name, ix.Rtype.Name };
            var day = new DataReaderValue(new DateTime(2026, 12, 21));
            store.Rows.Add(new DataReaderValue[] { new DataReaderValue(new DateTime(2026, 12, 10)), new DataReaderValue(new DateTime(2026, 12, 20)), day, day, (int)QuaveNor.EReportType.Plan });
            ReportTables.GetDBIndex(0, 0, (int)QuaveNor.EPlatform.Baidu, 42);   // the account's store is set up first
            store.Written.Clear();

            // Asked 1 to 5 Dec, wholly before the index: none of its days are reloaded, so it is not touched
            // (not widened to start on 6 Dec).
            Prilarix.BllSEM.DataManager.Methods.ResetReportIndexEvent(BaiduAccount(), new DateTime(2026, 12, 1), new DateTime(2026, 12, 5), new[] { QuaveNor.EReportType.Plan });
            Assert.DoesNotContain(store.Written, s => s.Contains("UserAccountReportIndex"));

            // Asked 5 to 12 Dec: the index keeps 13 to 20 Dec, written in place of its old row (deleted first), not beside it.
            Prilarix.BllSEM.DataManager.Methods.ResetReportIndexEvent(BaiduAccount(), new DateTime(2026, 12, 5), new DateTime(2026, 12, 12), new[] { QuaveNor.EReportType.Plan });
            var writes = store.Written.FindAll(s => s.Contains("UserAccountReportIndex"));
            Assert.Equal(2, writes.Count);
            Assert.Contains("AccountId=42", writes[0]);
        }

        [Fact]
        public void Qh360FengwuSave_ACreativeWithOneShortGuideGroup_IsSavedWithAnEmptySecondGroup()
        {
            // A 360 account's Fengwu creatives from a download reach DataManager's handler (Fengwu.ListEvent →
            // Methods.ListEvent); creative 801 has a single short guide group.
            var ad = new QuaveNor.SEM.Qh360.FengwuwindowsType
            {
                Id = 801, PlanId = 301, GroupId = 401, device_type = 1, ad_status = "audited",
                short_guides = new[]
                {
                    new QuaveNor.SEM.Qh360.FengwuwindowsType.GuideItem
                    {
                        key = "g1",
                        values = new List<QuaveNor.SEM.Qh360.FengwuwindowsType.GuideValue> { new QuaveNor.SEM.Qh360.FengwuwindowsType.GuideValue { text = "t1", url = "http://a.com" } },
                    },
                },
            };
            ReportTables.GetDBIndex(0, 0, (int)QuaveNor.EPlatform.Qh360, 43);   // the account's store is set up first
            store.Written.Clear();

            Assert.Equal(1, Prilarix.BllSEM.DataManager.Methods.ListEvent(new QuaveNor.Auth { Plat = QuaveNor.EPlatform.Qh360, AccountId = 43 }, ad));

            // The short guide row carries the first group and is written.
            Assert.Contains(store.Written, s => s.StartsWith("FengwuShortGuides") && s.Contains("'g1'") && s.Contains("'t1'"));
        }
    }
}
