using Prilarix.Common;

namespace QuaveNor.Tencent.Api
{
    /// <summary>
    /// 文字链落地页类型
    /// </summary>
    public enum ELinkPageType
    {
        /// <summary>
        /// 不开启文字链
        /// </summary>
        [AttachBinderData("不开启文字链")]
        LINK_PAGE_TYPE_NOT_USED = 0,

        /// <summary>
        /// 默认落地页
        /// </summary>
        [AttachBinderData("默认落地页")]
        LINK_PAGE_TYPE_DEFAULT = 0,

        /// <summary>
        /// 微信原生页
        /// </summary>
        [AttachBinderData("微信原生页")]
        LINK_PAGE_TYPE_CANVAS_WECHAT = 1,

        /// <summary>
        /// 微信公众号文章
        /// </summary>
        [AttachBinderData("微信公众号文章")]
        LINK_PAGE_TYPE_ARTICAL_WECHAT = 2,

        /// <summary>
        /// 微信小程序
        /// </summary>
        [AttachBinderData("微信小程序")]
        LINK_PAGE_TYPE_MINI_PROGRAM_WECHAT = 3,

        /// <summary>
        /// 微信小游戏
        /// </summary>
        [AttachBinderData("微信小游戏")]
        LINK_PAGE_TYPE_MINI_GAME_WECHAT = 4,

        /// <summary>
        /// 通过枫叶落地页制作工具生成的电商类网页
        /// </summary>
        [AttachBinderData("通过枫叶落地页制作工具生成的电商类网页")]
        LINK_PAGE_TYPE_FENGYE_ECOMMERCE = 5,
    }
}
