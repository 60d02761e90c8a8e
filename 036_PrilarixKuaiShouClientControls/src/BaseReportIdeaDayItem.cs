/*
 * Presents one row of a per-day, per-idea advertising report as read-only properties on a grid
 * data item. The row's identity comes from the inherited DBIndex (platform and account) and from
 * Key entries 1 and 2 (a day number and the idea id), which GetKey joins into one string. Name
 * columns from the account, idea, group and plan tables are read through the inherited indexer
 * with an empty-string fallback. Metric columns are unboxed and handed to DisplayHelper as Long,
 * Double or DoublePercent. Nothing is cached here, so every getter rereads the base item on each
 * call.
 */
using System;
using static Prilarix.Data.V3.KuaiShou;
using Prilarix.Common;
using System.Runtime.CompilerServices;
using Prilarix.Control;
using Prilarix.ExControl;

namespace Prilarix.KuaiShou.Client.Controls
{
    /// <summary>
    /// Grid row type with no fields of its own. All values come from what ExGridDataItem holds:
    /// DBIndex, the Key array and the indexer keyed by column members of the statically imported
    /// KuaiShou types (Account, IdeaList, GroupList, PlanList, IdeaReport). Metric getters return
    /// strings rather than numbers, so anything needing the raw value must read the base indexer
    /// directly.
    /// </summary>
    public class BaseReportIdeaDayItem : ExGridDataItem
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
		public override string GetKey()
        {
            // Builds the row identity from four parts joined by the string from
            // StringTable.Get(11058), fetched once per separator. Key[1] goes in as its raw
            // ToString() form, not the yyyy-MM-dd text that day returns. Key[2] also goes in as
            // raw text, not the parsed ideaid. With platid 3, accountid 1001, Key[1] holding 19000
            // and Key[2] holding 555, the result is "3", separator, "1001", separator, "19000",
            // separator, "555". Key needs at least three entries, or the indexing throws.
            return this.platid + StringTable.Get(11058) + this.accountid + StringTable.Get(11058) + base.Key[1].ToString() + StringTable.Get(11058) + base.Key[2].ToString();
        }

        public int platid
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
			get
            {
                // Platform part of the identity; read live from DBIndex, so it follows any change
                // to that index.
                return base.DBIndex.Plat;
            }
        }

        public long accountid
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
			get
            {
                // Account part of the identity, also read live from DBIndex rather than from a
                // report column.
                return base.DBIndex.ID;
            }
        }

        public string accountname
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
			get
            {
                // The cell is read twice: once to test for null and once to convert. A null cell,
                // or a cell whose ToString() returns null, both give string.Empty, so callers
                // never get null here.
                return ((((object)base[Account.AccountName]) != null) ? base[Account.AccountName].ToString() : null) ?? string.Empty;
            }
        }

        public string device
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
			get
            {
                // Always empty. No column is read, so this row type carries no device breakdown.
                return string.Empty;
            }
        }
        public string day
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
			get
            {
                // Key[1] is unboxed straight to int, so it has to hold a boxed int; any other
                // boxed type throws InvalidCastException. DateTimeHelper turns that day number
                // into a date, which is then printed as year-month-day with fixed four-digit year
                // and two-digit month and day.
                return DateTimeHelper.GetDateTimeByDay((int)base.Key[1]).ToString("yyyy-MM-dd");
            }
        }
        public long ideaid
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
			get
            {
                // Parsed from the text of Key[2], so the key may hold a string or any numeric
                // type. 0L is passed as MyConvert.ToLong's second argument.
                return MyConvert.ToLong(base.Key[2].ToString(), 0L);
            }
        }
        public string name
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
			get
            {
                // Same null-safe pattern as accountname. A missing idea name shows as an empty
                // string, not null.
                return ((((object)base[IdeaList.Name]) != null) ? base[IdeaList.Name].ToString() : null) ?? string.Empty;
            }
        }
        public long groupid
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
			get
            {
                // Unlike the name getters, there is no fallback here. The plain (long) unbox needs
                // the GroupId cell to hold a boxed long, and a null or differently typed cell
                // throws instead of giving a default.
                return (long)base[GroupList.GroupId];
            }
        }
        public string groupname
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
			get
            {
                // Null-safe like the other name getters, so a row whose group name is missing
                // still shows its group id column.
                return ((((object)base[GroupList.GroupName]) != null) ? base[GroupList.GroupName].ToString() : null) ?? string.Empty;
            }
        }
        public long planid
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
			get
            {
                // Same strict unbox as groupid: the PlanId cell must hold a boxed long.
                return (long)base[PlanList.PlanId];
            }
        }
        public string planname
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
			get
            {
                // Null-safe plan name. It gives an empty string when the PlanName cell is null.
                return ((((object)base[PlanList.PlanName]) != null) ? base[PlanList.PlanName].ToString() : null) ?? string.Empty;
            }
        }

        public string cost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
			get
            {
                // The (double?) unbox accepts only null or a boxed double, so a cell holding a
                // decimal or float throws InvalidCastException. Null reaches DisplayHelper.Double
                // as an empty nullable, and that helper decides how an absent amount is shown.
                return DisplayHelper.Double((double?)base[IdeaReport.Cost]);
            }
        }

        public string display
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
			get
            {
                // Count columns go through (long?). A cell holding a boxed int, rather than a
                // long, fails the unbox, so the stored type has to match exactly.
                return DisplayHelper.Long((long?)base[IdeaReport.Display]);
            }
        }

        public string click
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
			get
            {
                return DisplayHelper.Long((long?)base[IdeaReport.Click]);
            }
        }

        public string aclick
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
			get
            {
                return DisplayHelper.Long((long?)base[IdeaReport.Aclick]);
            }
        }

        public string conv
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
			get
            {
                return DisplayHelper.Long((long?)base[IdeaReport.Conv]);
            }
        }

        public string ctr
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
			get
            {
                // Rates use DoublePercent instead of Double. The stored value is passed through
                // unchanged, and any scaling to a percentage happens in that helper.
                return DisplayHelper.DoublePercent((double?)base[IdeaReport.CTR]);
            }
        }

        public string play3sratio
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
			get
            {
                // Formatted the same way as play5sratio and playendratio below, so the three
                // play-through rates read alike.
                return DisplayHelper.DoublePercent((double?)base[IdeaReport.Play3sRatio]);
            }
        }

        public string convratio
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
			get
            {
                return DisplayHelper.DoublePercent((double?)base[IdeaReport.ConvRatio]);
            }
        }

        public string cpm
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
			get
            {
                return DisplayHelper.Double((double?)base[IdeaReport.CPM]);
            }
        }

        public string cpc
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
			get
            {
                return DisplayHelper.Double((double?)base[IdeaReport.CPC]);
            }
        }

        public string convcost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
			get
            {
                // Per-conversion cost uses the plain Double format, like cpm and cpc, not the
                // percent form used for convratio.
                return DisplayHelper.Double((double?)base[IdeaReport.ConvCost]);
            }
        }

        public string share
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
			get
            {
                return DisplayHelper.Long((long?)base[IdeaReport.Share]);
            }
        }

        public string comment
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
			get
            {
                return DisplayHelper.Long((long?)base[IdeaReport.Comment]);
            }
        }

        public string like
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
			get
            {
                return DisplayHelper.Long((long?)base[IdeaReport.Like]);
            }
        }

        public string follow
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
			get
            {
                return DisplayHelper.Long((long?)base[IdeaReport.Follow]);
            }
        }

        public string cancelfollow
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
			get
            {
                return DisplayHelper.Long((long?)base[IdeaReport.CancelFollow]);
            }
        }

        public string report
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
			get
            {
                return DisplayHelper.Long((long?)base[IdeaReport.Report]);
            }
        }

        public string block
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
			get
            {
                return DisplayHelper.Long((long?)base[IdeaReport.Block]);
            }
        }

        public string negative
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
			get
            {
                return DisplayHelper.Long((long?)base[IdeaReport.Negative]);
            }
        }

        public string submit
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
			get
            {
                return DisplayHelper.Long((long?)base[IdeaReport.Submit]);
            }
        }

        public string downloadstarted
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
			get
            {
                return DisplayHelper.Long((long?)base[IdeaReport.DownloadStarted]);
            }
        }

        public string downloadcompleted
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
			get
            {
                return DisplayHelper.Long((long?)base[IdeaReport.DownloadCompleted]);
            }
        }

        public string activation
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
			get
            {
                return DisplayHelper.Long((long?)base[IdeaReport.Activation]);
            }
        }

        public string eventpayfirstday
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
			get
            {
                return DisplayHelper.Long((long?)base[IdeaReport.EventPayFirstDay]);
            }
        }

        public string eventpaypurchaseamountfirstday
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
			get
            {
                return DisplayHelper.Double((double?)base[IdeaReport.EventPayPurchaseAmountFirstDay]);
            }
        }

        public string eventpayfirstdayroi
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
			get
            {
                // This ROI uses DisplayHelper.Double. eventorderpaidroi and the new-user ROI
                // getters further down use DoublePercent, so these two groups of ROI columns are
                // displayed in different formats.
                return DisplayHelper.Double((double?)base[IdeaReport.EventPayFirstDayRoi]);
            }
        }

        public string eventpay
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
			get
            {
                return DisplayHelper.Long((long?)base[IdeaReport.EventPay]);
            }
        }

        public string eventpaypurchaseamount
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
			get
            {
                return DisplayHelper.Double((double?)base[IdeaReport.EventPayPurchaseAmount]);
            }
        }

        public string eventpayroi
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
			get
            {
                // Uses the plain Double format, the same as eventpayfirstdayroi.
                return DisplayHelper.Double((double?)base[IdeaReport.EventPayRoi]);
            }
        }

        public string register
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
			get
            {
                // The property is called register, but it reads the EventRegister column. Its cost
                // and ratio siblings keep the event prefix.
                return DisplayHelper.Long((long?)base[IdeaReport.EventRegister]);
            }
        }

        public string eventregistercost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
			get
            {
                return DisplayHelper.Double((double?)base[IdeaReport.EventRegisterCost]);
            }
        }

        public string eventregisterratio
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
			get
            {
                // Registration rate, formatted as a percent like the other ratio columns.
                return DisplayHelper.DoublePercent((double?)base[IdeaReport.EventRegisterRatio]);
            }
        }

        public string eventjinjianapp
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
			get
            {
                return DisplayHelper.Long((long?)base[IdeaReport.EventJinJianApp]);
            }
        }

        public string eventjinjianappcost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
			get
            {
                return DisplayHelper.Double((double?)base[IdeaReport.EventJinJianAppCost]);
            }
        }

        public string eventcreditgrantapp
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
			get
            {
                return DisplayHelper.Long((long?)base[IdeaReport.EventCreditGrantApp]);
            }
        }

        public string eventcreditgrantappcost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
			get
            {
                return DisplayHelper.Double((double?)base[IdeaReport.EventCreditGrantAppCost]);
            }
        }

        public string eventcreditgrantappratio
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
			get
            {
                // Credit-grant ratio goes through DoublePercent, which matches the other ...ratio
                // getters in this item.
                return DisplayHelper.DoublePercent((double?)base[IdeaReport.EventCreditGrantAppRatio]);
            }
        }

        public string eventorderpaid
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
			get
            {
                return DisplayHelper.Long((long?)base[IdeaReport.EventOrderPaid]);
            }
        }

        public string eventorderpaidpurchaseamount
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
			get
            {
                return DisplayHelper.Double((double?)base[IdeaReport.EventOrderPaidPurchaseAmount]);
            }
        }

        public string eventorderpaidcost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
			get
            {
                return DisplayHelper.Double((double?)base[IdeaReport.EventOrderPaidCost]);
            }
        }

        public string eventnextdaystay
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
			get
            {
                return DisplayHelper.Long((long?)base[IdeaReport.EventNextDayStay]);
            }
        }

        public string eventnextdaystaycost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
			get
            {
                return DisplayHelper.Double((double?)base[IdeaReport.EventNextDayStayCost]);
            }
        }

        public string eventnextdaystayratio
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
			get
            {
                return DisplayHelper.DoublePercent((double?)base[IdeaReport.EventNextDayStayRatio]);
            }
        }

        public string form
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
			get
            {
                // The property is called form, but it reads the FormCount column. formcost and
                // formactionratio read columns named after themselves.
                return DisplayHelper.Long((long?)base[IdeaReport.FormCount]);
            }
        }

        public string formcost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
			get
            {
                return DisplayHelper.Double((double?)base[IdeaReport.FormCost]);
            }
        }

        public string formactionratio
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
			get
            {
                // Percent-formatted, which pairs with form and formcost in the form group.
                return DisplayHelper.DoublePercent((double?)base[IdeaReport.FormActionRatio]);
            }
        }

        public string eventjinjianlandingpage
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
			get
            {
                return DisplayHelper.Long((long?)base[IdeaReport.EventJinJianLandingPage]);
            }
        }

        public string eventjinjianlandingpagecost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
			get
            {
                return DisplayHelper.Double((double?)base[IdeaReport.EventJinJianLandingPageCost]);
            }
        }

        public string eventcreditgrantlandingpage
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
			get
            {
                return DisplayHelper.Long((long?)base[IdeaReport.EventCreditGrantLandingPage]);
            }
        }

        public string eventcreditgrantlandingpagecost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
			get
            {
                return DisplayHelper.Double((double?)base[IdeaReport.EventCreditGrantLandingPageCost]);
            }
        }

        public string eventcreditgrantlandingpageratio
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
			get
            {
                return DisplayHelper.DoublePercent((double?)base[IdeaReport.EventCreditGrantLandingPageRatio]);
            }
        }

        public string eventvalidclues
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
			get
            {
                return DisplayHelper.Long((long?)base[IdeaReport.EventValidClues]);
            }
        }

        public string eventvalidcluescost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
			get
            {
                return DisplayHelper.Double((double?)base[IdeaReport.EventValidCluesCost]);
            }
        }

        public string adproductcnt
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
			get
            {
                // Product count is unboxed as long?, so the column has to be stored as a 64-bit
                // integer like the other count columns.
                return DisplayHelper.Long((long?)base[IdeaReport.AdProductCnt]);
            }
        }

        public string eventgoodsview
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
			get
            {
                return DisplayHelper.Long((long?)base[IdeaReport.EventGoodsView]);
            }
        }

        public string merchantrecofans
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
			get
            {
                // Count of fans, formatted through DisplayHelper.Long and unboxed as long?.
                return DisplayHelper.Long((long?)base[IdeaReport.MerchantRecoFans]);
            }
        }

        public string eventgoodsviewcost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
			get
            {
                return DisplayHelper.Double((double?)base[IdeaReport.EventGoodsViewCost]);
            }
        }

        public string merchantrecofanscost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
			get
            {
                // Per-fan cost, formatted as a plain double.
                return DisplayHelper.Double((double?)base[IdeaReport.MerchantRecoFansCost]);
            }
        }

        public string eventnewuserpaycost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
			get
            {
                return DisplayHelper.Double((double?)base[IdeaReport.EventNewUserPayCost]);
            }
        }

        public string eventnewuserpayratio
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
			get
            {
                // Percent-formatted ratio, following the rule for ...ratio columns.
                return DisplayHelper.DoublePercent((double?)base[IdeaReport.EventNewUserPayRatio]);
            }
        }

        public string eventbuttonclick
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
			get
            {
                return DisplayHelper.Long((long?)base[IdeaReport.EventButtonClick]);
            }
        }

        public string eventbuttonclickcost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
			get
            {
                return DisplayHelper.Double((double?)base[IdeaReport.EventButtonClickCost]);
            }
        }

        public string eventbuttonclickratio
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
			get
            {
                // Button-click ratio goes through DoublePercent, like ctr and convratio.
                return DisplayHelper.DoublePercent((double?)base[IdeaReport.EventButtonClickRatio]);
            }
        }

        public string play5sratio
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
			get
            {
                return DisplayHelper.DoublePercent((double?)base[IdeaReport.Play5sRatio]);
            }
        }

        public string playendratio
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
			get
            {
                return DisplayHelper.DoublePercent((double?)base[IdeaReport.PlayEndRatio]);
            }
        }

        public string eventorderpaidroi
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
			get
            {
                // Order-paid ROI uses DoublePercent, unlike eventpayroi and eventpayfirstdayroi,
                // which use Double. A change to either group's helper changes only that group's
                // display.
                return DisplayHelper.DoublePercent((double?)base[IdeaReport.EventOrderPaidRoi]);
            }
        }

        public string eventnewuserjinjianapp
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
			get
            {
                return DisplayHelper.Long((long?)base[IdeaReport.EventNewUserJinjianApp]);
            }
        }

        public string eventnewuserjinjianappcost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
			get
            {
                return DisplayHelper.Double((double?)base[IdeaReport.EventNewUserJinjianAppCost]);
            }
        }

        public string eventnewuserjinjianapproi
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
			get
            {
                // The new-user ROI getters here and below all use DoublePercent, matching
                // eventorderpaidroi.
                return DisplayHelper.DoublePercent((double?)base[IdeaReport.EventNewUserJinjianAppRoi]);
            }
        }

        public string eventnewusercreditgrantapp
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
			get
            {
                return DisplayHelper.Long((long?)base[IdeaReport.EventNewUserCreditGrantApp]);
            }
        }

        public string eventnewusercreditgrantappcost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
			get
            {
                return DisplayHelper.Double((double?)base[IdeaReport.EventNewUserCreditGrantAppCost]);
            }
        }

        public string eventnewusercreditgrantapproi
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
			get
            {
                // Same pattern as eventnewuserjinjianapproi: the value is unboxed as double? and
                // shown as a percent.
                return DisplayHelper.DoublePercent((double?)base[IdeaReport.EventNewUserCreditGrantAppRoi]);
            }
        }

        public string eventnewuserjinjianpage
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
			get
            {
                return DisplayHelper.Long((long?)base[IdeaReport.EventNewUserJinjianPage]);
            }
        }

        public string eventnewuserjinjianpagecost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
			get
            {
                return DisplayHelper.Double((double?)base[IdeaReport.EventNewUserJinjianPageCost]);
            }
        }

        public string eventnewuserjinjianpageroi
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
			get
            {
                // Page-level counterpart of the app ROI above, formatted the same way.
                return DisplayHelper.DoublePercent((double?)base[IdeaReport.EventNewUserJinjianPageRoi]);
            }
        }

        public string eventnewusercreditgrantpage
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
			get
            {
                return DisplayHelper.Long((long?)base[IdeaReport.EventNewUserCreditGrantPage]);
            }
        }

        public string eventnewusercreditgrantpagecost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
			get
            {
                return DisplayHelper.Double((double?)base[IdeaReport.EventNewUserCreditGrantPageCost]);
            }
        }

        public string eventnewusercreditgrantpageroi
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
			get
            {
                // The last of the new-user ROI group, also shown through DoublePercent.
                return DisplayHelper.DoublePercent((double?)base[IdeaReport.EventNewUserCreditGrantPageRoi]);
            }
        }

        public string eventaddwechat
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
			get
            {
                return DisplayHelper.Long((long?)base[IdeaReport.EventAddWechat]);
            }
        }

        public string eventaddwechatcost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
			get
            {
                return DisplayHelper.Double((double?)base[IdeaReport.EventAddWechatCost]);
            }
        }

        public string eventaddwechatratio
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
			get
            {
                // Follows the ratio rule of the other add-WeChat getters: count as Long, cost as
                // Double, ratio as DoublePercent.
                return DisplayHelper.DoublePercent((double?)base[IdeaReport.EventAddWechatRatio]);
            }
        }

        /// <summary>
        /// Empty parameterless constructor. Everything the getters read (DBIndex, Key and the
        /// indexed cells) has to be supplied through ExGridDataItem before any property is read.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
		public BaseReportIdeaDayItem()
        {
        }
    }
}
