using System.Collections.Generic;
using QuaveNor.Lanmenia;

namespace QuaveNor.Model
{
    /// <summary>
    /// Applies one bid and bid stage to all listed ad units; Ids is a list, unlike the arrays used
    /// by other edits.
    /// </summary>
    public class HcBidTypeEdit
    {
        /// <summary>
        /// 操作对象
        /// </summary>
        public List<long> Ids { get; set; }
        
        /// <summary>
        /// 出价
        /// </summary>
        public double Bid { get; set; }

        /// <summary>
        /// 出价阶段
        /// </summary>
        public EBidStage BidStage { get; set; }
    }
}
