/*
 * Wraps one row of a KuaiShou daily plan report so a grid built on ExGridDataItem can show it,
 * with each column exposed as a read-only string property. The row is identified by the base
 * item's DBIndex (platform and account) and by Key entries 1 and 2 (day number and plan id), which
 * GetKey joins into a single string. Name columns read the base indexer and turn a null value into
 * an empty string. Each metric column passes its raw indexed value to one of three DisplayHelper
 * formatters: Long, Double or DoublePercent. Nothing is cached, so each getter rebuilds its text
 * from the base item every time it is read.
 */
using System;
using Prilarix.Control;
using Prilarix.Common;
using System.Windows;
using static Prilarix.Data.V3.KuaiShou;
namespace Prilarix.KuaiShou.Client.Controls
{
    /// <summary>
    /// Declares no fields of its own. Every property reads the inherited indexer, Key or DBIndex
    /// when it is called, so its text always reflects the base item's current values.
    /// </summary>
    public class BaseReportPlanDayItem : Prilarix.ExControl.ExGridDataItem
    {
        /// <summary>
        /// Joins platform, account, day and plan with "@" separators, so two rows only share a key
        /// when all four parts match. For example, platform 3, account 100, Key[1] 19000 and Key[2]
        /// 55 give "3@100@19000@55". The Key entries are concatenated as objects, so a null entry
        /// adds nothing between its separators.
        /// </summary>
        public override string GetKey()
        {
            return platid.ToString() + "@" + accountid.ToString() + "@" + base.Key[1] + "@" + base.Key[2];
        }

        /// <summary>
        /// Platform number, taken from the base item's DBIndex. It is also the first part of the
        /// string GetKey builds.
        /// </summary>
        public int platid { get { return base.DBIndex.Plat; } }

        /// <summary>
        /// Account id, taken from the same DBIndex. It is the second part of the GetKey string.
        /// </summary>
        public long accountid { get { return base.DBIndex.ID; } }

        public string accountname
        {
            get
            {
                // Reads the account name column through the base indexer, which returns object. A
                // missing value therefore arrives as null and is handled below rather than with a
                // cast.
                object value = base[Account.AccountName];
                if (value != null)
                {
                    return value.ToString();
                }
                // A null value gives an empty string, so the grid cell shows blank text instead of
                // failing.
                return "";
            }
        }

        /// <summary>
        /// Returns the same fixed text for every row, whatever the underlying data holds.
        /// </summary>
        public string device { get { return "无"; } }

        /// <summary>
        /// Key[1] holds the day number and is unboxed with a direct int cast, so it must hold a
        /// boxed int. A long or string there would throw InvalidCastException. The date from
        /// DateTimeHelper is then formatted as year-month-day.
        /// </summary>
        public string day { get { return DateTimeHelper.GetDateTimeByDay((int)base.Key[1]).ToString("yyyy-MM-dd"); } }

        /// <summary>
        /// Key[2] holds the plan id and goes through MyConvert.ToLong with 0 as its default
        /// argument, rather than a cast like the one day uses.
        /// </summary>
        public long planid { get { return MyConvert.ToLong(base.Key[2],0); } }

        public string planname
        {
            get 
            {
                // Same null-to-empty rule as accountname, applied to the plan name column.
                object value = base[PlanList.PlanName];
                if (value != null)
                {
                    return value.ToString();
                }
                return "";
            }
        }

        /// <summary>
        /// Amount columns such as cost use DisplayHelper.Double on the raw indexed value.
        /// </summary>
        public string cost { get { return DisplayHelper.Double(base[Data.V3.KuaiShou.PlanReport.Cost]); } }

        /// <summary>
        /// Count columns such as display and click use DisplayHelper.Long.
        /// </summary>
        public string display { get { return DisplayHelper.Long(base[Data.V3.KuaiShou.PlanReport.Display]); } }

        public string click { get { return DisplayHelper.Long(base[Data.V3.KuaiShou.PlanReport.Click]); } }

        public string aclick { get { return DisplayHelper.Long(base[Data.V3.KuaiShou.PlanReport.Aclick]); } }

        public string conv { get { return DisplayHelper.Long(base[Data.V3.KuaiShou.PlanReport.Conv]); } }

        /// <summary>
        /// Rate columns such as ctr and the play ratios use DisplayHelper.DoublePercent, so any
        /// scaling or percent sign comes from that helper, not from here.
        /// </summary>
        public string ctr { get { return DisplayHelper.DoublePercent(base[Data.V3.KuaiShou.PlanReport.CTR]); } }

        public string play3sratio { get { return DisplayHelper.DoublePercent(base[Data.V3.KuaiShou.PlanReport.Play3sRatio]); } }

        public string convratio { get { return DisplayHelper.DoublePercent(base[Data.V3.KuaiShou.PlanReport.ConvRatio]); } }

        /// <summary>
        /// cpm, cpc and convcost are amounts per unit and use the same Double formatter as cost.
        /// </summary>
        public string cpm { get { return DisplayHelper.Double(base[Data.V3.KuaiShou.PlanReport.CPM]); } }

        public string cpc { get { return DisplayHelper.Double(base[Data.V3.KuaiShou.PlanReport.CPC]); } }

        public string convcost { get { return DisplayHelper.Double(base[Data.V3.KuaiShou.PlanReport.ConvCost]); } }

        public string share { get { return DisplayHelper.Long(base[Data.V3.KuaiShou.PlanReport.Share]); } }

        public string comment { get { return DisplayHelper.Long(base[Data.V3.KuaiShou.PlanReport.Comment]); } }

        public string like { get { return DisplayHelper.Long(base[Data.V3.KuaiShou.PlanReport.Like]); } }

        public string follow { get { return DisplayHelper.Long(base[Data.V3.KuaiShou.PlanReport.Follow]); } }

        public string cancelfollow { get { return DisplayHelper.Long(base[Data.V3.KuaiShou.PlanReport.CancelFollow]); } }

        public string report { get { return DisplayHelper.Long(base[Data.V3.KuaiShou.PlanReport.Report]); } }

        public string block{ get { return DisplayHelper.Long(base[Data.V3.KuaiShou.PlanReport.Block]); } }

        public string negative { get { return DisplayHelper.Long(base[Data.V3.KuaiShou.PlanReport.Negative]); } }

        public string submit { get { return DisplayHelper.Long(base[Data.V3.KuaiShou.PlanReport.Submit]); } }

        /// <summary>
        /// Download and activation counts all follow the Long pattern.
        /// </summary>
        public string downloadstarted { get { return DisplayHelper.Long(base[Data.V3.KuaiShou.PlanReport.DownloadStarted]); } }
        public string downloadcompleted { get { return DisplayHelper.Long(base[Data.V3.KuaiShou.PlanReport.DownloadCompleted]); } }
        public string activation { get { return DisplayHelper.Long(base[Data.V3.KuaiShou.PlanReport.Activation]); } }

        /// <summary>
        /// The first-day pay group pairs a Long count with Double amount and return columns.
        /// </summary>
        public string eventpayfirstday { get { return DisplayHelper.Long(base[Data.V3.KuaiShou.PlanReport.EventPayFirstDay]); } }
        public string eventpaypurchaseamountfirstday { get { return DisplayHelper.Double(base[Data.V3.KuaiShou.PlanReport.EventPayPurchaseAmountFirstDay]); } }
        public string eventpayfirstdayroi { get { return DisplayHelper.Double(base[Data.V3.KuaiShou.PlanReport.EventPayFirstDayRoi]); } }

        /// <summary>
        /// The overall pay group has the same Long, Double, Double layout as the first-day group
        /// above.
        /// </summary>
        public string eventpay { get { return DisplayHelper.Long(base[Data.V3.KuaiShou.PlanReport.EventPay]); } }
        public string eventpaypurchaseamount { get { return DisplayHelper.Double(base[Data.V3.KuaiShou.PlanReport.EventPayPurchaseAmount]); } }
        public string eventpayroi { get { return DisplayHelper.Double(base[Data.V3.KuaiShou.PlanReport.EventPayRoi]); } }

        /// <summary>
        /// The property is named register but reads the EventRegister column. Grid bindings must
        /// use the property name, not the column name.
        /// </summary>
        public string register { get { return DisplayHelper.Long(base[Data.V3.KuaiShou.PlanReport.EventRegister]); } }
        public string eventregistercost { get { return DisplayHelper.Double(base[Data.V3.KuaiShou.PlanReport.EventRegisterCost]); } }
        public string eventregisterratio { get { return DisplayHelper.DoublePercent(base[Data.V3.KuaiShou.PlanReport.EventRegisterRatio]); } }

        /// <summary>
        /// These pairs put a Long count next to a Double cost for the same event.
        /// </summary>
        public string eventjinjianapp { get { return DisplayHelper.Long(base[Data.V3.KuaiShou.PlanReport.EventJinJianApp]); } }
        public string eventjinjianappcost { get { return DisplayHelper.Double(base[Data.V3.KuaiShou.PlanReport.EventJinJianAppCost]); } }

        public string eventcreditgrantapp { get { return DisplayHelper.Long(base[Data.V3.KuaiShou.PlanReport.EventCreditGrantApp]); } }
        public string eventcreditgrantappcost { get { return DisplayHelper.Double(base[Data.V3.KuaiShou.PlanReport.EventCreditGrantAppCost]); } }
        public string eventcreditgrantappratio { get { return DisplayHelper.DoublePercent(base[Data.V3.KuaiShou.PlanReport.EventCreditGrantAppRatio]); } }

        /// <summary>
        /// The order-paid count, purchase amount and cost follow the same Long and Double split.
        /// </summary>
        public string eventorderpaid { get { return DisplayHelper.Long(base[Data.V3.KuaiShou.PlanReport.EventOrderPaid]); } }
        public string eventorderpaidpurchaseamount { get { return DisplayHelper.Double(base[Data.V3.KuaiShou.PlanReport.EventOrderPaidPurchaseAmount]); } }
        public string eventorderpaidcost { get { return DisplayHelper.Double(base[Data.V3.KuaiShou.PlanReport.EventOrderPaidCost]); } }

        /// <summary>
        /// The next-day-stay group adds a DoublePercent ratio after its count and cost.
        /// </summary>
        public string eventnextdaystay { get { return DisplayHelper.Long(base[Data.V3.KuaiShou.PlanReport.EventNextDayStay]); } }
        public string eventnextdaystaycost { get { return DisplayHelper.Double(base[Data.V3.KuaiShou.PlanReport.EventNextDayStayCost]); } }
        public string eventnextdaystayratio { get { return DisplayHelper.DoublePercent(base[Data.V3.KuaiShou.PlanReport.EventNextDayStayRatio]); } }
        /// <summary>
        /// The property form reads the FormCount column; formcost and formactionratio beside it
        /// follow the cost and ratio patterns.
        /// </summary>
        public string form { get { return DisplayHelper.Long(base[Data.V3.KuaiShou.PlanReport.FormCount]); } }
        public string formcost { get { return DisplayHelper.Double(base[Data.V3.KuaiShou.PlanReport.FormCost]); } }
        public string formactionratio { get { return DisplayHelper.DoublePercent(base[Data.V3.KuaiShou.PlanReport.FormActionRatio]); } }

        /// <summary>
        /// Landing-page variants of the app events mirror the app columns: a count, a cost and, for
        /// credit grant, a ratio.
        /// </summary>
        public string eventjinjianlandingpage { get { return DisplayHelper.Long(base[Data.V3.KuaiShou.PlanReport.EventJinJianLandingPage]); } }
        public string eventjinjianlandingpagecost { get { return DisplayHelper.Double(base[Data.V3.KuaiShou.PlanReport.EventJinJianLandingPageCost]); } }
        public string eventcreditgrantlandingpage { get { return DisplayHelper.Long(base[Data.V3.KuaiShou.PlanReport.EventCreditGrantLandingPage]); } }
        public string eventcreditgrantlandingpagecost { get { return DisplayHelper.Double(base[Data.V3.KuaiShou.PlanReport.EventCreditGrantLandingPageCost]); } }
        public string eventcreditgrantlandingpageratio { get { return DisplayHelper.DoublePercent(base[Data.V3.KuaiShou.PlanReport.EventCreditGrantLandingPageRatio]); } }

        //有效线索
        public string eventvalidclues { get { return DisplayHelper.Long(base[Data.V3.KuaiShou.PlanReport.EventValidClues]); } }
        /// <summary>
        /// Cost for the valid-clues count on the line above, formatted as an amount.
        /// </summary>
        public string eventvalidcluescost { get { return DisplayHelper.Double(base[Data.V3.KuaiShou.PlanReport.EventValidCluesCost]); } }
        /// <summary>
        /// A product count column, formatted with Long like the other counts.
        /// </summary>
        public string adproductcnt { get { return DisplayHelper.Long(base[Data.V3.KuaiShou.PlanReport.AdProductCnt]); } }

        /// <summary>
        /// The goods-view and merchant-fans pairs are declared count, count, cost, cost rather than
        /// in adjacent pairs. Only the formatter per column matters to the output.
        /// </summary>
        public string eventgoodsview { get { return DisplayHelper.Long(base[Data.V3.KuaiShou.PlanReport.EventGoodsView]); } }
        public string merchantrecofans { get { return DisplayHelper.Long(base[Data.V3.KuaiShou.PlanReport.MerchantRecoFans]); } }
        public string eventgoodsviewcost { get { return DisplayHelper.Double(base[Data.V3.KuaiShou.PlanReport.EventGoodsViewCost]); } }
        public string merchantrecofanscost { get { return DisplayHelper.Double(base[Data.V3.KuaiShou.PlanReport.MerchantRecoFansCost]); } }
        public string eventnewuserpaycost { get { return DisplayHelper.Double(base[Data.V3.KuaiShou.PlanReport.EventNewUserPayCost]); } }
        public string eventnewuserpayratio { get { return DisplayHelper.DoublePercent(base[Data.V3.KuaiShou.PlanReport.EventNewUserPayRatio]); } }

        /// <summary>
        /// The button-click group follows the count, cost, ratio layout.
        /// </summary>
        public string eventbuttonclick { get { return DisplayHelper.Long(base[Data.V3.KuaiShou.PlanReport.EventButtonClick]); } }
        public string eventbuttonclickcost { get { return DisplayHelper.Double(base[Data.V3.KuaiShou.PlanReport.EventButtonClickCost]); } }
        public string eventbuttonclickratio { get { return DisplayHelper.DoublePercent(base[Data.V3.KuaiShou.PlanReport.EventButtonClickRatio]); } }

        /// <summary>
        /// Play completion ratios use DoublePercent like play3sratio.
        /// </summary>
        public string play5sratio { get { return DisplayHelper.DoublePercent(base[Data.V3.KuaiShou.PlanReport.Play5sRatio]); } }
        public string playendratio { get { return DisplayHelper.DoublePercent(base[Data.V3.KuaiShou.PlanReport.PlayEndRatio]); } }
        /// <summary>
        /// eventorderpaidroi uses DoublePercent.
        /// </summary>
        public string eventorderpaidroi { get { return DisplayHelper.DoublePercent(base[Data.V3.KuaiShou.PlanReport.EventOrderPaidRoi]); } }
        /// <summary>
        /// The new-user app and page groups each follow a count (Long), cost (Double), return
        /// (DoublePercent) layout.
        /// </summary>
        public string eventnewuserjinjianapp { get { return DisplayHelper.Long(base[Data.V3.KuaiShou.PlanReport.EventNewUserJinjianApp]); } }
        public string eventnewuserjinjianappcost { get { return DisplayHelper.Double(base[Data.V3.KuaiShou.PlanReport.EventNewUserJinjianAppCost]); } }
        public string eventnewuserjinjianapproi { get { return DisplayHelper.DoublePercent(base[Data.V3.KuaiShou.PlanReport.EventNewUserJinjianAppRoi]); } }
        public string eventnewusercreditgrantapp { get { return DisplayHelper.Long(base[Data.V3.KuaiShou.PlanReport.EventNewUserCreditGrantApp]); } }
        public string eventnewusercreditgrantappcost { get { return DisplayHelper.Double(base[Data.V3.KuaiShou.PlanReport.EventNewUserCreditGrantAppCost]); } }
        public string eventnewusercreditgrantapproi { get { return DisplayHelper.DoublePercent(base[Data.V3.KuaiShou.PlanReport.EventNewUserCreditGrantAppRoi]); } }
        public string eventnewuserjinjianpage { get { return DisplayHelper.Long(base[Data.V3.KuaiShou.PlanReport.EventNewUserJinjianPage]); } }
        public string eventnewuserjinjianpagecost { get { return DisplayHelper.Double(base[Data.V3.KuaiShou.PlanReport.EventNewUserJinjianPageCost]); } }
        public string eventnewuserjinjianpageroi { get { return DisplayHelper.DoublePercent(base[Data.V3.KuaiShou.PlanReport.EventNewUserJinjianPageRoi]); } }
        public string eventnewusercreditgrantpage { get { return DisplayHelper.Long(base[Data.V3.KuaiShou.PlanReport.EventNewUserCreditGrantPage]); } }
        public string eventnewusercreditgrantpagecost { get { return DisplayHelper.Double(base[Data.V3.KuaiShou.PlanReport.EventNewUserCreditGrantPageCost]); } }
        public string eventnewusercreditgrantpageroi { get { return DisplayHelper.DoublePercent(base[Data.V3.KuaiShou.PlanReport.EventNewUserCreditGrantPageRoi]); } }

        /// <summary>
        /// These three refer to PlanReport without the namespace prefix used above. They rely on
        /// how that short name resolves in this file, and otherwise follow the count, cost, ratio
        /// layout.
        /// </summary>
        public string eventaddwechat { get { return DisplayHelper.Long(base[PlanReport.EventAddWechat]); } }
        public string eventaddwechatcost { get { return DisplayHelper.Double(base[PlanReport.EventAddWechatCost]); } }
        public string eventaddwechatratio { get { return DisplayHelper.DoublePercent(base[PlanReport.EventAddWechatRatio]); } }
    }
}
