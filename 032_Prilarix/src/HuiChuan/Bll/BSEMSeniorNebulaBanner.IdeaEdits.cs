/*
 * Applies bulk edits to large banner ideas by writing straight to an account's database tables:
 * title and URL changes, deletes, copies to another account, and moves or copies between accounts.
 * Each public method resolves a DBIndex from the account and hands the idea ids to IdeaIdExecute.
 * Its callback receives a list of ids, reads the matching rows, turns each row into commands and
 * executes them, flushing early once the list passes AppConfig.LargeTaskCount. The title and URL
 * edits also collect plan ids, which are passed to ParentDone after all callbacks have run. Copy
 * and move read from the source index and write through PasteEditorRows to the target index.
 */
using Diagnostics;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.ExControl;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Model;
using SemBannerData;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using static Prilarix.Data.V3.HuiChuan;

namespace Prilarix.HuiChuan.Bll
{
    /// <summary>
    /// 巨幅创意编辑器
    /// </summary>
    public partial class BSEMSeniorNebulaBanner
    {
        /// <summary>
        /// 修改创意标题
        /// </summary>
        public static void IdeaTitleEdit(Progress aProgress, long acc, IEnumerable<long> _Ids, WordInsertEditModel wordInsertEditModel)
        {
            // Every read and write below, including ParentDone, goes through the database this
            // account maps to.
            DBIndex _Index = BSystemOption.GetHuichuanIndex(acc);

            #region 不走消息队列，绕过队列直接修改本地表，修改完成后新程序人物状态可以取到修改数据
            // Collects the plan id of each edited idea for ParentDone. It is a thread-safe bag
            // filled from inside the callback, and one id is added per edited idea, so a plan
            // holding several edited ideas appears several times.
            System.Collections.Concurrent.ConcurrentBag<long> _ParentIds = new System.Collections.Concurrent.ConcurrentBag<long>();

            // Returning from this callback on cancel does not leave IdeaTitleEdit, so ParentDone
            // still runs with the plans gathered so far.
            IdeaIdExecute(_Index, _Ids, list =>
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                // Base and editor columns are read together, so each row carries both the current
                // title and its LocalStatus and EditorTag.
                List<SqlColumn> columns = new List<SqlColumn>();
                columns.AddRange(BaseColumns);
                columns.AddRange(EditorColumns);
                DataReader datas = SemBannerRepository.SelectBanners(_Index, columns.ToArray(), SEMSeniorNebulaBannerEditor.IdeaId == list.ToArray());

                var cmds = new List<Prilarix.Data.V3.Command>();
                foreach (DataReaderItem item in datas.Read())
                {
                    // Returning here also drops any commands still waiting in cmds, because the
                    // final ExCommand after the loop is skipped.
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    // This is a new parameter set for each row, filled by ApplyInsertWordEdit.
                    // Only rows for which that call returns true get commands and have their plan
                    // recorded.
                    ParameterArray nodifyPar = new ParameterArray();
                    var status = (string)item[SEMSeniorNebulaBannerEditor.LocalStatus];
                    var local = ApplyInsertWordEdit(acc, status, item, wordInsertEditModel, ref nodifyPar);
                    if (local)
                    {
                        long _PlanId = (long)item[IdeaList.PlanId];
                        long _AdGroupId = (long)item[IdeaList.GroupId];
                        _ParentIds.Add(_PlanId);
                        string beforeText = (string)item[SEMSeniorNebulaBannerEditor.Title];
                        // This is the title with the new parameters applied. Only the backup
                        // branch uses it.
                        string afterText = ResolveColumnParam(beforeText, nodifyPar, IdeaList.Title);
                        string LastCreate = "";
                        // Derived from the row's LocalStatus and the new parameters, and handed to
                        // both command builders.
                        string Lastmodify = FindParamValue(status, nodifyPar);
                        // With backup requested, insert commands are built from the new title.
                        // Otherwise the existing row is updated in place.
                        if (wordInsertEditModel.NeedBackup == true)
                        {
                            BuildInsertCommands(acc, cmds, nodifyPar, item, afterText, LastCreate, Lastmodify);
                        }
                        else
                        {
                            string title = (string)item[SEMSeniorNebulaBannerEditor.Title];
                            ETagType tagType = (ETagType)(int)item[SEMSeniorNebulaBannerEditor.EditorTag];
                            // A row already tagged Delete is switched to Update, both in the
                            // stored parameters and in the tag given to the builder, so the edited
                            // row is saved as Update rather than Delete.
                            if ((int)item[SEMSeniorNebulaBannerEditor.EditorTag] == (int)ETagType.Delete)
                            {
                                nodifyPar.Add(SEMSeniorNebulaBannerEditor.EditorTag, (int)ETagType.Update, false);
                                tagType = ETagType.Update;
                            }
                            BCommandHelper.IdeaWordEdit(cmds, (long)item[SEMSeniorNebulaBannerEditor.IdeaId], item, nodifyPar, tagType, Lastmodify, SemBannerRepository.CreateBannerUpdateById, SemBannerRepository.CreateLocalStatusCommand, title);
                        }

                        // Keeps the pending list bounded. The last argument is a third of the
                        // command count, so for example 9 commands give 3.
                        if (cmds.Count > AppConfig.LargeTaskCount)
                        {
                            BCommandHelper.ExCommand(_Index, cmds, aProgress, EditProgressText, cmds.Count / 3);
                            cmds.Clear();
                        }
                    }
                }
                // Runs whatever remains after the loop. The list may be empty when no row changed.
                BCommandHelper.ExCommand(_Index, cmds, aProgress, EditProgressText, cmds.Count / 3);

            });
            #endregion

            // Runs only after IdeaIdExecute returns, so it sees the plan ids added by every
            // callback.
            ParentDone(_Index, aProgress, _ParentIds, ParentJobTask.SeniorNebulaBanner);
        }

        /// <summary>
        /// 修改创意URL
        /// </summary>
        public static void IdeaUrlEdit(Progress aProgress, long acc, IEnumerable<long> _Ids, URLEditModel aModel)
        {
            DBIndex _Index = BSystemOption.GetHuichuanIndex(acc);

            // Unlike the title edit, the columns are spelled out here. They cover the idea's URL
            // fields plus customer, ad group and customer-editor columns, all read in one select.
            List<SqlColumn> _Columns = new List<SqlColumn>()
            {
                IdeaList.PlanId,
                IdeaList.GroupId,
                IdeaList.IdeaId,
                IdeaList.Feed,
                IdeaList.Name,
                IdeaList.Train,
                IdeaList.Status,
                IdeaList.StopType,
                IdeaList.Title,
                IdeaList.URL,
                IdeaList.PCFeed,
                IdeaList.PCURL,
                IdeaList.OriginalURL,
                IdeaList.Click,
                IdeaList.ImwConsulting,
                IdeaList.MobileURL,
                IdeaList.InputBox,
                IdeaList.AdSchema,
                IdeaList.EventBind,
                IdeaList.IMConversation,
                IdeaList.WechatConversation,
                IdeaList.CreativeIdeaExtension,
                SEMSeniorNebulaBannerEditor.LocalStatus,
                SEMSeniorNebulaBannerEditor.EditorTag,
                SEMSeniorNebulaBannerEditor.EditorError,
                SEMSeniorNebulaBannerEditor.EditorSuccess,
                SEMSeniorNebulaBannerEditor.PromotedUrlVersion,
                CustomerList.Id,
                CustomerList.Account,
                CustomerList.NickName,
                CustomerList.LoginStatus,
                AdgroupEditor.GroupName,
                CustomerEditor.Tag
            };

            #region 不走消息队列，绕过队列直接修改本地表，修改完成后编辑器人物状态可以取到修改数据
            System.Collections.Concurrent.ConcurrentBag<long> _ParentIds = new System.Collections.Concurrent.ConcurrentBag<long>();

            IdeaIdExecute(_Index, _Ids, list =>
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }

                DataReader datas = SemBannerRepository.SelectBanners(_Index, _Columns.ToArray(), SEMSeniorNebulaBannerEditor.IdeaId == list.ToArray());

                var cmds = new List<Prilarix.Data.V3.Command>();
                foreach (DataReaderItem item in datas.Read())
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    ParameterArray nodifyPar = new ParameterArray();
                    var status = (string)item[SEMSeniorNebulaBannerEditor.LocalStatus];

                    // As with the title edit, only rows for which ApplyUrlEdit returns true
                    // produce commands and record their plan id.
                    var local = ApplyUrlEdit(acc, status, item, aModel, ref nodifyPar);
                    if (local)
                    {
                        long _PlanId = (long)item[IdeaList.PlanId];
                        long _AdGroupId = (long)item[IdeaList.GroupId];
                        _ParentIds.Add(_PlanId);
                        string Lastmodify = FindParamValue(status, nodifyPar);

                        ETagType tagType = (ETagType)(int)item[SEMSeniorNebulaBannerEditor.EditorTag];

                        // A row tagged Delete is saved with the Update tag instead, the same as in
                        // the title edit.
                        if ((int)item[SEMSeniorNebulaBannerEditor.EditorTag] == (int)ETagType.Delete)
                        {
                            nodifyPar.Add(SEMSeniorNebulaBannerEditor.EditorTag, (int)ETagType.Update, false);
                            tagType = ETagType.Update;
                        }
                        BCommandHelper.IdeaUrlEdit(cmds, (long)item[SEMSeniorNebulaBannerEditor.IdeaId], item, nodifyPar, tagType, Lastmodify, SemBannerRepository.CreateBannerUpdateById, SemBannerRepository.CreateLocalStatusCommand);

                        // Uses the same flush rule as the title edit, but the last argument is
                        // half the command count, so 10 commands give 5.
                        if (cmds.Count > AppConfig.LargeTaskCount)
                        {
                            BCommandHelper.ExCommand(_Index, cmds, aProgress, EditProgressText, cmds.Count / 2);
                            cmds.Clear();
                        }
                    }
                }
                BCommandHelper.ExCommand(_Index, cmds, aProgress, EditProgressText, cmds.Count / 2);
            });
            #endregion

            // Called once, after all batches have finished.
            ParentDone(_Index, aProgress, _ParentIds, ParentJobTask.SeniorNebulaBanner);
        }

        /// <summary>
        /// 批量删除
        /// </summary>
        /// <returns>成功删除个数</returns>
        public static int IdeaDelete(Progress aProgress, long acc, IEnumerable<long> _Ids)
        {
            DBIndex _Index = BSystemOption.GetHuichuanIndex(acc);

            // Counts only Add-tagged ideas that were actually removed. Ideas that are already
            // deleted or only get update commands are not counted.
            int _SuccessCount = 0;

            IdeaIdExecute(_Index, _Ids, ids =>
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                // Only the id and EditorTag are read, because the tag alone decides how each idea
                // is deleted.
                Command command = SEMSeniorNebulaBannerEditor.Select(SEMSeniorNebulaBannerEditor.IdeaId, SEMSeniorNebulaBannerEditor.EditorTag);

                // With a null or empty list no filter is set, so the select reads every editor row
                // in this index.
                if (ids != null && ids.Count > 0)
                {
                    command.WhereBuilder = SEMSeniorNebulaBannerEditor.IdeaId == ids.ToArray();
                }
                DataReader datas = command.ExecuteDataReader(_Index);

                // Prepared once per batch. Its filter is set, and it is run, only when some ideas
                // need update commands.
                Command commandTit = IdeaList.Select(IdeaSelectColumns.ToArray());
                commandTit.LeftJoin(SEMSeniorNebulaBanner, new ColumnPair(IdeaList.IdeaId, SEMSeniorNebulaBanner.IdeaId));

                List<long> dels = new List<long>();//本地删除添加状态的创意
                List<long> badgeList = new List<long>();
                foreach (DataReaderItem item in datas.Read())
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    // A Delete tag only reports progress, since the idea is already deleted. An
                    // Add tag means the row is removed outright. Any other tag leads to an update
                    // command built from the joined idea row.
                    int _EditorTag = (int)item[SEMSeniorNebulaBannerEditor.EditorTag];
                    if (_EditorTag == (int)ETagType.Delete)
                    {
                        BCommandHelper.ReportProgress(aProgress, 1, LineBreakText);
                    }
                    else if (_EditorTag == (int)ETagType.Add)
                    {
                        dels.Add((long)item[SEMSeniorNebulaBannerEditor.IdeaId]);
                    }
                    else
                    {
                        badgeList.Add((long)item[SEMSeniorNebulaBannerEditor.IdeaId]);
                    }
                }
                if (dels.Count > 0)
                {
                    int _CurrentCount = SemBannerRepository.DeleteByIds(_Index, dels);
                    // A zero count is only logged. The idea-list delete, the progress report and
                    // the total still go ahead, advancing by that count.
                    if (_CurrentCount <= 0)
                    {
                        AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(120374));
                    }
                    //删除本地数据
                    BSEMIdeaList.Delete(_Index, dels);
                    BCommandHelper.ReportProgress(aProgress, _CurrentCount, LineBreakText);
                    _SuccessCount += _CurrentCount;
                }
                if (badgeList.Count > 0)
                {
                    // The filter is on the banner side of the left join.
                    commandTit.WhereBuilder = SEMSeniorNebulaBanner.IdeaId == badgeList.ToArray();
                    DataReader commandList = commandTit.ExecuteDataReader(_Index);
                    List<Command> cmds = new List<Command>();
                    foreach (DataReaderItem item3 in commandList.Read())
                    {
                        if (aProgress != null && aProgress.IsCancel)
                        {
                            return;
                        }
                        // Builds one update command from each joined row and its banner IdeaId.
                        Command command2 = SemBannerRepository.CreateBannerUpdate(item3, (long)item3[SEMSeniorNebulaBanner.IdeaId]);
                        cmds.Add(command2);
                        if (cmds.Count > AppConfig.LargeTaskCount)
                        {
                            BCommandHelper.ExCommand(_Index, cmds, aProgress, LineBreakText);
                            cmds.Clear();
                        }
                    }
                    // Executes the remainder, skipped when the last flush left nothing behind.
                    if (cmds.Count > 0)
                    {
                        BCommandHelper.ExCommand(_Index, cmds, aProgress, LineBreakText);
                    }
                }
                //批量删除创意时候的标签处理
                BTag.DeleteTag(_Index, ids, ELocalMateriayType.SEMSeniorNebulaBanner);
            });

            // Returns the sum over all batches. For example, 3 Add-tagged ideas and 5 others give
            // 3 when every delete succeeds.
            return _SuccessCount;
        }

        /// <summary>
        /// 批量复制到账户
        /// </summary>
        public static void IdeaCopyToAccount(Progress _Progress, long sourceAcc, long aTargetAcc, IEnumerable<long> _Ids, Dictionary<long, List<long>> targetPlans)
        {
            // Rows are read from the source account's database, and the generated commands run on
            // the target's.
            DBIndex _TargetIndex = BSystemOption.GetHuichuanIndex(aTargetAcc);
            DBIndex _SourceIndex = BSystemOption.GetHuichuanIndex(sourceAcc);

            IdeaIdExecute(_SourceIndex, _Ids, ids =>
            {
                Command command = SEMSeniorNebulaBannerEditor.Select(BaseColumns.ToArray());
                command.WhereBuilder = SEMSeniorNebulaBannerEditor.IdeaId == ids.ToArray();
                DataReader data = command.ExecuteDataReader(_SourceIndex);

                List<Prilarix.Data.V3.Command> cmds = new List<Prilarix.Data.V3.Command>();
                foreach (DataReaderItem item in data.Read())
                {
                    if (_Progress != null && _Progress.IsCancel)
                    {
                        return;
                    }
                    // Appends this row's commands for the target account to cmds, mapping plans
                    // through targetPlans.
                    PasteEditorRows(aTargetAcc, sourceAcc, item, targetPlans, cmds, _Progress);
                }
                // Runs once per batch with a third of the command count. A cancel inside the loop
                // skips this step.
                BCommandHelper.ExCommand(_TargetIndex, cmds, _Progress, CellSeparator, cmds.Count / 3);
            });
        }

        /// <summary>
        /// 批量移动或复制
        /// </summary>
        public static void IdeaMoveOrCopy(Progress _Progress, long sourceAcc, long aTargetAcc, IEnumerable<long> _Ids, Dictionary<long, List<long>> targetPlans, bool isDelete)
        {
            DBIndex _TargetIndex = BSystemOption.GetHuichuanIndex(aTargetAcc);
            DBIndex _SourceIndex = BSystemOption.GetHuichuanIndex(sourceAcc);

            // One select command serves every batch. Each batch sets its WhereBuilder before
            // executing it.
            Command _SelectCommand = SEMSeniorNebulaBannerEditor.Select(BaseColumns.ToArray());
            // A move copies the ideas to the target and then clears them from the source.
            // Otherwise the ideas are only copied.
            if (isDelete == true)
            {
                // Running totals for the source cleanup. Each batch first collects into its own
                // lists and merges them here only after its target write succeeds.
                List<long> _DeleteAddId = new List<long>();
                List<long> _UpdateId = new List<long>();
                var _UpdateTags = new List<Parameters>();

                IdeaIdExecute(_SourceIndex, _Ids, ids =>
                {
                    List<long> _BatchDeleteAddId = new List<long>();
                    List<long> _BatchUpdateId = new List<long>();
                    var _BatchUpdateTags = new List<Parameters>();
                    _SelectCommand.WhereBuilder = SEMSeniorNebulaBannerEditor.IdeaId == ids.ToArray();
                    DataReader data = _SelectCommand.ExecuteDataReader(_SourceIndex);

                    List<Command> cmds = new List<Command>();
                    foreach (DataReaderItem item in data.Read())
                    {
                        if (_Progress != null && _Progress.IsCancel)
                        {
                            return;
                        }
                        // Add-tagged ideas are later deleted from the source outright. The rest
                        // get Delete tag parameters, built from the row, for the source update.
                        if ((int)item[SEMSeniorNebulaBannerEditor.EditorTag] == (int)ETagType.Add)
                        {
                            _BatchDeleteAddId.Add((long)item[IdeaList.IdeaId]);
                        }
                        else
                        {
                            _BatchUpdateId.Add((long)item[IdeaList.IdeaId]);
                            _BatchUpdateTags.Add(SemBannerRepository.BuildTagParametersFromReader(item, ETagType.Delete));
                        }

                        // Every row is copied to the target, whatever its tag.
                        PasteEditorRows(aTargetAcc, sourceAcc, item, targetPlans, cmds, _Progress);
                    }
                    // ExCommand runs nothing with no progress or once cancelled (PasteEditorRows'
                    // mid-row flushes too, which then empty cmds) and gives -1 on a failure, so the
                    // batch's ids are kept for the source cleanup only when its copies were written.
                    // With no progress the batch is never kept, even when cmds is empty.
                    if (_Progress == null || !BCommandHelper.ExCommandWritten(_TargetIndex, cmds, _Progress, CellSeparator, cmds.Count / 3))
                    {
                        return;
                    }
                    _DeleteAddId.AddRange(_BatchDeleteAddId);
                    _UpdateId.AddRange(_BatchUpdateId);
                    _UpdateTags.AddRange(_BatchUpdateTags);
                });

                // The source cleanup runs only after every batch has been processed. Only ids
                // from batches whose target commands ran are cleaned up.
                if (_DeleteAddId.Count > 0)
                {
                    // Add-tagged ideas lose both their editor rows and their idea-list rows.
                    SemBannerRepository.DeleteByIds(_SourceIndex, _DeleteAddId);
                    BSEMIdeaList.Delete(_SourceIndex, _DeleteAddId);
                }
                if (_UpdateId.Count > 0)
                {
                    // Applies the gathered Delete tag parameters, filtered by idea-list IdeaId. It
                    // then runs two deletes, one keyed on the editor's IdeaId and one on the
                    // banner's IdeaId.
                    Command _UpdateCommand = UpdateCommand();
                    _UpdateCommand.Where(IdeaList.IdeaId == _UpdateId.ToArray()).Update(_UpdateTags);
                    _UpdateCommand.ExecuteNonQuery(_SourceIndex);

                    Command _deleteLocalStatusCommand = DeleteCommand();
                    _deleteLocalStatusCommand.WhereBuilder = SEMSeniorNebulaBannerEditor.IdeaId == _UpdateId.ToArray();
                    _deleteLocalStatusCommand.ExecuteNonQuery(_SourceIndex);

                    Command _deleteCommand = ComputeCommand.Delete();
                    _deleteCommand.WhereBuilder = SEMSeniorNebulaBanner.IdeaId == _UpdateId.ToArray();
                    _deleteCommand.ExecuteNonQuery(_SourceIndex);
                }
            }
            else
            {
                // The copy path executes each batch's commands directly and keeps no state about
                // the source.
                IdeaIdExecute(_SourceIndex, _Ids, ids =>
                {
                    _SelectCommand.WhereBuilder = SEMSeniorNebulaBannerEditor.IdeaId == ids.ToArray();
                    DataReader data = _SelectCommand.ExecuteDataReader(_SourceIndex);

                    List<Command> cmds = new List<Command>();
                    foreach (DataReaderItem item in data.Read())
                    {
                        if (_Progress != null && _Progress.IsCancel)
                        {
                            return;
                        }
                        PasteEditorRows(aTargetAcc, sourceAcc, item, targetPlans, cmds, _Progress);
                    }
                    // Uses a third of the command count, like the copy to another account.
                    BCommandHelper.ExCommand(_TargetIndex, cmds, _Progress, CellSeparator, cmds.Count / 3);
                });
            }
        }
    }
}
