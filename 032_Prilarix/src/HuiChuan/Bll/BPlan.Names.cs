/*
 * Static query helpers for plans. Each method runs its query against the database that
 * DBKeyHelper.GetDBIndex picks for the account id. GetPlanReport joins the plan list with daily
 * report rows over an inclusive day range. SelectSingle, SelectIdByName and the negative-word
 * readers each return the first matching row or value. GetPlanName keeps names in the shared
 * memoryCache. Copy and CopyName turn the joined plan, group and account rows into clipboard text,
 * updating a shared Progress under the connectionTag lock and stopping early if it is cancelled.
 */
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Huichuan;
using Prilarix.HuiChuan.Helper;
using QuaveNor.Ellanix;
using static QuaveNor.Ellanix.Account;
using log4net;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Runtime.Caching;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading;

namespace Prilarix.HuiChuan.Bll
{
    using HuiChuan = Prilarix.Data.V3.HuiChuan;

    public partial class BPlan
    {
        /// <summary>
        /// 获取计划数据
        /// </summary>
        /// <param name="beginDate"></param>
        /// <param name="endDate"></param>
        /// <param name="searchKey"></param>
        /// <param name="columns"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DataReader GetPlanReport(DateTime beginDate, DateTime endDate, SelectedIndex<long> searchKey, params SqlColumn[] columns)
        {
            // A null or empty key list returns an empty DataReader without running any query.
            if (searchKey.keys == null || searchKey.keys.Count <= 0)
            {
                return new DataReader();
            }
            // Both dates are turned into integer days with Tools.GetDay, and the filter below
            // keeps report rows with Day between them, including both ends.
            var intBeginDate = Tools.GetDay(beginDate);
            var intEndDate = Tools.GetDay(endDate);
            // The keys are gathered as Values so that they can be passed as an array and compared
            // with PlanId in the filter.
            List<Value> plans = new List<Value>();
            foreach (var key in searchKey.keys)
            {
                plans.Add(key);
            }
            var command = HuiChuan.PlanList.Select(columns);
            // Because this is an inner join, a plan with no report rows in the range yields no
            // rows, and a plan yields one row for each matching report day.
            command.InnerJoin(HuiChuan.PlanReport, new ColumnPair(HuiChuan.PlanList.PlanId, HuiChuan.PlanReport.PlanId));
            command.WhereBuilder = HuiChuan.PlanList.PlanId == plans.ToArray()
                    & HuiChuan.PlanReport.Day >= intBeginDate & HuiChuan.PlanReport.Day <= intEndDate;
            // The database comes from searchKey.accId alone, so all keys are read from that one
            // account's database.
            return command.ExecuteDataReader(DBKeyHelper.GetDBIndex(searchKey.accId));
        }

        /// <summary>
        /// 获取一个计划数据
        /// </summary>
        /// <param name="accId"></param>
        /// <param name="planid"></param>
        /// <param name="aColumn"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DataReaderItem? SelectSingle(long accId, long planid, params SqlColumn[] aColumn)
        {
            // This reads the PlanEditor table, not PlanList, so the values come from the editor
            // copy of the plan.
            var command = HuiChuan.PlanEditor.Select(aColumn);
            command.WhereBuilder = HuiChuan.PlanEditor.PlanId == planid;
            var reader = command.ExecuteDataReader(DBKeyHelper.GetDBIndex(accId));
            if (reader != null)
            {
                // Only the first row is returned. A null reader or an empty result gives null.
                foreach (var temp in reader.Read())
                {
                    return temp;
                }
            }
            return null;
        }

        /// <summary>
        /// 通过计划名称和创意组ID获取计划ID
        /// </summary>
        /// <param name="accID"></param>
        /// <param name="groupId"></param>
        /// <param name="planName"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DataReaderItem? SelectIdByName(long accID, long? groupId, string planName)
        {
            // A missing group, or group 0, returns null without querying.
            if (!groupId.HasValue || groupId.Value == 0)
            {
                return null;
            }
            var command = HuiChuan.PlanEditor.Select(HuiChuan.PlanEditor.PlanId);
            command.WhereBuilder = HuiChuan.PlanEditor.PlanName == planName;
            // The match needs the plan name, the group from PlanList and an EditorTag other than
            // 1, all at once.
            command.WhereBuilder.And(HuiChuan.PlanList.GroupId == groupId);
            command.WhereBuilder.And(HuiChuan.PlanEditor.EditorTag != 1);
            // The join to PlanList supplies the GroupId used in the filter above.
            command.InnerJoin(HuiChuan.PlanList, new ColumnPair(HuiChuan.PlanEditor.PlanId, HuiChuan.PlanList.PlanId));
            var reader = command.ExecuteDataReader(DBKeyHelper.GetDBIndex(accID));
            if (reader == null || reader.Count == 0)
            {
                return null;
            }
            // If several plans match, only the first row read is returned.
            return reader.Read().First();
        }

        /// <summary>
        /// 通过计划名称和创意组ID获取计划ID
        /// </summary>
        /// <param name="accID"></param>
        /// <param name="groupId"></param>
        /// <param name="planName"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static long? SelectedIDValueByName(long accID, long? groupId, string planName)
        {
            // This unwraps the row from SelectIdByName and casts its PlanId column. No row gives
            // null.
            var value = SelectIdByName(accID, groupId, planName);
            if (!value.HasValue)
            {
                return null;
            }
            return (long?)value.Value[HuiChuan.PlanEditor.PlanId];
        }

        /// <summary>
        /// 获取计划名称
        /// </summary>
        /// <param name="accId"></param>
        /// <param name="planId"></param>
        /// <param name="isCache"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetPlanName(long accId, long planId, bool isCache = true)
        {
            // Account 0 returns an empty string with no query and no cache entry.
            if (accId == 0)
            {
                return string.Empty;
            }
            // For example, account 12 and plan 34 give the key "8_12_34".
            string key = 8.ToString() + "_" + accId.ToString() + "_" + planId.ToString();
            // With isCache false the lookup skips the cache but still stores what it reads, so
            // the fresh name replaces an existing entry.
            if (isCache)
            {
                object temp = memoryCache.Get(key, null);
                if (temp != null)
                {
                    return temp.ToString();
                }
            }

            var db = DBKeyHelper.GetDBIndex(accId);
            var command = HuiChuan.PlanList.Select(HuiChuan.PlanList.PlanName);
            command.WhereBuilder = HuiChuan.PlanList.PlanId == planId;
            // ExecuteScalar returns the PlanName of the matching row. A null result gives an empty
            // string and is not cached, so the next call queries again.
            var value = command.ExecuteScalar(DBKeyHelper.GetDBIndex(accId));
            if (value != null)
            {
                // The expiration is sliding, so each Get renews the entry for another
                // AppConfig.CacheTimeout seconds.
                memoryCache.Set(key, value, new CacheItemPolicy { SlidingExpiration = TimeSpan.FromSeconds(AppConfig.CacheTimeout) });
                return value.ToString();
            }
            return string.Empty;
        }

        /// <summary>
        /// 获取计划否定词
        /// </summary>
        /// <param name="accid"></param>
        /// <param name="planid"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string getNegaWords(long accid, long? planid)
        {
            // Only negative account ids are turned away here. Account 0 still runs the query.
            if (accid < 0)
            {
                return null;
            }
            var command = HuiChuan.Plan.Select(HuiChuan.Plan.NegativeWords, HuiChuan.Plan.PlanId);
            command.WhereBuilder = HuiChuan.Plan.PlanId == planid;
            var reader = command.ExecuteDataReader(DBKeyHelper.GetDBIndex(accid));
            if (reader == null || reader.Count <= 0)
            {
                return null;
            }
            // Data[0] is NegativeWords because it is the first selected column. Only the first
            // row's value is returned.
            foreach (var item in reader.Read())
            {
                return (String)item.Data[0];
            }
            return null;
        }

        /// <summary>
        /// 获取计划精确否定词
        /// </summary>
        /// <param name="accid"></param>
        /// <param name="planid"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string exacGetNegaWords(long accid, long? planid)
        {
            List<string> negaWordList = new List<string>();
            if (accid < 0)
            {
                return null;
            }
            // This mirrors getNegaWords but reads the ExactNegativeWords column.
            var command = HuiChuan.Plan.Select(HuiChuan.Plan.ExactNegativeWords, HuiChuan.Plan.PlanId);
            command.WhereBuilder = HuiChuan.Plan.PlanId == planid;
            var reader = command.ExecuteDataReader(DBKeyHelper.GetDBIndex(accid));
            if (reader == null || reader.Count <= 0)
            {
                return null;
            }
            foreach (var item in reader.Read())
            {
                // Index 0 is ExactNegativeWords, the first selected column. Rows after the first
                // are ignored.
                return (String)item.Data[0];
            }
            return null;
        }

        /// <summary>
        /// 复制计划
        /// </summary>
        /// <param name="acc"></param>
        /// <param name="list"></param>
        /// <param name="aProgress"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static StringBuilder Copy(long acc, List<long> list, Progress aProgress)
        {
            // The same builder is returned on every path, so after a cancel or an error the caller
            // gets whatever text was built so far.
            StringBuilder option = new StringBuilder();
            try
            {
                //准备写出到剪切板的数据
                if (aProgress != null && aProgress.IsCancel)
                {
                    // A Progress that is already cancelled returns an empty builder before the
                    // database is touched.
                    return option;
                }
                var db = DBKeyHelper.GetDBIndex(acc);
                // mCopyWriteColumn sets both the selected columns and, in the loop below, the
                // order in which they are written out.
                var command = HuiChuan.PlanEditor.Select(mCopyWriteColumn.ToArray());
                // Every join is an inner join, so a plan that lacks a row in any joined table
                // (group, account, group editor, bid type, objective) is left out of the text.
                command.InnerJoin(HuiChuan.PlanList, new ColumnPair(HuiChuan.PlanEditor.PlanId, HuiChuan.PlanList.PlanId));
                command.InnerJoin(HuiChuan.GroupList, new ColumnPair(HuiChuan.PlanList.GroupId, HuiChuan.GroupList.GroupId));
                command.InnerJoin(HuiChuan.Account, new ColumnPair(HuiChuan.GroupList.AccountId, HuiChuan.Account.AccountId));
                command.InnerJoin(HuiChuan.GroupEditor, new ColumnPair(HuiChuan.GroupList.GroupId, HuiChuan.GroupEditor.GroupId));
                command.InnerJoin(HuiChuan.PlanEditorBidType, new ColumnPair(HuiChuan.PlanEditor.PlanId, HuiChuan.PlanEditorBidType.PlanId));
                command.InnerJoin(HuiChuan.PlanEditorObjective, new ColumnPair(HuiChuan.PlanEditor.PlanId, HuiChuan.PlanEditorObjective.PlanId));
                command.WhereBuilder = HuiChuan.PlanEditor.PlanId == list.ToArray();
                var reader = command.ExecuteDataReader(db);
                // The account name comes from AppConfig.AccountList. An unknown account gives
                // null, and appending null adds no text, so the row starts with a bare tab.
                var select = AppConfig.AccountList.Find(x => x.AID == acc)?.AName;
                foreach (var item in reader.Read())
                {
                    if (aProgress != null)
                    {
                        if (aProgress.IsCancel)
                        {
                            return option;
                        }
                        // The read, increment and store of the progress value happen under
                        // connectionTag, so callers sharing one Progress serialize their updates.
                        // For example, 5 becomes 6 for each row written.
                        lock (connectionTag)
                        {
                            var ss = MyConvert.ToInt(aProgress.Value, 0);
                            Interlocked.Increment(ref ss);
                            aProgress.SetValue(ss);
                        }
                    }
                    // Each row begins with a line break, so the text starts with an empty line. A
                    // row holds the account name, a tab, then each formatted column followed by a
                    // tab. With two columns this gives a line break, then "Acc\tA\tB\t", ending in
                    // a tab.
                    option.AppendLine();
                    //帐户名称
                    option.Append(select);
                    option.Append("\t");
                    foreach (var data in mCopyWriteColumn)
                    {
                        option.Append(FormatColumnValue(data, item));
                        option.Append("\t");
                    }
                }
                return option;
            }
            catch (Exception ex)
            {
                // Exceptions are logged and never reach the caller, who only sees shorter or empty
                // text.
                global::Diagnostics.AppLogger.Logger.Error("计划复制报错", ex);
                return option;
            }
        }

        /// <summary>
        /// 复制计划名
        /// </summary>
        /// <param name="acc"></param>
        /// <param name="list"></param>
        /// <param name="aProgress"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static StringBuilder CopyName(long acc, List<long> list, Progress aProgress)
        {
            StringBuilder option = new StringBuilder();
            try
            {
                //准备写出到剪切板的数据
                if (aProgress != null && aProgress.IsCancel)
                {
                    return option;
                }
                var db = DBKeyHelper.GetDBIndex(acc);
                // The joins and filter match Copy, so the same plans are picked, but the columns
                // come from mCopyColumn and only the plan name is written.
                var command = HuiChuan.PlanEditor.Select(mCopyColumn.ToArray());
                command.InnerJoin(HuiChuan.PlanList, new ColumnPair(HuiChuan.PlanEditor.PlanId, HuiChuan.PlanList.PlanId));
                command.InnerJoin(HuiChuan.GroupList, new ColumnPair(HuiChuan.PlanList.GroupId, HuiChuan.GroupList.GroupId));
                command.InnerJoin(HuiChuan.Account, new ColumnPair(HuiChuan.GroupList.AccountId, HuiChuan.Account.AccountId));
                command.InnerJoin(HuiChuan.GroupEditor, new ColumnPair(HuiChuan.GroupList.GroupId, HuiChuan.GroupEditor.GroupId));
                command.InnerJoin(HuiChuan.PlanEditorBidType, new ColumnPair(HuiChuan.PlanEditor.PlanId, HuiChuan.PlanEditorBidType.PlanId));
                command.InnerJoin(HuiChuan.PlanEditorObjective, new ColumnPair(HuiChuan.PlanEditor.PlanId, HuiChuan.PlanEditorObjective.PlanId));
                command.WhereBuilder = HuiChuan.PlanEditor.PlanId == list.ToArray();
                var reader = command.ExecuteDataReader(db);
                var select = AppConfig.AccountList.Find(x => x.AID == acc)?.AName;
                foreach (var item in reader.Read())
                {
                    if (aProgress != null)
                    {
                        if (aProgress.IsCancel)
                        {
                            return option;
                        }
                        lock (connectionTag)
                        {
                            var ss = MyConvert.ToInt(aProgress.Value, 0);
                            Interlocked.Increment(ref ss);
                            aProgress.SetValue(ss);
                        }
                    }
                    // The name comes before the line break here, so each line holds one name and
                    // the text ends with a line break, unlike Copy, which starts each row with
                    // one.
                    option.Append(MyConvert.ToString(item[HuiChuan.PlanEditor.PlanName]));
                    option.AppendLine();
                }
                return option;
            }
            catch (Exception ex)
            {
                // As in Copy, the error is logged and the partial list of names is returned.
                global::Diagnostics.AppLogger.Logger.Error("计划复制报错", ex);
                return option;
            }
        }
    }
}
