/*
 * Keeps the column maps and database calls for ad accounts in the KuaiShou data store. Two static
 * dictionaries map Resource string keys to SqlColumn objects from the Account and
 * AccountReportStatis tables, one for report display and one for advanced search; the search map
 * holds the same entries in the same order except that it leaves out the day budget schedule
 * column. InsertExists and GetAccount both turn an account id into a DBIndex through
 * DBKeyHelper.GetDBIndex and run their query against that index, so the id decides which database
 * is used. InsertExists writes an account row only after a scalar read comes back empty, and it
 * swallows any error into the application log. GetAccount lets errors reach its caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.KuaiShou.Helper;

namespace Prilarix.KuaiShou.Bll
{
    // Inside the namespace: a global namespace Kuaishou (044) stands beside it.
    using Kuaishou = Prilarix.Data.V3.KuaiShou;
    /// <summary>
    /// Static class data plus two static methods, with no instance state. Both dictionaries are
    /// built by collection initializers, which call Add for each pair, so if two Resource keys in
    /// one map held the same string, the first use of the class would throw while the static fields
    /// are set up. Callers look up a column by its Resource key, so a key missing from
    /// AdvSearchColumn, such as the day budget schedule, cannot be searched on even though it can
    /// be displayed.
    /// </summary>
    public class BAccount
    {
        // 广告平台接口获取的账户报表列
        public static readonly Dictionary<string, SqlColumn> DisplayColumn = new Dictionary<string, SqlColumn>()
        {
            { Resource.iAAccountId, Kuaishou.Account.AccountId },
            { Resource.iAAccountName, Kuaishou.Account.AccountName },
            { Resource.iACompanyName, Kuaishou.Account.CompanyName },
            { Resource.iADayBudget, Kuaishou.Account.DayBudget },
            { Resource.iADayBudgetSchedule, Kuaishou.Account.DayBudgetSchedule },
            { Resource.iABalance, Kuaishou.Account.Balance },
            { Resource.iAStatisCost, Kuaishou.AccountReportStatis.Cost },
            { Resource.iAStatisDisplay, Kuaishou.AccountReportStatis.Display },
            { Resource.iAStatisClick, Kuaishou.AccountReportStatis.Click },
            { Resource.iAStatisAclick, Kuaishou.AccountReportStatis.Aclick },
            { Resource.iAStatisConv, Kuaishou.AccountReportStatis.Conv },
            { Resource.iAStatisCTR, Kuaishou.AccountReportStatis.CTR },
            { Resource.iAStatisPlay3sRatio, Kuaishou.AccountReportStatis.Play3sRatio },
            { Resource.iAStatisConvRatio, Kuaishou.AccountReportStatis.ConvRatio },
            { Resource.iAStatisCPM, Kuaishou.AccountReportStatis.CPM },
            { Resource.iAStatisCPC, Kuaishou.AccountReportStatis.CPC },
            { Resource.iAStatisConvCost, Kuaishou.AccountReportStatis.ConvCost },
            { Resource.iAStatisShare, Kuaishou.AccountReportStatis.Share },
            { Resource.iAStatisComment, Kuaishou.AccountReportStatis.Comment },
            { Resource.iAStatisLike, Kuaishou.AccountReportStatis.Like },
            { Resource.iAStatisFollow, Kuaishou.AccountReportStatis.Follow },
            { Resource.iAStatisCancelFollow, Kuaishou.AccountReportStatis.CancelFollow },
            { Resource.iAStatisReport, Kuaishou.AccountReportStatis.Report },
            { Resource.iAStatisBlock, Kuaishou.AccountReportStatis.Block },
            { Resource.iAStatisNegative, Kuaishou.AccountReportStatis.Negative },
            { Resource.iAStatisSubmit, Kuaishou.AccountReportStatis.Submit },
            { Resource.iAStatisDownloadStarted, Kuaishou.AccountReportStatis.DownloadStarted },
            { Resource.iAStatisDownloadCompleted, Kuaishou.AccountReportStatis.DownloadCompleted },
            { Resource.iAStatisActivation, Kuaishou.AccountReportStatis.Activation },
            { Resource.iAStatisEventPayFirstDay, Kuaishou.AccountReportStatis.EventPayFirstDay },
            { Resource.iAStatisEventPayPurchaseAmountFirstDay, Kuaishou.AccountReportStatis.EventPayPurchaseAmountFirstDay },
            { Resource.iAStatisEventPayFirstDayRoi, Kuaishou.AccountReportStatis.EventPayFirstDayRoi },
            { Resource.iAStatisEventPay, Kuaishou.AccountReportStatis.EventPay },
            { Resource.iAStatisEventPayPurchaseAmount, Kuaishou.AccountReportStatis.EventPayPurchaseAmount },
            { Resource.iAStatisEventPayRoi, Kuaishou.AccountReportStatis.EventPayRoi },
            { Resource.iAStatisEventRegister, Kuaishou.AccountReportStatis.EventRegister },
            { Resource.iAStatisEventRegisterCost, Kuaishou.AccountReportStatis.EventRegisterCost },
            { Resource.iAStatisEventRegisterRatio, Kuaishou.AccountReportStatis.EventRegisterRatio },
            { Resource.iAStatisEventJinJianApp, Kuaishou.AccountReportStatis.EventJinJianApp },
            { Resource.iAStatisEventJinJianAppCost, Kuaishou.AccountReportStatis.EventJinJianAppCost },
            { Resource.iAStatisEventCreditGrantApp, Kuaishou.AccountReportStatis.EventCreditGrantApp },
            { Resource.iAStatisEventCreditGrantAppCost, Kuaishou.AccountReportStatis.EventCreditGrantAppCost },
            { Resource.iAStatisEventCreditGrantAppRatio, Kuaishou.AccountReportStatis.EventCreditGrantAppRatio },
            { Resource.iAStatisEventOrderPaid, Kuaishou.AccountReportStatis.EventOrderPaid },
            { Resource.iAStatisEventOrderPaidPurchaseAmount, Kuaishou.AccountReportStatis.EventOrderPaidPurchaseAmount },
            { Resource.iAStatisEventOrderPaidCost, Kuaishou.AccountReportStatis.EventOrderPaidCost },
            { Resource.iAStatisEventNextDayStay, Kuaishou.AccountReportStatis.EventNextDayStay },
            { Resource.iAStatisEventNextDayStayCost, Kuaishou.AccountReportStatis.EventNextDayStayCost },
            { Resource.iAStatisEventNextDayStayRatio, Kuaishou.AccountReportStatis.EventNextDayStayRatio },
            { Resource.iAStatisFormCount, Kuaishou.AccountReportStatis.FormCount },
            { Resource.iAStatisFormCost, Kuaishou.AccountReportStatis.FormCost },
            { Resource.iAStatisFormActionRatio, Kuaishou.AccountReportStatis.FormActionRatio },
            { Resource.iAStatisEventJinJianLandingPage, Kuaishou.AccountReportStatis.EventJinJianLandingPage },
            { Resource.iAStatisEventJinJianLandingPageCost, Kuaishou.AccountReportStatis.EventJinJianLandingPageCost },
            { Resource.iAStatisEventCreditGrantLandingPage, Kuaishou.AccountReportStatis.EventCreditGrantLandingPage },
            { Resource.iAStatisEventCreditGrantLandingPageCost, Kuaishou.AccountReportStatis.EventCreditGrantLandingPageCost },
            { Resource.iAStatisEventCreditGrantLandingPageRatio, Kuaishou.AccountReportStatis.EventCreditGrantLandingPageRatio },
            { Resource.iAStatisEventValidClues, Kuaishou.AccountReportStatis.EventValidClues },
            { Resource.iAStatisEventValidCluesCost, Kuaishou.AccountReportStatis.EventValidCluesCost },
            { Resource.iAStatisEventAddWechat, Kuaishou.AccountReportStatis.EventAddWechat },
            { Resource.iAStatisEventAddWechatCost, Kuaishou.AccountReportStatis.EventAddWechatCost },
            { Resource.iAStatisEventAddWechatRatio, Kuaishou.AccountReportStatis.EventAddWechatRatio }
        };

        // 高级搜索列
        public static readonly Dictionary<string, SqlColumn> AdvSearchColumn = new Dictionary<string, SqlColumn>()
        {
            { Resource.iAAccountId, Kuaishou.Account.AccountId },
            { Resource.iAAccountName, Kuaishou.Account.AccountName },
            { Resource.iACompanyName, Kuaishou.Account.CompanyName },
            { Resource.iADayBudget, Kuaishou.Account.DayBudget },
            { Resource.iABalance, Kuaishou.Account.Balance },
            { Resource.iAStatisCost, Kuaishou.AccountReportStatis.Cost },
            { Resource.iAStatisDisplay, Kuaishou.AccountReportStatis.Display },
            { Resource.iAStatisClick, Kuaishou.AccountReportStatis.Click },
            { Resource.iAStatisAclick, Kuaishou.AccountReportStatis.Aclick },
            { Resource.iAStatisConv, Kuaishou.AccountReportStatis.Conv },
            { Resource.iAStatisCTR, Kuaishou.AccountReportStatis.CTR },
            { Resource.iAStatisPlay3sRatio, Kuaishou.AccountReportStatis.Play3sRatio },
            { Resource.iAStatisConvRatio, Kuaishou.AccountReportStatis.ConvRatio },
            { Resource.iAStatisCPM, Kuaishou.AccountReportStatis.CPM },
            { Resource.iAStatisCPC, Kuaishou.AccountReportStatis.CPC },
            { Resource.iAStatisConvCost, Kuaishou.AccountReportStatis.ConvCost },
            { Resource.iAStatisShare, Kuaishou.AccountReportStatis.Share },
            { Resource.iAStatisComment, Kuaishou.AccountReportStatis.Comment },
            { Resource.iAStatisLike, Kuaishou.AccountReportStatis.Like },
            { Resource.iAStatisFollow, Kuaishou.AccountReportStatis.Follow },
            { Resource.iAStatisCancelFollow, Kuaishou.AccountReportStatis.CancelFollow },
            { Resource.iAStatisReport, Kuaishou.AccountReportStatis.Report },
            { Resource.iAStatisBlock, Kuaishou.AccountReportStatis.Block },
            { Resource.iAStatisNegative, Kuaishou.AccountReportStatis.Negative },
            { Resource.iAStatisSubmit, Kuaishou.AccountReportStatis.Submit },
            { Resource.iAStatisDownloadStarted, Kuaishou.AccountReportStatis.DownloadStarted },
            { Resource.iAStatisDownloadCompleted, Kuaishou.AccountReportStatis.DownloadCompleted },
            { Resource.iAStatisActivation, Kuaishou.AccountReportStatis.Activation },
            { Resource.iAStatisEventPayFirstDay, Kuaishou.AccountReportStatis.EventPayFirstDay },
            { Resource.iAStatisEventPayPurchaseAmountFirstDay, Kuaishou.AccountReportStatis.EventPayPurchaseAmountFirstDay },
            { Resource.iAStatisEventPayFirstDayRoi, Kuaishou.AccountReportStatis.EventPayFirstDayRoi },
            { Resource.iAStatisEventPay, Kuaishou.AccountReportStatis.EventPay },
            { Resource.iAStatisEventPayPurchaseAmount, Kuaishou.AccountReportStatis.EventPayPurchaseAmount },
            { Resource.iAStatisEventPayRoi, Kuaishou.AccountReportStatis.EventPayRoi },
            { Resource.iAStatisEventRegister, Kuaishou.AccountReportStatis.EventRegister },
            { Resource.iAStatisEventRegisterCost, Kuaishou.AccountReportStatis.EventRegisterCost },
            { Resource.iAStatisEventRegisterRatio, Kuaishou.AccountReportStatis.EventRegisterRatio },
            { Resource.iAStatisEventJinJianApp, Kuaishou.AccountReportStatis.EventJinJianApp },
            { Resource.iAStatisEventJinJianAppCost, Kuaishou.AccountReportStatis.EventJinJianAppCost },
            { Resource.iAStatisEventCreditGrantApp, Kuaishou.AccountReportStatis.EventCreditGrantApp },
            { Resource.iAStatisEventCreditGrantAppCost, Kuaishou.AccountReportStatis.EventCreditGrantAppCost },
            { Resource.iAStatisEventCreditGrantAppRatio, Kuaishou.AccountReportStatis.EventCreditGrantAppRatio },
            { Resource.iAStatisEventOrderPaid, Kuaishou.AccountReportStatis.EventOrderPaid },
            { Resource.iAStatisEventOrderPaidPurchaseAmount, Kuaishou.AccountReportStatis.EventOrderPaidPurchaseAmount },
            { Resource.iAStatisEventOrderPaidCost, Kuaishou.AccountReportStatis.EventOrderPaidCost },
            { Resource.iAStatisEventNextDayStay, Kuaishou.AccountReportStatis.EventNextDayStay },
            { Resource.iAStatisEventNextDayStayCost, Kuaishou.AccountReportStatis.EventNextDayStayCost },
            { Resource.iAStatisEventNextDayStayRatio, Kuaishou.AccountReportStatis.EventNextDayStayRatio },
            { Resource.iAStatisFormCount, Kuaishou.AccountReportStatis.FormCount },
            { Resource.iAStatisFormCost, Kuaishou.AccountReportStatis.FormCost },
            { Resource.iAStatisFormActionRatio, Kuaishou.AccountReportStatis.FormActionRatio },
            { Resource.iAStatisEventJinJianLandingPage, Kuaishou.AccountReportStatis.EventJinJianLandingPage },
            { Resource.iAStatisEventJinJianLandingPageCost, Kuaishou.AccountReportStatis.EventJinJianLandingPageCost },
            { Resource.iAStatisEventCreditGrantLandingPage, Kuaishou.AccountReportStatis.EventCreditGrantLandingPage },
            { Resource.iAStatisEventCreditGrantLandingPageCost, Kuaishou.AccountReportStatis.EventCreditGrantLandingPageCost },
            { Resource.iAStatisEventCreditGrantLandingPageRatio, Kuaishou.AccountReportStatis.EventCreditGrantLandingPageRatio },
            { Resource.iAStatisEventValidClues, Kuaishou.AccountReportStatis.EventValidClues },
            { Resource.iAStatisEventValidCluesCost, Kuaishou.AccountReportStatis.EventValidCluesCost },
            { Resource.iAStatisEventAddWechat, Kuaishou.AccountReportStatis.EventAddWechat },
            { Resource.iAStatisEventAddWechatCost, Kuaishou.AccountReportStatis.EventAddWechatCost },
            { Resource.iAStatisEventAddWechatRatio, Kuaishou.AccountReportStatis.EventAddWechatRatio }
        };

        /// <summary>
        /// NoInlining keeps the JIT from folding this method into its callers, so it always runs as
        /// its own frame and shows by name in stack traces and logged exceptions.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void InsertExists(int plat, long aid, string accname)
        {
            // The whole body sits in the try, so a failure anywhere from index lookup to the
            // insert ends in the log call below and never reaches the caller; the method returns
            // normally either way.
            try
            {
                // An id of 0 or a null or empty name is treated as nothing to add: for example,
                // InsertExists(1, 0, "x") and InsertExists(1, 5, "") both leave without touching
                // any database.
                if (aid == 0 || string.IsNullOrEmpty(accname))
                {
                    // This early return writes no log entry, so skipped input cannot be told apart
                    // from a successful insert.
                    return;
                }
                // The index is taken once and reused for both the read and the insert below, so
                // the existence check and the new row always go to the same database chosen by
                // aid.
                DBIndex index = DBKeyHelper.GetDBIndex(aid);
                // ExecuteScalar gives back a single value from the AccountId select on that
                // database, or null when there is no row; only the columns shown here shape the
                // query.
                object obj = Kuaishou.Account.Select(Kuaishou.Account.AccountId).ExecuteScalar(index);
                // ToString on a database null value yields an empty string, so both a missing
                // result (null) and a null column value (DBNull) count as absent and let the
                // insert go ahead, while any non-empty value such as "123" stops it.
                if (obj != null && !string.IsNullOrEmpty(obj.ToString()))
                {
                    // Returning here is what keeps the method from adding a second row when the
                    // read already found an AccountId.
                    return;
                }
                // Each column == value pair passed to Insert supplies one value of the new row:
                // PlatId from plat, AccountId from aid and AccountName from accname. For example,
                // plat 2, aid 1001 and name "shop" give a row with those three values, and other
                // columns are left to the table's own defaults.
                Kuaishou.Account.Insert(Kuaishou.Account.PlatId == plat, Kuaishou.Account.AccountId == aid, Kuaishou.Account.AccountName == accname).ExecuteNonQuery(index);
            }
            catch (Exception ex)
            {
                // The exception is logged under the Resource.EAddAccount message and then dropped,
                // so callers get no sign that the account was not stored.
                AppLog.Log.Error(Resource.EAddAccount, ex);
            }
        }

        /// <summary>
        /// Returns rows for the caller-chosen columns from the Account table on the database picked
        /// by accId. accId only selects the DBIndex and is not added to the select here, so the
        /// rows returned are whatever the Select of those columns yields on that database. There is
        /// no try block, so errors from the index lookup or the reader go straight to the caller,
        /// unlike InsertExists.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static IEnumerable<DataReaderItem> GetAccount(long accId, params SqlColumn[] accountColumns)
        {
            // The same mapping from id to DBIndex as in InsertExists, so an account inserted there
            // with a given aid is read here from the same database when accId equals that aid.
            DBIndex index = DBKeyHelper.GetDBIndex(accId);
            // The params array is passed through unchanged, so the columns come back in the order
            // the caller listed them, and each DataReaderItem is read through the library's Read
            // extension on the data reader returned by ExecuteDataReader.
            return Kuaishou.Account.Select(accountColumns).ExecuteDataReader(index).Read();
        }
    }
}
