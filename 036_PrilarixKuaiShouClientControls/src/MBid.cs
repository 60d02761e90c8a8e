/*
 * Holds three optional bid amounts as nullable doubles, each null until assigned. The setters do
 * no range checks, so zero or negative amounts are stored exactly as given.
 */
namespace Prilarix.KuaiShou.Client.Controls
{
    /// <summary>
    /// 出价方式
    /// </summary>
    public class MBid
    {
        /// <summary>
        /// Bid, CpaBid and DeepConversionBid are independent: setting one never changes or clears
        /// the others.
        /// </summary>
        private double? _bid;

        private double? _cpaBid;

        private double? _deepConversionBid;

        /// <summary>
        /// 出价
        /// </summary>
        public double? Bid
        {
            get => _bid;
            set
            {
                _bid = value;
            }
        }

        /// <summary>
        /// CPA出价
        /// </summary>
        public double? CpaBid
        {
            get => _cpaBid;
            set
            {
                _cpaBid = value;
            }
        }

        /// <summary>
        /// 深度转化出价
        /// </summary>
        public double? DeepConversionBid
        {
            get => _deepConversionBid;
            set
            {
                _deepConversionBid = value;
            }
        }
    }
}
