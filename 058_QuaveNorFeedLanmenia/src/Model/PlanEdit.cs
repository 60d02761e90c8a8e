/*
 * Carries the fields for creating or editing a promotion plan and turns them into a PlanInfo
 * through ToInfo. Properties without a JsonProperty name keep their C# names in JSON. Those marked
 * Required.DisallowNull may be left out of the JSON, but Json.NET rejects an explicit null for
 * them. On AutoTargeting this mark has no effect, because an int can never hold null. ToInfo reads
 * only the current property values and keeps no state, so it can be called at any time and more
 * than once.
 */
using Newtonsoft.Json;

namespace QuaveNor.Feed.Lanmenia.Model
{
    /// <summary>
    /// 编辑
    /// </summary>
    public class PlanEdit
    {
        /// <summary>
        /// 计划ID
        /// </summary>
        public long? PlanId { get; set; }

        /// <summary>
        /// 推广组ID
        /// </summary>
        public long GroupId { get; set; }

        /// <summary>
        /// 计划名称，请不要包含以下特殊字符\?'"/~
        /// </summary>
        public string PlanName { get; set; }

        /// <summary>
        /// 计划类型
        /// </summary>
        public EObjectiveType? Type { get; set; }

        /// <summary>
        /// 是否暂停
        /// </summary>
        [JsonProperty(Required = Required.DisallowNull)]
        public bool? Paused { get; set; }

        /// <summary>
        /// 商品优选
        /// </summary>
        public EOptTarget? OptTarget { get; set; }

        /// <summary>
        /// 投放设置
        /// </summary>
        [JsonProperty(Required = Required.DisallowNull)]
        public EDelivery? Delivery { get; set; }

        /// <summary>
        /// 优化目标
        /// </summary>
        public Objective[] Objectives { get; set; }

        /// <summary>
        /// 跟踪链接
        /// </summary>
        public string TrackArgs { get; set; }

        /// <summary>
        /// 定向设置，如果全部包不定向，传PackageMode:true不设置定向条件
        /// </summary>
        public Targeting[] Targetings { get; set; }

        /// <summary>
        /// 预算-不限时为-1
        /// </summary>
        [JsonProperty(Required = Required.DisallowNull)]
        public double? Budget { get; set; }

        /// <summary>
        /// 推广日期范围
        /// </summary>
        public ScheduleType Schedule { get; set; }

        /// <summary>
        /// -充值类型-AUTO-CPC只支持CPC-AUTO-CPA只支持CPA-AUTO-AUTO支持CPC和CPA
        /// </summary>
        [JsonProperty(Required = Required.DisallowNull)]
        public EChargeType? ChargeType { get; set; }

        /// <summary>
        /// 自动定价-出价不能大于30元，小于0.01元出价必须大于等于1分钱
        /// </summary>
        public BidType[] Bids { get; set; }

        /// <summary>
        /// 是否开启店铺智能拓词，默认为true开启拓词功能
        /// </summary>
        [JsonProperty(Required = Required.DisallowNull)]
        public bool? EnableAnxt { get; set; }

        /// <summary>
        /// 开启上周期效果优选-针对新计划，历史出价和历史投放目标进行微调，将数据传递给新计划，提升新计划投放效果
        /// </summary>
        [JsonProperty(Required = Required.DisallowNull)]
        public int AutoTargeting { get; set; }

        /// <summary>
        /// 计划顺位（1-300）
        /// </summary>
        public int? Index { get; set; }
        
        /// <summary>
        /// 转换计划信息
        /// </summary>
        /// <returns></returns>
        public PlanInfo ToInfo()
        {
            // Copies every field except AutoTargeting and Index, so those two never reach the
            // PlanInfo. AnxtStatus is derived from the nullable EnableAnxt: only an explicit true
            // gives ON, while both false and null give OFF. For example, a PlanEdit built without
            // setting EnableAnxt yields AnxtStatus OFF, and EnableAnxt itself is passed on as
            // null.
            return new PlanInfo
            {
                PlanId = this.PlanId,
                GroupId = this.GroupId,
                PlanName = this.PlanName,
                Type = this.Type,
                Paused = this.Paused,
                OptTarget = this.OptTarget,
                Delivery = this.Delivery,
                Objectives = this.Objectives,
                TrackArgs = this.TrackArgs,
                Targetings = this.Targetings,
                Budget = this.Budget,
                Schedule = this.Schedule,
                ChargeType = this.ChargeType,
                Bids = this.Bids,
                EnableAnxt = this.EnableAnxt,
                AnxtStatus = this.EnableAnxt == true ? EAnxtStatus.ON : EAnxtStatus.OFF,
            };
        }
    }
}
