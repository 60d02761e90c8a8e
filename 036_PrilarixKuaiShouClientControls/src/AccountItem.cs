/*
 * Wraps one advertising account row for a data grid, exposing its account settings and report
 * statistics as read-only properties the grid can bind to. Every property reads through the base
 * ExGridDataItem indexer on each access, keyed by constants from Account or AccountReportStatis,
 * so the class keeps no state of its own and reflects whatever the base item currently holds.
 * Missing account fields show "-", while report metrics are handed as nullable values to
 * DisplayHelper: Long for counts, Double for amounts and costs, and DoublePercent for ratios. The
 * daily budget getter picks between a per-weekday schedule and a single fixed budget.
 */
using Prilarix.Common;
using Prilarix.Control;
using static Prilarix.Data.V3.KuaiShou;
using Prilarix.Data.V3.Ellanix;
using Prilarix.ExControl;
using Prilarix.Login.V4;
using log4net;
using System;
using System.Windows;
using System.Windows.Documents;
using Prilarix.KuaiShou.Client.Controls;

namespace Prilarix.KuaiShou.Client.Controls
{
    /// <summary>
    /// ͨͨͨͨͨͨ
    /// </summary>
    public class AccountItem : ExGridDataItem
    {
        /// <summary>
        /// Keys the row by its database ID turned into a string, so two items with the same
        /// DBIndex.ID produce the same key.
        /// </summary>
        public override string GetKey()
        {
            return accountid.ToString();
        }

        #region Flat

        /// <summary>
        /// ͨID
        /// </summary>
        public long accountid { get { return DBIndex.ID; } }
        /// <summary>
        /// ͨ
        /// </summary>
        public string accountname
        {
            get
            {
                // A null name becomes "-"; the explicit cast expects the indexer to hold a string
                // or null under this key.
                return (string)base[Account.AccountName] ?? "-";
            }
        }
        /// <summary>
        /// ˾
        /// </summary>
        public string companyname
        {
            get
            {
                // Same fallback as the account name: a missing company name is shown as "-".
                return (string)base[Account.CompanyName] ?? "-";
            }
        }
        /// <summary>
        /// ձ
        /// </summary>
        public string daybudget
        {
            get
            {
                // The schedule is stored as a JSON array of longs in DayBudgetSchedule; when it
                // deserializes to a non-empty array it takes priority over the single DayBudget
                // value.
                long[] daybudgets = MyJson.Deserialize<long[]>((string)base[Account.DayBudgetSchedule]);
                double? budget;
                if (daybudgets != null && daybudgets.Length > 0)
                {
                    // DayOfWeek counts from Sunday as 0, so subtracting one makes Monday index 0;
                    // for example Wednesday (3) reads daybudgets[2], and Sunday gives -1, which is
                    // remapped to 6 on the next line. The schedule therefore needs one entry per
                    // weekday, Monday first.
                    var c_week = (int)DateTime.Now.DayOfWeek - 1;
                    if (c_week == -1) c_week = 6;
                    budget = daybudgets[c_week];
                }
                else
                {

                    // Without a usable schedule the fixed DayBudget string is used; a missing
                    // field returns "-" at once, and a present one is parsed with 0 passed as
                    // MyConvert's fallback argument.
                    var dayBudgetStr = (string)base[Account.DayBudget];
                    if (dayBudgetStr == null) return "-";
                    budget = MyConvert.ToDouble(dayBudgetStr, 0);
                }

                // A zero budget from either source is shown as "-", so a schedule day of 0 and a
                // DayBudget that parses to 0 display the same as having no budget.
                if (budget == 0) return "-";
                // Plain double.ToString, so a schedule value of 50000 shows as "50000" with no
                // grouping or currency.
                return budget.Value.ToString();
            }
        }

        /// <summary>
        /// ԭʼձ
        /// </summary>
        public double vbudget
        {
            get
            {
                // Returns the fixed DayBudget as a number, ignoring the weekday schedule; -1 marks
                // a missing field so callers can tell it apart from a value that parses to 0.
                var dayBudgetStr = (string)base[Account.DayBudget];
                if (dayBudgetStr == null) return -1;
                return MyConvert.ToDouble(dayBudgetStr, 0);
            }
        }

        public double[] budgetSchedule
        {
            get
            {
                // Reads the same JSON schedule as daybudget but as doubles; a missing field gives
                // an empty array rather than null.
                var res = (string)base[Account.DayBudgetSchedule];
                if (res == null)
                {
                    return new double[0];
                }
                else
                {
                    return MyJson.Deserialize<double[]>(res);
                }
            }
        }

        /// <summary>
        /// ʲı
        /// </summary>
        public string balance
        {
            get
            {
                // Reads the Balance field; a missing value shows "-", otherwise the parsed number
                // is rewritten with double.ToString, so unlike daybudget a zero balance shows "0"
                // rather than "-".
                var dayBudgetStr = (string)base[Account.Balance];
                if (dayBudgetStr == null) return "-";
                return MyConvert.ToDouble(dayBudgetStr, 0).ToString();
            }
        }

        public string cost
        {
            get
            {
                // Report metrics start here; each one casts the indexed value to a nullable number
                // and leaves null handling and formatting to DisplayHelper, so the getters below
                // differ only in key and formatter.
                return DisplayHelper.Double((double?)base[AccountReportStatis.Cost]);
            }
        }
        /// <summary>
        /// չ
        /// </summary>
        public string display
        {
            get
            {
                // Count metrics are cast to long? and formatted with DisplayHelper.Long; the
                // unboxing cast only succeeds when the stored value is a long or null, so a boxed
                // int or double under one of these keys would throw.
                return DisplayHelper.Long((long?)base[AccountReportStatis.Display]);
            }
        }
        public string click
        {
            get
            {
                return DisplayHelper.Long((long?)base[AccountReportStatis.Click]);
            }
        }
        /// <summary>
        /// Ч
        /// </summary>
        public string aclick
        {
            get
            {
                return DisplayHelper.Long((long?)base[AccountReportStatis.Aclick]);
            }
        }

        /// <summary>
        /// ת
        /// </summary>
        public string conv
        {
            get
            {
                return DisplayHelper.Long((long?)base[AccountReportStatis.Conv]);
            }
        }
        public string ctr
        {
            get
            {
                // Ratio metrics use DoublePercent instead of Double, and their stored values must
                // be doubles or null for the cast to succeed.
                return DisplayHelper.DoublePercent((double?)base[AccountReportStatis.CTR]);
            }
        }
        /// <summary>
        /// 3
        /// </summary>
        public string play3sratio
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)base[AccountReportStatis.Play3sRatio]);
            }
        }
        /// <summary>
        /// ת
        /// </summary>
        public string convratio
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)base[AccountReportStatis.ConvRatio]);
            }
        }
        /// <summary>
        /// ǧչɱ
        /// </summary>
        public string cpm
        {
            get
            {
                // CPM and CPC share the Double formatter used for cost and the other money values.
                return DisplayHelper.Double((double?)base[AccountReportStatis.CPM]);
            }
        }

        public string cpc
        {
            get
            {
                return DisplayHelper.Double((double?)base[AccountReportStatis.CPC]);
            }
        }
        /// <summary>
        /// ת
        /// </summary>
        public string convcost
        {
            get
            {
                return DisplayHelper.Double((double?)base[AccountReportStatis.ConvCost]);
            }
        }
        /// <summary>
        /// ת
        /// </summary>
        public string share
        {
            get
            {
                // The engagement counts from here on (share, comment, like, follow and the rest)
                // follow the same long? pattern as display and click.
                return DisplayHelper.Long((long?)base[AccountReportStatis.Share]);
            }
        }
        public string comment
        {
            get
            {
                return DisplayHelper.Long((long?)base[AccountReportStatis.Comment]);
            }
        }
        public string like
        {
            get
            {
                return DisplayHelper.Long((long?)base[AccountReportStatis.Like]);
            }
        }
        /// <summary>
        /// ע
        /// </summary>
        public string follow
        {
            get
            {
                return DisplayHelper.Long((long?)base[AccountReportStatis.Follow]);
            }
        }
        /// <summary>
        /// ȡעע
        /// </summary>
        public string cancelfollow
        {
            get
            {
                return DisplayHelper.Long((long?)base[AccountReportStatis.CancelFollow]);
            }
        }
        public string report
        {
            get
            {
                return DisplayHelper.Long((long?)base[AccountReportStatis.Report]);
            }
        }
        public string block
        {
            get
            {
                return DisplayHelper.Long((long?)base[AccountReportStatis.Block]);
            }
        }
        /// <summary>
        /// 渡
        /// </summary>
        public string negative
        {
            get
            {
                return DisplayHelper.Long((long?)base[AccountReportStatis.Negative]);
            }
        }
        /// <summary>
        /// ύ
        /// </summary>
        public string submit
        {
            get
            {
                return DisplayHelper.Long((long?)base[AccountReportStatis.Submit]);
            }
        }
        /// <summary>
        /// ʼظ
        /// </summary>
        public string downloadstarted
        {
            get
            {
                return DisplayHelper.Long((long?)base[AccountReportStatis.DownloadStarted]);
            }
        }
        /// <summary>
        /// ɹظ
        /// </summary>
        public string downloadcompleted
        {
            get
            {
                return DisplayHelper.Long((long?)base[AccountReportStatis.DownloadCompleted]);
            }
        }
        public string activation
        {
            get
            {
                return DisplayHelper.Long((long?)base[AccountReportStatis.Activation]);
            }
        }

        /// <summary>
        /// ڸۿ
        /// </summary>
        public string eventpayfirstday
        {
            get
            {
                return DisplayHelper.Long((long?)base[AccountReportStatis.EventPayFirstDay]);
            }
        }
        /// <summary>
        /// Ԥ
        /// </summary>
        public string eventpaypurchaseamountfirstday
        {
            get
            {
                // Purchase amounts and ROI values are doubles, so they go through
                // DisplayHelper.Double even though the neighbouring pay-event counts use Long.
                return DisplayHelper.Double((double?)base[AccountReportStatis.EventPayPurchaseAmountFirstDay]);
            }
        }
        /// <summary>
        /// ԤROI
        /// </summary>
        public string eventpayfirstdayroi
        {
            get
            {
                return DisplayHelper.Double((double?)base[AccountReportStatis.EventPayFirstDayRoi]);
            }
        }
        /// <summary>
        /// ۿ
        /// </summary>
        public string eventpay
        {
            get
            {
                return DisplayHelper.Long((long?)base[AccountReportStatis.EventPay]);
            }
        }
        /// <summary>
        /// Ԥ
        /// </summary>
        public string eventpaypurchaseamount
        {
            get
            {
                return DisplayHelper.Double((double?)base[AccountReportStatis.EventPayPurchaseAmount]);
            }
        }
        /// <summary>
        /// RÿͶ
        /// </summary>
        public string eventpayroi
        {
            get
            {
                return DisplayHelper.Double((double?)base[AccountReportStatis.EventPayRoi]);
            }
        }
        /// <summary>
        /// ע
        /// </summary>
        public string eventregister
        {
            get
            {
                return DisplayHelper.Long((long?)base[AccountReportStatis.EventRegister]);
            }
        }
        /// <summary>
        /// עᵥɱ
        /// </summary>
        public string eventregistercost
        {
            get
            {
                return DisplayHelper.Double((double?)base[AccountReportStatis.EventRegisterCost]);
            }
        }

        /// <summary>
        /// ע᲻
        /// </summary>
        public string eventregisterratio
        {
            get
            {
                // Register ratio uses the percent formatter, matching the other ratio fields.
                return DisplayHelper.DoublePercent((double?)base[AccountReportStatis.EventRegisterRatio]);
            }
        }
        public string eventjinjianapp
        {
            get
            {
                return DisplayHelper.Long((long?)base[AccountReportStatis.EventJinJianApp]);
            }
        }
        /// <summary>
        /// ɱ
        /// </summary>
        public string eventjinjianappcost
        {
            get
            {
                // Each cost field here reads its own key rather than being computed from the count
                // above it, so count and cost can only disagree if the stored data does.
                return DisplayHelper.Double((double?)base[AccountReportStatis.EventJinJianAppCost]);
            }
        }

        /// <summary>
        /// Ϣ
        /// </summary>
        public string eventcreditgrantapp
        {
            get
            {
                return DisplayHelper.Long((long?)base[AccountReportStatis.EventCreditGrantApp]);
            }
        }
        /// <summary>
        /// Ϣɱ
        /// </summary>
        public string eventcreditgrantappcost
        {
            get
            {
                return DisplayHelper.Double((double?)base[AccountReportStatis.EventCreditGrantAppCost]);
            }
        }
        /// <summary>
        /// Ϣ
        /// </summary>
        public string eventcreditgrantappratio
        {
            get
            {
                // Another ratio, so it is cast to double? and formatted as a percent like ctr.
                return DisplayHelper.DoublePercent((double?)base[AccountReportStatis.EventCreditGrantAppRatio]);
            }
        }
        /// <summary>
        /// µɹ
        /// </summary>
        public string eventorderpaid
        {
            get
            {
                return DisplayHelper.Long((long?)base[AccountReportStatis.EventOrderPaid]);
            }
        }

        /// <summary>
        /// µɹɵ۽
        /// </summary>
        public string eventorderpaidpurchaseamount
        {
            get
            {
                return DisplayHelper.Double((double?)base[AccountReportStatis.EventOrderPaidPurchaseAmount]);
            }
        }
        /// <summary>
        /// µɹɱ
        /// </summary>
        public string eventorderpaidcost
        {
            get
            {
                return DisplayHelper.Double((double?)base[AccountReportStatis.EventOrderPaidCost]);
            }
        }

        /// <summary>
        /// ʱ
        /// </summary>
        public string eventnextdaystay
        {
            get
            {
                return DisplayHelper.Long((long?)base[AccountReportStatis.EventNextDayStay]);
            }
        }

        /// <summary>
        /// ʱɱ
        /// </summary>
        public string eventnextdaystaycost
        {
            get
            {
                return DisplayHelper.Double((double?)base[AccountReportStatis.EventNextDayStayCost]);
            }
        }

        /// <summary>
        /// ʱ
        /// </summary>
        public string eventnextdaystayratio
        {
            get
            {
                // Next-day stay ratio follows the same double? percent pattern as the other
                // ratios.
                return DisplayHelper.DoublePercent((double?)base[AccountReportStatis.EventNextDayStayRatio]);
            }
        }
        public string formcount
        {
            get
            {
                return DisplayHelper.Long((long?)base[AccountReportStatis.FormCount]);
            }
        }

        /// <summary>
        /// ɱ
        /// </summary>
        public string formcost
        {
            get
            {
                return DisplayHelper.Double((double?)base[AccountReportStatis.FormCost]);
            }
        }

        /// <summary>
        /// лת
        /// </summary>
        public string formactionratio
        {
            get
            {
                // Form action ratio is a percent; form count and form cost above it use Long and
                // Double respectively.
                return DisplayHelper.DoublePercent((double?)base[AccountReportStatis.FormActionRatio]);
            }
        }
        /// <summary>
        /// ITҳͶ
        /// </summary>
        public string eventjinjianlandingpage
        {
            get
            {
                return DisplayHelper.Long((long?)base[AccountReportStatis.EventJinJianLandingPage]);
            }
        }

        /// <summary>
        /// ITҳͶɱ
        /// </summary>
        public string eventjinjianlandingpagecost
        {
            get
            {
                return DisplayHelper.Double((double?)base[AccountReportStatis.EventJinJianLandingPageCost]);
            }
        }


        /// <summary>
        /// ߳Ŷҳ
        /// </summary>
        public string eventcreditgrantlandingpage
        {
            get
            {
                return DisplayHelper.Long((long?)base[AccountReportStatis.EventCreditGrantLandingPage]);
            }
        }

        /// <summary>
        /// ߳Ŷҳɱ
        /// </summary>
        public string eventcreditgrantlandingpagecost
        {
            get
            {
                return DisplayHelper.Double((double?)base[AccountReportStatis.EventCreditGrantLandingPageCost]);
            }
        }


        /// <summary>
        /// ߳Ŷҳ
        /// </summary>
        public string eventcreditgrantlandingpageratio
        {
            get
            {
                // Landing-page ratio keeps the percent formatter, while its count and cost
                // siblings use Long and Double.
                return DisplayHelper.DoublePercent((double?)base[AccountReportStatis.EventCreditGrantLandingPageRatio]);
            }
        }
        /// <summary>
        /// Чͨ
        /// </summary>
        public string eventvalidclues
        {
            get
            {
                // Valid clues is a count, so it is read as long? like the other event counts.
                return DisplayHelper.Long((long?)base[AccountReportStatis.EventValidClues]);
            }
        }
        /// <summary>
        /// Ч
        /// </summary>
        public string eventvalidcluescost
        {
            get
            {
                return DisplayHelper.Double((double?)base[AccountReportStatis.EventValidCluesCost]);
            }
        }
        /// <summary>
        /// ΢
        /// </summary>
        public string eventaddwechat
        {
            get
            {
                return DisplayHelper.Long((long?)base[AccountReportStatis.EventAddWechat]);
            }
        }
        /// <summary>
        /// ΢ɱ
        /// </summary>
        public string eventaddwechatcost
        {
            get
            {
                // Add-wechat cost is a money value read as double?, paired with the count above
                // and the ratio below.
                return DisplayHelper.Double((double?)base[AccountReportStatis.EventAddWechatCost]);
            }
        }
        /// <summary>
        /// ΢Ӳ
        /// </summary>
        public string eventaddwechatratio
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)base[AccountReportStatis.EventAddWechatRatio]);
            }
        }
        #endregion


        #region Construct
        /// <summary>
        /// Sets nothing of its own, since every property reads from the base item when accessed.
        /// </summary>
        public AccountItem()
        {
        }
        #endregion

    }
}
