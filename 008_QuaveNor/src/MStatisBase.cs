/*
 * Holds one flat record of statistics as nullable numbers, with no logic beyond resetting them.
 * Members come in groups of four that share a stem: the current value, a comparison value (suffix
 * Cmp), a difference (CmpV) and a ratio (CmpR). Counts are long?, while costs, rates and every
 * CmpR member are double?, so a CmpV member always has the same type as its stem. Nothing here
 * computes or checks a derived value; callers fill the members themselves. Until SetDefault runs,
 * null means "never assigned"; once it runs, the members it touches can no longer tell an unset
 * value from a real zero.
 */
namespace QuaveNor
{
    /// <summary>消耗数据</summary>
    public class MStatisBase
    {
        /// <summary>消耗</summary>
        public double? cost { get; set; }
        /// <summary>消耗（对比）</summary>
        public double? costCmp { get; set; }
        /// <summary>消耗的差</summary>
        public double? costCmpV { get; set; }
        /// <summary>消耗的差比率</summary>
        public double? costCmpR { get; set; }
        /// <summary>展现</summary>
        public long? display { get; set; }
        /// <summary>展现（对比）</summary>
        public long? displayCmp { get; set; }
        /// <summary>展现的差</summary>
        public long? displayCmpV { get; set; }
        /// <summary>展现比较百分比</summary>
        public double? displayCmpR { get; set; }
        /// <summary>点击</summary>
        public long? click { get; set; }
        /// <summary>点击（对比）</summary>
        public long? clickCmp { get; set; }
        /// <summary>点击的差</summary>
        public long? clickCmpV { get; set; }
        /// <summary>点击比较百分比</summary>
        public double? clickCmpR { get; set; }
        /// <summary>点击率（点击/展现）</summary>
        public double? ctr { get; set; }
        /// <summary>点击率（对比）</summary>
        public double? ctrCmp { get; set; }
        /// <summary>点击率的差</summary>
        public double? ctrCmpV { get; set; }
        /// <summary>点击率比较百分比</summary>
        public double? ctrCmpR { get; set; }
        /// <summary>点击均价（消耗/点击）</summary>
        public double? cpc { get; set; }
        /// <summary>点击均价（对比）</summary>
        public double? cpcCmp { get; set; }
        /// <summary>点击均价的差</summary>
        public double? cpcCmpV { get; set; }
        /// <summary>点击均价比较百分比</summary>
        public double? cpcCmpR { get; set; }
        /// <summary>在线点击数</summary>
        public long? consultClick { get; set; }
        /// <summary>在线点击数（对比）</summary>
        public long? consultClickCmp { get; set; }
        /// <summary>在线点击数的差</summary>
        public long? consultClickCmpV { get; set; }
        /// <summary>在线点击数比较百分比</summary>
        public double? consultClickCmpR { get; set; }
        /// <summary>在线人数（去重）</summary>
        public long? consultNumber { get; set; }
        /// <summary>在线人数（对比）</summary>
        public long? consultNumberCmp { get; set; }
        /// <summary>在线人数的差</summary>
        public long? consultNumberCmpV { get; set; }
        /// <summary>在线人数比较百分比</summary>
        public double? consultNumberCmpR { get; set; }
        /// <summary>电话点击数</summary>
        public long? phoneClick { get; set; }
        /// <summary>电话点击数（对比）</summary>
        public long? phoneClickCmp { get; set; }
        /// <summary>电话点击数的差</summary>
        public long? phoneClickCmpV { get; set; }
        /// <summary>电话点击数比较百分比</summary>
        public double? phoneClickCmpR { get; set; }
        /// <summary>电话人数（去重）</summary>
        public long? phoneNumber { get; set; }
        /// <summary>电话人数（对比）</summary>
        public long? phoneNumberCmp { get; set; }
        /// <summary>电话人数的差</summary>
        public long? phoneNumberCmpV { get; set; }
        /// <summary>电话人数比较百分比</summary>
        public double? phoneNumberCmpR { get; set; }
        /// <summary>表单留资点击数</summary>
        public long? formClick { get; set; }
        /// <summary>表单留资点击数（对比）</summary>
        public long? formClickCmp { get; set; }
        /// <summary>表单留资点击数的差</summary>
        public long? formClickCmpV { get; set; }
        /// <summary>表单留资点击数比较百分比</summary>
        public double? formClickCmpR { get; set; }
        /// <summary>表单留资人数（去重）</summary>
        public long? formNumber { get; set; }
        /// <summary>表单留资人数（对比）</summary>
        public long? formNumberCmp { get; set; }
        /// <summary>表单留资人数的差</summary>
        public long? formNumberCmpV { get; set; }
        /// <summary>表单留资人数比较百分比</summary>
        public double? formNumberCmpR { get; set; }
        /// <summary>提交留资按钮点击数</summary>
        public long? submitClick { get; set; }
        /// <summary>提交留资按钮点击数（对比）</summary>
        public long? submitClickCmp { get; set; }
        /// <summary>提交留资按钮点击数的差</summary>
        public long? submitClickCmpV { get; set; }
        /// <summary>提交留资按钮点击数比较百分比</summary>
        public double? submitClickCmpR { get; set; }
        /// <summary>提交留资按钮人数（去重）</summary>
        public long? submitNumber { get; set; }
        /// <summary>提交留资按钮人数（对比）</summary>
        public long? submitNumberCmp { get; set; }
        /// <summary>提交留资按钮人数的差</summary>
        public long? submitNumberCmpV { get; set; }
        /// <summary>提交留资按钮人数比较百分比</summary>
        public double? submitNumberCmpR { get; set; }
        /// <summary>下载应用按钮点击数</summary>
        public long? downloadClick { get; set; }
        /// <summary>下载应用按钮点击数（对比）</summary>
        public long? downloadClickCmp { get; set; }
        /// <summary>下载应用按钮点击数的差</summary>
        public long? downloadClickCmpV { get; set; }
        /// <summary>下载应用按钮点击数比较百分比</summary>
        public double? downloadClickCmpR { get; set; }
        /// <summary>下载应用按钮人数（去重）</summary>
        public long? downloadNumber { get; set; }
        /// <summary>下载应用按钮人数（对比）</summary>
        public long? downloadNumberCmp { get; set; }
        /// <summary>下载应用按钮人数的差</summary>
        public long? downloadNumberCmpV { get; set; }
        /// <summary>下载应用按钮人数比较百分比</summary>
        public double? downloadNumberCmpR { get; set; }
        /// <summary>进入论坛点击数</summary>
        public long? evaluationClick { get; set; }
        /// <summary>进入论坛点击数（对比）</summary>
        public long? evaluationClickCmp { get; set; }
        /// <summary>进入论坛点击数的差</summary>
        public long? evaluationClickCmpV { get; set; }
        /// <summary>进入论坛点击点击比较百分比</summary>
        public double? evaluationClickCmpR { get; set; }
        /// <summary>进入论坛人数（去重）</summary>
        public long? evaluationNumber { get; set; }
        /// <summary>进入论坛人数（对比）</summary>
        public long? evaluationNumberCmp { get; set; }
        /// <summary>进入论坛人数的差</summary>
        public long? evaluationNumberCmpV { get; set; }
        /// <summary>进入论坛人数比较百分比</summary>
        public double? evaluationNumberCmpR { get; set; }
        /// <summary>复制微信点击数</summary>
        public long? wechatcopyClick { get; set; }
        /// <summary>复制微信点击数（对比）</summary>
        public long? wechatcopyClickCmp { get; set; }
        /// <summary>复制微信点击数的差</summary>
        public long? wechatcopyClickCmpV { get; set; }
        /// <summary>复制微信点击数比较百分比</summary>
        public double? wechatcopyClickCmpR { get; set; }
        /// <summary>复制微信人数（去重）</summary>
        public long? wechatcopyNumber { get; set; }
        /// <summary>复制微信人数（对比）</summary>
        public long? wechatcopyNumberCmp { get; set; }
        /// <summary>复制微信人数的差</summary>
        public long? wechatcopyNumberCmpV { get; set; }
        /// <summary>复制微信人数比较百分比</summary>
        public double? wechatcopyNumberCmpR { get; set; }
        /// <summary>回拨电话点击数</summary>
        public long? callbackClick { get; set; }
        /// <summary>回拨电话点击数（对比）</summary>
        public long? callbackClickCmp { get; set; }
        /// <summary>回拨电话点击数的差</summary>
        public long? callbackClickCmpV { get; set; }
        /// <summary>回拨电话点击数比较百分比</summary>
        public double? callbackClickCmpR { get; set; }
        /// <summary>回拨电话人数（去重）</summary>
        public long? callbackNumber { get; set; }
        /// <summary>回拨电话人数（对比）</summary>
        public long? callbackNumberCmp { get; set; }
        /// <summary>回拨电话人数的差</summary>
        public long? callbackNumberCmpV { get; set; }
        /// <summary>回拨电话人数比较百分比</summary>
        public double? callbackNumberCmpR { get; set; }
        /// <summary>开奖按钮点击数</summary>
        public long? drawClick { get; set; }
        /// <summary>开奖按钮点击数（对比）</summary>
        public long? drawClickCmp { get; set; }
        /// <summary>开奖按钮点击数的差</summary>
        public long? drawClickCmpV { get; set; }
        /// <summary>开奖按钮点击数比较百分比</summary>
        public double? drawClickCmpR { get; set; }
        /// <summary>开奖按钮人数（去重）</summary>
        public long? drawNumber { get; set; }
        /// <summary>开奖按钮人数（对比）</summary>
        public long? drawNumberCmp { get; set; }
        /// <summary>开奖按钮人数的差</summary>
        public long? drawNumberCmpV { get; set; }
        /// <summary>开奖按钮人数比较百分比</summary>
        public double? drawNumberCmpR { get; set; }
        /// <summary>领取卡券点击数</summary>
        public long? cardcouponClick { get; set; }
        /// <summary>领取卡券点击数（对比）</summary>
        public long? cardcouponClickCmp { get; set; }
        /// <summary>领取卡券点击数的差</summary>
        public long? cardcouponClickCmpV { get; set; }
        /// <summary>领取卡券点击数比较百分比</summary>
        public double? cardcouponClickCmpR { get; set; }
        /// <summary>领取卡券人数（去重）</summary>
        public long? cardcouponNumber { get; set; }
        /// <summary>领取卡券人数（对比）</summary>
        public long? cardcouponNumberCmp { get; set; }
        /// <summary>领取卡券人数的差</summary>
        public long? cardcouponNumberCmpV { get; set; }
        /// <summary>领取卡券人数比较百分比</summary>
        public double? cardcouponNumberCmpR { get; set; }
        /// <summary>视频回放开始次数</summary>
        public long? videoPlayBack { get; set; }
        /// <summary>视频回放开始次数（对比）</summary>
        public long? videoPlayBackCmp { get; set; }
        /// <summary>视频回放开始次数的差</summary>
        public long? videoPlayBackCmpV { get; set; }
        /// <summary>视频回放开始次数比较百分比</summary>
        public double? videoPlayBackCmpR { get; set; }
        /// <summary>
        /// From here through the playback groups the four-member layout continues, but the pairing
        /// is now Times and Number rather than Click and Number. Counts stay long? and ratios stay
        /// double?, so the suffix rule above still gives each member's role and type.
        /// </summary>
        public long? orderButtonTimes { get; set; }
        public long? orderButtonTimesCmp { get; set; }
        public long? orderButtonTimesCmpV { get; set; }
        public double? orderButtonTimesCmpR { get; set; }
        /// <summary>
        /// Each Number group sits next to its Times group but is an independent set of members.
        /// Nothing in this class keeps a Number value at or below its Times value or ties the two
        /// together, so any such relation depends on whoever fills the record.
        /// </summary>
        public long? orderButtonNumber { get; set; }
        public long? orderButtonNumberCmp { get; set; }
        public long? orderButtonNumberCmpV { get; set; }
        public double? orderButtonNumberCmpR { get; set; }
        /// <summary>
        /// SetDefault assigns only the first member of each group from orderButtonTimes through
        /// playback25Times. After it runs, orderSuccessfulTimes reads 0, while
        /// orderSuccessfulTimesCmp, orderSuccessfulTimesCmpV and orderSuccessfulTimesCmpR keep what
        /// they held before, which is null on a fresh instance.
        /// </summary>
        public long? orderSuccessfulTimes { get; set; }
        public long? orderSuccessfulTimesCmp { get; set; }
        public long? orderSuccessfulTimesCmpV { get; set; }
        public double? orderSuccessfulTimesCmpR { get; set; }
        /// <summary>
        /// Lifted arithmetic on long? gives null whenever either operand is null. For example, if
        /// orderSuccessfulNumber is 4 and orderSuccessfulNumberCmp is still null after SetDefault,
        /// orderSuccessfulNumber - orderSuccessfulNumberCmp is null, not 4. Use ?? 0 or check
        /// HasValue before combining members from these groups.
        /// </summary>
        public long? orderSuccessfulNumber { get; set; }
        public long? orderSuccessfulNumberCmp { get; set; }
        public long? orderSuccessfulNumberCmpV { get; set; }
        public double? orderSuccessfulNumberCmpR { get; set; }
        /// <summary>
        /// Reading .Value on any of these four while it is null throws InvalidOperationException.
        /// GetValueOrDefault() returns 0 instead, which matches what SetDefault stores for
        /// orderPayTimes but not the null it leaves in the Cmp, CmpV and CmpR members.
        /// </summary>
        public long? orderPayTimes { get; set; }
        public long? orderPayTimesCmp { get; set; }
        public long? orderPayTimesCmpV { get; set; }
        public double? orderPayTimesCmpR { get; set; }
        public long? orderPayNumber { get; set; }
        public long? orderPayNumberCmp { get; set; }
        public long? orderPayNumberCmpV { get; set; }
        public double? orderPayNumberCmpR { get; set; }
        /// <summary>
        /// The CmpR member is double? even though the three before it are long?. Copying a ratio
        /// into a count member therefore needs an explicit cast, which drops the fraction: 0.25
        /// cast to long becomes 0.
        /// </summary>
        public long? enterLiveRoomTimes { get; set; }
        public long? enterLiveRoomTimesCmp { get; set; }
        public long? enterLiveRoomTimesCmpV { get; set; }
        public double? enterLiveRoomTimesCmpR { get; set; }
        public long? enterLiveRoomNumber { get; set; }
        public long? enterLiveRoomNumberCmp { get; set; }
        public long? enterLiveRoomNumberCmpV { get; set; }
        public double? enterLiveRoomNumberCmpR { get; set; }
        /// <summary>
        /// The difference member is a signed long?, so a negative result such as 3 - 7 = -4 fits as
        /// it is. Nothing in this class clamps it or requires differences to be non-negative.
        /// </summary>
        public long? callWeChatTimes { get; set; }
        public long? callWeChatTimesCmp { get; set; }
        public long? callWeChatTimesCmpV { get; set; }
        public double? callWeChatTimesCmpR { get; set; }
        public long? callWeChatNumber { get; set; }
        public long? callWeChatNumberCmp { get; set; }
        public long? callWeChatNumberCmpV { get; set; }
        public double? callWeChatNumberCmpR { get; set; }
        /// <summary>
        /// These are members separate from formClick and formNumber above, despite the shared
        /// prefix. SetDefault zeroes all four members of the formClick and formNumber groups, but
        /// only the stem of formSuccessfulTimes and formSuccessfulNumber.
        /// </summary>
        public long? formSuccessfulTimes { get; set; }
        public long? formSuccessfulTimesCmp { get; set; }
        public long? formSuccessfulTimesCmpV { get; set; }
        public double? formSuccessfulTimesCmpR { get; set; }
        public long? formSuccessfulNumber { get; set; }
        public long? formSuccessfulNumberCmp { get; set; }
        public long? formSuccessfulNumberCmpV { get; set; }
        public double? formSuccessfulNumberCmpR { get; set; }
        /// <summary>
        /// These coupon members are unrelated in code to the cardcoupon groups above. Assigning one
        /// set never changes the other, and SetDefault zeroes the cardcoupon groups fully but these
        /// only in their stems.
        /// </summary>
        public long? couponTimes { get; set; }
        public long? couponTimesCmp { get; set; }
        public long? couponTimesCmpV { get; set; }
        public double? couponTimesCmpR { get; set; }
        public long? couponNumber { get; set; }
        public long? couponNumberCmp { get; set; }
        public long? couponNumberCmpV { get; set; }
        public double? couponNumberCmpR { get; set; }
        /// <summary>
        /// The drawsOnline groups are distinct members from drawClick and drawNumber. Like every
        /// group in this block, only their stems receive 0 in SetDefault.
        /// </summary>
        public long? drawsOnlineTimes { get; set; }
        public long? drawsOnlineTimesCmp { get; set; }
        public long? drawsOnlineTimesCmpV { get; set; }
        public double? drawsOnlineTimesCmpR { get; set; }
        public long? drawsOnlineNumber { get; set; }
        public long? drawsOnlineNumberCmp { get; set; }
        public long? drawsOnlineNumberCmpV { get; set; }
        public double? drawsOnlineNumberCmpR { get; set; }
        /// <summary>
        /// Each of the four effectiveConsult members is set independently. A caller that fills
        /// effectiveConsultTimes without its Cmp partners leaves those partners null, or as they
        /// were before.
        /// </summary>
        public long? effectiveConsultTimes { get; set; }
        public long? effectiveConsultTimesCmp { get; set; }
        public long? effectiveConsultTimesCmpV { get; set; }
        public double? effectiveConsultTimesCmpR { get; set; }
        public long? effectiveConsultNumber { get; set; }
        public long? effectiveConsultNumberCmp { get; set; }
        public long? effectiveConsultNumberCmpV { get; set; }
        public double? effectiveConsultNumberCmpR { get; set; }
        /// <summary>
        /// Nothing here relates the highQualityConsult members to effectiveConsult, consultClick or
        /// consultNumber. Any ordering or subset relation between these counts is up to the code
        /// that fills the record.
        /// </summary>
        public long? highQualityConsultTimes { get; set; }
        public long? highQualityConsultTimesCmp { get; set; }
        public long? highQualityConsultTimesCmpV { get; set; }
        public double? highQualityConsultTimesCmpR { get; set; }
        public long? highQualityConsultNumber { get; set; }
        public long? highQualityConsultNumberCmp { get; set; }
        public long? highQualityConsultNumberCmpV { get; set; }
        public double? highQualityConsultNumberCmpR { get; set; }
        /// <summary>
        /// The Times group uses the stem csOnline. Its Number partner, declared next, uses a
        /// different stem.
        /// </summary>
        public long? csOnlineTimes { get; set; }
        public long? csOnlineTimesCmp { get; set; }
        public long? csOnlineTimesCmpV { get; set; }
        public double? csOnlineTimesCmpR { get; set; }
        /// <summary>
        /// The stem here is csOnlin, not csOnline as in the Times group just above. Code that
        /// builds member names from one shared stem plus Times or Number will not find these four,
        /// and SetDefault refers to them by this same spelling.
        /// </summary>
        public long? csOnlinNumber { get; set; }
        public long? csOnlinNumberCmp { get; set; }
        public long? csOnlinNumberCmpV { get; set; }
        public double? csOnlinNumberCmpR { get; set; }
        /// <summary>
        /// consultOnline members are independent of consultClick and consultNumber. They belong to
        /// the partially reset block, so after SetDefault only consultOnlineTimes and
        /// consultOnlineNumber are non-null.
        /// </summary>
        public long? consultOnlineTimes { get; set; }
        public long? consultOnlineTimesCmp { get; set; }
        public long? consultOnlineTimesCmpV { get; set; }
        public double? consultOnlineTimesCmpR { get; set; }
        public long? consultOnlineNumber { get; set; }
        public long? consultOnlineNumberCmp { get; set; }
        public long? consultOnlineNumberCmpV { get; set; }
        public double? consultOnlineNumberCmpR { get; set; }
        /// <summary>
        /// The playback groups come only as Times groups with no Number partner, unlike the pairs
        /// above. Each still has the usual Cmp, CmpV and CmpR members.
        /// </summary>
        public long? playbackCompletedTimes { get; set; }
        public long? playbackCompletedTimesCmp { get; set; }
        public long? playbackCompletedTimesCmpV { get; set; }
        public double? playbackCompletedTimesCmpR { get; set; }
        /// <summary>
        /// playback75Times, playback50Times and playback25Times are stored separately from
        /// playbackCompletedTimes. Nothing here enforces any ordering among these counts.
        /// </summary>
        public long? playback75Times { get; set; }
        public long? playback75TimesCmp { get; set; }
        public long? playback75TimesCmpV { get; set; }
        public double? playback75TimesCmpR { get; set; }
        public long? playback50Times { get; set; }
        public long? playback50TimesCmp { get; set; }
        public long? playback50TimesCmpV { get; set; }
        public double? playback50TimesCmpR { get; set; }
        /// <summary>
        /// This is the last group that SetDefault zeroes only in its stem. From conv onward the
        /// full four-member reset applies again.
        /// </summary>
        public long? playback25Times { get; set; }
        public long? playback25TimesCmp { get; set; }
        public long? playback25TimesCmpV { get; set; }
        public double? playback25TimesCmpR { get; set; }
        /// <summary>转化数</summary>
        public long? conv { get; set; }
        /// <summary>转化数</summary>
        public long? convCmp { get; set; }
        /// <summary>转化数</summary>
        public long? convCmpV { get; set; }
        /// <summary>转化数</summary>
        public double? convCmpR { get; set; }
        /// <summary>转化成本</summary>
        public double? convCost { get; set; }
        /// <summary>转化成本</summary>
        public double? convCostCmp { get; set; }
        /// <summary>转化成本</summary>
        public double? convCostCmpV { get; set; }
        /// <summary>转化成本</summary>
        public double? convCostCmpR { get; set; }
        /// <summary>当前咨询人数</summary>
        public long? dialogue { get; set; }
        /// <summary>当前咨询人数</summary>
        public long? dialogueCmp { get; set; }
        /// <summary>当前咨询人数</summary>
        public long? dialogueCmpV { get; set; }
        /// <summary>当前咨询人数</summary>
        public double? dialogueCmpR { get; set; }
        /// <summary>当前咨询消耗</summary>
        public double? dialogueCost { get; set; }
        /// <summary>当前咨询消耗</summary>
        public double? dialogueCostCmp { get; set; }
        /// <summary>当前咨询消耗</summary>
        public double? dialogueCostCmpV { get; set; }
        /// <summary>当前咨询消耗</summary>
        public double? dialogueCostCmpR { get; set; }
        /// <summary>全部咨询人数</summary>
        public long? totalDialogue { get; set; }
        /// <summary>全部咨询人数</summary>
        public long? totalDialogueCmp { get; set; }
        /// <summary>全部咨询人数</summary>
        public long? totalDialogueCmpV { get; set; }
        /// <summary>全部咨询人数</summary>
        public double? totalDialogueCmpR { get; set; }
        /// <summary>全部咨询消耗</summary>
        public double? totalDialogueCost { get; set; }
        /// <summary>全部咨询消耗</summary>
        public double? totalDialogueCostCmp { get; set; }
        /// <summary>全部咨询消耗</summary>
        public double? totalDialogueCostCmpV { get; set; }
        /// <summary>全部咨询消耗</summary>
        public double? totalDialogueCostCmpR { get; set; }
        /// <summary>当前访客数</summary>
        public long? guest { get; set; }
        /// <summary>当前访客数</summary>
        public long? guestCmp { get; set; }
        /// <summary>当前访客数</summary>
        public long? guestCmpV { get; set; }
        /// <summary>当前访客数</summary>
        public double? guestCmpR { get; set; }
        /// <summary>当前访客消耗</summary>
        public double? guestCost { get; set; }
        /// <summary>当前访客消耗</summary>
        public double? guestCostCmp { get; set; }
        /// <summary>当前访客消耗</summary>
        public double? guestCostCmpV { get; set; }
        /// <summary>当前访客消耗</summary>
        public double? guestCostCmpR { get; set; }
        /// <summary>全部访客数</summary>
        public long? totalGuest { get; set; }
        /// <summary>全部访客数</summary>
        public long? totalGuestCmp { get; set; }
        /// <summary>全部访客数</summary>
        public long? totalGuestCmpV { get; set; }
        /// <summary>全部访客数</summary>
        public double? totalGuestCmpR{ get; set; }
        /// <summary>全部访客消耗</summary>
        public double? totalGuestCost { get; set; }
        /// <summary>全部访客消耗</summary>
        public double? totalGuestCostCmp { get; set; }
        /// <summary>全部访客消耗</summary>
        public double? totalGuestCostCmpV { get; set; }
        /// <summary>全部访客消耗</summary>
        public double? totalGuestCostCmpR { get; set; }
        /// <summary>当前留资数</summary>
        public long? fleave { get; set; }
        /// <summary>当前留资数</summary>
        public long? fleaveCmp { get; set; }
        /// <summary>当前留资数</summary>
        public long? fleaveCmpV { get; set; }
        /// <summary>当前留资数</summary>
        public double? fleaveCmpR { get; set; }
        /// <summary>当前留资留资成本</summary>
        public double? fleaveCost { get; set; }
        /// <summary>当前留资留资成本</summary>
        public double? fleaveCostCmp { get; set; }
        /// <summary>当前留资留资成本</summary>
        public double? fleaveCostCmpV { get; set; }
        /// <summary>当前留资留资成本</summary>
        public double? fleaveCostCmpR { get; set; }
        /// <summary>全部留资数</summary>
        public long? totalLeave { get; set; }
        /// <summary>全部留资数</summary>
        public long? totalLeaveCmp { get; set; }
        /// <summary>全部留资数</summary>
        public long? totalLeaveCmpV { get; set; }
        /// <summary>全部留资数</summary>
        public double? totalLeaveCmpR { get; set; }
        /// <summary>全部留资成本</summary>
        public double? totalLeaveCost { get; set; }
        /// <summary>全部留资成本</summary>
        public double? totalLeaveCostCmp { get; set; }
        /// <summary>全部留资成本</summary>
        public double? totalLeaveCostCmpV { get; set; }
        /// <summary>全部留资成本</summary>
        public double? totalLeaveCostCmpR { get; set; }
        /// <summary>交互率</summary>
        public double? itr { get; set; }
        /// <summary>交互率（对比）</summary>
        public double? itrCmp { get; set; }
        /// <summary>交互率的差</summary>
        public double? itrCmpV { get; set; }
        /// <summary>交互率比较百分比</summary>
        public double? itrCmpR { get; set; }
        /// <summary>咨询率</summary>
        public double? car { get; set; }
        /// <summary>咨询率（对比）</summary>
        public double? carCmp { get; set; }
        /// <summary>咨询率的差</summary>
        public double? carCmpV { get; set; }
        /// <summary>咨询率比较百分比</summary>
        public double? carCmpR { get; set; }
        /// <summary>成加微信率</summary>
        public double? wsr { get; set; }
        /// <summary>成加微信率（对比）</summary>
        public double? wsrCmp { get; set; }
        /// <summary>成加微信率的差</summary>
        public double? wsrCmpV { get; set; }
        /// <summary>成加微信率比较百分比</summary>
        public double? wsrCmpR { get; set; }

        /// <summary>设置初始化默认值</summary>
        public virtual void SetDefault()
        {
            // Every assignment in this method is unconditional, so calling it after members have
            // been filled overwrites them with 0; call it before populating, not after. The
            // integer literal 0 converts implicitly to double?, which is why cost and rate members
            // take the same literal as the long? counts. Because the method is virtual, an
            // override that never calls base.SetDefault skips all of these assignments.
            cost = 0;
            costCmp = 0;
            costCmpV = 0;
            costCmpR = 0;
            // All four display members become 0 and HasValue turns true. A later caller cannot
            // tell this from a period that really had zero display.
            display = 0;
            displayCmp = 0;
            displayCmpV = 0;
            displayCmpR = 0;
            click = 0;
            clickCmp = 0;
            clickCmpV = 0;
            clickCmpR = 0;
            // ctr and its partners are stored as plain 0. Nothing here derives them from click and
            // display, so they stay 0 until a caller writes a value, even after the counts are
            // filled.
            ctr = 0;
            ctrCmp = 0;
            ctrCmpV = 0;
            ctrCmpR = 0;
            cpc = 0;
            cpcCmp = 0;
            cpcCmpV = 0;
            cpcCmpR = 0;
            // From consultClick through videoPlayBack every group has all four members set to 0,
            // in the same order as their declarations.
            consultClick = 0;
            consultClickCmp = 0;
            consultClickCmpV = 0;
            consultClickCmpR = 0;
            consultNumber = 0;
            consultNumberCmp = 0;
            consultNumberCmpV = 0;
            consultNumberCmpR = 0;
            phoneClick = 0;
            phoneClickCmp = 0;
            phoneClickCmpV = 0;
            phoneClickCmpR = 0;
            phoneNumber = 0;
            phoneNumberCmp = 0;
            phoneNumberCmpV = 0;
            phoneNumberCmpR = 0;
            formClick = 0;
            formClickCmp = 0;
            formClickCmpV = 0;
            formClickCmpR = 0;
            formNumber = 0;
            formNumberCmp = 0;
            formNumberCmpV = 0;
            formNumberCmpR = 0;
            submitClick = 0;
            submitClickCmp = 0;
            submitClickCmpV = 0;
            submitClickCmpR = 0;
            submitNumber = 0;
            submitNumberCmp = 0;
            submitNumberCmpV = 0;
            submitNumberCmpR = 0;
            downloadClick = 0;
            downloadClickCmp = 0;
            downloadClickCmpV = 0;
            downloadClickCmpR = 0;
            downloadNumber = 0;
            downloadNumberCmp = 0;
            downloadNumberCmpV = 0;
            downloadNumberCmpR = 0;
            evaluationClick = 0;
            evaluationClickCmp = 0;
            evaluationClickCmpV = 0;
            evaluationClickCmpR = 0;
            evaluationNumber = 0;
            evaluationNumberCmp = 0;
            evaluationNumberCmpV = 0;
            evaluationNumberCmpR = 0;
            wechatcopyClick = 0;
            wechatcopyClickCmp = 0;
            wechatcopyClickCmpV = 0;
            wechatcopyClickCmpR = 0;
            wechatcopyNumber = 0;
            wechatcopyNumberCmp = 0;
            wechatcopyNumberCmpV = 0;
            wechatcopyNumberCmpR = 0;
            callbackClick = 0;
            callbackClickCmp = 0;
            callbackClickCmpV = 0;
            callbackClickCmpR = 0;
            callbackNumber = 0;
            callbackNumberCmp = 0;
            callbackNumberCmpV = 0;
            callbackNumberCmpR = 0;
            drawClick = 0;
            drawClickCmp = 0;
            drawClickCmpV = 0;
            drawClickCmpR = 0;
            drawNumber = 0;
            drawNumberCmp = 0;
            drawNumberCmpV = 0;
            drawNumberCmpR = 0;
            cardcouponClick = 0;
            cardcouponClickCmp = 0;
            cardcouponClickCmpV = 0;
            cardcouponClickCmpR = 0;
            cardcouponNumber = 0;
            cardcouponNumberCmp = 0;
            cardcouponNumberCmpV = 0;
            cardcouponNumberCmpR = 0;
            // videoPlayBack is the last group reset in full before the stem-only block that
            // follows.
            videoPlayBack = 0;
            videoPlayBackCmp = 0;
            videoPlayBackCmpV = 0;
            videoPlayBackCmpR = 0;
            // From here through playback25Times only each group's stem is assigned, 28 assignments
            // in all. The Cmp, CmpV and CmpR members of those groups keep their prior values, so
            // code that later reads them should expect null on a newly created instance.
            orderButtonTimes = 0;
            orderButtonNumber = 0;
            orderSuccessfulTimes = 0;
            orderSuccessfulNumber = 0;
            orderPayTimes = 0;
            orderPayNumber = 0;
            enterLiveRoomTimes = 0;
            enterLiveRoomNumber = 0;
            callWeChatTimes = 0;
            callWeChatNumber = 0;
            formSuccessfulTimes = 0;
            formSuccessfulNumber = 0;
            couponTimes = 0;
            couponNumber = 0;
            drawsOnlineTimes = 0;
            drawsOnlineNumber = 0;
            effectiveConsultTimes = 0;
            effectiveConsultNumber = 0;
            highQualityConsultTimes = 0;
            highQualityConsultNumber = 0;
            csOnlineTimes = 0;
            // The assignment uses the csOnlin spelling exactly as declared. Renaming the member
            // means changing this line too, or the code will not compile.
            csOnlinNumber = 0;
            consultOnlineTimes = 0;
            consultOnlineNumber = 0;
            // The four playback stems are zeroed here and their comparison members are left
            // untouched, the same as the other groups in this block.
            playbackCompletedTimes = 0;
            playback75Times = 0;
            playback50Times = 0;
            playback25Times = 0;
            // The full reset of all four members resumes with conv and continues for every
            // remaining group to the end of the method.
            conv = 0;
            convCmp = 0;
            convCmpV = 0;
            convCmpR = 0;
            // convCost and its partners are double?, so the 0 stored here is 0.0. No division by
            // conv happens here, and a zero conv causes no error in this class.
            convCost = 0;
            convCostCmp = 0;
            convCostCmpV = 0;
            convCostCmpR = 0;
            // The dialogue, totalDialogue and their cost groups are reset in pairs of count and
            // cost. Count members are long? and cost members are double?, each taking the same 0.
            dialogue = 0;
            dialogueCmp = 0;
            dialogueCmpV = 0;
            dialogueCmpR = 0;
            dialogueCost = 0;
            dialogueCostCmp = 0;
            dialogueCostCmpV = 0;
            dialogueCostCmpR = 0;
            totalDialogue = 0;
            totalDialogueCmp = 0;
            totalDialogueCmpV = 0;
            totalDialogueCmpR = 0;
            totalDialogueCost = 0;
            totalDialogueCostCmp = 0;
            totalDialogueCostCmpV = 0;
            totalDialogueCostCmpR = 0;
            // The guest and totalGuest groups follow the same count-and-cost pattern as dialogue.
            // They are stored separately, and nothing requires guest to stay at or below
            // totalGuest.
            guest = 0;
            guestCmp = 0;
            guestCmpV = 0;
            guestCmpR = 0;
            guestCost = 0;
            guestCostCmp = 0;
            guestCostCmpV = 0;
            guestCostCmpR = 0;
            totalGuest = 0;
            totalGuestCmp = 0;
            totalGuestCmpV = 0;
            totalGuestCmpR = 0;
            totalGuestCost = 0;
            totalGuestCostCmp = 0;
            totalGuestCostCmpV = 0;
            totalGuestCostCmpR = 0;
            // The stem here is fleave, while the total group below uses totalLeave. Each
            // assignment follows its own declared name, so the two stems cannot be swapped when
            // generating code.
            fleave = 0;
            fleaveCmp = 0;
            fleaveCmpV = 0;
            fleaveCmpR = 0;
            fleaveCost = 0;
            fleaveCostCmp = 0;
            fleaveCostCmpV = 0;
            fleaveCostCmpR = 0;
            totalLeave = 0;
            totalLeaveCmp = 0;
            totalLeaveCmpV = 0;
            totalLeaveCmpR = 0;
            totalLeaveCost = 0;
            totalLeaveCostCmp = 0;
            totalLeaveCostCmpV = 0;
            totalLeaveCostCmpR = 0;
            // itr, car and wsr are rate groups stored as 0. Like ctr and cpc, nothing in this
            // class computes them from other members.
            itr = 0;
            itrCmp = 0;
            itrCmpV = 0;
            itrCmpR = 0;
            car = 0;
            carCmp = 0;
            carCmpV = 0;
            carCmpR = 0;
            wsr = 0;
            wsrCmp = 0;
            wsrCmpV = 0;
            // After this last assignment, every member outside the 28 stem-only groups holds 0 and
            // none of them is null. Calling the method again gives the same state.
            wsrCmpR = 0;
        }
    }
}
