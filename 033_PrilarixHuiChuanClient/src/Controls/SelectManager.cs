/*
 * Filters candidate plans and groups by running a database query for each input row, or one joined
 * query in the tree-item case, against the database chosen from the account id. A row is kept only
 * when its query finds a match. Shared static column lists are filled by the static constructor
 * and reused as the select list of every per-row query. Each method catches any exception, logs it
 * and returns an empty list, so callers see failure the same way as "no matches".
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.HuiChuan;
using HcData = Prilarix.Data.V3.HuiChuan;
using Prilarix.HuiChuan.Helper;
using log4net;
using System.Reflection;
using QuaveNor.Feed.Lanmenia;

namespace Prilarix.HuiChuan.Client.Controls
{
    /// <summary>
    /// All members are static, so there is no per-instance state; every call depends only on its
    /// arguments, the database and the two shared column lists.
    /// </summary>
    public class SelectManager
    {
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Public and mutable: a change by any caller alters the select list of every later group
        /// query in this class.
        /// </summary>
        public static List<SqlColumn> mGroupColumn;
        public static List<SqlColumn> mPlanColumn;
        /// <summary>
        /// Runs one query joining PlanEditor, PlanList and GroupEditor, keeps plans in groupId
        /// whose delivery mode equals showtype, and maps each row to a tree item.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<JwTreeViewItemData> SelectPlan(long accId, long groupId, int showtype)
        {
            try
            {
                List<JwTreeViewItemData> accList = new List<JwTreeViewItemData>();
                // The account id picks which database the query runs against.
                DBIndex dbIndex = DBKeyHelper.GetDBIndex(accId);
                Command command = PlanEditor.Select(PlanList.PlanId, PlanList.PlanName, PlanEditor.Pause);
                command.InnerJoin(PlanList,new ColumnPair(PlanEditor.PlanId, PlanList.PlanId));
                command.InnerJoin(GroupEditor,new ColumnPair(HcData.Plan.PlanId, PlanList.PlanId));
                command.WhereBuilder = PlanList.GroupId==groupId;
                command.WhereBuilder.And(GroupEditor.DeliveryMode == showtype);
                
                DataReader data = command.ExecuteDataReader(dbIndex);
                // A null or empty reader falls through and returns the empty list.
                if (data != null && data.Count > 0)
                {
                    foreach (DataReaderItem row in data.Read())
                    {
                        JwTreeViewItemData eb = new JwTreeViewItemData();

                        // Cells are cast to string before conversion, so a non-string cell throws
                        // InvalidCastException and the whole call returns an empty list through
                        // the catch.
                        eb.Id = MyConvert.ToLong((string)row[PlanList.PlanId], 0L);
                        // Every item gets the same Plat value, whatever the row holds.
                        eb.Plat = 8;
                        eb.Name = (string)row[PlanList.PlanName];
                        eb.Pause= MyConvert.ToInt((string)row[PlanEditor.Pause], 0);

                        accList.Add(eb);
                    }
                }
                return accList;
            }
            catch (Exception ex)
            {
                // Any failure, including a bad cast, discards the rows already mapped.
                log.Error(HuiChuanEditor.MethodName(), ex);
                return new List<JwTreeViewItemData>();
            }
        }


        /// <summary>
        /// Issues one query per input row, so N plans cost N round trips; a plan is kept only when
        /// a joined group with DeliveryMode 2 is found for it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<KeyValueUnionItem> SelectPlan1(long accId, DataReader data)
        {
            try
            {
                DBIndex dbIndex = DBKeyHelper.GetDBIndex(accId);
                List<KeyValueUnionItem> accList = new List<KeyValueUnionItem>();

                foreach (DataReaderItem row in data.Read())
                {
                    // A fresh command is built each iteration so the previous row's joins and
                    // filter do not carry over.
                    Command command = HcData.Plan.Select(mPlanColumn.ToArray());


                    command.InnerJoin(PlanList, new ColumnPair(HcData.Plan.PlanId, PlanList.PlanId));
                    command.InnerJoin(HcData.Group, new ColumnPair(PlanList.GroupId, HcData.Group.GroupId));
                    // The plan id is parsed from the row with 0 as the fallback argument.
                    command.WhereBuilder = HcData.Plan.PlanId == MyConvert.ToLong((string)row[PlanList.PlanId], 0L);
                    command.WhereBuilder.And(HcData.Group.DeliveryMode == 2);

                    command.GetSqlText(dbIndex);
                    // Only rows whose scalar result is non-null are added.
                    if (command.ExecuteScalar(dbIndex) != null)
                    {
                        // Key is the plan id, value the plan name, third field the group id;
                        // unlike the other two, GroupId is cast to string, so a non-string cell
                        // throws and empties the result.
                        accList.Add(new KeyValueUnionItem(row[PlanList.PlanId].ToString(), row[PlanList.PlanName].ToString(), (string)row[PlanList.GroupId], null));
                    }
                }

                return accList;
            }
            catch (Exception ex)
            {
                log.Error(HuiChuanEditor.MethodName(), ex);
                return new List<KeyValueUnionItem>();
            }
        }

        /// <summary>
        /// 获取账户下的有新增的计划
        /// </summary>
        /// <param name="data">所有计划</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<KeyValueUnionItem> SelectPlan(long accId, DataReader data)
        {
            // Same per-row pattern as SelectPlan1, but the test is on the text of the scalar
            // result rather than on its presence.
            try
            {
                DBIndex dbIndex = DBKeyHelper.GetDBIndex(accId);
                List<KeyValueUnionItem> accList = new List<KeyValueUnionItem>();

                foreach (DataReaderItem row in data.Read())
                {
                    Command command = HcData.Plan.Select(mPlanColumn.ToArray());


                    // Joins Plan to IdeaList on plan id, so the scalar comes from the plan's idea
                    // rows.
                    command.InnerJoin(HcData.Plan,IdeaList, new ColumnPair(HcData.Plan.PlanId, IdeaList.PlanId));
                    command.WhereBuilder = HcData.Plan.PlanId == MyConvert.ToLong((string)row[PlanList.PlanId], 0L);
                    command.WhereBuilder.And(HcData.Group.DeliveryMode == 2);

                    command.GetSqlText(dbIndex);
                    object result = command.ExecuteScalar(dbIndex);
                    // A null result is skipped; otherwise the row is kept only if the result's
                    // text contains the fixed marker string.
                    if (result != null && result.ToString().Contains("测试创意")) {
                        // GroupId goes through ToString here, so non-string cells are accepted.
                        accList.Add(new KeyValueUnionItem(row[PlanList.PlanId].ToString(), row[PlanList.PlanName].ToString(), row[PlanList.GroupId].ToString(), null));
                    }
                }

                return accList;
            }
            catch (Exception ex)
            {
                log.Error(HuiChuanEditor.MethodName(), ex);
                return new List<KeyValueUnionItem>();
            }
        }

        /// <summary>
        /// 指导中列表选择
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<KeyValueUnionItem> SelectGroup(long accId, List<object[]> data)
        {
            try
            {
                DBIndex dbIndex = DBKeyHelper.GetDBIndex(accId);
                List<KeyValueUnionItem> accList = new List<KeyValueUnionItem>();
                // Each row is read positionally: index 0 is the group id and index 1 the name; a
                // shorter array or a null name throws and the whole call returns empty.
                foreach (object[] row in data)
                {
                    Command command = HcData.Group.Select(mGroupColumn.ToArray());

                    command.WhereBuilder = HcData.Group.GroupId == MyConvert.ToLong(row[0], 0L);
                    command.WhereBuilder.And(HcData.Group.DeliveryMode == 2);
                    command.GetSqlText(dbIndex);
                    // Kept when at least one group row with this id has DeliveryMode 2.
                    int count = command.ExecuteCount(dbIndex);
                    if (count > 0)
                    {
                        // The third field carries the account id, not a group id.
                        accList.Add(new KeyValueUnionItem(row[0].ToString(), row[1].ToString(), accId.ToString(), null));
                    }
                }

                return accList;
            }
            catch (Exception ex)
            {
                log.Error(HuiChuanEditor.MethodName(), ex);
                return new List<KeyValueUnionItem>();
            }
        }

        /// <summary>
        /// Keeps groups that have at least one plan, via the PlanList join, whose OptTarget equals
        /// the enum's integer value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<KeyValueUnionItem> SelectGroup1(long accId, DataReader data, EOptTarget eOpt)
        {
            try
            {
                DBIndex dbIndex = DBKeyHelper.GetDBIndex(accId);
                List<KeyValueUnionItem> accList = new List<KeyValueUnionItem>();
                foreach (DataReaderItem row in data.Read())
                {
                    Command command = HcData.Group.Select(mGroupColumn.ToArray());

                    command.InnerJoin(PlanList, new ColumnPair(HcData.Group.GroupId, PlanList.GroupId));
                    // Group id and name come from GroupList columns of the reader row.
                    command.WhereBuilder = HcData.Group.GroupId == MyConvert.ToLong((string)row[GroupList.GroupId], 0L);
                    command.WhereBuilder.And(HcData.Plan.OptTarget == (int)eOpt);
                    command.GetSqlText(dbIndex);
                    int count = command.ExecuteCount(dbIndex);
                    if (count > 0)
                    {
                        accList.Add(new KeyValueUnionItem(row[GroupList.GroupId].ToString(), row[GroupList.GroupName].ToString(), accId.ToString(), null));
                    }
                }

                return accList;
            }
            catch (Exception ex)
            {
                log.Error(HuiChuanEditor.MethodName(), ex);
                return new List<KeyValueUnionItem>();
            }
        }

        /// <summary>
        /// Same per-row count check as the other SelectGroup overload, but it requires DeliveryMode
        /// 1 and works on key/value pairs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<KeyValueItem> SelectGroup(long accId, List<KeyValueItem> data)
        {
            try
            {
                DBIndex dbIndex = DBKeyHelper.GetDBIndex(accId);
                List<KeyValueItem> accList = new List<KeyValueItem>();
                foreach (KeyValueItem row in data)
                {
                    Command command = HcData.Group.Select(mGroupColumn.ToArray());

                    command.InnerJoin(PlanList, new ColumnPair(HcData.Group.GroupId, PlanList.GroupId));
                    // The key is parsed as the group id with 0 as the fallback argument.
                    command.WhereBuilder = HcData.Group.GroupId == MyConvert.ToLong(row.Key, 0L);
                    command.WhereBuilder.And(HcData.Group.DeliveryMode == 1);
                    command.GetSqlText(dbIndex);
                    int count = command.ExecuteCount(dbIndex);
                    if (count > 0)
                    {
                        // The result keeps the input key and value and adds the account id as a
                        // third field.
                        accList.Add(new KeyValueItem(row.Key.ToString(), row.Value.ToString(),accId.ToString()));
                    }
                }

                return accList;
            }
            catch (Exception ex)
            {
                log.Error(HuiChuanEditor.MethodName(), ex);
                return new List<KeyValueItem>();
            }
        }

        /// <summary>
        /// Returns true for any account id without touching the database.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool SelectAcc(long accId)
        {
            return true;
        }

        /// <summary>
        /// Runs once before the first access to any static member, so both column lists exist
        /// before a query method reads them.
        /// </summary>
        static SelectManager()
        {
            // Group queries select delivery mode, plan opt target, group name and group id.
            mGroupColumn = new List<SqlColumn> { HcData.Group.DeliveryMode, HcData.Plan.OptTarget, GroupList.GroupName, GroupList.GroupId };
            // Plan queries select delivery mode, plan id, plan name and group id.
            mPlanColumn = new List<SqlColumn> { HcData.Group.DeliveryMode, PlanList.PlanId, PlanList.PlanName, PlanList.GroupId };
        }
    }
}
