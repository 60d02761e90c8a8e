using Diagnostics;
using Prilarix.Common;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.HuiChuan;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using QuaveNor.Feed.Lanmenia;
using System;
using System.Collections.Generic;

namespace Prilarix.HuiChuan.Bll;

// ApplyGroupTags, moved word for word from BPlan.EditorUpdates.cs (Bll.BGroup calls it; .EditorUpdates stays out).
public partial class BPlan
{
    /// <summary>
    /// Marks every plan of the group with LocalStatus 1 so it is picked up for sync. Errors are
    /// logged, not thrown.
    /// </summary>
    internal static void ApplyGroupTags(long accId, long aGroupId, EObjectiveType aType, EDeliveryMode aDeliveryMode)
    {
        try
        {
            var commands = new List<Command>();
            {
                DBIndex _Index = DBKeyHelper.GetDBIndex(accId);
                Command command = PlanEditor.Select();
                command.InnerJoin(PlanList, new ColumnPair(PlanList.PlanId, PlanEditor.PlanId));
                command.WhereBuilder = (PlanList.GroupId == aGroupId);
                command.ExecuteDataReader(_Index, a =>
                {
                    long _PlanId = MyConvert.ToInt64(a.GetValue(PlanEditor.PlanId), 0);
                    if (_PlanId == 0)
                        return true;
                    commands.Add(PlanEditor.Update(PlanEditor.LocalStatus == 1).Where(PlanEditor.PlanId == _PlanId));
                    return true;
                }, 10000, true);
                // The batch runs only when at least one plan with a nonzero id was found.
                if (commands.Count > 0)
                    BTag.ExequteCommand(commands, _Index, 0);
            }
        }
        catch (Exception ex)
        {
            AppLogger.Logger.Error("ApplyGroupTags报错", ex);
        }
    }
}
