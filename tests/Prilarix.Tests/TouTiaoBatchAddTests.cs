using System.Collections.Generic;
using Prilarix.TouTiao.Client.Controls;
using Prilarix.TouTiao.Client.Controls.Models;
using Prilarix.TouTiao.Client.Controls.Modules;
using QuaveNor.Toutiao;
using Xunit;

namespace Prilarix.Tests
{
    /// <summary>
    /// The TouTiao client's (065) batch add: BatchAddPreviewItem.Publish turns each preview row into the
    /// plan it sends with Plan.Add (BatchAddPreviewItemGridData.createPlanData).
    /// </summary>
    public class TouTiaoBatchAddTests
    {
        [Fact]
        public void PreviewRowGivesThePlanWithAwemePlacementsForAnAwemeCampaign_AndSmartFullInventoryWithoutPlatforms()
        {
            var row = new BatchAddPreviewItemGridData
            {
                PlanName = "p1",
                GroupData = new BatchAddGroupGridItem { GroupType = ECampaignType.AwemeCampaign, LandingType = EBatchAddLanding.LINK },
                TargetData = new BatchAddTargetGridItem { Target = new QuaveNor.Model.AudienceItem { Actions = new QuaveNor.Model.ActionItem() } },
                PolicyData = new BatchAddPolicyGridItem
                {
                    AdjustCpa = 1,
                    BudgetData = new ModelBudgetType { Budget = 300 },
                    DeliveryDateData = new ModelDeliveryDate(),
                    ObjectiveData = new ModelPolicyObjective { DownloadType = EDownloadType.Application_download, AppDownloadUrl = "http://127.0.0.1/a.apk", FirstOnSystemShop = EDownloadMode.DEFAULT },
                },
                ConvertData = new ModelConvert { DeepBid = new ModelDeepBid() },
            };

            var plan = row.createPlanData(11, 22, ELaunchRange.DEFAULT, new List<EInventoryType>(), null)[0];

            Assert.Equal(22L, plan.GroupId);
            Assert.Equal("p1", plan.PlanName);
            Assert.Equal(EInventoryCatalog.GeneralPutIn, plan.InventoryCatalog);
            Assert.Null(plan.SmartInventory);
            Assert.Equal(2, plan.InventoryType.Count);
            Assert.Equal(QuaveNor.EInventoryType.Aweme, plan.InventoryType[0]);
            Assert.Equal(QuaveNor.EInventoryType.douyin_search, plan.InventoryType[1]);
            Assert.Equal("http://127.0.0.1/a.apk", plan.DownloadUrl);
            Assert.Equal(EDownloadMode.TargetPage, plan.DownloadMode);
            Assert.Equal("1", plan.AdjustCpa);
            Assert.Equal((double?)300, plan.Budget);

            row.GroupData.GroupType = ECampaignType.Feeds;
            plan = row.createPlanData(11, 22, ELaunchRange.DEFAULT, new List<EInventoryType>(), null)[0];

            Assert.Equal(EInventoryCatalog.Smart, plan.InventoryCatalog);
            Assert.Equal(ESmartInventory.Full, plan.SmartInventory);
            Assert.Null(plan.InventoryType);
        }
    }
}
