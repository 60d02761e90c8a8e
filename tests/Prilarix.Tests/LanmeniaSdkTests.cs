using QuaveNor.Lanmenia;
using QuaveNor.Lanmenia.Api;
using Xunit;

namespace Prilarix.Tests
{
    /// <summary>
    /// The HuiChuan (Lanmenia) SDK of part 008: its plan adapter turns the platform's campaign answer
    /// into the local plan model the plan download caches.
    /// </summary>
    public class LanmeniaSdkTests
    {
        [Fact]
        public void CampaignAnswer_BecomesThePlanModel_WithTheHuiChuanPlanStatus()
        {
            var answer = new CampaignService.CampaignType { id = 11, adGroupId = 5, name = "plan a", paused = true, state = 4, budget = "300.5" };

            var plan = new AdapterPlan(answer).ToModel();

            Assert.Equal(11L, plan.PlanId);
            Assert.Equal(5L, plan.GroupId);
            Assert.Equal("plan a", plan.PlanName);
            Assert.True(plan.Paused);
            Assert.Equal(EPlanStatus.Auditing, plan.State);
            Assert.Equal(300.5, plan.Budget);
            // A campaign without a schedule still gets one, with no dates or hours.
            Assert.NotNull(plan.Schedule);
            Assert.Null(plan.Schedule.StartDate);
        }

        [Fact]
        public void UnlimitedBudget_SentAsTheMarkerText_ReadsBackUnlimited()
        {
            // A plan saved with no budget limit (-1) goes out as the platform's unlimited marker.
            var sent = AdapterPlan.GetPlanType(new[] { new QuaveNor.Model.PlanHcEdit { PlanId = 12, Budget = -1 } })[0];

            var plan = new AdapterPlan(new CampaignService.CampaignType { id = 12, budget = sent.budget }).ToModel();

            Assert.Equal(-1.0, plan.Budget);
        }

        [Fact]
        public void TargetingPackageAnswer_BecomesTheFeedTargetingPackage_WithItsRules()
        {
            var answer = new MaterialService.TargetingPackageType
            {
                id = 7,
                name = "pack",
                campaignNum = 3,
                content = new CampaignService.Targeting
                {
                    targetingPackageId = 7,
                    gender = "1",
                    age = "18-24",
                    region = new[] { 110000 },
                    audiences = new System.Collections.Generic.List<CampaignService.AudienceType>
                    {
                        new CampaignService.AudienceType { audience = 501, mode = 1 },
                        new CampaignService.AudienceType { audience = 502, mode = 0 },
                    },
                },
            };

            var package = AdapterMaterial.ToTargetingPackageType(new[] { answer })[0];

            Assert.Equal(7, package.Id);
            Assert.Equal("pack", package.Name);
            Assert.Equal(3, package.CampaignNum);
            Assert.Equal(7L, package.Content.TargetingPackageId);
            Assert.Equal(QuaveNor.Feed.Lanmenia.EGender.Man, package.Content.Gender);
            Assert.Equal("18-24", package.Content.Age);
            Assert.Equal(new[] { 110000 }, package.Content.Region);
            Assert.Equal(new long?[] { 501, 502 }, System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Select(package.Content.Audiences, a => a.Audience)));
            // Only the audiences of mode 1 count as chosen.
            Assert.Equal(1, package.Content.AudiencesCount);
            // A package with no rules keeps none.
            Assert.Null(AdapterMaterial.ToTargetingPackageType(new[] { new MaterialService.TargetingPackageType { id = 8 } })[0].Content);
        }

        // The audience packages' store call (008 DataEvents, which Audience's push writes through): an
        // update of stored packages reaches the update handler, not the insert one.
        [Fact]
        public void AudienceUpdate_ReachesTheUpdateHandler_NotTheInsertOne()
        {
            var methods = QuaveNor.DataManager.Methods;
            var add = methods.Audience_AddArrayEvent;
            var update = methods.Audience_UpdateArrayEvent;
            var heard = new System.Collections.Generic.List<string>();
            methods.Audience_AddArrayEvent = (a, d) => { heard.Add("add"); return d.Length; };
            methods.Audience_UpdateArrayEvent = (a, d) => { heard.Add("update"); return d.Length; };
            try
            {
                methods.Audience_UpdateArray(null, new[] { new QuaveNor.Feed.Lanmenia.Model.AudienceInfo { Id = 5, PushStatus = 0 } });

                Assert.Equal(new[] { "update" }, heard);
            }
            finally
            {
                methods.Audience_AddArrayEvent = add;
                methods.Audience_UpdateArrayEvent = update;
            }
        }
    }
}
