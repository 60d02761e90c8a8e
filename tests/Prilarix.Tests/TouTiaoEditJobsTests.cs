using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Xunit;

namespace Prilarix.Tests
{
    /// <summary>
    /// TouTiao client (065, issue 29): the edit, copy and smart-add jobs that the other TouTiao tests leave
    /// without a test, through the calls the screens' handlers make, against a stand-in on 127.0.0.1 that
    /// the Toutiao API host points at; the account's local database is a file of the test's own.
    /// </summary>
    public class TouTiaoEditJobsTests : IDisposable
    {
        private readonly string host = QuaveNor.Toutiao.Config.ApiHost;
        private readonly QuaveNor.Auth.AuthToutiaoEvent hook = QuaveNor.Auth.AuthToutiao;
        private readonly Prilarix.Data.V3.GetSettingEvent setting = Prilarix.Data.V3.Config.DefaultSetting;
        private readonly Prilarix.TouTiao.Client.Controls.ESmartddLanding landing = Prilarix.TouTiao.Client.Controls.SmartAddPreviewItemData.ModuleSmartAddRule.SmartAddLanding;
        private readonly string dbFile = Path.Combine(Path.GetTempPath(), "tt-edit-" + Guid.NewGuid().ToString("N") + ".db");
        private StandIn server;

        public void Dispose()
        {
            server?.Dispose();
            QuaveNor.Toutiao.Config.ApiHost = host;
            QuaveNor.Auth.AuthToutiao = hook;
            Prilarix.Data.V3.Config.DefaultSetting = setting;
            Prilarix.TouTiao.Client.Controls.SmartAddPreviewItemData.ModuleSmartAddRule.SmartAddLanding = landing;
            try { File.Delete(dbFile); } catch (IOException) { }
        }

        private void Serve(Func<StandIn.Seen, string> answer)
        {
            server = new StandIn(answer);
            QuaveNor.Toutiao.Config.ApiHost = server.Url + "open_api/";
            Prilarix.Data.V3.Config.DefaultSetting = name => new Prilarix.Data.V3.DBSetting(Prilarix.Data.V3.SqlType.Sqlite, "Data Source=" + dbFile);
            QuaveNor.Auth.AuthToutiao = a => new QuaveNor.Toutiao.AuthToutiao { AccountId = a.AccountId, AccessToken = "tok" + a.AccountId };
        }

        private const string Refused = "{\"code\":40002,\"message\":\"refused\",\"data\":{}}";

        // Edit online (PlanControl's 快捷设置 end date, EditPlanEndDate: the plan read again, its end time set,
        // then Plan.Edit per account): the plan goes out to the update route with the new end time; a refusal
        // comes back as a failure whose position names the plan the screen logs.
        [Fact]
        public void EditPlanEndDate_SendsTheNewEndTime_ARefusalComesBackAsTheFailedPlan()
        {
            Serve(s => Refused);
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
            Serve(s => s.PathAndQuery.Contains("/ad/get/")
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
            Serve(s => "{\"code\":0,\"message\":\"OK\",\"data\":{\"campaign_id\":901}}");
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
