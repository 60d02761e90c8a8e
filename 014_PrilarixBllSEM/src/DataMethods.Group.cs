/*
 * Copies plan and group rows into editor snapshot tables, deletes from those tables and from
 * Group, and writes incoming group objects into the GroupList and Group tables. For new groups,
 * ListEvent gets two parameter sets per group from BuildGroupParameters and inserts the GroupList
 * rows before the Group rows. For edits, EditEvent builds per-group update commands for both
 * tables from the same helper and runs them in one batch call. The snapshot methods join a list
 * table to its detail table, optionally filter by id, and insert-select the result into the
 * matching editor table. Every method picks its database through GetDbIndex(auth).
 */
using System;
using System.Runtime.CompilerServices;
using Prilarix.Common;
using Prilarix.Data.V3;
using QuaveNor;
using QuaveNor.SEM;
using System.Collections.Generic;

using QuaveNor.Model;
using System.Linq;

namespace Prilarix.BllSEM {
    /// <summary>
    /// 数据Api
    /// </summary>
    public partial class DataMethods {
        #region Plan edit事件
        /// <summary>
        /// plan edit存储
        /// </summary>
        /// <param name="auth">认证信息</param>
        /// <param name="datas">计划Id</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int InsertSelectPlanEditEvent(Auth auth, params long[] datas) {
            //查询
            Command cmd = ReportTables.PlanList.Select(
                    ReportTables.PlanList.PlanId,
                    ReportTables.PlanList.PlanName,
                    ReportTables.Plan.Budget,
                    ReportTables.Plan.RegionType,
                    ReportTables.Plan.RegionTarget,
                    ReportTables.Plan.ExcludeIp,
                    ReportTables.Plan.NegativeWords,
                    ReportTables.Plan.ExactNegativeWords,
                    ReportTables.Plan.Schedule,
                    ReportTables.Plan.BudgetOfflineTime,
                    ReportTables.Plan.ShowProb,
                    ReportTables.Plan.Device,
                    ReportTables.Plan.PriceRatio,
                    ReportTables.Plan.Pause,
                    ReportTables.Plan.Status,
                    ReportTables.Plan.Repeat,
                    ReportTables.Plan.NegativeWordsCount,
                    ReportTables.Plan.ExactNegativeWordsCount,
                    ReportTables.Plan.DynCreativeExclusion,
                    ReportTables.Plan.IsDynamicCreative,
                    ReportTables.Plan.IsDynamicTagSublink,
                    ReportTables.Plan.IsDynamicTitle,
                    ReportTables.Plan.IsDynamicHotRedirect,
                    ReportTables.Plan.BidPrefer,
                    ReportTables.Plan.PcPriceRatio,
                    ReportTables.Plan.PlanType,
                    ReportTables.Plan.UpdateTime,
                    ReportTables.Plan.SearchIntention,
                    ReportTables.Plan.StartDate,
                    ReportTables.Plan.EndDate,
                    ReportTables.Plan.ExtendAdType,
                    ReportTables.Plan.JoinUnion,
                    ReportTables.Plan.UnionPrice,
                    ReportTables.Plan.Opt,
                    ReportTables.Plan.AdType,
                    Column.ToValue(0)
                );
            // The inner join pairs each PlanList row with its Plan row by PlanId, so PlanName
            // comes from PlanList and every other field from Plan. The select list is matched to
            // the PlanEditor insert list by position, so both must keep the same order. The
            // trailing Column.ToValue(0) is the value written into PlanEditor.Tag.
            cmd.InnerJoin(ReportTables.PlanList, ReportTables.Plan, new ColumnPair(ReportTables.PlanList.PlanId, ReportTables.Plan.PlanId));
            // Only a non-empty id array attaches a filter; each long is cast to Value so that
            // Plan.PlanId is compared against the whole array. With no ids, no filter is set on
            // the select.
            if (datas.Length > 0) {
                cmd.WhereBuilder = ReportTables.Plan.PlanId == datas.Select(d => (Value)d).ToArray();
            }
            //插入
            return ReportTables.PlanEditor.InsertSelect(
                    ReportTables.PlanEditor.PlanId,
                    ReportTables.PlanEditor.PlanName,
                    ReportTables.PlanEditor.Budget,
                    ReportTables.PlanEditor.RegionType,
                    ReportTables.PlanEditor.RegionTarget,
                    ReportTables.PlanEditor.ExcludeIp,
                    ReportTables.PlanEditor.NegativeWords,
                    ReportTables.PlanEditor.ExactNegativeWords,
                    ReportTables.PlanEditor.Schedule,
                    ReportTables.PlanEditor.BudgetOfflineTime,
                    ReportTables.PlanEditor.ShowProb,
                    ReportTables.PlanEditor.Device,
                    ReportTables.PlanEditor.PriceRatio,
                    ReportTables.PlanEditor.Pause,
                    ReportTables.PlanEditor.Status,
                    ReportTables.PlanEditor.Repeat,
                    ReportTables.PlanEditor.NegativeWordsCount,
                    ReportTables.PlanEditor.ExactNegativeWordsCount,
                    ReportTables.PlanEditor.DynCreativeExclusion,
                    ReportTables.PlanEditor.IsDynamicCreative,
                    ReportTables.PlanEditor.IsDynamicTagSublink,
                    ReportTables.PlanEditor.IsDynamicTitle,
                    ReportTables.PlanEditor.IsDynamicHotRedirect,
                    ReportTables.PlanEditor.BidPrefer,
                    ReportTables.PlanEditor.PcPriceRatio,
                    ReportTables.PlanEditor.PlanType,
                    ReportTables.PlanEditor.UpdateTime,
                    ReportTables.PlanEditor.SearchIntention,
                    ReportTables.PlanEditor.StartDate,
                    ReportTables.PlanEditor.EndDate,
                    ReportTables.PlanEditor.ExtendAdType,
                    ReportTables.PlanEditor.JoinUnion,
                    ReportTables.PlanEditor.UnionPrice,
                    ReportTables.PlanEditor.Opt,
                    ReportTables.PlanEditor.AdType,
                    ReportTables.PlanEditor.Tag
                    ,cmd).ExecuteNonQuery(GetDbIndex(auth));
        }

        /// <summary>
        /// plan edit删除
        /// </summary>
        /// <param name="auth">认证信息</param>
        /// <param name="datas">计划Id</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int DeletePlanEditEvent(Auth auth, params long[] datas) {
            // The filter stays null unless ids are given. Unlike the insert-select methods, the
            // raw long array is compared here without casting to Value.
            WhereBuilder where = null;
            if (datas.Length > 0) {
                where = ReportTables.PlanEditor.PlanId == datas;
            }
            // Returns the count that ExecuteNonQuery reports on the database chosen for this auth.
            return ReportTables.PlanEditor.Delete(where).ExecuteNonQuery(GetDbIndex(auth));
        }
        #endregion
        #region Group list事件
        /// <summary>
        /// group list存储
        /// </summary>
        /// <param name="auth">认证信息</param>
        /// <param name="datas">推广组对象</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ListEvent(Auth auth, params GroupInfo[] datas) {
            // The two lists are filled in step, one entry per group: ps holds the Group-table
            // parameters and lists holds the GroupList-table parameters.
            List<Parameters> ps = new List<Parameters>();
            List<Parameters> lists = new List<Parameters>();
            foreach (GroupInfo d in datas) {
                ParameterArray pas;
                // isAdd is true here, so a null negative-word array is stored with a count of 0,
                // and the repeat tag is always written, even when it is 0.
                ps.Add(BuildGroupParameters(d, out pas,true));
                lists.Add(pas);
            }
            // GroupList is inserted first, and the Group insert runs only if that insert reports
            // more than zero rows. The two inserts are separate ExecuteNonQuery calls.
            if (ReportTables.GroupList.Insert(lists.ToArray()).ExecuteNonQuery(GetDbIndex(auth)) > 0) {
                return ReportTables.Group.Insert(ps.ToArray()).ExecuteNonQuery(GetDbIndex(auth));
            }
            // -1 means the GroupList insert reported no rows and the Group insert was never run.
            // This keeps it distinct from a Group insert that returns 0.
            return -1;
        }
        #endregion
        #region Group edit事件
        /// <summary>
        /// group edit存储
        /// </summary>
        /// <param name="auth">认证信息</param>
        /// <param name="datas">对象</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int EditEvent(Auth auth, params GroupInfo[] datas) {
            // Each group adds two commands in order, first the Group update and then the GroupList
            // update, both keyed by d.GroupId.
            List<Command> cmd = new List<Command>();
            foreach (GroupInfo d in datas) {
                ParameterArray pas;
                // isAdd is false, so a missing negative-word array gives a null count and a repeat
                // tag of 0 gives null rather than 0 for UpdateIgnoreNull.
                cmd.Add(ReportTables.Group.UpdateIgnoreNull(BuildGroupParameters(d, out pas, false), ReportTables.Group.GroupId == d.GroupId));
                cmd.Add(ReportTables.GroupList.UpdateIgnoreNull(pas, ReportTables.GroupList.GroupId == d.GroupId));
            }
            // All commands are passed to Operation.ExecuteNonQuery in one call, and its result is
            // returned as is.
            return Operation.ExecuteNonQuery(GetDbIndex(auth), cmd.ToArray());
        }

        /// <summary>
        /// group删除
        /// </summary>
        /// <param name="auth">认证信息</param>
        /// <param name="datas">推广组Id</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int DeleteGroupEvent(Auth auth, params long[] datas) {
            // Removes rows from Group only; GroupList is not touched here. With no ids, the null
            // filter is passed to Delete unchanged.
            WhereBuilder where = null;
            if (datas.Length > 0) {
                where = ReportTables.Group.GroupId == datas;
            }
            return ReportTables.Group.Delete(where).ExecuteNonQuery(GetDbIndex(auth));
        }

        /// <summary>
        /// Returns the Group-table parameters and, through ps, the GroupList-table parameters
        /// (PlanId, GroupId, GroupName). Both sets are built from the same GroupInfo, so the two
        /// tables get the same GroupId. isAdd decides how absent values are encoded: true gives 0
        /// for inserts, false gives null for edits.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Parameters BuildGroupParameters(GroupInfo d,out ParameterArray ps,bool isAdd=true) {
            ps = new ParameterArray();
            ps.Add(ReportTables.GroupList.PlanId, d.PlanId,false);
            ps.Add(ReportTables.GroupList.GroupId, d.GroupId, false);
            ps.Add(ReportTables.GroupList.GroupName, d.GroupName,false);

            ParameterArray pas = new ParameterArray();
            pas.Add(ReportTables.Group.GroupId, d.GroupId, false);
            // The repeat tag is derived from the group name alone, so two groups with the same
            // name get the same tag.
            long tag = MyMD5.GetRepeatTag(d.GroupName);
            // Worked cases: on insert, tag 0 stores 0 and tag 5 stores 5; on edit, tag 0 becomes
            // null and tag 5 stays 5.
            pas.Add(ReportTables.Group.Repeat, isAdd ? tag : (tag == 0 ? (long?)null : tag), false);
            pas.Add(ReportTables.Group.MaxPrice, d.MaxPrice,false);
            pas.Add(ReportTables.Group.NegativeWords, d.NegativeWords, false);
            pas.Add(ReportTables.Group.ExactNegativeWords, d.ExactNegativeWords, false);
            pas.Add(ReportTables.Group.Pause, d.Pause, false);
            pas.Add(ReportTables.Group.Status, d.Status, false);
            pas.Add(ReportTables.Group.PriceRatio, d.PriceRatio, false);
            pas.Add(ReportTables.Group.PcPriceRatio, d.PcPriceRatio, false);
            pas.Add(ReportTables.Group.AccuPriceFactor, d.AccuPriceFactor, false);
            pas.Add(ReportTables.Group.WordPriceFactor, d.WordPriceFactor, false);
            pas.Add(ReportTables.Group.WidePriceFactor, d.WidePriceFactor, false);
            pas.Add(ReportTables.Group.MatchPriceStatus, d.MatchPriceStatus, false);
            pas.Add(ReportTables.Group.Opt, d.Opt, false);
            pas.Add(ReportTables.Group.AdPlatformOS, d.AdPlatformOS, false);
            pas.Add(ReportTables.Group.ExactRotio, d.ExactRotio, false);
            pas.Add(ReportTables.Group.PhraseRotio, d.PhraseRotio, false);
            pas.Add(ReportTables.Group.AbroadRotio, d.AbroadRotio, false);
            pas.Add(ReportTables.Group.AddTime, d.AddTime, false);
            // UpdateTime is always set to the local DateTime.Now at build time, on both insert and
            // edit. AddTime, by contrast, is copied from the caller's object each time.
            pas.Add(ReportTables.Group.UpdateTime, DateTime.Now, false);

            // Counts come from the array lengths. For example, NegativeWords with 3 entries gives
            // 3, and an empty array gives 0 in both modes. A null array gives 0 when adding and
            // null when editing.
            int? nwCount, enwCount;
            if (d.NegativeWords == null) {
                nwCount = isAdd ? 0 : null;
            }
            else {
                nwCount = d.NegativeWords.Length;
            }
            if(d.ExactNegativeWords == null) {
                enwCount = isAdd ? 0 : null;
            } else {
                enwCount = d.ExactNegativeWords.Length;
            }
            // The counts are appended after all other fields, so they always reflect the same
            // arrays that were written to the NegativeWords and ExactNegativeWords columns above.
            pas.Add(ReportTables.Group.NegativeWordsCount, nwCount, false);
            pas.Add(ReportTables.Group.ExactNegativeWordsCount, enwCount, false);
            // Only the Group set is returned; the GroupList set reaches the caller solely through
            // the out parameter, which is assigned before any other work.
            return pas;
        }
        #endregion
        #region Group edit事件
        /// <summary>
        /// group edit存储
        /// </summary>
        /// <param name="auth">认证信息</param>
        /// <param name="datas">推广组Id</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int InsertSelectGroupEditEvent(Auth auth, params long[] datas) {
            //查询
            Command cmd = ReportTables.GroupList.Select(
                 ReportTables.GroupList.GroupId,
                 ReportTables.GroupList.GroupName,
                 ReportTables.Group.Repeat,
                 ReportTables.Group.Status,
                 ReportTables.Group.Pause,
                 ReportTables.Group.MaxPrice,
                 ReportTables.Group.NegativeWords,
                 ReportTables.Group.ExactNegativeWords,
                 ReportTables.Group.NegativeWordsCount,
                 ReportTables.Group.ExactNegativeWordsCount,
                 ReportTables.Group.AccuPriceFactor,
                 ReportTables.Group.WordPriceFactor,
                 ReportTables.Group.WidePriceFactor,
                 ReportTables.Group.MatchPriceStatus,
                 ReportTables.Group.PriceRatio,
                 ReportTables.Group.PcPriceRatio,
                 ReportTables.Group.UpdateTime,
                 ReportTables.Group.ImageIds,
                 ReportTables.Group.ImageCount,
                 ReportTables.Group.ImagePCCount,
                 ReportTables.Group.ImageMobileCount,
                 ReportTables.Group.AddTime,
                 ReportTables.Group.Opt,
                 ReportTables.Group.AdPlatformOS,
                 ReportTables.Group.ExactRotio,
                 ReportTables.Group.PhraseRotio,
                 ReportTables.Group.AbroadRotio,
                 Column.ToValue(0)
                );
            // Joins GroupList to Group on GroupId, so GroupName comes from GroupList and every
            // other field from Group. Each selected column pairs by position with the GroupEditor
            // column of the same name, and the trailing constant 0 fills Tag. The image columns
            // are read from the stored Group row; BuildGroupParameters never writes them.
            cmd.InnerJoin(ReportTables.GroupList, ReportTables.Group, new ColumnPair(ReportTables.GroupList.GroupId, ReportTables.Group.GroupId));
            // As with plans, only a non-empty id list filters the select; each id is cast to Value
            // before comparison against Group.GroupId.
            if (datas.Length > 0) {
                cmd.WhereBuilder = ReportTables.Group.GroupId == datas.Select(d => (Value)d).ToArray();
            }
            //插入
            return ReportTables.GroupEditor.InsertSelect(
                 ReportTables.GroupEditor.GroupId,
                 ReportTables.GroupEditor.GroupName,
                 ReportTables.GroupEditor.Repeat,
                 ReportTables.GroupEditor.Status,
                 ReportTables.GroupEditor.Pause,
                 ReportTables.GroupEditor.MaxPrice,
                 ReportTables.GroupEditor.NegativeWords,
                 ReportTables.GroupEditor.ExactNegativeWords,
                 ReportTables.GroupEditor.NegativeWordsCount,
                 ReportTables.GroupEditor.ExactNegativeWordsCount,
                 ReportTables.GroupEditor.AccuPriceFactor,
                 ReportTables.GroupEditor.WordPriceFactor,
                 ReportTables.GroupEditor.WidePriceFactor,
                 ReportTables.GroupEditor.MatchPriceStatus,
                 ReportTables.GroupEditor.PriceRatio,
                 ReportTables.GroupEditor.PcPriceRatio,
                 ReportTables.GroupEditor.UpdateTime,
                 ReportTables.GroupEditor.ImageIds,
                 ReportTables.GroupEditor.ImageCount,
                 ReportTables.GroupEditor.ImagePCCount,
                 ReportTables.GroupEditor.ImageMobileCount,
                 ReportTables.GroupEditor.AddTime,
                 ReportTables.GroupEditor.Opt,
                 ReportTables.GroupEditor.AdPlatformOS,
                 ReportTables.GroupEditor.ExactRotio,
                 ReportTables.GroupEditor.PhraseRotio,
                 ReportTables.GroupEditor.AbroadRotio,
                 ReportTables.GroupEditor.Tag
                 ,cmd).ExecuteNonQuery(GetDbIndex(auth));
        }

        /// <summary>
        /// groupEdit删除
        /// </summary>
        /// <param name="auth">认证信息</param>
        /// <param name="datas">推广组Id</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int DeleteGroupEditEvent(Auth auth, params long[] datas) {
            // Mirrors DeletePlanEditEvent for GroupEditor: the filter is built only when ids are
            // given.
            WhereBuilder where = null;
            if (datas.Length > 0) {
                where = ReportTables.GroupEditor.GroupId == datas;
            }
            // Returns the row count reported for the GroupEditor delete on the database chosen for
            // this auth.
            return ReportTables.GroupEditor.Delete(where).ExecuteNonQuery(GetDbIndex(auth));
        }
        #endregion
    }
}
