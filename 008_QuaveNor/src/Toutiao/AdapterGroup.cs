/*
 * Wraps campaign records from the Toutiao API as group adapters and converts them to and from the
 * program's group models. AdapterGroup reads a full CampaignItem, parsing its status, budget,
 * landing and delivery strings into enums, and builds create or update requests from a
 * GroupTtEdit. AdapterGroup1 maps a lighter GroupSimpleInfo record. AccountId is not read from the
 * wrapped item, so callers set it before calling ToModel.
 */
using QuaveNor.Model;
using System;
using static QuaveNor.Toutiao.Api.CampaignService;
using Prilarix.Common;

namespace QuaveNor.Toutiao
{
    public class AdapterGroup : BasicAdapterToutiao<CampaignItem>, global::QuaveNor.Interface.ISDKModel<GroupTtInfo>
    {
        /// <summary>
        /// Set only through AccountId; ToModel copies whatever is here, which is 0 if it was never
        /// assigned.
        /// </summary>
        private long mAccountId;
        public AdapterGroup(CampaignItem value) : base(value) { }

        public long AccountId { get { return this.mAccountId; } set { this.mAccountId = value; } }
        public long GroupId { get { return this.Value.id; } }
        public string GroupName { get { return this.Value.name; } }
        /// <summary>
        /// Each enum property parses the raw API string again on every read rather than caching the
        /// result.
        /// </summary>
        public EPlanStatus Status { get { return EnumHelper.Parse<EPlanStatus>(this.Value.status); } }
        public EBudgetType BudgetMode { get { return EnumHelper.Parse<EBudgetType>(this.Value.budget_mode); } }
        public double Budget { get { return this.Value.budget; } }
        public ELandingType LandingType { get { return EnumHelper.Parse<ELandingType>(this.Value.landing_type); } }
        public DateTime? CreatedTime { get { return MyConvert.ToDateTime(Value.campaign_create_time); } }
        public DateTime? CampaignModifyTime { get { return MyConvert.ToDateTime(Value.campaign_modify_time); } }
        public EMarketingPurpose MarketingPurpose { get { return EnumHelper.Parse<EMarketingPurpose>(this.Value.marketing_purpose);  } }

        public EGoodsType DeliveryRelatedNum { get { return EnumHelper.Parse<EGoodsType>(this.Value.delivery_related_num);  } }

        public ELaunchType DeliveryMode { get { return EnumHelper.Parse<ELaunchType>(this.Value.delivery_mode); } }
        public GroupTtInfo ToModel()
        {
            // Pause is derived, not read: it is true only when the parsed status is
            // CAMPAIGN_STATUS_DISABLE and false for every other status.
            return new GroupTtInfo()
            {
                AccountId = this.AccountId,
                GroupId = this.GroupId,
                GroupName = this.GroupName,
                Budget = this.Budget,
                BudgetMode = this.BudgetMode,
                DeliveryMode = (QuaveNor.ELaunchType?)this.DeliveryMode,
                DeliveryRelatedNum = (QuaveNor.EGoodsType?)this.DeliveryRelatedNum,
                LandingType = (QuaveNor.ELandingType?)this.LandingType,
                GroupAddTime = this.CreatedTime,
                GroupModifyTime = this.CampaignModifyTime,
                Status = (QuaveNor.EPlanStatus?)this.Status,
                Pause = this.Status == EPlanStatus.CAMPAIGN_STATUS_DISABLE,
                MarketingPurpose=this.MarketingPurpose
            };
        }
        /// <summary>
        /// Enum fields are sent as their API names, except landing type, which is sent as the enum
        /// member name.
        /// </summary>
        internal static CampaignCreateReq Get(GroupTtEdit a)
        {
            var r = new CampaignCreateReq()
            {
                advertiser_id = a.AccountId,
                budget = a.Budget,
                budget_mode = a.BudgetMode.ApiName(),
                campaign_name = a.GroupName,
                landing_type = a.LandingType.ToString(),
                operation = a.Pause.ApiName()
            };
            // Optional fields stay null when unset instead of taking a default value.
            r.delivery_related_num = a.DeliveryRelatedNum == null ? null : a.DeliveryRelatedNum.ToString();
            r.marketing_purpose = a.MarketingPurpose == null ? null : a.MarketingPurpose.ApiName();
            return r;
        }
        /// <summary>
        /// The update request carries only the id, name, budget mode and budget, so other edit
        /// fields are not changed through this path.
        /// </summary>
        internal static CampaignUpdateReq GetUpdate(GroupTtEdit a)
        {
            var r = new CampaignUpdateReq()
            {
                advertiser_id = a.AccountId
            };
            // A missing GroupId becomes campaign id 0.
            r.campaign_id = a.GroupId == null ? 0 : a.GroupId.Value;
            r.campaign_name = a.GroupName;
            r.budget_mode = a.BudgetMode == null ? null : a.BudgetMode.Value.ApiName();
            r.budget = a.Budget;
            return r;
        }
    }

    /// <summary>
    /// ToModel fills only the id, name, status and pause, leaving account, budget and times at
    /// their defaults.
    /// </summary>
    public class AdapterGroup1 : BasicAdapterToutiao<GroupSimpleInfo>, global::QuaveNor.Interface.ISDKModel<GroupTtInfo>
    {
        public AdapterGroup1(GroupSimpleInfo value) : base(value) { }
        public long GroupId { get { return this.Value.groupId; } }
        public string GroupName { get { return this.Value.groupName; } }
        /// <summary>
        /// Unlike AdapterGroup, Pause comes straight from the record and may be null.
        /// </summary>
        public bool? Pause { get { return this.Value.pause; } }
        public EPlanStatus Status { get { return EnumHelper.Parse<EPlanStatus>(this.Value.status); } }

        public GroupTtInfo ToModel()
        {
            return new GroupTtInfo()
            {
                GroupId = this.GroupId,
                GroupName = this.GroupName,
                Status = (QuaveNor.EPlanStatus?)this.Status,
                Pause = this.Pause
            };
        }
    }
}
