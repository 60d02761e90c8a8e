/*
 * Presents one plan as a grid row by reading stored cells through the base item's indexer, using
 * column constants from the account, plan, plan list and report tables, and turning them into
 * display strings. Row identity comes from two places: the database index supplies the account id
 * and the first Key element supplies the plan id, and GetKey joins them. Most report columns hand
 * the raw cell to a DisplayHelper formatter chosen by whether the metric is a count, an amount or
 * a ratio. The hand-written getters return a shared text, fetched by the lookup call with 3486,
 * when a field is missing.
 */
using System;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3.Baidufeed;
using Prilarix.ExControl;
using QuaveNor;
using QuaveNor.Feed.Baidu;

namespace Prilarix.Baidu.Feed.Client.Controls
{
    using static Prilarix.Data.V3.BaiduFeed;
    // The tables are named through BaiduFeed: the popups' namespaces Controls.Plan, .Account, .Group and .Idea hide the bare names.
    /// <summary>
    /// This is a grid row for one plan. Each property reads one stored field by its column constant
    /// and returns display text. Properties prefixed with "v" return the raw value.
    /// </summary>
    public class PlanItem : ExGridDataItem
    {
        /// <summary>
        /// Joins the account id, the text returned for 10214 and the plan id into one string, so
        /// the key changes whenever either id changes. Both parts come from accountid and planid,
        /// so DBIndex and Key must be set before the grid asks for a key.
        /// </summary>
        public override string GetKey()
        {
            return accountid.ToString() + lNINIlSmf7LG63EwkN.vXBmJkfBkuGwkcIqAj.m2PHFy83bwN(10214) +
                   planid.ToString();
        }

        /// <summary>
        /// The account id is taken from the row's database index, not from a stored cell.
        /// </summary>
        public long accountid => DBIndex.ID;

        /// <summary> The platform of the row's database index, as the setting popups read it. </summary>
        public int platid => DBIndex.Plat;

        /// <summary>
        /// The plan id is the first element of the row's Key, converted with MyConvert.ToLong, so
        /// Key[0] must hold it.
        /// </summary>
        public long planid => MyConvert.ToLong(Key[0]);

        public string accountname
        {
            get
            {
                // The cell is cast straight to string and then tested for null, so an absent
                // account name yields the shared fallback text.
                var name = (string) this[Prilarix.Data.V3.BaiduFeed.Account.AccountName];
                return name != null ? name.ToString() : lNINIlSmf7LG63EwkN.vXBmJkfBkuGwkcIqAj.m2PHFy83bwN(3486);
            }
        }

        public string planname
        {
            get
            {
                var obj = this[PlanList.PlanName];
                // Here the test is on the cell's Value rather than on the cell itself: a column
                // with no value gives the fallback, and a present value is rendered through the
                // cell's own ToString.
                return obj.Value != null ? obj.ToString() : lNINIlSmf7LG63EwkN.vXBmJkfBkuGwkcIqAj.m2PHFy83bwN(3486);
            }
        }

        /// <summary>
        /// Turning the stored pause value into text is left entirely to
        /// CommonTypeManager.GetPauseDesc.
        /// </summary>
        public string pause => CommonTypeManager.GetPauseDesc(this[Prilarix.Data.V3.BaiduFeed.Plan.Pause]);

        public string campaigntype
        {
            get
            {
                // The stored type is cast to string and parsed with a default of 0, so a missing
                // or non-numeric value is looked up as code 0 in the campaign_type description
                // table.
                var type = MyConvert.ToInt((string) this[Prilarix.Data.V3.BaiduFeed.Plan.CampaignType], 0); 
                return BaiduFeedEnumManager.GetDescByCode(BaiduFeedEnum.campaign_type, type);
            }
        }

        public string budget
        {
            get
            {
                var obj = this[Prilarix.Data.V3.BaiduFeed.Plan.Budget];
                // There are three outcomes: a budget of exactly 0 maps to the text for 16810, and
                // any other number is formatted with the pattern from 16824. A missing value gives
                // the shared fallback.
                if (obj.Value != null)
                {
                    var bud = MyConvert.ToDouble(obj);
                    if (bud == 0) return lNINIlSmf7LG63EwkN.vXBmJkfBkuGwkcIqAj.m2PHFy83bwN(16810);
                    return bud.ToString(lNINIlSmf7LG63EwkN.vXBmJkfBkuGwkcIqAj.m2PHFy83bwN(16824));
                }

                return lNINIlSmf7LG63EwkN.vXBmJkfBkuGwkcIqAj.m2PHFy83bwN(3486);
            }
        }

        /// <summary>
        /// Unlike budget, this returns the raw cell with no zero mapping or formatting.
        /// </summary>
        public object vbudget => this[Prilarix.Data.V3.BaiduFeed.Plan.Budget];

        public string schedule
        {
            get
            {
                // GetScheduleTypeDesc hands the description back through its out parameter; its
                // return value is ignored here.
                CommonTypeManager.GetScheduleTypeDesc(this[Prilarix.Data.V3.BaiduFeed.Plan.Schedule], out var scheduleName);
                return scheduleName;
            }
        }

        public object vschedule => this[Prilarix.Data.V3.BaiduFeed.Plan.Schedule];

        public string starttime
        {
            get
            {
                var start = this[Prilarix.Data.V3.BaiduFeed.Plan.Starttime];
                var endn = this[Prilarix.Data.V3.BaiduFeed.Plan.Endtime];
                // Both ends must exist and the end must not render as empty text; otherwise the
                // text for 24082 is returned instead of dates. When both are present, each is
                // converted with MyConvert.ToDateTime and formatted with the pattern from 10986,
                // and the two are joined by the text for 13326.
                if (start == null || endn == null || endn.ToString() == "")
                    return lNINIlSmf7LG63EwkN.vXBmJkfBkuGwkcIqAj.m2PHFy83bwN(24082);
                var begin = MyConvert.ToDateTime(start);
                var end = MyConvert.ToDateTime(endn);
                return begin.ToString(lNINIlSmf7LG63EwkN.vXBmJkfBkuGwkcIqAj.m2PHFy83bwN(10986)) +
                       lNINIlSmf7LG63EwkN.vXBmJkfBkuGwkcIqAj.m2PHFy83bwN(13326) + end.ToString(lNINIlSmf7LG63EwkN.vXBmJkfBkuGwkcIqAj.m2PHFy83bwN(10986));
            }
        }

        /// <summary>
        /// This converts the raw cell with no null check, so what a missing start returns depends
        /// on MyConvert.ToDateTime.
        /// </summary>
        public DateTime vstarttime => MyConvert.ToDateTime(this[Prilarix.Data.V3.BaiduFeed.Plan.Starttime]);

        public DateTime vendtime => MyConvert.ToDateTime(this[Prilarix.Data.V3.BaiduFeed.Plan.Endtime]);

        public string endtime
        {
            get
            {
                // This getter applies the same checks and builds the same begin-to-end text as
                // starttime, so both columns show the whole range.
                var start = this[Prilarix.Data.V3.BaiduFeed.Plan.Starttime];
                var endn = this[Prilarix.Data.V3.BaiduFeed.Plan.Endtime];
                if (start == null || endn == null || endn.ToString() == "")
                    return lNINIlSmf7LG63EwkN.vXBmJkfBkuGwkcIqAj.m2PHFy83bwN(24082);
                var begin = MyConvert.ToDateTime(start);
                var end = MyConvert.ToDateTime(endn);
                return begin.ToString(lNINIlSmf7LG63EwkN.vXBmJkfBkuGwkcIqAj.m2PHFy83bwN(10986)) +
                       lNINIlSmf7LG63EwkN.vXBmJkfBkuGwkcIqAj.m2PHFy83bwN(13326) + end.ToString(lNINIlSmf7LG63EwkN.vXBmJkfBkuGwkcIqAj.m2PHFy83bwN(10986));
            }
        }

        public string openurl
        {
            get
            {
                var obj = this[Prilarix.Data.V3.BaiduFeed.Plan.Openurl];
                // Subject is converted by a direct cast to int. Only subject 3 gives a status:
                // Openurl is compared with the text for 1128, returning the text for 1134 on a
                // match, or the text for 10028 when it differs or is missing. Any other subject
                // gets the shared fallback.
                var subject = (int) this[Prilarix.Data.V3.BaiduFeed.Plan.Subject];
                if (subject == 3)
                {
                    if (obj.Value == null || obj.ToString() != lNINIlSmf7LG63EwkN.vXBmJkfBkuGwkcIqAj.m2PHFy83bwN(1128))
                        return lNINIlSmf7LG63EwkN.vXBmJkfBkuGwkcIqAj.m2PHFy83bwN(10028);
                    return lNINIlSmf7LG63EwkN.vXBmJkfBkuGwkcIqAj.m2PHFy83bwN(1134);
                }

                return lNINIlSmf7LG63EwkN.vXBmJkfBkuGwkcIqAj.m2PHFy83bwN(3486);
            }
        }

        #region PLANREPORT_EXTRA_FIELD

        /// <summary>
        /// These report columns read the convert-statistics table. Counts go through
        /// DisplayHelper.Long, costs and per-unit prices through DisplayHelper.Double, and ratios
        /// through DisplayHelper.DoublePercent.
        /// </summary>
        public string conv => DisplayHelper.Long(this[PlanReportConvertStatis.Conv]
        );

        public string convcost => DisplayHelper.Double(this[PlanReportConvertStatis.ConvCost]);

        /// <summary>
        /// The conversion ratio is a percentage column, so it goes through DoublePercent rather
        /// than Double.
        /// </summary>
        public string convratio => DisplayHelper.DoublePercent(this[PlanReportConvertStatis.ConvRatio]);

        public string display => DisplayHelper.Long(this[PlanReportConvertStatis.Display]);

        public string click => DisplayHelper.Long(this[PlanReportConvertStatis.Click]);

        public string cost => DisplayHelper.Double(this[PlanReportConvertStatis.Cost]);

        /// <summary>
        /// CPC and CPM are per-unit prices, so they use the same Double formatting as cost.
        /// </summary>
        public string cpc => DisplayHelper.Double(this[PlanReportConvertStatis.CPC]);

        public string cpm => DisplayHelper.Double(this[PlanReportConvertStatis.CPM]);

        /// <summary>
        /// CTR is the second percentage column here and is formatted like convratio.
        /// </summary>
        public string ctr => DisplayHelper.DoublePercent(this[PlanReportConvertStatis.CTR]);

        public string aggrformsubmitsuccess => DisplayHelper.Long(this[PlanReportConvertStatis.AggrFormSubmitSuccess]);

        public string aggrordersubmitsuccess => DisplayHelper.Long(this[PlanReportConvertStatis.AggrOrderSubmitSuccess]);

        public string ordersubmitcost => DisplayHelper.Double(this[PlanReportConvertStatis.OrderSubmitCost]);

        public string aggreffectiveconsults => DisplayHelper.Long(this[PlanReportConvertStatis.AggrEffectiveConsults]);

        public string highqualityconsults => DisplayHelper.Long(this[PlanReportConvertStatis.HighqualityConsults]);

        public string aggrformclicksuccess => DisplayHelper.Long(this[PlanReportConvertStatis.AggrFormClickSuccess]);

        public string aggrreverseclicks => DisplayHelper.Long(this[PlanReportConvertStatis.AggrReverseClicks]);

        public string aggrconcultclicks => DisplayHelper.Long(this[PlanReportConvertStatis.AggrConcultClicks]);

        public string aggrphoneclicks => DisplayHelper.Long(this[PlanReportConvertStatis.AggrPhoneClicks]);

        public string activeconversions => DisplayHelper.Long(this[PlanReportConvertStatis.ActiveConversions]);

        public string activecost => DisplayHelper.Double(this[PlanReportConvertStatis.ActiveCost]);

        public string appregisterconversions
            => DisplayHelper.Long(this[PlanReportConvertStatis.AppRegisterConversions]);

        public string appregistercost => DisplayHelper.Double(this[PlanReportConvertStatis.AppRegisterCost]);

        public string apppayconversions => DisplayHelper.Long(this[PlanReportConvertStatis.AppPayConversions]);

        public string apppaycost => DisplayHelper.Double(this[PlanReportConvertStatis.AppPayCost]);

        public string aggrpageviews => DisplayHelper.Long(this[PlanReportConvertStatis.AggrPageViews]);

        public string aggrtongjiconversions => DisplayHelper.Long(this[PlanReportConvertStatis.AggrTongJiConversions]);

        public string effectiveclient => DisplayHelper.Long(this[PlanReportConvertStatis.EffectiveClient]);

        public string effectiveclientcost => DisplayHelper.Double(this[PlanReportConvertStatis.EffectiveClientCost]);

        public string weixincopyconversions
            => DisplayHelper.Long(this[PlanReportConvertStatis.WeiXinCopyConversions]);

        public string weixincopyconversionscost
            => DisplayHelper.Double(this[PlanReportConvertStatis.WeiXinCopyConversionsCost]);

        /// <summary>
        /// This is the last column drawn from PlanReportConvertStatis.
        /// </summary>
        public string ecbuy => DisplayHelper.Long(this[PlanReportConvertStatis.EcBuy]);

        /// <summary>
        /// From here on, the columns come from the PlanReport table. The count-or-amount split is
        /// unchanged: each Long count is paired with a Double cost.
        /// </summary>
        public string ecbuycost => DisplayHelper.Double(this[PlanReport.EcBuyCost]);

        public string ecshoppingcart => DisplayHelper.Long(this[PlanReport.EcShoppingCart]);

        public string ecshoppingcartcost => DisplayHelper.Double(this[PlanReport.EcShoppingCartCost]);

        public string ecfavorite => DisplayHelper.Long(this[PlanReport.EcFavorite]);

        public string ecfavoritecost => DisplayHelper.Double(this[PlanReport.EcFavoriteCost]);

        public string ecpagearrival => DisplayHelper.Long(this[PlanReport.EcPageArrival]);

        public string ecpagearrivalcost => DisplayHelper.Double(this[PlanReport.EcPageArrivalCost]);

        /// <summary>
        /// Reserve download conversions have no matching cost column among the ones defined here.
        /// </summary>
        public string reservedownloadconversions => DisplayHelper.Long(this[PlanReport.ReserveDownloadConversions]);


        public string ecpaidsuccess => DisplayHelper.Long(this[PlanReport.EcPaidSuccess]);

        public string ecpaidsuccesscost => DisplayHelper.Double(this[PlanReport.EcPaidSuccessCost]);

        public string phonedialupconversions => DisplayHelper.Long(this[PlanReport.PhoneDialUpConversions]);

        public string phonedialupconversionscost => DisplayHelper.Double(this[PlanReport.PhoneDialUpConversionsCost]);

        public string retentions => DisplayHelper.Long(this[PlanReport.Retentions]);

        public string retentionscost => DisplayHelper.Double(this[PlanReport.RetentionsCost]);

        public string keybehavior => DisplayHelper.Long(this[PlanReport.KeyBehavior]);

        public string keybehaviorcost => DisplayHelper.Double(this[PlanReport.KeyBehaviorCost]);

        /// <summary>
        /// The order submit count pairs with deepordersubmitcost, while ordersubmitcost above reads
        /// a different column from the convert-statistics table.
        /// </summary>
        public string ordersubmit => DisplayHelper.Long(this[PlanReport.OrderSubmit]);

        public string deepordersubmitcost => DisplayHelper.Double(this[PlanReport.DeepOrderSubmitCost]);


        /// <summary>
        /// The mini program metrics follow the same pairing of a Long count with a Double cost.
        /// </summary>
        public string aggrminiprogramformsubmit => DisplayHelper.Long(this[PlanReport.AggrMiniProgramFormSubmit]);

        public string aggrminiprogramformsubmitcost =>
            DisplayHelper.Double(this[PlanReport.AggrMiniProgramFormSubmitCost]);

        public string mpordersuccess => DisplayHelper.Long(this[PlanReport.MpOrderSuccess]);

        public string mpordersuccesscost => DisplayHelper.Double(this[PlanReport.MpOrderSuccessCost]);

        public string mpcallbuttonclicks => DisplayHelper.Long(this[PlanReport.MpCallButtonClicks]);

        public string mpcallbuttonclickscost => DisplayHelper.Double(this[PlanReport.MpCallButtonClicksCost]);

        public string mpeffectiveconsults => DisplayHelper.Long(this[PlanReport.MpEffectiveConsults]);

        public string mpeffectiveconsultscost => DisplayHelper.Double(this[PlanReport.MpEffectiveConsultsCost]);

        public string mpthreeconsults => DisplayHelper.Long(this[PlanReport.MpThreeConsults]);

        public string mpthreeconsultscost => DisplayHelper.Double(this[PlanReport.MpThreeConsultsCost]);

        public string advisorycluecount => DisplayHelper.Long(this[PlanReport.AdvisoryClueCount]);

        public string advisorycluecountcost => DisplayHelper.Double(this[PlanReport.AdvisoryClueCountCost]);

        public string deeppagevisitconversions => DisplayHelper.Long(this[PlanReport.DeepPageVisitConversions]);

        /// <summary>
        /// Like the other report columns, this passes the raw cell straight to DisplayHelper, so
        /// how an empty cell is shown depends on that helper.
        /// </summary>
        public string deeppagevisitconversionscost => DisplayHelper.Double(this[PlanReport.DeepPageVisitConversionsCost]);
        
        #endregion
    }
}
