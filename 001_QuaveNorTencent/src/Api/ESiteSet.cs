using Prilarix.Common;

namespace QuaveNor.Tencent.Api
{
    /// <summary>
    /// 投放范围
    /// </summary>
    public enum ESiteSet
    {
        /// <summary>
        /// 优量汇
        /// </summary>
        [AttachBinderData("优量汇")]
        SITE_SET_MOBILE_UNION,

        /// <summary>
        /// 腾讯看点
        /// </summary>
        [AttachBinderData("腾讯看点")]
        SITE_SET_KANDIAN,

        /// <summary>
        /// 快手
        /// </summary>
        [AttachBinderData("快手")]
        SITE_SET_KUAISHOU,

        /// <summary>
        /// 微信
        /// </summary>
        [AttachBinderData("微信")]
        SITE_SET_WECHAT,

        /// <summary>
        /// 应用宝
        /// </summary>
        [AttachBinderData("应用宝")]
        SITE_SET_MOBILE_YYB,

        /// <summary>
        /// QQ、腾讯看点、腾讯音乐
        /// </summary>
        [AttachBinderData("QQ、腾讯看点、腾讯音乐")]
        SITE_SET_MOBILE_INNER,

        /// <summary>
        /// QQ、腾讯音乐及游戏
        /// </summary>
        [AttachBinderData("QQ、腾讯音乐及游戏")]
        SITE_SET_QQ_MUSIC_GAME,

        /// <summary>
        /// QQ、QQ 空间、腾讯音乐、PC 版位
        /// </summary>
        [AttachBinderData("QQ、QQ 空间、腾讯音乐、PC 版位")]
        SITE_SET_PCQQ,

        /// <summary>
        /// 腾讯新闻
        /// </summary>
        [AttachBinderData("腾讯新闻")]
        SITE_SET_TENCENT_NEWS,

        /// <summary>
        /// 腾讯视频
        /// </summary>
        [AttachBinderData("腾讯视频")]
        SITE_SET_TENCENT_VIDEO,

        /// <summary>
        /// 微信朋友圈
        /// </summary>
        [AttachBinderData("微信朋友圈")]
        SITE_SET_MOMENTS,

        /// <summary>
        /// 微信生态内的小游戏场景
        /// </summary>
        [AttachBinderData("微信生态内的小游戏场景")]
        SITE_SET_MINI_GAME_WECHAT,

        /// <summary>
        /// 手机QQ生态内的小游戏场景
        /// </summary>
        [AttachBinderData("手机QQ生态内的小游戏场景")]
        SITE_SET_MINI_GAME_QQ,

        /// <summary>
        /// 集合腾讯游戏和优量汇联盟生态的手机端游戏
        /// </summary>
        [AttachBinderData("集合腾讯游戏和优量汇联盟生态的手机端游戏")]
        SITE_SET_MOBILE_GAME,

        /// <summary>
        /// QQ 购物
        /// </summary>
        [AttachBinderData("QQ 购物")]
        SITE_SET_QQSHOPPING
    }
}
