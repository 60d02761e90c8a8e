using QuaveNor.Baidu.Feed.Model;
using QuaveNor.Model;
using System;

namespace QuaveNor.Baidu.Feed
{
    public class AdapterAccountReportFile : BasicAdapterFileBaiduFeed<AccountBfReportIndex>, global::QuaveNor.Interface.ISDKModel<AccountBfReport>
    {
        /// <summary>
        /// The constructor only passes values and index to the base class and converts nothing
        /// itself, so a badly formed cell shows up only when the getter that reads it runs.
        /// </summary>
        public AdapterAccountReportFile(string[] values, AccountBfReportIndex index) : base(values, index) { }

        /// <summary>
        /// AccountId is the only settable member, because no account column is read from the row.
        /// The caller must assign it before ToModel, or the report carries the long default of 0.
        /// </summary>
        public long AccountId { get; set; }
        /// <summary>
        /// Every getter is an expression body with no cache. Reading Date twice converts the same
        /// cell twice, and each ToModel call converts every cell again.
        /// </summary>
        public DateTime Date => ToDateTime(Index.Date);
        public int Display => ToInt(Index.Display);
        public int Click => ToInt(Index.Click);
        /// <summary>
        /// Cost is the only metric read as a double, and the rest go through ToInt. How an empty,
        /// fractional or non-numeric cell comes out is decided by those base helpers, not here.
        /// </summary>
        public double Cost => ToDouble(Index.Cost);

        /// <summary>
        /// The conversion counters below each read one Index member with ToInt, the same way as
        /// Display and Click. Adding a column takes three matching changes: an Index member, a
        /// getter, and an assignment in ToModel.
        /// </summary>
        public int AggrFormSubmitSuccess => ToInt(Index.AggrFormSubmitSuccess);
        public int AggrOrderSubmitSuccess => ToInt(Index.AggrOrderSubmitSuccess);
        public int AggrEffectiveConsults => ToInt(Index.AggrEffectiveConsults);
        public int HighQualityConsults => ToInt(Index.HighQualityConsults);
        public int AggrFormClickSuccess => ToInt(Index.AggrFormClickSuccess);
        public int AggrReverseClicks => ToInt(Index.AggrReverseClicks);
        public int AggrConcultClicks => ToInt(Index.AggrConcultClicks);
        public int AggrPhoneClicks => ToInt(Index.AggrPhoneClicks);
        public int ActiveConversions => ToInt(Index.ActiveConversions);
        public int AppRegisterConversions => ToInt(Index.AppRegisterConversions);
        public int AppPayConversions => ToInt(Index.AppPayConversions);
        public int AggrPageViews => ToInt(Index.AggrPageViews);
        public int AggrTongJiConversions => ToInt(Index.AggrTongJiConversions);
        public int EffectiveClient => ToInt(Index.EffectiveClient);
        public int WeixinCopyConversions => ToInt(Index.WeixinCopyConversions);
        public int EcBuy => ToInt(Index.EcBuy);
        public int EcShoppingCart => ToInt(Index.EcShoppingCart);
        public int EcFavorite => ToInt(Index.EcFavorite);
        public int EcPageArrival => ToInt(Index.EcPageArrival);
        public int ReserveDownloadConversions => ToInt(Index.ReserveDownloadConversions);
        public int EcPaidSuccess => ToInt(Index.EcPaidSuccess);
        public int PhoneDialupConversions => ToInt(Index.PhoneDialupConversions);
        public int Retentions => ToInt(Index.Retentions);
        public int Keybehavior => ToInt(Index.Keybehavior);
        public int OrderSubmit => ToInt(Index.OrderSubmit);
        public int AggrMiniProgramFormSubmit => ToInt(Index.AggrMiniProgramFormSubmit);
        public int MpOrderSuccess => ToInt(Index.MpOrderSuccess);
        public int MpCallButtonClicks => ToInt(Index.MpCallButtonClicks);
        public int MpEffectiveConsults => ToInt(Index.MpEffectiveConsults);
        public int MpThreeConsults => ToInt(Index.MpThreeConsults);
        public int AdvisoryClueCount => ToInt(Index.AdvisoryClueCount);
        public int DeepPageVisitConversions => ToInt(Index.DeepPageVisitConversions);

        /// <summary>
        /// Each call builds a new AccountBfReport from the current property values. If any
        /// conversion throws, the exception escapes and no model is returned. Property names map
        /// one to one onto the model, so a missing assignment here leaves that model field at its
        /// default.
        /// </summary>
        public AccountBfReport ToModel()
        {
            return new QuaveNor.Model.AccountBfReport()
            {
                AccountId = AccountId,
                Date = Date,
                Display = Display,
                Click = Click,
                Cost = Cost,
                AggrFormSubmitSuccess = AggrFormSubmitSuccess,
                AggrOrderSubmitSuccess = AggrOrderSubmitSuccess,
                AggrEffectiveConsults = AggrEffectiveConsults,
                HighQualityConsults = HighQualityConsults,
                AggrFormClickSuccess = AggrFormClickSuccess,
                AggrReverseClicks = AggrReverseClicks,
                AggrConcultClicks = AggrConcultClicks,
                AggrPhoneClicks = AggrPhoneClicks,
                ActiveConversions = ActiveConversions,
                AppRegisterConversions = AppRegisterConversions,
                AppPayConversions = AppPayConversions,
                AggrPageViews = AggrPageViews,
                AggrTongJiConversions = AggrTongJiConversions,
                EffectiveClient = EffectiveClient,
                WeixinCopyConversions = WeixinCopyConversions,
                EcBuy = EcBuy,
                EcShoppingCart = EcShoppingCart,
                EcFavorite = EcFavorite,
                EcPageArrival = EcPageArrival,
                ReserveDownloadConversions = ReserveDownloadConversions,
                EcPaidSuccess = EcPaidSuccess,
                PhoneDialupConversions = PhoneDialupConversions,
                Retentions = Retentions,
                Keybehavior = Keybehavior,
                OrderSubmit = OrderSubmit,
                AggrMiniProgramFormSubmit = AggrMiniProgramFormSubmit,
                MpOrderSuccess = MpOrderSuccess,
                MpCallButtonClicks = MpCallButtonClicks,
                MpEffectiveConsults = MpEffectiveConsults,
                MpThreeConsults = MpThreeConsults,
                AdvisoryClueCount = AdvisoryClueCount,
                DeepPageVisitConversions = DeepPageVisitConversions,
            };
        }
    }
}
