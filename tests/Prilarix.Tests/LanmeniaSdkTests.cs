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
    }
}
