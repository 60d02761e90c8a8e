using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using Xunit;

namespace Prilarix.Tests
{
    /// <summary>
    /// Jobs of the TouTiao client's group screen (065 GroupControl) that run without WPF, against a
    /// stand-in server on 127.0.0.1 that the Toutiao API host setting points at.
    /// </summary>
    public class TouTiaoScreensTests : IDisposable
    {
        private readonly string host = QuaveNor.Toutiao.Config.ApiHost;
        private V4Start start;
        private readonly Prilarix.Data.V3.GetSettingEvent setting = Prilarix.Data.V3.Config.DefaultSetting;
        private readonly string dbFile = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "tt-screens-" + Guid.NewGuid().ToString("N") + ".db");
        private HttpListener listener;

        public void Dispose()
        {
            listener?.Close();
            QuaveNor.Toutiao.Config.ApiHost = host;
            start?.Dispose();
            Prilarix.Data.V3.Config.DefaultSetting = setting;
            try { System.IO.File.Delete(dbFile); } catch (System.IO.IOException) { }
        }

        // Copy (GroupControl's copy to another account, ModuleCopy's publish step): the source group,
        // as the group row hands it over, is created under the target account's token, and the answer
        // gives the new group's id that the plans are then placed under.
        [Fact]
        public void CopyGroup_CreatesTheSourceGroupUnderTheTargetAccount_AndAnswersItsNewId()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            var seen = Task.Run(() =>
            {
                var ctx = listener.GetContext();
                string body;
                using (var reader = new System.IO.StreamReader(ctx.Request.InputStream, Encoding.UTF8))
                    body = reader.ReadToEnd();
                var req = ctx.Request.Url.AbsolutePath + " " + ctx.Request.Headers["Access-Token"] + " " + body;
                var bytes = Encoding.UTF8.GetBytes("{\"code\":0,\"message\":\"OK\",\"data\":{\"campaign_id\":88}}");
                ctx.Response.ContentLength64 = bytes.Length;
                ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
                ctx.Response.Close();
                return req;
            });
            QuaveNor.Toutiao.Config.ApiHost = "http://127.0.0.1:" + port + "/open_api/";
            Prilarix.Data.V3.Config.DefaultSetting = name => new Prilarix.Data.V3.DBSetting(Prilarix.Data.V3.SqlType.Sqlite, "Data Source=" + dbFile);
            // 065 App.OnStartup's V4 start; the account handler kept the account's token.
            start = V4Start.Run();
            V4Start.SignIn(QuaveNor.EPlatform.TouTiao, 7045, "tok7045");
            var source = new QuaveNor.Model.GroupTtEdit
            {
                AccountId = 7044,
                GroupId = 5,
                GroupName = "Spring",
                BudgetMode = QuaveNor.Toutiao.EBudgetType.BUDGET_MODE_INFINITE,
                MarketingPurpose = QuaveNor.Toutiao.EMarketingPurpose.CONVERSION,
                LandingType = QuaveNor.ELandingType.LINK
            };

            var r = QuaveNor.Toutiao.Group.Add(7045, new[] { source });

            var sent = seen.Result;
            Assert.StartsWith("/open_api/2/campaign/create/ tok7045 ", sent);
            Assert.Contains("\"campaign_name\":\"Spring\"", sent);
            Assert.Equal(QuaveNor.EStatus.Success, r.Status);
            Assert.Equal(88L, r.Datas[0].GroupId);
        }

        // SmartAdd publish (SmartAddPreviewItem's step for each preview row): the row's plan data,
        // strategy and audience become a plan request (GeneratePlanEdit) that is created under the
        // row's group; with no placement chosen the plan goes out with the smart inventory and the
        // SOURCES delivery range, and the balance bid sets adjust_cpa.
        [Fact]
        public void SmartAddPublish_SendsTheRowsPlanUnderItsGroup_WithTheSmartInventoryRange()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            var seen = Task.Run(() =>
            {
                var ctx = listener.GetContext();
                string body;
                using (var reader = new System.IO.StreamReader(ctx.Request.InputStream, Encoding.UTF8))
                    body = reader.ReadToEnd();
                var req = ctx.Request.Url.AbsolutePath + " " + ctx.Request.Headers["Access-Token"] + " " + body;
                var bytes = Encoding.UTF8.GetBytes("{\"code\":0,\"message\":\"OK\",\"data\":{\"ad_id\":99}}");
                ctx.Response.ContentLength64 = bytes.Length;
                ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
                ctx.Response.Close();
                return req;
            });
            QuaveNor.Toutiao.Config.ApiHost = "http://127.0.0.1:" + port + "/open_api/";
            Prilarix.Data.V3.Config.DefaultSetting = name => new Prilarix.Data.V3.DBSetting(Prilarix.Data.V3.SqlType.Sqlite, "Data Source=" + dbFile);
            // 065 App.OnStartup's V4 start; the account handler kept the account's token.
            start = V4Start.Run();
            V4Start.SignIn(QuaveNor.EPlatform.TouTiao, 7046, "tok7046");
            var row = new Prilarix.TouTiao.Client.Controls.SmartAddPublishInfo
            {
                PlanName = "Autumn",
                mModuleSmartAddRule = new Prilarix.TouTiao.Client.Controls.ModuleSmartAddRule(),
                mSmartAddPlanData = new Prilarix.TouTiao.Client.Controls.SmartAddPlanData
                {
                    IsIntelligent = 1,
                    SmartBidType = QuaveNor.Toutiao.EAutoBidType.Balance,
                    Budget = 300,
                    ScheduleTime = new QuaveNor.Model.PlanTtSchedule[0]
                },
                mSmartAddStrategyData = new Prilarix.TouTiao.Client.Controls.SmartAddStrategyData(),
                mSmartAddAudienceData = new Prilarix.TouTiao.Client.Controls.SmartAddTargetData { Actions = new QuaveNor.Model.ActionItem() }
            };

            var plans = row.GeneratePlanEdit(7046, 88);
            var r = QuaveNor.Toutiao.Plan.Add(7046, plans);

            var sent = seen.Result;
            Assert.StartsWith("/open_api/2/ad/create/ tok7046 ", sent);
            Assert.Contains("\"campaign_id\":88", sent);
            Assert.Contains("\"name\":\"Autumn\"", sent);
            Assert.Contains("\"delivery_range\":\"SOURCES\"", sent);
            Assert.Contains("\"adjust_cpa\":\"1\"", sent);
            Assert.Equal(QuaveNor.EStatus.Success, r.Status);
        }

        // SmartAdd publish: the click and action tracking links set on the strategy are the ones the
        // plan request carries.
        [Fact]
        public void SmartAddPublish_SendsTheStrategysTrackingLinks()
        {
            var row = new Prilarix.TouTiao.Client.Controls.SmartAddPublishInfo
            {
                PlanName = "Autumn",
                mModuleSmartAddRule = new Prilarix.TouTiao.Client.Controls.ModuleSmartAddRule(),
                mSmartAddPlanData = new Prilarix.TouTiao.Client.Controls.SmartAddPlanData { ScheduleTime = new QuaveNor.Model.PlanTtSchedule[0] },
                mSmartAddStrategyData = new Prilarix.TouTiao.Client.Controls.SmartAddStrategyData
                {
                    TrackUrl = new System.Collections.Generic.List<string> { "http://t.example/click" },
                    ActionTrackUrl = new System.Collections.Generic.List<string> { "http://t.example/action" }
                },
                mSmartAddAudienceData = new Prilarix.TouTiao.Client.Controls.SmartAddTargetData { Actions = new QuaveNor.Model.ActionItem() }
            };

            var plan = row.GeneratePlanEdit(7046, 88)[0];

            Assert.Equal(new[] { "http://t.example/click" }, plan.TrackUrl);
            Assert.Equal(new[] { "http://t.example/action" }, plan.ActionTrackUrl);
        }
    }
}
