namespace QuaveNor.Feed.Lanmenia.Model
{
    /// <summary>
    /// 推广目标信息
    /// </summary>
    public class Objective
    {
        /// <summary>
        /// 落地页Url
        /// </summary>
        public string TargetUrl { get; set; }
        /// <summary>
        /// app唤醒地址
        /// </summary>
        public string SchemeUrl { get; set; }
        /// <summary>
        /// 站点ID
        /// </summary>
        public long? SiteId { get; set; }
        /// <summary>
        /// 应用市场AppKey
        /// </summary>
        public long? AppKey { get; set; }
        /// <summary>
        /// 安卓包名
        /// </summary>
        public long? PackageKey { get; set; }
        /// <summary>
        /// App名称
        /// </summary>
        public string AppName { get; set; }
        /// <summary>
        /// 转化监测类型 
        /// 0-未选择（无转化监测）， 1-权威API，3-标准API SDK方式，5-应用商店，7-标准API JS方式，9-标准API转换链接方式
        /// </summary>
        public int? ConvertType { get; set; }
        /// <summary>
        /// AdConvertId
        /// </summary>
        public long? AdConvertId { get; set; }
        /// <summary>
        /// 深度转化目标类型 0-非深度转化，5-激活
        /// </summary>
        public int? DeepConvertType { get; set; }
        /// <summary>
        /// 安卓包下载链接（如果有的话）
        /// </summary>
        public string DownloadUrl { get; set; }
        /// <summary>
        /// 安卓包包名（有安卓包则必须）
        /// </summary>
        public string PackageName { get; set; }
        /// <summary>
        /// 安卓包版本名
        /// </summary>
        public string VersionName { get; set; }
        /// <summary>
        /// 安卓包开发者名称
        /// </summary>
        public string Developer { get; set; }
        /// <summary>
        /// 安卓包权限管理地址
        /// </summary>
        public string Permission { get; set; }
        /// <summary>
        /// 安卓包隐私协议地址
        /// </summary>
        public string Privacy { get; set; }
        /// <summary>
        /// 安卓包信息清单更改时间
        /// </summary>
        public string UpdateTime { get; set; }
        /// <summary>
        /// 安卓包logo地址 
        /// </summary>
        public string AppLogo { get; set; }
        /// <summary>
        /// 监测参数（未知属性）
        /// </summary>
        public string TrackingparamsH1 { get; set; }
        /// <summary>
        /// 短剧ID
        /// </summary>
        public long? SeriesId { get; set; }
        /// <summary>
        /// 商品品牌推广链接
        /// </summary>
        public string GoodsUrl { get; set; }
        /// <summary>
        /// 商品品牌ID
        /// </summary>
        public long? GoodsId { get; set; }
        /// <summary>
        /// 商铺ID
        /// </summary>
        public long? ShopId { get; set; }


        /// <summary>
        /// 落地页Url列表，最多5个
        /// </summary>
        public UrlType[] GroupTargetUrl { get; set; }
    }
}
