/*
 * Turns per-day Baidu feed report models into database parameter rows and writes them in two
 * steps. For a plan report, one method fills a small plan-list set through an out parameter and
 * returns a much larger report set. That report set holds date parts, raw counters and cost ratios
 * derived from those counters. For group reports, the public method gathers both kinds of sets for
 * every input item and first runs an insert-or-ignore on the group list. The report rows are
 * inserted only when that first write returns a non-negative count; otherwise the method returns
 * -1.
 */
using System.Collections.Generic;
using System.Linq;
using QuaveNor;
using QuaveNor.Baidu.Feed.Model;

namespace Prilarix.Data.V3.Baidufeed
{
    public partial class DataMethods
    {
        /// <summary>
        /// Fills paraarr with the plan-list columns (account id, plan id, plan name) and returns a
        /// separate report set for the same plan. The two are distinct objects, so a value added to
        /// one does not appear in the other.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private Parameters GetPlanListParameter(QuaveNor.Model.PlanBfReport m, out ParameterArray paraarr)
        {
            paraarr = new ParameterArray();
            paraarr.Add(BaiduFeed.PlanList.AccountId, m.AccountId);
            paraarr.Add(BaiduFeed.PlanList.PlanId, m.PlanId);
            paraarr.Add(BaiduFeed.PlanList.PlanName, m.PlanName);

            // Tools.GetDate splits m.Date into the Day, Year, Month and Week values written below,
            // so all four date columns come from this one MDate.
            MDate date = Tools.GetDate(m.Date);


            ParameterArray array = new ParameterArray();


            // Device is the constant 0 for every row; it is not taken from the model.
            array.Add(BaiduFeed.PlanReport.Device, 0);
            array.Add(BaiduFeed.PlanReport.PlanId, m.PlanId);
            array.Add(BaiduFeed.PlanReport.Day, date.Day);
            array.Add(BaiduFeed.PlanReport.Year, date.Year);
            array.Add(BaiduFeed.PlanReport.Month, date.Month);
            array.Add(BaiduFeed.PlanReport.Week, date.Week);
            array.Add(BaiduFeed.PlanReport.Display, m.Display);
            array.Add(BaiduFeed.PlanReport.Click, m.Click);
            array.Add(BaiduFeed.PlanReport.Cost, m.Cost);
            // Rates are computed here from raw counters with CalHelper.GetExcept(numerator,
            // denominator, 4). CTR multiplies clicks by 100 before dividing, so 5 clicks over 200
            // displays gives 500 / 200 = 2.5, a percentage.
            array.Add(BaiduFeed.PlanReport.CTR, CalHelper.GetExcept(m.Click * 100, m.Display, 4));
            // CPC divides cost by clicks, so cost 12 over 6 clicks gives 2.
            array.Add(BaiduFeed.PlanReport.CPC, CalHelper.GetExcept(m.Cost, m.Click, 4));
            // CPM multiplies cost by 1000 before dividing by displays, so cost 12 over 4000
            // displays gives 12000 / 4000 = 3.
            array.Add(BaiduFeed.PlanReport.CPM, CalHelper.GetExcept(m.Cost * 1000, m.Display, 4));
            array.Add(BaiduFeed.PlanReport.AggrFormSubmitSuccess, m.AggrFormSubmitSuccess);
            // From here on, each ...Cost column is m.Cost divided by the matching counter added
            // just before it, again with 4 as the third argument. For example, cost 50 with 10
            // form submissions gives 5.
            array.Add(BaiduFeed.PlanReport.FormSubmitCost, CalHelper.GetExcept(m.Cost, m.AggrFormSubmitSuccess, 4));
            array.Add(BaiduFeed.PlanReport.AggrOrderSubmitSuccess, m.AggrOrderSubmitSuccess);


            array.Add(BaiduFeed.PlanReport.OrderSubmitCost, CalHelper.GetExcept(m.Cost, m.AggrOrderSubmitSuccess, 4));
            array.Add(BaiduFeed.PlanReport.AggrEffectiveConsults, m.AggrEffectiveConsults);
            array.Add(BaiduFeed.PlanReport.EffectiveConsultCost, CalHelper.GetExcept(m.Cost, m.AggrEffectiveConsults, 4));
            array.Add(BaiduFeed.PlanReport.HighqualityConsults, m.HighQualityConsults);


            array.Add(BaiduFeed.PlanReport.HighqualityConsultsCost, CalHelper.GetExcept(m.Cost, m.HighQualityConsults, 4));
            // The click counters from here through AggrPhoneClicks are stored as raw counts with
            // no derived cost column.
            array.Add(BaiduFeed.PlanReport.AggrFormClickSuccess, m.AggrFormClickSuccess);
            array.Add(BaiduFeed.PlanReport.AggrReverseClicks, m.AggrReverseClicks);
            array.Add(BaiduFeed.PlanReport.AggrConcultClicks, m.AggrConcultClicks);
            array.Add(BaiduFeed.PlanReport.AggrPhoneClicks, m.AggrPhoneClicks);


            array.Add(BaiduFeed.PlanReport.ActiveConversions, m.ActiveConversions);
            array.Add(BaiduFeed.PlanReport.ActiveCost, CalHelper.GetExcept(m.Cost, m.ActiveConversions, 4));
            array.Add(BaiduFeed.PlanReport.AppRegisterConversions, m.AppRegisterConversions);
            array.Add(BaiduFeed.PlanReport.AppRegisterCost, CalHelper.GetExcept(m.Cost, m.AppRegisterConversions, 4));
            array.Add(BaiduFeed.PlanReport.AppPayConversions, m.AppPayConversions);


            array.Add(BaiduFeed.PlanReport.AppPayCost, CalHelper.GetExcept(m.Cost, m.AppPayConversions, 4));
            // Page views and TongJi conversions are also stored as raw counts without a cost
            // column.
            array.Add(BaiduFeed.PlanReport.AggrPageViews, m.AggrPageViews);
            array.Add(BaiduFeed.PlanReport.AggrTongJiConversions, m.AggrTongJiConversions);

            array.Add(BaiduFeed.PlanReport.EffectiveClient, m.EffectiveClient);
            array.Add(BaiduFeed.PlanReport.EffectiveClientCost, CalHelper.GetExcept(m.Cost, m.EffectiveClient, 4));
            array.Add(BaiduFeed.PlanReport.WeiXinCopyConversions, m.WeixinCopyConversions);

            array.Add(BaiduFeed.PlanReport.WeiXinCopyConversionsCost, CalHelper.GetExcept(m.Cost, m.WeixinCopyConversions, 4));
            array.Add(BaiduFeed.PlanReport.EcBuy, m.EcBuy);
            array.Add(BaiduFeed.PlanReport.EcBuyCost, CalHelper.GetExcept(m.Cost, m.EcBuy, 4));

            array.Add(BaiduFeed.PlanReport.EcShoppingCart, m.EcShoppingCart);
            array.Add(BaiduFeed.PlanReport.EcShoppingCartCost, CalHelper.GetExcept(m.Cost, m.EcShoppingCart, 4));
            array.Add(BaiduFeed.PlanReport.EcFavorite, m.EcFavorite);
            array.Add(BaiduFeed.PlanReport.EcFavoriteCost, CalHelper.GetExcept(m.Cost, m.EcFavorite, 4));
            array.Add(BaiduFeed.PlanReport.EcPageArrival, m.EcPageArrival);
            array.Add(BaiduFeed.PlanReport.EcPageArrivalCost, CalHelper.GetExcept(m.Cost, m.EcPageArrival, 4));
            // ReserveDownloadConversions is stored without a cost column, unlike its neighbours.
            array.Add(BaiduFeed.PlanReport.ReserveDownloadConversions, m.ReserveDownloadConversions);
            array.Add(BaiduFeed.PlanReport.EcPaidSuccess, m.EcPaidSuccess);
            array.Add(BaiduFeed.PlanReport.EcPaidSuccessCost, CalHelper.GetExcept(m.Cost, m.EcPaidSuccess, 4));
            array.Add(BaiduFeed.PlanReport.PhoneDialUpConversions, m.PhoneDialupConversions);
            array.Add(BaiduFeed.PlanReport.PhoneDialUpConversionsCost, CalHelper.GetExcept(m.Cost, m.PhoneDialupConversions, 4));
            array.Add(BaiduFeed.PlanReport.Retentions, m.Retentions);
            array.Add(BaiduFeed.PlanReport.RetentionsCost, CalHelper.GetExcept(m.Cost, m.Retentions, 4));
            array.Add(BaiduFeed.PlanReport.KeyBehavior, m.Keybehavior);
            array.Add(BaiduFeed.PlanReport.KeyBehaviorCost, CalHelper.GetExcept(m.Cost, m.Keybehavior, 4));


            array.Add(BaiduFeed.PlanReport.OrderSubmit, m.OrderSubmit);
            // DeepOrderSubmitCost is derived from m.OrderSubmit, not from AggrOrderSubmitSuccess;
            // that counter has its own OrderSubmitCost above.
            array.Add(BaiduFeed.PlanReport.DeepOrderSubmitCost, CalHelper.GetExcept(m.Cost, m.OrderSubmit, 4));



            array.Add(BaiduFeed.PlanReport.AggrMiniProgramFormSubmit, m.AggrMiniProgramFormSubmit);
            array.Add(BaiduFeed.PlanReport.AggrMiniProgramFormSubmitCost, CalHelper.GetExcept(m.Cost, m.AggrMiniProgramFormSubmit, 4));
            array.Add(BaiduFeed.PlanReport.MpOrderSuccess, m.MpOrderSuccess);
            array.Add(BaiduFeed.PlanReport.MpOrderSuccessCost, CalHelper.GetExcept(m.Cost, m.MpOrderSuccess, 4));
            array.Add(BaiduFeed.PlanReport.MpCallButtonClicks, m.MpCallButtonClicks);
            array.Add(BaiduFeed.PlanReport.MpCallButtonClicksCost, CalHelper.GetExcept(m.Cost, m.MpCallButtonClicks, 4));
            array.Add(BaiduFeed.PlanReport.MpEffectiveConsults, m.MpEffectiveConsults);
            array.Add(BaiduFeed.PlanReport.MpEffectiveConsultsCost, CalHelper.GetExcept(m.Cost, m.MpEffectiveConsults, 4));
            array.Add(BaiduFeed.PlanReport.MpThreeConsults, m.MpThreeConsults);
            array.Add(BaiduFeed.PlanReport.MpThreeConsultsCost, CalHelper.GetExcept(m.Cost, m.MpThreeConsults, 4));

            array.Add(BaiduFeed.PlanReport.AdvisoryClueCount, m.AdvisoryClueCount);
            array.Add(BaiduFeed.PlanReport.AdvisoryClueCountCost, CalHelper.GetExcept(m.Cost, m.AdvisoryClueCount, 4));
            array.Add(BaiduFeed.PlanReport.DeepPageVisitConversions, m.DeepPageVisitConversions);
            array.Add(BaiduFeed.PlanReport.DeepPageVisitConversionsCost, CalHelper.GetExcept(m.Cost, m.DeepPageVisitConversions, 4));

            // Only the report set is returned. The plan-list set reaches the caller only through
            // paraarr.
            return array;

        }


        /// <summary>
        /// Writes a batch of group reports. It returns the affected-row count of the report insert,
        /// or -1 when the group-list write returns a negative value.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public int GroupReportEvent(QuaveNor.Auth auth, params QuaveNor.Model.GroupBfReport[] datas)
        {
            List<Parameters> parameters = new List<Parameters>();
            List<Parameters> parameters1 = new List<Parameters>();
            // Each item adds one report set and one list set at the same position, so
            // parameters[i] and parameters1[i] describe the same group.
            foreach (var item in datas)
            {
                ParameterArray array1;
                parameters.Add(GetGroupReportParameters(item, out array1));
                parameters1.Add(array1);
            }
            // A result of zero counts as success here, so the report insert still runs when the
            // list write adds no rows. ConvertAuth(auth) is called separately for each of the two
            // statements.
            if (BaiduFeed.GroupList.InsertOrIgnore(parameters1.ToArray()).ExecuteNonQuery(ConvertAuth(auth)) >= 0)
            {
                return BaiduFeed.GroupReport.Insert(parameters.ToArray()).ExecuteNonQuery(ConvertAuth(auth));
            }
            return -1;
        }
    }
}
