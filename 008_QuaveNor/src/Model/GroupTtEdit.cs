/*
 * Holds the editable fields of an ad group under an account and turns them into a GroupTtInfo,
 * into which only some of these fields carry over.
 */
using System;
using QuaveNor.Toutiao;

namespace QuaveNor.Model
{
    public class GroupTtEdit
    {
        /// <summary>
        /// Unlike the other ids here, AccountId is not nullable, so a new instance has it at zero
        /// until it is set.
        /// </summary>
        public Int64 AccountId { get; set; }

        public Int64? GroupId { get; set; }

        public string GroupName { get; set; }

        public Double? Budget { get; set; }

        public EBudgetType? BudgetMode { get; set; }

        public EPlanStatus? Status { get; set; }

        public EOptStatus? Pause { get; set; }

        public string ModifyTime { get; set; }

        public string UniqueFk { get; set; }

        public ELandingType? LandingType { get; set; }

        public EGoodsType? DeliveryRelatedNum { get; set; }

        public EMarketingPurpose? MarketingPurpose { get; set; }

        // The ad group's campaign type, which 065 GroupEditControl shows and ModuleCopyGroup copies.
        public ECampaignType? CampaignType { get; set; }
        

        /// <summary>
        /// Builds a new GroupTtInfo from nine of these properties; Pause, ModifyTime and
        /// CampaignType are not copied, so their values do not reach the result.
        /// </summary>
        public GroupTtInfo ToInfo()
        {
            return new GroupTtInfo
            {
                AccountId = AccountId,
                GroupId = GroupId,
                GroupName = GroupName,
                Status = Status,
                Budget = Budget,
                BudgetMode = BudgetMode,
                LandingType = LandingType,
                UniqueFk = UniqueFk,
                DeliveryRelatedNum= DeliveryRelatedNum,
                MarketingPurpose= MarketingPurpose
            };
        }
    }
}
