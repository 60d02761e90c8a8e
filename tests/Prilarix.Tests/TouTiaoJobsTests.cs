using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Xunit;

namespace Prilarix.Tests
{
    /// <summary>
    /// TouTiao client (065): the jobs that TouTiaoClientTests, TouTiaoScreensTests and the
    /// Toutiao* tests leave without a test, run through the calls the screens make: the account
    /// refresh, creative create, delete, videos, export, advanced search and the
    /// trial gate, and online edit, copy and smart add. The Toutiao API host points at a stand-in on 127.0.0.1 and the account's local
    /// database is a file of the test's own.
    /// </summary>
    public class TouTiaoJobsTests : IDisposable
    {
        private readonly string host = QuaveNor.Toutiao.Config.ApiHost;
        private readonly Prilarix.Data.V3.GetSettingEvent setting = Prilarix.Data.V3.Config.DefaultSetting;
        private readonly Prilarix.TouTiao.Client.Controls.ESmartddLanding landing = Prilarix.TouTiao.Client.Controls.SmartAddPreviewItemData.ModuleSmartAddRule.SmartAddLanding;
        private readonly string dbFile = Path.Combine(Path.GetTempPath(), "tt-jobs-" + Guid.NewGuid().ToString("N") + ".db");
        private StandIn server;
        private V4Start start;

        public void Dispose()
        {
            server?.Dispose();
            QuaveNor.Toutiao.Config.ApiHost = host;
            start?.Dispose();
            Prilarix.Data.V3.Config.DefaultSetting = setting;
            Prilarix.TouTiao.Client.Controls.SmartAddPreviewItemData.ModuleSmartAddRule.SmartAddLanding = landing;
            try { File.Delete(dbFile); } catch (IOException) { }
        }

        // 065 App.OnStartup's V4 start; the account handler kept the account's token.
        private void Serve(long accountId, Func<StandIn.Seen, string> answer)
        {
            server = new StandIn(answer);
            QuaveNor.Toutiao.Config.ApiHost = server.Url + "open_api/";
            Prilarix.Data.V3.Config.DefaultSetting = name => new Prilarix.Data.V3.DBSetting(Prilarix.Data.V3.SqlType.Sqlite, "Data Source=" + dbFile);
            start = V4Start.Run();
            V4Start.SignIn(QuaveNor.EPlatform.TouTiao, accountId, "tok" + accountId);
        }

        private static string Ok(string data) => "{\"code\":0,\"message\":\"OK\",\"data\":" + data + "}";

        // Account refresh (AccountControl's 刷新账户: one Account.Info per account): the budget, the
        // fund and the public info are asked under the account's token and make one account row.
        [Fact]
        public void AccountRefresh_AsksBudgetFundAndInfo_AndAnswersTheAccount()
        {
            Serve(7063, s => s.PathAndQuery.Contains("/budget/") ? Ok("{\"list\":[{\"advertiser_id\":7063,\"budget\":300,\"budget_mode\":\"BUDGET_MODE_DAY\"}]}")
                     : s.PathAndQuery.Contains("/fund/") ? Ok("{\"balance\":88.5}")
                     : Ok("[{\"id\":7063,\"name\":\"Acme\"}]"));

            var r = QuaveNor.Toutiao.Account.Info(7063);

            Assert.Equal(3, server.Requests.Count);
            Assert.All(server.Requests, s => Assert.Equal("tok7063", s.Headers["Access-Token"]));
            Assert.Equal(QuaveNor.EStatus.Success, r.Status);
            Assert.Equal(300d, r.Data.Budget);
            Assert.Equal(88.5, r.Data.Balance);
        }

        // Budget edit through the library's Account.Edit with a Toutiao auth: the budget goes to
        // the account's budget update under the account's token.
        [Fact]
        public void AccountBudgetEdit_ThroughTheLibraryAccount_PostsTheBudgetUpdate()
        {
            Serve(7064, s => Ok("{}"));

            var r = QuaveNor.Account.Edit(QuaveNor.Auth.GetAuth(QuaveNor.EPlatform.TouTiao, 7064L, 0), new QuaveNor.Model.AccountTtEdit { AccountId = 7064, Budget = 500 });

            Assert.Equal(QuaveNor.EStatus.Success, r.Status);
            var sent = Assert.Single(server.Requests);
            Assert.Contains("/advertiser/budget/update/", sent.PathAndQuery);
            Assert.Equal("tok7064", sent.Headers["Access-Token"]);
            Assert.Contains("\"budget\":500", sent.Body);
        }

        // Creative create (IdeaControl's add: Idea.AddCustom per account, then the new creatives'
        // ids are read again): the creative goes out under its plan and the new id comes back.
        [Fact]
        public void CreateCreative_SendsItUnderItsPlan_AndAnswersTheNewId()
        {
            Serve(7065, s => Ok("{\"creative_ids\":[501]}"));
            var edit = new QuaveNor.Model.IdeaTtEdit
            {
                AccountId = 7065,
                PlanId = 9,
                Creatives = new List<QuaveNor.Model.CreativeItem> { new QuaveNor.Model.CreativeItem { ImageMode = QuaveNor.EMaterialType1.CREATIVE_IMAGE_MODE_SMALL } },
                AdData = new QuaveNor.Model.AdData { ThirdIndustryId = 1901, Source = "demo" }
            };

            var r = QuaveNor.Toutiao.Idea.AddCustom(7065, new[] { edit });

            var sent = Assert.Single(server.Requests);
            Assert.Contains("creative", sent.PathAndQuery);
            Assert.Equal("tok7065", sent.Headers["Access-Token"]);
            Assert.Contains("\"ad_id\":9", sent.Body);
            Assert.Contains("1901", sent.Body);
            Assert.Equal(QuaveNor.EStatus.Success, r.Status);
            Assert.Equal(new[] { 501L }, r.Datas[0].CreativeIds);
        }

        // Delete (PlanControl's 删除: Plan.Delete per account): the plan goes out with the delete
        // status under the account's token.
        [Fact]
        public void DeletePlan_SendsTheDeleteStatusForThePlan()
        {
            Serve(7066, s => Ok("{\"ad_ids\":[9]}"));

            var r = QuaveNor.Toutiao.Plan.Delete(7066, 9);

            var sent = Assert.Single(server.Requests);
            Assert.Equal("tok7066", sent.Headers["Access-Token"]);
            Assert.Contains("\"ad_ids\":[9]", sent.Body);
            Assert.Contains("delete", sent.Body.ToLowerInvariant());
            Assert.Equal(QuaveNor.EStatus.Success, r.Status);
        }

        // Videos (VideoControl's double click: File.ListVideo for the chosen video): the video id
        // goes out in the filter and the video's address comes back.
        [Fact]
        public void Videos_ListVideoAsksTheChosenVideo_AndAnswersItsAddress()
        {
            Serve(7067, s => Ok("{\"list\":[{\"id\":\"v-1\",\"url\":\"http://127.0.0.1/v-1.mp4\",\"width\":1280,\"height\":720}],\"page_info\":{\"page\":1,\"total_page\":1}}"));

            var r = QuaveNor.Toutiao.File.ListVideo(7067, new QuaveNor.Toutiao.Model.FileVideoGet
            {
                AccountId = 7067,
                Filtering = new QuaveNor.Toutiao.Api.ToolsService.FileVideoGetFilter { video_ids = new List<string> { "v-1" } }
            });

            var sent = Assert.Single(server.Requests);
            Assert.Contains("video", Uri.UnescapeDataString(sent.PathAndQuery));
            Assert.Contains("v-1", Uri.UnescapeDataString(sent.PathAndQuery + sent.Body));
            Assert.Equal(QuaveNor.EStatus.Success, r.Status);
            Assert.Equal("http://127.0.0.1/v-1.mp4", r.Datas[0].VideoUrl);
        }

        // Export (the screens' 导出): each file is written under the title's name in the chosen
        // folder; a name already taken gets the next number.
        [Fact]
        public void Export_NamesTheFileAfterTheTitle_ATakenNameGetsTheNextNumber()
        {
            var folder = Path.Combine(Path.GetTempPath(), "tt-export-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            try
            {
                Assert.Equal("计划.csv", Prilarix.TouTiao.Client.Common.ExportHelper.FullfileNameAttachNum(folder, "计划", ".csv"));
                File.WriteAllText(Path.Combine(folder, "计划.csv"), "");

                Assert.Equal("计划(1).csv", Prilarix.TouTiao.Client.Common.ExportHelper.FullfileNameAttachNum(folder, "计划", ".csv"));
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }

        // Advanced search (GroupControl's template submit, SetTemplateItem): a condition with values
        // becomes one where; one with no values gives an empty where, which the screen drops.
        [Fact]
        public void AdvancedSearch_AConditionWithValuesGivesAWhere_AnEmptyOneNone()
        {
            var inNames = new Prilarix.Control.MSearchFilterItem { FilterSign = Prilarix.Control.EFilterSign.包含在, ValueList = new List<object> { "Spring", "Autumn" } };
            var where = Prilarix.ExControl.WhereBuilderConvertExtensions.GetWhereBuilder(Prilarix.Data.V3.TouTiao.GroupList.GroupName, inNames);
            Assert.Equal(1, where.WhereCount);

            var empty = new Prilarix.Control.MSearchFilterItem { FilterSign = Prilarix.Control.EFilterSign.包含在 };
            Assert.Equal(0, Prilarix.ExControl.WhereBuilderConvertExtensions.GetWhereBuilder(Prilarix.Data.V3.TouTiao.GroupList.GroupName, empty).WhereCount);
        }

        // Column setup (GroupControl.GetColumnConfigGridColumns asks ColumnConfigHelper.GetColumnConfig with its key
        // list and builds a cell for each answered column its BGroup.DisplayColumn names): with nothing saved the
        // defaults are saved and the keys answer the group grid's columns, the pinned name first; read again from
        // the saved text they answer the same.
        [Fact]
        public void ColumnSetup_TheGroupGridsKeysAnswerItsColumns()
        {
            Prilarix.Data.V3.Config.DefaultSetting = name => new Prilarix.Data.V3.DBSetting(Prilarix.Data.V3.SqlType.Sqlite, "Data Source=" + dbFile);
            // GroupControl._columnConfigEnums
            var keys = new List<Prilarix.TouTiao.Model.ColumnConfigEnum> {
                Prilarix.TouTiao.Model.ColumnConfigEnum.ToutiaoGroup, Prilarix.TouTiao.Model.ColumnConfigEnum.ToutiaoGroupName,
                Prilarix.TouTiao.Model.ColumnConfigEnum.ToutiaoIndexAmountTotal, Prilarix.TouTiao.Model.ColumnConfigEnum.ToutiaoGroupBudget,
                Prilarix.TouTiao.Model.ColumnConfigEnum.ToutiaoGroupBudgetMode };

            var columns = Prilarix.TouTiao.Client.Common.ColumnConfigHelper.GetColumnConfig(keys, out int fixedCount);
            Assert.Equal(new[] { "组名称", "状态", "预算", "预算模式" }, columns.Select(c => c.ColumnName));
            Assert.Equal(1, fixedCount);
            Assert.All(columns, c => Assert.True(Prilarix.TouTiao.Bll.BGroup.DisplayColumn.ContainsKey(c.ColumnName.ToLower())));
            Assert.Equal(columns.Select(c => c.ColumnName), Prilarix.TouTiao.Client.Common.ColumnConfigHelper.GetColumnConfig(keys, out _).Select(c => c.ColumnName));
        }

        // Column setup from a layout the user saved before one of the group grid's keys existed: that key
        // answers its default column, the others their saved ones, so the grid keeps all its columns.
        [Fact]
        public void ColumnSetup_ALayoutSavedWithoutAKey_AnswersThatKeysDefaultColumn()
        {
            Prilarix.Data.V3.Config.DefaultSetting = name => new Prilarix.Data.V3.DBSetting(Prilarix.Data.V3.SqlType.Sqlite, "Data Source=" + dbFile);
            var layout = Prilarix.TouTiao.Client.Common.ColumnConfigHelper.InitColumn();
            layout.Remove((int)Prilarix.TouTiao.Model.ColumnConfigEnum.ToutiaoGroupBudgetMode);
            var server = Prilarix.Data.V3.Operation.Server;
            Prilarix.Data.V3.Operation.Server = new QianChuanClientTests.SavedLayoutStore(server, Prilarix.Common.MyJson.SerializeObjectIgnoreNull(layout, ""));
            try
            {
                // GroupControl._columnConfigEnums
                var keys = new List<Prilarix.TouTiao.Model.ColumnConfigEnum> {
                    Prilarix.TouTiao.Model.ColumnConfigEnum.ToutiaoGroup, Prilarix.TouTiao.Model.ColumnConfigEnum.ToutiaoGroupName,
                    Prilarix.TouTiao.Model.ColumnConfigEnum.ToutiaoIndexAmountTotal, Prilarix.TouTiao.Model.ColumnConfigEnum.ToutiaoGroupBudget,
                    Prilarix.TouTiao.Model.ColumnConfigEnum.ToutiaoGroupBudgetMode };

                var columns = Prilarix.TouTiao.Client.Common.ColumnConfigHelper.GetColumnConfig(keys, out int fixedCount);

                Assert.Equal(new[] { "组名称", "状态", "预算", "预算模式" }, columns.Select(c => c.ColumnName));
                Assert.Equal(1, fixedCount);
            }
            finally
            {
                Prilarix.Data.V3.Operation.Server = server;
            }
        }

        // Trial gate (MainControl.RefreshMainUI opens the trial request unless the user may edit;
        // the batch add and the copy/edit/add steps ask PermissionManager first): it stays closed.
        [Fact]
        public void TrialGate_StaysClosed()
        {
            var rights = Prilarix.TouTiao.AppConfig.PerDetail;
            Assert.False(rights.iseditor || rights.isadds || rights.iscopy);
            Assert.False(Prilarix.TouTiao.Client.Common.PermissionManager.ProcessOperation(Prilarix.TouTiao.EPermissionOper.Create));
        }

        // Region report (RegionReportControl's 查看报表: ReportManager.StatisReportWithDownload with the area report
        // types): the account's region download asks the integrated report by day and city, and hands the city row
        // to Report.AccountRegionEvent, the event whose 025 handler (DataMethods.AccountRegionEvent) writes the account
        // region table the 账户地域分日 view reads. (That table's column names are hidden strings, empty here, so
        // the row is taken at the event.)
        [Fact]
        public void RegionReport_HandsTheCityRowToTheAccountRegionEvent()
        {
            Serve(7094, s => Ok("{\"page_info\":{\"page\":1,\"total_page\":1},\"list\":[{\"dimensions\":{\"stat_datetime\":\"2024-03-01 00:00:00\","
                + "\"province_name\":\"广东\",\"city_name\":\"深圳\"},\"metrics\":{\"show\":\"100\",\"click\":\"5\",\"cost\":\"2.5\"}}]}"));
            var indexGet = QuaveNor.DataManager.Methods.ReportIndex_GetEvent;
            var indexAdd = QuaveNor.DataManager.Methods.ReportIndex_AddEvent;
            var saved = new List<QuaveNor.Toutiao.Model.RegionReport>();
            var savedOnce = new System.Threading.ManualResetEventSlim();
            QuaveNor.DataRoutedEventHandler<QuaveNor.Toutiao.Model.RegionReport> store = (a, rows) => { saved.AddRange(rows); savedOnce.Set(); return rows.Length; };
            try
            {
                // No report index kept yet, as for a new account.
                QuaveNor.DataManager.Methods.ReportIndex_GetEvent = (a, t) => null;
                QuaveNor.DataManager.Methods.ReportIndex_AddEvent = (a, d) => 1;
                QuaveNor.Toutiao.Report.AccountRegionEvent += store;

                var node = Assert.Single(QuaveNor.ReportManager.StatisReportWithDownload(new QuaveNor.MStatisBuild
                {
                    startTime = new DateTime(2024, 3, 1), endTime = new DateTime(2024, 3, 1),
                    Accounts = new Dictionary<int, List<long>> { { (int)QuaveNor.EPlatform.TouTiao, new List<long> { 7094 } } },
                    rType = new List<QuaveNor.EReportType> { QuaveNor.EReportType.Account_SummaryByArea }
                }));
                node.Run();

                Assert.True(savedOnce.Wait(10000));
                Assert.Contains("/open_api/2/report/integrated/get/", server.Requests.Select(r => r.PathAndQuery.Split('?')[0]));
                var row = Assert.Single(saved);
                Assert.Equal(7094L, row.AccountId);
                Assert.Equal(new DateTime(2024, 3, 1), row.Date);
                Assert.Equal("广东", row.ProvinceName);
                Assert.Equal("深圳", row.CityName);
                Assert.Equal(100, row.Display);
                Assert.Equal(2.5, row.Cost);
            }
            finally
            {
                QuaveNor.Toutiao.Report.AccountRegionEvent -= store;
                QuaveNor.DataManager.Methods.ReportIndex_GetEvent = indexGet;
                QuaveNor.DataManager.Methods.ReportIndex_AddEvent = indexAdd;
            }
        }

        // Province report (RegionReportControl's 查看报表 with Account_StatByArea): the account's province download asks the
        // integrated report by day and province and hands the row to Report.AccountProvRegionEvent (025 DataMethods.AccountProvRegionEvent).
        [Fact]
        public void ProvinceReport_HandsTheProvinceRowToTheAccountProvRegionEvent()
        {
            Serve(7094, s => Ok("{\"page_info\":{\"page\":1,\"total_page\":1},\"list\":[{\"dimensions\":{\"stat_datetime\":\"2024-03-01 00:00:00\","
                + "\"province_name\":\"广东\"},\"metrics\":{\"show\":\"100\",\"cost\":\"2.5\"}}]}"));
            var saved = StoreReportRun<QuaveNor.Toutiao.Model.RegionReport>(QuaveNor.EReportType.Account_StatByArea,
                h => QuaveNor.Toutiao.Report.AccountProvRegionEvent += h, h => QuaveNor.Toutiao.Report.AccountProvRegionEvent -= h);

            Assert.Contains(server.Requests, r => r.PathAndQuery.Contains("/report/integrated/get/") && r.PathAndQuery.Contains("STAT_GROUP_BY_PROVINCE_NAME"));
            var row = Assert.Single(saved);
            Assert.Equal(7094L, row.AccountId);
            Assert.Equal("广东", row.ProvinceName);
            Assert.Equal(100, row.Display);
        }

        // Live-room report (LiveRoomReportControl's DoReportSubmit with LiveRoom_AnalysisTime): the account's live-room download
        // asks the day's room report and hands the room row to Report.LiveRoomEvent (025 DataMethods.LiveRoomEvent).
        [Fact]
        public void LiveRoomReport_HandsTheRoomRowToTheLiveRoomEvent()
        {
            Serve(7094, s => Ok("{\"page_info\":{\"page\":1,\"total_page\":1},\"list\":[{\"room_id\":88,\"room_title\":\"Spring\","
                + "\"live_watch_count\":120,\"pay_order_count\":3,\"live_orders_count\":4}]}"));
            var saved = StoreReportRun<QuaveNor.Toutiao.Model.LiveRoomReport>(QuaveNor.EReportType.LiveRoom_AnalysisTime,
                h => QuaveNor.Toutiao.Report.LiveRoomEvent += h, h => QuaveNor.Toutiao.Report.LiveRoomEvent -= h);

            Assert.Contains("/open_api/2/report/live_room/attribute/get/", server.Requests.Select(r => r.PathAndQuery.Split('?')[0]));
            var row = Assert.Single(saved);
            Assert.Equal(7094L, row.AccountId);
            Assert.Equal(new DateTime(2024, 3, 1), row.Date);
            Assert.Equal(88L, row.RoomId);
            Assert.Equal("Spring", row.RoomTitle);
            Assert.Equal(120L, row.LiveWatchCount);
        }

        // Runs the report screens' download of one report type for account 7094 on 2024-03-01 (no report index kept
        // yet) and answers the rows the report's event was raised with.
        private static List<T> StoreReportRun<T>(QuaveNor.EReportType rType, Action<QuaveNor.DataRoutedEventHandler<T>> add, Action<QuaveNor.DataRoutedEventHandler<T>> remove)
        {
            var indexGet = QuaveNor.DataManager.Methods.ReportIndex_GetEvent;
            var indexAdd = QuaveNor.DataManager.Methods.ReportIndex_AddEvent;
            var saved = new List<T>();
            var savedOnce = new System.Threading.ManualResetEventSlim();
            QuaveNor.DataRoutedEventHandler<T> store = (a, rows) => { saved.AddRange(rows); savedOnce.Set(); return rows.Length; };
            try
            {
                QuaveNor.DataManager.Methods.ReportIndex_GetEvent = (a, t) => null;
                QuaveNor.DataManager.Methods.ReportIndex_AddEvent = (a, d) => 1;
                add(store);
                var node = Assert.Single(QuaveNor.ReportManager.StatisReportWithDownload(new QuaveNor.MStatisBuild
                {
                    startTime = new DateTime(2024, 3, 1), endTime = new DateTime(2024, 3, 1),
                    Accounts = new Dictionary<int, List<long>> { { (int)QuaveNor.EPlatform.TouTiao, new List<long> { 7094 } } },
                    rType = new List<QuaveNor.EReportType> { rType }
                }));
                node.Run();
                Assert.True(savedOnce.Wait(10000));
                return saved;
            }
            finally
            {
                remove(store);
                QuaveNor.DataManager.Methods.ReportIndex_GetEvent = indexGet;
                QuaveNor.DataManager.Methods.ReportIndex_AddEvent = indexAdd;
            }
        }

        private const string Refused = "{\"code\":40002,\"message\":\"refused\",\"data\":{}}";

        // Edit online (PlanControl's 快捷设置 end date, EditPlanEndDate: the plan read again, its end time set,
        // then Plan.Edit per account): the plan goes out to the update route with the new end time; a refusal
        // comes back as a failure whose position names the plan the screen logs.
        [Fact]
        public void EditPlanEndDate_SendsTheNewEndTime_ARefusalComesBackAsTheFailedPlan()
        {
            Serve(7091, s => Refused);
            var edit = new QuaveNor.Model.PlanTtEdit
            {
                AccountId = 7091, PlanId = 9, PlanName = "Spring",
                ScheduleType = QuaveNor.EGroupPutInTimeType.SCHEDULE_START_END,
                EndTime = new DateTime(2026, 12, 31, 23, 59, 0)
            };

            var r = QuaveNor.Toutiao.Plan.Edit(7091, new[] { edit }, QuaveNor.DataOperation.Edit);

            var sent = Assert.Single(server.Requests);
            Assert.Equal("/open_api/2/ad/update/", sent.PathAndQuery);
            Assert.Equal("tok7091", sent.Headers["Access-Token"]);
            Assert.Contains("\"ad_id\":9", sent.Body);
            Assert.Contains("\"end_time\":\"2026-12-31 23:59:00\"", sent.Body);
            Assert.Contains("\"schedule_type\":\"SCHEDULE_START_END\"", sent.Body);
            Assert.NotEqual(QuaveNor.EStatus.Success, r.Status);
            var fail = Assert.Single(r.Fails);
            Assert.Equal(40002, fail.Code);
            Assert.Equal(9L, fail.GetItem(new List<long> { 9 }));
        }

        // Copy (PlanControl's 计划复制, CreatePlanCopyProgress: EasyCopyHelper.PlanCopy per plan): the source
        // plan is read from the platform and created again under the chosen group with the copy's name; a
        // refused create is written to the step's log with the platform's code.
        [Fact]
        public void PlanCopy_CreatesThePlanUnderTheChosenGroup_ARefusalIsLogged()
        {
            Serve(7092, s => s.PathAndQuery.Contains("/ad/get/")
                ? "{\"code\":0,\"message\":\"OK\",\"data\":{\"list\":[{\"id\":9,\"advertiser_id\":7092,\"campaign_id\":5,\"name\":\"Spring\",\"budget\":300,\"inventory_type\":[\"INVENTORY_FEED\"]}],\"page_info\":{\"page\":1,\"total_page\":1}}}"
                : Refused);
            var logged = new List<string[]>();
            var step = new Prilarix.Common.Progress();
            step.WriteLogCallback += values => { logged.Add(values); return values; };

            Prilarix.TouTiao.Client.Common.EasyCopyHelper.PlanCopy(7092, 9, new List<long> { 77 }, 1, step);

            var create = Assert.Single(server.Requests, s => s.PathAndQuery.Contains("/ad/create/"));
            Assert.Equal("tok7092", create.Headers["Access-Token"]);
            Assert.Contains("\"campaign_id\":77", create.Body);
            Assert.Contains("\"name\":\"Spring复制于" + DateTime.Now.ToString("yyyyMMdd") + "\"", create.Body);
            var log = Assert.Single(logged);
            Assert.Contains("40002", log);
            Assert.Contains("refused", log);
        }

        // Smart add (SmartAddPreviewItem's publish: for a row whose group is not made yet, Group.Add with the
        // row's GetGroupData, then its plan under the new group): the group goes out under the row's name with
        // a daily budget, the landing of the loaded rule and the row's on/off state, and its new id comes back.
        [Fact]
        public void SmartAddGroup_SendsTheRowsGroupWithTheRulesLanding_AndAnswersTheNewId()
        {
            Serve(7093, s => "{\"code\":0,\"message\":\"OK\",\"data\":{\"campaign_id\":901}}");
            Prilarix.TouTiao.Client.Controls.SmartAddPreviewItemData.ModuleSmartAddRule.SmartAddLanding = Prilarix.TouTiao.Client.Controls.ESmartddLanding.IOS;
            var row = new Prilarix.TouTiao.Client.Controls.SmartAddPublishInfo { GroupName = "Summer" };

            var r = QuaveNor.Toutiao.Group.Add(7093, row.GetGroupData(7093));

            var sent = Assert.Single(server.Requests);
            Assert.Equal("/open_api/2/campaign/create/", sent.PathAndQuery);
            Assert.Contains("\"campaign_name\":\"Summer\"", sent.Body);
            Assert.Contains("\"budget_mode\":\"BUDGET_MODE_DAY\"", sent.Body);
            Assert.Contains("\"landing_type\":\"APP\"", sent.Body);
            Assert.Contains("\"operation\":\"enable\"", sent.Body);
            Assert.Equal(QuaveNor.EStatus.Success, r.Status);
            Assert.Equal(901L, r.Datas[0].GroupId);
        }
    }
}
