namespace QuaveNor.Model
{
    /// <summary>
    /// One row of ad performance metrics, adding flat public get/set properties to BasicReport with
    /// no validation, derived values or cross-field checks. Counts, UVs and money amounts are all
    /// long, so an amount can only hold whole numbers of whatever unit the source sends. Only
    /// OrderRoi, the MCN reward fields and VideoOuterPlayTimeCount are double. Unset fields keep
    /// the default of zero, so a metric the source did not report cannot be told apart from a real
    /// zero. Nothing here keeps the play-through counts for 10, 25, 50, 75, 95 and 100 percent, or
    /// for 3, 5 and 7 seconds, in falling order, so any such rule has to be checked by the caller.
    /// Renaming a property may break code that maps or reads these fields by name.
    /// </summary>
    public class BasicTenReport : BasicReport
    {
        /// <summary>
        /// 应用下载完成数
        /// </summary>
        public long DownloadFinish { get; set; }

        /// <summary>
        /// 激活数
        /// </summary>
        public long Activate { get; set; }

        /// <summary>
        /// 千次展示费用(下载/福利)
        /// </summary>
        public long ThousandDisplayPrice { get; set; }

        /// <summary>
        /// 优惠券点击次数
        /// </summary>
        public long CouponClickCount { get; set; }

        /// <summary>
        /// 优惠券发放次数
        /// </summary>
        public long CouponIssueCount { get; set; }

        /// <summary>
        /// 优惠券领取次数
        /// </summary>
        public long CouponGetCount { get; set; }

        /// <summary>
        /// 平台商品质询页访问数
        /// </summary>
        public long PlatformPageViewCount { get; set; }

        /// <summary>
        /// 网站商品详情页访问数
        /// </summary>
        public long WebCommodityPageViewCount { get; set; }

        /// <summary>
        /// 网站进入注册流程数
        /// </summary>
        public long WebRegisterCount { get; set; }

        /// <summary>
        /// 页面咨询留资数
        /// </summary>
        public long PageConsultCount { get; set; }

        /// <summary>
        /// 页面-拨打电话（通过拨打电话直接拨号）次数
        /// </summary>
        public long PagePhoneCallDirectCount { get; set; }

        /// <summary>
        /// 页面-拨打电话（通过页面组件咨询后回呼）次数
        /// </summary>
        public long PagePhoneCallBackCount { get; set; }

        /// <summary>
        /// 页面自有率导航点击次数
        /// </summary>
        public long OwnPageNavigationCount { get; set; }

        /// <summary>
        /// 页面平台率导航点击次数
        /// </summary>
        public long PlatformPageNavigationCount { get; set; }

        /// <summary>
        /// 页面平台率店铺导航点击次数
        /// </summary>
        public long PlatformShopNavigationCount { get; set; }

        /// <summary>
        /// 网站授信申请人数
        /// </summary>
        public long WebApplicationCount { get; set; }

        /// <summary>
        /// 页面预约次数
        /// </summary>
        public long PageReservationCount { get; set; }

        /// <summary>
        /// 网站加入购物车次数
        /// </summary>
        public long WebAddToCartCount { get; set; }

        /// <summary>
        /// 加购入会價格
        /// </summary>
        public long AddToCartPrice { get; set; }

        /// <summary>
        /// 自有库着领取次数
        /// </summary>
        public long OwnPageCouponGetCount { get; set; }

        /// <summary>
        /// 平台券着领取次数
        /// </summary>
        public long PlatformCouponGetCount { get; set; }

        /// <summary>
        /// 购物车次数
        /// </summary>
        public long Shopping { get; set; }

        /// <summary>
        /// 网站下单金额
        /// </summary>
        public long WebCheckoutAmount { get; set; }

        /// <summary>
        /// 网站下单笔数
        /// </summary>
        public long WebCheckoutCount { get; set; }

        /// <summary>
        /// 订单金额
        /// </summary>
        public long OrderAmount { get; set; }

        /// <summary>
        /// 入会單價
        /// </summary>
        public long OrderUnitPrice { get; set; }

        /// <summary>
        /// 订单回报率
        /// </summary>
        public double OrderRoi { get; set; }

        /// <summary>
        /// 邮寄成功数
        /// </summary>
        public long DeliverCount { get; set; }

        /// <summary>
        /// 签到次数
        /// </summary>
        public long SignInCount { get; set; }

        /// <summary>
        /// 安装次数（安卓）
        /// </summary>
        public long InstallCount { get; set; }

        /// <summary>
        /// 次日留存数
        /// </summary>
        public long RetentionCount { get; set; }

        /// <summary>
        /// 重点关注页面访问数
        /// </summary>
        public long KeyPageViewCount { get; set; }

        /// <summary>
        /// 应用商品详情页访问数
        /// </summary>
        public long AppCommodityPageViewCount { get; set; }

        /// <summary>
        /// 进入注册流程数
        /// </summary>
        public long Register { get; set; }

        /// <summary>
        /// App端授信申请人数
        /// </summary>
        public long AppApplicationCount { get; set; }

        /// <summary>
        /// 应用加入购物车次数
        /// </summary>
        public long AppAddToCartCount { get; set; }

        /// <summary>
        /// 应用加入购物车金额
        /// </summary>
        public long AddToCartAmount { get; set; }

        /// <summary>
        /// 应用下单次数
        /// </summary>
        public long AppOrderCount { get; set; }

        /// <summary>
        /// 应用下单次数
        /// </summary>
        public long AppCheckoutCount { get; set; }

        /// <summary>
        /// 应用下单金额
        /// </summary>
        public long AppCheckoutAmount { get; set; }

        /// <summary>
        /// 平台券点击次数
        /// </summary>
        public long PlatformCouponClickCount { get; set; }

        /// <summary>
        /// 视频关注数
        /// </summary>
        public long FollowCount { get; set; }

        /// <summary>
        /// 视频转发数
        /// </summary>
        public long ForwardCount { get; set; }

        /// <summary>
        /// 视频阅读数
        /// </summary>
        public long ReadCount { get; set; }

        /// <summary>
        /// 视频点赞数
        /// </summary>
        public long PraiseCount { get; set; }

        /// <summary>
        /// 视频评论数
        /// </summary>
        public long CommentCount { get; set; }

        /// <summary>
        /// 页面-拨打电话（通过页面组件咨询后回呼）组件有效通话次数
        /// </summary>
        public long IntePhoneCount { get; set; }

        /// <summary>
        /// 页面-拨打电话（通过拨打电话直接拨号）似乎真实拨打次数
        /// </summary>
        public long PhoneCallCount { get; set; }

        /// <summary>
        /// 外部表单留资预约次数
        /// </summary>
        public long ExternalFormReservationCount { get; set; }

        /// <summary>
        /// 网站广告方案回传消费金额
        /// </summary>
        public long AdPurValWeb { get; set; }

        /// <summary>
        /// 应用广告方案回传消费金额
        /// </summary>
        public long AdPurValApp { get; set; }

        /// <summary>
        /// 游戏-创角数
        /// </summary>
        public long GameCreateRoleCount { get; set; }

        /// <summary>
        /// 游戏-授权次数
        /// </summary>
        public long GameAuthorizeCount { get; set; }

        /// <summary>
        /// 游戏-完成新手引导次数
        /// </summary>
        public long GameTutorialFinishCount { get; set; }

        /// <summary>
        /// 三方 UV有效留资数
        /// </summary>
        public long EffectiveLeadsCount { get; set; }

        /// <summary>
        /// 三方 UV有效预约数
        /// </summary>
        public long EffectiveReserveCount { get; set; }

        /// <summary>
        /// 三方 UV有效咨询数
        /// </summary>
        public long EffectiveConsultCount { get; set; }

        /// <summary>
        /// 三方 UV有效拨打电话数
        /// </summary>
        public long EffectivePhoneCount { get; set; }

        /// <summary>
        /// 三方 UV潜客--主要作用于老平台客户寻回业务1
        /// </summary>
        public long PotentialReserveCount { get; set; }

        /// <summary>
        /// 三方 UV潜客--主要作用于老平台客户寻回业务2
        /// </summary>
        public long PotentialConsultCount { get; set; }

        /// <summary>
        /// 三方UV潜客--主要作用于老平台客户寻回业务3
        /// </summary>
        public long PotentialPhoneCount { get; set; }

        /// <summary>
        /// MCN首投客单价
        /// </summary>
        public long CheoutFd { get; set; }

        /// <summary>
        /// MCN投顾客单价
        /// </summary>
        public long CheoutTd { get; set; }

        /// <summary>
        /// MCN老顾客下的单(账号)
        /// </summary>
        public long CheoutOw { get; set; }

        /// <summary>
        /// MCN投顾下的单(账号)
        /// </summary>
        public long CheoutTw { get; set; }

        /// <summary>
        /// MCN散户下的单(账号)
        /// </summary>
        public long CheoutOm { get; set; }

        /// <summary>
        /// MCN 首投客佣金
        /// </summary>
        public double CheoutFdReward { get; set; }

        /// <summary>
        /// MCN顾问佣金
        /// </summary>
        public double CheoutTdReward { get; set; }

        /// <summary>
        /// MCN老顾客佣金
        /// </summary>
        public double CheoutOwReward { get; set; }

        /// <summary>
        /// MCN 投顾佣金
        /// </summary>
        public double CheoutTwReward { get; set; }

        /// <summary>
        /// MCN 散户佣金
        /// </summary>
        public double CheoutOmReward { get; set; }

        /// <summary>
        /// MCN总佣金
        /// </summary>
        public double CheoutTotalReward { get; set; }

        /// <summary>
        /// 粉丝通粉条广告UV
        /// </summary>
        public long FromFollowUv { get; set; }

        /// <summary>
        /// 页面加桌面次数
        /// </summary>
        public long AddDesktopPv { get; set; }

        /// <summary>
        /// 首付人数，为网签酷的口径
        /// </summary>
        public long FirstPayCount { get; set; }

        /// <summary>
        /// 网站预资金方案回传人数
        /// </summary>
        public long PreCreWeb { get; set; }

        /// <summary>
        /// APP预资金方案回传人数
        /// </summary>
        public long PreCreApp { get; set; }

        /// <summary>
        /// 网站预资金方案回传消费金额
        /// </summary>
        public long PreCreWebVal { get; set; }

        /// <summary>
        /// APP预资金方案回传消费金额
        /// </summary>
        public long PreCreAppVal { get; set; }

        /// <summary>
        /// 网站回传授信人数
        /// </summary>
        public long CreWeb { get; set; }

        /// <summary>
        /// APP回传授信人数
        /// </summary>
        public long CreApp { get; set; }

        /// <summary>
        /// 网站回传授信成功人数
        /// </summary>
        public long CreWebVal { get; set; }

        /// <summary>
        /// APP回传授信成功人数
        /// </summary>
        public long CreAppVal { get; set; }

        /// <summary>
        /// 网站提现成功人数
        /// </summary>
        public long WithdrDepWeb { get; set; }

        /// <summary>
        /// APP提现成功人数
        /// </summary>
        public long WithdrDepApp { get; set; }

        /// <summary>
        /// 网站提现成功人数
        /// </summary>
        public long WithdrDepWebVal { get; set; }

        /// <summary>
        /// APP提现成功人数
        /// </summary>
        public long WithdrDepAppVal { get; set; }

        /// <summary>
        /// 落地页点击量
        /// </summary>
        public long LandingPageClickCount { get; set; }

        /// <summary>
        /// 扫码加企微 企业微信加粉数
        /// </summary>
        public long ScanFollowCount { get; set; }

        /// <summary>
        /// 网站加购总价
        /// </summary>
        public long WebCartAmount { get; set; }

        /// <summary>
        /// APP订单从头总价
        /// </summary>
        public long AppOrderAmount { get; set; }

        /// <summary>
        /// 网站订单总价
        /// </summary>
        public long WebOrderAmount { get; set; }

        /// <summary>
        /// 页面咨询 线索数量
        /// </summary>
        public long PhoneConsultCount { get; set; }

        /// <summary>
        /// 工具查询 线索数量
        /// </summary>
        public long ToolConsultCount { get; set; }

        /// <summary>
        /// 抽奖拉新 留资人数
        /// </summary>
        public long LotteryLeadsCount { get; set; }

        /// <summary>
        /// 转化数
        /// </summary>
        public long Conv { get; set; }

        /// <summary>
        /// 深度转化数
        /// </summary>
        public long DeepConv { get; set; }

        /// <summary>
        /// 网站首次会员卡激活人数
        /// </summary>
        public long FirstMemcardWebCount { get; set; }

        /// <summary>
        /// 应用首次会员卡激活人数
        /// </summary>
        public long FirstMemcardAppCount { get; set; }

        /// <summary>
        /// 会员卡激活人数-连续包月会员(网站)
        /// </summary>
        public long MemcardWebCount { get; set; }

        /// <summary>
        /// 会员卡激活人数-连续包月会员(应用)
        /// </summary>
        public long MemcardAppCount { get; set; }

        /// <summary>
        /// 点击-所有右侧有"保"标记的区域
        /// </summary>
        public long ValuableClickCount { get; set; }

        /// <summary>
        /// 播放量
        /// </summary>
        public long VideoPlayCount { get; set; }

        /// <summary>
        /// 点击-任何创意内卡片中导流图
        /// </summary>
        public long ClickImageCount { get; set; }

        /// <summary>
        /// 点击-任何创意内卡片中创意标题
        /// </summary>
        public long ClickDetailCount { get; set; }

        /// <summary>
        /// 点击-任何创意内头像
        /// </summary>
        public long ClickHeadCount { get; set; }

        /// <summary>
        /// 点击-任何创意内昵称
        /// </summary>
        public long ClickNickCount { get; set; }

        /// <summary>
        /// 点击-任何创意内卡片（非按钮区外的所有区域）
        /// </summary>
        public long ClickPoiCount { get; set; }

        /// <summary>
        /// 播放-视频小窗播放
        /// </summary>
        public long VideoInnerPlayCount { get; set; }

        /// <summary>
        /// 点击-landing_action 引流按钮
        /// </summary>
        public long LanButtonClickCount { get; set; }

        /// <summary>
        /// 优惠券点击次数
        /// </summary>
        public long CpnClickButtonCount { get; set; }

        /// <summary>
        /// 优惠券点击UV
        /// </summary>
        public long CpnClickButtonUv { get; set; }

        /// <summary>
        /// 重点关注页面UV
        /// </summary>
        public long KeyPageUv { get; set; }

        /// <summary>
        /// 特殊页UV
        /// </summary>
        public long SpecialPageExpUv { get; set; }

        /// <summary>
        /// 查看商品详情页UV
        /// </summary>
        public long ViewCommodityPageUv { get; set; }

        /// <summary>
        /// 有效留资购买次数
        /// </summary>
        public long EffectLeadsPurchaseCount { get; set; }

        /// <summary>
        /// 预约UV
        /// </summary>
        public long ReservationUv { get; set; }

        /// <summary>
        /// 有效留资发起交易次数
        /// </summary>
        public long OverallLeadsPurchaseCount { get; set; }

        /// <summary>
        /// 潜在客户留资发起交易次数
        /// </summary>
        public long LeadsPurchaseCount { get; set; }

        /// <summary>
        /// 潜在客户留资发起交易UV
        /// </summary>
        public long LeadsPurchaseUv { get; set; }

        /// <summary>
        /// 有效留资UV
        /// </summary>
        public long ValidLeadsUv { get; set; }

        /// <summary>
        /// 拨打电话UV
        /// </summary>
        public long PhoneCallUv { get; set; }

        /// <summary>
        /// 有效拨打电话数
        /// </summary>
        public long ValidPhoneUv { get; set; }

        /// <summary>
        /// 潜客拨打电话UV
        /// </summary>
        public long PotentialCustomerPhoneUv { get; set; }

        /// <summary>
        /// 网站进入注册流程UV
        /// </summary>
        public long WebRegisterUv { get; set; }

        /// <summary>
        /// 网站提交申请人数UV
        /// </summary>
        public long WebApplyUv { get; set; }

        /// <summary>
        /// 网站授信人数UV
        /// </summary>
        public long WebCreditUv { get; set; }

        /// <summary>
        /// APP提交申请人数
        /// </summary>
        public long AppApplyUv { get; set; }

        /// <summary>
        /// 应用预授信人数
        /// </summary>
        public long AppPreCreditUv { get; set; }

        /// <summary>
        /// 应用授信人数
        /// </summary>
        public long AppCreditUv { get; set; }

        /// <summary>
        /// App端提现人数
        /// </summary>
        public long AppWithdrawUv { get; set; }

        /// <summary>
        /// 企微-有效拉粉UV
        /// </summary>
        public long WechatAppRegisterUv { get; set; }

        /// <summary>
        /// 无意向线索
        /// </summary>
        public long NoInterestCount { get; set; }

        /// <summary>
        /// 首日下单数
        /// </summary>
        public long FirstDayOrderCount { get; set; }

        /// <summary>
        /// 首日下单金额
        /// </summary>
        public long FirstDayOrderAmount { get; set; }

        /// <summary>
        /// 线索收藏数
        /// </summary>
        public long AddWishlistCount { get; set; }

        /// <summary>
        /// 外部落地页播放超过10%人数
        /// </summary>
        public long VideoOuterPlay10Count { get; set; }

        /// <summary>
        /// 外部落地页播放超过25%人数
        /// </summary>
        public long VideoOuterPlay25Count { get; set; }

        /// <summary>
        /// 外部落地页播放超过50%人数
        /// </summary>
        public long VideoOuterPlay50Count { get; set; }

        /// <summary>
        /// 外部落地页播放超过75%人数
        /// </summary>
        public long VideoOuterPlay75Count { get; set; }

        /// <summary>
        /// 外部落地页播放超过95%人数
        /// </summary>
        public long VideoOuterPlay95Count { get; set; }

        /// <summary>
        /// 外部落地页播放超过100%人数
        /// </summary>
        public long VideoOuterPlay100Count { get; set; }

        /// <summary>
        /// 外部落地页平均播放进度
        /// </summary>
        public double VideoOuterPlayTimeCount { get; set; }

        /// <summary>
        /// 视频播放总次数
        /// </summary>
        public long VideoOuterPlayCount { get; set; }

        /// <summary>
        /// 外部落地页视频播放超过3秒人数
        /// </summary>
        public long VideoOuterPlay3sCount { get; set; }

        /// <summary>
        /// 外部落地页视频播放超过5秒人数
        /// </summary>
        public long VideoOuterPlay5sCount { get; set; }

        /// <summary>
        /// 外部落地页视频播放超过7秒人数
        /// </summary>
        public long VideoOuterPlay7sCount { get; set; }
    }
}
