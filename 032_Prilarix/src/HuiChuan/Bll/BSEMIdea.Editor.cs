using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using Diagnostics;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Valid;
using GetExSelectedModel = Prilarix.Editor.SogouSEM.Model.GetExSelectedModel;

namespace Prilarix.HuiChuan.Bll
{
    // The creative editor panel's entry points (033 Edit/SEMIdeaEdit calls them), moved from BSEMIdea.InsertHelpers.cs
    // (which stays out), with its Table<SEMIdeaEditor> select on the built SEMIdeaEditor table; the plan and
    // group ids come back through the ref lists the panel passes.
    public partial class BSEMIdea
    {
        /// <summary>获取任务Item：创意的查询结果（没有则null）</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DataReaderItem? GetSelectedItem(long aAccId, long aIdeaId)
        {
            DBIndex _Index = DBKeyHelper.GetDBIndex(aAccId);

            Command dtCmd = Prilarix.Data.V3.HuiChuan.SEMIdeaEditor.Select();
            dtCmd.WhereBuilder = Prilarix.Data.V3.HuiChuan.SEMIdeaEditor.IdeaId == aIdeaId;
            // Read() may return null, which gives null here, as does an empty result.
            var lstDr = dtCmd.ExecuteDataReader(_Index).Read();
            return lstDr?.ToList().Cast<DataReaderItem?>().FirstOrDefault();
        }

        /// <summary>更改数据：更改的数量</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int UpdataEditor(long accId, GetExSelectedModel aId, Column aColumn, object aValue,
            Progress aProgress, ref List<long> aPlanIds, ref List<long> aGroupIds)
        {
            IdeaEditProcessor context = new IdeaEditProcessor();
            context.aProgress = aProgress;
            context.aColumn = aColumn;
            context.aValue = aValue;
            aPlanIds = new List<long>();
            aGroupIds = new List<long>();
            try
            {
                if (context.aProgress != null && context.aProgress.IsCancel)
                {
                    return 0;
                }
                // The value is validated once for the column here, and the callback uses that
                // result for every row.
                context._Valid = SEMIdeaValid.ValidColumn(context.aColumn, context.aValue, accId);
                context._Index = DBKeyHelper.GetDBIndex(accId);
                context._SuccessCount = 0;
                List<SqlColumn> _NeedSelectColumn = new() { context.aColumn, Prilarix.Data.V3.HuiChuan.IdeaList.GroupId, Prilarix.Data.V3.HuiChuan.IdeaList.IdeaId, Prilarix.Data.V3.HuiChuan.IdeaList.PlanId, Prilarix.Data.V3.HuiChuan.SEMIdeaEditor.LocalStatus, Prilarix.Data.V3.HuiChuan.SEMIdeaEditor.EditorTag };
                Command dtcmd = BSEMIdeaEditor.GetJoinSelectCommand(_NeedSelectColumn);
                dtcmd.WhereBuilder = GetSelectKeyHelper.GetExWhere(accId, (SqlColumn)Prilarix.Data.V3.HuiChuan.SEMIdeaEditor.IdeaId, aId);
                context._Commands = new List<Command>();
                context.progressCount = 0;
                context.planids = new ConcurrentBag<long>();
                context.groupids = new ConcurrentBag<long>();
                dtcmd.ExecuteDataReader(context._Index, context.ProcessEdit, 10000, true);
                BCommandHelper.ExCommand(context._Index, context._Commands, context.aProgress, ExportTemplate,
                    context.progressCount);

                aPlanIds.AddRange(context.planids);
                aGroupIds.AddRange(context.groupids);
                if (context.aProgress != null && context.aProgress.IsCancel)
                {
                    return 0;
                }
                return context._SuccessCount;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("BSEMIdea, 修改数据异常", ex);
                return 0;
            }
        }
    }
}
