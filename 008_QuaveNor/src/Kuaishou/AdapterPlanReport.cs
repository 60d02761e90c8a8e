/*
 * Wraps one campaign-level daily report record from the Kuaishou report service and turns it into
 * a PlanKsReport model. The constructor hands the record to the base adapter, and each property
 * reads it back through Value. PlanId and PlanName come directly from campaign_id and
 * campaign_name, and the metrics are converted to int on each read. Of the settable properties,
 * only AccountId is copied by ToModel, so the caller sets it first. The metric set matches the
 * account adapter's, plus nine more covering product count, goods views, recommended fans, button
 * clicks and new-user events.
 */
using System;
using static QuaveNor.Kuaishou.API.ReportService;
using QuaveNor.Model;
using Prilarix.Common;
namespace QuaveNor.Kuaishou
{
    public class AdapterPlanReport : BasicAdapterKuaishou<campaignReportInfo>, global::QuaveNor.Interface.ISDKModel<PlanKsReport>
    {
        /// <summary>
        /// The base class stores the record and exposes it as Value to all the computed properties
        /// below.
        /// </summary>
        public AdapterPlanReport(campaignReportInfo index) : base(index)
        {
        }
        /// <summary>
        /// ToModel does not read this property and sets no Plat on the model.
        /// </summary>
        public int Plat { get; set; }
        /// <summary>
        /// The campaign record does not provide the account, so the caller sets this before
        /// ToModel; otherwise the model gets 0.
        /// </summary>
        public long AccountId { get; set; }
        /// <summary>
        /// PlanId and PlanName come straight from the record, so unlike AccountId they need no
        /// setup.
        /// </summary>
        public long PlanId => Value.campaign_id;
        public string PlanName => Value.campaign_name;
        /// <summary>
        /// stat_date goes through MyConvert.ToDateTime on each read, not once at construction.
        /// </summary>
        public DateTime Date => MyConvert.ToDateTime(Value.stat_date);
        /// <summary>
        /// This and the counters after it are cast straight to int, with no rounding step.
        /// </summary>
        public int Cost => (int)Value.charge;
        public int Display => (int)Value.show;
        public int Click => (int)Value.photo_click;
        public int Aclick => (int)Value.aclick;
        public int Conv => (int)Value.bclick;
        /// <summary>
        /// play_3s_ratio arrives as a fraction below 1, so it is stored as a percent, multiplied by
        /// 100 and rounded. For example, 0.45 becomes 45.
        /// </summary>
        public int Play3sRatio => (int)Math.Round(Value.play_3s_ratio * 100);
        public int CPM => (int)Value.impression_1k_cost;
        public int CPC => (int)Value.photo_click_cost;
        public int Share => (int)Value.share;
        public int Comment => (int)Value.comment;
        public int Like => (int)Value.like;
        public int Follow => (int)Value.follow;
        public int CancelFollow => (int)Value.cancel_follow;
        public int Report => (int)Value.report;
        public int Block => (int)Value.block;
        public int Negative => (int)Value.negative;
        public int Submit => (int)Value.submit;
        public int DownloadStarted => (int)Value.download_started;
        public int DownloadCompleted => (int)Value.download_completed;
        public int Active => (int)Value.activation;
        public int EventPayFirstDay => (int)Value.event_pay_first_day;
        public int EventPayPurchaseAmountFirstDay => (int)Value.event_pay_purchase_amount_first_day;
        public int EventPay => (int)Value.event_pay;
        public int EventPayPurchaseAmount => (int)Value.event_pay_purchase_amount;
        public int Register => (int)Value.event_register;
        public int EventJinJianApp => (int)Value.event_jin_jian_app;
        public int EventCreditGrantApp => (int)Value.event_credit_grant_app;
        public int EventOrderPaid => (int)Value.event_order_paid;
        public int EventOrderPaidPurchaseAmount => (int)Value.event_order_paid_purchase_amount;
        public int EventNextDayStay => (int)Value.event_next_day_stay;
        /// <summary>
        /// The account adapter calls this same value FormCount; both end up in the model's Form.
        /// </summary>
        public int Form => (int)Value.form_count;
        public int EventJinJianLandingPage => (int)Value.event_jin_jian_landing_page;
        public int EventCreditGrantLandingPage => (int)Value.event_credit_grant_landing_page;
        public int EventValidClues => (int)Value.event_valid_clues;
        public int EventAddWechat => (int)Value.event_add_wechat;
        public int EventGetThrough => (int)Value.event_get_through;
        /// <summary>
        /// The nine properties from here down exist only on the plan adapter. They are copied into
        /// PlanKsReport at the end of ToModel.
        /// </summary>
        public int AdProductCnt => (int)Value.ad_product_cnt;
        public int EventGoodsView => (int)Value.event_goods_view;
        public int MerchantRecoFans => (int)Value.merchant_reco_fans;
        public int EventNewUserPay => (int)Value.event_new_user_pay;
        public int EventButtonClick => (int)Value.event_button_click;
        public int EventNewUserJinjianApp => (int)Value.event_new_user_jinjian_app;
        public int EventNewUserCreditGrantApp => (int)Value.event_new_user_credit_grant_app;
        public int EventNewUserJinjianPage => (int)Value.event_new_user_jinjian_page;
        public int EventNewUserCreditGrantPage => (int)Value.event_new_user_credit_grant_page;

        /// <summary>
        /// Copies every property once into a new PlanKsReport, reading and converting each raw
        /// value here. CPM is renamed to Cpm and DownloadCompleted to DownloadFinish on the way. No
        /// Plat is set, unlike the account adapter, which writes a constant.
        /// </summary>
        public PlanKsReport ToModel()
        {
            return new PlanKsReport()
            {
                AccountId = AccountId,
                PlanId = PlanId,
                PlanName = PlanName,
                Date = Date,
                Cost = Cost,
                Display = Display,
                Click = Click,
                Aclick = Aclick,
                Conv = Conv,
                Play3sRatio = Play3sRatio,
                Cpm = CPM,
                CPC = CPC,
                Share = Share,
                Comment = Comment,
                Like = Like,
                Follow = Follow,
                CancelFollow = CancelFollow,
                Report = this.Report,
                Block = Block,
                Negative = Negative,
                Submit = Submit,
                DownloadStarted = DownloadStarted,
                DownloadFinish = DownloadCompleted,
                Active = Active,
                EventPayFirstDay = EventPayFirstDay,
                EventPayPurchaseAmountFirstDay = EventPayPurchaseAmountFirstDay,
                EventPay = EventPay,
                EventPayPurchaseAmount = EventPayPurchaseAmount,
                Register = Register,
                EventJinJianApp = EventJinJianApp,
                EventCreditGrantApp = EventCreditGrantApp,
                EventOrderPaid = EventOrderPaid,
                EventOrderPaidPurchaseAmount = EventOrderPaidPurchaseAmount,
                EventNextDayStay = EventNextDayStay,
                Form = Form,
                EventJinJianLandingPage = EventJinJianLandingPage,
                EventCreditGrantLandingPage = EventCreditGrantLandingPage,
                EventValidClues = EventValidClues,
                EventAddWechat = EventAddWechat,
                EventGetThrough = EventGetThrough,
                AdProductCnt = AdProductCnt,
                EventGoodsView = EventGoodsView,
                MerchantRecoFans = MerchantRecoFans,
                EventNewUserPay = EventNewUserPay,
                EventButtonClick = EventButtonClick,
                EventNewUserJinjianApp = EventNewUserJinjianApp,
                EventNewUserCreditGrantApp = EventNewUserCreditGrantApp,
                EventNewUserJinjianPage = EventNewUserJinjianPage,
                EventNewUserCreditGrantPage = EventNewUserCreditGrantPage
            };
        }
    }
}
