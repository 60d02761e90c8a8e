/*
 * Turns one advertising account's daily report record into display strings for a grid row. The
 * account's identity comes from DBIndex (platform and ID), the day comes from the second element
 * of Key, and every metric is read through the base class indexer with an AccountReport field
 * constant, then formatted by DisplayHelper. No state is cached: each getter reads and formats
 * again on every access, so the row always reflects the underlying record.
 */
using Prilarix.Common;
using Prilarix.ExControl;
using System;
using Prilarix.Data.V3.Kuaishou;
using Prilarix.Control;
using Prilarix.Data.V3;

namespace Prilarix.KuaiShou.Client.Controls
{
    using static Prilarix.Data.V3.KuaiShou;
    /// <summary>
    /// One grid row for an account on a single day. The lower-case property names are the ones a
    /// grid column would bind to. Several of them differ from the field they read (register, form),
    /// so renaming a property changes its binding name, not its source field.
    /// </summary>
    public class BaseReportAccountDayItem : ExGridDataItem
    {

        /// <summary>
        /// Joins the platform, the account ID and Key[1] with underscores, so platid 2 and
        /// accountid 1001 give "2_1001_" followed by the day part. Rows for the same account on
        /// different days therefore get different keys.
        /// </summary>
        public override string GetKey()
        {
            return platid + "_" + accountid + "_" + (string)Key[1];
        }

        /// <summary>
        /// Platform and account ID come from DBIndex, not from the row's field values, so they hold
        /// even when the report fields are empty.
        /// </summary>
        public int platid
        {
            get => this.DBIndex.Plat;
        }

        public long accountid
        {
            get => this.DBIndex.ID;
        }
        public string accountname
        {
            get
            {
                // The cast to string throws if the stored value is of another type. A missing
                // value comes back as null.
                var u = (string)this[Account.AccountName];
                // When the account name is null, a fixed placeholder name is shown instead of an
                // empty cell.
                return u != null ? u.ToString() : "匿名用户";
            }
        }

        /// <summary>
        /// Returns an empty string for every row, so any column bound to it stays blank.
        /// </summary>
        public string device
        {
            get
            {
                return "";
            }
        }

        public string day
        {
            get
            {
                // Key[1] holds a day number. DateTimeHelper turns it into a date, which is shown
                // as year-month-day, for example 2024-03-05.
                return DateTimeHelper.GetDateTimeByDay((int)Key[1]).ToString("yyyy-MM-dd");
            }
        }

        public string cost
        {
            get
            {
                // The nullable cast lets a missing field reach DisplayHelper as null rather than
                // throwing. Unboxing needs the stored object to be exactly a double; a boxed int
                // or decimal throws InvalidCastException.
                return DisplayHelper.Double((double?)this[AccountReport.Cost]);
            }
        }
        public string display
        {
            get
            {
                // Count metrics are unboxed as long? and formatted with DisplayHelper.Long. The
                // stored value must be a boxed long or null.
                return DisplayHelper.Long((long?)this[AccountReport.Display]);
            }
        }
        public string click
        {
            get
            {
                return DisplayHelper.Long((long?)this[AccountReport.Click]);
            }
        }
        public string aclick
        {
            get
            {
                return DisplayHelper.Long((long?)this[AccountReport.Aclick]);
            }
        }
        public string conv
        {
            get
            {
                return DisplayHelper.Long((long?)this[AccountReport.Conv]);
            }
        }
        public string ctr
        {
            get
            {
                // Ratio fields go through DoublePercent rather than Double, so their display
                // differs from plain amounts such as cost.
                return DisplayHelper.DoublePercent((double?)this[AccountReport.CTR]);
            }
        }
        public string play3sratio
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[AccountReport.Play3sRatio]);
            }
        }
        public string convratio
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[AccountReport.ConvRatio]);
            }
        }
        public string cpm
        {
            get
            {
                // CPM, CPC and the per-conversion cost are amounts, formatted like cost with
                // DisplayHelper.Double.
                return DisplayHelper.Double((double?)this[AccountReport.CPM]);
            }
        }
        public string cpc
        {
            get
            {
                return DisplayHelper.Double((double?)this[AccountReport.CPC]);
            }
        }

        public string convcost
        {
            get
            {
                return DisplayHelper.Double((double?)this[AccountReport.ConvCost]);
            }
        }
        public string share
        {
            get
            {
                return DisplayHelper.Long((long?)this[AccountReport.Share]);
            }
        }
        public string comment
        {
            get
            {
                return DisplayHelper.Long((long?)this[AccountReport.Comment]);
            }
        }
        public string like
        {
            get
            {
                return DisplayHelper.Long((long?)this[AccountReport.Like]);
            }
        }
        public string follow
        {
            get
            {
                return DisplayHelper.Long((long?)this[AccountReport.Follow]);
            }
        }
        public string cancelfollow
        {
            get
            {
                return DisplayHelper.Long((long?)this[AccountReport.CancelFollow]);
            }
        }
        public string report
        {
            get
            {
                return DisplayHelper.Long((long?)this[AccountReport.Report]);
            }
        }
        public string block
        {
            get
            {
                return DisplayHelper.Long((long?)this[AccountReport.Block]);
            }
        }
        public string negative
        {
            get
            {
                return DisplayHelper.Long((long?)this[AccountReport.Negative]);
            }
        }
        public string submit
        {
            get
            {
                return DisplayHelper.Long((long?)this[AccountReport.Submit]);
            }
        }
        public string downloadstarted
        {
            get
            {
                return DisplayHelper.Long((long?)this[AccountReport.DownloadStarted]);
            }
        }
        public string downloadcompleted
        {
            get
            {
                return DisplayHelper.Long((long?)this[AccountReport.DownloadCompleted]);
            }
        }
        public string activation
        {
            get
            {
                return DisplayHelper.Long((long?)this[AccountReport.Activation]);
            }
        }
        /// <summary>
        /// First-day paying events are a count, while the purchase amount and ROI below are
        /// doubles. Each uses the matching cast and formatter.
        /// </summary>
        public string eventpayfirstday
        {
            get
            {
                return DisplayHelper.Long((long?)this[AccountReport.EventPayFirstDay]);
            }
        }
        public string eventpaypurchaseamountfirstday
        {
            get
            {
                return DisplayHelper.Double((double?)this[AccountReport.EventPayPurchaseAmountFirstDay]);
            }
        }
        public string eventpayfirstdayroi
        {
            get
            {
                // ROI is shown with Double, not DoublePercent, unlike the ratio fields.
                return DisplayHelper.Double((double?)this[AccountReport.EventPayFirstDayRoi]);
            }
        }
        public string eventpay
        {
            get
            {
                return DisplayHelper.Long((long?)this[AccountReport.EventPay]);
            }
        }
        public string eventpaypurchaseamount
        {
            get
            {
                return DisplayHelper.Double((double?)this[AccountReport.EventPayPurchaseAmount]);
            }
        }

        public string eventpayroi
        {
            get
            {
                return DisplayHelper.Double((double?)this[AccountReport.EventPayRoi]);
            }
        }
        public string register
        {
            get
            {
                // The property is named register but reads EventRegister. Its cost and ratio
                // follow as eventregistercost and eventregisterratio.
                return DisplayHelper.Long((long?)this[AccountReport.EventRegister]);
            }
        }
        public string eventregistercost
        {
            get
            {
                return DisplayHelper.Double((double?)this[AccountReport.EventRegisterCost]);
            }
        }
        public string eventregisterratio
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[AccountReport.EventRegisterRatio]);
            }
        }
        public string eventjinjianapp
        {
            get
            {
                return DisplayHelper.Long((long?)this[AccountReport.EventJinJianApp]);
            }
        }
        public string eventjinjianappcost
        {
            get
            {
                return DisplayHelper.Double((double?)this[AccountReport.EventJinJianAppCost]);
            }
        }
        public string eventcreditgrantapp
        {
            get
            {
                return DisplayHelper.Long((long?)this[AccountReport.EventCreditGrantApp]);
            }
        }
        public string eventcreditgrantappcost
        {
            get
            {
                return DisplayHelper.Double((double?)this[AccountReport.EventCreditGrantAppCost]);
            }
        }
        public string eventcreditgrantappratio
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[AccountReport.EventCreditGrantAppRatio]);
            }
        }
        public string eventorderpaid
        {
            get
            {
                return DisplayHelper.Long((long?)this[AccountReport.EventOrderPaid]);
            }
        }
        public string eventorderpaidpurchaseamount
        {
            get
            {
                return DisplayHelper.Double((double?)this[AccountReport.EventOrderPaidPurchaseAmount]);
            }
        }
        public string eventorderpaidcost
        {
            get
            {
                return DisplayHelper.Double((double?)this[AccountReport.EventOrderPaidCost]);
            }
        }
        public string eventnextdaystay
        {
            get
            {
                return DisplayHelper.Long((long?)this[AccountReport.EventNextDayStay]);
            }
        }
        public string eventnextdaystaycost
        {
            get
            {
                return DisplayHelper.Double((double?)this[AccountReport.EventNextDayStayCost]);
            }
        }
        public string eventnextdaystayratio
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[AccountReport.EventNextDayStayRatio]);
            }
        }
        public string form
        {
            get
            {
                // The property form reads FormCount. Its cost and action ratio come next,
                // formatted as amount and percent.
                return DisplayHelper.Long((long?)this[AccountReport.FormCount]);
            }
        }
        public string formcost
        {
            get
            {
                return DisplayHelper.Double((double?)this[AccountReport.FormCost]);
            }
        }
        public string formactionratio
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[AccountReport.FormActionRatio]);
            }
        }
        public string eventjinjianlandingpage
        {
            get
            {
                // The landing-page variants below repeat the app-event pattern: a count as long, a
                // cost as double and, where present, a ratio as percent.
                return DisplayHelper.Long((long?)this[AccountReport.EventJinJianLandingPage]);
            }
        }
        public string eventjinjianlandingpagecost
        {
            get
            {
                return DisplayHelper.Double((double?)this[AccountReport.EventJinJianLandingPageCost]);
            }
        }
        public string eventcreditgrantlandingpage
        {
            get
            {
                return DisplayHelper.Long((long?)this[AccountReport.EventCreditGrantLandingPage]);
            }
        }
        public string eventcreditgrantlandingpagecost
        {
            get
            {
                return DisplayHelper.Double((double?)this[AccountReport.EventCreditGrantLandingPageCost]);
            }
        }
        public string eventcreditgrantlandingpageratio
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[AccountReport.EventCreditGrantLandingPageRatio]);
            }
        }
        public string eventvalidclues
        {
            get
            {
                return DisplayHelper.Long((long?)this[AccountReport.EventValidClues]);
            }
        }
        public string eventvalidcluescost
        {
            get
            {
                return DisplayHelper.Double((double?)this[AccountReport.EventValidCluesCost]);
            }
        }
        public string eventaddwechat
        {
            get
            {
                return DisplayHelper.Long((long?)this[AccountReport.EventAddWechat]);
            }
        }
        public string eventaddwechatcost
        {
            get
            {
                return DisplayHelper.Double((double?)this[AccountReport.EventAddWechatCost]);
            }
        }
        public string eventaddwechatratio
        {
            get
            {
                // The last metric follows the same ratio rule, so a new metric needs the cast and
                // formatter that match its stored type.
                return DisplayHelper.DoublePercent((double?)this[AccountReport.EventAddWechatRatio]);
            }
        }
    }
}
