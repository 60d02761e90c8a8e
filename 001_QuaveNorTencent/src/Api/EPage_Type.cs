using Prilarix.Common;

namespace QuaveNor.Tencent.Api
{
    /// <summary>
    /// Same member names as EPageType but numbered differently: PAGE_TYPE_TSA_APP is 0 here and 1
    /// there, PAGE_TYPE_UNSUPPORTED is 4 here and 8 there. Convert between the two by name, not by
    /// numeric cast. With no default member, an unset value reads as PAGE_TYPE_TSA_APP.
    /// </summary>
    public enum EPage_Type
    {
        /// <summary>
        /// 通过 TSA 落地页制作工具生成的自定义 APP 介绍页
        /// </summary>
        [AttachBinderData("通过 TSA 落地页制作工具生成的自定义 APP 介绍页")]
        PAGE_TYPE_TSA_APP = 0,

        /// <summary>
        /// 通过 TSA 落地页制作工具生成的非电商类网页
        /// </summary>
        [AttachBinderData("通过 TSA 落地页制作工具生成的非电商类网页")]
        PAGE_TYPE_TSA_WEB_NONE_ECOMMERCE = 1,

        /// <summary>
        /// 通过枫叶落地页制作工具生成的电商类网页
        /// </summary>
        [AttachBinderData("通过枫叶落地页制作工具生成的电商类网页")]
        PAGE_TYPE_FENGYE_ECOMMERCE = 2,

        /// <summary>
        /// 微信原生推广页
        /// </summary>
        [AttachBinderData("微信原生推广页")]
        PAGE_TYPE_CANVAS_WECHAT = 3,

        /// <summary>
        /// 尚不支持的落地页类型
        /// </summary>
        [AttachBinderData("尚不支持的落地页类型")]
        PAGE_TYPE_UNSUPPORTED = 4,

        /// <summary>
        /// 阅宝快应用
        /// </summary>
        [AttachBinderData("阅宝快应用")]
        PAGE_TYPE_YUEBAO_QUICKAPP = 5,

        /// <summary>
        /// 阅宝公众号(H5 页, 点击唤起应用)
        /// </summary>
        [AttachBinderData("阅宝公众号(H5 页, 点击唤起应用)")]
        PAGE_TYPE_YUEBAO_OFFICIAL_ACCOUNT_ARTICLE = 6,
    }
}
