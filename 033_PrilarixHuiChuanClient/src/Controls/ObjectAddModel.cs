using Prilarix.HuiChuan.Model.AddModel;
using QuaveNor.Feed.Lanmenia.Model;

namespace Prilarix.HuiChuan.Client.Controls
{
    /// <summary>
    /// 新建推广计划控件实体
    /// </summary>
    public class ObjectAddModel
    {
        /// <summary>
        /// Carries the validated target; in chain-bid mode its conversion settings also hold the
        /// stage bids.
        /// </summary>
        public ObjectiveModel Objective { get; set; }

        /// <summary>
        /// 出价格式(基础出价和智能优化出价)
        /// </summary>
        public BidType BidType { get; set; }

        /// <summary>
        /// 价格配送 REFLOW倾向于预算消耗节奏更可控  BALANCE需求量优先
        /// </summary>
        public string Delivery { get; set; }

        /// <summary>
        /// cpc出价，白名单账户使用
        /// </summary>
        public string CpcBid { get; set; }

        /// <summary>
        /// Not set by ModuleObjectiveAdd.GetValue; the allow-list mode there is held in the control
        /// itself.
        /// </summary>
        public bool IsWhitelist { get; set; }

        /// <summary>
        /// Not filled by ModuleObjectiveAdd.GetValue, which puts conversion settings on Objective
        /// instead.
        /// </summary>
        public ConvertInfoType[] convertInfoTypes { get; set; }
    }
}
