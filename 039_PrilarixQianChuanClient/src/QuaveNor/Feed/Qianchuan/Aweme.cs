// QianChuan SDK Douyin-account and product calls (QuaveNor.Feed.Qianchuan.Aweme / Product), which no part
// holds: written from the client's callers (PlanAweme, BatchAddRule), with only the members they call.
// The lists are calls to the ad platform's web API, which is not rebuilt here: each is a plain stand-in
// that answers a failed call (EStatus.WebFail, no data), as Tools does; the callers then offer no items.
namespace QuaveNor.Feed.Qianchuan
{
    public static class Aweme
    {
        /// <summary>
        /// 抖音号列表 (the Douyin accounts the ad account may promote, one page)
        /// </summary>
        public static ReturnArray<AwemeInfo> ListAweme(long accountId, AwemeList request)
        {
            return Tools.NotAvailable<AwemeInfo>();
        }
    }

    public static class Product
    {
        /// <summary>
        /// 商品列表 (the products the ad account may promote, one page)
        /// </summary>
        public static ReturnArray<ProductInfo> ListProduct(long accountId, ProductList request)
        {
            return Tools.NotAvailable<ProductInfo>();
        }
    }

    /// <summary>
    /// Request of the Douyin-account list: the page (from 1) and its size.
    /// </summary>
    public class AwemeList
    {
        public int Page { get; set; }
        public int PageSize { get; set; }
    }

    /// <summary>
    /// Request of the product list: the page (from 1) and its size.
    /// </summary>
    public class ProductList
    {
        public int Page { get; set; }
        public int PageSize { get; set; }
    }

    /// <summary>
    /// A Douyin account: its id, name and bind types (PlanAweme reads NOT_THIRD_PARTY among them).
    /// </summary>
    public class AwemeInfo
    {
        public long AwemeId { get; set; }
        public string AwemeName { get; set; }
        public string[] BindType { get; set; }
    }

    /// <summary>
    /// A product: its id and name.
    /// </summary>
    public class ProductInfo
    {
        public long Id { get; set; }
        public string Name { get; set; }
    }
}
