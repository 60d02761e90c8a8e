#region


#endregion

namespace QuaveNor.Toutiao.Api
{
    public partial class ReportService : serviceBaisc
    {
        public partial class ReportCampaignGetItem
        {
            /// <summary>
            /// These three advanced-creative click counts are long, not int like most counts in
            /// this class, so adding them into an int total can overflow. Convert explicitly when
            /// mixing them with int fields.
            /// </summary>
            public long advanced_creative_phone_click { get { return advancedCreativePhoneClick; } set { advancedCreativePhoneClick = value; } }
            /// <summary>
            /// The property name is snake_case and the backing field is camelCase. Renaming either
            /// side breaks the pairing, and any code that looks properties up by name depends on
            /// the snake_case spelling.
            /// </summary>
            public long advanced_creative_counsel_click { get { return advancedCreativeCounselClick; } set { advancedCreativeCounselClick = value; } }

            /// <summary>
            /// Like its neighbours, this getter and setter pass the value straight through with no
            /// checks, so negative or inconsistent numbers are stored exactly as given.
            /// </summary>
            public long advanced_creative_form_click { get { return advancedCreativeFormClick; } set { advancedCreativeFormClick = value; } }

            /// <summary>
            /// 分享
            /// </summary>
            public long share { get { return share2; } set { share2 = value; } }

            /// <summary>
            /// 评论
            /// </summary>
            public long comment { get { return comment4; } set { comment4 = value; } }

            /// <summary>
            /// 点赞数
            /// </summary>
            public long like { get { return likeCount; } set { likeCount = value; } }

            /// <summary>
            /// 关注
            /// </summary>
            public long follow { get { return follow4; } set { follow4 = value; } }

            /// <summary>
            /// 个人主页访问
            /// </summary>
            public long home_visited { get { return homeVisited; } set { homeVisited = value; } }

            /// <summary>
            /// 热点跳转
            /// </summary>
            public long ies_challenge_click { get { return iesChallengeClick; } set { iesChallengeClick = value; } }

            /// <summary>
            /// 音乐跳转
            /// </summary>
            public long ies_music_click { get { return iesMusicClick; } set { iesMusicClick = value; } }

            /// <summary>
            /// 深度互动成本
            /// </summary>
            public double interact_per_cost { get { return interactPerCost; } set { interactPerCost = value; } }

            /// <summary>
            /// 次日唤醒
            /// </summary>
            public long next_day_open { get { return nextDayOpen; } set { nextDayOpen = value; } }

            /// <summary>
            /// 次日唤醒率
            /// </summary>
            public double next_day_open_rate { get { return nextDayOpenRate; } set { nextDayOpenRate = value; } }

            /// <summary>
            /// 次日唤醒成本
            /// </summary>
            public double next_day_open_cost { get { return nextDayOpenCost; } set { nextDayOpenCost = value; } }

            /// <summary>
            /// ctr
            /// </summary>
            public double ctr { get { return ctr2; } set { ctr2 = value; } }

            /// <summary>
            /// These deep-conversion and lending counts are int. Summing many rows into an int can
            /// overflow past 2,147,483,647, so accumulate in long. A row that never sets them reads
            /// 0, which cannot be told apart from a real zero.
            /// </summary>
            public int deep_convert { get { return deepConvert; } set { deepConvert = value; } }
            public int game_addiction { get { return gameAddiction; } set { gameAddiction = value; } }
            public int loan_completion { get { return loanCompletion; } set { loanCompletion = value; } }
            /// <summary>
            /// pre_loan_credit and loan_credit are separate counters. Nothing here enforces an
            /// order or relation between them, such as one being less than or equal to the other.
            /// </summary>
            public int pre_loan_credit { get { return preLoanCredit; } set { preLoanCredit = value; } }
            public int loan_credit { get { return loanCredit; } set { loanCredit = value; } }

            /// <summary>
            /// 应用下载（转化量计算方式变更）
            /// </summary>
            public int download { get { return download3; } set { download3 = value; } }

            /// <summary>
            /// 私信
            /// </summary>
            public int message { get { return message2; } set { message2 = value; } }

            /// <summary>
            /// 领取优惠券
            /// </summary>
            public int coupon { get { return coupon3; } set { coupon3 = value; } }

            /// <summary>
            /// 详情页直接提交优惠券(已废弃)
            /// </summary>
            public int coupon_single_page { get { return couponSinglePage; } set { couponSinglePage = value; } }

            /// <summary>
            /// 跳转零售平台
            /// </summary>
            public int redirect_to_shop { get { return redirectToShop; } set { redirectToShop = value; } }

            /// <summary>
            /// poi领取
            /// </summary>
            public int poi_collect { get { return poiCollect; } set { poiCollect = value; } }

            /// <summary>
            /// poi地址点击
            /// </summary>
            public int poi_address_click { get { return poiAddressClick; } set { poiAddressClick = value; } }

            /// <summary>
            /// luban_order_cnt is an int count, while the related amount and ROI below are double.
            /// Ratios built from them should guard against a zero count, or the result is Infinity
            /// or NaN rather than an exception.
            /// </summary>
            public int luban_order_cnt { get { return lubanOrderCnt; } set { lubanOrderCnt = value; } }
            public double luban_order_stat_amount { get { return lubanOrderStatAmount; } set { lubanOrderStatAmount = value; } }
            /// <summary>
            /// The ROI is held as given and is not recomputed from the order amount and cost
            /// fields. It can disagree with a value derived from them, for example 300.0 / 100.0 =
            /// 3.0.
            /// </summary>
            public double luban_order_roi { get { return lubanOrderRoi; } set { lubanOrderRoi = value; } }
            public int luban_live_enter_cnt { get { return lubanLiveEnterCnt; } set { lubanLiveEnterCnt = value; } }
            /// <summary>
            /// This count is typed double, unlike the int live counts around it. Keep double when
            /// copying it so fractional values are not truncated: casting 12.7 to int gives 12.
            /// </summary>
            public double live_watch_one_minute_count { get { return liveWatchOneMinuteCount; } set { liveWatchOneMinuteCount = value; } }
            public int luban_live_follow_cnt { get { return lubanLiveFollowCnt; } set { lubanLiveFollowCnt = value; } }
            public int live_fans_club_join_cnt { get { return liveFansClubJoinCnt; } set { liveFansClubJoinCnt = value; } }
            public int luban_live_comment_cnt { get { return lubanLiveCommentCnt; } set { lubanLiveCommentCnt = value; } }
            public int luban_live_share_cnt { get { return lubanLiveShareCnt; } set { lubanLiveShareCnt = value; } }
            public int luban_live_gift_cnt { get { return lubanLiveGiftCnt; } set { lubanLiveGiftCnt = value; } }
            public double luban_live_gift_amount { get { return lubanLiveGiftAmount; } set { lubanLiveGiftAmount = value; } }
            public int luban_live_slidecart_click_cnt { get { return lubanLiveSlidecartClickCnt; } set { lubanLiveSlidecartClickCnt = value; } }
            public int luban_live_click_product_cnt { get { return lubanLiveClickProductCnt; } set { lubanLiveClickProductCnt = value; } }
            /// <summary>
            /// The pay order count is double and the order cost is a double amount. Dividing cost
            /// by count gives cost per order, for example 50.0 / 4.0 = 12.5. A count of 0 gives
            /// Infinity or NaN.
            /// </summary>
            public double luban_live_pay_order_count { get { return lubanLivePayOrderCount; } set { lubanLivePayOrderCount = value; } }
            public double luban_live_pay_order_stat_cost { get { return lubanLivePayOrderStatCost; } set { lubanLivePayOrderStatCost = value; } }
            /// <summary>
            /// The WeChat login, first-pay and amount fields come in pairs: a plain value and a
            /// 30-day attribution value. The two are stored independently, and neither is derived
            /// from the other here.
            /// </summary>
            public double wechat_login_count { get { return wechatLoginCount; } set { wechatLoginCount = value; } }
            public double attribution_wechat_login_30d_count { get { return attributionWechatLogin30dCount; } set { attributionWechatLogin30dCount = value; } }
            public double wechat_first_pay_count { get { return wechatFirstPayCount; } set { wechatFirstPayCount = value; } }
            public double attribution_wechat_first_pay_30d_count { get { return attributionWechatFirstPay30dCount; } set { attributionWechatFirstPay30dCount = value; } }
            public double wechat_pay_amount { get { return wechatPayAmount; } set { wechatPayAmount = value; } }
            /// <summary>
            /// This amount is a double, so sums of many rows carry binary floating-point rounding.
            /// Use decimal when exact currency totals matter.
            /// </summary>
            public double attribution_wechat_pay_30d_amount { get { return attributionWechatPay30dAmount; } set { attributionWechatPay30dAmount = value; } }

            /// <summary>
            /// 电话接通
            /// </summary>
            public int phone_effective { get { return phoneEffective; } set { phoneEffective = value; } }

            /// <summary>
            /// 平均播放时长
            /// </summary>
            public double average_play_time_per_play { get { return averagePlayTimePerPlay; } set { averagePlayTimePerPlay = value; } }

            /// <summary>
            /// 卡券叠加数
            /// </summary>
            public int advanced_creative_coupon_addition { get { return advancedCreativeCouponAddition; } set { advancedCreativeCouponAddition = value; } }

            /// <summary>
            /// 卡券表单提交数
            /// </summary>
            public int advanced_creative_form_submit { get { return advancedCreativeFormSubmit; } set { advancedCreativeFormSubmit = value; } }

            /// <summary>
            /// 卡券拉起数
            /// </summary>
            public int card_show { get { return cardShow; } set { cardShow = value; } }

            /// <summary>
            /// 一键推航
            /// </summary>
            public int location_click { get { return locationClick; } set { locationClick = value; } }

            /// <summary>
            /// 飞鸽会话量
            /// </summary>
            public int message_action { get { return messageAction; } set { messageAction = value; } }

            /// <summary>
            /// 落地页转化
            /// </summary>
            public int click_landing_page { get { return clickLandingPage; } set { clickLandingPage = value; } }

            /// <summary>
            /// 点击橱窗
            /// </summary>
            public int click_shopwindow { get { return clickShopwindow; } set { clickShopwindow = value; } }

            /// <summary>
            /// 行动号点击网页
            /// </summary>
            public int click_website { get { return clickWebsite; } set { clickWebsite = value; } }

            /// <summary>
            /// 行动号点击下载
            /// </summary>
            public int click_download { get { return clickDownload; } set { clickDownload = value; } }

            /// <summary>
            /// 行动号打电话
            /// </summary>
            public int click_call_dy { get { return clickCallDy; } set { clickCallDy = value; } }
        }
    }
}
