/*
 * Reads plan data for an account by building queries over the plan, plan-editor, bid, objective,
 * targeting, group and material tables. Most methods map the account id to a database index
 * through DBKeyHelper; the SearchKey overloads use the index the key carries. Each method starts a
 * Command on one base table, adds joins, a where clause and sometimes a sort, and then runs it.
 * Results come back as a DataReader, a sequence or single DataReaderItem, or a scalar. The methods
 * are static and share no state; only SelectTarPackage calls another method here, running two
 * queries in sequence.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using Prilarix.Common;
using Prilarix.Data.V3;
using QuaveNor.Feed.Lanmenia;
using DBKeyHelper = Prilarix.HuiChuan.Helper.DBKeyHelper;

namespace Prilarix.HuiChuan.Bll
{
    using HuiChuan = Prilarix.Data.V3.HuiChuan;

    public partial class BPlan
    {
        /// <summary>
        /// Returns the editor-side rows for one plan or for all plans of a group, limited to groups
        /// whose delivery mode is manual, with objective, bid type, group id and conversion track
        /// mode in each row.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static IEnumerable<DataReaderItem> FeedSelect(long accId, long? groupId, long? planId) {
            DBIndex iDBIndex = DBKeyHelper.GetDBIndex(accId);
            List<SqlColumn> columnBuilder = new List<SqlColumn>();
            // The column list starts as every column of the three editor tables plus TrackMode;
            // the fixed key columns are then moved to the front.
            columnBuilder.AddRange(HuiChuan.PlanEditor.GetSqlColumns().ToList());
            columnBuilder.AddRange(HuiChuan.PlanEditorObjective.GetSqlColumns().ToList());
            columnBuilder.AddRange(HuiChuan.PlanEditorBidType.GetSqlColumns().ToList());
            columnBuilder.Add(HuiChuan.MaterialAdConvert.TrackMode);
            // RemoveAll matches by reference on x.Column, so only the exact PlanId and TargetIndex
            // column objects are dropped before being re-inserted, which keeps each in the list
            // once.
            columnBuilder.RemoveAll(x => ReferenceEquals(x.Column, HuiChuan.PlanEditor.PlanId));
            columnBuilder.RemoveAll(x => ReferenceEquals(x.Column, HuiChuan.PlanEditorObjective.TargetIndex));
            // After these three inserts the select list always begins PlanId, TargetIndex,
            // GroupId, in that order, followed by the remaining columns in their original order.
            columnBuilder.Insert(0, HuiChuan.PlanEditor.PlanId);
            columnBuilder.Insert(1, HuiChuan.PlanEditorObjective.TargetIndex);
            columnBuilder.Insert(2, HuiChuan.PlanList.GroupId);
            var iCommand = HuiChuan.PlanEditor.Select(columnBuilder.ToArray());
            // A plan id takes precedence: when both ids are given, groupId is ignored and only the
            // single plan is selected.
            if (planId.HasValue)
            {
               iCommand.WhereBuilder = HuiChuan.PlanEditor.PlanId == planId;
            }
            else
            {
                iCommand.WhereBuilder = HuiChuan.PlanList.GroupId == groupId;
            }
                // The manual-delivery condition is added to whichever filter was chosen above, so
                // it applies in both branches.
                iCommand.WhereBuilder.And(HuiChuan.GroupEditor.DeliveryMode == (int)EDeliveryMode.Manual);
            // These inner joins drop any plan that lacks an objective row, a bid-type row, a list
            // row or a group-editor row, so a plan with partial editor data is not returned at
            // all.
            iCommand.InnerJoin(HuiChuan.PlanEditor, HuiChuan.PlanEditorObjective,
                    new ColumnPair(HuiChuan.PlanEditor.PlanId, HuiChuan.PlanEditorObjective.PlanId)
            );
            iCommand.InnerJoin(HuiChuan.PlanEditor, HuiChuan.PlanEditorBidType,
                    new ColumnPair(HuiChuan.PlanEditor.PlanId, HuiChuan.PlanEditorBidType.PlanId)
            );
            iCommand.InnerJoin(HuiChuan.PlanEditor, HuiChuan.PlanList,
                    new ColumnPair(HuiChuan.PlanEditor.PlanId, HuiChuan.PlanList.PlanId)
            );
            iCommand.InnerJoin(HuiChuan.PlanList, HuiChuan.GroupEditor,
                    new ColumnPair(HuiChuan.PlanList.GroupId, HuiChuan.GroupEditor.GroupId)
            );
            // A left join keeps plans whose objective has no matching conversion record; for those
            // rows TrackMode has no value.
            iCommand.LeftJoin(HuiChuan.PlanEditorObjective, HuiChuan.MaterialAdConvert,
                    new ColumnPair(HuiChuan.PlanEditorObjective.AdConvertId, HuiChuan.MaterialAdConvert.Id)
            );
            iCommand.GetSqlText(iDBIndex);
            // Read() hands back the rows as a sequence of DataReaderItem instead of the reader
            // itself.
            return iCommand.ExecuteDataReader(iDBIndex).Read();
        }

        /// <summary>
        /// Reads the given columns for a list of plans together with their targeting, targeting
        /// package, objective and conversion data. The columns to return are chosen by the caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DataReader Select(long aAccId, List<long> aPlanId
            , params SqlColumn[] aArray
        )
        {
            DBIndex iDBIndex = DBKeyHelper.GetDBIndex(aAccId);
            var iCommand = HuiChuan.PlanEditor.Select(aArray);
            // The whole id array is passed to one comparison, so a single query serves the list; a
            // null list throws on ToArray.
            iCommand.WhereBuilder = HuiChuan.PlanEditor.PlanId == aPlanId.ToArray();
            // Targeting is an inner join, so a plan without a targeting row is left out; the
            // material targeting and package joins below are left joins and keep it even when no
            // material matches its TargetMd5.
            iCommand.InnerJoin(HuiChuan.PlanTargeting,
                        new ColumnPair(HuiChuan.Plan.PlanId, HuiChuan.PlanTargeting.PlanId)
                );
            iCommand.LeftJoin(
                HuiChuan.PlanTargeting, HuiChuan.MaterialTargeting,
                    new ColumnPair(HuiChuan.PlanTargeting.TargetMd5, HuiChuan.MaterialTargeting.TargetMd5)
            );
            iCommand.LeftJoin(
                    HuiChuan.MaterialTargeting, HuiChuan.MaterialTargetingPackage,
                    new ColumnPair(HuiChuan.MaterialTargeting.TargetMd5, HuiChuan.MaterialTargetingPackage.TargetMd5)
            );
            // The objective join is inner and the conversion join is left, so each returned plan
            // has an objective but may lack a conversion record.
            iCommand.InnerJoin(
                        HuiChuan.Plan, HuiChuan.PlanObjective,
                        new ColumnPair(HuiChuan.Plan.PlanId, HuiChuan.PlanObjective.PlanId)
                );
            iCommand.LeftJoin(
                HuiChuan.PlanObjective, HuiChuan.MaterialAdConvert,
                new ColumnPair(HuiChuan.PlanObjective.AdConvertId, HuiChuan.MaterialAdConvert.Id)
            );
            
            
            return iCommand.ExecuteDataReader(iDBIndex);
        }

        /// <summary>
        /// Lists targeting-package rows whose material targeting matches the given objective type
        /// and optimisation target, sorted on PackageId.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DataReader SelectTar(long accId, EObjectiveType objType, EOptTarget eOpt,
            params SqlColumn[] columns)
        {
            Command cmdSelect = HuiChuan.MaterialTargetingPackage.Select(columns);
                // The enum values are compared as their int values, which is how these columns are
                // filtered throughout this method set.
                cmdSelect.WhereBuilder = HuiChuan.MaterialTargeting.ObjectiveType == (int)objType &
                                         HuiChuan.MaterialTargeting.OptTarget == (int)eOpt;
                cmdSelect.Sort = new Sort(HuiChuan.MaterialTargetingPackage.PackageId, false);
                return cmdSelect.ExecuteDataReader(DBKeyHelper.GetDBIndex(accId));
        }

        /// <summary>
        /// Reads the requested objective columns for one plan; the caller picks which columns, such
        /// as the target URL.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DataReader SelectTargetUrl(long accId, long planid, params SqlColumn[] columns)
        {
            Command cmdSelect = HuiChuan.PlanObjective.Select(columns);
                cmdSelect.WhereBuilder = HuiChuan.PlanObjective.PlanId == planid;
                return cmdSelect.ExecuteDataReader(DBKeyHelper.GetDBIndex(accId));
        }

        /// <summary>
        /// Lists plans of one objective type and optimisation target that belong to manual-delivery
        /// groups.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DataReader SelectList(long accId, EObjectiveType objType, EOptTarget eOpt, params SqlColumn[] columns)
        {
            Command cmdSelect = HuiChuan.Plan.Select(columns);
            // Joining through IdeaList both restricts the result to plans that have at least one
            // idea and supplies the group link; under inner-join rules a plan with several idea
            // rows comes back once per idea row.
            cmdSelect.InnerJoin(
                 HuiChuan.IdeaList,
                 new ColumnPair(HuiChuan.Plan.PlanId, HuiChuan.IdeaList.PlanId)
             );
            cmdSelect.InnerJoin(
                 HuiChuan.Group,
                 new ColumnPair(HuiChuan.Group.GroupId, HuiChuan.IdeaList.GroupId)
             );
            cmdSelect.WhereBuilder = HuiChuan.Plan.Type == (int)objType & HuiChuan.Plan.OptTarget == (int)eOpt;
            cmdSelect.WhereBuilder.And(HuiChuan.Group.DeliveryMode == (int)EDeliveryMode.Manual);
            cmdSelect.Sort = new Sort(HuiChuan.Plan.PlanId, false);
            return cmdSelect.ExecuteDataReader(DBKeyHelper.GetDBIndex(accId));
        }

        /// <summary>
        /// Same filter and sort as SelectList, but the group is reached through PlanList.GroupId
        /// rather than through the idea list.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DataReader SelectList1(long accId, EObjectiveType objType, EOptTarget eOpt, params SqlColumn[] columns)
        {
            Command cmdSelect = HuiChuan.Plan.Select(columns);
            
            cmdSelect.InnerJoin(
                HuiChuan.Group,
                new ColumnPair(HuiChuan.PlanList.GroupId, HuiChuan.Group.GroupId)
            );
            cmdSelect.WhereBuilder = HuiChuan.Plan.Type == (int)objType & HuiChuan.Plan.OptTarget == (int)eOpt;
            cmdSelect.WhereBuilder.And(HuiChuan.Group.DeliveryMode == (int)EDeliveryMode.Manual);
            cmdSelect.Sort = new Sort(HuiChuan.Plan.PlanId, false);
            return cmdSelect.ExecuteDataReader(DBKeyHelper.GetDBIndex(accId));
        }
        
        /// <summary>
        /// Returns the first row for one plan across list, plan, bid-type and objective tables, or
        /// null when nothing matches.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DataReaderItem? Select(long accId, long planId,
            SqlColumn[] columns)
        {
            Command cmdSelect = HuiChuan.PlanList.Select(columns);
            cmdSelect.WhereBuilder = HuiChuan.PlanList.PlanId == planId;
                // All three joins are inner, so a plan missing any of these rows yields null
                // instead of a partial row.
                cmdSelect.InnerJoin(
                        HuiChuan.PlanList, HuiChuan.Plan,
                            new ColumnPair(HuiChuan.PlanList.PlanId, HuiChuan.Plan.PlanId)
                    );
                cmdSelect.InnerJoin(
                    HuiChuan.PlanList, HuiChuan.PlanBidType,
                        new ColumnPair(HuiChuan.PlanList.PlanId ,HuiChuan.PlanBidType.PlanId)
                );
                cmdSelect.InnerJoin(
                    HuiChuan.PlanList, HuiChuan.PlanObjective,
                        new ColumnPair(HuiChuan.PlanList.PlanId, HuiChuan.PlanObjective.PlanId)
                    );
                var reader = cmdSelect.ExecuteDataReader(DBKeyHelper.GetDBIndex(accId));
                // A null reader and an empty reader are treated the same, so callers only need to
                // test the returned value for null.
                if (reader == null || reader.Count <= 0)
                {
                    return null;
                }
                return reader.Read().FirstOrDefault();
        }

        /// <summary>
        /// Returns the material targeting rows attached to one plan, with their package and
        /// plan-list data.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DataReader SelectTarget(long accId, long planId,
            params SqlColumn[] columns
        )
        {
            Command cmdSelect = HuiChuan.MaterialTargeting.Select(columns);
            // Although the joins are left joins, filtering on PlanTargeting.PlanId removes rows
            // with no plan link, because an unmatched join leaves PlanId with no value and the
            // equality fails.
            cmdSelect.WhereBuilder = HuiChuan.PlanTargeting.PlanId == planId;
            cmdSelect.LeftJoin(
                    HuiChuan.MaterialTargeting, HuiChuan.PlanTargeting,
                    new ColumnPair(HuiChuan.MaterialTargeting.TargetMd5, HuiChuan.PlanTargeting.TargetMd5)
            );
            cmdSelect.LeftJoin(
                HuiChuan.MaterialTargeting, HuiChuan.MaterialTargetingPackage,
                new ColumnPair(HuiChuan.MaterialTargeting.TargetMd5, HuiChuan.MaterialTargetingPackage.TargetMd5)
                );
             cmdSelect.LeftJoin(
                HuiChuan.PlanTargeting, HuiChuan.PlanList,
                 new ColumnPair(HuiChuan.PlanList.PlanId, HuiChuan.PlanTargeting.PlanId)
             );
            cmdSelect.GetSqlText(DBKeyHelper.GetDBIndex(accId));
            return cmdSelect.ExecuteDataReader(DBKeyHelper.GetDBIndex(accId));
        }

        /// <summary>
        /// Looks up the TargetMd5 of one targeting package as a single scalar.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string GetPackageTargetMd5(long accId, long packageId)
        {
            Command cmdSelect = HuiChuan.MaterialTargetingPackage.Select(
                new SqlColumn[] { HuiChuan.MaterialTargetingPackage.TargetMd5 }
            );
            cmdSelect.WhereBuilder = HuiChuan.MaterialTargetingPackage.PackageId == packageId;
            var value = cmdSelect.ExecuteScalar(DBKeyHelper.GetDBIndex(accId));
            // Convert.ToString turns a null or DBNull scalar into an empty string instead of
            // throwing, so this method does not return null.
            return Convert.ToString(value);
        }

        /// <summary>
        /// Resolves the package to its TargetMd5 first, then reads the material targeting rows with
        /// that hash. This takes two database round trips on the same account index.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DataReader SelectTarPackage(long accId, long packageId, params SqlColumn[] columns)
        {
            // Must run before the query is built, because the hash it returns is the filter value
            // for the main select.
            string packageMd5 = GetPackageTargetMd5(accId, packageId);
            Command cmdSelect = HuiChuan.MaterialTargeting.Select(columns);
            cmdSelect.WhereBuilder = HuiChuan.MaterialTargeting.TargetMd5 == packageMd5;
            cmdSelect.LeftJoin(
                    HuiChuan.MaterialTargeting, HuiChuan.PlanTargeting,
                    new ColumnPair(HuiChuan.MaterialTargeting.TargetMd5, HuiChuan.PlanTargeting.TargetMd5)
            );
            cmdSelect.LeftJoin(
                HuiChuan.MaterialTargeting, HuiChuan.MaterialTargetingPackage,
                new ColumnPair(HuiChuan.MaterialTargeting.TargetMd5, HuiChuan.MaterialTargetingPackage.TargetMd5)
                );
             cmdSelect.LeftJoin(
                HuiChuan.PlanTargeting, HuiChuan.PlanList,
                 new ColumnPair(HuiChuan.PlanList.PlanId, HuiChuan.PlanTargeting.PlanId)
             );
            cmdSelect.GetSqlText(DBKeyHelper.GetDBIndex(accId));
            return cmdSelect.ExecuteDataReader(DBKeyHelper.GetDBIndex(accId));
        }

        /// <summary>
        /// Reads material targeting for a package id in one query, matching targeting to package
        /// through the shared TargetMd5.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DataReader SelectTargets(long accId, long targetId,
            params SqlColumn[] columns
        )
        {
            Command cmdSelect = HuiChuan.MaterialTargeting.Select(columns);
            // Filtering on the package table is what restricts the rows; the inner join below
            // guarantees that table is present.
            cmdSelect.WhereBuilder = HuiChuan.MaterialTargetingPackage.PackageId == targetId;
            cmdSelect.InnerJoin(
                HuiChuan.MaterialTargetingPackage,
                new ColumnPair(HuiChuan.MaterialTargeting.TargetMd5, HuiChuan.MaterialTargetingPackage.TargetMd5)
            );
            cmdSelect.GetSqlText(DBKeyHelper.GetDBIndex(accId));
            return cmdSelect.ExecuteDataReader(DBKeyHelper.GetDBIndex(accId));
        }


        /// <summary>
        /// Returns a row holding only the GroupId of the given plan, or null when the plan has no
        /// list entry.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DataReaderItem? SelectGroupId(long accId, long planId)
        {
            Command cmdSelect = HuiChuan.PlanList.Select(new SqlColumn[] { HuiChuan.PlanList.GroupId });
            cmdSelect.WhereBuilder = HuiChuan.PlanList.PlanId == planId;

            var reader = cmdSelect.ExecuteDataReader(DBKeyHelper.GetDBIndex(accId));
            if (reader == null || reader.Count == 0)
            {
                return null;
            }
            return reader.Read().FirstOrDefault();
        }


        /// <summary>
        /// Lists the requested plan columns for every plan in one group.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DataReader SelectByGroups(long accId, long groupId,
            params SqlColumn[] columns
        )
        {
            // The index is computed once and reused for the execution below.
            DBIndex d = DBKeyHelper.GetDBIndex(accId);
            Command cmdSelect = HuiChuan.Plan.Select(columns);
            // PlanList is joined for the group filter and the list columns the callers read.
            cmdSelect.InnerJoin(HuiChuan.PlanList, new ColumnPair(HuiChuan.Plan.PlanId, HuiChuan.PlanList.PlanId));
            cmdSelect.WhereBuilder = HuiChuan.PlanList.GroupId == groupId;
            return cmdSelect.ExecuteDataReader(d);
        }

        /// <summary>
        /// 获取计划预算
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DataReader GetPlanBid(long accId, List<long> planIds, params SqlColumn[] columns)
        {
            // Reads bid columns for a set of plans from the published plan tables; GetPlanBidNew
            // does the same against the editor tables.
            Command cmdSelect = HuiChuan.Plan.Select(columns);
            // Each long is copied into a Value slot, so the array length equals the list count; an
            // empty list gives a zero-length array.
            Value[] values = new Value[planIds.Count];
            for (int i = 0; i < planIds.Count; i++)
            {
                values[i] = planIds[i];
            }
            // PlanBidType is joined for the filter and the bid columns the callers read.
            cmdSelect.InnerJoin(HuiChuan.PlanBidType, new ColumnPair(HuiChuan.Plan.PlanId, HuiChuan.PlanBidType.PlanId));
            // The filter is on the bid table's PlanId, which the inner join ties to Plan.PlanId,
            // so only plans with a bid-type row are returned.
            cmdSelect.WhereBuilder = HuiChuan.PlanBidType.PlanId == values;
            return cmdSelect.ExecuteDataReader(DBKeyHelper.GetDBIndex(accId));
        }

        /// <summary>
        /// 获取计划预算
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DataReader GetPlanBidNew(long accId, List<long> planIds, params SqlColumn[] columns)
        {
            // Mirrors GetPlanBid, but reads from PlanEditor and PlanEditorBidType.
            Command cmdSelect = HuiChuan.PlanEditor.Select(columns);
            Value[] values = new Value[planIds.Count];
            for (int i = 0; i < planIds.Count; i++)
            {
                values[i] = planIds[i];
            }
            // PlanEditorBidType is joined for the filter and the bid columns the callers read.
            cmdSelect.InnerJoin(HuiChuan.PlanEditorBidType, new ColumnPair(HuiChuan.PlanEditor.PlanId, HuiChuan.PlanEditorBidType.PlanId));
            cmdSelect.WhereBuilder = HuiChuan.PlanEditorBidType.PlanId == values;
            return cmdSelect.ExecuteDataReader(DBKeyHelper.GetDBIndex(accId));
        }

        /// <summary>
        /// 单个计划信息
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static object GetPlan(long accId, long planId, Column column)
        {
            // An account id of 0 returns null without touching the database.
            if (accId == 0)
            {
                return null;
            }
            Command cmdSelect = HuiChuan.Plan.Select(new SqlColumn[] { column });
            cmdSelect.WhereBuilder = HuiChuan.Plan.PlanId == planId;
            var value = cmdSelect.ExecuteScalar(DBKeyHelper.GetDBIndex(accId));
            // A database null is mapped to a C# null, so callers cannot tell a null column apart
            // from the zero-account case.
            if (value == DBNull.Value)
                return null;
            return value;
        }

        /// <summary>
        /// 单个计划信息
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static object GetPlanEditor(long accId, long planId, Column column)
        {
            // Same zero-account shortcut and null mapping as GetPlan, but reads from the editor
            // table.
            if (accId == 0)
            {
                return null;
            }
            Command cmdSelect = HuiChuan.PlanEditor.Select(new SqlColumn[] { column });
            cmdSelect.WhereBuilder = HuiChuan.PlanEditor.PlanId == planId;
            var value = cmdSelect.ExecuteScalar(DBKeyHelper.GetDBIndex(accId));
            if (value == DBNull.Value)
                return null;
            return value;
        }

        /// <summary>
        /// 单个计划信息
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static object GetPlan(SearchKey searchKey, Column column)
        {
            // A null key, a null key array or an empty key array all return null before any query
            // is built.
            if (null == searchKey || null == searchKey.Key || 0 == searchKey.Key.Length)
            {
                return null;
            }
            Command cmdSelect = HuiChuan.Plan.Select(new SqlColumn[] { column });
            // Only the first key element is used: it is cast to string, which throws if it holds
            // another type, and converted with MyConvert.ToLong, which is given 0L as its default
            // argument.
            cmdSelect.WhereBuilder = HuiChuan.Plan.PlanId == MyConvert.ToLong((string)searchKey.Key[0], 0L);
            // The database index comes from the search key here, not from an account id.
            var value = cmdSelect.ExecuteScalar(searchKey.DBIndex);
            if (value == DBNull.Value)
                return null;
            return value;
        }

        /// <summary>
        /// 单个计划信息
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DataReaderItem? GetPlan(SearchKey searchKey, params SqlColumn[] columns)
        {
            // Same key checks and plan-id conversion as the scalar overload above, but this one
            // returns the first full row for the given columns.
            if (null == searchKey || null == searchKey.Key || 0 == searchKey.Key.Length)
            {
                return null;
            }
            Command cmdSelect = HuiChuan.Plan.Select(columns);
            cmdSelect.WhereBuilder = HuiChuan.Plan.PlanId == MyConvert.ToLong((string)searchKey.Key[0], 0L);
            var reader = cmdSelect.ExecuteDataReader(searchKey.DBIndex);
            // When the reader has no rows the method returns null; otherwise it returns the first
            // item of the read sequence.
            if (reader.Count <= 0)
            {
                return null;
            }
            var value = reader.Read().FirstOrDefault();
            return value;
        }
    }
}
