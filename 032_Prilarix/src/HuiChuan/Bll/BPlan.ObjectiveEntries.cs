using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using Diagnostics;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Valid;
using QuaveNor.Ellanix;
using GetExSelectedModel = Prilarix.Editor.SogouSEM.Model.GetExSelectedModel;

namespace Prilarix.HuiChuan.Bll
{
    using static Prilarix.Data.V3.HuiChuan;

    // 033 PlanEditNew's targeting and objective edits, in BPlan.Entries' form (BPlan.EditorUpdates's versions stand on
    // an Objective targeting layer no part holds and take the plan ids as out): each writes the edited
    // column on the selected plans' PlanEditor rows through the family's single-column worker
    // (ScheduleUpdateContext: plans of groups in delivery mode 1 stay as they are). And the plan reads
    // in the form PlanEditNew and PlanEditTargeting call them, with the selection as QuaveNor.Model keys.
    public partial class BPlan
    {
        /// <summary>单指标监测: a null value changes nothing, as in .EditorUpdates.</summary>
        public static int TargetingUpdataEditorNew(long accId, GetExSelectedModel aId, Column aColumn, object aValue, Progress aProgress, ref List<long> aPlanIds)
        {
            if (aValue == null) return 0;
            return UpdatePlanColumn("TargetingUpdataEditorNew", accId, aId, aColumn, aValue, aProgress, aPlanIds);
        }

        /// <summary>优化目标 转化目标</summary>
        public static int ObjectiveUpdataEditorNew(long accId, GetExSelectedModel aId, Column aColumn, object aValue, Progress aProgress, ref List<long> aPlanIds)
        {
            return UpdatePlanColumn("ObjectiveUpdataEditorNew", accId, aId, aColumn, aValue, aProgress, aPlanIds);
        }

        private static int UpdatePlanColumn(string aName, long accId, GetExSelectedModel aId, Column aColumn, object aValue, Progress aProgress, List<long> aPlanIds, bool aTagRepeat = false)
        {
            try
            {
                if (aProgress != null && aProgress.IsCancel) return 0;
                ScheduleUpdateContext _Worker = new ScheduleUpdateContext { aProgress = aProgress, aColumn = aColumn, aValue = aValue, _Valid = PlanValid.ValidColumn(aColumn, aValue, accId), commands = new List<Command>(), _Index = DBKeyHelper.GetDBIndex(accId), _PlanIds = new ConcurrentBag<long>() };
                SelectPlansForEdit(accId, aId, true, aColumn, PlanList.GroupId, PlanList.PlanId, PlanEditor.PlanId, PlanEditor.LocalStatus, GroupEditor.DeliveryMode, PlanEditor.EditorTag, PlanEditor.RepeatTag)
                    .ExecuteDataReader(_Worker._Index, _Worker.ProcessScheduleItem, 10000, true);
                BCommandHelper.ExCommand(_Worker._Index, _Worker.commands, aProgress, CommandTagPrimary, _Worker.progressCount);
                aPlanIds.AddRange(_Worker._PlanIds);
                if (aProgress != null && aProgress.IsCancel) return 0;
                if (aTagRepeat) BPlanEditor.UpdateTagRepeat(_Worker._Index, _Worker._PlanIds.ToList());
                return _Worker._PlanIds.Count;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(aName, ex);
                return 0;
            }
        }

        internal static List<SelectedIndex<long>> EllanixKeys(List<QuaveNor.Model.SelectedIndex<long>> keys)
        {
            return keys?.Select(k => new SelectedIndex<long>(k.plat, k.accId, k.keys)).ToList();
        }

        public static int? GetPlanOpt(List<QuaveNor.Model.SelectedIndex<long>> keys) => GetPlanOpt(EllanixKeys(keys));

        public static int? GetPlanDelivery(List<QuaveNor.Model.SelectedIndex<long>> keys) => GetPlanDelivery(EllanixKeys(keys));

        public static bool GetAccWhiteList(List<QuaveNor.Model.SelectedIndex<long>> keys) => GetAccWhiteList(EllanixKeys(keys));

        public static bool GetPlanType(List<QuaveNor.Model.SelectedIndex<long>> keys, ref int? value)
        {
            bool ok = GetPlanType(EllanixKeys(keys), out int? read);
            value = read;
            return ok;
        }

        public static bool GetPlanConvert(List<QuaveNor.Model.SelectedIndex<long>> keys, ref int? value)
        {
            bool ok = GetPlanConvert(EllanixKeys(keys), out int? read);
            value = read;
            return ok;
        }
    }
}
