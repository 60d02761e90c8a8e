/*
 * Holds the values of one campaign report row as plain metric properties on the nested
 * ReportCampaignGetItem partial class, adding these members to those declared in the other parts
 * of the class. Each public snake_case property has a getter that returns a private backing field
 * and a setter that overwrites it, with no validation, conversion or side effect. Counts are typed
 * long or int, while rates, costs, amounts and a few counts use double. A new instance starts with
 * every field at 0 or 0.0. No member reads another, so the order in which the properties are set
 * never changes the result.
 */
#region


#endregion

namespace QuaveNor.Toutiao.Api
{
    public partial class ReportService : serviceBaisc
    {
        public partial class ReportCampaignGetItem
        {
            /// <summary>
            /// These first three counters are long, unlike the int counters further down, so they
            /// can hold values above 2,147,483,647 without wrapping.
            /// </summary>
            public long advanced_creative_phone_click { get { return advancedCreativePhoneClick; } set { advancedCreativePhoneClick = value; } }
            /// <summary>
            /// The camelCase private fields are reachable only through their snake_case properties,
            /// so any code outside the class works with the snake_case names.
            /// </summary>
            private long advancedCreativePhoneClick;
            public long advanced_creative_counsel_click { get { return advancedCreativeCounselClick; } set { advancedCreativeCounselClick = value; } }
            private long advancedCreativeCounselClick;

            public long advanced_creative_form_click { get { return advancedCreativeFormClick; } set { advancedCreativeFormClick = value; } }
            private long advancedCreativeFormClick;

            /// <summary>
            /// 分享
            /// </summary>
            public long share { get { return share2; } set { share2 = value; } }
            /// <summary>
            /// The numeric suffix keeps the backing field's name different from the property's
            /// name; a field named share would clash with the property share in the same class.
            /// </summary>
            private long share2;

            /// <summary>
            /// 评论
            /// </summary>
            public long comment { get { return comment4; } set { comment4 = value; } }
            /// <summary>
            /// As with share2, the suffix avoids a name clash with the comment property, and it has
            /// no other meaning.
            /// </summary>
            private long comment4;

            /// <summary>
            /// 点赞数
            /// </summary>
            public long like { get { return likeCount; } set { likeCount = value; } }
            private long likeCount;

            /// <summary>
            /// 关注
            /// </summary>
            public long follow { get { return follow4; } set { follow4 = value; } }
            private long follow4;

            /// <summary>
            /// 个人主页访问
            /// </summary>
            public long home_visited { get { return homeVisited; } set { homeVisited = value; } }
            private long homeVisited;

            /// <summary>
            /// 热点跳转
            /// </summary>
            public long ies_challenge_click { get { return iesChallengeClick; } set { iesChallengeClick = value; } }
            private long iesChallengeClick;

            /// <summary>
            /// 音乐跳转
            /// </summary>
            public long ies_music_click { get { return iesMusicClick; } set { iesMusicClick = value; } }
            private long iesMusicClick;

            /// <summary>
            /// 深度互动成本
            /// </summary>
            public double interact_per_cost { get { return interactPerCost; } set { interactPerCost = value; } }
            /// <summary>
            /// This cost is stored exactly as assigned and is not computed from the like, comment,
            /// share or follow counts, so changing those counts leaves it untouched.
            /// </summary>
            private double interactPerCost;

            /// <summary>
            /// 次日唤醒
            /// </summary>
            public long next_day_open { get { return nextDayOpen; } set { nextDayOpen = value; } }
            private long nextDayOpen;

            /// <summary>
            /// 次日唤醒率
            /// </summary>
            public double next_day_open_rate { get { return nextDayOpenRate; } set { nextDayOpenRate = value; } }
            /// <summary>
            /// The rate and cost are independent of next_day_open: on a fresh instance, setting
            /// next_day_open to 50 leaves next_day_open_rate and next_day_open_cost at 0.0, so the
            /// assigning code must keep the three consistent.
            /// </summary>
            private double nextDayOpenRate;

            /// <summary>
            /// 次日唤醒成本
            /// </summary>
            public double next_day_open_cost { get { return nextDayOpenCost; } set { nextDayOpenCost = value; } }
            private double nextDayOpenCost;

            /// <summary>
            /// ctr
            /// </summary>
            public double ctr { get { return ctr2; } set { ctr2 = value; } }
            /// <summary>
            /// The class never computes or rescales ctr, so its scale is whatever the assigning
            /// code uses.
            /// </summary>
            private double ctr2;

            /// <summary>
            /// From here the counters are int, with a range up to 2,147,483,647; the setters accept
            /// any int, negative values included, since nothing clamps or checks them.
            /// </summary>
            public int deep_convert { get { return deepConvert; } set { deepConvert = value; } }
            private int deepConvert;
            public int game_addiction { get { return gameAddiction; } set { gameAddiction = value; } }
            private int gameAddiction;
            public int loan_completion { get { return loanCompletion; } set { loanCompletion = value; } }
            private int loanCompletion;
            public int pre_loan_credit { get { return preLoanCredit; } set { preLoanCredit = value; } }
            private int preLoanCredit;
            public int loan_credit { get { return loanCredit; } set { loanCredit = value; } }
            private int loanCredit;

            /// <summary>
            /// 应用下载（转化量计算方式变更）
            /// </summary>
            public int download { get { return download3; } set { download3 = value; } }
            /// <summary>
            /// Like every setter here, this one stores the value unchanged, so any difference in
            /// how the download count is produced lies with the code that supplies it.
            /// </summary>
            private int download3;

            /// <summary>
            /// 私信
            /// </summary>
            public int message { get { return message2; } set { message2 = value; } }
            private int message2;

            /// <summary>
            /// 领取优惠券
            /// </summary>
            public int coupon { get { return coupon3; } set { coupon3 = value; } }
            private int coupon3;

            /// <summary>
            /// 详情页直接提交优惠券(已废弃)
            /// </summary>
            public int coupon_single_page { get { return couponSinglePage; } set { couponSinglePage = value; } }
            /// <summary>
            /// The obsolete note in its summary is only text: the property carries no Obsolete
            /// attribute, so it can still be read and written like any other metric, and it
            /// defaults to 0.
            /// </summary>
            private int couponSinglePage;

            /// <summary>
            /// 跳转零售平台
            /// </summary>
            public int redirect_to_shop { get { return redirectToShop; } set { redirectToShop = value; } }
            private int redirectToShop;

            /// <summary>
            /// poi领取
            /// </summary>
            public int poi_collect { get { return poiCollect; } set { poiCollect = value; } }
            private int poiCollect;

            /// <summary>
            /// poi地址点击
            /// </summary>
            public int poi_address_click { get { return poiAddressClick; } set { poiAddressClick = value; } }
            private int poiAddressClick;

            /// <summary>
            /// This group mixes int counts with double amounts; luban_order_roi is stored as given
            /// and is not derived from luban_order_stat_amount or luban_order_cnt, so setting one
            /// leaves the others as they were.
            /// </summary>
            public int luban_order_cnt { get { return lubanOrderCnt; } set { lubanOrderCnt = value; } }
            private int lubanOrderCnt;
            public double luban_order_stat_amount { get { return lubanOrderStatAmount; } set { lubanOrderStatAmount = value; } }
            private double lubanOrderStatAmount;
            public double luban_order_roi { get { return lubanOrderRoi; } set { lubanOrderRoi = value; } }
            private double lubanOrderRoi;
            public int luban_live_enter_cnt { get { return lubanLiveEnterCnt; } set { lubanLiveEnterCnt = value; } }
            private int lubanLiveEnterCnt;
            public double live_watch_one_minute_count { get { return liveWatchOneMinuteCount; } set { liveWatchOneMinuteCount = value; } }
            /// <summary>
            /// This field is a double although its name reads as a count, so fractional values are
            /// kept, and comparing it with the int live counters mixes types.
            /// </summary>
            private double liveWatchOneMinuteCount;
            public int luban_live_follow_cnt { get { return lubanLiveFollowCnt; } set { lubanLiveFollowCnt = value; } }
            private int lubanLiveFollowCnt;
            public int live_fans_club_join_cnt { get { return liveFansClubJoinCnt; } set { liveFansClubJoinCnt = value; } }
            private int liveFansClubJoinCnt;
            public int luban_live_comment_cnt { get { return lubanLiveCommentCnt; } set { lubanLiveCommentCnt = value; } }
            private int lubanLiveCommentCnt;
            public int luban_live_share_cnt { get { return lubanLiveShareCnt; } set { lubanLiveShareCnt = value; } }
            private int lubanLiveShareCnt;
            public int luban_live_gift_cnt { get { return lubanLiveGiftCnt; } set { lubanLiveGiftCnt = value; } }
            private int lubanLiveGiftCnt;
            /// <summary>
            /// The gift amount is a double kept apart from the int gift count, so the average gift
            /// value must be worked out by the caller, for example 120.0 over 4 gifts gives 30.0.
            /// </summary>
            public double luban_live_gift_amount { get { return lubanLiveGiftAmount; } set { lubanLiveGiftAmount = value; } }
            private double lubanLiveGiftAmount;
            public int luban_live_slidecart_click_cnt { get { return lubanLiveSlidecartClickCnt; } set { lubanLiveSlidecartClickCnt = value; } }
            private int lubanLiveSlidecartClickCnt;
            public int luban_live_click_product_cnt { get { return lubanLiveClickProductCnt; } set { lubanLiveClickProductCnt = value; } }
            private int lubanLiveClickProductCnt;
            public double luban_live_pay_order_count { get { return lubanLivePayOrderCount; } set { lubanLivePayOrderCount = value; } }
            /// <summary>
            /// The pay-order count is a double as well, while the neighbouring click counters are
            /// int.
            /// </summary>
            private double lubanLivePayOrderCount;
            public double luban_live_pay_order_stat_cost { get { return lubanLivePayOrderStatCost; } set { lubanLivePayOrderStatCost = value; } }
            private double lubanLivePayOrderStatCost;
            /// <summary>
            /// Each plain wechat value sits beside an attribution_..._30d variant in its own field;
            /// neither is computed from the other, and assigning one never changes its partner.
            /// </summary>
            public double wechat_login_count { get { return wechatLoginCount; } set { wechatLoginCount = value; } }
            private double wechatLoginCount;
            public double attribution_wechat_login_30d_count { get { return attributionWechatLogin30dCount; } set { attributionWechatLogin30dCount = value; } }
            private double attributionWechatLogin30dCount;
            public double wechat_first_pay_count { get { return wechatFirstPayCount; } set { wechatFirstPayCount = value; } }
            private double wechatFirstPayCount;
            public double attribution_wechat_first_pay_30d_count { get { return attributionWechatFirstPay30dCount; } set { attributionWechatFirstPay30dCount = value; } }
            private double attributionWechatFirstPay30dCount;
            public double wechat_pay_amount { get { return wechatPayAmount; } set { wechatPayAmount = value; } }
            private double wechatPayAmount;
            public double attribution_wechat_pay_30d_amount { get { return attributionWechatPay30dAmount; } set { attributionWechatPay30dAmount = value; } }
            /// <summary>
            /// The 30-day payment amount is a double and, like the other amounts here, is neither
            /// rounded nor checked for sign.
            /// </summary>
            private double attributionWechatPay30dAmount;

            /// <summary>
            /// 电话接通
            /// </summary>
            public int phone_effective { get { return phoneEffective; } set { phoneEffective = value; } }
            /// <summary>
            /// The remaining counters return to int and, like the earlier int group, accept any int
            /// value unchecked.
            /// </summary>
            private int phoneEffective;

            /// <summary>
            /// 平均播放时长
            /// </summary>
            public double average_play_time_per_play { get { return averagePlayTimePerPlay; } set { averagePlayTimePerPlay = value; } }
            /// <summary>
            /// This average is held as assigned and is not derived from any play or show count,
            /// because the class holds none to derive it from.
            /// </summary>
            private double averagePlayTimePerPlay;

            /// <summary>
            /// 卡券叠加数
            /// </summary>
            public int advanced_creative_coupon_addition { get { return advancedCreativeCouponAddition; } set { advancedCreativeCouponAddition = value; } }
            /// <summary>
            /// The coupon addition, form submit and card show counters are separate ints with no
            /// relation enforced among them, so a submit count may exceed the show count if the
            /// supplied values say so.
            /// </summary>
            private int advancedCreativeCouponAddition;

            /// <summary>
            /// 卡券表单提交数
            /// </summary>
            public int advanced_creative_form_submit { get { return advancedCreativeFormSubmit; } set { advancedCreativeFormSubmit = value; } }
            private int advancedCreativeFormSubmit;

            /// <summary>
            /// 卡券拉起数
            /// </summary>
            public int card_show { get { return cardShow; } set { cardShow = value; } }
            private int cardShow;

            /// <summary>
            /// 一键推航
            /// </summary>
            public int location_click { get { return locationClick; } set { locationClick = value; } }
            private int locationClick;

            /// <summary>
            /// 飞鸽会话量
            /// </summary>
            public int message_action { get { return messageAction; } set { messageAction = value; } }
            /// <summary>
            /// Each action counter in this block is a separate int that defaults to 0, so a metric
            /// never assigned reads the same as a real zero.
            /// </summary>
            private int messageAction;

            /// <summary>
            /// 落地页转化
            /// </summary>
            public int click_landing_page { get { return clickLandingPage; } set { clickLandingPage = value; } }
            private int clickLandingPage;

            /// <summary>
            /// 点击橱窗
            /// </summary>
            public int click_shopwindow { get { return clickShopwindow; } set { clickShopwindow = value; } }
            private int clickShopwindow;

            /// <summary>
            /// 行动号点击网页
            /// </summary>
            public int click_website { get { return clickWebsite; } set { clickWebsite = value; } }
            private int clickWebsite;

            /// <summary>
            /// 行动号点击下载
            /// </summary>
            public int click_download { get { return clickDownload; } set { clickDownload = value; } }
            private int clickDownload;

            /// <summary>
            /// 行动号打电话
            /// </summary>
            public int click_call_dy { get { return clickCallDy; } set { clickCallDy = value; } }
            /// <summary>
            /// A new metric added in this style needs a public property and a private backing field
            /// whose name differs from the property's, following the suffix or camelCase pattern
            /// used above.
            /// </summary>
            private int clickCallDy;
        }
    }
}
