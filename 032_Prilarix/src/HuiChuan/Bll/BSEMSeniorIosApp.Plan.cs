using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Diagnostics;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;

namespace Prilarix.HuiChuan.Bll
{
    using static Prilarix.Data.V3.HuiChuan;

    // The per-plan re-add that the plan copy and move call (BPlan.ReAddStates ReAddIdeasByPlan, BPlan.Migration
    // DeleteIdeasByPlan) and no piece holds, in the form of the sibling families' (BSEMSeniorAtlas.ReAddIdeasByPlan,
    // BSEMSeniorCard.DeleteAddByPlan) on IosAppIdeaQueries, as BSEMSeniorIosApp.cs's CopyPlan does it (CopyPlan
    // stays out with that piece: its ColumnAppId is set by no piece and its delete reads through another
    // version's GetList). The originals go through the family's delete worker, DeleteContext, moved word for
    // word from BSEMSeniorIosApp.EditWorkers.cs with the text it locks on (DefaultText, from BSEMSeniorIosApp.cs/.ColumnSets).
    public partial class BSEMSeniorIosApp
    {
        static string DefaultText = StringResources.StringLookup.GetMessage(138458);

        internal static void ReAddIdeasByPlan(long accId, long planId, long targetGroupId, long targetPlanId, Progress aProgress)
        {
            try
            {
                if (aProgress != null && aProgress.IsCancel) return;
                DBIndex index = DBKeyHelper.GetDBIndex(accId);
                List<SqlColumn> columns = new List<SqlColumn> { IdeaList.IdeaId, SEMSeniorIosAppEditor.IdeaId, SEMSeniorIosAppEditor.EditorTag };
                columns.AddRange(AiodJP49Rq);
                columns.AddRange(AppColumns);
                Command select = IdeaList.Select(columns.ToArray());
                select.InnerJoin(SEMSeniorIosAppEditor, new ColumnPair(IdeaList.IdeaId, SEMSeniorIosAppEditor.IdeaId));
                select.WhereBuilder = IdeaList.PlanId == planId;
                List<long> oldIds = new List<long>();
                List<Command> commands = new List<Command>();
                foreach (DataReaderItem item in select.ExecuteDataReader(index).Read())
                {
                    if (aProgress != null && aProgress.IsCancel) break;
                    oldIds.Add((long)item[SEMSeniorIosAppEditor.IdeaId]);
                    long newId = AddMaterialID.GetAddID(accId, ELocalMateriayType.Idea);
                    BCommandHelper.IdeaDeleteAddByParent(commands, newId, targetGroupId, targetPlanId, item, SemHelpers.IosAppIdeaQueries.BuildInsertEditor, SemHelpers.IosAppIdeaQueries.BuildTagCommand, (string)item[SEMSeniorIosAppEditor.Title], 10127);
                    if (commands.Count > AppConfig.LargeTaskCount)
                    {
                        BCommandHelper.ExCommandNoProgress(index, commands);
                        commands.Clear();
                    }
                }
                BCommandHelper.ExCommandNoProgress(index, commands);
                AddMaterialID.SetUUID(accId);
                if (aProgress != null && aProgress.IsCancel && oldIds.Count == 0) return;
                var deleter = new DeleteContext { _Index = index, _NeedColumn = new List<SqlColumn> { SEMSeniorIosAppEditor.EditorTag, SEMSeniorIosAppEditor.IdeaId, SEMSeniorIosAppEditor.LocalStatus, SEMSeniorIosAppEditor.Repeat, IdeaList.GroupId, IdeaList.PlanId } };
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(oldIds, AppConfig.TaskCount), deleter.ApplyTagChanges);
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(nameof(ReAddIdeasByPlan), ex);
            }
        }

        /// <summary> The same job under the name BPlan.Migration's move calls. </summary>
        internal static void DeleteIdeasByPlan(long accId, long planId, long targetGroupId, long targetPlanId, Progress aProgress)
            => ReAddIdeasByPlan(accId, planId, targetGroupId, targetPlanId, aProgress);

        /// <summary>
        /// State shared by parallel delete batches. _Count is the running total of creatives
        /// handled, so every batch adds to it.
        /// </summary>
        private sealed class DeleteContext
        {
            public Progress aProgress;
            public int _Count;
            public List<SqlColumn> _NeedColumn;
            public DBIndex _Index;

            /// <summary>
            /// Handles one batch of idea ids. Each row's editor tag sets its path. Rows already
            /// tagged Delete are only counted. Rows tagged Add are removed outright. All other rows
            /// are marked Delete so the removal can be sent later. Exceptions are logged and
            /// swallowed, so one failed batch leaves the others running.
            /// </summary>
            internal void ApplyTagChanges(List<long> ids)
            {
                try
                {
                    // The cancel flag is checked before the read, per row, and before each write
                    // phase. A cancel stops the batch between phases, and phases already run stay
                    // applied.
                    if (aProgress?.IsCancel ?? false)
                    {
                        return;
                    }
                    Command sCommand = SemHelpers.IosAppIdeaQueries.SelectIdeaEditorsWithJoin(_NeedColumn);
                    sCommand.WhereBuilder = SEMSeniorIosAppEditor.IdeaId == ids.ToArray();
                    List<long> sDeleteIds = new List<long>();
                    List<long> sTagIds = new List<long>();
                    List<Parameters> sTagParameters = new List<Parameters>();
                    foreach (DataReaderItem row in sCommand.ExecuteDataReader(_Index).Read())
                    {
                        if (aProgress?.IsCancel ?? false)
                        {
                            return;
                        }
                        BCommandHelper.ReportProgress(aProgress, 1, DefaultText);
                        // An empty or non-numeric tag converts to 0 and falls through to the
                        // mark-as-Delete branch.
                        ETagType sEditTag = (ETagType)MyConvert.ToInt((string)row[SEMSeniorIosAppEditor.EditorTag], 0);
                        if (sEditTag == ETagType.Delete)
                        {
                            Interlocked.Increment(ref _Count);
                        }
                        else if (sEditTag == ETagType.Add)
                        {
                            // A creative tagged Add was only created locally, so it is physically
                            // deleted along with its idea-list row and tags rather than marked.
                            sDeleteIds.Add((long)row[SEMSeniorIosAppEditor.IdeaId]);
                        }
                        else
                        {
                            sTagIds.Add((long)row[SEMSeniorIosAppEditor.IdeaId]);
                            // The tag filter row is built from the same row so InsertTag can
                            // record each marked creative as a pending delete.
                            sTagParameters.Add(SemHelpers.IosAppIdeaQueries.BuildTagFilter(row, ETagType.Delete));
                        }
                    }
                    if (aProgress?.IsCancel ?? false)
                    {
                        return;
                    }
                    if (sDeleteIds != null && sDeleteIds.Count > 0)
                    {
                        int sDeletedCount = SemHelpers.IosAppIdeaQueries.DeleteByIds(_Index, sDeleteIds);
                        lock (DefaultText)
                        {
                            _Count += sDeletedCount;
                        }
                        BSEMIdeaList.Delete(_Index, sDeleteIds);
                        BTag.DeleteTag(_Index, sDeleteIds, ELocalMateriayType.SEMSeniorIosApp, true, null);
                    }
                    if (aProgress?.IsCancel ?? false)
                    {
                        return;
                    }
                    if (sTagIds != null && sTagIds.Count > 0)
                    {
                        int sTaggedCount = SemHelpers.IosAppIdeaQueries.SetEditorTagByIds(_Index, sTagIds);
                        lock (DefaultText)
                        {
                            _Count += sTaggedCount;
                        }
                        // Fewer updated rows than ids means some creatives were not marked. This
                        // is logged and not retried.
                        if (sTagIds != null && sTaggedCount < sTagIds.Count)
                        {
                            AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(120124));
                        }
                        BTag.InsertTag(_Index, sTagParameters);
                    }
                }
                catch (Exception ex)
                {
                    AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(138458), ex);
                }
            }
        }

    }
}
