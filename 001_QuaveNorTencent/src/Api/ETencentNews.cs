using Prilarix.Common;

namespace QuaveNor.Tencent.Api
{
    /// <summary>
    /// 腾讯新闻的类型
    /// </summary>
    public enum ETencentNews
    {
        /// <summary>
        /// 腾讯新闻 APP，腾讯新闻 APP 内打开的场景
        /// </summary>
        [AttachBinderData("腾讯新闻 APP，腾讯新闻 APP 内打开的场景")]
        TENCENT_NEWS_APP,

        /// <summary>
        /// 腾讯新闻微信插件，微信 APP 腾讯新闻插件内打开的场景
        /// </summary>
        [AttachBinderData("腾讯新闻微信插件，微信 APP 腾讯新闻插件内打开的场景")]
        TENCENT_NEWS_WECHAT,

        /// <summary>
        /// 腾讯新闻手机 QQ 插件，手机 QQ APP 腾讯新闻插件内打开的场景
        /// </summary>
        [AttachBinderData("腾讯新闻手机 QQ 插件，手机 QQ APP 腾讯新闻插件内打开的场景")]
        TENCENT_NEWS_QQ
    }
}
