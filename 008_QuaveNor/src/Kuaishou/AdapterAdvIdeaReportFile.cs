/*
 * Turns one row of a Kuaishou creative-level report file, held as an array of string cells, into
 * typed report values and then into an AdvIdeaKsReport model. An index object supplies the column
 * position for each field. Each metric property is computed on access by passing that position to
 * a conversion helper from the base class, so a cell is converted only when its property is read.
 * ToModel reads the mapped properties once each and copies them into a new model instance, while
 * Plat, AccountId and Device are supplied by the caller rather than the row.
 */
using System;
using QuaveNor.Interface;
using QuaveNor.Model;

namespace QuaveNor.Kuaishou
{
    /// <summary>
    /// Combines the base row adapter, parameterised by the column index type, with the IAdvReport
    /// contract, so callers can treat this row like other report adapters and call ToModel to get
    /// the model.
    /// </summary>
    public class AdapterAdvIdeaReportFile : BasicAdapterFileKuaishou<AdvIdeaKsReportIndex>, IAdvReport<AdvIdeaKsReport>
    {
        /// <summary>
        /// Plat, AccountId and Device have no backing column; they stay at their defaults unless a
        /// caller assigns them after construction.
        /// </summary>
        public int Plat { get; set; }
        public long AccountId { get; set; }
        /// <summary>
        /// Identifiers are parsed as long through ToLong. Because the column number comes from the
        /// index object, a file with reordered columns only needs a different index instance, not
        /// changes here.
        /// </summary>
        public long GroupId => this.ToLong(this.Index.FieldGroupId);
        public long PlanId => this.ToLong(this.Index.FieldCampaignId);
        public long IdeaId => this.ToLong(this.Index.FieldCreativeId);
        /// <summary>
        /// The name is returned as the cell's text through ToValueOriginal rather than converted to
        /// a number.
        /// </summary>
        public string IdeaName => this.ToValueOriginal(this.Index.FieldCreativeName);
        public int Device { get; set; }
        /// <summary>
        /// Date parsing is delegated to ToDateTime, so the accepted formats and the handling of a
        /// blank cell are whatever the base class does.
        /// </summary>
        public DateTime Date => this.ToDateTime(this.Index.FieldDate);
        /// <summary>
        /// Display and Show both read the show column, so for any row they return the same number.
        /// </summary>
        public int Display => this.ToInt(this.Index.show);
        public int Click => this.ToInt(this.Index.click);
        public int AClick => this.ToInt(this.Index.FieldValidClick);
        /// <summary>
        /// Cost is the only metric read as a double; every other counter in this class goes through
        /// ToInt.
        /// </summary>
        public double Cost => this.ToDouble(this.Index.cost);
        public int Show => this.ToInt(this.Index.show);
        public int Ctr => this.ToInt(this.Index.ctr);
        public int Cpm => this.ToInt(this.Index.cPM);
        public int Conv => this.ToInt(this.Index.FieldConv);
        public int DownloadFinish => this.ToInt(this.Index.FieldAppDownload);
        public int Active => this.ToInt(this.Index.FieldAppActivation);
        public int Register => this.ToInt(this.Index.FieldRegistration);
        public int Form => this.ToInt(this.Index.FieldFormSubmission);
        public int Share => this.ToInt(this.Index.share);
        public int Comment => this.ToInt(this.Index.comment);
        public int Like => this.ToInt(this.Index.like);
        public int Follow => this.ToInt(this.Index.follow);
        public int CancelFollow => this.ToInt(this.Index.FieldCancelFollow);
        public int Report => this.ToInt(this.Index.FieldSuspect);
        public int Block => this.ToInt(this.Index.FieldShieldCount);
        public int Negative => this.ToInt(this.Index.FieldAdNeg);
        public int Submit => this.ToInt(this.Index.FieldAppSubmit);
        public int DownloadStarted => this.ToInt(this.Index.FieldAppDownloadStarted);
        public int EventPayFirstDay => this.ToInt(this.Index.FieldEventPayFirstDay);
        public int EventPayPurchaseAmountFirstDay => this.ToInt(this.Index.FieldEventPayPurchaseAmountFirstDay);
        public int EventPayFirstDayRoi => this.ToInt(this.Index.FieldEventPayFirstDayRoi);
        public int EventPay => this.ToInt(this.Index.FieldEventPay);
        public int EventPayPurchaseAmount => this.ToInt(this.Index.FieldEventPayPurchaseAmount);
        public int EventPayRoi => this.ToInt(this.Index.FieldEventPayRoi);
        /// <summary>
        /// EventRegister reads the same registration column as Register, and FormCount below reads
        /// the same form-submission column as Form, so each pair always agrees.
        /// </summary>
        public int EventRegister => this.ToInt(this.Index.FieldRegistration);
        public int EventJinJianApp => this.ToInt(this.Index.FieldEventJinJianApp);
        public int EventCreditGrantApp => this.ToInt(this.Index.FieldEventCreditGrantApp);
        public int EventOrderPaid => this.ToInt(this.Index.FieldEventOrderPaid);
        public int EventOrderPaidPurchaseAmount => this.ToInt(this.Index.FieldEventOrderPaidPurchaseAmount);
        public int EventNextDayStay => this.ToInt(this.Index.FieldEventNextDayStay);
        public int FormCount => this.ToInt(this.Index.FieldFormSubmission);
        public int EventJinJianLandingPage => this.ToInt(this.Index.FieldEventJinJianLandingPage);
        public int EventCreditGrantLandingPage => this.ToInt(this.Index.FieldEventCreditGrantLandingPage);
        public int EventValidClues => this.ToInt(this.Index.FieldEventValidClues);
        public int EventAddWechat => this.ToInt(this.Index.FieldEventAddWechat);
        public int EventGetThrough => this.ToInt(this.Index.FieldEventGetThrough);
        public int AdProductCnt => this.ToInt(this.Index.FieldAdProductCnt);
        public int MerchantRecoFans => this.ToInt(this.Index.FieldMerchantRecoFans);
        public int EventNewUserPay => this.ToInt(this.Index.FieldEventNewUserPay);
        public int EventButtonClick => this.ToInt(this.Index.FieldEventButtonClick);
        public int EventNewUserCreditGrantPage => this.ToInt(this.Index.FieldEventNewUserCreditGrantPage);
        public int EventNewUserCreditGrantApp => this.ToInt(this.Index.FieldEventNewUserCreditGrantApp);

        /// <summary>
        /// The row cells and the index are handed to the base constructor and no conversion is done
        /// here; values are converted later, each time a property is read.
        /// </summary>
        public AdapterAdvIdeaReportFile(string[] values, AdvIdeaKsReportIndex index) : base(values, index)
        {
        }


        /// <summary>
        /// Builds a fresh model on every call. Since each property re-reads and converts its cell,
        /// calling ToModel twice repeats every conversion and yields two separate objects with
        /// equal values.
        /// </summary>
        public AdvIdeaKsReport ToModel()
        {
            // Properties are copied across by name, with AClick going to the model's Aclick. Any
            // model member not assigned in this initializer keeps its default value.
            return new AdvIdeaKsReport()
            {
                IdeaId = this.IdeaId,
                IdeaName = this.IdeaName,
                GroupId = this.GroupId,
                Date = this.Date,
                Display = this.Display,
                Click = this.Click,
                Aclick = this.AClick,
                Cost = this.Cost,
                Show = this.Show,
                Ctr = this.Ctr,
                Cpm = this.Cpm,
                Conv = this.Conv,
                DownloadFinish = this.DownloadFinish,
                Active = this.Active,
                Register = this.Register,
                Form = this.Form,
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
                EventPayFirstDay = this.EventPayFirstDay,
                EventPayPurchaseAmountFirstDay = this.EventPayPurchaseAmountFirstDay,
                EventPayFirstDayRoi = this.EventPayFirstDayRoi,
                EventPay = this.EventPay,
                EventPayPurchaseAmount = this.EventPayPurchaseAmount,
                EventPayRoi = this.EventPayRoi,
                EventJinJianApp = this.EventJinJianApp,
                EventCreditGrantApp = this.EventCreditGrantApp,
                EventOrderPaid = this.EventOrderPaid,
                EventOrderPaidPurchaseAmount = this.EventOrderPaidPurchaseAmount,
                EventNextDayStay = this.EventNextDayStay,
                EventJinJianLandingPage = this.EventJinJianLandingPage,
                EventCreditGrantLandingPage = this.EventCreditGrantLandingPage,
                EventValidClues = this.EventValidClues,
                EventAddWechat = this.EventAddWechat,
                EventGetThrough = this.EventGetThrough,
                AdProductCnt = this.AdProductCnt,
                MerchantRecoFans = this.MerchantRecoFans,
                EventNewUserPay = this.EventNewUserPay,
                EventButtonClick = this.EventButtonClick,
                EventNewUserCreditGrantPage = this.EventNewUserCreditGrantPage,
                EventNewUserCreditGrantApp = this.EventNewUserCreditGrantApp
            };
        }
    }
}
