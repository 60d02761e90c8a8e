using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Xunit;

namespace Prilarix.Tests
{
    /// <summary>
    /// 008's Tencent SDK layer (QuaveNor.Tencent.Plan) as 008's Plan hands its Tencent batches to it, against a stand-in
    /// server on 127.0.0.1 (QuaveNor.Tencent.Config.ApiHost points at it).
    /// </summary>
    public class TencentSdkTests
    {
        [Fact]
        public void PlanEdit_SendsEachPlanThroughTheAdapter_AndReportsAPartlyFailedBatch()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            var listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            var bodies = new List<string>();
            var server = Task.Run(() =>
            {
                for (int i = 0; i < 2; i++)
                {
                    var ctx = listener.GetContext();
                    string body;
                    using (var r = new StreamReader(ctx.Request.InputStream, Encoding.UTF8)) body = r.ReadToEnd();
                    bodies.Add(ctx.Request.Url.AbsolutePath + " " + body);
                    string id = Regex.Match(body, "\"campaign_id\":(\\d+)").Groups[1].Value;
                    // The second plan is refused with a code that is no token or account error.
                    var bytes = Encoding.UTF8.GetBytes(i == 0 ? "{\"code\":0,\"data\":{\"campaign_id\":" + id + "}}" : "{\"code\":31000,\"message\":\"bad budget\"}");
                    ctx.Response.ContentLength64 = bytes.Length;
                    ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
                    ctx.Response.Close();
                }
            });
            string host = QuaveNor.Tencent.Config.ApiHost;
            var setting = Prilarix.Data.V3.Config.DefaultSetting;
            string dbFile = Path.Combine(Path.GetTempPath(), "ten-plan-" + Guid.NewGuid().ToString("N") + ".db");
            // The client's V4 start; the account handler kept the account's token.
            var start = V4Start.Run();
            try
            {
                QuaveNor.Tencent.Config.ApiHost = "http://127.0.0.1:" + port;
                V4Start.SignIn(QuaveNor.EPlatform.Tencent, 77L, "tok-4");
                // The saved plan goes to the account's local database, here a file of the test's own.
                Prilarix.Data.V3.Config.DefaultSetting = name => new Prilarix.Data.V3.DBSetting(Prilarix.Data.V3.SqlType.Sqlite, "Data Source=" + dbFile);
                var auth = new QuaveNor.Auth { Plat = QuaveNor.EPlatform.Tencent, AccountId = 77 };

                var result = new QuaveNor.Tencent.Plan().Edit(auth, new[]
                {
                    new QuaveNor.Model.PlanTenEdit { AccountId = 77, PlanId = 501, PlanName = "spring", Budget = 12.5 },
                    new QuaveNor.Model.PlanTenEdit { AccountId = 77, PlanId = 502, Budget = 3 },
                });

                Assert.True(server.Wait(10000));
                Assert.StartsWith("/campaigns/update ", bodies[0]);
                Assert.Contains("\"campaign_name\":\"spring\"", bodies[0]);
                Assert.Contains("\"daily_budget\":1250", bodies[0]);
                Assert.Contains("\"campaign_id\":502", bodies[1]);
                Assert.Equal(QuaveNor.EStatus.PartFail, result.Status);
                Assert.Equal(501, Assert.Single(result.Datas).PlanId);
                var fail = Assert.Single(result.Fails);
                Assert.Equal(31000, fail.Code);
                Assert.Equal(1, fail.Postion);
            }
            finally
            {
                QuaveNor.Tencent.Config.ApiHost = host;
                Prilarix.Data.V3.Config.DefaultSetting = setting;
                start.Dispose();
                listener.Stop();
            }
        }

        [Fact]
        public void AccountEdit_SendsTheBudgetInWholeFen()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            var listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            var bodies = new List<string>();
            var server = Task.Run(() =>
            {
                var ctx = listener.GetContext();
                using (var r = new StreamReader(ctx.Request.InputStream, Encoding.UTF8)) bodies.Add(r.ReadToEnd());
                var bytes = Encoding.UTF8.GetBytes("{\"code\":0,\"data\":{\"account_id\":77}}");
                ctx.Response.ContentLength64 = bytes.Length;
                ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
                ctx.Response.Close();
            });
            string host = QuaveNor.Tencent.Config.ApiHost;
            var setting = Prilarix.Data.V3.Config.DefaultSetting;
            string dbFile = Path.Combine(Path.GetTempPath(), "ten-money-" + Guid.NewGuid().ToString("N") + ".db");
            var start = V4Start.Run();
            try
            {
                QuaveNor.Tencent.Config.ApiHost = "http://127.0.0.1:" + port;
                V4Start.SignIn(QuaveNor.EPlatform.Tencent, 77L, "tok-4");
                Prilarix.Data.V3.Config.DefaultSetting = name => new Prilarix.Data.V3.DBSetting(Prilarix.Data.V3.SqlType.Sqlite, "Data Source=" + dbFile);
                var auth = new QuaveNor.Auth { Plat = QuaveNor.EPlatform.Tencent, AccountId = 77 };

                // 19.99 * 100 is 1998.9999999999998 as a double.
                // Through the library's Account.Edit, which hands a Tencent auth to the Tencent Account.
                var result = QuaveNor.Account.Edit(auth, new QuaveNor.Model.AccountTenEdit { AccountId = 77, Budget = 19.99 });

                Assert.True(server.Wait(10000));
                Assert.Contains("\"daily_budget\":1999", bodies[0]);
                Assert.Equal(QuaveNor.EStatus.Success, result.Status);
            }
            finally
            {
                QuaveNor.Tencent.Config.ApiHost = host;
                Prilarix.Data.V3.Config.DefaultSetting = setting;
                start.Dispose();
                listener.Stop();
            }
        }

        // Delete with a partial failure: the plan the platform deleted leaves the local copy, the refused one stays.
        [Fact]
        public void PlanDelete_OnPartialFailure_RemovesOnlyTheDeletedPlanLocally()
        {
            int answered = 0;
            var server = new StandIn(req => answered++ == 0 ? "{\"code\":0,\"data\":{\"campaign_id\":501}}" : "{\"code\":31000,\"message\":\"in use\"}");
            string host = QuaveNor.Tencent.Config.ApiHost;
            var start = V4Start.Run();
            var slot = QuaveNor.DataManager.Methods.PlanInfo_DeleteArrayEvent;
            long[] removed = null;
            try
            {
                QuaveNor.Tencent.Config.ApiHost = server.Url.TrimEnd('/');
                V4Start.SignIn(QuaveNor.EPlatform.Tencent, 77L, "tok-4");
                QuaveNor.DataManager.Methods.PlanInfo_DeleteArrayEvent = (a, d) => { removed = d.PlanIds; return d.PlanIds.Length; };
                var auth = new QuaveNor.Auth { Plat = QuaveNor.EPlatform.Tencent, AccountId = 77 };

                var result = new QuaveNor.Tencent.Plan().Delete(auth, new QuaveNor.Model.PlanDelete { PlanIds = new long[] { 501, 502 } });

                Assert.Equal(2, server.Requests.Count);
                Assert.Equal(501, Assert.Single(result.Datas).id);
                Assert.Equal(new long[] { 501 }, removed);
            }
            finally
            {
                QuaveNor.DataManager.Methods.PlanInfo_DeleteArrayEvent = slot;
                QuaveNor.Tencent.Config.ApiHost = host;
                start.Dispose();
                server.Dispose();
            }
        }

        [Fact]
        public void PlanAdapter_SendsABudgetWithCentsAsTheWholeSmallestUnits()
        {
            var edit = new QuaveNor.Model.PlanTenEdit { AccountId = 77, PlanId = 501, Budget = 19.99 };

            Assert.Equal(1999L, QuaveNor.Tencent.AdapterPlan._Add(edit).daily_budget);
            Assert.Equal(1999L, QuaveNor.Tencent.AdapterPlan._Update(edit).daily_budget);
        }

        [Fact]
        public void GroupAdapter_SendsABudgetAndBidWithCentsAsTheWholeSmallestUnits()
        {
            var edit = new QuaveNor.Model.GroupTenEdit
            {
                AccountId = 77, PlanId = 501, GroupId = 601, Budget = 0.29, MaxPrice = 19.99,
                AutoDerivedCreativeEnabled = false, AutoAudience = false, ExpandEnabled = false, AutoAcquisitionEnabled = false,
                TimeSeries = new QuaveNor.Model.PlanSchedule[0], CustomizedCategory = new string[0]
            };

            var add = QuaveNor.Tencent.Adapter.AdapterGroup.ToTencent(edit);
            var update = QuaveNor.Tencent.Adapter.AdapterGroup.ToTencentUpdate(edit);
            Assert.Equal(new long?[] { 29, 1999, 29, 1999 }, new[] { add.daily_budget, add.bid_amount, update.daily_budget, update.bid_amount });
        }
    }
}
