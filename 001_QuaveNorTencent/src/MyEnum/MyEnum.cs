/*
 * Defines two enums whose members each carry an AttachBinderData attribute holding a Chinese
 * label, so the member name serves as the identifier and the attribute holds display text. Neither
 * enum sets explicit values, so each member's number is its position, counting from 0.
 */
using Prilarix.Common;

namespace QuaveNor.Tencent.MyEnum
{
    /// <summary>
    /// Six interest time windows ordered from shortest to longest: seven days is 0 and one year is
    /// 5. Inserting a member in the middle shifts every later value.
    /// </summary>
    public enum ETime_window
    {
        /// <summary>
        /// 7天
        /// </summary>
        [AttachBinderData("7 天")]
        BEHAVIOR_INTEREST_TIME_WINDOW_SEVEN_DAY,
        /// <summary>
        /// 15天
        /// </summary>
        [AttachBinderData("15 天")]
        BEHAVIOR_INTEREST_TIME_WINDOW_FIFTEEN_DAY,
        /// <summary>
        /// 30天
        /// </summary>
        [AttachBinderData("30 天")]
        BEHAVIOR_INTEREST_TIME_WINDOW_THIRTY_DAY,
        /// <summary>
        /// 3个月
        /// </summary>
        [AttachBinderData("3 个月")]
        BEHAVIOR_INTEREST_TIME_WINDOW_THREE_MONTH,
        /// <summary>
        /// 6个月
        /// </summary>
        [AttachBinderData("6 个月")]
        BEHAVIOR_INTEREST_TIME_WINDOW_SIX_MONTH,
        /// <summary>
        /// 一年
        /// </summary>
        [AttachBinderData("1 年")]
        BEHAVIOR_INTEREST_TIME_WINDOW_ONE_YEAR,
    }
    /// <summary>
    /// Six behavior options: APP_INSTALLED is 1 and MINI_GAME_WECHAT_REGISTERED is 5, by position.
    /// </summary>
    public enum EWechat_ad_behavior
    {
        [AttachBinderData("关注过广告主微信公众号")]
        WECHAT_OFFICIAL_ACCOUNT_FOLLOWED,
        [AttachBinderData("已安装你的应用")]
        APP_INSTALLED,
        [AttachBinderData("领取过广告主微信卡券")]
        WECHAT_COUPON_OBTAINED,
        [AttachBinderData("对微信公众号广告感兴趣")]
        WECHAT_OFFICIAL_ACCOUNT_AD_LIKE,
        [AttachBinderData("对微信朋友圈广告感兴趣")]
        WECHAT_MOMENTS_AD_LIKE,
        [AttachBinderData("曾经注册过你的小游戏")]
        MINI_GAME_WECHAT_REGISTERED,
    }
}
