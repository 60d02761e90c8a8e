/*
 * Restores, copies and moves idea rows that are joined to their editor records and to optional
 * tags. Each entry point splits the given idea ids into chunks. It runs one Parallel.ForEach body
 * per chunk, which reads the joined rows from the database picked by DBKeyHelper.GetDBIndex and
 * runs the resulting commands in batches through BCommandHelper. Restore adds each chunk's success
 * count to a shared total with Interlocked, and Cut holds a lock while filling lists that its
 * chunks share. Paste picks Copy or Cut, and Cut runs the full copy before it reads, deletes or
 * re-flags the source rows.
 */
using Prilarix.Common;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.HuiChuan;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Model.Import;
using Prilarix.HuiChuan.Valid;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Prilarix.HuiChuan.Bll
{
    public partial class BSEMSeniorServerBook
    {
        #region 恢复 Restore

        /// <summary>
        /// Returns how many executed commands reported success, summed over all chunks. acc is both
        /// the key for the database index and the PlanId filter, so only ideas of that plan that
        /// are in list are touched. Parallel.ForEach blocks until every chunk has finished, so the
        /// returned total covers all chunks unless an exception reaches the outer catch. That catch
        /// logs it and returns the count gathered so far.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static int ResotreSEMSeniorServerBook(long acc, List<long> list, Progress aProgress = null)
        {
            int _SuccessCount = 0;
            try
            {
                // A cancel before any work starts returns 0.
                if (aProgress != null && aProgress.IsCancel)
                {
                    return _SuccessCount;
                }

                var _Index = DBKeyHelper.GetDBIndex(acc);

                var listlist = ListSplitHelper<long>.SplitByCount(list, AppConfig.TaskCount);

                Parallel.ForEach(listlist, new Action<List<long>>((beginList) =>
                {
                    // Each chunk owns its command list and its counter; only the Interlocked.Add
                    // after the try block touches state shared with other chunks.
                    var _Commands = new List<Command>();

                    int _SuccessCountTask = 0;

                    try
                    {
                        if (aProgress != null && aProgress.IsCancel)
                        {
                            return;
                        }

                        var newwhere = IdeaList.PlanId == acc & IdeaList.IdeaId == beginList.ToArray();

                        var _SelectCommand = IdeaList.Select(IdeaColumns.ToArray());
                        _SelectCommand.InnerJoin(SEMSeniorServerBookEditor, new ColumnPair(IdeaList.IdeaId, SEMSeniorServerBookEditor.IdeaId));
                        // The left join keeps ideas that have no tag of this material type.
                        _SelectCommand.LeftJoin(Tag, new ColumnPair(IdeaList.IdeaId, Tag.MaterialID), new ColumnPair(Tag.Type, (int)ELocalMateriayType.SEMSeniorServerBook));
                        _SelectCommand.WhereBuilder = newwhere;

                        var _DataReader = _SelectCommand.ExecuteDataReader(_Index);

                        foreach (var item in _DataReader.Read())
                        {
                            // Returning here skips this chunk's final flush and the addition to
                            // the shared total below, so nothing this chunk counted reaches the
                            // result.
                            if (aProgress != null && aProgress.IsCancel)
                            {
                                return;
                            }

                            // The row's ShowColor value is used as a key. It names the field
                            // holding the current value, and the same key plus the suffix names
                            // the field holding the default.
                            var _KeywordKey = IdeaList.ShowColor.GetOutValue(item);

                            var _Keyword = item.GetOutValue(_KeywordKey);

                            var _DefaultVaule = item.GetOutValue(_KeywordKey + "_DefaultVaule");

                            // A row whose current value already equals its default needs no
                            // restore and adds no commands.
                            if (_Keyword == _DefaultVaule) { continue; }

                            // Every restored row adds exactly three commands, one update and two
                            // tag inserts, so Count / 3 passed to ExCommand is the number of rows
                            // in the batch.
                            _Commands.Add(UpdateCommand(item));

                            // The first tag command removes the tag named in the editor's
                            // RepeatTag field. The second adds the one stored under the
                            // key-prefixed RepeatTag field. Both use the row's TagID.
                            _Commands.Add(InsertTagCommand(item, (long)item[Tag.TagID], ETagType.Remove, (string)item[SEMSeniorServerBookEditor.RepeatTag]));
                            _Commands.Add(InsertTagCommand(item, (long)item[Tag.TagID], ETagType.Add, (string)item[_KeywordKey + SEMSeniorServerBookEditor.RepeatTag]));


                            // Flushes once the list grows past TaskCount. With TaskCount 10, the
                            // fourth row brings the list to 12 commands; 12 > 10, so 12 commands
                            // for 12 / 3 = 4 rows run and the list is cleared.
                            if (_Commands.Count > AppConfig.TaskCount)
                            {
                                var _Result = BCommandHelper.ExCommand(_Index, _Commands, aProgress, QUWAuptRXw, _Commands.Count / 3);

                                // Only results whose Result is true count as successes.
                                Interlocked.Add(ref _SuccessCountTask, _Result.Result.Count(i => i.Result == true));

                                _Commands.Clear();
                            }
                        }

                        // Whatever is left over is flushed, even when the list is empty.
                        var _Result1 = BCommandHelper.ExCommand(_Index, _Commands, aProgress, QUWAuptRXw, _Commands.Count / 3);

                        Interlocked.Add(ref _SuccessCountTask, _Result1.Result.Count(i => i.Result == true));
                    }
                    catch (Exception ex)
                    {
                        // An exception ends only this chunk; the successes it counted before the
                        // exception are still added below, and other chunks go on.
                        Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(142084), ex);
                    }

                    Interlocked.Add(ref _SuccessCount, _SuccessCountTask);
                }));

                return _SuccessCount;
            }
            catch (Exception ex)
            {
                Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(142084), ex);
                return _SuccessCount;
            }
        }

        #endregion

        #region 粘贴 Paste

        /// <summary>
        /// Dispatches on editType; any value other than Copy or Cut does nothing.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void Paste(long aTargetAcc, Dictionary<long, List<long>> targetPlans, CopyCutPasteType editType, Dictionary<long, List<long>> sourceDic, Progress aProgress)
        {
            switch (editType)
            {
                case CopyCutPasteType.Copy:
                    CopyPlans(aTargetAcc, targetPlans, sourceDic, aProgress);
                    break;
                case CopyCutPasteType.Cut:
                    Cut(aTargetAcc, targetPlans, sourceDic, aProgress);
                    break;
            }
        }

        #region Copy

        /// <summary>
        /// For each source plan key in sourceDic, reads the listed ideas from that key's database
        /// and runs the commands built from them on the target account's database. Chunks of one
        /// plan run in parallel, but plans are handled one after another. The results of the
        /// executed commands are not checked.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static void CopyPlans(long aTargetAcc, Dictionary<long, List<long>> targetPlans, Dictionary<long, List<long>> sourceDic, Progress aProgress)
        {
            try
            {
                var _TargetIndex = DBKeyHelper.GetDBIndex(aTargetAcc);

                foreach (var item in sourceDic.Keys)
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }

                    var _SourceIndex = DBKeyHelper.GetDBIndex(item);

                    var listlist = ListSplitHelper<long>.SplitByCount(sourceDic[item], AppConfig.TaskCount);

                    Parallel.ForEach(listlist, new Action<List<long>>((list1) =>
                    {
                        try
                        {
                            // Limits the read to the current source plan and to this chunk's ids.
                            var newwhere = IdeaList.PlanId == item & IdeaList.IdeaId == list1.ToArray();

                            var _SelectCommand = IdeaList.Select(IdeaColumns.ToArray());
                            _SelectCommand.InnerJoin(SEMSeniorServerBookEditor, new ColumnPair(IdeaList.IdeaId, SEMSeniorServerBookEditor.IdeaId));
                            _SelectCommand.LeftJoin(Tag, new ColumnPair(IdeaList.IdeaId, Tag.MaterialID), new ColumnPair(Tag.Type, (int)ELocalMateriayType.SEMSeniorServerBook));
                            _SelectCommand.WhereBuilder = newwhere;

                            var _DataReader = _SelectCommand.ExecuteDataReader(_SourceIndex);

                            var _CommandsTask = new List<Command>();

                            foreach (var item1 in _DataReader.Read())
                            {
                                // A cancel returns without flushing the commands already queued
                                // for this chunk.
                                if (aProgress != null && aProgress.IsCancel)
                                {
                                    return;
                                }

                                // Receives the target account, source plan, row, target plans and
                                // this chunk's command list; the size check below flushes whatever
                                // that list then holds.
                                BuildIdeaInsertCommands(aTargetAcc, item, item1, targetPlans, _CommandsTask, aProgress);

                                // Batches go to the target database once they exceed
                                // LargeTaskCount, which is a separate limit from the TaskCount
                                // used to size the chunks.
                                if (_CommandsTask.Count > AppConfig.LargeTaskCount)
                                {
                                    BCommandHelper.ExCommandNoProgress(_TargetIndex, _CommandsTask);

                                    _CommandsTask.Clear();
                                }
                            }

                            BCommandHelper.ExCommandNoProgress(_TargetIndex, _CommandsTask);
                        }
                        catch (Exception ex)
                        {
                            // An exception logged here stops only this chunk; the other chunks and
                            // plans go on.
                            Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(120464), ex);
                        }
                    }));
                }
            }
            catch (Exception ex)
            {
                Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(120464), ex);
            }
        }

        #endregion

        #region Cut

        /// <summary>
        /// Copies everything first through CopyPlans. It then revisits each source plan and
        /// decides, per idea, whether to delete it from the source at once, mark it for update, or
        /// delete it along with its tags. The chunk bodies have no try/catch of their own, so an
        /// exception leaves Parallel.ForEach as an AggregateException. The outer catch logs it, and
        /// no later plan group is processed.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static void Cut(long aTargetAcc, Dictionary<long, List<long>> targetPlans, Dictionary<long, List<long>> sourceDic, Progress aProgress)
        {
            try
            {
                var _TargetIndex = DBKeyHelper.GetDBIndex(aTargetAcc);
                CopyPlans(aTargetAcc, targetPlans, sourceDic, aProgress);

                var newSelectColumns = new List<SqlColumn>();
                newSelectColumns.AddRange(IdeaColumns);
                newSelectColumns.AddRange(EditorColumns);
                // Each partition builds its own select command from these columns and sets its
                // WhereBuilder before executing it.


                foreach (var planGroup in sourceDic.Keys)
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }

                    var _SourceIndex = DBKeyHelper.GetDBIndex(planGroup);

                    // These lists are shared by all chunks of one plan group and filled under the
                    // lock on _UpdateId. They are read only after Parallel.ForEach has returned.
                    var _DeleteAddId = new List<long>();
                    var _UpdateId = new List<long>();
                    var _UpdateTags = new List<Parameters>();

                    var listlist = ListSplitHelper<long>.SplitByCount(sourceDic[planGroup], AppConfig.TaskCount);

                    Parallel.ForEach(listlist, new Action<List<long>>((list1) =>
                    {
                        var newwhere = IdeaList.PlanId == planGroup & IdeaList.IdeaId == list1.ToArray();
                        var _SelectCommandTask = CommandFactories2.SemBookCommands.SelectIdeasJoinedWithList(newSelectColumns);
                        _SelectCommandTask.WhereBuilder = newwhere;

                        var _DataReaderTask = _SelectCommandTask.ExecuteDataReader(_SourceIndex);

                        foreach (var item in _DataReaderTask.Read())
                        {
                            if (aProgress != null && aProgress.IsCancel)
                            {
                                return;
                            }

                            var _IdeaID = (long)item[IdeaList.IdeaId];

                            // The keys of targetPlans are passed to GetDBIndex here, and their
                            // indexes are compared with the target account's index.
                            var _TargetPlanAccount = targetPlans.Keys.ToList();

                            // A row whose tag TargetID differs from the target account is deleted
                            // from the source at once, one delete per idea. This happens only when
                            // some key of targetPlans maps to the same database index as
                            // aTargetAcc; otherwise the row is left unchanged.
                            if ((long)item[Tag.TargetID] != aTargetAcc)
                            {
                                if (_TargetPlanAccount.Any(x => DBKeyHelper.GetDBIndex(x) == _TargetIndex))
                                {
                                    var _DeleteCommand = IdeaList.Delete(IdeaList.PlanId == (long)item[IdeaList.PlanId] & IdeaList.IdeaId == _IdeaID);
                                    BCommandHelper.ExCommand(_SourceIndex, _DeleteCommand);

                                    UpdateTargetId(aTargetAcc, new List<long>() { _IdeaID });
                                }
                            }
                            else
                            {
                                // The lock guards both lists, because List<long>.Add called from
                                // parallel chunks is not synchronized.
                                lock (_UpdateId)
                                {
                                    // EditorTag 0 marks the idea for update only, and 1 marks it
                                    // for deletion only. Any other value, for example 2, puts it
                                    // in both lists, so the idea is updated and then deleted
                                    // below.
                                    if ((int)item[SEMSeniorServerBookEditor.EditorTag] == 0)
                                    {
                                        _UpdateId.Add(_IdeaID);
                                    }
                                    else if ((int)item[SEMSeniorServerBookEditor.EditorTag] == 1)
                                    {
                                        _DeleteAddId.Add(_IdeaID);
                                    }
                                    else
                                    {
                                        _DeleteAddId.Add(_IdeaID);
                                        _UpdateId.Add(_IdeaID);
                                    }
                                }
                            }
                        }
                    }));

                    #region 处理

                    // Runs on the source database after all chunks of this plan group have
                    // finished, and only against the collected ids.
                    if (_UpdateId.Count > 0)
                    {
                        var _UpdateCommand = SEMSeniorServerBookEditor.Update(SEMSeniorServerBookEditor.EditorTag == 3);
                        _UpdateCommand.WhereBuilder = SEMSeniorServerBookEditor.IdeaId == _UpdateId.ToArray();
                        _UpdateCommand.ExecuteNonQuery(_SourceIndex);

                        var insertCommand = Tag.Insert(_UpdateTags.ToArray());
                        insertCommand.ExecuteNonQuery(_SourceIndex);
                    }

                    if (_DeleteAddId.Count > 0)
                    {
                        // Removal takes three steps on the same id list: the ideas, their tags of
                        // this material type, and the idea list rows.
                        CommandFactories2.SemBookCommands.DeleteIdeasByIds(_SourceIndex, _DeleteAddId);

                        BTag.DeleteTag(_SourceIndex, _DeleteAddId, ELocalMateriayType.SEMSeniorServerBook, true, null);

                        BSEMIdeaList.Delete(_SourceIndex, _DeleteAddId);
                    }

                    #endregion  
                }
            }
            catch (Exception ex)
            {
                Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(120464), ex);
            }
        }

        #endregion

        #endregion

        #region 删除 Delete


        #endregion

        #region 添加 Add


        #endregion
    }
}
