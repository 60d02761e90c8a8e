/*
 * Exposes the campaignIdArray field of the nested UpdateBid.Data type as the campaignIds property,
 * so reading or writing either name works on the same array.
 */
using App.Api;

namespace QuaveNor.BelnoDex
{
    public partial class Campaign
    {
        /// <summary>
        /// 搜索引擎推广：调整全网出价 /sem/{版本号}/campaign/updatebid
        /// https://developer.baidu.com/dev#/new-doc-details?id=2321&tabid=60&wt=0
        /// </summary>
        public partial class UpdateBid
        {
            public partial class Data
            {

                public long[] campaignIds
                {
                    get { return campaignIdArray; }
                    set { campaignIdArray = value; }
                }
            }
        }
    }
}
