/*
 * Carries one bid change, an ad ID with its bid value, stored exactly as given with no range
 * check.
 */
namespace QuaveNor.Model
{
    using System;
    
    
    /// <summary>
    /// 设置创意UI的出价项
    /// </summary>
    public class AdUpdateBidItem
    {
		
		/// <summary>
		/// These are value types, so an item never filled in reads as ID 0 and bid 0.0 rather than
		/// null, and cannot be told from one set to zero.
		/// </summary>
		private Int64 adId;
		
		private double bid;
        
        /// <summary>
        /// 创意ID
        /// </summary>
        public Int64 AdId
        {
            get
            {
                return this.adId;
            }
            set
            {
                this.adId = value;
            }
        }
        
        /// <summary>
        /// 出价
        /// </summary>
        public double Bid
        {
            get
            {
                return this.bid;
            }
            set
            {
                this.bid = value;
            }
        }
    }
}
