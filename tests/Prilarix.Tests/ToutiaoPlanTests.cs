using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using Xunit;

namespace Prilarix.Tests
{
    /// <summary>
    /// 008's Toutiao Plan over part 002's ad API: a budget change as the plan screens call it, against a
    /// stand-in server on 127.0.0.1 that the Toutiao API host setting points at.
    /// </summary>
    public class ToutiaoPlanTests : IDisposable
    {
        private readonly string host = QuaveNor.Toutiao.Config.ApiHost;
        private V4Start start;
        private readonly Prilarix.Data.V3.GetSettingEvent setting = Prilarix.Data.V3.Config.DefaultSetting;
        private readonly string dbFile = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "tt-plan-" + Guid.NewGuid().ToString("N") + ".db");
        private HttpListener listener;

        public void Dispose()
        {
            listener?.Close();
            QuaveNor.Toutiao.Config.ApiHost = host;
            start?.Dispose();
            Prilarix.Data.V3.Config.DefaultSetting = setting;
            try { System.IO.File.Delete(dbFile); } catch (System.IO.IOException) { }
        }

        // The plan id and new budget go out in the request body under the account's token, and the
        // answer gives back the changed plan with its new budget.
        [Fact]
        public void UpdateBudget_SendsThePlanAndBudget_AndAnswersTheChangedPlan()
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
                var req = ctx.Request.RawUrl + " " + ctx.Request.Headers["Access-Token"] + " " + body;
                var bytes = Encoding.UTF8.GetBytes("{\"code\":0,\"message\":\"OK\",\"data\":{\"ad_ids\":[9]}}");
                ctx.Response.ContentLength64 = bytes.Length;
                ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
                ctx.Response.Close();
                return req;
            });
            QuaveNor.Toutiao.Config.ApiHost = "http://127.0.0.1:" + port + "/open_api/";
            // The changed plan is saved to the account's local database, here a file of the test's own.
            Prilarix.Data.V3.Config.DefaultSetting = name => new Prilarix.Data.V3.DBSetting(Prilarix.Data.V3.SqlType.Sqlite, "Data Source=" + dbFile);
            // 065 App.OnStartup's V4 start; the account handler kept the account's token.
            start = V4Start.Run();
            V4Start.SignIn(QuaveNor.EPlatform.TouTiao, 7042, "tok7042");

            var r = QuaveNor.Toutiao.Plan.UpdateBudget(7042, new[] { new QuaveNor.Model.PlanTtBudgetEdit { AccountId = 7042, PlanId = 9, Budget = 500 } });

            var sent = seen.Result;
            Assert.StartsWith("/open_api/2/ad/update/budget/ ", sent);
            Assert.Contains(" tok7042 ", sent);
            Assert.Contains("\"ad_id\":9", sent);
            Assert.Contains("\"budget\":500", sent);
            Assert.Equal(QuaveNor.EStatus.Success, r.Status);
            Assert.Equal(9L, r.Datas[0].PlanId);
            Assert.Equal(500d, r.Datas[0].Budget);
        }

        // A plan's reject reasons are saved under the plan id that the answer gives as ad_reject.ad_id.
        [Fact]
        public void ListRejectReason_SavesTheReasonsUnderTheirPlanId()
        {
            var save = QuaveNor.DataManager.Methods.PlanTtInfo_AddArrayEvent;
            var saved = new System.Collections.Generic.List<QuaveNor.Model.PlanTtInfo>();
            using (var server = new StandIn(s => "{\"code\":0,\"message\":\"OK\",\"data\":{\"list\":[{\"ad_reject\":{\"ad_id\":9}}]}}"))
            {
                try
                {
                    QuaveNor.Toutiao.Config.ApiHost = server.Url + "open_api/";
                    start = V4Start.Run();
                    V4Start.SignIn(QuaveNor.EPlatform.TouTiao, 7043, "tok7043");
                    QuaveNor.DataManager.Methods.PlanTtInfo_AddArrayEvent = (a, rows) => { saved.AddRange(rows); return rows.Length; };

                    var r = QuaveNor.Toutiao.Plan.ListRejectReason(7043, new QuaveNor.Model.PlanList { Ids = new long[] { 9 } });

                    Assert.Equal(QuaveNor.EStatus.Success, r.Status);
                    Assert.Equal(9L, Assert.Single(saved).PlanId);
                }
                finally
                {
                    QuaveNor.DataManager.Methods.PlanTtInfo_AddArrayEvent = save;
                }
            }
        }
    }
}
