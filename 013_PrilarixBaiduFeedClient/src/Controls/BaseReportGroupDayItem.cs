/*
 * Adapts one row of a per-day ad group report into read-only string properties that a grid can
 * bind to. Each property reads a value on demand, from the indexer inherited from ExGridDataItem
 * (keyed by columns of the Account, PlanList, GroupList, GroupReportConvert and GroupReport
 * tables), from the base Key array, or from DBIndex. The class stores no state of its own. Numbers
 * are formatted through DisplayHelper: counts use Long, amounts use Double and ratios use
 * DoublePercent.
 */
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3.Baidufeed;
using Prilarix.Data.V3.Baidufeed;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Prilarix.Baidu.Feed.Client.Controls
{
	// Inside the namespace so that the table properties win over the table types.
	using static Prilarix.Data.V3.BaiduFeed;
    /// <summary>
    /// Every property getter recomputes its value on each read, so it reflects whatever the base
    /// item holds at that moment. The lowercase property names are the names the grid binds to.
    /// </summary>
    public class BaseReportGroupDayItem : Prilarix.ExControl.ExGridDataItem
    {
        /// <summary>
        /// 获取Key
        /// </summary>
        /// <returns></returns>
        public override string GetKey()
        {
            // The string casts throw InvalidCastException if Key[1] or Key[2] holds a non-null
            // value that is not a string.
            return this.platid.ToString() + "_" + this.accountid + "_" + (string)base.Key[1] + "_" + (string)base.Key[2];
        }

        /// <summary>
        /// Comes from DBIndex rather than from a report column, and supplies the first part of the
        /// key built by GetKey.
        /// </summary>
        public int platid
        {
            get
            {
                return this.DBIndex.Plat;
            }
        }

        /// <summary>
        /// Comes from DBIndex.ID, and supplies the second part of the key built by GetKey.
        /// </summary>
        public long accountid
        {
            get
            {
                return this.DBIndex.ID;
            }
        }

        public string accountname
        {
            get
            {
                // The cast requires the stored value to be a string or null. A non-string value
                // throws InvalidCastException.
                var v = (string)this[Prilarix.Data.V3.BaiduFeed.Account.AccountName];
                // A missing name becomes an empty string, so the cell shows blank rather than
                // null.
                if (v != null) return v.ToString();else return "";
            }
        }

        /// <summary>
        /// Always returns the fixed text "全部". Nothing in this row varies by device.
        /// </summary>
        public string device
        {
            get
            {
                return "全部";
            }
        }

        public string day
        {
            get
            {
                // Unboxes Key[1] as an int, which throws if it holds another type. It turns that
                // day number into a DateTime with DateTimeHelper, then formats it as a four-digit
                // year, two-digit month and two-digit day separated by hyphens.
                return DateTimeHelper.GetDateTimeByDay((int)base.Key[1]).ToString("yyyy-MM-dd");
            }
        }

        public long planid
        {
            get
            {
                // The plan id is stored as text in PlanList. MyConvert.ToLong receives 0L as the
                // value to use when the text cannot give a long.
                return MyConvert.ToLong((string)this[PlanList.PlanId],0L);
            }
        }

        public string planname
        {
            get
            {
                // Same null-to-empty rule as accountname, so an unmatched plan displays blank.
                var v = (string)this[PlanList.PlanName];
                if (v != null) return v.ToString();else return "";
            }
        }

        public long groupid
        {
            get
            {
                // The group id comes from Key[2], the same part GetKey uses, not from a GroupList
                // column. The text is parsed with 0L as the fallback.
                return MyConvert.ToLong((string)this.Key[2], 0L);
            }
        }

        public string groupname
        {
            get
            {
                // The cast requires a string or null. Null becomes an empty string.
                var v = (string)this[GroupList.GroupName];
                if (v != null) return v.ToString();else return "";
            }
        }


        /// <summary>
        /// The three conversion properties read the GroupReportConvert table. Every metric property
        /// after them reads GroupReport.
        /// </summary>
        public string conv
        {
            get
            {
                // Casting to long? means the stored value must be a boxed long or null. Null is
                // passed to DisplayHelper.Long, which decides the text shown for it.
                return DisplayHelper.Long((long?)this[GroupReportConvert.Conv]);
            }
        }

        public string convcost
        {
            get
            {
                // The value must be a boxed double or null, and a boxed value of any other numeric
                // type throws InvalidCastException. DisplayHelper.Double turns it into display
                // text.
                return DisplayHelper.Double((double?)this[GroupReportConvert.ConvCost]);
            }
        }

        public string convratio
        {
            get
            {
                // Ratios go through DoublePercent rather than Double, so they are shown as a
                // percentage.
                return DisplayHelper.DoublePercent((double?)this[GroupReportConvert.ConvRatio]);
            }
        }

        public string display
        {
            get
            {
                // Impression count from GroupReport. Like every count property below, it is read
                // as long? and formatted by DisplayHelper.Long.
                return DisplayHelper.Long((long?)this[GroupReport.Display]);
            }
        }

        public string click
        {
            get
            {
                return DisplayHelper.Long((long?)this[GroupReport.Click]);
            }
        }

        public string cost
        {
            get
            {
                // Spend amount, read as double? and formatted by DisplayHelper.Double, as every
                // cost property below is.
                return DisplayHelper.Double((double?)this[GroupReport.Cost]);
            }
        }

        public string cpc
        {
            get
            {
                // Per-click cost is read directly from its own CPC column, not computed from cost
                // and click here.
                return DisplayHelper.Double((double?)this[GroupReport.CPC]);
            }
        }

        public string cpm
        {
            get
            {
                // CPM is also read from its own column rather than derived from cost and display.
                return DisplayHelper.Double((double?)this[GroupReport.CPM]);
            }
        }

        public string ctr
        {
            get
            {
                // Click-through rate is read from the CTR column and shown as a percentage through
                // DoublePercent.
                return DisplayHelper.DoublePercent((double?)this[GroupReport.CTR]);
            }
        }

        public string aggrformsubmitsuccess
        {
            get
            {
                return DisplayHelper.Long((long?)this[GroupReport.AggrFormSubmitSuccess]);
            }
        }

        public string aggrordersubmitsuccess
        {
            get
            {
                return DisplayHelper.Long((long?)this[GroupReport.AggrOrderSubmitSuccess]);
            }
        }

        public string ordersubmitcost
        {
            get
            {
                // Reads the OrderSubmitCost column. deepordersubmitcost further down reads a
                // different column, DeepOrderSubmitCost.
                return DisplayHelper.Double((double?)this[GroupReport.OrderSubmitCost]);
            }
        }

        public string aggreffectiveconsults
        {
            get
            {
                return DisplayHelper.Long((long?)this[GroupReport.AggrEffectiveConsults]);
            }
        }

        public string highqualityconsults
        {
            get
            {
                return DisplayHelper.Long((long?)this[GroupReport.HighqualityConsults]);
            }
        }

        public string aggrformclicksuccess
        {
            get
            {
                return DisplayHelper.Long((long?)this[GroupReport.AggrFormClickSuccess]);
            }
        }

        public string aggrreverseclicks
        {
            get
            {
                return DisplayHelper.Long((long?)this[GroupReport.AggrReverseClicks]);
            }
        }

        public string aggrconcultclicks
        {
            get
            {
                // Reads the AggrConcultClicks column under that exact spelling.
                return DisplayHelper.Long((long?)this[GroupReport.AggrConcultClicks]);
            }
        }

        public string aggrphoneclicks
        {
            get
            {
                return DisplayHelper.Long((long?)this[GroupReport.AggrPhoneClicks]);
            }
        }

        public string activeconversions
        {
            get
            {
                // From here on, most count properties are followed by a matching cost property
                // that reads the column with the same stem plus "Cost".
                return DisplayHelper.Long((long?)this[GroupReport.ActiveConversions]);
            }
        }

        public string activecost
        {
            get
            {
                return DisplayHelper.Double((double?)this[GroupReport.ActiveCost]);
            }
        }

        public string appregisterconversions
        {
            get
            {
                return DisplayHelper.Long((long?)this[GroupReport.AppRegisterConversions]);
            }
        }

        public string appregistercost
        {
            get
            {
                return DisplayHelper.Double((double?)this[GroupReport.AppRegisterCost]);
            }
        }

        public string apppayconversions
        {
            get
            {
                return DisplayHelper.Long((long?)this[GroupReport.AppPayConversions]);
            }
        }

        public string apppaycost
        {
            get
            {
                return DisplayHelper.Double((double?)this[GroupReport.AppPayCost]);
            }
        }

        public string aggrpageviews
        {
            get
            {
                return DisplayHelper.Long((long?)this[GroupReport.AggrPageViews]);
            }
        }

        public string aggrtongjiconversions
        {
            get
            {
                // Count read from the AggrTongJiConversions column, formatted by
                // DisplayHelper.Long.
                return DisplayHelper.Long((long?)this[GroupReport.AggrTongJiConversions]);
            }
        }

        public string effectiveclient
        {
            get
            {
                return DisplayHelper.Long((long?)this[GroupReport.EffectiveClient]);
            }
        }

        public string effectiveclientcost
        {
            get
            {
                return DisplayHelper.Double((double?)this[GroupReport.EffectiveClientCost]);
            }
        }

        public string weixincopyconversions
        {
            get
            {
                return DisplayHelper.Long((long?)this[GroupReport.WeiXinCopyConversions]);
            }
        }

        public string weixincopyconversionscost
        {
            get
            {
                return DisplayHelper.Double((double?)this[GroupReport.WeiXinCopyConversionsCost]);
            }
        }

        public string ecbuy
        {
            get
            {
                // The Ec properties come in count and cost pairs: purchase, shopping cart,
                // favorite, page arrival and paid success.
                return DisplayHelper.Long((long?)this[GroupReport.EcBuy]);
            }
        }

        public string ecbuycost
        {
            get
            {
                return DisplayHelper.Double((double?)this[GroupReport.EcBuyCost]);
            }
        }

        public string ecshoppingcart
        {
            get
            {
                return DisplayHelper.Long((long?)this[GroupReport.EcShoppingCart]);
            }
        }

        public string ecshoppingcartcost
        {
            get
            {
                return DisplayHelper.Double((double?)this[GroupReport.EcShoppingCartCost]);
            }
        }

        public string ecfavorite
        {
            get
            {
                return DisplayHelper.Long((long?)this[GroupReport.EcFavorite]);
            }
        }

        public string ecfavoritecost
        {
            get
            {
                return DisplayHelper.Double((double?)this[GroupReport.EcFavoriteCost]);
            }
        }

        public string ecpagearrival
        {
            get
            {
                return DisplayHelper.Long((long?)this[GroupReport.EcPageArrival]);
            }
        }

        public string ecpagearrivalcost
        {
            get
            {
                return DisplayHelper.Double((double?)this[GroupReport.EcPageArrivalCost]);
            }
        }

        public string reservedownloadconversions
        {
            get
            {
                // Unlike its neighbours, this count has no matching cost property in this class.
                return DisplayHelper.Long((long?)this[GroupReport.ReserveDownloadConversions]);
            }
        }

        public string ecpaidsuccess
        {
            get
            {
                return DisplayHelper.Long((long?)this[GroupReport.EcPaidSuccess]);
            }
        }

        public string ecpaidsuccesscost
        {
            get
            {
                return DisplayHelper.Double((double?)this[GroupReport.EcPaidSuccessCost]);
            }
        }

        public string phonedialupconversions
        {
            get
            {
                return DisplayHelper.Long((long?)this[GroupReport.PhoneDialUpConversions]);
            }
        }

        public string phonedialupconversionscost
        {
            get
            {
                return DisplayHelper.Double((double?)this[GroupReport.PhoneDialUpConversionsCost]);
            }
        }

        public string retentions
        {
            get
            {
                return DisplayHelper.Long((long?)this[GroupReport.Retentions]);
            }
        }

        public string retentionscost
        {
            get
            {
                return DisplayHelper.Double((double?)this[GroupReport.RetentionsCost]);
            }
        }

        public string keybehavior
        {
            get
            {
                // Count read from KeyBehavior, paired with keybehaviorcost below.
                return DisplayHelper.Long((long?)this[GroupReport.KeyBehavior]);
            }
        }

        public string keybehaviorcost
        {
            get
            {
                return DisplayHelper.Double((double?)this[GroupReport.KeyBehaviorCost]);
            }
        }

        public string ordersubmit
        {
            get
            {
                // Reads the OrderSubmit column, separate from aggrordersubmitsuccess, which reads
                // AggrOrderSubmitSuccess.
                return DisplayHelper.Long((long?)this[GroupReport.OrderSubmit]);
            }
        }

        public string deepordersubmitcost
        {
            get
            {
                // Reads the DeepOrderSubmitCost column, not OrderSubmitCost, which ordersubmitcost
                // above already exposes.
                return DisplayHelper.Double((double?)this[GroupReport.DeepOrderSubmitCost]);
            }
        }

        public string aggrminiprogramformsubmit
        {
            get
            {
                // The Mp and mini-program properties follow the same pattern: counts through Long
                // and costs through Double.
                return DisplayHelper.Long((long?)this[GroupReport.AggrMiniProgramFormSubmit]);
            }
        }

        public string aggrminiprogramformsubmitcost
        {
            get
            {
                return DisplayHelper.Double((double?)this[GroupReport.AggrMiniProgramFormSubmitCost]);
            }
        }

        public string mpordersuccess
        {
            get
            {
                return DisplayHelper.Long((long?)this[GroupReport.MpOrderSuccess]);
            }
        }

        public string mpordersuccesscost
        {
            get
            {
                return DisplayHelper.Double((double?)this[GroupReport.MpOrderSuccessCost]);
            }
        }

        public string mpcallbuttonclicks
        {
            get
            {
                return DisplayHelper.Long((long?)this[GroupReport.MpCallButtonClicks]);
            }
        }

        public string mpcallbuttonclickscost
        {
            get
            {
                return DisplayHelper.Double((double?)this[GroupReport.MpCallButtonClicksCost]);
            }
        }

        public string mpeffectiveconsults
        {
            get
            {
                return DisplayHelper.Long((long?)this[GroupReport.MpEffectiveConsults]);
            }
        }

        public string mpeffectiveconsultscost
        {
            get
            {
                return DisplayHelper.Double((double?)this[GroupReport.MpEffectiveConsultsCost]);
            }
        }

        public string mpthreeconsults
        {
            get
            {
                return DisplayHelper.Long((long?)this[GroupReport.MpThreeConsults]);
            }
        }

        public string mpthreeconsultscost
        {
            get
            {
                return DisplayHelper.Double((double?)this[GroupReport.MpThreeConsultsCost]);
            }
        }

        public string advisorycluecount
        {
            get
            {
                // Count read from AdvisoryClueCount, paired with advisorycluecountcost below.
                return DisplayHelper.Long((long?)this[GroupReport.AdvisoryClueCount]);
            }
        }

        public string advisorycluecountcost
        {
            get
            {
                return DisplayHelper.Double((double?)this[GroupReport.AdvisoryClueCountCost]);
            }
        }

        public string deeppagevisitconversions
        {
            get
            {
                return DisplayHelper.Long((long?)this[GroupReport.DeepPageVisitConversions]);
            }
        }

        public string deeppagevisitconversionscost
        {
            get
            {
                // Last cost property. As with every double-based getter, a stored value that is
                // not a boxed double or null throws when read.
                return DisplayHelper.Double((double?)this[GroupReport.DeepPageVisitConversionsCost]);
            }
        }
    }
}
