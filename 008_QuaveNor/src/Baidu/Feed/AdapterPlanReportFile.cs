/*
 * Turns one row of a Baidu feed plan-level report file into a PlanBfReport. The row and a
 * PlanBfReportIndex go to BasicAdapterFileBaiduFeed. Each getter passes its Index member to a base
 * conversion helper, and the row supplies the plan id and name as well as the metrics. AccountId
 * is set by the caller. ToModel then reads every getter once and copies the values into a new
 * model.
 */
using QuaveNor.Baidu.Feed.Model;
using QuaveNor.Model;
using System;

namespace QuaveNor.Baidu.Feed
{
    public class AdapterPlanReportFile : BasicAdapterFileBaiduFeed<PlanBfReportIndex>, global::QuaveNor.Interface.ISDKModel<PlanBfReport>
    {
        /// <summary>
        /// The constructor only hands the row and index to the base class. No cell is converted
        /// until a getter is read, so a bad value surfaces later, at ToModel or at the first direct
        /// read.
        /// </summary>
        public AdapterPlanReportFile(string[] values, PlanBfReportIndex index) : base(values, index) { }

        /// <summary>
        /// AccountId is assigned by the caller, not read from the row, and stays 0 if left unset
        /// before ToModel.
        /// </summary>
        public long AccountId { get; set; }
        /// <summary>
        /// PlanId is read from the row with ToLong. PlanName goes through ToValueOriginal rather
        /// than a numeric converter.
        /// </summary>
        public long PlanId => ToLong(Index.PlanId);
        public string PlanName => ToValueOriginal(Index.PlanName);
        /// <summary>
        /// These getters are recomputed on every access with nothing cached. Reading Click three
        /// times converts that cell three times.
        /// </summary>
        public DateTime Date => ToDateTime(Index.Date);
        public int Display => ToInt(Index.Display);
        public int Click => ToInt(Index.Click);
        /// <summary>
        /// Cost is the only metric read as a double, and the others use ToInt. Handling of empty or
        /// non-numeric cells is left to those base helpers.
        /// </summary>
        public double Cost => ToDouble(Index.Cost);

        /// <summary>
        /// These conversion counters match AdapterAccountReportFile member for member, each read
        /// with ToInt from its own Index member. A new column needs an Index member, a getter and a
        /// ToModel line.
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
        /// Each call returns a new PlanBfReport built from fresh reads of every getter, including
        /// PlanId and PlanName. A conversion that throws stops the whole call, so no partial model
        /// is returned.
        /// </summary>
        public PlanBfReport ToModel()
        {
            return new QuaveNor.Model.PlanBfReport()
            {
                AccountId = AccountId,
                PlanId = PlanId,
                PlanName = PlanName,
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
