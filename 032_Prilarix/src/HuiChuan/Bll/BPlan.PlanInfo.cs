/*
 * Reads plan data from the database shard chosen by the account id and turns it into values
 * callers use. Each query gets its DBIndex from DBKeyHelper, builds a Command over the plan editor
 * tables, sets WhereBuilder and reads the rows. Most lookups log errors and return null or an
 * UNKNOWN value. The list overload of GetPlan loops over several accounts' plan id batches and
 * stops early once both live activate types are found. GetIosApp asks the Material feed service
 * instead of the database.
 */
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Huichuan;
using QuaveNor;
using QuaveNor.Feed.Lanmenia;
using QuaveNor.Feed.Lanmenia.Model;
using QuaveNor.Ellanix;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Model.AddModel;
using Diagnostics;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Prilarix.HuiChuan.Bll
{
    using HuiChuan = Prilarix.Data.V3.HuiChuan;
    using Material = QuaveNor.Feed.Lanmenia.Material;

    public partial class BPlan
    {
        /// <summary>
        /// 获取计划下的activateType集合
        /// </summary>
        /// <param name="dic"></param>
        /// <returns></returns>
        public static List<int> GetPlan(List<SelectedIndex<long>> dic)
        {
            List<int> ret = new List<int>();
            // The inner joins drop any plan that lacks a bid type row or an objective row, so such
            // plans add nothing to the result.
            Command scd = HuiChuan.PlanEditor
                .Select(HuiChuan.PlanEditor.PlanId, HuiChuan.PlanEditor.OptTarget, HuiChuan.PlanEditorBidType.BidStage, HuiChuan.PlanEditor.EditorTag, 
                HuiChuan.PlanEditorObjective.DeepConvertType);
            scd.InnerJoin(HuiChuan.PlanEditorBidType, new ColumnPair(HuiChuan.PlanEditor.PlanId, HuiChuan.PlanEditorBidType.PlanId));
            scd.InnerJoin(HuiChuan.PlanEditorObjective, new ColumnPair(HuiChuan.PlanEditor.PlanId, HuiChuan.PlanEditorObjective.PlanId));

            foreach (var item in dic)
            {
                DBIndex dbi = DBKeyHelper.GetDBIndex(item.accId);
                // The same command is reused for each account, with only the filter replaced so it
                // matches that account's plan ids, before running against that account's shard.
                scd.WhereBuilder = HuiChuan.PlanEditor.PlanId == item.keys.ToArray();
                var rdr = scd.ExecuteDataReader(dbi);
                foreach (DataReaderItem p in rdr.Read())
                {
                    // Each matching row may add a type again, so ret can hold duplicates until the
                    // final Distinct.
                    if ((int)p[HuiChuan.PlanEditor.OptTarget] == 3)
                    {
                        ret.Add((int)EActivateType.RCMD_LIVE_CLUE);
                    }
                    // Either condition is enough; for example a row with OptTarget 1 and
                    // DeepConvertType 1001 adds only Live_Material_Added.
                    if (((int)p[HuiChuan.PlanEditor.OptTarget] == 3 && (int)p[HuiChuan.PlanEditorBidType.BidStage] == 3) ||
                        (int)p[HuiChuan.PlanEditorObjective.DeepConvertType] >= 1000)
                    {
                        ret.Add((int)EActivateType.Live_Material_Added);
                    }
                    // Once both types are present, no other row can add anything new, so reading
                    // stops. The list returned here is not deduplicated: a row with BidStage 1 and
                    // then a row with BidStage 3, both with OptTarget 3, return [clue, clue,
                    // added].
                    if (ret.Contains((int)EActivateType.RCMD_LIVE_CLUE) && ret.Contains((int)EActivateType.Live_Material_Added))
                    {
                        return ret;
                    }
                }
            }
            // An empty input list, or rows that meet neither condition, give an empty list.
            return ret.Distinct().ToList();
        }

        public static IosAppInfo GetIosApp(long accId, long appId)
        {
            var ret = Material.ListIosApp(accId, appId);
            // A non-success status or an empty Datas array both give null. Only the first app is
            // returned when several come back.
            if (ret.Status == EStatus.Success && ret.Datas.Length > 0)
            {
                return ret.Datas.First();
            }
            return null;
        }

        public static DataReaderItem? GetPlan(long accId, long planId)
        {
            try
            {
                var dbi = DBKeyHelper.GetDBIndex(accId);


                // The columns come from mAllSource, so callers index the returned row by those
                // columns.
                Command scd = HuiChuan.PlanEditor
                    .Select(mAllSource.ToArray());
                scd.InnerJoin(HuiChuan.PlanEditorBidType, new ColumnPair(HuiChuan.PlanEditor.PlanId, HuiChuan.PlanEditorBidType.PlanId));
                scd.InnerJoin(HuiChuan.PlanEditorObjective, new ColumnPair(HuiChuan.PlanEditor.PlanId, HuiChuan.PlanEditorObjective.PlanId));
                // The left joins keep the plan when no conversion or monitor row matches, so those
                // joined columns may be empty in the row.
                scd.LeftJoin(HuiChuan.MaterialAdConvert, new ColumnPair(HuiChuan.PlanEditorObjective.AdConvertId, HuiChuan.MaterialAdConvert.Id));
                scd.LeftJoin(HuiChuan.MaterialConvertMonitor, new ColumnPair(HuiChuan.PlanEditorObjective.ConvertType, HuiChuan.MaterialConvertMonitor.Id));
                scd.WhereBuilder = HuiChuan.PlanEditor.PlanId == planId;
                scd.GetSqlText(dbi);
                var rdr = scd.ExecuteDataReader(dbi);
                if (rdr.Count == 0)
                {
                    return null;
                }
                else
                {
                    // If several rows match, only the first is returned.
                    return rdr.Read().First();
                }
            }
            catch (Exception ex)
            {
                // The error is logged and null is returned, so null means either that no plan was
                // found or that the query failed.
                AppLogger.Logger.Error(HRes.出错了, ex);
                return null;
            }
        }

        #region 20240504 v3.10 判断是代码投放还是用户投放

        /// <summary>
        /// 判断是代码投放还是用户投放
        /// </summary>
        /// <param name="accId"></param>
        /// <param name="planId"></param>
        /// <returns>返回null不知道或出错</returns>
        public static EDeliveryMode? getDevliveMode(long accId, long planId)
        {
            try
            {
                var dbi = DBKeyHelper.GetDBIndex(accId);
                Command scd = HuiChuan.PlanList
                    .Select(HuiChuan.GroupEditor.DeliveryMode);

                // The delivery mode belongs to the group that owns the plan, so the PlanList row
                // links planId to its GroupEditor.
                scd.InnerJoin(HuiChuan.GroupEditor, new ColumnPair(HuiChuan.PlanList.GroupId, HuiChuan.GroupEditor.GroupId));
                scd.WhereBuilder = HuiChuan.PlanList.PlanId == planId;

                var rdr = scd.ExecuteDataReader(dbi);
                if (rdr != null)
                {
                    var items = rdr.Read();
                    DataReaderValue? value = items == null ? (DataReaderValue?)null : items.First()[HuiChuan.GroupEditor.DeliveryMode];
                    // A missing value converts to 0 through MyConvert.ToInt's default. For
                    // example, a stored "2" gives (EDeliveryMode)2, so null is returned only from
                    // the catch path.
                    return (EDeliveryMode)MyConvert.ToInt(value.HasValue ? (string)value.Value : null, 0);
                }
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(HRes.出错了, ex);
            }
            return null;
        }
        #endregion

        public static PlanConvertInfoType GetPlanConvertInfo(long accId, long planId, out EOptTarget eOptTarget)
        {
            try
            {
                var scd = HuiChuan.PlanEditor.Select(HuiChuan.PlanEditor.ConvertInfoType, HuiChuan.PlanEditor.OptTarget, HuiChuan.PlanEditor.CpcBid);
                scd.WhereBuilder = HuiChuan.PlanEditor.PlanId == planId;

                var ret = scd.ExecuteDataReader(DBKeyHelper.GetDBIndex(accId)).Read().FirstOrDefault();
                // OptTarget is returned through the out parameter, so both the success path and
                // the catch path must assign it.
                eOptTarget = (EOptTarget)MyConvert.ToInt((string)ret[HuiChuan.PlanEditor.OptTarget], 0);
                // ConvertInfoType holds JSON. Deserialize falls back to a new PlanConvertInfoType,
                // and CpcBid is then copied onto that result.
                var ret2 = MyJson.Deserialize<PlanConvertInfoType>((string)ret[HuiChuan.PlanEditor.ConvertInfoType], new PlanConvertInfoType());
                ret2.CpcBid = (string)ret[HuiChuan.PlanEditor.CpcBid];
                return ret2;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(HRes.出错了, ex);
                eOptTarget = EOptTarget.EOptTarget_UNKNOWN;
                return null;
            }
        }

        public static EOptTarget GetPlanOptType(long accId, long planId)
        {
            var scd = HuiChuan.PlanEditor.Select(HuiChuan.PlanEditor.OptTarget);
            scd.WhereBuilder = HuiChuan.PlanEditor.PlanId == planId;
            // This method has no try, so database errors reach the caller. A null scalar maps to
            // EOptTarget_UNKNOWN.
            var ret = scd.ExecuteScalar(DBKeyHelper.GetDBIndex(accId));
            return ret != null ? (EOptTarget)ret : EOptTarget.EOptTarget_UNKNOWN;
        }
    }
}
