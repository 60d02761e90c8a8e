/*
 * Copies, cuts and removes creative rows of the SEMSeniorNavigationSupreme material type across
 * account databases, with each account mapped to its own database index by DBKeyHelper. Paste
 * routes to CopyPlans or CutPlans. Both read source rows in chunks of AppConfig.TaskCount that run
 * in parallel and hand each row to InsertEditorCommands, which queues three commands per target
 * group (creative row, idea list row, tag row) for BCommandHelper to write to the target database.
 * CutPlans deletes a chunk's source creatives, tags and idea list rows only after that chunk's
 * copies are written. ResotreSEMSeniorNavigationSupreme writes tag rows and an editor flag for
 * creatives that have no tag of this type yet, and DeletePlanIdeas clears a plan's pending local
 * edits and tags.
 */
using Diagnostics;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Valid;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using static Prilarix.Data.V3.HuiChuan;

namespace Prilarix.HuiChuan.Bll
{
    public partial class BSEMSeniorNavigationSupreme
    {
        /// <summary>
        /// Sets EditorTag to 3 and inserts an Add tag row for the given creatives of account acc,
        /// chunk by chunk in parallel, and returns how many were marked. A chunk is written only
        /// when none of its ids already has a tag of this material type, so one existing tag skips
        /// the whole chunk. On an exception the error is logged and the count so far is returned,
        /// so the result can be partial.
        /// </summary>
        public static int ResotreSEMSeniorNavigationSupreme(long acc, List<long> list, Progress aProgress = null)
        {
            // Shared by all parallel chunks, so it is only changed through Interlocked.Add.
            int _SuccessCount = 0;
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                    return _SuccessCount;

                // Every read and write below goes to this one database index.
                var _Index = DBKeyHelper.GetDBIndex(acc);
                // Each chunk runs in its own iteration with its own command and lists, so the
                // counter is the only state the iterations share.
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(list, AppConfig.TaskCount), keywordIds =>
                {
                    // The group and plan ids are read too, for the tag rows.
                    var _Command = SEMSeniorNavigationSupremeEditor.Select(ReportColumns.Concat(EditorColumns).ToArray());
                    // The inner join drops creatives that have no IdeaList row, so such ids get
                    // neither a tag nor the flag and are not counted.
                    _Command.InnerJoin(IdeaList, new ColumnPair(IdeaList.IdeaId, SEMSeniorNavigationSupremeEditor.IdeaId));
                    _Command.WhereBuilder = SEMSeniorNavigationSupremeEditor.IdeaId == keywordIds.ToArray();

                    var _UpdateTags = new List<Parameters>();
                    var _UpdateId = new List<long>();
                    foreach (var item in _Command.ExecuteDataReader(_Index).Read())
                    {
                        // Returning here ends only this chunk's iteration; rows already read are
                        // dropped and nothing of the chunk is written.
                        if (aProgress != null && aProgress.IsCancel)
                            return;
                        // The tag row carries the row's RepeatTag as its repeat status.
                        _UpdateId.Add((long)item[SEMSeniorNavigationSupremeEditor.IdeaId]);
                        _UpdateTags.Add(BTag.GetParameter((long)item[SEMSeniorNavigationSupremeEditor.IdeaId], (long)item[IdeaList.GroupId], (long)item[IdeaList.PlanId], ETagType.Add, ELocalMateriayType.SEMSeniorNavigationSupreme, null, (string)item[SEMSeniorNavigationSupremeEditor.RepeatTag]));
                    }

                    // Tag rows of this type that already exist for the chunk's creatives.
                    var aCheck = Tag.Select(Tag.Id);
                    aCheck.WhereBuilder = Tag.Id == _UpdateId.ToArray() & Tag.DataTypes == (int)ELocalMateriayType.SEMSeniorNavigationSupreme;
                    // The count check comes first, so no tag lookup runs for a chunk that read no
                    // rows. Example: in a chunk of 50 ids where one already has a tag, none of the
                    // 50 is updated and the count does not change.
                    if (_UpdateId.Count > 0 && !aCheck.ExecuteDataReader(_Index).Read().Any())
                    {
                        if (_UpdateId.Count > 0)
                        {
                            // All the chunk's ids are flagged in one statement before the tags are
                            // inserted; an exception from either write leaves Parallel.ForEach and
                            // reaches the catch below.
                            var aUpdateCommand = SEMSeniorNavigationSupremeEditor.Update(SEMSeniorNavigationSupremeEditor.EditorTag == 3);
                            aUpdateCommand.WhereBuilder = SEMSeniorNavigationSupremeEditor.IdeaId == _UpdateId.ToArray();
                            aUpdateCommand.ExecuteNonQuery(_Index);

                            // One insert for all tag rows collected for the chunk.
                            Tag.Insert(_UpdateTags.ToArray()).ExecuteNonQuery(_Index);

                            // Adds the number of rows read, which can be fewer than the chunk's
                            // ids when some ids had no joined row.
                            Interlocked.Add(ref _SuccessCount, _UpdateId.Count);
                        }
                    }
                });

                return _SuccessCount;
            }
            catch (Exception ex)
            {
                // Exceptions from chunks arrive here wrapped in an AggregateException by
                // Parallel.ForEach.
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(139298), ex);
                return _SuccessCount;
            }
        }

        /// <summary>
        /// targetPlans maps target plan ids to their group ids, and sourceDic maps source account
        /// ids to the creative ids taken from each. Any editType other than Copy or Cut does
        /// nothing.
        /// </summary>
        public static void Paste(long aTargetAcc, Dictionary<long, List<long>> targetPlans, CopyCutPasteType editType, Dictionary<long, List<long>> sourceDic, Progress aProgress)
        {
            switch (editType)
            {
                case CopyCutPasteType.Copy:
                    CopyPlans(aTargetAcc, targetPlans, sourceDic, aProgress);
                    break;
                case CopyCutPasteType.Cut:
                    CutPlans(aTargetAcc, targetPlans, sourceDic, aProgress);
                    break;
                default:
                    return;
            }
        }

        /// <summary>
        /// Writes copies of each source account's creatives into every group of targetPlans in the
        /// target account and leaves the sources untouched. An exception is logged and ends the
        /// whole copy, while batches already written stay written.
        /// </summary>
        private static void CopyPlans(long aTargetAcc, Dictionary<long, List<long>> targetPlans, Dictionary<long, List<long>> sourceDic, Progress _Progress)
        {
            try
            {
                var _TargetIndex = DBKeyHelper.GetDBIndex(aTargetAcc);

                #region 读取源数据+粘贴数据(DataReaderItem + BSEMIdeaList.InsertCommand + InsertTagCommand）

                // Accounts are handled one after another; only the chunks of one account run in
                // parallel.
                foreach (var item in sourceDic.Keys)
                {
                    if (_Progress != null && _Progress.IsCancel)
                        return;

                    // A source account can live in a different database from the target, so rows
                    // are read from this index and written to the target index.
                    var _SourceIndex = DBKeyHelper.GetDBIndex(item);
                    #region 读取为一个字典/数组 Dictionary<dataReaderTItem.属性,value>
                    Parallel.ForEach(ListSplitHelper<long>.SplitByCount(sourceDic[item], AppConfig.TaskCount), keywordIds =>
                    {
                        if (_Progress != null && _Progress.IsCancel)
                            return;

                        var _SelectCommand = HuiChuanSql.IdeaSqlQueries.SelectIdeasJoined(ReportColumns);
                        _SelectCommand.WhereBuilder = SEMSeniorNavigationSupremeEditor.IdeaId == keywordIds.ToArray();

                        var aCommands = new List<Command>();
                        foreach (var _Row in _SelectCommand.ExecuteDataReader(_SourceIndex).Read())
                        {
                            if (_Progress != null && _Progress.IsCancel)
                                return;
                            // The return value is not checked here, so a failed or cancelled row
                            // does not stop the chunk, and commands already queued are still sent.
                            InsertEditorCommands(item, aTargetAcc, _Row, targetPlans, aCommands, _Progress);
                        }

                        // Sends what is left after any mid-loop batches in InsertEditorCommands.
                        // Each copy is three commands, so Count / 3 is the number of copies.
                        // Example: 2 rows into 3 groups give 18 commands, which is 6 copies.
                        if (aCommands.Count > 0)
                            BCommandHelper.ExCommand(_TargetIndex, aCommands, _Progress, SortOrder, aCommands.Count / 3);
                    });
                    #endregion
                }
                #endregion
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(120464), ex);
            }
        }

        /// <summary>
        /// Adds insert commands that copy one source row into every group of every target plan.
        /// Plans whose group list is null or empty are skipped. False when cancelled or failed part way.
        /// </summary>
        private static bool InsertEditorCommands(long sourceAcc, long aTargetAcc, DataReaderItem _Row, Dictionary<long, List<long>> targetPlans, List<Command> aCommands, Progress _Progress)
        {
            var Title = (string)_Row[SEMSeniorNavigationSupremeEditor.Title];
            var Desctext = (string)_Row[SEMSeniorNavigationSupremeEditor.Desctext];
            var Pic1img = (string)_Row[SEMSeniorNavigationSupremeEditor.Pic1img];
            var Pic2img = (string)_Row[SEMSeniorNavigationSupremeEditor.Pic2img];
            var Pic3img = (string)_Row[SEMSeniorNavigationSupremeEditor.Pic3img];
            var Pic4img = (string)_Row[SEMSeniorNavigationSupremeEditor.Pic4img];

            // Image paths are converted only between different accounts; within one account the
            // paths are kept as they are.
            if (sourceAcc != aTargetAcc)
            {
                Pic1img = BTag.ConvertImagePath(sourceAcc, aTargetAcc, Pic1img);
                Pic2img = BTag.ConvertImagePath(sourceAcc, aTargetAcc, Pic2img);
                Pic3img = BTag.ConvertImagePath(sourceAcc, aTargetAcc, Pic3img);
                Pic4img = BTag.ConvertImagePath(sourceAcc, aTargetAcc, Pic4img);
            }

            // Holds the values passed to validation and to the insert: the pictures use the
            // converted paths, and every other column uses the source row's value.
            var aDic = new Dictionary<SqlColumn, object>();

            aDic.Add(SEMSeniorNavigationSupremeEditor.Title, _Row[SEMSeniorNavigationSupremeEditor.Title]);
            aDic.Add(SEMSeniorNavigationSupremeEditor.Desctext, _Row[SEMSeniorNavigationSupremeEditor.Desctext]);
            aDic.Add(SEMSeniorNavigationSupremeEditor.Showurl, _Row[SEMSeniorNavigationSupremeEditor.Showurl]);
            aDic.Add(SEMSeniorNavigationSupremeEditor.Targeturl, _Row[SEMSeniorNavigationSupremeEditor.Targeturl]);
            aDic.Add(SEMSeniorNavigationSupremeEditor.Subtitleh1_1, _Row[SEMSeniorNavigationSupremeEditor.Subtitleh1_1]);
            aDic.Add(SEMSeniorNavigationSupremeEditor.Subtitleh1_2, _Row[SEMSeniorNavigationSupremeEditor.Subtitleh1_2]);
            aDic.Add(SEMSeniorNavigationSupremeEditor.Subtitleh1_3, _Row[SEMSeniorNavigationSupremeEditor.Subtitleh1_3]);
            aDic.Add(SEMSeniorNavigationSupremeEditor.Subpathtext_1_1, _Row[SEMSeniorNavigationSupremeEditor.Subpathtext_1_1]);
            aDic.Add(SEMSeniorNavigationSupremeEditor.Subpathtext_1_2, _Row[SEMSeniorNavigationSupremeEditor.Subpathtext_1_2]);
            aDic.Add(SEMSeniorNavigationSupremeEditor.Subpathtext_1_3, _Row[SEMSeniorNavigationSupremeEditor.Subpathtext_1_3]);
            aDic.Add(SEMSeniorNavigationSupremeEditor.Subpathtext_1_4, _Row[SEMSeniorNavigationSupremeEditor.Subpathtext_1_4]);
            aDic.Add(SEMSeniorNavigationSupremeEditor.Subpathurl_1, _Row[SEMSeniorNavigationSupremeEditor.Subpathurl_1]);
            aDic.Add(SEMSeniorNavigationSupremeEditor.Subpathtext_2_1, _Row[SEMSeniorNavigationSupremeEditor.Subpathtext_2_1]);
            aDic.Add(SEMSeniorNavigationSupremeEditor.Subpathtext_2_2, _Row[SEMSeniorNavigationSupremeEditor.Subpathtext_2_2]);
            aDic.Add(SEMSeniorNavigationSupremeEditor.Subpathtext_2_3, _Row[SEMSeniorNavigationSupremeEditor.Subpathtext_2_3]);
            aDic.Add(SEMSeniorNavigationSupremeEditor.Subpathtext_2_4, _Row[SEMSeniorNavigationSupremeEditor.Subpathtext_2_4]);
            aDic.Add(SEMSeniorNavigationSupremeEditor.Subpathurl_2, _Row[SEMSeniorNavigationSupremeEditor.Subpathurl_2]);
            aDic.Add(SEMSeniorNavigationSupremeEditor.Subpathh1_3, _Row[SEMSeniorNavigationSupremeEditor.Subpathh1_3]);
            aDic.Add(SEMSeniorNavigationSupremeEditor.Pic1img, Pic1img);
            aDic.Add(SEMSeniorNavigationSupremeEditor.Pic2img, Pic2img);
            aDic.Add(SEMSeniorNavigationSupremeEditor.Pic3img, Pic3img);
            aDic.Add(SEMSeniorNavigationSupremeEditor.Pic4img, Pic4img);

            // Validated once per source row against the source account, and the same result is
            // written with every copy of that row.
            var aReson = SEMSeniorNavigationSupremeValid.ValidColumns(aDic, sourceAcc);

            try
            {
                var _TargetIndex = DBKeyHelper.GetDBIndex(aTargetAcc);

                foreach (var planId in targetPlans.Keys)
                {
                    if (_Progress != null && _Progress.IsCancel)
                        return false;
                    if (targetPlans[planId] == null || targetPlans[planId].Count == 0)
                        continue;

                    foreach (var groupId in targetPlans[planId])
                    {
                        if (_Progress != null && _Progress.IsCancel)
                            return false;
                        // Each copy gets its own new id, requested with sourceAcc rather than
                        // aTargetAcc.
                        var idea_id = AddMaterialID.GetAddID(sourceAcc, ELocalMateriayType.Idea);

                        // The three commands of one copy are always queued together and in this
                        // order, which the Count / 3 copy counts rely on.
                        aCommands.Add(HuiChuanSql.IdeaSqlQueries.CreateIdeaInsert(_Row, idea_id, aReson, aDic));
                        aCommands.Add(BSEMIdeaList.InsertCommand(idea_id, planId, groupId, Title, Desctext, 10151));
                        aCommands.Add(BTag.InsertTagCommand(idea_id, groupId, planId, ETagType.Add, ELocalMateriayType.SEMSeniorNavigationSupreme, aReson, (string)_Row[SEMSeniorNavigationSupremeEditor.RepeatTag]));

                        // Large pastes are sent in the middle of the loop once the list passes
                        // LargeTaskCount. The list is then cleared, so the caller's final send
                        // only covers what is left. This keeps each batch divisible by three.
                        // A batch that is not written (cancelled, or -1 on a failure) gives false.
                        if (aCommands.Count > AppConfig.LargeTaskCount)
                        {
                            int written = BCommandHelper.ExCommand(_TargetIndex, aCommands, _Progress, SortOrder, aCommands.Count / 3);
                            aCommands.Clear();
                            if (written <= 0)
                                return false;
                        }
                    }
                }
                // True means every copy was queued; the commands still in the list are unsent and
                // are left for the caller to write.
                return true;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(139368), ex);
                return false;
            }
        }

        /// <summary>
        /// Moves creatives by copying each source row into the target plans, as CopyPlans does, and
        /// then deleting it from its source account. Deletion is per chunk and only for chunks
        /// whose copies were all written, so an error or cancellation leaves the unwritten sources
        /// in place.
        /// </summary>
        private static void CutPlans(long aTargetAcc, Dictionary<long, List<long>> targetPlans, Dictionary<long, List<long>> sourceDic, Progress _Progress)
        {
            try
            {
                var _TargetIndex = DBKeyHelper.GetDBIndex(aTargetAcc);

                List<SqlColumn> _SelectColumns = new List<SqlColumn>();
                _SelectColumns.AddRange(BaseColumns);
                _SelectColumns.AddRange(EditorColumns);
                // One select command is shared by all chunks and accounts. Its WhereBuilder is
                // replaced per chunk, so setting it and reading must happen under the same lock.
                var _SelectCommand = HuiChuanSql.IdeaSqlQueries.SelectIdeasJoined(_SelectColumns);

                foreach (var item in sourceDic.Keys)
                {
                    if (_Progress != null && _Progress.IsCancel)
                        return;

                    var _SourceIndex = DBKeyHelper.GetDBIndex(item);
                    #region 修改数据
                    // Ids of source creatives whose copies were written, collected across one
                    // account's chunks and deleted after they all finish.
                    var _DeleteAddId = new List<long>();
                    var _UpdateId = new List<long>();

                    var _UpdateTags = new List<Parameters>();

                    Parallel.ForEach(ListSplitHelper<long>.SplitByCount(sourceDic[item], AppConfig.TaskCount), keywordIds =>
                    {
                        if (_Progress != null && _Progress.IsCancel)
                            return;

                        #region 读取
                        List<DataReaderItem> _Rows;
                        // Reading into a list inside the lock stops another chunk from changing
                        // the filter while this chunk's rows are read; as a result, reads run one
                        // at a time.
                        lock (_SelectCommand)
                        {
                            _SelectCommand.WhereBuilder = SEMSeniorNavigationSupremeEditor.IdeaId == keywordIds.ToArray();
                            _Rows = _SelectCommand.ExecuteDataReader(_SourceIndex).Read().ToList();
                        }
                        #endregion

                        var aCommands = new List<Command>();
                        // Ids of the rows queued in this chunk; they join the delete list only if
                        // the final batch is written.
                        var _ChunkIds = new List<long>();
                        foreach (var _Row in _Rows)
                        {
                            if (_Progress != null && _Progress.IsCancel)
                                return;
                            // A row that failed, or a mid-row batch that was not written (it can
                            // hold earlier rows' copies), ends the chunk: none of its sources is
                            // deleted.
                            if (!InsertEditorCommands(item, aTargetAcc, _Row, targetPlans, aCommands, _Progress))
                                return;
                            _ChunkIds.Add((long)_Row[SEMSeniorNavigationSupremeEditor.IdeaId]);
                        }

                        // The chunk's rows are deleted only once their copies are written (ExCommand
                        // runs nothing once cancelled, -1 on a failure). Several chunks add to the
                        // list at the same time, so the add is locked.
                        if (BCommandHelper.ExCommandWritten(_TargetIndex, aCommands, _Progress, SortOrder, aCommands.Count / 3))
                            lock (_DeleteAddId)
                                _DeleteAddId.AddRange(_ChunkIds);
                    });

                    //编辑状态统一修改为已编辑
                    if (_UpdateId.Count > 0)
                    {
                        var aUpdateCommand = SEMSeniorNavigationSupremeEditor.Update(SEMSeniorNavigationSupremeEditor.EditorTag == 3);
                        aUpdateCommand.WhereBuilder = SEMSeniorNavigationSupremeEditor.IdeaId == _UpdateId.ToArray();
                        aUpdateCommand.ExecuteNonQuery(_SourceIndex);

                        Tag.Insert(_UpdateTags.ToArray()).ExecuteNonQuery(_SourceIndex);
                    }

                    // Runs after Parallel.ForEach returns, so every chunk of this account has
                    // finished. Example: with 3 chunks where the second fails, only the ids of the
                    // first and third are deleted.
                    if (_DeleteAddId.Count > 0)
                    {
                        // The creative rows, the tags of this type and the idea list rows are
                        // removed from the source database, not from the target.
                        HuiChuanSql.IdeaSqlQueries.DeleteByIds(_SourceIndex, _DeleteAddId);

                        BTag.DeleteTag(_SourceIndex, _DeleteAddId, ELocalMateriayType.SEMSeniorNavigationSupreme, true);
                        BSEMIdeaList.Delete(_SourceIndex, _DeleteAddId);
                    }
                    #endregion
                }
            }
            catch (Exception ex)
            {
                // An exception stops the remaining accounts, while accounts already processed keep
                // their deletes.
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(120464), ex);
            }
        }

        /// <summary>
        /// Clears the local edits of one plan's creatives in account aAcc. Creatives added locally
        /// are deleted, other edited ones are rewritten from the main table's values, and the tags
        /// of all the plan's creatives are deleted last. Cancellation returns before the tag
        /// deletion.
        /// </summary>
        internal static void DeletePlanIdeas(long aAcc, long aPlanId, Progress _Progress)
        {
            if (_Progress != null && _Progress.IsCancel)
                return;

            var _Index = DBKeyHelper.GetDBIndex(aAcc);
            var _SelectColumn = IdeaList.Select(IdeaList.IdeaId);
            _SelectColumn.WhereBuilder = IdeaList.PlanId == aPlanId;

            var aReader = _SelectColumn.ExecuteDataReader(_Index);

            var ids = new List<long>();
            foreach (var item in aReader.Read())
            {
                ids.Add((long)item[IdeaList.IdeaId]);
            }

            // A plan with no creatives leaves everything unchanged.
            if (ids == null || ids.Count == 0)
                return;

            var DeleteAdd = new List<long>();
            var UpdateAdd = new List<long>();

            //查询处于编辑状态的创意
            var _SelectEditorColumn = SEMSeniorNavigationSupremeEditor.Select(SEMSeniorNavigationSupremeEditor.IdeaId, SEMSeniorNavigationSupremeEditor.EditorTag);
            _SelectEditorColumn.WhereBuilder = SEMSeniorNavigationSupremeEditor.IdeaId == ids.ToArray();

            var aEditorReader = _SelectEditorColumn.ExecuteDataReader(_Index);
            foreach (var item in aEditorReader.Read())
            {
                if (_Progress != null && _Progress.IsCancel)
                    return;

                // Rows still in the Default state go into neither list, and their only change is
                // the tag deletion at the end. Ids with no editor row are treated the same way.
                if ((int)item[SEMSeniorNavigationSupremeEditor.EditorTag] != (int)ETagType.Default)
                {
                    if ((int)item[SEMSeniorNavigationSupremeEditor.EditorTag] == (int)ETagType.Add)
                        DeleteAdd.Add((long)item[SEMSeniorNavigationSupremeEditor.IdeaId]);
                    else
                        UpdateAdd.Add((long)item[SEMSeniorNavigationSupremeEditor.IdeaId]);
                }
            }

            if (DeleteAdd.Count > 0)
            {
                // A delete count of zero or less is logged, but the idea list rows are still
                // deleted.
                var count = HuiChuanSql.IdeaSqlQueries.DeleteByIds(_Index, DeleteAdd);
                if (count <= 0)
                {
                    AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(120374));
                }

                BSEMIdeaList.Delete(_Index, DeleteAdd);
            }

            if (UpdateAdd.Count > 0)
            {
                var _SelectUpdate = IdeaList.Select(ReportColumns.ToArray());
                _SelectUpdate.LeftJoin(SEMSeniorNavigationSupreme, new ColumnPair(IdeaList.IdeaId, SEMSeniorNavigationSupreme.IdeaId));
                // The filter is on the main table's ids, so only ideas that have a main-table row
                // are read.
                _SelectUpdate.WhereBuilder = SEMSeniorNavigationSupreme.IdeaId == UpdateAdd.ToArray();
                var update_Reader = _SelectUpdate.ExecuteDataReader(_Index);

                var aCommands = new List<Command>();
                foreach (var item in update_Reader.Read())
                {
                    if (_Progress != null && _Progress.IsCancel)
                        return;

                    // CreateIdeaUpdate can return null, and such rows are skipped rather than
                    // sent.
                    var aCommand = HuiChuanSql.IdeaSqlQueries.CreateIdeaUpdate(item, (long)item[SEMSeniorNavigationSupreme.IdeaId]);
                    if (aCommand != null)
                    {
                        aCommands.Add(aCommand);
                    }
                }

                if (aCommands.Count > 0)
                {
                    // All update commands run in a single ExecuteNonQuery call.
                    Operation.ExecuteNonQuery(_Index, aCommands.ToArray());
                }
            }

            // Deletes the tags of every id in the plan, including Default rows and creatives
            // deleted above.
            BTag.DeleteTag(_Index, ids, ELocalMateriayType.SEMSeniorNavigationSupreme, true);

        }

    }
}
