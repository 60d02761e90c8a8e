using Prilarix.Common;

namespace QuaveNor.Tencent.Api
{
    /// <summary>
    /// 推广商品垂直行业
    /// </summary>
    public enum EProductCatalogVertical
    {
        /// <summary>
        /// 一般电商
        /// </summary>
        [AttachBinderData("一般电商")]
        VERTICAL_EC,

        /// <summary>
        /// 房产租售
        /// </summary>
        [AttachBinderData("房产租售")]
        VERTICAL_ESTATE,

        /// <summary>
        /// 住宿酒店
        /// </summary>
        [AttachBinderData("住宿酒店")]
        VERTICAL_HOTEL,

        /// <summary>
        /// 航班车票
        /// </summary>
        [AttachBinderData("航班车票")]
        VERTICAL_TICKET,

        /// <summary>
        /// 旅游线路
        /// </summary>
        [AttachBinderData("旅游线路")]
        VERTICAL_TRAVEL,

        /// <summary>
        /// 景点门票
        /// </summary>
        [AttachBinderData("景点门票")]
        VERTICAL_SCENERY,

        /// <summary>
        /// 视频音乐
        /// </summary>
        [AttachBinderData("视频音乐")]
        VERTICAL_VIDEO,

        /// <summary>
        /// 汽车销售
        /// </summary>
        [AttachBinderData("汽车销售")]
        VERTICAL_CAR,

        /// <summary>
        /// 区域服务
        /// </summary>
        [AttachBinderData("区域服务")]
        VERTICAL_LOCAL_SERVICES,

        /// <summary>
        /// 内容资讯
        /// </summary>
        [AttachBinderData("内容资讯")]
        VERTICAL_NEWS_INFORMATION,

        /// <summary>
        /// 美妆个护（B&amp;P)
        /// </summary>
        [AttachBinderData("美妆个护（B&P)")]
        VERTICAL_BEAUTY_PERSONAL_CARE,
    }
}
