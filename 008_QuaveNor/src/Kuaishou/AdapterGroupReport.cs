/*
 * Adapts one Kuaishou ad-group report row into typed properties and then into a GroupKsReport. The
 * row is passed to the base constructor and read back as Value. Each read-only property is
 * computed on access from one field of that row: most use an int cast, Date is parsed by
 * MyConvert, and Play3sRatio is scaled and rounded. Plat and AccountId are the only state this
 * class declares, and callers can set them. ToModel assembles the model from the computed
 * properties, so construction is the only call it needs beforehand.
 */
using Prilarix.Common;
using static QuaveNor.Kuaishou.API.ReportService;
using QuaveNor.Model;
using System;

namespace QuaveNor.Kuaishou
{
    /// <summary>
    /// 广告组报表
    /// </summary>
    public class AdapterGroupReport : BasicAdapterKuaishou<unitReportInfo>, IConvertModel<GroupKsReport>
    {
        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="index">报表数据</param>  
        public AdapterGroupReport(unitReportInfo index) : base(index)
        {
        }
        /// <summary>
        /// 平台
        /// </summary>
        public int Plat { get; set; }
        /// <summary>
        /// 用户Id
        /// </summary>
        public long AccountId { get; set; }
        /// <summary>
        /// 广告计划Id
        /// </summary>
        public long PlanId
        {
            // Nothing is cached here or in any other getter. Each read goes back to Value, so
            // repeated reads repeat the lookup and conversion.
            get
            {
                return Value.campaign_id;
            }
        }
        /// <summary>
        /// 广告计划名称
        /// </summary>
        public string PlanName
        {
            get
            {
                // The name is returned as the row gives it. A null or empty campaign name passes
                // through to PlanName and on into the model unchanged.
                return Value.campaign_name;
            }
        }
        /// <summary>
        /// 广告组Id
        /// </summary>
        public long GroupId
        {
            get
            {
                // The group id comes from unit_id and the plan id from campaign_id. ToModel writes
                // both, so each model row carries its group and its plan side by side.
                return Value.unit_id;
            }
        }
        /// <summary>
        /// 广告组名称
        /// </summary>
        public string GroupName
        {
            get
            {
                return Value.unit_name;
            }
        }
        /// <summary>
        /// 日期
        /// </summary>
        public DateTime Date
        {
            get
            {
                // The stat date is converted by MyConvert on every read rather than once. Reading
                // Date twice converts twice, while ToModel reads it once per model it builds.
                return MyConvert.ToDateTime(Value.stat_date);
            }
        }
        /// <summary>
        /// 花费（分）
        /// </summary>
        public int Cost
        {
            get
            {
                // Cost in fen comes from charge through an explicit int cast. If charge carries a
                // fraction, the cast keeps only the whole part, so 1234.9 becomes 1234, not 1235.
                return (int)Value.charge;
            }
        }
        /// <summary>
        /// 展示数（次）
        /// </summary>
        public int Display
        {
            get
            {
                return (int)Value.show;
            }
        }
        /// <summary>
        /// 点击数（次）
        /// </summary>
        public int Click
        {
            get
            {
                // Click is filled from photo_click, not from aclick, which feeds Aclick below. The
                // two counts stay separate all the way into the model.
                return (int)Value.photo_click;
            }
        }
        /// <summary>
        /// 落地页点击数（次）
        /// </summary>
        public int Aclick
        {
            get
            {
                return (int)Value.aclick;
            }
        }
        /// <summary>
        /// 转化数（次）
        /// </summary>
        public int Conv
        {
            get
            {
                // Conv takes its count from bclick. No source field carries a conversion name, so
                // changing where conversions come from means editing this line.
                return (int)Value.bclick;
            }
        }
        /// <summary>
        /// 视频3s播放率（百分比）
        /// </summary>
        public int Play3sRatio
        {
            // Math.Round here uses its default midpoint rule, which rounds halves to the even
            // number. A ratio of 0.125 gives 12.5 and stores 12, while 0.375 gives 37.5 and stores
            // 38. This is the only getter that rounds instead of relying on a cast alone.
            get
            {
                // The ratio arrives as a fraction below 1 and is stored as a percent, rounded.
                return (int)Math.Round(Value.play_3s_ratio * 100);
            }
        }
        /// <summary>
        /// 千次展示消耗（分）
        /// </summary>
        public int CPM
        {
            get
            {
                // CPM and CPC are copied as the row reports them, not recomputed from Cost,
                // Display and Click. They need not match a figure derived from those fields.
                return (int)Value.impression_1k_cost;
            }
        }
        /// <summary>
        /// 平均点击成本（分）
        /// </summary>
        public int CPC
        {
            get
            {
                return (int)Value.photo_click_cost;
            }
        }
        /// <summary>
        /// 分享（次）；仅支持作品广告
        /// </summary>
        public int Share
        {
            get
            {
                // Per their summaries, Share, Comment, Like and Follow apply to work (作品) ads
                // only. No check on ad type is made here, so whatever the row holds for other ads
                // is passed through.
                return (int)Value.share;
            }
        }
        /// <summary>
        /// 评论（次）；仅支持作品广告
        /// </summary>
        public int Comment
        {
            get
            {
                return (int)Value.comment;
            }
        }
        /// <summary>
        /// 点赞（次）；仅支持作品广告
        /// </summary>
        public int Like
        {
            get
            {
                return (int)Value.like;
            }
        }
        /// <summary>
        /// 关注（次）；仅支持作品广告
        /// </summary>
        public int Follow
        {
            get
            {
                return (int)Value.follow;
            }
        }
        /// <summary>
        /// 取关（次）
        /// </summary>
        public int CancelFollow
        {
            get
            {
                // CancelFollow, Report, Block and Negative are kept as separate counts. Nothing is
                // subtracted from Follow or Like to produce a net figure.
                return (int)Value.cancel_follow;
            }
        }
        /// <summary>
        /// 举报（次）
        /// </summary>
        public int Report
        {
            get
            {
                return (int)Value.report;
            }
        }
        /// <summary>
        /// 屏蔽（次）
        /// </summary>
        public int Block
        {
            get
            {
                return (int)Value.block;
            }
        }
        /// <summary>
        /// 减少此类作品（次）
        /// </summary>
        public int Negative
        {
            get
            {
                return (int)Value.negative;
            }
        }
        /// <summary>
        /// 广告提交数（次）
        /// </summary>
        public int Submit
        {
            get
            {
                return (int)Value.submit;
            }
        }
        /// <summary>
        /// 开始下载数（次）
        /// </summary>
        public int DownloadStarted
        {
            get
            {
                // Download started and completed are read from two independent fields. The adapter
                // does not check that completed stays at or below started.
                return (int)Value.download_started;
            }
        }
        /// <summary>
        /// 下载完成数（次）
        /// </summary>
        public int DownloadCompleted
        {
            get
            {
                return (int)Value.download_completed;
            }
        }
        /// <summary>
        /// 激活（次）
        /// </summary>
        public int Active
        {
            get
            {
                return (int)Value.activation;
            }
        }
        /// <summary>
        /// 当天付费（次）
        /// </summary>
        public int EventPayFirstDay
        {
            get
            {
                // The first-day pay count and amount sit beside the unqualified EventPay pair
                // below. Each is read from its own field, and none is derived from another.
                return (int)Value.event_pay_first_day;
            }
        }
        /// <summary>
        /// 当天付费金额（分）
        /// </summary>
        public int EventPayPurchaseAmountFirstDay
        {
            get
            {
                // Amounts are in fen like Cost. As an int, the largest amount this property can
                // hold is 2,147,483,647 fen.
                return (int)Value.event_pay_purchase_amount_first_day;
            }
        }
        /// <summary>
        /// 付费（次）
        /// </summary>
        public int EventPay
        {
            get
            {
                return (int)Value.event_pay;
            }
        }
        /// <summary>
        /// 付费金额（分）
        /// </summary>
        public int EventPayPurchaseAmount
        {
            get
            {
                return (int)Value.event_pay_purchase_amount;
            }
        }
        /// <summary>
        /// 注册（次）
        /// </summary>
        public int Register
        {
            get
            {
                return (int)Value.event_register;
            }
        }
        /// <summary>
        /// 进件APP（次）
        /// </summary>
        public int EventJinJianApp
        {
            get
            {
                return (int)Value.event_jin_jian_app;
            }
        }
        /// <summary>
        /// 信审授额(次)
        /// </summary>
        public int EventCreditGrantApp
        {
            get
            {
                return (int)Value.event_credit_grant_app;
            }
        }
        /// <summary>
        /// 下单支付(次)
        /// </summary>
        public int EventOrderPaid
        {
            get
            {
                return (int)Value.event_order_paid;
            }
        }
        /// <summary>
        /// 下单支付金额(分)
        /// </summary>
        public int EventOrderPaidPurchaseAmount
        {
            get
            {
                // The order-paid amount follows the same fen and int rules as the pay amounts
                // above. The paired count EventOrderPaid comes from a different field.
                return (int)Value.event_order_paid_purchase_amount;
            }
        }
        /// <summary>
        /// 次留(次)
        /// </summary>
        public int EventNextDayStay
        {
            get
            {
                return (int)Value.event_next_day_stay;
            }
        }
        /// <summary>
        /// 表单提交数(次)
        /// </summary>
        public int Form
        {
            get
            {
                return (int)Value.form_count;
            }
        }
        /// <summary>
        /// 进件落地页(次)
        /// </summary>
        public int EventJinJianLandingPage
        {
            get
            {
                return (int)Value.event_jin_jian_landing_page;
            }
        }
        /// <summary>
        /// 信审授额落地页(次)
        /// </summary>
        public int EventCreditGrantLandingPage
        {
            get
            {
                return (int)Value.event_credit_grant_landing_page;
            }
        }
        /// <summary>
        /// 有效线索(次)
        /// </summary>
        public int EventValidClues
        {
            get
            {
                return (int)Value.event_valid_clues;
            }
        }
        /// <summary>
        /// 成功加微(次)
        /// </summary>
        public int EventAddWechat
        {
            get
            {
                return (int)Value.event_add_wechat;
            }
        }
        /// <summary>
        /// 成功过线(次)
        /// </summary>
        public int EventGetThrough
        {
            get
            {
                return (int)Value.event_get_through;
            }
        }
        /// <summary>
        /// 商品个数
        /// </summary>
        public int AdProductCnt
        {
            get
            {
                // AdProductCnt is a number of products rather than an event count. It still goes
                // through the same int cast and into the model like the counters.
                return (int)Value.ad_product_cnt;
            }
        }
        /// <summary>
        /// 商详落地操作（次）
        /// </summary>
        public int EventGoodsView
        {
            get
            {
                return (int)Value.event_goods_view;
            }
        }
        /// <summary>
        /// 商详引导关注（次）
        /// </summary>
        public int MerchantRecoFans
        {
            get
            {
                return (int)Value.merchant_reco_fans;
            }
        }
        /// <summary>
        /// 首次下单转化（次）
        /// </summary>
        public int EventNewUserPay
        {
            get
            {
                return (int)Value.event_new_user_pay;
            }
        }
        /// <summary>
        /// 下单操作数（次）
        /// </summary>
        public int EventButtonClick
        {
            get
            {
                return (int)Value.event_button_click;
            }
        }
        /// <summary>
        /// 新户进件操作（次）
        /// </summary>
        public int EventNewUserJinjianApp
        {
            get
            {
                return (int)Value.event_new_user_jinjian_app;
            }
        }
        /// <summary>
        /// 新户信审操作（次）
        /// </summary>
        public int EventNewUserCreditGrantApp
        {
            get
            {
                return (int)Value.event_new_user_credit_grant_app;
            }
        }
        /// <summary>
        /// 新户进件落地操作（次）
        /// </summary>
        public int EventNewUserJinjianPage
        {
            get
            {
                return (int)Value.event_new_user_jinjian_page;
            }
        }
        /// <summary>
        /// 新户信审落地操作（次）
        /// </summary>
        public int EventNewUserCreditGrantPage
        {
            get
            {
                // The four new-user fields parallel EventJinJianApp, EventCreditGrantApp and the
                // two landing-page counts above. Each is read from its own new_user field and is
                // not computed from those counts here.
                return (int)Value.event_new_user_credit_grant_page;
            }
        }

        /// <summary>
        /// 转换为模型
        /// </summary>
        /// <returns></returns>
        public GroupKsReport ToModel()
        {
            // Builds a new GroupKsReport on each call by reading every computed property once.
            // Plat and AccountId are not copied. Two names change on the way: CPM goes to Cpm and
            // DownloadCompleted goes to DownloadFinish, so a rename on either side must keep this
            // mapping in step.
            return new GroupKsReport()
            {
                GroupId = this.GroupId,
                GroupName = this.GroupName,
                PlanId = this.PlanId,
                PlanName = this.PlanName,
                Date = this.Date,
                Cost = this.Cost,
                Display = this.Display,
                Click = this.Click,
                Aclick = this.Aclick,
                Conv = this.Conv,
                Play3sRatio = this.Play3sRatio,
                Cpm = this.CPM,
                CPC = this.CPC,
                Share = this.Share,
                Comment = this.Comment,
                Like = this.Like,
                Follow = this.Follow,
                CancelFollow = this.CancelFollow,
                Report = this.Report,
                Block = this.Block,
                Negative = this.Negative,
                Submit = this.Submit,
                DownloadStarted = this.DownloadStarted,
                DownloadFinish = this.DownloadCompleted,
                Active = this.Active,
                EventPayFirstDay = this.EventPayFirstDay,
                EventPayPurchaseAmountFirstDay = this.EventPayPurchaseAmountFirstDay,
                EventPay = this.EventPay,
                EventPayPurchaseAmount = this.EventPayPurchaseAmount,
                Register = this.Register,
                EventJinJianApp = this.EventJinJianApp,
                EventCreditGrantApp = this.EventCreditGrantApp,
                EventOrderPaid = this.EventOrderPaid,
                EventOrderPaidPurchaseAmount = this.EventOrderPaidPurchaseAmount,
                EventNextDayStay = this.EventNextDayStay,
                Form = this.Form,
                EventJinJianLandingPage = this.EventJinJianLandingPage,
                EventCreditGrantLandingPage = this.EventCreditGrantLandingPage,
                EventValidClues = this.EventValidClues,
                EventAddWechat = this.EventAddWechat,
                EventGetThrough = this.EventGetThrough,
                AdProductCnt = this.AdProductCnt,
                EventGoodsView = this.EventGoodsView,
                MerchantRecoFans = this.MerchantRecoFans,
                EventNewUserPay = this.EventNewUserPay,
                EventButtonClick = this.EventButtonClick,
                EventNewUserJinjianApp = this.EventNewUserJinjianApp,
                EventNewUserCreditGrantApp = this.EventNewUserCreditGrantApp,
                EventNewUserJinjianPage = this.EventNewUserJinjianPage,
                EventNewUserCreditGrantPage = this.EventNewUserCreditGrantPage
            };
        }
    }
}
