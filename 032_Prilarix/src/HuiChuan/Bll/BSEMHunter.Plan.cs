using DataAccess;
using Diagnostics;
using Prilarix.Common;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.HuiChuan;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Model.Import;
using Prilarix.HuiChuan.Valid;
using QuaveNor.Ellanix;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using SqlColumn = Prilarix.Data.V3.SqlColumn;
using Per = QuaveNor.Ellanix.PermissionService; // IsOpenDataLink stands in PermissionService

namespace Prilarix.HuiChuan.Bll
{
    // The per-plan jobs that the plan paste chain calls (BPlan.ReAddStates/.CopyActions/.Migration/.CopyJobs/.CutJobs), moved word for word from the
    // pieces named beside them, which stay out (README).
    public partial class BSEMHunter
    {
        // DeleteIdeasInPlan: moved word for word from BSEMHunter.CopyCut.cs.
        /// <summary>
        /// 删除计划下的智搜创意
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DeleteIdeasInPlan(long aAccID, long planId, Progress aProgress)
        {
            int successCount = 0;
            if (aProgress != null && aProgress.IsCancel)
            {
                return;
            }

            DBIndex dBIndex = DBKeyHelper.GetDBIndex(aAccID);
            // This collects every idea ID in the plan first. The tag cleanup at the end uses this
            // full list, including ideas with no local edits.
            Command ideaSelect = IdeaList.Select(new SqlColumn[] { IdeaList.IdeaId });
            ideaSelect.WhereBuilder = IdeaList.PlanId == planId;
            DataReader ideaReader = ideaSelect.ExecuteDataReader(dBIndex);
            List<long> ideaIds = new List<long>();
            foreach (var dr in ideaReader.Read())
            {
                ideaIds.Add((long)dr[IdeaList.IdeaId]);
            }

            if (ideaIds.Count == 0)
            {
                return;
            }

            List<long> addedIds = new List<long>();
            List<long> changedIds = new List<long>();
            Command editorSelect = SEMSeniorHunterEditor.Select(new SqlColumn[] { SEMSeniorHunterEditor.IdeaId, SEMSeniorHunterEditor.EditorTag });
            editorSelect.WhereBuilder = SEMSeniorHunterEditor.IdeaId == ideaIds.ToArray();
            DataReader editorReader = editorSelect.ExecuteDataReader(dBIndex);
            Command restoreSelect = IdeaList.Select(LeftJoinIdeaColumns.ToArray());
            restoreSelect.LeftJoin(SEMSeniorHunter, new ColumnPair[] { new ColumnPair(IdeaList.IdeaId, SEMSeniorHunter.IdeaId) });

            foreach (var dr in editorReader.Read())
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }

                int status = (int)dr[SEMSeniorHunterEditor.EditorTag];
                // Untouched ideas need nothing. Locally added ones are removed, and any other edit
                // is reverted from the synced copy.
                if (status != (int)ETagType.None)
                {
                    if (status == (int)ETagType.Add)
                    {
                        addedIds.Add((long)dr[SEMSeniorHunterEditor.IdeaId]);
                    }
                    else
                    {
                        changedIds.Add((long)dr[SEMSeniorHunterEditor.IdeaId]);
                    }
                }
            }

            if (addedIds.Count > 0)
            {
                // A zero result is only logged. The idea-list delete still runs, and the idea
                // still counts.
                if (SemIdeaQueries.DeleteIdeasByIds(dBIndex, addedIds) <= 0)
                {
                    AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(120374));
                }
                BSEMIdeaList.Delete(dBIndex, addedIds);
                // successCount counts the added group once, not once per idea. It is never
                // returned.
                Interlocked.Increment(ref successCount);
            }

            if (changedIds.Count > 0)
            {
                // The left join on SEMSeniorHunter supplies the last synced values, and the
                // changed ideas' editor rows are rewritten from them.
                restoreSelect.WhereBuilder = SEMSeniorHunter.IdeaId == changedIds.ToArray();
                DataReader restoreReader = restoreSelect.ExecuteDataReader(dBIndex);
                List<Command> commands = new List<Command>();
                foreach (var dr in restoreReader.Read())
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }

                    Command command = SemIdeaQueries.BuildUpdateIdeaFromReader(dr, (long)dr[SEMSeniorHunter.IdeaId]);
                    // A null command means the row could not be rebuilt, so it is skipped and not
                    // counted.
                    if (command != null)
                    {
                        commands.Add(command);
                        Interlocked.Increment(ref successCount);
                    }
                }

                if (commands.Count > 0)
                {
                    Operation.ExecuteNonQuery(dBIndex, commands.ToArray());
                }
            }

            // Tags are cleared for every idea in the plan, after the rows are restored or deleted.
            // Returning early on cancel skips this step.
            BTag.DeleteTag(dBIndex, ideaIds, ELocalMateriayType.SEMHunter, true, null);
        }
    }
}
