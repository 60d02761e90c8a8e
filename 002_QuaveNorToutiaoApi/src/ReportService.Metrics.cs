/*
 * Holds one row of report metrics inside the report service as a mutable data object, where every
 * property is a plain get/set wrapper over a private field, with no validation, conversion or
 * computation. Counts are stored as long and costs and rates as double. A caller, such as a
 * deserializer or report code, fills the object by setting properties, and readers get back
 * exactly what was stored. Any field that is never set reads as the language default of 0, so a
 * zero value cannot tell "not reported" apart from "reported as zero".
 */
using QuaveNor.Toutiao.Api;

namespace QuaveNor.Toutiao.Api
{
    public partial class ReportService : serviceBaisc
    {
        /// <summary>
        /// 报表指标
        /// </summary>
        public partial class Metrics
        {
            /// <summary>
            /// Costs and rates are stored exactly as set and are never derived from the counts
            /// beside them. For example, setting install_finish to 50 leaves install_finish_cost
            /// and install_finish_rate at whatever they held before, 0 on a fresh object. Any code
            /// that needs them to agree must set all of them.
            /// </summary>
            public double download_finish_cost { get { return doubleMetric21; } set { doubleMetric21 = value; } } //下载完成成本
            public double download_finish_rate { get { return doubleMetric22; } set { doubleMetric22 = value; } } //下载完成率
            /// <summary>
            /// Count metrics use long, so large totals do not overflow, and any value including a
            /// negative one is accepted as set.
            /// </summary>
            public long click_install { get { return clickInstall; } set { clickInstall = value; } } //点击安装次数
            public long install_finish { get { return installFinish; } set { installFinish = value; } } //安装完成次数
            public double install_finish_cost { get { return doubleMetric25; } set { doubleMetric25 = value; } } //安装完成成本
            public double install_finish_rate { get { return doubleMetric26; } set { doubleMetric26 = value; } } //安装完成率
            public long active { get { return activeField; } set { activeField = value; } } //激活次数
            /// <summary>
            /// Declared here next to its property, and read or written only through active.
            /// </summary>
            private long activeField;
            public double active_cost { get { return activeCost; } set { activeCost = value; } } //激活成本
            public double active_rate { get { return activeRate; } set { activeRate = value; } } //激活率
            /// <summary>
            /// The register count is held apart from the activation counts, and
            /// active_register_rate is not worked out from active and register.
            /// </summary>
            public long register { get { return registerValue; } set { registerValue = value; } } //注册次数
            private long registerValue;
            public double active_register_cost { get { return activeRegisterCost; } set { activeRegisterCost = value; } } //激活注册成本
            public double active_register_rate { get { return activeRegisterRate; } set { activeRegisterRate = value; } } //激活注册率
            /// <summary>
            /// Next-day retention is stored in three independent properties, count, cost and rate,
            /// with nothing tying the cost or rate to the count.
            /// </summary>
            public long next_day_open { get { return longMetric33; } set { longMetric33 = value; } } //次日留存数
            public double next_day_open_cost { get { return doubleMetric34; } set { doubleMetric34 = value; } } //次日留存成本
            public double next_day_open_rate { get { return doubleMetric35; } set { doubleMetric35 = value; } } //次日留存率
            /// <summary>
            /// This conversion count is kept apart from next_day_open, and the setters do not
            /// compare the two.
            /// </summary>
            public long attribution_next_day_open_cnt { get { return attributionNextDayOpenCnt; } set { attributionNextDayOpenCnt = value; } } //次留转化量
            public long game_addiction { get { return gameAddiction; } set { gameAddiction = value; } } //成功授权成年人游戏防沉迷用户数
            public double game_addiction_cost { get { return doubleMetric38; } set { doubleMetric38 = value; } } //游戏防沉迷成本
            public double game_addiction_rate { get { return doubleMetric39; } set { doubleMetric39 = value; } } //游戏防沉迷率
            /// <summary>
            /// Paid-user count and its cost and rate follow the same pattern: three independent
            /// stored values.
            /// </summary>
            public long pay_count { get { return longMetric40; } set { longMetric40 = value; } } //首次付费
            public double active_pay_cost { get { return activePayCost; } set { activePayCost = value; } } //首次付费成本
            public double active_pay_rate { get { return activePayRate; } set { activePayRate = value; } } //首次付费率
            public long loan_completion { get { return loanCompletion; } set { loanCompletion = value; } } //信贷完件（首次完件）
            public double loan_completion_cost { get { return doubleMetric44; } set { doubleMetric44 = value; } } //信贷完件成本
            public double loan_completion_rate { get { return doubleMetric45; } set { doubleMetric45 = value; } } //信贷完件率
            public long pre_loan_credit { get { return longMetric46; } set { longMetric46 = value; } } //预授信
            public double pre_loan_credit_cost { get { return doubleMetric47; } set { doubleMetric47 = value; } } //预授信成本
            public long loan_credit { get { return loanCredit; } set { loanCredit = value; } } //授信（首次授信）
            public double loan_credit_cost { get { return doubleMetric49; } set { doubleMetric49 = value; } } //授信（首次授信）成本
            public double loan_credit_rate { get { return loanCreditRate; } set { loanCreditRate = value; } } //授信（首次授信）率
            /// <summary>
            /// Backing field for loan_credit_rate. It defaults to 0.0 until loan_credit_rate is
            /// assigned.
            /// </summary>
            private double loanCreditRate;
            /// <summary>
            /// The in-app landing-page and funnel counts from here to in_app_order are separate
            /// stored values, and nothing checks that later funnel steps stay at or below earlier
            /// ones.
            /// </summary>
            public long in_app_uv { get { return inAppUv; } set { inAppUv = value; } } //抖音落地页-首次点击下载/预约按钮的人数
            public long in_app_detail_uv { get { return inAppDetailUv; } set { inAppDetailUv = value; } } //抖音落地页-落地页详情页浏览UV
            public long in_app_cart { get { return inAppCart; } set { inAppCart = value; } } //加入购物车
            public long in_app_pay { get { return inAppPay; } set { inAppPay = value; } } //开始购买
            public long in_app_order { get { return inAppOrder; } set { inAppOrder = value; } } //购买成功
            public long phone { get { return longMetric56; } set { longMetric56 = value; } } //点击拨打电话
            /// <summary>
            /// Unlike most members here, Form, View, Qq and Vote start with a capital letter, so
            /// any code that looks up these properties by exact, case-sensitive name must use that
            /// casing. Renaming any property changes the public name its callers use.
            /// </summary>
            public long Form { get { return form2; } set { form2 = value; } } //表单留资提交量
            public long map_search { get { return longMetric58; } set { longMetric58 = value; } } //按地址搜索
            public long button { get { return button2; } set { button2 = value; } } //按钮点击量
            public long View { get { return longMetric60; } set { longMetric60 = value; } } //视图事件展示量
            public long download { get { return download2; } set { download2 = value; } } //下载量
            public long Qq { get { return longMetric62; } set { longMetric62 = value; } } //点击跳转QQ量
            public long lottery { get { return longMetric63; } set { longMetric63 = value; } } //领取抽奖信息
            public long Vote { get { return longMetric64; } set { longMetric64 = value; } } //参与投票数
            public long message { get { return longMetric65; } set { longMetric65 = value; } } //发送消息
            public long redirect { get { return longMetric66; } set { longMetric66 = value; } } //智能跳转按钮
            public long shopping { get { return longMetric67; } set { longMetric67 = value; } } //跳转外部选购
            public long consult { get { return consult2; } set { consult2 = value; } } //点击咨询-除电话,表单外的互动
            public long wechat { get { return longMetric69; } set { longMetric69 = value; } } //点击微信 
            /// <summary>
            /// phone_confirm and phone_connect are independent counts, and neither is derived from
            /// phone.
            /// </summary>
            public long phone_confirm { get { return longMetric70; } set { longMetric70 = value; } } //电话接通量
            public long phone_connect { get { return longMetric71; } set { longMetric71 = value; } } //电话拦截量
            public long consult_effective { get { return consultEffective; } set { consultEffective = value; } } //有效咨询量
            /// <summary>
            /// coupon and coupon_single_page are separate counters, and setting one leaves the
            /// other unchanged.
            /// </summary>
            public long coupon { get { return coupon2; } set { coupon2 = value; } } //领取优惠券的弹层展现
            public long coupon_single_page { get { return couponSinglePage; } set { couponSinglePage = value; } } //优惠券日常领取页面show_coupon_single_page
            /// <summary>
            /// Backing field declared just below, next to this property, and used only by it.
            /// </summary>
            public long total_play { get { return totalPlay; } set { totalPlay = value; } } //总播放数，视频播放达到3秒计数
            private long totalPlay;
            /// <summary>
            /// By the definitions in these comments, valid plays are a subset of total plays, but
            /// the setters do not check valid_play &lt;= total_play. valid_play_cost and
            /// valid_play_rate are likewise stored as given.
            /// </summary>
            public long valid_play { get { return longMetric76; } set { longMetric76 = value; } } //有效播放数，视频播放达到3秒并且发生进度条拖拽
            public double valid_play_cost { get { return doubleMetric77; } set { doubleMetric77 = value; } } //有效播放成本
            public double valid_play_rate { get { return doubleMetric78; } set { doubleMetric78 = value; } } //有效播放率
            /// <summary>
            /// The three playback-progress counters at 25%, 50% and 75% are stored independently,
            /// so values that fall as progress rises are not enforced by this class.
            /// </summary>
            public long play_25_feed_break { get { return longMetric79; } set { longMetric79 = value; } } // 视频播放进度25%素材结束页面展示次数
            public long play_50_feed_break { get { return longMetric80; } set { longMetric80 = value; } } // 视频播放进度50%素材结束页面展示次数
            public long play_75_feed_break { get { return longMetric81; } set { longMetric81 = value; } } // 视频播放进度75%素材结束页面展示次数
        }
    }
}
