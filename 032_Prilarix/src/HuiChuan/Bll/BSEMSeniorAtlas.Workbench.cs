/*
 * Applies bulk keyword and URL edits to the editor copies of ideas in one account's database, puts
 * editor rows back to their stored state or removes them, and copies editor ideas from one
 * account's database into another's. Every public method first reports a progress entry, resolves
 * the database with GetDBIndex, and gives RunBatches a callback that receives one batch of idea
 * ids at a time. Each callback reads the current editor rows for its batch, builds a list of
 * commands from them, and runs the list with BCommandHelper.ExCommand, checking the progress
 * object for cancellation before each row. The two edit methods also collect the plan id of every
 * idea they change and pass them to BMaterialHelper.UpdatePlanNpuTotal once all batches are done.
 * Exceptions are stored on the progress object instead of propagating, and completion is logged in
 * a finally block.
 */
using Diagnostics;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.ExControl;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Model;
using SemAtlasEditing;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;

namespace Prilarix.HuiChuan.Bll
{
    using HuiChuan = Prilarix.Data.V3.HuiChuan;

    public partial class BSEMSeniorAtlas
    {
        #region 繁体
        /// <summary>
        /// 编辑关键词
        /// </summary>
        /// <param name="aProgress"></param>
        /// <param name="acc"></param>
        /// <param name="wordInsertEditModel"></param>
        public void EditIdeaWord(Progress aProgress, long acc, WordInsertEditModel wordInsertEditModel)
        {
            // The layer name labels the progress entry and the completion log line; the taskId
            // returned by the first report is passed to RunBatches with it.
            string _LayerName = "立知定创大图-繁体-关键字";
            long taskId = BCommandHelper.ReportProgress(aProgress, 0, _LayerName);
            try
            {
                var _Index = GetDBIndex(acc);
                {
                    // Plan ids from all batches go into a concurrent bag that is read only after
                    // RunBatches returns; a plan is added once per edited idea, so duplicates are
                    // expected and are not removed here.
                    ConcurrentBag<long> _ParentIds = new ConcurrentBag<long>();
                    RunBatches(aProgress, _LayerName, taskId, _Index, ids =>
                    {
                        // Returning ends only this batch's callback; each later batch repeats this
                        // check before doing any work.
                        if (aProgress != null && aProgress.IsCancel)
                        {
                            return;
                        }
                        // 及时查询 数据库中的 localStatus
                        var reader = SemAtlasEditorQueries.ReadEditorIdeas(_Index, [.. BaseColumns2, .. EditorColumns], HuiChuan.SEMSeniorAtlasEditor.IdeaId == ids.ToArray());
                        // The command list belongs to this batch and is created afresh for each
                        // one.
                        List<Command> commands = [];
                        foreach (var item in reader.Read())
                        {
                            // A cancel here returns before the trailing ExCommand, so commands
                            // queued since the last flush of this batch are never executed.
                            if (aProgress != null && aProgress.IsCancel)
                            {
                                return;
                            }
                            // ApplyInsertEdit fills this fresh parameter set, and its result
                            // decides whether the row is written; on false nothing is queued for
                            // the row and its plan is not recorded.
                            ParameterArray parameters = [];
                            if (ApplyInsertEdit(acc, (string)item[HuiChuan.SEMSeniorAtlasEditor.LocalStatus], item, wordInsertEditModel, ref parameters))
                            {
                                var planId = (long)item[HuiChuan.IdeaList.PlanId];
                                var groupId = (long)item[HuiChuan.IdeaList.GroupId];
                                _ParentIds.Add(planId);
                                // Both the title and the status are worked out from the stored
                                // value together with what ApplyInsertEdit put into parameters, so
                                // they must be computed after that call.
                                var argTitle = GetColumnParameterValue((string)item[HuiChuan.SEMSeniorAtlasEditor.Title], parameters, HuiChuan.IdeaList.Title);
                                string validTitle = "";
                                var localStatus = ResolveParameterValue((string)item[HuiChuan.SEMSeniorAtlasEditor.LocalStatus], parameters);

                                // 需要备份
                                if (wordInsertEditModel.NeedBackup)
                                {
                                    // With backup requested the row goes to BuildInsertCommands
                                    // instead of an in-place edit, and the EditorTag adjustment
                                    // below is skipped.
                                    BuildInsertCommands(acc, commands, parameters, item, argTitle, validTitle, localStatus);
                                }
                                else
                                {
                                    // 修改信息
                                    var tagType = (ETagType)(int)item[HuiChuan.SEMSeniorAtlasEditor.EditorTag];
                                    // tagType starts as the cast of the stored EditorTag; when
                                    // that is 0, EditorTag 2 is added to the written parameters
                                    // and the row is handled as ETagType.Update. Any other stored
                                    // tag is passed through unchanged.
                                    if ((int)item[HuiChuan.SEMSeniorAtlasEditor.EditorTag] == 0)//增加嗷 标记为编辑
                                    {
                                        parameters.Add(HuiChuan.SEMSeniorAtlasEditor.EditorTag, 2);
                                        tagType = ETagType.Update;
                                    }

                                    var materialTitle = (string)item[HuiChuan.SEMSeniorAtlasEditor.Title];
                                    // IdeaWordEdit receives BuildUpdateEditorById and
                                    // InsertTagForIdea as delegates and appends what it builds to
                                    // commands; the stored title is passed as materialTitle.
                                    BCommandHelper.IdeaWordEdit(commands, (long)item[HuiChuan.SEMSeniorAtlasEditor.IdeaId], item, parameters, tagType, localStatus, SemAtlasEditorQueries.BuildUpdateEditorById, SemAtlasEditorQueries.InsertTagForIdea, materialTitle);
                                }

                                // Flushing once the list passes AppConfig.LargeTaskCount keeps a
                                // batch's command list bounded. The last argument is the command
                                // count divided by 3 with integer division, e.g. 10 commands pass
                                // 3.
                                if (commands.Count > AppConfig.LargeTaskCount)
                                {
                                    BCommandHelper.ExCommand(_Index, commands, aProgress, CommandTag, commands.Count / 3);
                                    commands.Clear();
                                }
                            }
                        }
                        // Runs whatever is left after the last chunked flush; it is called even
                        // when the batch queued nothing.
                        BCommandHelper.ExCommand(_Index, commands, aProgress, CommandTag, commands.Count / 3);
                    });
                    //维护 所有计划npu 日限额
                    BMaterialHelper.UpdatePlanNpuTotal(_Index, _ParentIds.ToArray());
                }
            }
            catch (Exception e)
            {
                // An exception thrown out of RunBatches skips the plan total update and is stored
                // on the progress object for the caller instead of propagating.
                aProgress.Exception = e;
            }
            finally
            {
                // Because it is in finally, the completion line is logged after a cancel or a
                // failure as well.
                CommonHelper.Logger.Info($"{acc}-{_LayerName}completed");
            }
        }

        /// <summary>
        /// 编辑URL
        /// </summary>
        /// <param name="aProgress"></param>
        /// <param name="acc"></param>
        /// <param name="aModel"></param>
        public void EditIdeaUrl(Progress aProgress, long acc, URLEditModel aModel)
        {
            // The initial progress report returns taskId, which RunBatches receives together with
            // this layer name.
            string _LayerName = "立知定创大图-繁体-URL";
            long taskId = BCommandHelper.ReportProgress(aProgress, 0, _LayerName);
            try
            {
                var _Index = GetDBIndex(acc);
                {
                    // These columns are read for every row; the label columns below are added only
                    // for the parts of the model that carry a style label.
                    List<SqlColumn> _Columns = new List<SqlColumn>
                    {
                        HuiChuan.SEMSeniorAtlasEditor.Id,
                        HuiChuan.SEMSeniorAtlasEditor.LocalStatus,
                        HuiChuan.SEMSeniorAtlasEditor.EditorTag,
                        HuiChuan.SEMSeniorAtlasEditor.IdeaId,
                        HuiChuan.IdeaList.AccountId,
                        HuiChuan.IdeaList.PlanId,
                        HuiChuan.IdeaList.GroupId,
                        HuiChuan.SEMSeniorAtlasEditor.MPCUrl,
                        HuiChuan.SEMSeniorAtlasEditor.MobileDomain,
                        HuiChuan.SEMSeniorAtlasEditor.PCDomain

                    };
                    // Each of TargUrl, MUrl, Sitelinks and CreativeUrl adds its own label columns
                    // when its m_style.label is non-empty. For example, if only MUrl has a label,
                    // the query reads the base set plus the two wap url label columns.
                    if (!string.IsNullOrEmpty(aModel.TargUrl.m_style.label))
                    {
                        _Columns.Add(HuiChuan.SEMSeniorAtlasEditor.RedirectUrlLabel);
                        _Columns.Add(HuiChuan.SEMSeniorAtlasEditor.MpagoUrlLabel);
                        _Columns.Add(HuiChuan.SEMSeniorAtlasEditor.WiseUrlLabel);
                        _Columns.Add(HuiChuan.SEMSeniorAtlasEditor.MobileMaterialUrlLabel);
                        _Columns.Add(HuiChuan.SEMSeniorAtlasEditor.MobileMaterialUrlLabel);
                    }
                    if (!string.IsNullOrEmpty(aModel.MUrl.m_style.label))
                    {
                        _Columns.Add(HuiChuan.SEMSeniorAtlasEditor.WapurlLabel);
                        _Columns.Add(HuiChuan.SEMSeniorAtlasEditor.SeoWapurlLabel);
                    }
                    if (!string.IsNullOrEmpty(aModel.Sitelinks.m_style.label))
                    {
                        _Columns.Add(HuiChuan.SEMSeniorAtlasEditor.SeoSitelinksLabel);
                    }
                    if (!string.IsNullOrEmpty(aModel.CreativeUrl.m_style.label))
                    {
                        _Columns.Add(HuiChuan.SEMSeniorAtlasEditor.Landingpage);
                        _Columns.Add(HuiChuan.SEMSeniorAtlasEditor.MobileLandingpage);
                        _Columns.Add(HuiChuan.SEMSeniorAtlasEditor.SeoLandingpage);
                    }
                    ConcurrentBag<long> _ParentIds = new ConcurrentBag<long>();
                    RunBatches(aProgress, _LayerName, taskId, _Index, ids =>
                    {
                        if (aProgress != null && aProgress.IsCancel)
                        {
                            return;
                        }
                        // Uses the column list built above for every batch.
                        var reader = SemAtlasEditorQueries.ReadEditorIdeas(_Index, _Columns.ToArray(), HuiChuan.SEMSeniorAtlasEditor.IdeaId == ids.ToArray());
                        List<Command> commands = [];
                        foreach (var item in reader.Read())
                        {
                            if (aProgress != null && aProgress.IsCancel)
                            {
                                return;
                            }
                            ParameterArray parameters = [];
                            // The stored status is read once and used by both ApplyUrlEdit and the
                            // later status resolution.
                            var localStatus = (string)item[HuiChuan.SEMSeniorAtlasEditor.LocalStatus];
                            if (ApplyUrlEdit(acc, localStatus, item, aModel, ref parameters))
                            {
                                var planId = (long)item[HuiChuan.IdeaList.PlanId];
                                var groupId = (long)item[HuiChuan.IdeaList.GroupId];
                                _ParentIds.Add(planId);
                                // Resolved from the stored status and the parameters ApplyUrlEdit
                                // just filled, so it has to follow that call.
                                var validLocalStatus = ResolveParameterValue(localStatus, parameters);
                                var tagType = (ETagType)(int)item[HuiChuan.SEMSeniorAtlasEditor.EditorTag];
                                // Same rule as the keyword edit: a stored tag of 0 is written as 2
                                // and treated as ETagType.Update.
                                if ((int)item[HuiChuan.SEMSeniorAtlasEditor.EditorTag] == 0)//增加嗷 标记为编辑
                                {
                                    parameters.Add(HuiChuan.SEMSeniorAtlasEditor.EditorTag, 2);
                                    tagType = ETagType.Update;
                                }
                                // There is no backup branch for URL edits; every changed row goes
                                // through IdeaUrlEdit with the same two query builders as
                                // delegates.
                                BCommandHelper.IdeaUrlEdit(commands, (long)item[HuiChuan.SEMSeniorAtlasEditor.IdeaId], item, parameters, tagType, validLocalStatus, SemAtlasEditorQueries.BuildUpdateEditorById, SemAtlasEditorQueries.InsertTagForIdea);

                                if (commands.Count > AppConfig.LargeTaskCount)
                                {
                                    // Chunked like the keyword edit, but the count passed along is
                                    // divided by 2, e.g. 9 commands pass 4.
                                    BCommandHelper.ExCommand(_Index, commands, aProgress, CommandTag, commands.Count / 2);
                                    commands.Clear();
                                }
                            }
                        }
                        BCommandHelper.ExCommand(_Index, commands, aProgress, CommandTag, commands.Count / 2);
                    });
                    //维护 所有计划npu 日限额
                    BMaterialHelper.UpdatePlanNpuTotal(_Index, _ParentIds.ToArray());
                }
            }
            catch (Exception e)
            {
                // As in the other methods, the failure is recorded on the progress object and the
                // method returns normally.
                aProgress.Exception = e;
            }
            finally
            {
                // Logged whether the batches finished, were cancelled or threw.
                CommonHelper.Logger.Info($"{acc}-{_LayerName}completed");
            }
        }


        /// <summary>
        /// 删除工作台
        /// </summary>
        /// <param name="aProgress"></param>
        /// <param name="acc"></param>
        public void DeleteWorkbench(Progress aProgress, long acc,List<long> ids=null)
        {
            // Progress for this layer is reported under the taskId that is handed to RunBatches.
            string _LayerName = "立知定创大图-繁体-删除工作台";
            long taskId = BCommandHelper.ReportProgress(aProgress, 0, _LayerName);
            try
            {
                var _Index = GetDBIndex(acc);
                {
                    // Adds up the editor rows removed by DeleteIdeasByIds across batches.
                    int _SuccessCount = 0;
                    // The selection is hashed once, so each batch id is looked up rather than
                    // searched for in the list.
                    var idSet = ids != null && ids.Count > 0 ? new HashSet<long>(ids) : null;
                    RunBatches(aProgress, _LayerName, taskId, _Index, batchIds =>
                    {
                        if (aProgress != null && aProgress.IsCancel)
                        {
                            return;
                        }
                        var selectCommand = HuiChuan.SEMSeniorAtlasEditor.Select(HuiChuan.SEMSeniorAtlasEditor.IdeaId, HuiChuan.SEMSeniorAtlasEditor.EditorTag);
                        // With a selection, only batch ids that are in the set are handled, e.g.
                        // ids {5, 7} and batch {5, 6, 7} give {5, 7}. With a null or empty
                        // selection the whole batch is handled.
                        var selectedIds = idSet != null ? batchIds.Where(idSet.Contains).ToList() : batchIds.ToList();
                        // A batch with none of the selected ids runs no queries and deletes no
                        // tags.
                        if (selectedIds.Count == 0)
                        {
                            return;
                        }
                        selectCommand.WhereBuilder =  HuiChuan.SEMSeniorAtlasEditor.IdeaId == selectedIds.ToArray();
                        var reader = selectCommand.ExecuteDataReader(_Index);
                        // The IdeaList query left-joined to SEMSeniorAtlas on IdeaId is built for
                        // each batch but runs only when rows need restoring; it reads ExtraColumns
                        // to rebuild those editor rows.
                        var nSelectCommand = HuiChuan.IdeaList.Select(ExtraColumns.ToArray());
                        nSelectCommand.LeftJoin(HuiChuan.SEMSeniorAtlas, new ColumnPair[] { new ColumnPair(HuiChuan.IdeaList.IdeaId, HuiChuan.SEMSeniorAtlas.IdeaId) });
                        List<long> tDeleteAddId = [];
                        List<long> _UpdateId = [];
                        // Each row is routed by its stored EditorTag: 0 only advances progress by
                        // one, 1 is collected for deletion, and any other value is collected for
                        // restoring from the stored idea.
                        foreach (var item in reader.Read())
                        {
                            if (aProgress != null && aProgress.IsCancel)
                            {
                                return;
                            }
                            if ((int)item[HuiChuan.SEMSeniorAtlasEditor.EditorTag] == 0)//只删除 编辑 + 新增的
                            {
                                BCommandHelper.ReportProgress(aProgress, 1, ExportSeparator);
                            }
                            else if ((int)item[HuiChuan.SEMSeniorAtlasEditor.EditorTag] == 1)
                            {
                                tDeleteAddId.Add((long)item[HuiChuan.SEMSeniorAtlasEditor.IdeaId]);
                            }
                            else
                            {
                                _UpdateId.Add((long)item[HuiChuan.SEMSeniorAtlasEditor.IdeaId]);
                            }

                        }

                        if (tDeleteAddId.Count > 0)
                        {
                            // Editor rows are deleted before the ideas themselves. A count of zero
                            // or less is only logged; the idea deletion, progress report and
                            // success total still proceed with that count.
                            var i = SemAtlasEditorQueries.DeleteIdeasByIds(_Index, tDeleteAddId);
                            if (i <= 0)
                            {
                                AppLogger.Logger.Error(Res.UnknowException);
                            }
                            BSEMIdeaList.Delete(_Index, tDeleteAddId);

                            BCommandHelper.ReportProgress(aProgress, i, ExportSeparator);

                            _SuccessCount += i;
                        }


                        if (_UpdateId.Count > 0)
                        {
                            // Restores the rows collected above: the joined query returns their
                            // stored data, and one BuildUpdateEditorIdea command is built per
                            // returned row, keyed by SEMSeniorAtlas.IdeaId.
                            nSelectCommand.WhereBuilder = HuiChuan.SEMSeniorAtlas.IdeaId == _UpdateId.ToArray();
                            var npReader = nSelectCommand.ExecuteDataReader(_Index);
                            List<Command> commands = [];
                            foreach (var item in npReader.Read())
                            {
                                if (aProgress != null && aProgress.IsCancel)
                                {
                                    return;
                                }
                                Command tCommand = SemAtlasEditorQueries.BuildUpdateEditorIdea(item, (long)item[HuiChuan.SEMSeniorAtlas.IdeaId]);
                                commands.Add(tCommand);
                                // Same flush threshold as the edits, but no count argument is
                                // passed to ExCommand here.
                                if (commands.Count > AppConfig.LargeTaskCount)
                                {
                                    BCommandHelper.ExCommand(_Index, commands, aProgress, ExportSeparator);
                                    commands.Clear();
                                }
                            }
                            // Unlike the edit methods, the final run is skipped when nothing is
                            // left.
                            if (commands.Count > 0)
                            {
                                BCommandHelper.ExCommand(_Index, commands, aProgress, ExportSeparator);
                            }
                        }
                        // Tags are removed for every selected id of the batch, those with tag 0
                        // included; a cancel return earlier in the callback skips this step.
                        BTag.DeleteTag(_Index, selectedIds, ELocalMateriayType.SEMSeniorAtlas);
                    });
                }
            }
            catch (Exception e)
            {
                aProgress.Exception = e;
            }
            finally
            {
                CommonHelper.Logger.Info($"{acc}-{_LayerName}completed");
            }
        }

        /// <summary>
        /// Copies editor rows for batches of ideas from the source account's database into the
        /// target account's database through BuildCopyCommands.
        /// </summary>
        public void CopyToWorkbench(Progress aProgress, long sourceAcc,long targetAcc, Dictionary<long, List<long>> copyList)
        {
            string _LayerName = "立知定创大图-繁体-复制到工作台";
            long taskId = BCommandHelper.ReportProgress(aProgress, 0, _LayerName);
            try
            {
                var _SourceIndex = GetDBIndex(sourceAcc);
                var _TargetIndex = GetDBIndex(targetAcc);

                // Built once before any batch: every key of copyList is kept, but its list is
                // filtered to entries for which ExistEditorPlan holds in the target account. For
                // example, {1: [10, 11]} with only 11 present becomes {1: [11]}; a key with no
                // present entries maps to an empty list.
                var targetPlans = copyList.ToDictionary(o => o.Key, o => o.Value.Where(g => Bllv3.Huichuan.Material.Idea.BSEIdeaList.ExistEditorPlan(targetAcc, g)).ToList());

                RunBatches(aProgress, _LayerName, taskId, _SourceIndex, ids => {
                    // Rows are read from the source database with BaseColumns2, while the commands
                    // built from them run against the target database.
                    var command = HuiChuan.SEMSeniorAtlasEditor.Select(BaseColumns2.ToArray());
                    command.WhereBuilder = HuiChuan.SEMSeniorAtlasEditor.IdeaId == ids.ToArray();
                    var reader = command.ExecuteDataReader(_SourceIndex);
                    List<Command> commands = new List<Command>();
                    foreach (var item in reader.Read())
                    {
                        if (aProgress != null && aProgress.IsCancel)
                        {
                            return;
                        }
                        // All copy commands for the batch collect in one list; there is no chunked
                        // flush here.
                        BuildCopyCommands(targetAcc, sourceAcc, item, targetPlans, commands, aProgress);
                        
                    }

                    // One run per batch against the target index under CommandTitle, with the
                    // count divided by 3; a cancel returns before this line, so none of that
                    // batch's copies are written.
                    BCommandHelper.ExCommand(_TargetIndex, commands, aProgress, CommandTitle, commands.Count / 3);
                });
            }
            catch (Exception e)
            {
                aProgress.Exception = e;
            }
            finally
            {
                // The log line names the source account.
                CommonHelper.Logger.Info($"{sourceAcc}-{_LayerName}completed");
            }
        }

        public void CopyToLocal(Progress aProgress, long sourceAcc, long targetAcc, Dictionary<long, List<long>> copyList)
        {
            string _LayerName = "立知定创大图-繁体-复制到本地";
            long taskId = BCommandHelper.ReportProgress(aProgress, 0, _LayerName);
            try
            {
                var _SourceIndex = GetDBIndex(sourceAcc);
                var _TargetIndex = GetDBIndex(targetAcc);

                // The select command is built once from the target account and reused; each batch
                // only replaces its WhereBuilder before running it against the source database.
                var selectCommand = Bllv3.Huichuan.Material.Idea.BSEIdeaList.CopyToEditor_KWsColumns(targetAcc);
                // Filtered exactly as in CopyToWorkbench, once, before any batch.
                var targetPlans = copyList.ToDictionary(o => o.Key, o => o.Value.Where(g => Bllv3.Huichuan.Material.Idea.BSEIdeaList.ExistEditorPlan(targetAcc, g)).ToList());
                // These lists are shared by all batches and keep growing for the whole call.
                List<long> _DeleteAddId = new List<long>();
                List<long> _UpdateId = new List<long>();
                List<Parameters> _UpdateTags = new List<Parameters>();
                RunBatches(aProgress, _LayerName, taskId, _SourceIndex, ids => {
                    selectCommand.WhereBuilder = HuiChuan.SEMSeniorAtlasEditor.IdeaId == ids.ToArray();
                    var reader = selectCommand.ExecuteDataReader(_SourceIndex);
                    List<Command> commands = new List<Command>();
                    foreach (var item in reader.Read())
                    {
                        if (aProgress != null && aProgress.IsCancel)
                        {
                            return;
                        }
                        // A stored EditorTag of 1 puts the IdeaList id into _DeleteAddId; any
                        // other value puts it into _UpdateId together with a tag filter built for
                        // ETagType.Delete. Either way the row is then passed to BuildCopyCommands.
                        if ((int)item[HuiChuan.SEMSeniorAtlasEditor.EditorTag] == 1)
                        {
                            _DeleteAddId.Add((long)item[HuiChuan.IdeaList.IdeaId]);
                        }
                        else
                        {
                            _UpdateId.Add((long)item[HuiChuan.IdeaList.IdeaId]);
                            _UpdateTags.Add(SemAtlasEditorQueries.BuildTagFilter(item, ETagType.Delete));
                        }
                        BuildCopyCommands(targetAcc, sourceAcc, item, targetPlans, commands, aProgress);
                    }

                    // As in CopyToWorkbench, each batch runs once against the target database, and
                    // a cancel earlier in the batch leaves its commands unexecuted.
                    BCommandHelper.ExCommand(_TargetIndex, commands, aProgress, CommandTitle, commands.Count / 3);
                });
            }
            catch (Exception e)
            {
                // The exception is stored on the progress object and not rethrown.
                aProgress.Exception = e;
            }
            finally
            {
                // The completion line is logged with the source account, even after a failure.
                CommonHelper.Logger.Info($"{sourceAcc}-{_LayerName}completed");
            }
        }
        #endregion
    }
}
