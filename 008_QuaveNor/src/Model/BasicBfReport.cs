namespace QuaveNor.Model
{
    /// <summary>
    /// The Baidu feed report row that the account, plan, group and idea reports share: its date, the
    /// display, click and cost figures and the conversion counters, as the Baidu feed report adapters
    /// fill them and the DataMethods pieces store them. Written from those callers.
    /// </summary>
    public class BasicBfReport
    {
        public System.DateTime Date { get; set; }
        public int Display { get; set; }
        public int Click { get; set; }
        public double Cost { get; set; }
        public int ActiveConversions { get; set; }
        public int AdvisoryClueCount { get; set; }
        public int AggrConcultClicks { get; set; }
        public int AggrEffectiveConsults { get; set; }
        public int AggrFormClickSuccess { get; set; }
        public int AggrFormSubmitSuccess { get; set; }
        public int AggrMiniProgramFormSubmit { get; set; }
        public int AggrOrderSubmitSuccess { get; set; }
        public int AggrPageViews { get; set; }
        public int AggrPhoneClicks { get; set; }
        public int AggrReverseClicks { get; set; }
        public int AggrTongJiConversions { get; set; }
        public int AppPayConversions { get; set; }
        public int AppRegisterConversions { get; set; }
        public int DeepPageVisitConversions { get; set; }
        public int EcBuy { get; set; }
        public int EcFavorite { get; set; }
        public int EcPageArrival { get; set; }
        public int EcPaidSuccess { get; set; }
        public int EcShoppingCart { get; set; }
        public int EffectiveClient { get; set; }
        public int HighQualityConsults { get; set; }
        public int Keybehavior { get; set; }
        public int MpCallButtonClicks { get; set; }
        public int MpEffectiveConsults { get; set; }
        public int MpOrderSuccess { get; set; }
        public int MpThreeConsults { get; set; }
        public int OrderSubmit { get; set; }
        public int PhoneDialupConversions { get; set; }
        public int ReserveDownloadConversions { get; set; }
        public int Retentions { get; set; }
        public int WeixinCopyConversions { get; set; }
    }
}
