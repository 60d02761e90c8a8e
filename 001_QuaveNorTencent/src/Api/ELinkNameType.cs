using Prilarix.Common;

namespace QuaveNor.Tencent.Api
{
    /// <summary>
    /// 文字链名
    /// </summary>
    public enum ELinkNameType
    {
        /// <summary>
        /// 查看详情
        /// </summary>
        [AttachBinderData("查看详情")]
        VIEW_DETAILS,

        /// <summary>
        /// 领取优惠
        /// </summary>
        [AttachBinderData("领取优惠")]
        GET_COUPONS,

        /// <summary>
        /// 预约活动
        /// </summary>
        [AttachBinderData("预约活动")]
        MAKE_AN_APPOINTMENT,

        /// <summary>
        /// 立即购买
        /// </summary>
        [AttachBinderData("立即购买")]
        BUY_NOW,

        /// <summary>
        /// 去逛逛
        /// </summary>
        [AttachBinderData("去逛逛")]
        GO_SHOPPING,

        /// <summary>
        /// 进入小程序
        /// </summary>
        [AttachBinderData("进入小程序")]
        ENTER_MINI_PROGRAM,

        /// <summary>
        /// 进入小游戏
        /// </summary>
        [AttachBinderData("进入小游戏")]
        ENTER_MINI_GAME,

        /// <summary>
        /// 立即申请
        /// </summary>
        [AttachBinderData("立即申请")]
        APPLY_NOW,

        /// <summary>
        /// 立即预定
        /// </summary>
        [AttachBinderData("立即预定")]
        BOOK_NOW,

        /// <summary>
        /// 预约购买
        /// </summary>
        [AttachBinderData("预约购买")]
        RESERVATION_BUY,

        /// <summary>
        /// 立即咨询
        /// </summary>
        [AttachBinderData("立即咨询")]
        CONSULT_NOW,

        /// <summary>
        /// 预约试驾
        /// </summary>
        [AttachBinderData("预约试驾")]
        BOOK_DRIVE,

        /// <summary>
        /// 了解公众号
        /// </summary>
        [AttachBinderData("了解公众号")]
        ENTER_OFFICIAL_ACCOUNTS,

        /// <summary>
        /// 立即玩
        /// </summary>
        [AttachBinderData("立即玩")]
        PLAY_NOW,

        /// <summary>
        /// 打开游戏
        /// </summary>
        [AttachBinderData("打开游戏")]
        OPEN_MINI_GAME,

        /// <summary>
        /// 下载应用
        /// </summary>
        [AttachBinderData("下载应用")]
        DOWNLOAD_APP,

        /// <summary>
        /// 下载游戏
        /// </summary>
        [AttachBinderData("下载游戏")]
        DOWNLOAD_GAME,

        /// <summary>
        /// 领取小样
        /// </summary>
        [AttachBinderData("领取小样")]
        GET_SAMPLES,

        /// <summary>
        /// 立即领取
        /// </summary>
        [AttachBinderData("立即领取")]
        GET_IT_NOW,

        /// <summary>
        /// 立即抢购
        /// </summary>
        [AttachBinderData("立即抢购")]
        BUY_ASAP,

        /// <summary>
        /// 立即下载
        /// </summary>
        [AttachBinderData("立即下载")]
        DOWNLOAD_NOW,

        /// <summary>
        /// 查看应用
        /// </summary>
        [AttachBinderData("查看应用")]
        VIEW_APPS,

        /// <summary>
        /// 了解更多
        /// </summary>
        [AttachBinderData("了解更多")]
        MORE_INFO,

        /// <summary>
        /// 领券
        /// </summary>
        [AttachBinderData("领券")]
        GET_VOUCHERS,

        /// <summary>
        /// 关注公众号
        /// </summary>
        [AttachBinderData("关注公众号")]
        FOLLOW_OFFICIAL_ACCOUNT,

        /// <summary>
        /// 阅读小说
        /// </summary>
        [AttachBinderData("阅读小说")]
        READ_NOVELS,

        /// <summary>
        /// 观看直播
        /// </summary>
        [AttachBinderData("观看直播")]
        WATCH_LIVE,

        /// <summary>
        /// 立即预约
        /// </summary>
        [AttachBinderData("立即预约")]
        RESERVE_NOW,
    }
}
