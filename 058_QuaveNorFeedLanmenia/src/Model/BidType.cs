using System;

namespace QuaveNor.Feed.Lanmenia.Model
{
    /// <summary>
    /// Bidding options of a campaign. Every member is nullable, so a setting left unset stays null
    /// and is told apart from zero.
    /// </summary>
    public class BidType
    {
        /// <summary>
        /// 计费为CPM #bid#
        /// </summary> 
        public Double? Bid { get; set; }

        /// <summary>
        /// 优选出价
        /// </summary> 
        public Double? OptBid { get; set; }

        /// <summary>
        /// 出价方式 #bidStage#
        /// </summary>
        public Int32? BidStage { get; set; }

        /// <summary>
        /// 次序 #operateNum#
        /// </summary>
        public Int32? OperateNum { get; set; }

        /// <summary>
        /// 流量卡位比例 #percentage#
        /// </summary>
        public Int32? Percentage { get; set; }

        /// <summary>
        /// 流量竞价方式 #slotBidding#
        /// </summary>
        public Int32? SlotBidding { get; set; }

        /// <summary>
        /// 转化出价计费为oCPM #deepBid#
        /// </summary>
        public Double? DeepBid { get; set; }

        /// <summary>
        /// oCPM转化优
        /// 化方式 #deepConvertStrategy#
        /// </summary>
        public Int32? DeepConvertStrategy { get; set; }

        /// <summary>
        /// 跳过第一出价阶段 #skipFirstStage#
        /// </summary>
        public Int32? SkipFirstStage { get; set; }


        /// <summary>
        /// Copies all nine settings into a new instance so one campaign's bid can be reused for
        /// another. Every member is a nullable value type, so this copy shares no state with the
        /// source. A property added to this class must also be added here, or the copy silently
        /// leaves it null.
        /// </summary>
        public BidType Copy()
        {
            return new BidType
            {
                Bid = Bid,
                BidStage = BidStage,
                DeepConvertStrategy = DeepConvertStrategy,
                DeepBid = DeepBid,
                OperateNum = OperateNum,
                OptBid = OptBid,
                Percentage = Percentage,
                SkipFirstStage = SkipFirstStage,
                SlotBidding = SlotBidding
            };
        }
    }
}
