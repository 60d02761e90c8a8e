/*
 * Builds the database readers behind a batch tree of groups and plans for one account, optionally
 * narrowed by a status filter. SelectedGroupDataReader and SelectedPlanDataReader each start a
 * select on an editor table. Each asks a private dispatcher for an extra condition, chosen by the
 * tree type and an integer key, then runs the query against the database index derived from the
 * account id. The builders the dispatchers call first query that same database, gather matching
 * group or plan ids into a list, and return an id-in-list condition. Both readers catch any
 * exception, log it and return null, so callers must handle a null reader.
 */
using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Linq;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.ExControl;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using System.Runtime.CompilerServices;

namespace Prilarix.HuiChuan.Client.Controls.Modules
{
    using HuiChuan = global::Prilarix.Data.V3.HuiChuan;

    public class BatchTreeHelper
    {
        /// <summary>
        /// Material types for which SelectedGroupDataReader keeps groups with DeliveryMode 2. For
        /// any other type, including the default None, those groups are filtered out.
        /// </summary>
        private readonly static List<ELocalMateriayType> _canSingleDeliveryList = new List<ELocalMateriayType>
        {
              ELocalMateriayType.Account,
              ELocalMateriayType.Group,
              ELocalMateriayType.Plan,
              ELocalMateriayType.Idea
              ,ELocalMateriayType.TuwenPT
              ,ELocalMateriayType.TuwenSubChain
              ,ELocalMateriayType.TuwenXuanDan
              ,ELocalMateriayType.TuwenCanKao
              ,ELocalMateriayType.TuwenTag
              ,ELocalMateriayType.TuwenLogo
              ,ELocalMateriayType.TuwenCaiFang
              ,ELocalMateriayType.AppAndroid
              ,ELocalMateriayType.AppAndroidDetail
              ,ELocalMateriayType.AppIOS
              ,ELocalMateriayType.AppIOSDetail
              ,ELocalMateriayType.TougaoOtherKouDuFuzhi
              ,ELocalMateriayType.TougaoWordCard
              ,ELocalMateriayType.TougaoPopular
              ,ELocalMateriayType.TougaoEventSale
              ,ELocalMateriayType.TougaoSpeedzoneSale
              ,ELocalMateriayType.TougaoTagSale
              ,ELocalMateriayType.TougaoVipSale
              ,ELocalMateriayType.TougaoNavbar
              ,ELocalMateriayType.TougaoLanMu
              ,ELocalMateriayType.TougaoWindow
              ,ELocalMateriayType.TougaoSupreme1
              ,ELocalMateriayType.TougaoIndustrySenior
        };
        /// <summary>
        /// Returns a reader over the visible group columns, or null if anything throws. The
        /// optional filter from GetSelectedGroupWhereBuilder comes first. A Group type then adds
        /// objective-type and delivery-mode equality, and types outside _canSingleDeliveryList add
        /// DeliveryMode != 2. Example: aType Group, mplantype Template, DeliveryMode 2 gives
        /// ObjectiveType == (int)Template AND DeliveryMode == 2, with no exclusion because Group is
        /// in the list.
        /// </summary>
        public static DataReader SelectedGroupDataReader(EExBatchTreeType aShowType, long accID, int aKey, ELocalMateriayType aType = ELocalMateriayType.None, EPlanBatchAddType mplantype = EPlanBatchAddType.Template, int DeliveryMode = 2)
        {
            try
            {
                // The account id selects the database every query in this method runs against; the
                // helper queries use the same mapping, so their ids come from the same store.
                DBIndex index = DBKeyHelper.GetDBIndex(accID);
                Command cmd = HuiChuan.GroupEditor.Select(_groupEditroVisColumns);
                WhereBuilder filterWhere = GetSelectedGroupWhereBuilder(aShowType, accID, aKey);
                // A null filter means no status restriction, but an empty WhereBuilder is still
                // assigned so the And calls below have something to extend.
                if (filterWhere != null)
                {
                    cmd.WhereBuilder = filterWhere;
                }
                else
                {
                    cmd.WhereBuilder = new WhereBuilder();
                }

                // mplantype is stored as its integer enum value, so the comparison uses
                // Convert.ToInt32 rather than the enum itself.
                if (aType == ELocalMateriayType.Group && cmd.WhereBuilder != null)
                {
                    cmd.WhereBuilder.And(HuiChuan.GroupEditor.ObjectiveType == Convert.ToInt32(mplantype) & HuiChuan.GroupEditor.DeliveryMode == DeliveryMode);
                }

                // Runs after the Group clause, so the conditions combine with AND. A Group request
                // with DeliveryMode 2 is not contradicted here only because Group is in the list.
                if (!_canSingleDeliveryList.Contains(aType))
                {
                    cmd.WhereBuilder.And(HuiChuan.GroupEditor.DeliveryMode != 2);
                }

                return cmd.ExecuteDataReader(index);
            }
            catch (Exception ex)
            {
                Log.Logger.Error(LABewY84aNiXMsVuujUe.aubqo9krZdG(190634), ex);
                return null;
            }
        }

        /// <summary>
        /// Returns a reader over plan editor rows whose PlanList entry belongs to aGroupID,
        /// optionally narrowed by the status filter; returns null on any exception.
        /// </summary>
        public static DataReader SelectedPlanDataReader(EExBatchTreeType aShowType, ELocalMateriayType aType, long accID, long aGroupID, int aKey)
        {
            try
            {
                DBIndex index = DBKeyHelper.GetDBIndex(accID);
                Command cmd = HuiChuan.PlanEditor.Select(_planEditorVisColumns);
                // The inner join drops editor rows that have no PlanList entry, and it supplies
                // GroupId for the group restriction.
                cmd.InnerJoin(HuiChuan.PlanList, new ColumnPair(HuiChuan.PlanList.PlanId, HuiChuan.PlanEditor.PlanId));
                cmd.WhereBuilder = HuiChuan.PlanList.GroupId == aGroupID;
                // aType is passed twice, once as the type and once as the material type; the
                // material-type argument is what the deleted-idea branch switches on.
                WhereBuilder filterWhere = GetSelectedPlanWhereBuilder(aShowType, aType, accID, aGroupID, aKey, aType);
                if (filterWhere != null)
                {
                    cmd.WhereBuilder.And(filterWhere);
                }

                return cmd.ExecuteDataReader(index);
            }
            catch (Exception ex)
            {
                Log.Logger.Error(LABewY84aNiXMsVuujUe.aubqo9krZdG(190634), ex);
                return null;
            }
        }

        /// <summary>
        /// Settable delegate hook; invoking it while unassigned throws NullReferenceException, so
        /// it must be set before use.
        /// </summary>
        public static Func<ConcurrentDictionary<long, ConcurrentDictionary<long, List<long>>>> GetSelectedTrees;
        /// <summary>
        /// Columns read for each group node: id, name, pause state and delivery mode.
        /// </summary>
        private static readonly SqlColumn[] _groupEditroVisColumns = new SqlColumn[]
   {
            HuiChuan.GroupEditor.GroupId,
            HuiChuan.GroupEditor.GroupName,
            HuiChuan.GroupEditor.Pause,
            HuiChuan.GroupEditor.DeliveryMode,
   };

        /// <summary>
        /// Columns read for each plan node: id, name and pause state.
        /// </summary>
        private static readonly SqlColumn[] _planEditorVisColumns = new SqlColumn[]
        {
            HuiChuan.PlanEditor.PlanId,
            HuiChuan.PlanEditor.PlanName,
            HuiChuan.PlanEditor.Pause,
        };

        /// <summary>
        /// Maps a key to a group condition, but only for the Canceled tree type; other tree types
        /// return null and leave groups unfiltered.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static WhereBuilder GetSelectedGroupWhereBuilder(EExBatchTreeType showType, long accID, int key)
        {
            try
            {
                if (showType != EExBatchTreeType.Canceled)
                {
                    return null;
                }

                // Key 0 means no filter, 1 means groups with no plans, 2 means enabled groups and
                // 3 means paused groups.
                switch (key)
                {
                    case 0:
                        return null;
                    case 1:
                        return GetDeletedGroupWhereBuilder(accID);
                    case 2:
                        return GetPausedGroupWhereBuilder(accID, EPause.enable);
                    case 3:
                        return GetPausedGroupWhereBuilder(accID, EPause.pause);
                }

                // Keys outside 0 to 3 yield an empty condition rather than null.
                return new WhereBuilder();
            }
            catch (Exception ex)
            {
                // Any exception from a builder becomes null here, so the caller treats the failure
                // as no filter.
                Log.Logger.Error(LABewY84aNiXMsVuujUe.aubqo9krZdG(190682), ex);
                return null;
            }
        }

        /// <summary>
        /// Maps a key to a plan condition for the Plan tree type only. Key 1 selects plans that
        /// lack ideas of the given material type, keys 2 and 3 select enabled or paused plans, and
        /// anything else means no filter.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static WhereBuilder GetSelectedPlanWhereBuilder(EExBatchTreeType showType, ELocalMateriayType type, long accID, long groupID, int key, ELocalMateriayType materialType)
        {
            try
            {
                if (showType != EExBatchTreeType.Plan)
                {
                    return null;
                }

                switch (key)
                {
                    case 1:
                        return GetDeletedIdeaWhereBuilder(accID, groupID, materialType);
                    case 2:
                        return GetPausedPlanWhereBuilder(accID, groupID, EPause.enable);
                    case 3:
                        return GetPausedPlanWhereBuilder(accID, groupID, EPause.pause);
                    case 0:
                    default:
                        return null;
                }
            }
            catch (Exception ex)
            {
                Log.Logger.Error(LABewY84aNiXMsVuujUe.aubqo9krZdG(190710), ex);
                return null;
            }
        }

        /// <summary>
        /// Collects ids of groups that have no row in PlanList. It runs one lookup per group, so
        /// the cost grows with the number of groups in the account.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static WhereBuilder GetDeletedGroupWhereBuilder(long accID)
        {
            DBIndex index = DBKeyHelper.GetDBIndex(accID);
            DataReader reader = HuiChuan.GroupEditor.Select
                (
                    HuiChuan.GroupEditor.GroupId)
                    .ExecuteDataReader(index);
            List<long> idList = new List<long>();
            foreach (var item in reader.Read())
            {
                var cmd = HuiChuan.PlanList.Select(HuiChuan.PlanList.PlanId);
                cmd.WhereBuilder = HuiChuan.PlanList.GroupId == (string)item[HuiChuan.GroupEditor.GroupId];
                // A null scalar means the lookup found no plan row for this group, so the group id
                // is kept.
                if (cmd.ExecuteScalar(index) == null)
                {
                    idList.Add((long)item[HuiChuan.GroupEditor.GroupId]);
                }
            }

            // Produces a GroupId-in-list condition from the collected ids.
            return (HuiChuan.GroupEditor.GroupId == idList.ToArray());
        }

        /// <summary>
        /// A single joined query returns the ids of plans in groupID whose editor pause value
        /// equals the requested state. Those ids become a PlanId-in-list condition.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static WhereBuilder GetPausedPlanWhereBuilder(long accID, long groupID, EPause pause)
        {
            DBIndex index = DBKeyHelper.GetDBIndex(accID);
            Command planCmd = HuiChuan.PlanList.Select(HuiChuan.PlanList.PlanId);
            planCmd.InnerJoin(HuiChuan.PlanEditor, new ColumnPair(HuiChuan.PlanList.PlanId, HuiChuan.PlanEditor.PlanId));
            // The pause enum is compared through its integer value, matching how the column is
            // filtered elsewhere in this file.
            planCmd.WhereBuilder = (HuiChuan.PlanEditor.Pause == (int)pause);
            planCmd.WhereBuilder.And(HuiChuan.PlanList.GroupId == groupID);
            DataReader reader = planCmd.ExecuteDataReader(index);
            List<long> idList = new List<long>();
            foreach (var item in reader.Read())
            {
                idList.Add((long)item[HuiChuan.PlanList.PlanId]);
            }

            return (HuiChuan.PlanEditor.PlanId == idList.ToArray());
        }

        /// <summary>
        /// Keeps groups whose own Pause value equals the requested state, reading each group's
        /// pause with a separate scalar query.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static WhereBuilder GetPausedGroupWhereBuilder(long accID, EPause pause)
        {
            DBIndex index = DBKeyHelper.GetDBIndex(accID);
            DataReader reader = HuiChuan.GroupEditor.Select
                (
                    HuiChuan.GroupEditor.GroupId)
                    .ExecuteDataReader(index);
            List<long> idList = new List<long>();
            foreach (var item in reader.Read())
            {
                var cmd = HuiChuan.GroupEditor.Select(HuiChuan.GroupEditor.Pause);
                cmd.WhereBuilder = HuiChuan.GroupEditor.GroupId == (string)item[HuiChuan.GroupEditor.GroupId];
                // Both the scalar result and the enum go through MyConvert.ToInt with a fallback
                // of 0 before comparing, so each side is compared as an integer.
                if (MyConvert.ToInt(cmd.ExecuteScalar(index), 0) == MyConvert.ToInt(pause, 0))
                {
                    idList.Add((long)item[HuiChuan.GroupEditor.GroupId]);
                }
            }

            return (HuiChuan.GroupEditor.GroupId == idList.ToArray());
        }

        /// <summary>
        /// Chooses how to find plans that lack a given kind of content. Unit and KeyWord have
        /// dedicated builders; the other listed types name an editor table and template id for the
        /// generic builder. Unlisted types return null, which means no filter.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static WhereBuilder GetDeletedIdeaWhereBuilder(long accID, long groupID, ELocalMateriayType type)
        {
            switch (type)
            {
                case ELocalMateriayType.Unit:
                    return GetDeletedUnitWhereBuilder(accID, groupID);
                case ELocalMateriayType.KeyWord:
                    return GetDeletedKeywordWhereBuilder(accID, groupID);
                case ELocalMateriayType.TuwenSubChain:
                    return GetDeletedIdeaWhereBuilder(accID, groupID, HuiChuan.SEMSeniorHunterEditor, ETemplateType.Tuwen_XuanDan);
                case ELocalMateriayType.TuwenXuanDan:
                    return GetDeletedIdeaWhereBuilder(accID, groupID, HuiChuan.SEMSeniorSubChainEditor, ETemplateType.Tuwen_SubChain);
                case ELocalMateriayType.TuwenTag:
                    return GetDeletedIdeaWhereBuilder(accID, groupID, HuiChuan.SEMTagAbstractEditor, ETemplateType.Tuwen_Tag);
                case ELocalMateriayType.TuwenLogo:
                    return GetDeletedIdeaWhereBuilder(accID, groupID, HuiChuan.SEMSeniorImgLinkEditor, ETemplateType.PT_Logo);
                case ELocalMateriayType.TuwenCaiFang:
                    return GetDeletedIdeaWhereBuilder(accID, groupID, HuiChuan.SEMSeniorGoldenzoneEditor, ETemplateType.PT_Caifang);
                case ELocalMateriayType.AppAndroidDetail:
                    return GetDeletedIdeaWhereBuilder(accID, groupID, HuiChuan.SEMSeniorAndroidDetailEditor, ETemplateType.App_AndroidDetail);
                case ELocalMateriayType.AppAndroid:
                    return GetDeletedIdeaWhereBuilder(accID, groupID, HuiChuan.SEMSeniorAndroidEditor, ETemplateType.App_Android);
                case ELocalMateriayType.AppIOSDetail:
                    return GetDeletedIdeaWhereBuilder(accID, groupID, HuiChuan.SEMSeniorIosDetailEditor, ETemplateType.App_IosDetail);
                case ELocalMateriayType.AppIOS:
                    return GetDeletedIdeaWhereBuilder(accID, groupID, HuiChuan.SEMSeniorIosAppEditor, ETemplateType.App_Ios);
                case ELocalMateriayType.TougaoWordCard:
                    return GetDeletedIdeaWhereBuilder(accID, groupID, HuiChuan.SEMSeniorCardEditor, ETemplateType.Tougao_WordCard);
                case ELocalMateriayType.TougaoWindow:
                    return GetDeletedIdeaWhereBuilder(accID, groupID, HuiChuan.SEMSeniorNebulaBannerEditor, ETemplateType.Tougao_Window);
                case ELocalMateriayType.TougaoNavbar:
                    return GetDeletedIdeaWhereBuilder(accID, groupID, HuiChuan.SEMSenitorLabeltextEditor, ETemplateType.Tougao_Navbar);
                case ELocalMateriayType.TougaoPopular:
                    return GetDeletedIdeaWhereBuilder(accID, groupID, HuiChuan.SEMSeniorPopularBoothEditor, ETemplateType.Tougao_Popular);
                case ELocalMateriayType.TougaoLanMu:
                    return GetDeletedIdeaWhereBuilder(accID, groupID, HuiChuan.SEMSeniorPTMixedEditor, ETemplateType.PT_LanMu);
                case ELocalMateriayType.TougaoCompare:
                    return GetDeletedIdeaWhereBuilder(accID, groupID, HuiChuan.SEMSeniorWindowEditor, ETemplateType.Tougao_Compare);
                case ELocalMateriayType.TougaoIndustrySenior:
                    return GetDeletedIdeaWhereBuilder(accID, groupID, HuiChuan.SEMSeniorIndustrySeniorEditor, ETemplateType.Tougao_IndustrySenior);
                case ELocalMateriayType.TougaoPageDetail:
                    return GetDeletedIdeaWhereBuilder(accID, groupID, HuiChuan.SEMSeniorProductDetailsEditor, ETemplateType.Tougao_PageDetail);
                case ELocalMateriayType.TougaoPanoramic:
                    return GetDeletedIdeaWhereBuilder(accID, groupID, HuiChuan.SEMSeniorPanoramaEditor, ETemplateType.Tougao_Panoramic);
                case ELocalMateriayType.TougaoTagSale:
                    return GetDeletedIdeaWhereBuilder(accID, groupID, HuiChuan.SEMSeniorGoodsHologramEditor, ETemplateType.Tougao_TagSale);
                case ELocalMateriayType.TougaoAtlas:
                    return GetDeletedIdeaWhereBuilder(accID, groupID, HuiChuan.SEMSeniorAtlasEditor, ETemplateType.Tougao_Atlas);
                case ELocalMateriayType.TougaoTitle:
                    return GetDeletedIdeaWhereBuilder(accID, groupID, HuiChuan.SEMSeniorTitleAtlasEditor, ETemplateType.Tougao_Title);
                case ELocalMateriayType.TougaoNavBarSupreme:
                    return GetDeletedIdeaWhereBuilder(accID, groupID, HuiChuan.SEMSeniorNavigationSupremeEditor, ETemplateType.Tougao_NavBarSupreme);
                case ELocalMateriayType.TougaoAdSupreme:
                    return GetDeletedIdeaWhereBuilder(accID, groupID, HuiChuan.SEMSeniorSupremeEditor, ETemplateType.Tougao_AdSupreme);
                case ELocalMateriayType.TougaoOtherKouDuFuzhi:
                    return GetDeletedIdeaWhereBuilder(accID, groupID, HuiChuan.SEMSeniorArticleDetailsEditor, ETemplateType.Tougao_OtherKouDuFuzhi);
                case ELocalMateriayType.TougaoEventSale:
                    return GetDeletedIdeaWhereBuilder(accID, groupID, HuiChuan.SEMSeniorHotspotEditor, ETemplateType.Tougao_EventSale);
                case ELocalMateriayType.TougaoBooking:
                    return GetDeletedIdeaWhereBuilder(accID, groupID, HuiChuan.SEMSeniorServerBookEditor, ETemplateType.Tougao_Booking);
                case ELocalMateriayType.TougaoSubChain:
                    return GetDeletedIdeaWhereBuilder(accID, groupID, HuiChuan.SEMSeniorCardSubChainEditor, ETemplateType.Tuwen_SubChain);
            }

            return null;
        }

        /// <summary>
        /// For each plan in the group that has an editor row, looks for an idea in the given editor
        /// table whose IdeaList row has that plan and template id. Plans with no such idea are
        /// collected. Example: if plans 11 and 12 are in the group and only 12 has a matching idea,
        /// the result is PlanId in {11}.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static WhereBuilder GetDeletedIdeaWhereBuilder(long accID, long groupID, Table table, ETemplateType templateType)
        {
            DBIndex index = DBKeyHelper.GetDBIndex(accID);
            Command planCmd = HuiChuan.PlanList.Select(HuiChuan.PlanList.PlanId);
            // The join limits the loop to plans that also exist in PlanEditor, the table the
            // returned condition filters on.
            planCmd.InnerJoin(HuiChuan.PlanEditor, new ColumnPair(HuiChuan.PlanList.PlanId, HuiChuan.PlanEditor.PlanId));
            planCmd.WhereBuilder = HuiChuan.PlanList.GroupId == groupID;
            DataReader reader = planCmd.ExecuteDataReader(index);
            List<long> idList = new List<long>();
            foreach (var item in reader.Read())
            {
                long id = (long)item[HuiChuan.PlanList.PlanId];
                var cmd = table.Select(HuiChuan.IdeaList.IdeaId);
                // The editor table is joined to IdeaList on the column that the string lookup
                // names in that table, matched against IdeaId.
                cmd.InnerJoin(HuiChuan.IdeaList, new ColumnPair(table[LABewY84aNiXMsVuujUe.aubqo9krZdG(11526)], HuiChuan.IdeaList.IdeaId));
                // Both conditions must hold: the idea belongs to this plan and has the requested
                // template id.
                cmd.WhereBuilder = HuiChuan.IdeaList.PlanId == id & HuiChuan.IdeaList.TemplateId == (int)templateType;
                // A null scalar means no matching idea exists, so this plan qualifies.
                if (cmd.ExecuteScalar(index) == null)
                {
                    idList.Add(id);
                }
            }

            return (HuiChuan.PlanEditor.PlanId == idList.ToArray());
        }

        /// <summary>
        /// Same per-plan check as the generic builder, but against SEMIdeaEditor rows whose Style
        /// equals 10000 instead of a template id.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static WhereBuilder GetDeletedUnitWhereBuilder(long accID, long groupID)
        {
            DBIndex index = DBKeyHelper.GetDBIndex(accID);
            Command planCmd = HuiChuan.PlanList.Select(HuiChuan.PlanList.PlanId);
            planCmd.InnerJoin(HuiChuan.PlanEditor, new ColumnPair(HuiChuan.PlanList.PlanId, HuiChuan.PlanEditor.PlanId));
            planCmd.WhereBuilder = HuiChuan.PlanList.GroupId == groupID;
            DataReader reader = planCmd.ExecuteDataReader(index);
            List<long> idList = new List<long>();
            foreach (var item in reader.Read())
            {
                long id = (long)item[HuiChuan.PlanList.PlanId];
                var cmd = HuiChuan.SEMIdeaEditor.Select(HuiChuan.IdeaList.IdeaId);
                cmd.InnerJoin(HuiChuan.IdeaList, new ColumnPair(HuiChuan.SEMIdeaEditor.IdeaId, HuiChuan.IdeaList.IdeaId));
                cmd.WhereBuilder = HuiChuan.IdeaList.PlanId == id & HuiChuan.SEMIdeaEditor.Style == 10000;
                if (cmd.ExecuteScalar(index) == null)
                {
                    idList.Add(id);
                }
            }

            return (HuiChuan.PlanEditor.PlanId == idList.ToArray());
        }

        /// <summary>
        /// Collects plans in the group that have no keyword. Unlike the idea builders, the plan
        /// query has no PlanEditor join, so PlanList entries without editor rows are checked too.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static WhereBuilder GetDeletedKeywordWhereBuilder(long accID, long groupID)
        {
            DBIndex index = DBKeyHelper.GetDBIndex(accID);
            Command planCmd = HuiChuan.PlanList.Select(HuiChuan.PlanList.PlanId);
            planCmd.WhereBuilder = HuiChuan.PlanList.GroupId == groupID;
            DataReader reader = planCmd.ExecuteDataReader(index);
            List<long> idList = new List<long>();
            foreach (var item in reader.Read())
            {
                long id = (long)item[HuiChuan.PlanList.PlanId];
                var cmd = HuiChuan.KeywordEditor.Select(HuiChuan.KeywordList.KeywordId);
                cmd.InnerJoin(HuiChuan.KeywordList, new ColumnPair(HuiChuan.KeywordEditor.KeywordId, HuiChuan.KeywordList.KeywordId));
                // A plan qualifies when the join of KeywordEditor and KeywordList returns no row
                // for it.
                cmd.WhereBuilder = HuiChuan.KeywordList.PlanId == id;
                if (cmd.ExecuteScalar(index) == null)
                {
                    idList.Add(id);
                }
            }

            // The returned condition filters on PlanEditor.PlanId, and SelectedPlanDataReader's
            // join keeps only plans that have editor rows.
            return (HuiChuan.PlanEditor.PlanId == idList.ToArray());
        }
    }
}
