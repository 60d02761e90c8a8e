/*
 * Wraps one account-level daily report record from the Kuaishou report service and turns it into
 * an AccountKsReport model. The constructor hands the record to the base adapter, and every metric
 * property reads it back through Value, converting the raw figure to int on each read. The record
 * does not supply AccountId or AccountName, so the caller sets them before calling ToModel.
 * ToModel then copies each metric across once.
 */
using System;
using static QuaveNor.Kuaishou.API.ReportService;
using QuaveNor.Model;
using Prilarix.Common;
namespace QuaveNor.Kuaishou
{
    public class AdapterAccountReport : BasicAdapterKuaishou<accountReportInfo>, global::QuaveNor.Interface.ISDKModel<AccountKsReport>
    {
        /// <summary>
        /// The record goes straight to the base class, which exposes it as Value for every computed
        /// property below.
        /// </summary>
        public AdapterAccountReport(accountReportInfo index) : base(index)
        {
        }
        public int Plat { get; set; }
        /// <summary>
        /// The caller must set this and AccountName before ToModel runs, or the model gets the
        /// defaults 0 and null.
        /// </summary>
        public long AccountId { get; set; }
        public string AccountName { get; set; }
        /// <summary>
        /// stat_date is converted through MyConvert.ToDateTime on every read, so any conversion
        /// happens when the property is read, not when the adapter is built.
        /// </summary>
        public DateTime Date => MyConvert.ToDateTime(Value.stat_date);
        /// <summary>
        /// Like the counters that follow, the raw value is cast straight to int with no rounding
        /// step, unlike Play3sRatio.
        /// </summary>
        public int Cost => (int)Value.charge;
        public int Display => (int)Value.show;
        public int Click => (int)Value.photo_click;
        public int Aclick => (int)Value.aclick;
        public int Conv => (int)Value.bclick;
        /// <summary>
        /// The ratio, held as a fraction under 1, is stored as a percent, so 0.45 becomes 45.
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
        public int FormCount => (int)Value.form_count;
        public int EventJinJianLandingPage => (int)Value.event_jin_jian_landing_page;
        public int EventCreditGrantLandingPage => (int)Value.event_credit_grant_landing_page;
        public int EventValidClues => (int)Value.event_valid_clues;
        public int EventAddWechat => (int)Value.event_add_wechat;
        public int EventGetThrough => (int)Value.event_get_through;

        /// <summary>
        /// Builds the model field by field from the properties above, so each raw value is read and
        /// converted once here. The model's Plat is written as the constant 7 rather than taken
        /// from the Plat property. A few names change on the way: CPM becomes Cpm,
        /// DownloadCompleted becomes DownloadFinish and FormCount becomes Form.
        /// </summary>
        public AccountKsReport ToModel()
        {
            return new AccountKsReport()
            {
                Plat = 7,
                AccountId = AccountId,
                AccountName = AccountName,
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
                Form = FormCount,
                EventJinJianLandingPage = EventJinJianLandingPage,
                EventCreditGrantLandingPage = EventCreditGrantLandingPage,
                EventValidClues = EventValidClues,
                EventAddWechat = EventAddWechat,
                EventGetThrough = EventGetThrough
            };
        }
    }
}
