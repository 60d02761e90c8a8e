/*
 * Wraps one row of a plan-level report as a grid item and turns its raw column values into display
 * strings. Platform and account come from DBIndex, and the plan comes from the first key value;
 * GetKey joins these three into one string. The plan and account names are read through base[...]
 * and fall back to a fixed string from m2PHFy83bwN when absent. Each metric reads one
 * BaiduFeed.PlanReportConvertStatis column through this[...] and formats it with DisplayHelper:
 * Long for counts, Double for the cost, CPC and CPM columns, and DoublePercent for the two ratio
 * columns. The device and day values ignore the row: one is a fixed string and the other asks
 * BaseReport_PlanStatic for the report date text.
 */
using System;

using Prilarix.Control;
using Prilarix.ExControl;

using Prilarix.Data.V3;
using static lNINIlSmf7LG63EwkN.vXBmJkfBkuGwkcIqAj;

namespace Prilarix.Baidu.Feed.Client.Controls
{
    /// <summary>
    /// Holds no fields of its own, so every getter reads from the item's key, indexers or DBIndex
    /// each time it is called and nothing is cached between calls.
    /// </summary>
    public class BaseReportPlanStaticItem : ExGridDataItem
    {
        /// <summary>
        /// Concatenates platid, accountid and the first key value, putting the string returned by
        /// m2PHFy83bwN(10214) between each pair. With platid 3, accountid 42, key 7 and joining
        /// string S, the result is "3" + S + "42" + S + "7". Convert.ToString returns an empty
        /// string for a null object, so a null key gives a key ending in S instead of throwing the
        /// way planid would.
        /// </summary>
        public override string GetKey()
        {
            return this.platid.ToString() + m2PHFy83bwN(10214) + this.accountid.ToString() + m2PHFy83bwN(10214) + System.Convert.ToString((object)base.Key[0]);
        }
        /// <summary>
        /// Read from DBIndex rather than from the row's columns, so all items that see the same
        /// DBIndex share this value and the account id below.
        /// </summary>
        public int platid
        {
            get { return DBIndex.Plat; }
        }
        public long accountid
        {
            get { return DBIndex.ID; }
        }
        /// <summary>
        /// Unboxes Key[0] directly, so it must hold a boxed long. A null key throws
        /// NullReferenceException, and a boxed int or any other type throws InvalidCastException,
        /// even though GetKey accepts the same value.
        /// </summary>
        public long planid
        {
            get { return (long)base.Key[0]; }
        }
        /// <summary>
        /// The string cast throws InvalidCastException if the column holds a non-string value. A
        /// null value falls back to m2PHFy83bwN(3486). ToString on a string returns that same
        /// string, so the non-null branch returns val unchanged.
        /// </summary>
        public string planname
        {
            get
            {
                string val = (string)base[BaiduFeed.PlanList.PlanName];
                if (val != null)
                    return val.ToString();
                return m2PHFy83bwN(3486);
            }
        }
        /// <summary>
        /// Follows the same cast-and-fallback rule as planname and uses the same fallback string,
        /// so a missing plan name and a missing account name look the same in the grid.
        /// </summary>
        public string accountname
        {
            get
            {
                string val = (string)base[BaiduFeed.Account.AccountName];
                if (val != null)
                    return val.ToString();
                return m2PHFy83bwN(3486);
            }
        }
        /// <summary>
        /// Returns the same string for every row; nothing in the row data affects it.
        /// </summary>
        public string device
        {
            get
            {

                return m2PHFy83bwN(14642);
            }
        }
        /// <summary>
        /// Comes from a static call on BaseReport_PlanStatic rather than from this row, so every
        /// item shows the same date text as long as that call returns the same value.
        /// </summary>
        public string day
        {
            get
            {
                string str =  BaseReport_PlanStatic.ReportDateText();
                return str;
            }
        }

        /// <summary>
        /// The (long?) cast accepts only a boxed long or null; a boxed int, decimal or other type
        /// throws InvalidCastException, so the column must be stored as long. Null is passed on to
        /// DisplayHelper.Long, which decides how an empty value is shown.
        /// </summary>
        public string conv
        {
            get
            {
                return DisplayHelper.Long((long?)this[BaiduFeed.PlanReportConvertStatis.Conv]);
            }
        }

        /// <summary>
        /// The (double?) cast needs a boxed double or null; a boxed float or decimal throws
        /// InvalidCastException, even though a direct conversion between those numeric types would
        /// succeed.
        /// </summary>
        public string convcost
        {
            get
            {
                return DisplayHelper.Double((double?)this[BaiduFeed.PlanReportConvertStatis.ConvCost]);
            }
        }

        /// <summary>
        /// Uses DoublePercent instead of Double, and only this column and ctr do so. Any scaling or
        /// suffix is applied inside DisplayHelper, so the stored value has to match what
        /// DoublePercent expects.
        /// </summary>
        public string convratio
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[BaiduFeed.PlanReportConvertStatis.ConvRatio]);
            }
        }

        public string display
        {
            get
            {
                return DisplayHelper.Long((long?)this[BaiduFeed.PlanReportConvertStatis.Display]);
            }
        }

        public string click
        {
            get
            {
                return DisplayHelper.Long((long?)this[BaiduFeed.PlanReportConvertStatis.Click]);
            }
        }

        public string cost
        {
            get
            {
                return DisplayHelper.Double((double?)this[BaiduFeed.PlanReportConvertStatis.Cost]);
            }
        }

        public string cpc
        {
            get
            {
                return DisplayHelper.Double((double?)this[BaiduFeed.PlanReportConvertStatis.CPC]);
            }
        }

        public string cpm
        {
            get
            {
                return DisplayHelper.Double((double?)this[BaiduFeed.PlanReportConvertStatis.CPM]);
            }
        }

        /// <summary>
        /// This is the second ratio column that goes through DoublePercent; cpc and cpm above it
        /// are plain Double values.
        /// </summary>
        public string ctr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[BaiduFeed.PlanReportConvertStatis.CTR]);
            }
        }

        /// <summary>
        /// From here on, each count property uses the Long helper and each cost property uses the
        /// Double helper, and the choice has to match the type stored in the column or the cast
        /// throws.
        /// </summary>
        public string aggrformsubmitsuccess
        {
            get
            {
                return DisplayHelper.Long((long?)this[BaiduFeed.PlanReportConvertStatis.AggrFormSubmitSuccess]);
            }
        }

        public string aggrordersubmitsuccess
        {
            get
            {
                return DisplayHelper.Long((long?)this[BaiduFeed.PlanReportConvertStatis.AggrOrderSubmitSuccess]);
            }
        }

        /// <summary>
        /// Reads OrderSubmitCost, which is a different column from DeepOrderSubmitCost further
        /// down, even though both sit near the order-submit counts.
        /// </summary>
        public string ordersubmitcost
        {
            get
            {
                return DisplayHelper.Double((double?)this[BaiduFeed.PlanReportConvertStatis.OrderSubmitCost]);
            }
        }

        public string aggreffectiveconsults
        {
            get
            {
                return DisplayHelper.Long((long?)this[BaiduFeed.PlanReportConvertStatis.AggrEffectiveConsults]);
            }
        }

        public string highqualityconsults
        {
            get
            {
                return DisplayHelper.Long((long?)this[BaiduFeed.PlanReportConvertStatis.HighqualityConsults]);
            }
        }

        public string aggrformclicksuccess
        {
            get
            {
                return DisplayHelper.Long((long?)this[BaiduFeed.PlanReportConvertStatis.AggrFormClickSuccess]);
            }
        }

        public string aggrreverseclicks
        {
            get
            {
                return DisplayHelper.Long((long?)this[BaiduFeed.PlanReportConvertStatis.AggrReverseClicks]);
            }
        }

        public string aggrconcultclicks
        {
            get
            {
                return DisplayHelper.Long((long?)this[BaiduFeed.PlanReportConvertStatis.AggrConcultClicks]);
            }
        }

        public string aggrphoneclicks
        {
            get
            {
                return DisplayHelper.Long((long?)this[BaiduFeed.PlanReportConvertStatis.AggrPhoneClicks]);
            }
        }

        /// <summary>
        /// Count and cost columns come in adjacent pairs from here onward, but each getter reads
        /// its own column on its own; none of them derives a cost from a count.
        /// </summary>
        public string activeconversions
        {
            get
            {
                return DisplayHelper.Long((long?)this[BaiduFeed.PlanReportConvertStatis.ActiveConversions]);
            }
        }

        public string activecost
        {
            get
            {
                return DisplayHelper.Double((double?)this[BaiduFeed.PlanReportConvertStatis.ActiveCost]);
            }
        }

        public string appregisterconversions
        {
            get
            {
                return DisplayHelper.Long((long?)this[BaiduFeed.PlanReportConvertStatis.AppRegisterConversions]);
            }
        }

        public string appregistercost
        {
            get
            {
                return DisplayHelper.Double((double?)this[BaiduFeed.PlanReportConvertStatis.AppRegisterCost]);
            }
        }

        public string apppayconversions
        {
            get
            {
                return DisplayHelper.Long((long?)this[BaiduFeed.PlanReportConvertStatis.AppPayConversions]);
            }
        }

        public string apppaycost
        {
            get
            {
                return DisplayHelper.Double((double?)this[BaiduFeed.PlanReportConvertStatis.AppPayCost]);
            }
        }

        public string aggrpageviews
        {
            get
            {
                return DisplayHelper.Long((long?)this[BaiduFeed.PlanReportConvertStatis.AggrPageViews]);
            }
        }

        public string aggrtongjiconversions
        {
            get
            {
                return DisplayHelper.Long((long?)this[BaiduFeed.PlanReportConvertStatis.AggrTongJiConversions]);
            }
        }

        public string effectiveclient
        {
            get
            {
                return DisplayHelper.Long((long?)this[BaiduFeed.PlanReportConvertStatis.EffectiveClient]);
            }
        }

        public string effectiveclientcost
        {
            get
            {
                return DisplayHelper.Double((double?)this[BaiduFeed.PlanReportConvertStatis.EffectiveClientCost]);
            }
        }

        public string weixincopyconversions
        {
            get
            {
                return DisplayHelper.Long((long?)this[BaiduFeed.PlanReportConvertStatis.WeiXinCopyConversions]);
            }
        }

        /// <summary>
        /// The name keeps the Conversions word before the cost suffix, matching the
        /// WeiXinCopyConversionsCost member it reads.
        /// </summary>
        public string weixincopyconversionscost
        {
            get
            {
                return DisplayHelper.Double((double?)this[BaiduFeed.PlanReportConvertStatis.WeiXinCopyConversionsCost]);
            }
        }

        public string ecbuy
        {
            get
            {
                return DisplayHelper.Long((long?)this[BaiduFeed.PlanReportConvertStatis.EcBuy]);
            }
        }

        public string ecbuycost
        {
            get
            {
                return DisplayHelper.Double((double?)this[BaiduFeed.PlanReportConvertStatis.EcBuyCost]);
            }
        }

        public string ecshoppingcart
        {
            get
            {
                return DisplayHelper.Long((long?)this[BaiduFeed.PlanReportConvertStatis.EcShoppingCart]);
            }
        }

        public string ecshoppingcartcost
        {
            get
            {
                return DisplayHelper.Double((double?)this[BaiduFeed.PlanReportConvertStatis.EcShoppingCartCost]);
            }
        }

        public string ecfavorite
        {
            get
            {
                return DisplayHelper.Long((long?)this[BaiduFeed.PlanReportConvertStatis.EcFavorite]);
            }
        }

        public string ecfavoritecost
        {
            get
            {
                return DisplayHelper.Double((double?)this[BaiduFeed.PlanReportConvertStatis.EcFavoriteCost]);
            }
        }

        public string ecpagearrival
        {
            get
            {
                return DisplayHelper.Long((long?)this[BaiduFeed.PlanReportConvertStatis.EcPageArrival]);
            }
        }

        public string ecpagearrivalcost
        {
            get
            {
                return DisplayHelper.Double((double?)this[BaiduFeed.PlanReportConvertStatis.EcPageArrivalCost]);
            }
        }

        /// <summary>
        /// Unlike its neighbours, this count has no matching cost property in this class.
        /// </summary>
        public string reservedownloadconversions
        {
            get
            {
                return DisplayHelper.Long((long?)this[BaiduFeed.PlanReportConvertStatis.ReserveDownloadConversions]);
            }
        }

        public string ecpaidsuccess
        {
            get
            {
                return DisplayHelper.Long((long?)this[BaiduFeed.PlanReportConvertStatis.EcPaidSuccess]);
            }
        }

        public string ecpaidsuccesscost
        {
            get
            {
                return DisplayHelper.Double((double?)this[BaiduFeed.PlanReportConvertStatis.EcPaidSuccessCost]);
            }
        }

        public string phonedialupconversions
        {
            get
            {
                return DisplayHelper.Long((long?)this[BaiduFeed.PlanReportConvertStatis.PhoneDialUpConversions]);
            }
        }

        public string phonedialupconversionscost
        {
            get
            {
                return DisplayHelper.Double((double?)this[BaiduFeed.PlanReportConvertStatis.PhoneDialUpConversionsCost]);
            }
        }

        public string retentions
        {
            get
            {
                return DisplayHelper.Long((long?)this[BaiduFeed.PlanReportConvertStatis.Retentions]);
            }
        }

        public string retentionscost
        {
            get
            {
                return DisplayHelper.Double((double?)this[BaiduFeed.PlanReportConvertStatis.RetentionsCost]);
            }
        }

        public string keybehavior
        {
            get
            {
                return DisplayHelper.Long((long?)this[BaiduFeed.PlanReportConvertStatis.KeyBehavior]);
            }
        }

        public string keybehaviorcost
        {
            get
            {
                return DisplayHelper.Double((double?)this[BaiduFeed.PlanReportConvertStatis.KeyBehaviorCost]);
            }
        }

        public string ordersubmit
        {
            get
            {
                return DisplayHelper.Long((long?)this[BaiduFeed.PlanReportConvertStatis.OrderSubmit]);
            }
        }

        /// <summary>
        /// Pairs by position with ordersubmit above but reads DeepOrderSubmitCost, not
        /// OrderSubmitCost, which ordersubmitcost already shows.
        /// </summary>
        public string deepordersubmitcost
        {
            get
            {
                return DisplayHelper.Double((double?)this[BaiduFeed.PlanReportConvertStatis.DeepOrderSubmitCost]);
            }
        }

        public string aggrminiprogramformsubmit
        {
            get
            {
                return DisplayHelper.Long((long?)this[BaiduFeed.PlanReportConvertStatis.AggrMiniProgramFormSubmit]);
            }
        }

        public string aggrminiprogramformsubmitcost
        {
            get
            {
                return DisplayHelper.Double((double?)this[BaiduFeed.PlanReportConvertStatis.AggrMiniProgramFormSubmitCost]);
            }
        }

        public string mpordersuccess
        {
            get
            {
                return DisplayHelper.Long((long?)this[BaiduFeed.PlanReportConvertStatis.MpOrderSuccess]);
            }
        }

        public string mpordersuccesscost
        {
            get
            {
                return DisplayHelper.Double((double?)this[BaiduFeed.PlanReportConvertStatis.MpOrderSuccessCost]);
            }
        }

        public string mpcallbuttonclicks
        {
            get
            {
                return DisplayHelper.Long((long?)this[BaiduFeed.PlanReportConvertStatis.MpCallButtonClicks]);
            }
        }

        public string mpcallbuttonclickscost
        {
            get
            {
                return DisplayHelper.Double((double?)this[BaiduFeed.PlanReportConvertStatis.MpCallButtonClicksCost]);
            }
        }

        public string mpeffectiveconsults
        {
            get
            {
                return DisplayHelper.Long((long?)this[BaiduFeed.PlanReportConvertStatis.MpEffectiveConsults]);
            }
        }

        public string mpeffectiveconsultscost
        {
            get
            {
                return DisplayHelper.Double((double?)this[BaiduFeed.PlanReportConvertStatis.MpEffectiveConsultsCost]);
            }
        }

        public string mpthreeconsults
        {
            get
            {
                return DisplayHelper.Long((long?)this[BaiduFeed.PlanReportConvertStatis.MpThreeConsults]);
            }
        }

        public string mpthreeconsultscost
        {
            get
            {
                return DisplayHelper.Double((double?)this[BaiduFeed.PlanReportConvertStatis.MpThreeConsultsCost]);
            }
        }

        public string advisorycluecount
        {
            get
            {
                return DisplayHelper.Long((long?)this[BaiduFeed.PlanReportConvertStatis.AdvisoryClueCount]);
            }
        }

        public string advisorycluecountcost
        {
            get
            {
                return DisplayHelper.Double((double?)this[BaiduFeed.PlanReportConvertStatis.AdvisoryClueCountCost]);
            }
        }

        public string deeppagevisitconversions
        {
            get
            {
                return DisplayHelper.Long((long?)this[BaiduFeed.PlanReportConvertStatis.DeepPageVisitConversions]);
            }
        }

        /// <summary>
        /// To add a column, write a new getter that reads the matching PlanReportConvertStatis
        /// member and uses the Long, Double or DoublePercent helper that fits its stored type; the
        /// getters share no state, so the order of the properties does not change any value.
        /// </summary>
        public string deeppagevisitconversionscost
        {
            get
            {
                return DisplayHelper.Double((double?)this[BaiduFeed.PlanReportConvertStatis.DeepPageVisitConversionsCost]);
            }
        }
    }
}
