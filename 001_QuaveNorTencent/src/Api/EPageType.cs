using Prilarix.Common;

namespace QuaveNor.Tencent.Api
{
    /// <summary>
    /// 落地页类型
    /// </summary>
    public enum EPageType
    {
        /// <summary>
        /// 默认落地页类型
        /// </summary>
        [AttachBinderData("默认落地页类型")]
        PAGE_TYPE_DEFAULT = 0,

        /// <summary>
        /// 通过 TSA 落地页制作工具生成的自定义 APP 介绍页
        /// </summary>
        [AttachBinderData("通过 TSA 落地页制作工具生成的自定义 APP 介绍页")]
        PAGE_TYPE_TSA_APP = 1,

        /// <summary>
        /// 通过 TSA 落地页制作工具生成的非电商类网页
        /// </summary>
        [AttachBinderData("通过 TSA 落地页制作工具生成的非电商类网页")]
        PAGE_TYPE_TSA_WEB_NONE_ECOMMERCE = 2,

        /// <summary>
        /// 通过枫叶落地页制作工具生成的电商类网页
        /// </summary>
        [AttachBinderData("通过枫叶落地页制作工具生成的电商类网页")]
        PAGE_TYPE_FENGYE_ECOMMERCE = 3,

        /// <summary>
        /// Canvas 原生推广页
        /// </summary>
        [AttachBinderData("Canvas 原生推广页")]
        PAGE_TYPxE_CANVAS = 4,

        /// <summary>
        /// 小程序落地页
        /// </summary>
        [AttachBinderData("小程序落地页")]
        PAGE_TYPE_MINI_PROGRAM = 5,

        /// <summary>
        /// 微信原生推广页，通过微信创建的落地页类型
        /// </summary>
        [AttachBinderData("微信原生推广页，通过微信创建的落地页类型")]
        PAGE_TYPE_CANVAS_WECHAT = 6,

        /// <summary>
        /// 微信小程序落地页
        /// </summary>
        [AttachBinderData("微信小程序落地页")]
        PAGE_TYPE_MINI_PROGRAM_WECHAT = 7,

        /// <summary>
        /// 尚不支持的落地页类型
        /// </summary>
        [AttachBinderData("尚不支持的落地页类型")]
        PAGE_TYPE_UNSUPPORTED = 8,

        /// <summary>
        /// 微信小游戏落地页
        /// </summary>
        [AttachBinderData("微信小游戏落地页")]
        PAGE_TYPE_MINI_GAME_WECHAT = 9,

        /// <summary>
        /// QQ 小程序落地页
        /// </summary>
        [AttachBinderData("QQ 小程序落地页")]
        PAGE_TYPE_MINI_PROGRAM_QQ = 10,

        /// <summary>
        /// QQ 小游戏落地页
        /// </summary>
        [AttachBinderData("QQ 小游戏落地页")]
        PAGE_TYPE_MINI_GAME_QQ = 11,

        /// <summary>
        /// 微信小程序简版原生页
        /// </summary>
        [AttachBinderData("微信小程序简版原生页")]
        PAGE_TYPE_MINI_PROGRAM_CANVAS_WECHAT = 12,

        /// <summary>
        /// 微信简版原生页
        /// </summary>
        [AttachBinderData("微信简版原生页")]
        PAGE_TYPE_MOMENTS_SIMPLE_NATIVE_WECHAT = 13,

        /// <summary>
        /// 微信素材放大(待废弃, 仅支持微信小游戏下使用)
        /// </summary>
        [AttachBinderData("微信素材放大(待废弃, 仅支持微信小游戏下使用)")]
        PAGE_TYPE_FULL_SCREEN_WECHAT = 14,

        /// <summary>
        /// 阅宝快应用
        /// </summary>
        [AttachBinderData("阅宝快应用")]
        PAGE_TYPE_YUEBAO_QUICKAPP = 15,

        /// <summary>
        /// 阅宝公众号(H5 页, 点击唤起应用)
        /// </summary>
        [AttachBinderData("阅宝公众号(H5 页, 点击唤起应用)")]
        PAGE_TYPE_YUEBAO_OFFICIAL_ACCOUNT_ARTICLE = 16,
    }
}
