/*
 * Two serializable plan edit models, each with a ToInfo method that builds the matching info
 * object by copying properties. PlanEdit uses nullable value types, so any field the caller leaves
 * unset is null rather than zero or false, and ToInfo passes those nulls through unchanged. Array
 * properties are assigned by reference in ToInfo, so the edit and the info built from it share the
 * same array instances until one side assigns a new array.
 */
using System;

namespace QuaveNor.Model
{
    [Serializable]
    public class PlanEdit
    {



        /// <summary>
        /// AccountId and PlatId are not copied by ToInfo, so they exist only on the edit object.
        /// </summary>
        public long? AccountId { get; set; }
        public long? PlatId { get; set; }
        public long? PlanId { get; set; }


        public string PlanName { get; set; }
        /// <summary> The local row's edit tag (ETagType), as 027 BPlan.UpdateReportNegaWords reads it; not sent. </summary>
        [Newtonsoft.Json.JsonIgnore] public int Tag { get; set; }

        public double? Budget { get; set; }

        /// <summary>
        /// 投放地域类型 1 目标地域 2 排除地域
        /// </summary>
        public int? RegionType { get; set; }
        /// <summary>地域出价系数, as 028 UploadManager fills it from the plan editor.</summary>
        public QuaveNor.SEM.Model.RegionPriceFactor[] regionPriceFactor { get; set; }

        /// <summary>
        /// 地域设置 -10所有区域 -20海外
        /// </summary>
        public int[] RegionTarget { get; set; }

        public string[] NegativeWords { get; set; }

        public PlanSchedule[] Schedule { get; set; }

        /// <summary>
        /// ToInfo does not copy BudgetOfflineTime, RegionType or regionPriceFactor, so they are
        /// dropped when this edit is turned into a PlanInfo.
        /// </summary>
        public OfflineTimeType[] BudgetOfflineTime { get; set; }   

        public bool? Pause { get; set; }

        public int? Status { get; set; }
        public string[] ExactNegativeWords { get; set; }
        public string[] ExcludeIp { get; set; }

        public int? ShowProb { get; set; }

        /// <summary>
        /// 设备限制 0:不限 1：移动端  2：PC
        /// </summary>
        public int? Device { get; set; }

        public double? PriceRatio { get; set; }
        public double? PcPriceRatio { get; set; }

        /// <summary>
        /// 启用动态创造
        /// </summary>
        public bool? IsDynamicCreative { get; set; }

        /// <summary>
        /// 启用动态标签子链
        /// </summary>
        public bool? IsDynamicTagSublink { get; set; }

        /// <summary>
        /// 标题动态替换
        /// </summary>
        public bool? IsDynamicTitle { get; set; }

        /// <summary>
        /// 热点重定向
        /// </summary>
        public bool? IsDynamicHotRedirect { get; set; }

        /// <summary>
        /// 竞价偏好
        /// </summary>
        public int? BidPrefer { get; set; }


        /// <summary>
        /// 投放位置
        /// joinCustomerUnion：是否参与客户联盟推广，0：是、1：否
        /// joinHomeUnion：是否参与选择推广，0：是、1：否
        /// joinOtherUnion：是否参与其他推广，0：是、1：否
        /// </summary>
        public string JoinUnion { get; set; }

        /// <summary>
        /// 增量的trade_type 类型
        /// </summary>
        public string[] ExtendAdType { get; set; }

        public int? IsPrecise { get; set; }

        /// <summary>
        /// 搜索智投
        /// </summary>
        public bool? SearchIntention { get; set; }

        public DateTime? StartDate { get; set; }
        public DateTime? EndDate { get; set; }



        /// <summary>
        /// Builds a PlanInfo from this edit field by field, copying 25 of the properties. Tag,
        /// AccountId, PlatId, RegionType, regionPriceFactor and BudgetOfflineTime are left out.
        /// Each call creates a new PlanInfo. Arrays such as NegativeWords or Schedule are shared by
        /// reference rather than cloned, so a later change to an element shows up in both objects.
        /// </summary>
        public PlanInfo ToInfo()
        {
            return new PlanInfo
            {
                PlanId = this.PlanId,
                PlanName = this.PlanName,
                Budget = this.Budget,
                RegionTarget = this.RegionTarget,
                NegativeWords = this.NegativeWords,
                Schedule = this.Schedule,
                Pause = this.Pause,
                Status = this.Status,
                ExactNegativeWords = this.ExactNegativeWords,
                ExcludeIp = this.ExcludeIp,
                ShowProb = this.ShowProb,
                Device = this.Device,
                PriceRatio = this.PriceRatio,
                PcPriceRatio = this.PcPriceRatio,
                IsDynamicCreative = this.IsDynamicCreative,
                IsDynamicTagSublink = this.IsDynamicTagSublink,
                IsDynamicTitle = this.IsDynamicTitle,
                IsDynamicHotRedirect = this.IsDynamicHotRedirect,
                BidPrefer = this.BidPrefer,
                JoinUnion = this.JoinUnion,
                ExtendAdType = this.ExtendAdType,
                IsPrecise = this.IsPrecise,
                StartDate = this.StartDate,
                EndDate = this.EndDate,
                SearchIntention = this.SearchIntention
            };
        }
    }

    [Serializable]
    public class PlanTenEdit
    {

        /// <summary>
        /// Unlike PlanEdit, AccountId here is a plain long, so an unset account is 0, not null, and
        /// ToInfo copies that 0 into the result.
        /// </summary>
        public long AccountId { get; set; }
        public long? PlanId { get; set; }
        public string PlanName { get; set; }
        public int? Status { get; set; }
        public double? Budget { get; set; }
        public int? SpeedMode { get; set; }
        public int? PlanType { get; set; }

        /// <summary>
        /// Copies all seven properties into a new PlanTenInfo, with nulls passed through as they
        /// are. For example, an edit with only PlanId and Budget set yields an info object with
        /// only those two set, plus the AccountId value.
        /// </summary>
        public PlanTenInfo ToInfo()
        {
            return new PlanTenInfo
            {
                AccountId = this.AccountId,
                PlanId = this.PlanId,
                PlanName = this.PlanName,
                Status = this.Status,
                Budget = this.Budget,
                SpeedMode = this.SpeedMode,
                PlanType = this.PlanType
            };
        }
    }
}
