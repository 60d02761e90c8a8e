/*
 * Holds one row of a batch plan-creation grid: the settings of a promotion plan with custom
 * targeting, plus two display strings built from the budget and the bid. The constructor gives
 * each instance a fresh id from MyGuid.NewGuid(), and GetKey returns that id as the row's key.
 * Copy builds a new row with its own key, a field-by-field copy of the bid settings and a copied
 * schedule, while the URL list stays shared with the original.
 */
using Prilarix.Common;
using QuaveNor.Feed.Lanmenia;
using QuaveNor.Feed.Lanmenia.Model;
using System;
using System.Collections.Generic;

namespace Prilarix.HuiChuan.Client.Controls
{
    /// <summary>
    /// 批量添加推广计划，自定义定向
    /// </summary>
    [Serializable]
    public class BatchAddRuleStrategyGridItem : Prilarix.ExControl.ExGridLiteItem
    {
        /// <summary>
        /// Set only in the constructor and never changed afterwards, so a row keeps the same key
        /// for its whole lifetime.
        /// </summary>
        private string _id;
        public string Guid
        {
            get { return _id; }
        }

        /// <summary>
        /// 获取唯一值
        /// </summary>
        /// <returns></returns>
        public override string GetKey()
        {
            // Keys come from the per-instance id rather than from any setting, so two rows with
            // identical settings still have different keys.
            return Guid;
        }

        /// <summary>
        /// 流量分类 id
        /// </summary>
        public long? SiteId { get; set; }
        /// <summary>
        /// 流量分类
        /// </summary>
        public string SiteName { get; set; }
        /// <summary>
        /// 方案名称
        /// </summary>
        public string PlanStrategyName { get; set; }
        /// <summary>
        /// 推广链接
        /// </summary>
        public string Link { get; set; }
        /// <summary>
        /// 推广方式
        /// </summary>
        public EDelivery Delivery { get; set; }
        /// <summary>
        /// 推广目的
        /// </summary>
        public EOptTarget OptTarget { get; set; }
        /// <summary>
        /// 跟踪参数
        /// </summary>
        public string TrackArgs { get; set; }
        /// <summary>
        /// 合作交易
        /// </summary>
        public bool EnableAnxt { get; set; }

        /// <summary>
        /// Display text for the budget: a missing budget, or one of zero or less, shows as "无上限"; a
        /// positive budget such as 150 shows as "150.00".
        /// </summary>
        public string VBudget
        {
            get
            {
                if (this.Budget.HasValue)
                {
                    if (this.Budget.Value > 0)
                    {
                        return this.Budget.Value.ToString("#.00");
                    }
                }
                return "无上限";
            }
        }
        /// <summary>
        /// 规划方案URL
        /// </summary>
        public string SchemeUrl { get; set; }
        /// <summary>
        /// 推广组URL
        /// </summary>
        public List<UrlType> GroupTargetUrl { get; set; }
        /// <summary>
        /// 预算
        /// </summary>
        public double? Budget { get; set; }
        /// <summary>
        /// 投放时间
        /// </summary>
        public ScheduleType Schedule { get; set; }
        /// <summary>
        /// 计费方式
        /// </summary>
        public EChargeType ChargeType { get; set; }
        /// <summary>
        /// 出价方式
        /// </summary>
        public BidType BidType { get; set; }

        /// <summary>
        /// Display text for the price, with a unit that depends on the charge type: for example,
        /// Bid 1.2 with CPC charging and SkipFirstStage not 1 gives "1.20元/点击".
        /// </summary>
        public string VPrice
        {
            get
            {
                var price = string.Empty;
                // Without bid settings the result is an empty string, with no unit appended.
                if (this.BidType == null) return price;

                // When SkipFirstStage is 1, the price comes from OptBid; otherwise it comes from
                // Bid. If the chosen value is null, only the unit text is returned.
                if (this.BidType?.SkipFirstStage == 1)
                {
                    if (this.BidType.OptBid != null)
                    {
                        price = this.BidType.OptBid.Value.ToString("#.00");
                    }
                }
                else
                {
                    if (this.BidType.Bid != null)
                    {
                        price = this.BidType.Bid.Value.ToString("#.00");
                    }
                }
                // Only CPC uses the per-click unit; every other charge type falls through to the
                // per-thousand-impressions unit.
                if (this.ChargeType == EChargeType.CHARGETYPE_CPC)
                    price += "元/点击";
                else
                    price += "元/千展现";
                return price;

            }
        }
        /// <summary>
        /// Reads the fields of BidType directly, so BidType must be set before calling this. The
        /// GroupTargetUrl list reference is assigned as is, so the original and the copy share one
        /// list.
        /// </summary>
        public BatchAddRuleStrategyGridItem Copy()
        {
            return new BatchAddRuleStrategyGridItem()
            {
                BidType = new BidType()
                {
                    Bid = BidType.Bid,
                    BidStage = BidType.BidStage,
                    DeepBid = BidType.DeepBid,
                    DeepConvertStrategy = BidType.DeepConvertStrategy,
                    OperateNum = BidType.OperateNum,
                    OptBid = BidType.OptBid,
                    Percentage = BidType.Percentage,
                    SkipFirstStage = BidType.SkipFirstStage,
                    SlotBidding = BidType.SlotBidding
                },
                Budget = this.Budget,
                ChargeType = this.ChargeType,
                Delivery = this.Delivery,
                EnableAnxt = this.EnableAnxt,
                Link = this.Link,
                OptTarget = this.OptTarget,
                PlanStrategyName = this.PlanStrategyName,
                Schedule = this.Schedule?.Copy(),
                TrackArgs = this.TrackArgs,
                SchemeUrl = this.SchemeUrl,
                GroupTargetUrl = this.GroupTargetUrl,
                SiteId = this.SiteId,
                SiteName = this.SiteName
            };
        }

        /// <summary>
        /// The new id is created here, which is also why each copy made by Copy gets its own key.
        /// </summary>
        public BatchAddRuleStrategyGridItem()
        {
            _id = MyGuid.NewGuid();
        }
    }
}
