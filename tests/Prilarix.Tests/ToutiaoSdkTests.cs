using QuaveNor.Model;
using Xunit;
using CampaignItem = QuaveNor.Toutiao.Api.CampaignService.CampaignItem;

namespace Prilarix.Tests
{
    /// <summary>
    /// Jobs of 008's Toutiao SDK (QuaveNor.Toutiao) that run without WPF.
    /// </summary>
    public class ToutiaoSdkTests
    {
        // Download side: a campaign the platform lists becomes the local GroupTtInfo; its status,
        // delivery and landing names land on the same-named members of the local enums.
        [Fact]
        public void Campaign_PlatformAnswerBecomesLocalGroup()
        {
            var item = new CampaignItem
            {
                id = 7, name = "g", budget = 300, budget_mode = "BUDGET_MODE_DAY", status = "CAMPAIGN_STATUS_DISABLE",
                landing_type = "QUICK_APP", delivery_mode = "MANUAL", campaign_create_time = "2024-05-06 07:08:09",
            };

            GroupTtInfo g = new QuaveNor.Toutiao.AdapterGroup(item) { AccountId = 42 }.ToModel();

            Assert.Equal(42L, g.AccountId);
            Assert.Equal(7L, g.GroupId);
            Assert.Equal(QuaveNor.EPlanStatus.CAMPAIGN_STATUS_DISABLE, g.Status);
            Assert.True(g.Pause);
            Assert.Equal(QuaveNor.ELandingType.QUICK_APP, g.LandingType);
            Assert.Equal(new System.DateTime(2024, 5, 6, 7, 8, 9), g.GroupAddTime);
        }

        // The idea status names the platform sends land on the same-named local members, though
        // the Toutiao enum counts from 1 and the local one from 0.
        [Fact]
        public void Idea_OperateStatusKeepsItsName()
        {
            var info = new QuaveNor.Toutiao.AdapterIdea(new QuaveNor.Toutiao.Api.CreativeService.CreativeItem { opt_status = "CREATIVE_STATUS_ENABLE" }).ToModel();

            Assert.Equal(QuaveNor.EIdeaOperateStatus.CREATIVE_STATUS_ENABLE, info.OptStatus);
        }

        // A creative of the material listing belongs to the ad plan its ad_id names, as the detail
        // adapters read it.
        [Fact]
        public void IdeaMaterial_AdIdIsThePlan()
        {
            var info = new QuaveNor.Toutiao.AdapterIdea2(new QuaveNor.Toutiao.Api.CreativeService.CreativeMaterialReadItem { id = 3, ad_id = 5 }).ToModel();

            Assert.Equal(5L, info.PlanId);
            Assert.Null(info.GroupId);
        }
    }
}
