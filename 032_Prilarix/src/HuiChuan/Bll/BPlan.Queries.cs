using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using Diagnostics;
using Prilarix.Common;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.HuiChuan;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using QuaveNor.Ellanix;

namespace Prilarix.HuiChuan.Bll
{
    using HuiChuan = Prilarix.Data.V3.HuiChuan;

    // The plan lookups the screens call, moved word for word: the "ok" region and LeftTreeSelect from
    // BPlan.GroupMove.cs, GetPlan(plat, ...) and GetSelectedItem from BPlan.Paste.cs (.GroupMove/.Paste wait on the copy jobs of .CopyActions/.Migration/.CopyJobs/.CutJobs),
    // SelectByParentId from BPlan.BidDelete.cs (033's ImportManager calls it; .BidDelete waits on MEditPriceItem members).
    public partial class BPlan
    {
        #region ok

        /// <summary>
        /// 获取计划类型
        /// </summary>
        /// <param name="keys">选中账户的计划id</param>
        /// <param name="value">计划类型</param>
        /// <returns>true,false</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool GetPlanType(List<SelectedIndex<long>> keys, out int? value)
        {
            try
            {
                // The out value is cleared first because every exit path, including a null list,
                // must leave it null unless all selected plans share one non-ordinary type.
                value = null;
                if (keys == null) return false;
                int i = 0;
                int type = -1;

                foreach (var key in keys)
                {
                    var accDB = DBKeyHelper.GetDBIndex(key.accId);

                    var reader = PlanEditor.Select(PlanEditor.Type)
                        .Group(PlanEditor.Type)
                        .Where(PlanEditor.PlanId == key.keys.ToArray())
                        .ExecuteDataReader(accDB);
                    if (reader == null || reader.Count == 0)
                    {
                        value = null;
                        return false;
                    }
                    // The query is grouped by type, so each account yields one row per distinct
                    // type; only the first row is read, so an account whose plans mix several
                    // types is judged by whichever row comes first.
                    int newType = (int)reader.Read().First()[PlanEditor.Type];

                    // 普通
                    if (newType == 1)
                    {
                        value = null;
                        return false;
                    }

                    // The first account sets the reference type; every later account must match
                    // it, so accounts with types 2, 2, 4 return false at the third.
                    if (i == 0)
                    {
                        type = newType;
                        value = newType;
                        i++;
                    }
                    else
                    {
                        if (type != newType)
                        {
                            // 多选含有不同类型直接无
                            value = null;
                            return false;
                        }
                    }
                }
                // An empty key list reaches here with value still null but returns true, so
                // callers must check value as well as the result.
                return true;
            }
            catch (Exception ex)
            {
                value = null;
                AppLogger.Logger.Error("BPlan.GetPlanType->", ex);
                return false;
            }
        }


        /// <summary>
        /// 获取计划优化标签
        /// </summary>
        /// <param name="keys">选中账户的计划id</param>
        /// <returns>相同时返回该值,否则null</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int? GetPlanOpt(List<SelectedIndex<long>> keys)
        {
            try
            {
                // Unlike GetPlanType, this method has no out value: null means either a null list,
                // a mismatch, or a caught exception, and callers cannot tell these apart.
                if (keys == null) return null;

                var i = 0;
                var target = -1;
                foreach (var key in keys)
                {
                    var accDB = DBKeyHelper.GetDBIndex(key.accId);

                    // The column read is the group's delivery mode while the query is built from
                    // the plan table, so the value depends on how the data layer resolves the
                    // group column.
                    var reader = PlanEditor.Select(GroupEditor.DeliveryMode)
                        .Where(PlanEditor.PlanId == key.keys.ToArray())
                        .ExecuteDataReader(accDB);

                    if (i == 0)
                    {
                        // The reference value is taken from the first row of the first account
                        // only; if that account has no rows, First throws and the catch returns
                        // null.
                        target = (int)reader.Read().First()[GroupEditor.DeliveryMode];
                        i++;
                    }

                    // Rows are not grouped here, so every plan row of every account is compared,
                    // including the first row again, which always matches itself.
                    foreach (var item in reader.Read())
                    {
                        if (target != (int)item[GroupEditor.DeliveryMode])
                        {
                            return null;
                        }
                    }
                }

                // With an empty key list the loop never runs and -1 is returned rather than null.
                return target;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("BPlan.GetPlanOpt->", ex);
                return null;
            }
        }


        /// <summary>
        /// 获取计划优化方向
        /// </summary>
        /// <param name="keys">选中账户的计划id</param>
        /// <returns>相同时返回该值,否则null</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int? GetPlanDelivery(List<SelectedIndex<long>> keys)
        {
            try
            {
                if (keys == null) return null;

                var i = 0;
                var delivery = -1;
                foreach (var key in keys)
                {
                    var accDB = DBKeyHelper.GetDBIndex(key.accId);

                    // This reads the optimization target column; the same column is read by
                    // GetPlanConvert, but there the rows are grouped and only the presence of
                    // value 3 matters.
                    var reader = PlanEditor.Select(PlanEditor.OptTarget)
                        .Where(PlanEditor.PlanId == key.keys.ToArray())
                        .ExecuteDataReader(accDB);

                    if (i == 0)
                    {
                        // As in GetPlanOpt, an account with no matching plans makes First throw,
                        // which ends in the catch and returns null.
                        delivery = (int)reader.Read().First()[PlanEditor.OptTarget];
                        i++;
                    }

                    foreach (var item in reader.Read())
                    {
                        if (delivery != (int)item[PlanEditor.OptTarget])
                        {
                            return null;
                        }
                    }
                }
                // An empty key list returns -1, not null.
                return delivery;
            }
            catch (Exception ex)
            {
                // The log tag names GetPlanOpt, so errors from this method appear under that name
                // in the log.
                AppLogger.Logger.Error("BPlan.GetPlanOpt->", ex);
                return null;
            }
        }


        /// <summary>
        /// 获取账户白名单
        /// </summary>
        /// <param name="keys">选中账户的计划id</param>
        /// <returns>true,false</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool GetAccWhiteList(List<SelectedIndex<long>> keys)
        {
            // There is no null check or try block here, so a null list throws to the caller; an
            // empty list returns true.
            foreach (var key in keys)
            {
                if (AppConfig.GetAccountWhiteList(key.accId) == false)
                {
                    return false;
                }
            }
            return true;
        }


        /// <summary>
        /// 获取计划转化目标
        /// </summary>
        /// <param name="keys">选中账户的计划id</param>
        /// <param name="value">转化目标</param>
        /// <returns>true,false</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool GetPlanConvert(List<SelectedIndex<long>> keys, out int? value)
        {
            try
            {
                // The out value is never assigned anything but null in this method; only the
                // boolean result carries information.
                value = null;
                if (keys == null) return false;
                foreach (var key in keys)
                {
                    var accDB = DBKeyHelper.GetDBIndex(key.accId);

                    var reader = PlanEditor.Select(PlanEditor.OptTarget)
                        .Group(PlanEditor.OptTarget)
                        .Where(PlanEditor.PlanId == key.keys.ToArray())
                        .ExecuteDataReader(accDB);

                    List<int> list = new List<int>();
                    //只有一种转化目标
                    if (reader.Datas.Count <= 1)
                    {
                        return true;
                    }

                    //有多重转化目标
                    foreach (var item in reader.Read())
                    {
                        list.Add((int)item[PlanEditor.OptTarget]);
                    }
                    // An account with several distinct targets fails only when one of them is 3;
                    // targets 1 and 2 together keep the loop going.
                    if (list.Contains(3))
                        return false;
                }

                return true;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("BPlan.GetPlanOpt->", ex);
                value = null;
                return false;
            }
        }

        #endregion

        /// <summary>
        /// 获取计划组下的计划
        /// </summary>
        /// <param name="accId">账户ID</param>
        /// <param name="groupId">计划组ID</param>
        /// <param name="columns"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DataReader LeftTreeSelect(long accId, long groupId, params SqlColumn[] columns)
        {
            // Only plans that have an editor row and belong to the group are returned, because of
            // the inner join.
            Command command = PlanEditor.Select(columns).InnerJoin(PlanList, new ColumnPair(PlanEditor.PlanId, PlanList.PlanId))
                                .Where(PlanList.GroupId == groupId);

            return command.ExecuteDataReader(DBKeyHelper.GetDBIndex(accId));
        }

        #region 子属性的方法,成员函数.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static object GetPlan(int plat, long accId, long planId, SqlColumn column)
        {
            // An account id of 0 returns null without touching the database.
            if (accId == 0)
            {
                return default;
            }

            var lIndex = DBKeyHelper.GetDBIndex(accId);
            var lQuery = HuiChuan.Plan.Select(column);
            lQuery.WhereBuilder = HuiChuan.Plan.PlanId == planId;
            var lRet = lQuery.ExecuteScalar(lIndex);

            // A null column value comes back as DBNull and is mapped to null, the same as when no
            // account is given.
            if (lRet == DBNull.Value)
                return default;
            return lRet;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static DataReaderItem? GetSelectedItem(long aAccId, long aPlanId)
        {
            var lIndex = DBKeyHelper.GetDBIndex(aAccId);
            var lQuery = HuiChuan.PlanEditor.Select(mAllSource.ToArray());
            lQuery.InnerJoin(HuiChuan.PlanEditorObjective, new ColumnPair(HuiChuan.PlanEditor.PlanId, HuiChuan.PlanEditorObjective.PlanId));
            lQuery.InnerJoin(HuiChuan.PlanEditorBidType, new ColumnPair(HuiChuan.PlanEditor.PlanId, HuiChuan.PlanEditorBidType.PlanId));
            lQuery.LeftJoin(HuiChuan.MaterialAdConvert, new ColumnPair(HuiChuan.PlanEditorObjective.AdConvertId, HuiChuan.MaterialAdConvert.Id));
            lQuery.LeftJoin(HuiChuan.MaterialConvertMonitor, new ColumnPair(HuiChuan.PlanEditorObjective.ConvertType, HuiChuan.MaterialConvertMonitor.Id));
            lQuery.WhereBuilder = HuiChuan.PlanEditor.PlanId == aPlanId;
            var r = lQuery.ExecuteDataReader(lIndex).Read();
            // No matching plan returns null; if several rows match, only the first is used.
            if (r == null || r.Count() <= 0) return default;
            return r.ToList().First();
        }

        #endregion

        public static DataReader SelectByParentId(long accId, long aParentId, SqlColumn[] Columns)
        {
            DBIndex _Index = DBKeyHelper.GetDBIndex(accId);
            Command _Command = BPlanEditor.GetJoinCommand(Columns);
            _Command.WhereBuilder = (PlanList.GroupId == (Value)aParentId);
            return _Command.ExecuteDataReader(_Index);
        }
    }
}
