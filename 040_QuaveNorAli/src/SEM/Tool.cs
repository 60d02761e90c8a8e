/*
 * Wraps three remote list calls: a picture library query, a creative-image query and a site
 * landing-page query. Each endpoint class pairs a request Model (where it has one), a response
 * Data and an Item row type with two static Post overloads. The Auth overload goes through
 * ApiGateway.PostJsonWithAuth, and the AuthVelsalix overload goes through ApiGateway.PostJson.
 * Both read the same url property and return Result wrapping that endpoint's own Data. The Result
 * alias is bound to ListPics.Data only, so the other endpoints spell out the full generic type.
 */
using Result = QuaveNor.Ali.Result<QuaveNor.Ali.SEM.Tool.Image.ListPics.Data>;
namespace QuaveNor.Ali.SEM
{
    /// <summary>
    /// Tool holds no fields or methods of its own. With Image and Site it only groups the endpoint
    /// classes, so call sites read as Tool.Image.ListPics.Post.
    /// </summary>
    public class Tool
    {
        public class Image
        {
            /// <summary>
            /// Each call is stateless. Nothing is cached between calls, so the two Post overloads
            /// can be called in any order and any number of times.
            /// </summary>
            public class ListPics
            {
                /// <summary>
                /// The expression body runs on every access, so each Post call looks the key up
                /// again in Endpoints.StringTable. The key is all that separates this endpoint's
                /// address from the other two, so each endpoint class needs its own key.
                /// </summary>
                private static string url => Endpoints.StringTable.Get(16660);
                /// <summary>
                /// Hands the caller's Auth and the request Model to PostJsonWithAuth unchanged,
                /// typed so the reply is read into ListPics.Data.
                /// </summary>
                public static Result Post(QuaveNor.Auth auth, QuaveNor.Ali.SEM.Tool.Image.ListPics.Model reqData) =>
                   SdkGateway.ApiGateway.PostJsonWithAuth<QuaveNor.Ali.SEM.Tool.Image.ListPics.Data>(auth, url, reqData);
                /// <summary>
                /// Same request and reply types as the Auth overload. The only difference is that a
                /// prepared AuthVelsalix header goes to PostJson instead.
                /// </summary>
                public static Result Post(QuaveNor.AuthVelsalix header, QuaveNor.Ali.SEM.Tool.Image.ListPics.Model reqData) =>
                   SdkGateway.ApiGateway.PostJson<QuaveNor.Ali.SEM.Tool.Image.ListPics.Data>(header, url, reqData);
                /// <summary>
                /// Most filters are int? and can be left null. height and width are plain int, so
                /// they are always present and are 0 when the caller never sets them.
                /// </summary>
                [System.Serializable]
                public class Model
                {
                    /// <summary>
                    /// 审核状态： 0 = 审核中 1 = 审核通过 2 = 审核不通过
                    /// </summary>
                    public int? auditFilter { get; set; }
                    /// <summary>
                    /// 物料类型： 0 = 普通图片 1 = 长图比例 2 = 我的组件图片 7 = 响应式图片
                    /// </summary>
                    public int? componentFlag { get; set; }
                    /// <summary>
                    /// 页码
                    /// </summary>
                    public int? currentPage { get; set; }
                    /// <summary>
                    /// 物料高度
                    /// </summary>
                    public int height { get; set; }
                    /// <summary>
                    /// 每页显示条数  默认10
                    /// </summary>
                    public int? pageSize { get; set; }
                    /// <summary>
                    /// 规格： 1 = 标准 2 = 长宽图 3 = 透明图 4 = 红包图 8 = 轮播长图 10 = 容器（可放子图）
                    /// </summary>
                    public int? size { get; set; }
                    /// <summary>
                    /// 排序 1 = 点赞数正排序 2 = 点赞数倒排序 3 = 点击数正排序 4 = 点击数倒排序 5 = 时间正排序 6 = 时间倒排序
                    /// </summary>
                    public int? sort { get; set; }
                    /// <summary>
                    /// 物料宽度
                    /// </summary>
                    public int width { get; set; }
                }
                /// <summary>
                /// Unlike the other two Data types, this one carries status and message inside the
                /// payload. Paging is reported as currentPage and totalSize, while ListIdeaImages
                /// reports pageNo and totalCount, so code that pages through both must map the
                /// names separately. For example, totalSize 25 with pageSize 10 would give
                /// totalPage 3 as returned by the service.
                /// </summary>
                [System.Serializable]
                public class Data
                {
                    /// <summary>
                    /// 物料列表
                    /// </summary>
                    public Item[] images { get; set; }
                    /// <summary>
                    /// 当前页码
                    /// </summary>
                    public int currentPage { get; set; }
                    /// <summary>
                    /// 信息
                    /// </summary>
                    public string message { get; set; }
                    /// <summary>
                    /// 每页显示条数
                    /// </summary>
                    public int pageSize { get; set; }
                    /// <summary>
                    /// 总数
                    /// </summary>
                    public int totalSize { get; set; }
                    /// <summary>
                    /// 总页数
                    /// </summary>
                    public int totalPage { get; set; }
                    /// <summary>
                    /// 状态 200 表示成功 0 表示失败
                    /// </summary>
                    public int status { get; set; }
                }
                /// <summary>
                /// The identifier here is picId, whereas ListIdeaImages.Item names it id.
                /// createTime is a long here, but Site.Page.Item uses a string. hotRadio is a
                /// decimal, so ratios keep their fractional digits rather than being rounded.
                /// </summary>
                [System.Serializable]
                public class Item
                {
                    /// <summary>
                    /// 审核状态 0 = 审核中 1 = 审核通过 2 = 审核不通过 7 = 草稿物料
                    /// </summary>
                    public int auditState { get; set; }
                    /// <summary>
                    /// 创建时间
                    /// </summary>
                    public long createTime { get; set; }
                    /// <summary>
                    /// 高度
                    /// </summary>
                    public int height { get; set; }
                    /// <summary>
                    /// 热门程度 HOT = 热门 VERYHOT = 非常热门  NULL=无标记
                    /// </summary>
                    public string hot { get; set; }
                    /// <summary>
                    /// 热度
                    /// </summary>
                    public decimal hotRadio { get; set; }
                    /// <summary>
                    /// 图片ID
                    /// </summary>
                    public long picId { get; set; }
                    /// <summary>
                    /// "审核不通过原因， 若审核通过或审核中则为空"
                    /// </summary>
                    public string refuseReason { get; set; }
                    /// <summary>
                    /// Array of 样式类型",
                    /// </summary>
                    public int[] styleTypes { get; set; }
                    /// <summary>
                    /// 物料url
                    /// </summary>
                    public string url { get; set; }
                    /// <summary>
                    /// 创意编号
                    /// </summary>
                    public long userId { get; set; }
                    /// <summary>
                    /// 宽度
                    /// </summary>
                    public int width { get; set; }
                }
            }
            /// <summary>
            /// Follows the same Model, Data, Item and two-overload layout as ListPics. Because the
            /// file's Result alias targets ListPics.Data, the return type is written out in full.
            /// </summary>
            public class ListIdeaImages
            {
                /// <summary>
                /// Key 16770 is read from the same string table on every access, just as ListPics
                /// reads its own key.
                /// </summary>
                private static string url => Endpoints.StringTable.Get(16770);
                /// <summary>
                /// Sends the Model through PostJsonWithAuth, and the reply is read as
                /// ListIdeaImages.Data.
                /// </summary>
                public static QuaveNor.Ali.Result<QuaveNor.Ali.SEM.Tool.Image.ListIdeaImages.Data> Post(QuaveNor.Auth auth, QuaveNor.Ali.SEM.Tool.Image.ListIdeaImages.Model reqData) =>
                  SdkGateway.ApiGateway.PostJsonWithAuth<QuaveNor.Ali.SEM.Tool.Image.ListIdeaImages.Data>(auth, url, reqData);
                /// <summary>
                /// Header-based variant of the call above. It uses PostJson with the same url and
                /// types.
                /// </summary>
                public static QuaveNor.Ali.Result<QuaveNor.Ali.SEM.Tool.Image.ListIdeaImages.Data> Post(QuaveNor.AuthVelsalix header, QuaveNor.Ali.SEM.Tool.Image.ListIdeaImages.Model reqData) =>
                   SdkGateway.ApiGateway.PostJson<QuaveNor.Ali.SEM.Tool.Image.ListIdeaImages.Data>(header, url, reqData);
                /// <summary>
                /// Every numeric field here is a plain int, so all of them are always sent. An
                /// order left unset is 0, which by its own comment selects time sorting, so hot
                /// recommendation must be set to 1 explicitly. pageNo and pageSize likewise go out
                /// as 0 unless the caller assigns them.
                /// </summary>
                [System.Serializable]
                public class Model
                {
                    /// <summary>
                    /// 模板ID
                    /// </summary>
                    public int creativeTemplateId { get; set; }
                    /// <summary>
                    /// 排序方向 0 - 时间排序， 1 - 热门推荐，2 - 最新更新排序，默认为 1
                    /// </summary>
                    public int order { get; set; }
                    /// <summary>
                    /// 页数
                    /// </summary>
                    public int pageNo { get; set; }
                    /// <summary>
                    /// 每页数量
                    /// </summary>
                    public int pageSize { get; set; }
                    /// <summary>
                    /// 创意图片规格， 查询出指定类型可使用的创意图片（包含全部 ， 各规格常量在icon_ideaFieldSizeKey中定义）
                    /// </summary>
                    public string picFieldKey { get; set; }
                }
                /// <summary>
                /// There is no status or message field here, so any success or failure detail is
                /// available only from the surrounding Result. Paging uses pageNo and totalCount.
                /// </summary>
                [System.Serializable]
                public class Data
                {
                    /// <summary>
                    /// 创意图片列表
                    /// </summary>
                    public Item[] images { get; set; }
                    /// <summary>
                    /// 第几页
                    /// </summary>
                    public int pageNo { get; set; }
                    /// <summary>
                    /// 每页大小
                    /// </summary>
                    public int pageSize { get; set; }
                    /// <summary>
                    /// 总数
                    /// </summary>
                    public int totalCount { get; set; }
                    /// <summary>
                    /// 总页数"
                    /// </summary>
                    public int totalPage { get; set; }
                }
                /// <summary>
                /// Mirrors ListPics.Item field for field, except that the identifier is id rather
                /// than picId. auditState can be 7 for a draft, a value the ListPics request filter
                /// does not list.
                /// </summary>
                [System.Serializable]
                public class Item
                {
                    /// <summary>
                    /// 审核状态： 0 - 审核中； 1 - 审核通过； 2 - 审核不通过； 7 - 草稿物料
                    /// </summary>
                    public int auditState { get; set; }
                    /// <summary>
                    /// 创建时间
                    /// </summary>
                    public long createTime { get; set; }
                    /// <summary>
                    /// 物料高度
                    /// </summary>
                    public int height { get; set; }
                    /// <summary>
                    /// 热门程度（HOT-热门、VERYHOT-非常热门）
                    /// </summary>
                    public string hot { get; set; }
                    /// <summary>
                    ///热度
                    /// </summary>
                    public decimal hotRadio { get; set; }
                    /// <summary>
                    /// 物料ID
                    /// </summary>
                    public long id { get; set; }
                    /// <summary>
                    /// 拒绝原因 （成功返回时，无拒绝原因有可能返回null）
                    /// </summary>
                    public string refuseReason { get; set; }
                    /// <summary>
                    /// 样式支持
                    /// </summary>
                    public int[] styleTypes { get; set; }
                    /// <summary>
                    /// 物料url
                    /// </summary>
                    public string url { get; set; }
                    /// <summary>
                    /// 创意编号
                    /// </summary>
                    public long userId { get; set; }
                    /// <summary>
                    /// 物料宽度
                    /// </summary>
                    public int width { get; set; }
                }
            }
        }
        /// <summary>
        /// Site, like Image, is only a grouping class with no members of its own.
        /// </summary>
        public class Site
        {
            public class Page
            {
                /// <summary>
                /// Key 16892 is fetched from the string table on every access, as in the image
                /// endpoints.
                /// </summary>
                private static string url => Endpoints.StringTable.Get(16892);
                /// <summary>
                /// This endpoint has no Model class. Both overloads send an empty anonymous object
                /// as the body, so the request carries no filters or paging.
                /// </summary>
                public static QuaveNor.Ali.Result<QuaveNor.Ali.SEM.Tool.Site.Page.Data> Post(QuaveNor.Auth auth) =>
                     SdkGateway.ApiGateway.PostJsonWithAuth<QuaveNor.Ali.SEM.Tool.Site.Page.Data>(auth, url, new { });
                /// <summary>
                /// Same empty body and reply type as the Auth overload, sent with a prepared header
                /// through PostJson.
                /// </summary>
                public static QuaveNor.Ali.Result<QuaveNor.Ali.SEM.Tool.Site.Page.Data> Post(QuaveNor.AuthVelsalix header) =>
                     SdkGateway.ApiGateway.PostJson<QuaveNor.Ali.SEM.Tool.Site.Page.Data>(header, url, new { });
                /// <summary>
                /// The reply holds only the page array, with no paging fields, so no request can
                /// ask for a further page.
                /// </summary>
                [System.Serializable]
                public class Data
                {
                    /// <summary>
                    /// Array of 站点落地页基础信息"
                    /// </summary>
                    public Item[] sitePages { get; set; }
                }
                /// <summary>
                /// createTime and modifyTime are plain strings, not the long values used by the
                /// image items, so any parsing is left to the caller. pageType is a numeric code
                /// that comes paired with its text in pageTypeDesc.
                /// </summary>
                [System.Serializable]
                public class Item
                {
                    /// <summary>
                    /// 创建时间
                    /// </summary>
                    public string createTime { get; set; }
                    /// <summary>
                    /// 创意编号"
                    /// </summary>
                    public long id { get; set; }
                    /// <summary>
                    /// 修改时间
                    /// </summary>
                    public string modifyTime { get; set; }
                    /// <summary>
                    /// 站点落地页名称
                    /// </summary>
                    public string name { get; set; }
                    /// <summary>
                    /// 站点落地页类型code， （可以通过getPageTypeList接口获取对应的code）"
                    /// </summary>
                    public int pageType { get; set; }
                    /// <summary>
                    /// 站点落地页类型desc，（可以通过getPageTypeList接口获取对应的desc）"
                    /// </summary>
                    public string pageTypeDesc { get; set; }
                    /// <summary>
                    /// H5预览地址
                    /// </summary>
                    public string previewUrl { get; set; }
                    /// <summary>
                    /// 站点落地页url"
                    /// </summary>
                    public string url { get; set; }
                }
            }
        }
    }
}
