using System;
using QuaveNor;
using QuaveNor.Feed.Kuaishou;
using QuaveNor.Feed.Kuaishou.Model;
using Xunit;
using Plan = QuaveNor.Feed.Kuaishou.Plan;

namespace Prilarix.Tests
{
    /// <summary>
    /// The KuaiShou client's plan jobs (036 PlanControl's create and online edit, ModuleCopy's plan add) through
    /// 003 Plan, 044 CampaignService and its transport: each request reaches a stand-in server on 127.0.0.1 at the
    /// campaign path with the account's token and id in the query, and the answer is read back.
    /// </summary>
    public class KuaiShouCampaignTests
    {
        static T WithToken<T>(StandIn server, Func<T> call)
        {
            var host = QuaveNor.Kuaishou.Config.ApiHost;
            QuaveNor.Kuaishou.Config.ApiHost = server.Url.TrimEnd('/');
            ConfigEvents.AuthKuaishou = (AuthType type, Auth a, out AuthKuaishou header) =>
            {
                header = new AuthKuaishou { AccountId = a.AccountId, AccessToken = "tok" };
                return AuthStatus.Normal;
            };
            try { return call(); }
            finally { ConfigEvents.AuthKuaishou = null; QuaveNor.Kuaishou.Config.ApiHost = host; }
        }

        [Fact]
        public void CreatePlan_PostsTheNewPlanToTheCampaignCreatePath_AndReadsItsId()
        {
            using (var server = new StandIn(req => "{\"code\":0,\"data\":{\"campaign_id\":77}}"))
            {
                // PlanControl.CreatePlan: Plan.Add per edit of the create popup.
                var r = WithToken(server, () => Plan.Add(42L, new PlanEdit { AccountId = 42, PlanName = "p1", PlanType = 2, DayBudget = 100 }));

                var seen = Assert.Single(server.Requests);
                Assert.Equal("POST", seen.Method);
                Assert.Equal("/rpc/v3_7/ad/campaign/create?access_token=tok&advertiser_id=42", seen.PathAndQuery);
                Assert.Contains("\"campaign_name\":\"p1\"", seen.Body);
                Assert.Contains("\"day_budget\":100000", seen.Body);
                Assert.Equal(EStatus.Success, r.Status);
                Assert.Equal(77L, r.Data.PlanId.Value);
            }
        }

        [Fact]
        public void EditOnline_SendsTheBudgetThenTheStatus_AndReadsTheEditedPlans()
        {
            using (var server = new StandIn(req => "{\"code\":0,\"data\":{\"campaign_id\":5,\"campaign_ids\":[5]}}"))
            {
                // PlanControl's budget edit (Plan.Edit with the day budget) and its status change (UpdateV3).
                var edit = WithToken(server, () => Plan.Edit(42L, new PlanEdit { AccountId = 42, PlanId = 5, DayBudget = 300 }));
                var status = WithToken(server, () => Plan.EditPutStatus(42L, new long[] { 5 }, EPutStatus.Suspend));

                Assert.Equal("/rpc/v3_7/ad/campaign/update?access_token=tok&advertiser_id=42", server.Requests[0].PathAndQuery);
                Assert.Contains("\"day_budget\":300000", server.Requests[0].Body);
                Assert.Equal("/rpc/v3_7/ad/campaign/update_onoffline?access_token=tok&advertiser_id=42", server.Requests[1].PathAndQuery);
                Assert.Contains("\"put_status\":2", server.Requests[1].Body);
                Assert.Equal(5L, edit.Data.PlanId.Value);
                Assert.True(status.Datas[0].Pause.Value);
            }
        }

        [Fact]
        public void CopyPlanAdd_AddsTheCopy_ThenSwitchesItOn()
        {
            using (var server = new StandIn(req => "{\"code\":0,\"data\":{\"campaign_id\":88,\"campaign_ids\":[88]}}"))
            {
                // ModuleCopy: Plan.Add of the copied plan, then EditPutStatus(投放中) on its new id.
                var added = WithToken(server, () => Plan.Add(42L, new PlanEdit { AccountId = 42, PlanName = "src_copy", PlanType = 2 }));
                var on = WithToken(server, () => Plan.EditPutStatus(42L, new long[] { added.Data.PlanId.Value }, EPutStatus.投放中));

                Assert.Contains("\"campaign_name\":\"src_copy\"", server.Requests[0].Body);
                Assert.Contains("\"campaign_ids\":[88]", server.Requests[1].Body);
                Assert.Contains("\"put_status\":1", server.Requests[1].Body);
                Assert.False(on.Datas[0].Pause.Value);
            }
        }

        [Fact]
        public void DeletePlans_RemovesLocallyOnlyThePlansThePlatformDeleted()
        {
            var removed = new System.Collections.Generic.List<long[]>();
            DataRoutedEventHandler<long> onDelete = (a, ids) => { removed.Add(ids); return ids.Length; };
            Plan.DeleteEvent += onDelete;
            try
            {
                // PlanControl.DeletePlan: Plan.EditPutStatus(删除) on the chosen plans; the platform deletes 5 but not 6.
                using (var server = new StandIn(req => "{\"code\":0,\"data\":{\"campaign_ids\":[5]}}"))
                    WithToken(server, () => Plan.EditPutStatus(42L, new long[] { 5, 6 }, EPutStatus.删除));
                // It deletes none: no plan is removed (an empty list would remove them all).
                using (var server = new StandIn(req => "{\"code\":0,\"data\":{\"campaign_ids\":[]}}"))
                    WithToken(server, () => Plan.EditPutStatus(42L, new long[] { 7 }, EPutStatus.删除));

                Assert.Equal(new long[] { 5 }, Assert.Single(removed));
            }
            finally
            {
                Plan.DeleteEvent -= onDelete;
            }
        }
    }
}
