using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using Diagnostics;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Valid;
using GetExSelectedModel = Prilarix.Editor.SogouSEM.Model.GetExSelectedModel;

namespace Prilarix.HuiChuan.Bll
{
    using static Prilarix.Data.V3.HuiChuan;

    // The schedule edit 033's PlanEditNew calls (BPlan.UpdataScheduleEditor), in BPlan.Entries' form on the
    // built data layer: BPlan.EditorUpdates's version reads an index as a long and takes the plan ids as out. As in .EditorUpdates,
    // only the edited column is written (not the start and end dates, whose checks .EditorUpdates also discards); plans of groups in
    // delivery mode 1 are left as they are.
    public partial class BPlan
    {
        /// <summary>Writes a schedule to each selected plan (ScheduleUpdateContext); the result is 0, as .EditorUpdates's.</summary>
        public static int UpdataScheduleEditor(long accId, GetExSelectedModel aId, Column aColumn, object aValue, DateTime aBeginTime, DateTime aEndTime, Progress aProgress, ref List<long> aPlanIds)
        {
            UpdatePlanColumn("UpdataScheduleEditor", accId, aId, aColumn, aValue, aProgress, aPlanIds, true);
            return 0;
        }

        private sealed class ScheduleUpdateContext
        {
            public Progress aProgress;
            public Column aColumn;
            public object aValue;
            public ValidResult _Valid;
            public List<Command> commands;
            public DBIndex _Index;
            public int progressCount;
            public ConcurrentBag<long> _PlanIds;

            internal bool ProcessScheduleItem(DataReaderItem item)
            {
                if (aProgress != null && aProgress.IsCancel) return false;
                progressCount++;
                long planId = item.GetValue(PlanList.PlanId, 0L);
                if (planId == 0 || MyConvert.ToInt((string)item[GroupEditor.DeliveryMode], 0) == 1)
                {
                    return true;
                }
                List<LocalStatusModel> models = MyJson.Deserialize<List<LocalStatusModel>>((string)item[PlanEditor.LocalStatus]);
                string str = UpdateLocalStatus(_Valid, models, aColumn.Name);
                int gridEditorTag = MyConvert.ToInt((string)item[PlanEditor.EditorTag], 0);
                var para = new ParameterArray();
                para.Add(aColumn, MyConvert.ToString(aValue), true);
                para.Add(PlanEditor.EditorTag, gridEditorTag == 0 ? 2 : gridEditorTag, false);
                para.Add(PlanEditor.LocalStatus, str, true);
                commands.Add(BCommandHelper.GetUpdataCommand(PlanEditor, para, PlanEditor.PlanId == planId));
                if (gridEditorTag == 0)
                {
                    commands.Add(BPlanEditor.InsertTagCommand(planId, (long)item[PlanList.GroupId], ETagType.Update, str, (string)item[PlanEditor.RepeatTag]));
                }
                else
                {
                    commands.Add(BPlanEditor.UpdateTagCommand(planId, (ETagType)gridEditorTag, str, (string)item[PlanEditor.RepeatTag]));
                }
                _PlanIds.Add(planId);
                return true;
            }
        }
    }
}
