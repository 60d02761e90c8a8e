/*
 * Holds report row models: BasicBfMaterialReport carries an identifying group id and file name
 * plus a set of count and cost metrics, and its Add method folds another row's metrics into the
 * current one so several rows can be merged into a running total. AccountReport builds on
 * BasicReport and adds account identity fields.
 */
namespace QuaveNor.Model
{
    /// <summary>
    /// One material report row. All numeric metrics are summed by Add, so an instance can serve
    /// either as a single row or as an accumulated total of many rows.
    /// </summary>
    public class BasicBfMaterialReport
    {
        /// <summary>
        /// Not touched by Add, so after merging, the total keeps the group id it was created with
        /// rather than one from the added rows.
        /// </summary>
        public long GroupId { get; set; }
        public int GroupCount { get; set; }
        public int IdeaCount { get; set; }
        /// <summary>
        /// Like GroupId, Add leaves this unchanged, so a merged total keeps its own file name.
        /// </summary>
        public string FileName { get; set; }
        public int Display { get; set; }
        public int Click { get; set; }
        public double Cost { get; set; }
        public int AggrFormSubmitSuccess { get; set; }
        public int AggrOrderSubmitSuccess { get; set; }
        public int AggrEffectiveConsults { get; set; }
        public int HighqualityConsults { get; set; }
        public int AggrFormClickSuccess { get; set; }
        public int AggrReverseClicks { get; set; }
        public int AggrConcultClicks { get; set; }
        public int AggrPhoneClicks { get; set; }
        public int ActiveConversions { get; set; }
        public int AppRegisterConversions { get; set; }
        public int AppPayConversions { get; set; }
        public int AggrPageViews { get; set; }
        public int AggrTongJiConversions { get; set; }
        public int EffectiveClient { get; set; }
        public int WeiXinCopyConversions { get; set; }
        public int EcBuy { get; set; }
        public int EcShoppingCart { get; set; }
        public int EcFavorite { get; set; }
        public int EcPageArrival { get; set; }
        public int ReserveDownloadConversions { get; set; }
        public int EcPaidSuccess { get; set; }
        public int PhoneDialUpConversions { get; set; }
        public int Retentions { get; set; }
        public int KeyBehavior { get; set; }
        public int OrderSubmit { get; set; }
       
        public int AggrMiniProgramFormSubmit { get; set; }
        public int MpOrderSuccess { get; set; }
        public int MpCallButtonClicks { get; set; }
        public int MpEffectiveConsults { get; set; }
        public int MpThreeConsults { get; set; }
        public int AdvisoryClueCount { get; set; }
        public int DeepPageVisitConversions { get; set; }
        public int Conv { get; set; }

        /// <summary>
        /// Adds each numeric property of data onto this instance in place; GroupId and FileName are
        /// the only properties left as they were. For example, if this has Click 10 and Cost 2.5
        /// and data has Click 5 and Cost 1.25, the result is Click 15 and Cost 3.75. A null data
        /// throws NullReferenceException at the first read. The argument is never modified.
        /// </summary>
        public void Add(BasicBfMaterialReport data)
        {
            GroupCount += data.GroupCount;
            IdeaCount += data.IdeaCount;
            Display += data.Display;
            Click += data.Click;
            // Cost is a double, so repeated additions of fractional amounts can pick up small
            // floating-point rounding differences.
            Cost += data.Cost;

            AggrFormSubmitSuccess += data.AggrFormSubmitSuccess;
            AggrOrderSubmitSuccess += data.AggrOrderSubmitSuccess;
            AggrEffectiveConsults += data.AggrEffectiveConsults;
            HighqualityConsults += data.HighqualityConsults;
            AggrFormClickSuccess += data.AggrFormClickSuccess;
            AggrReverseClicks += data.AggrReverseClicks;
            AggrConcultClicks += data.AggrConcultClicks;
            AggrPhoneClicks += data.AggrPhoneClicks;
            ActiveConversions += data.ActiveConversions;
            AppRegisterConversions += data.AppRegisterConversions;
            AppPayConversions += data.AppPayConversions;
            AggrPageViews += data.AggrPageViews;
            AggrTongJiConversions += data.AggrTongJiConversions;
            EffectiveClient += data.EffectiveClient;
            WeiXinCopyConversions += data.WeiXinCopyConversions;
            EcBuy += data.EcBuy;
            EcShoppingCart += data.EcShoppingCart;
            EcFavorite += data.EcFavorite;
            EcPageArrival += data.EcPageArrival;
            ReserveDownloadConversions += data.ReserveDownloadConversions;
            EcPaidSuccess += data.EcPaidSuccess;
            PhoneDialUpConversions += data.PhoneDialUpConversions;
            Retentions += data.Retentions;
            KeyBehavior += data.KeyBehavior;
            OrderSubmit += data.OrderSubmit;


            AggrMiniProgramFormSubmit += data.AggrMiniProgramFormSubmit;
            MpOrderSuccess += data.MpOrderSuccess;
            MpCallButtonClicks += data.MpCallButtonClicks;
            MpEffectiveConsults += data.MpEffectiveConsults;
            MpThreeConsults+= data.MpThreeConsults;
            AdvisoryClueCount += data.AdvisoryClueCount;
            DeepPageVisitConversions += data.DeepPageVisitConversions;

            Conv += data.Conv;
        }
    }

    /// <summary>
    /// Adds platform and account identity fields to what BasicReport provides. It declares
    /// IDateCursor but adds no members for it, so any members that interface requires must come
    /// from BasicReport.
    /// </summary>
    public class AccountReport : BasicReport, IDateCursor
    {
        public int Plat { get; set; }
        public long AccountId { get; set; }
        public string AccountName { get; set; }
    }
}
