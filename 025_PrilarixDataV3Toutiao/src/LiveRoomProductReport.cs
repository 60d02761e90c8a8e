/*
 * Describes the live-room product report as a TableLiveRoomReport subclass. Its columns identify
 * an account and a third-party product, plus the product's name, picture address, landing-page
 * address and category. Each column is exposed through a getter over a readonly field.
 */
namespace Prilarix.Data.V3.Toutiao
{
    /// <summary>
    /// 直播间-商品报表
    /// </summary>
    public class LiveRoomProductReport : TableLiveRoomReport
    {
        private readonly Prilarix.Data.V3.Column _accountId;
        /// <summary>
        /// ProductId holds the third-party identifier. The name, picture and URL columns after it
        /// describe that same product, not the live room.
        /// </summary>
        private readonly Prilarix.Data.V3.Column _productId;
        private readonly Prilarix.Data.V3.Column _productName;
        private readonly Prilarix.Data.V3.Column _productPicture;
        private readonly Prilarix.Data.V3.Column _productUrl;
        /// <summary>
        /// The columns above identify or describe one product. Category instead sorts products into
        /// a two-value classification.
        /// </summary>
        private readonly Prilarix.Data.V3.Column _productCategory;
        /// <summary>
        /// 账户ID
        /// </summary>
        public Prilarix.Data.V3.Column AccountId
        {
            get
            {
                return _accountId;
                }
        }
        /// <summary>
        /// 第三方商品id
        /// </summary>
        public Prilarix.Data.V3.Column ProductId
        {
            get
            {
                return _productId;
                }
        }
        /// <summary>
        /// 商品名称
        /// </summary>
        public Prilarix.Data.V3.Column ProductName
        {
            get
            {
                return _productName;
                }
        }
        /// <summary>
        /// 商品图片地址
        /// </summary>
        public Prilarix.Data.V3.Column ProductPicture
        {
            get
            {
                return _productPicture;
                }
        }
        /// <summary>
        /// 第三方商品落地页地址
        /// </summary>
        public Prilarix.Data.V3.Column ProductUrl
        {
            get
            {
                return _productUrl;
                }
        }
        /// <summary>
        /// 商品分类（0:非电商分类 1:电商分类）
        /// </summary>
        public Prilarix.Data.V3.Column ProductCategory
        {
            get
            {
                return _productCategory;
                }
        }
    }
}
