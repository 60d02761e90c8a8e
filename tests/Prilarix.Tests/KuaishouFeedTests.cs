using QuaveNor.Feed.Kuaishou;
using QuaveNor.Feed.Kuaishou.Model;
using Xunit;

namespace Prilarix.Tests
{
    /// <summary>
    /// The Kuaishou feed client's (003) typed API layer: a group edit as the unit create request that
    /// 003 Group sends (money in thousandths of a yuan, days as plain dates, targeting copied by name).
    /// </summary>
    public class KuaishouFeedTests
    {
        [Fact]
        public void GroupEdit_ToCreateReq_SendsMoneyInThousandths_AndCopiesTheTargeting()
        {
            var edit = new GroupEdit
            {
                AccountId = 9,
                PlanId = 77,
                GroupName = "g1",
                Bid = 1.2345,
                DayBudget = 300,
                BeginTime = new System.DateTime(2026, 3, 5, 14, 30, 0),
                Target = new Target { Region = new long[] { 11, 12 }, DistrictIds = new long[] { 3 }, Age = new Age { Min = 18, Max = 40 } },
            };

            var req = edit.ToCreateReq();

            Assert.Equal(9, req.advertiser_id);
            Assert.Equal(77, req.campaign_id);
            Assert.Equal(1234, req.bid);
            Assert.Equal(300000, req.day_budget);
            Assert.Null(req.cpa_bid);
            Assert.Equal("2026-03-05", req.begin_time);
            Assert.Equal(new long[] { 11, 12 }, req.target.region);
            Assert.Equal(new long[] { 3 }, req.target.district_ids);
            Assert.Equal(18, req.target.age.min);
        }
    }
}
