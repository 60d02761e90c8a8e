using System;
using QuaveNor.Toutiao;

namespace QuaveNor.Model
{
    /// <summary>
    /// 头条组模型
    /// </summary>
    public class GroupTtInfo
    {
        /// <summary>
        /// Nullable like every field here, so a record can carry only the values a platform
        /// returned or a caller set.
        /// </summary>
        public long? AccountId { get; set; }
        /// <summary>
        ///     广告组ID
        /// </summary>
        public long? GroupId { get; set; }

        /// <summary>
        ///     广告组名称
        /// </summary>
        public string GroupName { get; set; }

        /// <summary>
        ///     预算，单位为元，返回值为-1时表示不限预算
        /// </summary>
        public double? Budget { get; set; }

        /// <summary>
        ///     出价，单位为元（GroupTtBidEdit 的出价修改带出）
        /// </summary>
        public double? Bid { get; set; }

        /// <summary>
        ///     预算类型
        /// </summary>
        public EBudgetType? BudgetMode { get; set; }

        /// <summary>
        ///     广告组推广目的类型
        /// </summary>
        public ELandingType? LandingType { get; set; }

        /// <summary>
        ///     状态,敲黑板！审核状态，非暂停状态
        /// </summary>
        public EPlanStatus? Status { get; set; }

        /// <summary>
        ///     广告组暂停状态开关，敲黑板！
        /// </summary>
        public bool? Pause { get; set; }

        /// <summary>
        ///     广告组创建时间，输出格式："YYYY-MM-DD HH:MM:SS"
        /// </summary>
        public DateTime? GroupAddTime { get; set; }

        /// <summary>
        ///     广告组最近修改时间，输出格式："YYYY-MM-DD HH:MM:SS"
        /// </summary>
        public DateTime? GroupModifyTime { get; set; }

        /// <summary>
        ///     通投广告的标的类型
        /// </summary>
        public EGoodsType? DeliveryRelatedNum { get; set; }

        /// <summary>
        ///     投放模式
        /// </summary>
        public ELaunchType? DeliveryMode { get; set; }

        /// <summary>
        /// Kept as given; the shown code sets no format or uniqueness rule for this value.
        /// </summary>
        public string UniqueFk { get; set; }

        /// <summary>
        ///     推广目的
        /// </summary>
        public EMarketingPurpose? MarketingPurpose { get; set; }

        /// <summary>
        ///     The platform's modify-time stamp of the group, as GroupTtEdit carries it (025 DataMethods stores it in Group.ModifyTime)
        /// </summary>
        public string ModifyTime { get; set; }

        /// <summary>
        ///     广告组类型 (as PlanInfo.CampaignType)
        /// </summary>
        public int? CampaignType { get; set; }

        /// <summary>
        ///     The errors of an edit of this group; null when it went through (025 DataMethods.EditEvent stores only
        ///     those; 065 GroupControl logs each one's ErrorMessage), as IdeaTtInfo.Errors
        /// </summary>
        public System.Collections.Generic.List<Errors> Errors { get; set; }
    }
}
