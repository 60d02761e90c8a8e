using Prilarix.Common;

namespace QuaveNor.Tencent.Api
{
    /// <summary>
    /// 推广目标类型
    /// </summary>
    public enum EPromotedObjectType
    {
        /// <summary>
        /// 未知
        /// </summary>
        [AttachBinderData("未知")]
        PROMOTED_OBJECT_TYPE_NONE,

        /// <summary>
        /// 腾讯开放平台移动应用
        /// </summary>
        [AttachBinderData("腾讯开放平台移动应用")]
        PROMOTED_OBJECT_TYPE_APP_ANDROID,

        /// <summary>
        /// 苹果应用
        /// </summary>
        [AttachBinderData("苹果应用")]
        PROMOTED_OBJECT_TYPE_APP_IOS,

        /// <summary>
        /// 电商推广
        /// </summary>
        [AttachBinderData("电商推广")]
        PROMOTED_OBJECT_TYPE_ECOMMERCE,

        /// <summary>
        /// 微信品牌页
        /// </summary>
        [AttachBinderData("微信品牌页")]
        PROMOTED_OBJECT_TYPE_LINK_WECHAT,

        /// <summary>
        /// 应用宝推广
        /// </summary>
        [AttachBinderData("应用宝推广")]
        PROMOTED_OBJECT_TYPE_APP_ANDROID_MYAPP, 

        /// <summary>
        /// Android 应用
        /// </summary>
        [AttachBinderData("Android 应用")]
        PROMOTED_OBJECT_TYPE_APP_ANDROID_UNION,

        /// <summary>
        /// 微信本地门店推广
        /// </summary>
        [AttachBinderData("微信本地门店推广")]
        PROMOTED_OBJECT_TYPE_LOCAL_ADS_WECHAT,

        /// <summary>
        /// QQ 浏览器小程序
        /// </summary>
        [AttachBinderData("QQ 浏览器小程序")]
        PROMOTED_OBJECT_TYPE_QQ_BROWSER_MINI_PROGRAM,

        /// <summary>
        /// 普通链接
        /// </summary>
        [AttachBinderData("普通链接")]
        PROMOTED_OBJECT_TYPE_LINK,

        /// <summary>
        /// QQ消息
        /// </summary>
        [AttachBinderData("QQ消息")]
        PROMOTED_OBJECT_TYPE_QQ_MESSAGE,

        /// <summary>
        /// QQ 公众平台消息广告
        /// </summary>
        [AttachBinderData("QQ 公众平台消息广告")]
        PROMOTED_OBJECT_TYPE_QQ_MP,

        /// <summary>
        /// 认证空间-视频说说
        /// </summary>
        [AttachBinderData("认证空间-视频说说")]
        PROMOTED_OBJECT_TYPE_QZONE_VIDEO_PAGE,

        /// <summary>
        /// 本地广告
        /// </summary>
        [AttachBinderData("本地广告")]
        PROMOTED_OBJECT_TYPE_LOCAL_ADS,

        /// <summary>
        /// 好文广告
        /// </summary>
        [AttachBinderData("好文广告")]
        PROMOTED_OBJECT_TYPE_ARTICLE,

        /// <summary>
        /// 腾讯课堂
        /// </summary>
        [AttachBinderData("腾讯课堂")]
        PROMOTED_OBJECT_TYPE_TENCENT_KE,

        /// <summary>
        /// 换量应用
        /// </summary>
        [AttachBinderData("换量应用")]
        PROMOTED_OBJECT_TYPE_EXCHANGE_APP_ANDROID_MYAPP,

        /// <summary>
        /// QQ 空间日志页
        /// </summary>
        [AttachBinderData("QQ 空间日志页")]
        PROMOTED_OBJECT_TYPE_QZONE_PAGE_ARTICLE,

        /// <summary>
        /// QQ 空间嵌入页
        /// </summary>
        [AttachBinderData("QQ 空间嵌入页")]
        PROMOTED_OBJECT_TYPE_QZONE_PAGE_IFRAMED,

        /// <summary>
        /// QQ 空间首页
        /// </summary>
        [AttachBinderData("QQ 空间首页")]
        PROMOTED_OBJECT_TYPE_QZONE_PAGE,

        /// <summary>
        /// PC 应用
        /// </summary>
        [AttachBinderData("PC 应用")]
        PROMOTED_OBJECT_TYPE_APP_PC,

        /// <summary>
        /// 销售线索收集
        /// </summary>
        [AttachBinderData("销售线索收集")]
        PROMOTED_OBJECT_TYPE_LEAD_AD
    }

    /// <summary>
    /// 推广目标类型
    /// </summary>
    public enum EPromotedObject_Type
    {
        /// <summary>
        /// 网页
        /// </summary>
        [AttachBinderData("网页")]
        PROMOTED_OBJECT_TYPE_LINK = 0,

        /// <summary>
        /// 网页（微信推广
        /// </summary>
        [AttachBinderData("网页（微信推广")]
        PROMOTED_OBJECT_TYPE_LINK_WECHAT = 1,

        /// <summary>
        /// 电商推广
        /// </summary>
        [AttachBinderData("电商推广")]
        PROMOTED_OBJECT_TYPE_ECOMMERCE = 2,

        /// <summary>
        /// Android应用
        /// </summary>
        [AttachBinderData("Android应用")]
        PROMOTED_OBJECT_TYPE_APP_ANDROID = 3,

        /// <summary>
        /// IOS应用
        /// </summary>
        [AttachBinderData("IOS应用")]
        PROMOTED_OBJECT_TYPE_APP_IOS = 4,

        /// <summary>
        /// 应用宝推广
        /// </summary>
        [AttachBinderData("应用宝推广")]
        PROMOTED_OBJECT_TYPE_APP_ANDROID_MYAPP = 5,

        /// <summary>
        /// Android应用（联盟推广
        /// </summary>
        [AttachBinderData("Android应用（联盟推广")]
        PROMOTED_OBJECT_TYPE_APP_ANDROID_UNION = 6,

        /// <summary>
        /// 本地广告（微信推广）
        /// </summary>
        [AttachBinderData("本地广告（微信推广）")]
        PROMOTED_OBJECT_TYPE_LOCAL_ADS_WECHAT = 7,

        /// <summary>
        /// QQ 浏览器小程序
        /// </summary>
        [AttachBinderData("QQ 浏览器小程序")]
        PROMOTED_OBJECT_TYPE_QQ_BROWSER_MINI_PROGRAM = 8,

        /// <summary>
        /// QQ 消息
        /// </summary>
        [AttachBinderData("QQ 消息")]
        PROMOTED_OBJECT_TYPE_QQ_MESSAGE = 9,

        /// <summary>
        /// 销售线索
        /// </summary>
        [AttachBinderData("销售线索")]
        PROMOTED_OBJECT_TYPE_LEAD_AD = 10
    }
}
