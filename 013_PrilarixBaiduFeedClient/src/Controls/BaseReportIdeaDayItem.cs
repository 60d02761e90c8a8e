/*
 * Exposes one row of a daily per-creative report as display-ready strings for a grid. Identity
 * values come from the base item's DBIndex and Key array. Names come from account, plan, group and
 * creative columns. Each metric is read through the base indexer by a column descriptor, unboxed
 * to a nullable long or double, and passed to DisplayHelper for formatting. Each getter reads the
 * base data again on every call and caches nothing, so values reflect whatever the base item holds
 * at that moment.
 */
namespace Prilarix.Baidu.Feed.Client.Controls
{
    /// <summary>
    /// Key[1] must hold a boxed int day number and Key[2] a string creative id, since the day and
    /// ideaid getters cast them directly; any other boxed type throws InvalidCastException.
    /// </summary>
    public class BaseReportIdeaDayItem : Prilarix.ExControl.ExGridDataItem
    {
        #region 必须的属性

        /// <summary>
        /// Builds a colon-joined key of platform, account, day number and creative id, so rows that
        /// differ in any of the four never share a key. For example plat 1, account 123, Key[1] 100
        /// and Key[2] "678" give "1:123:100:678". Key[1] is appended as its raw number, not as the
        /// formatted date.
        /// </summary>
        public override string GetKey()
        {
            return platid.ToString() + ":" + accountid + ":" + base.Key[1] + ":" + base.Key[2];
        }

        /// <summary>
        /// Platform and account are read from DBIndex rather than Key, so GetKey combines values
        /// from both sources.
        /// </summary>
        public int platid { get { return DBIndex.Plat; } }

        public long accountid { get { return DBIndex.ID; } }

        public string accountname { get { return this[Prilarix.Data.V3.BaiduFeed.Account.AccountName].ToString() ?? ""; } }

        /// <summary>
        /// A constant label meaning all devices. The row is not split by device, so every item
        /// shows the same value here.
        /// </summary>
        public string device { get { return "全部"; } }

        /// <summary>
        /// Converts the stored day number to a DateTime through DateTimeHelper, then formats it as
        /// a four-digit year, two-digit month and two-digit day joined by hyphens.
        /// </summary>
        public string day { get { return Prilarix.Common.DateTimeHelper.GetDateTimeByDay((int)base.Key[1]).ToString("yyyy-MM-dd"); } }

        /// <summary>
        /// Parses the string creative id in Key[2] with MyConvert.ToLong, passing 0 as the fallback
        /// value; the cast to string throws if Key[2] holds another type.
        /// </summary>
        public long ideaid { get { return Prilarix.Common.MyConvert.ToLong((string)base.Key[2], 0L); } }

        public string title { get { return this[Prilarix.Data.V3.BaiduFeed.IdeaList.Title].ToString() ?? ""; } }

        /// <summary>
        /// Group and plan ids are unboxed straight to long, so their columns must hold a boxed
        /// long. A null value throws NullReferenceException and any other boxed type throws
        /// InvalidCastException.
        /// </summary>
        public long groupid { get { return (long)this[Prilarix.Data.V3.BaiduFeed.GroupList.GroupId]; } }

        public string groupname { get { return this[Prilarix.Data.V3.BaiduFeed.GroupList.GroupName].ToString() ?? ""; } }

        public long planid { get { return (long)this[Prilarix.Data.V3.BaiduFeed.PlanList.PlanId]; } }

        public string planname { get { return this[Prilarix.Data.V3.BaiduFeed.PlanList.PlanName].ToString() ?? ""; } }

        /// <summary>
        /// The three conversion getters read IdeaReportConvert descriptors while the other metrics
        /// use IdeaReport, so one item carries values from both report tables.
        /// </summary>
        public string conv { get { return Prilarix.Control.DisplayHelper.Long((long?)this[Data.V3.BaiduFeed.IdeaReportConvert.Conv]); } }

        public string convcost { get { return Prilarix.Control.DisplayHelper.Double((double?)this[Data.V3.BaiduFeed.IdeaReportConvert.ConvCost]); } }

        /// <summary>
        /// Ratios such as convratio and ctr go through DoublePercent instead of Double, so they
        /// display as percentages, unlike the plain cost values.
        /// </summary>
        public string convratio { get { return Prilarix.Control.DisplayHelper.DoublePercent((double?)this[Data.V3.BaiduFeed.IdeaReportConvert.ConvRatio]); } }

        /// <summary>
        /// Count metrics are cast to long? and money or rate metrics to double?. Casting object to
        /// a nullable type yields null for a null value, but a boxed value of another type, such as
        /// an int or a decimal, throws InvalidCastException. Column types must therefore match
        /// these casts exactly.
        /// </summary>
        public string display { get { return Prilarix.Control.DisplayHelper.Long((long?)this[Data.V3.BaiduFeed.IdeaReport.Display]); } }

        public string click { get { return Prilarix.Control.DisplayHelper.Long((long?)this[Data.V3.BaiduFeed.IdeaReport.Click]); } }

        public string cost { get { return Prilarix.Control.DisplayHelper.Double((double?)this[Data.V3.BaiduFeed.IdeaReport.Cost]); } }

        public string cpc { get { return Prilarix.Control.DisplayHelper.Double((double?)this[Data.V3.BaiduFeed.IdeaReport.CPC]); } }

        public string cpm { get { return Prilarix.Control.DisplayHelper.Double((double?)this[Data.V3.BaiduFeed.IdeaReport.CPM]); } }

        public string ctr { get { return Prilarix.Control.DisplayHelper.DoublePercent((double?)this[Data.V3.BaiduFeed.IdeaReport.CTR]); } }

        public string aggrformsubmitsuccess { get { return Prilarix.Control.DisplayHelper.Long((long?)this[Data.V3.BaiduFeed.IdeaReport.AggrFormSubmitSuccess]); } }

        public string aggrordersubmitsuccess { get { return Prilarix.Control.DisplayHelper.Long((long?)this[Data.V3.BaiduFeed.IdeaReport.AggrOrderSubmitSuccess]); } }

        public string ordersubmitcost { get { return Prilarix.Control.DisplayHelper.Double((double?)this[Data.V3.BaiduFeed.IdeaReport.OrderSubmitCost]); } }


        public string aggreffectiveconsults { get { return Prilarix.Control.DisplayHelper.Long((long?)this[Data.V3.BaiduFeed.IdeaReport.AggrEffectiveConsults]); } }

        public string highqualityconsults { get { return Prilarix.Control.DisplayHelper.Long((long?)this[Data.V3.BaiduFeed.IdeaReport.HighqualityConsults]); } }

        public string aggrformclicksuccess { get { return Prilarix.Control.DisplayHelper.Long((long?)this[Data.V3.BaiduFeed.IdeaReport.AggrFormClickSuccess]); } }

        public string aggrreverseclicks { get { return Prilarix.Control.DisplayHelper.Long((long?)this[Data.V3.BaiduFeed.IdeaReport.AggrReverseClicks]); } }

        public string aggrconcultclicks { get { return Prilarix.Control.DisplayHelper.Long((long?)this[Data.V3.BaiduFeed.IdeaReport.AggrConcultClicks]); } }

        public string aggrphoneclicks { get { return Prilarix.Control.DisplayHelper.Long((long?)this[Data.V3.BaiduFeed.IdeaReport.AggrPhoneClicks]); } }

        /// <summary>
        /// From here most metrics come in pairs: a long? count formatted by DisplayHelper.Long,
        /// followed by a double? cost formatted by DisplayHelper.Double.
        /// </summary>
        public string activeconversions { get { return Prilarix.Control.DisplayHelper.Long((long?)this[Data.V3.BaiduFeed.IdeaReport.ActiveConversions]); } }
        public string activecost { get { return Prilarix.Control.DisplayHelper.Double((double?)this[Data.V3.BaiduFeed.IdeaReport.ActiveCost]); } }

        public string appregisterconversions { get { return Prilarix.Control.DisplayHelper.Long((long?)this[Data.V3.BaiduFeed.IdeaReport.AppRegisterConversions]); } }
        public string appregistercost { get { return Prilarix.Control.DisplayHelper.Double((double?)this[Data.V3.BaiduFeed.IdeaReport.AppRegisterCost]); } }
        public string apppayconversions { get { return Prilarix.Control.DisplayHelper.Long((long?)this[Data.V3.BaiduFeed.IdeaReport.AppPayConversions]); } }
        public string apppaycost { get { return Prilarix.Control.DisplayHelper.Double((double?)this[Data.V3.BaiduFeed.IdeaReport.AppPayCost]); } }
        /// <summary>
        /// aggrpageviews and aggrtongjiconversions are counts with no cost getter beside them.
        /// </summary>
        public string aggrpageviews { get { return Prilarix.Control.DisplayHelper.Long((long?)this[Data.V3.BaiduFeed.IdeaReport.AggrPageViews]); } }
        public string aggrtongjiconversions { get { return Prilarix.Control.DisplayHelper.Long((long?)this[Data.V3.BaiduFeed.IdeaReport.AggrTongJiConversions]); } }

        public string effectiveclient { get { return Prilarix.Control.DisplayHelper.Long((long?)this[Data.V3.BaiduFeed.IdeaReport.EffectiveClient]); } }
        public string effectiveclientcost { get { return Prilarix.Control.DisplayHelper.Double((double?)this[Data.V3.BaiduFeed.IdeaReport.EffectiveClientCost]); } }


        public string weixincopyconversions { get { return Prilarix.Control.DisplayHelper.Long((long?)this[Data.V3.BaiduFeed.IdeaReport.WeiXinCopyConversions]); } }
        public string weixincopyconversionscost { get { return Prilarix.Control.DisplayHelper.Double((double?)this[Data.V3.BaiduFeed.IdeaReport.WeiXinCopyConversionsCost]); } }

        public string ecbuy { get { return Prilarix.Control.DisplayHelper.Long((long?)this[Data.V3.BaiduFeed.IdeaReport.EcBuy]); } }
        public string ecbuycost { get { return Prilarix.Control.DisplayHelper.Double((double?)this[Data.V3.BaiduFeed.IdeaReport.EcBuyCost]); } }
        public string ecshoppingcart { get { return Prilarix.Control.DisplayHelper.Long((long?)this[Data.V3.BaiduFeed.IdeaReport.EcShoppingCart]); } }
        public string ecshoppingcartcost { get { return Prilarix.Control.DisplayHelper.Double((double?)this[Data.V3.BaiduFeed.IdeaReport.EcShoppingCartCost]); } }
        public string ecfavorite { get { return Prilarix.Control.DisplayHelper.Long((long?)this[Data.V3.BaiduFeed.IdeaReport.EcFavorite]); } }
        public string ecfavoritecost { get { return Prilarix.Control.DisplayHelper.Double((double?)this[Data.V3.BaiduFeed.IdeaReport.EcFavoriteCost]); } }
        public string ecpagearrival { get { return Prilarix.Control.DisplayHelper.Long((long?)this[Data.V3.BaiduFeed.IdeaReport.EcPageArrival]); } }
        public string ecpagearrivalcost { get { return Prilarix.Control.DisplayHelper.Double((double?)this[Data.V3.BaiduFeed.IdeaReport.EcPageArrivalCost]); } }
        /// <summary>
        /// reservedownloadconversions has no matching cost getter, unlike its neighbours.
        /// </summary>
        public string reservedownloadconversions { get { return Prilarix.Control.DisplayHelper.Long((long?)this[Data.V3.BaiduFeed.IdeaReport.ReserveDownloadConversions]); } }
        public string ecpaidsuccess { get { return Prilarix.Control.DisplayHelper.Long((long?)this[Data.V3.BaiduFeed.IdeaReport.EcPaidSuccess]); } }
        public string ecpaidsuccesscost { get { return Prilarix.Control.DisplayHelper.Double((double?)this[Data.V3.BaiduFeed.IdeaReport.EcPaidSuccessCost]); } }

        public string phonedialupconversions { get { return Prilarix.Control.DisplayHelper.Long((long?)this[Data.V3.BaiduFeed.IdeaReport.PhoneDialUpConversions]); } }
        public string phonedialupconversionscost { get { return Prilarix.Control.DisplayHelper.Double((double?)this[Data.V3.BaiduFeed.IdeaReport.PhoneDialUpConversionsCost]); } }

        public string retentions { get { return Prilarix.Control.DisplayHelper.Long((long?)this[Data.V3.BaiduFeed.IdeaReport.Retentions]); } }
        public string retentionscost { get { return Prilarix.Control.DisplayHelper.Double((double?)this[Data.V3.BaiduFeed.IdeaReport.RetentionsCost]); } }

        public string keybehavior { get { return Prilarix.Control.DisplayHelper.Long((long?)this[Data.V3.BaiduFeed.IdeaReport.KeyBehavior]); } }
        public string keybehaviorcost { get { return Prilarix.Control.DisplayHelper.Double((double?)this[Data.V3.BaiduFeed.IdeaReport.KeyBehaviorCost]); } }
        public string ordersubmit { get { return Prilarix.Control.DisplayHelper.Long((long?)this[Data.V3.BaiduFeed.IdeaReport.OrderSubmit]); } }

        /// <summary>
        /// ordersubmit pairs with ordersubmitcost, which is declared further up.
        /// deepordersubmitcost reads its own DeepOrderSubmitCost column and has no count getter
        /// beside it.
        /// </summary>
        public string deepordersubmitcost { get { return Prilarix.Control.DisplayHelper.Double((double?)this[Data.V3.BaiduFeed.IdeaReport.DeepOrderSubmitCost]); } }

        /// <summary>
        /// The mini program metrics keep the pair layout. Adding a metric here needs a descriptor
        /// in Data.V3.BaiduFeed.IdeaReport and a getter whose cast matches that column's stored
        /// type.
        /// </summary>
        public string aggrminiprogramformsubmit { get { return Prilarix.Control.DisplayHelper.Long((long?)this[Data.V3.BaiduFeed.IdeaReport.AggrMiniProgramFormSubmit]); } }
        public string aggrminiprogramformsubmitcost { get { return Prilarix.Control.DisplayHelper.Double((double?)this[Data.V3.BaiduFeed.IdeaReport.AggrMiniProgramFormSubmitCost]); } }
        public string mpordersuccess { get { return Prilarix.Control.DisplayHelper.Long((long?)this[Data.V3.BaiduFeed.IdeaReport.MpOrderSuccess]); } }
        public string mpordersuccesscost { get { return Prilarix.Control.DisplayHelper.Double((double?)this[Data.V3.BaiduFeed.IdeaReport.MpOrderSuccessCost]); } }
        public string mpcallbuttonclicks { get { return Prilarix.Control.DisplayHelper.Long((long?)this[Data.V3.BaiduFeed.IdeaReport.MpCallButtonClicks]); } }
        public string mpcallbuttonclickscost { get { return Prilarix.Control.DisplayHelper.Double((double?)this[Data.V3.BaiduFeed.IdeaReport.MpCallButtonClicksCost]); } }
        public string mpeffectiveconsults { get { return Prilarix.Control.DisplayHelper.Long((long?)this[Data.V3.BaiduFeed.IdeaReport.MpEffectiveConsults]); } }
        public string mpeffectiveconsultscost { get { return Prilarix.Control.DisplayHelper.Double((double?)this[Data.V3.BaiduFeed.IdeaReport.MpEffectiveConsultsCost]); } }
        public string mpthreeconsults { get { return Prilarix.Control.DisplayHelper.Long((long?)this[Data.V3.BaiduFeed.IdeaReport.MpThreeConsults]); } }
        public string mpthreeconsultscost { get { return Prilarix.Control.DisplayHelper.Double((double?)this[Data.V3.BaiduFeed.IdeaReport.MpThreeConsultsCost]); } }
        public string advisorycluecount { get { return Prilarix.Control.DisplayHelper.Long((long?)this[Data.V3.BaiduFeed.IdeaReport.AdvisoryClueCount]); } }
        public string advisorycluecountcost { get { return Prilarix.Control.DisplayHelper.Double((double?)this[Data.V3.BaiduFeed.IdeaReport.AdvisoryClueCountCost]); } }
        /// <summary>
        /// Last pair in the list. New metrics are appended inside the region in the same
        /// count-then-cost shape.
        /// </summary>
        public string deeppagevisitconversions { get { return Prilarix.Control.DisplayHelper.Long((long?)this[Data.V3.BaiduFeed.IdeaReport.DeepPageVisitConversions]); } }
        public string deeppagevisitconversionscost { get { return Prilarix.Control.DisplayHelper.Double((double?)this[Data.V3.BaiduFeed.IdeaReport.DeepPageVisitConversionsCost]); } }
        #endregion
    }

}
