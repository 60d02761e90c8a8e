/*
 * Wraps one Kuaishou creative-level report row (programCreativeReportInfo), exposes its fields
 * under this program's own names, and copies them into an AdvIdeaKsReport through ToModel. Every
 * property is recomputed from the wrapped row on each read, so nothing is cached and the adapter
 * holds no other state. Most metrics are narrowed to int by a plain cast. Play3sRatio is the only
 * metric that is scaled and rounded, and Date is the only one converted from another form. Callers
 * construct the adapter with a row and then call ToModel, which reads each mapped property once.
 */
using System;
using QuaveNor.Model;
using Prilarix.Common;
using static QuaveNor.Kuaishou.API.ReportService;


namespace QuaveNor.Kuaishou
{
    /// <summary>
    /// Implements IAdvIdeaToModel with AdvIdeaKsReport as the target type, which ToModel fulfils.
    /// </summary>
    public class AdapterAdvIdeaReport : BasicAdapterKuaishou<programCreativeReportInfo>, IAdvIdeaToModel<AdvIdeaKsReport>
    {
        /// <summary>
        /// The row is handed to the base adapter, and the properties below read it back through
        /// Value. The constructor does no checks of its own.
        /// </summary>
        public AdapterAdvIdeaReport(programCreativeReportInfo index) : base(index) {}

        /// <summary>
        /// Identifiers pass through unchanged as long. In this model's naming, campaign maps to
        /// Plan and unit maps to Group.
        /// </summary>
        public long IdeaId { get { return Value.creative_id; } }
        public long PlanId { get { return Value.campaign_id; } }
        public string PlanName { get { return Value.campaign_name; } }
        public long GroupId { get { return Value.unit_id; } }
        public string GroupName { get { return Value.unit_name; } }

        /// <summary>
        /// Converted from stat_date by MyConvert.ToDateTime on every access, including once inside
        /// ToModel, so the conversion is not done at construction.
        /// </summary>
        public DateTime Date { get { return MyConvert.ToDateTime(Value.stat_date); } }
        /// <summary>
        /// The int cast drops any fractional part instead of rounding. If charge held 12.9, Cost
        /// would be 12, unlike Play3sRatio, which rounds before casting.
        /// </summary>
        public int Cost { get { return (int)Value.charge; } }
        public int Display { get { return (int)Value.show; } }
        public int Click { get { return (int)Value.photo_click; } }

        public int Aclick { get { return (int)Value.aclick; } }
        /// <summary>
        /// Conv is taken from bclick, just as Aclick reads aclick. The property name does not match
        /// the source field here.
        /// </summary>
        public int Conv { get { return (int)Value.bclick; } }
        /// <summary>
        /// The fractional ratio is multiplied by 100 and rounded before the int cast, so 0.87 is
        /// stored as the percent 87.
        /// </summary>
        public int Play3sRatio { get { return (int)Math.Round(Value.play_3s_ratio * 100); }  }
        /// <summary>
        /// CPM and CPC are cast the same way as Cost, so any fraction in the per-thousand or
        /// per-click cost is cut toward zero.
        /// </summary>
        public int CPM { get { return (int)Value.impression_1k_cost; } }
        public int CPC { get { return (int)Value.photo_click_cost; } }

        public int Share { get { return (int)Value.share; } }
        public int Comment { get { return (int)Value.comment; } }
        public int Like { get { return (int)Value.like; } }
        public int Follow { get { return (int)Value.follow; } }
        public int CancelFollow { get { return (int)Value.cancel_follow; } }
        public int Report { get { return (int)Value.report; } }
        public int Block { get { return (int)Value.block; } }
        public int Negative { get { return (int)Value.negative; } }

        public int Submit { get { return (int)Value.submit; } }
        public int DownloadStarted { get { return (int)Value.download_started; } }
        public int DownloadCompleted { get { return (int)Value.download_completed; } }
        /// <summary>
        /// Active reads activation, and Register below reads event_register. Property names here do
        /// not always follow the source field names, so check the right-hand side when mapping a
        /// new field.
        /// </summary>
        public int Active { get { return (int)Value.activation; } }
        public int EventPayFirstDay { get { return (int)Value.event_pay_first_day; } }
        /// <summary>
        /// Purchase amounts go through the same int cast as the counts, so any fractional currency
        /// value loses its fraction.
        /// </summary>
        public int EventPayPurchaseAmountFirstDay { get { return (int)Value.event_pay_purchase_amount_first_day; } }
        public int EventPay { get { return (int)Value.event_pay; } }
        public int EventPayPurchaseAmount { get { return (int)Value.event_pay_purchase_amount; } }
        public int Register { get { return (int)Value.event_register; } }
        public int EventJinJianApp { get { return (int)Value.event_jin_jian_app; } }
        public int EventCreditGrantApp { get { return (int)Value.event_credit_grant_app; } }//授信成功量
        public int EventOrderPaid { get { return (int)Value.event_order_paid; } }
        public int EventOrderPaidPurchaseAmount { get { return (int)Value.event_order_paid_purchase_amount; } }
        public int EventNextDayStay { get { return (int)Value.event_next_day_stay; } }
        /// <summary>
        /// Form reads form_count.
        /// </summary>
        public int Form { get { return (int)Value.form_count; } }
        public int EventJinJianLandingPage { get { return (int)Value.event_jin_jian_landing_page; } }
        public int EventCreditGrantLandingPage { get { return (int)Value.event_credit_grant_landing_page; } }
        public int EventValidClues { get { return (int)Value.event_valid_clues; } }
        public int EventAddWechat { get { return (int)Value.event_add_wechat; } }
        public int EventGetThrough { get { return (int)Value.event_get_through; } }
        //商品相关的
        public int AdProductCnt { get { return (int)Value.ad_product_cnt; } }
        public int EventGoodsView { get { return (int)Value.event_goods_view; } }
        public int MerchantRecoFans { get { return (int)Value.merchant_reco_fans; } }
        public int EventNewUserPay { get { return (int)Value.event_new_user_pay; } }
        public int EventButtonClick { get { return (int)Value.event_button_click; } }
        public int EventNewUserJinjianApp { get { return (int)Value.event_new_user_jinjian_app; } }
        public int EventNewUserCreditGrantApp { get { return (int)Value.event_new_user_credit_grant_app; } }
        public int EventNewUserJinjianPage { get { return (int)Value.event_new_user_jinjian_page; } }
        public int EventNewUserCreditGrantPage { get { return (int)Value.event_new_user_credit_grant_page; } }
        #region IAdvIdeaToModel 成员

        /// <summary>
        /// Builds a new AdvIdeaKsReport from the properties above on each call. PlanName and
        /// GroupName are not copied, so the model carries only the plan and group ids.
        /// </summary>
        public AdvIdeaKsReport ToModel()
        {
            // Some targets are renamed on the way: CPM fills Cpm and DownloadCompleted fills
            // DownloadFinish. A field added to the adapter must also be added here, or it never
            // reaches the model.
            return new AdvIdeaKsReport
            {
                IdeaId = IdeaId,
                GroupId = GroupId,
                PlanId = PlanId,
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

        #endregion
    }
}
