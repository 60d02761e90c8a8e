namespace QuaveNor.Model
{
    /// <summary>
    /// The columns Kuaishou AdapterAdvIdeaReportFile reads that AdvIdeaKsReportIndex.cs holds under no
    /// name of its own (its exposure, click, cost, ctr, cpm, share, comment, like and follow
    /// columns it reads from that file's fields). Written from the adapter; each starts at -1, as those
    /// fields do, so a column the report file lacks is read as absent.
    /// </summary>
    public partial class AdvIdeaKsReportIndex
    {
        internal volatile int FieldAdNeg = -1;
        internal volatile int FieldAdProductCnt = -1;
        internal volatile int FieldAppActivation = -1;
        internal volatile int FieldAppDownload = -1;
        internal volatile int FieldAppDownloadStarted = -1;
        internal volatile int FieldAppSubmit = -1;
        internal volatile int FieldCampaignId = -1;
        internal volatile int FieldCancelFollow = -1;
        internal volatile int FieldConv = -1;
        internal volatile int FieldCreativeId = -1;
        internal volatile int FieldCreativeName = -1;
        internal volatile int FieldDate = -1;
        internal volatile int FieldEventAddWechat = -1;
        internal volatile int FieldEventButtonClick = -1;
        internal volatile int FieldEventCreditGrantApp = -1;
        internal volatile int FieldEventCreditGrantLandingPage = -1;
        internal volatile int FieldEventGetThrough = -1;
        internal volatile int FieldEventJinJianApp = -1;
        internal volatile int FieldEventJinJianLandingPage = -1;
        internal volatile int FieldEventNewUserCreditGrantApp = -1;
        internal volatile int FieldEventNewUserCreditGrantPage = -1;
        internal volatile int FieldEventNewUserPay = -1;
        internal volatile int FieldEventNextDayStay = -1;
        internal volatile int FieldEventOrderPaid = -1;
        internal volatile int FieldEventOrderPaidPurchaseAmount = -1;
        internal volatile int FieldEventPay = -1;
        internal volatile int FieldEventPayFirstDay = -1;
        internal volatile int FieldEventPayFirstDayRoi = -1;
        internal volatile int FieldEventPayPurchaseAmount = -1;
        internal volatile int FieldEventPayPurchaseAmountFirstDay = -1;
        internal volatile int FieldEventPayRoi = -1;
        internal volatile int FieldEventValidClues = -1;
        internal volatile int FieldFormSubmission = -1;
        internal volatile int FieldGroupId = -1;
        internal volatile int FieldMerchantRecoFans = -1;
        internal volatile int FieldRegistration = -1;
        internal volatile int FieldShieldCount = -1;
        internal volatile int FieldSuspect = -1;
        internal volatile int FieldValidClick = -1;
    }
}
