/*
 * Groups one account id with an array of update_bid_amount_spec items, each pairing an ad group id
 * with a bid amount, so several bids go under one account in a single object.
 */
namespace QuaveNor.Tencent.Api
{
    public class adgroupsUpdateBidAmount
    {
        private long _accountId;

        private update_bid_amount_spec[] _updateBidAmountSpec;

        public long account_id
        {
            get
            {
                return _accountId;
            }
            set
            {
                _accountId = value;
            }
        }

        public update_bid_amount_spec[] update_bid_amount_spec
        {
            get
            {
                return _updateBidAmountSpec;
            }
            set
            {
                _updateBidAmountSpec = value;
            }
        }
    }
}
