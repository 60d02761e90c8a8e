/*
 * Plain data holders for ad plan records, with no logic of their own. PlanInfo carries a plan's
 * full settings on top of BasicInfo. PlanSimpleInfo is a short id, name, pause and status record.
 * PlanTenInfo is a separate set of plan fields. Each value is an auto-property, and most are
 * nullable, so an unset field can be told apart from zero or false.
 */
using System;

namespace QuaveNor.Model
{
    [Serializable]
    public partial class PlanInfo : BasicInfo
    {
        public int? PlatId { get; set; }

        public long? AccountId { get; set; }

        public long? PlanId { get; set; }

        public string PlanName { get; set; }

        public bool? Pause { get; set; }

        public int? Status { get; set; }

        public double? Budget { get; set; }

        /// <summary>
        /// Array members such as this one stay null when unset, and callers must tell that apart
        /// from an empty array, since nothing here turns null into an empty list.
        /// </summary>
        public int[] RegionTarget { get; set; }

        public int? RegionType { get; set; }

        public string[] NegativeWords { get; set; }

        public PlanSchedule[] Schedule { get; set; }

        public double? PriceRatio { get; set; }

        public string[] ExactNegativeWords { get; set; }

        public string[] ExcludeIp { get; set; }

        public OfflineTimeType[] BudgetOfflineTime { get; set; }

        public int? ShowProb { get; set; }

        public int? Device { get; set; }

        public double? PcPriceRatio { get; set; }

        public bool? RmktStatus { get; set; }

        public int? CampaignType { get; set; }

        public bool? IsDynamicCreative { get; set; }

        public bool? IsDynamicTagSublink { get; set; }

        public bool? IsDynamicTitle { get; set; }

        public bool? IsDynamicHotRedirect { get; set; }

        public string DynCreativeExclusion { get; set; }

        public double? RmktPriceRatio { get; set; }

        public int? BidPrefer { get; set; }

        public string JoinUnion { get; set; }

        public double? UnionPrice { get; set; }

        public OptType Opt { get; set; }
        /// <summary>
        /// 搜索意图过滤
        /// </summary>
        public bool? SearchIntention { get; set; }

        public DateTime? StartDate { get; set; }

        public DateTime? EndDate { get; set; }

        public int? IsPrecise { get; set; }

        public string[] ExtendAdType { get; set; }

        /// <summary>Plan ad type, as GroupInfo.AdType; the SEM plan table keeps it (Plan.AdType).</summary>
        public int? AdType { get; set; }

        /// <summary>Plan delivery mode as its number; the SEM plan table keeps it (Plan.DeliveryMode).</summary>
        public int? DeliveryMode { get; set; }
    }

    public class PlanSimpleInfo
    {
        /// <summary>
        /// planId is a non-nullable long, so a payload without it leaves 0 rather than null, unlike
        /// PlanInfo.PlanId.
        /// </summary>
        public long planId { get; set; }

        public string planName { get; set; }

        public bool? pause { get; set; }

        /// <summary>
        /// status is a string here, while PlanInfo and PlanTenInfo keep Status as int?.
        /// </summary>
        public string status { get; set; }

        /// <summary> The names the SEM clients' download lists read (028/030 DownloadMulti, 028 DownloadSingle). </summary>
        [Newtonsoft.Json.JsonIgnore] public long PlanId => planId;
        /// <summary>
        /// The aliases only read the lowercase fields and carry JsonIgnore, so Newtonsoft.Json
        /// reads and writes each value once under its lowercase name and never emits both
        /// spellings.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore] public string PlanName => planName;
        [Newtonsoft.Json.JsonIgnore] public bool? Pause => pause;
    }

    /// <summary>
    /// PlanTenInfo does not derive from BasicInfo, so it holds only the fields declared here.
    /// </summary>
    [Serializable]
    public class PlanTenInfo
    {
        public long? AccountId { get; set; }

        public long? PlanId { get; set; }

        public string PlanName { get; set; }

        public int? Status { get; set; }

        public int? PlanType { get; set; }

        public int? PromotedObjectType { get; set; }

        public double? Budget { get; set; }

        public DateTime? BudgetReachDate { get; set; }

        public DateTime? CreatedTime { get; set; }

        public DateTime? LastModifiedTime { get; set; }

        public int? SpeedMode { get; set; }

        public bool? IsDeleted { get; set; }
    }
}
