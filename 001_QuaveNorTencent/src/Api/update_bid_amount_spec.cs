/*
 * Pairs an ad group id with a bid amount, both long and zero until set; adgroupsUpdateBidAmount
 * carries an array of these.
 */
namespace QuaveNor.Tencent.Api
{
    public class update_bid_amount_spec
    {
        private long _adgroupId;

        /// <summary>
        /// Any long value is accepted, negative included.
        /// </summary>
        private long _bidAmount;

        public long adgroup_id
        {
            get
            {
                return _adgroupId;
            }
            set
            {
                _adgroupId = value;
            }
        }

        public long bid_amount
        {
            get
            {
                return _bidAmount;
            }
            set
            {
                _bidAmount = value;
            }
        }
    }
}
