/*
 * Restores, copies, cuts and batch-edits SEM tag abstract idea records held in per-account
 * databases. Each entry point turns an account id into a database index with
 * DBKeyHelper.GetDBIndex, splits the id list into chunks of AppConfig.TaskCount and runs the
 * chunks through Parallel.ForEach. Per-row helpers either add commands to a list or fill a
 * ParameterArray, and BCommandHelper.ExCommand runs the built commands against a database index.
 * All seven methods check the optional Progress for cancellation and catch exceptions, logging
 * them through AppLogger instead of rethrowing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Prilarix.Data.V3.Huichuan;
using Prilarix.Common;
using Prilarix.Data.V3;
using System.Collections.Concurrent;
using Prilarix.ExControl;
using Prilarix.ExControl.Controls.ExWordEdit;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Bll;
using Prilarix.HuiChuan.Valid;
using Diagnostics;
using Object = System.Object;

namespace Prilarix.HuiChuan.Bll
{
    using HuiChuan = Prilarix.Data.V3.HuiChuan;

    public partial class BSEMTagAbstract
    {
        #region 复制 剪切黏贴



        #region 恢复数据还原删除
        /// <summary>
        /// Restores the given idea ids for one account and returns the summed affected-row count of
        /// the updates. A cancel seen before any work returns 0, and an exception returns whatever
        /// had been counted when it was thrown.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static int RestoreSEMTagAbstract(long acc, List<long> list, Progress aProgress = null)
        {
            var mSuccessCount = 0; //使用计数来判断是否添加成功
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                    return mSuccessCount;

                var index = DBKeyHelper.GetDBIndex(acc);

                //构造异步处理
                Parallel.ForEach(ListSplitHelper<Int64>.SplitByCount(list, AppConfig.TaskCount), p =>
                {
                    // Within a chunk the delete runs before the update. Different chunks run
                    // concurrently, so there is no fixed order between chunks.
                    DeleteSEMIdeaAndTag(acc, index, p);
                    // The update sets Idea.Invalid to the NotUpload local state for the chunk's
                    // ids, and ExecuteNonQuery's affected-row count is added to the running total.
                    mSuccessCount += DBUndo.CommandExecute.ExecuteNonQuery(HuiChuan.SEMTagAbstractEditor.Update(
                                            HuiChuan.Idea.Invalid == (uint)ELocalState.NotUpload
                                            ) + HuiChuan.SEMTagAbstractEditor.IdeaId == p);
                });

                return mSuccessCount;
            }
            catch (Exception ex)
            {
                // An exception thrown inside the parallel body reaches this catch as an
                // AggregateException once Parallel.ForEach has stopped.
                AppLogger.Logger.Error("还原禅思创意记录时错误。", ex);
                return mSuccessCount;
            }

        }
        #endregion
        #region 粘贴截切


        /// <summary>
        /// Copies ideas from several source accounts into the target account. sourceDic maps each
        /// source account id to its idea ids, and targetPlans is passed unchanged to
        /// PasteIdeaFromReader for every row. Accounts are handled one after another and the chunks
        /// of one account in parallel. This method checks cancellation only before each account, so
        /// an account that has started runs all its chunks, though Progress is also handed on to
        /// the row helper and to ExCommand.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static void CopyPlans(long aTargetAcc, Dictionary<long, List<long>> targetPlans,
            Dictionary<long, List<long>> sourceDic, Progress _Progress)
        {
            try
            {
                var targetIndex = DBKeyHelper.GetDBIndex(aTargetAcc);
                foreach (var sourceAcc in sourceDic.Keys)
                {
                    if (_Progress != null && _Progress.IsCancel)
                        return;
                    var sourceIndex = DBKeyHelper.GetDBIndex(sourceAcc);
                    //构造异步处理
                    Parallel.ForEach(ListSplitHelper<Int64>.SplitByCount(sourceDic[sourceAcc], AppConfig.TaskCount), p =>
                    {
                        // Rows are read from the source account's database, selected by
                        // SEMTagAbstractEditor.IdeaId matching the chunk's ids.
                        using (var reader = DBUndo.Provider.ExecuteReader(sourceIndex, BSEMTagAbstractEditor.SelectCommand(HuiChuan.SEMTagAbstractEditor.IdeaId, p)))
                        {
                            // The command list is local to the lambda, so parallel chunks never
                            // share one List, which is not thread-safe.
                            var commands = new List<Command>();
                            while (reader.Read())
                            {
                                PasteIdeaFromReader(aTargetAcc, reader, targetPlans, commands, _Progress);
                            };
                            // The whole chunk's commands run on the target index in one call once
                            // the reader is exhausted. The reader stays open during the call
                            // because it is still inside the using block.
                            BCommandHelper.ExCommand(targetIndex, commands, _Progress);
                        }
                    });
                }
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("粘贴创意报告时错误。", ex);
            }
        }


        /// <summary>
        /// Cut counterpart of CopyPlans. It reads the same per-chunk source rows and hands each one
        /// to CutPaste_AddOneTag. After every chunk of an account has finished, it changes that
        /// account's source database: it marks the ids in _UpdateId and inserts the rows in
        /// _UpdateTags, then deletes the ids in _DeleteAddId from the editor, tag and idea list
        /// tables.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static void CutPlans(long aTargetAcc, Dictionary<long, List<long>> targetPlans,
           Dictionary<long, List<long>> sourceDic, Progress _Progress)
        {
            try
            {
                var targetIndex = DBKeyHelper.GetDBIndex(aTargetAcc);
                // The column list holds IdeaColumns followed by EditorColumns and is given to
                // GetJoinSelectCommand.
                var coList = new List<SqlColumn>();
                coList.AddRange(IdeaColumns);
                coList.AddRange(EditorColumns);
                var _SelectCommand = BSEMTagAbstractEditor.GetJoinSelectCommand(coList);
                foreach (var sourceAcc in sourceDic.Keys)
                {
                    if (_Progress != null && _Progress.IsCancel)
                        return;
                    var sourceIndex = DBKeyHelper.GetDBIndex(sourceAcc);
                    //构造异步处理
                    var _DeleteAddId = new List<long>();
                    // These lists are created again for each source account, so the update and
                    // delete steps below act only on that account's ids.
                    var _UpdateId = new List<long>();
                    var _UpdateTags = new List<Parameters>();
                    Parallel.ForEach(ListSplitHelper<Int64>.SplitByCount(sourceDic[sourceAcc], AppConfig.TaskCount), MIds =>
                    {
                        using (var reader = DBUndo.Provider.ExecuteReader(sourceIndex, BSEMTagAbstractEditor.SelectCommand(HuiChuan.SEMTagAbstractEditor.IdeaId, MIds)))
                        {
                            var commands = new List<Command>();
                            while (reader.Read())
                            {
                                CutPaste_AddOneTag(aTargetAcc, reader, targetPlans, commands, _Progress);
                            };
                        }
                    });
                    // The source-side steps run only after Parallel.ForEach has returned for this
                    // account. An empty list skips its step completely.
                    if (_UpdateId.Count > 0)
                    {
                        // EditorTag is set to 3 on the SEMTagAbstractEditor rows whose IdeaId is
                        // in _UpdateId, and the command runs on the source index, not the target.
                        var cmIdea = HuiChuan.SEMTagAbstractEditor.Update(HuiChuan.SEMTagAbstractEditor.EditorTag == (Int16)3);
                        cmIdea.WhereBuilder = HuiChuan.SEMTagAbstractEditor.IdeaId == _UpdateId.ToArray();
                        cmIdea.ExecuteNonQuery(sourceIndex);

                        // All collected tag rows go in with one Insert on the source index. It
                        // runs only when _UpdateId has entries, whatever _UpdateTags holds.
                        HuiChuan.Tag.Insert(_UpdateTags.ToArray()).ExecuteNonQuery(sourceIndex);
                    }
                    if (_DeleteAddId.Count > 0)
                    {
                        // Removal takes three calls with the same ids: editor rows, then tags of
                        // type SEMTagAbstract, then idea list entries, all on the source index.
                        BSEMTagAbstractEditor.Delete(sourceIndex, _DeleteAddId);
                        BTag.DeleteTag(sourceIndex, _DeleteAddId, ELocalMateriayType.SEMTagAbstract, true);
                        BSEMIdeaList.Delete(sourceIndex, _DeleteAddId);
                    }
                };
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("粘贴创意报告时错误。", ex);
            }
        }


        #endregion
        #endregion
        #region 关键词报告词库管理  添加 编辑 删除 替换 插入
        //字词文本替换
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void WordEditCommon(Progress aProgress, long acc, List<long> Ids, Object aEditMode)
        {
            // Applies a common word edit to the given idea rows of one account. aEditMode must be
            // a WordCommonEditModel. Otherwise the as cast gives null, the Columns access below
            // throws NullReferenceException, and the catch logs it without editing anything.
            try
            {
                var _WordCommonEditModel = aEditMode as WordCommonEditModel;

                if (aProgress != null && aProgress.IsCancel)
                    return;

                // MergeColumns gets the model's columns, but its return value is discarded here.
                // The select below reads Columns instead.
                MergeColumns(_WordCommonEditModel.Columns);
                var Index = DBKeyHelper.GetDBIndex(acc);
                var sList = ListSplitHelper<Int64>.SplitByCount(Ids, AppConfig.TaskCount);
                // Collects the parent ids of changed rows from every chunk. A ConcurrentBag is
                // used because the parallel bodies add to it at the same time.
                var ParentIds = new ConcurrentBag<long>();
                // At most four chunks run at once, each with its own reader and command list.
                Parallel.ForEach(sList, new ParallelOptions { MaxDegreeOfParallelism = 4 }, p =>
                {
                    if (aProgress != null && aProgress.IsCancel)
                        return;
                    var cm = Table.Select(Columns);
                    cm.WhereBuilder = HuiChuan.Idea.Id == p.ToArray();
                    using (var reader = Provider.ExecuteReader(Index, cm))
                    {
                        var _Commands = new List<Command>();
                        while (reader.Read())
                        {
                            // A cancel seen inside the loop returns from this chunk's lambda only
                            // and skips the final flush. Commands queued since the last flush are
                            // then never run, while batches already flushed stay applied. Other
                            // chunks stop at their own next check.
                            if (aProgress != null && aProgress.IsCancel)
                                return;
                            var parms = new ParameterArray();
                            // A direct cast of a DBNull LocalStatus to string throws
                            // InvalidCastException, which ends the loop and is logged by the outer
                            // catch.
                            var localStatus = (string)reader[HuiChuan.Idea.LocalStatus];
                            // ApplyCommonEdit fills parms with the new column values. A false
                            // result gets no command, so the row is left untouched.
                            var mBool = ApplyCommonEdit(acc, localStatus, reader, _WordCommonEditModel, ref parms);
                            if (mBool)
                            {
                                ParentIds.Add(Convert.ToInt64(reader[HuiChuan.Idea.ParentId]));
                                var cmd = Table.Update(parms);
                                // Each update is limited to the single row it was built from,
                                // matched by Idea.Id.
                                cmd.WhereBuilder = HuiChuan.Idea.Id == (long)reader[HuiChuan.Idea.Id];
                                _Commands.Add(cmd);
                            }
                            if (aProgress != null && aProgress.IsCancel)
                                return;
                            // The list is flushed once it grows past LargeTaskCount, which bounds
                            // the memory each chunk uses. If LargeTaskCount were 500, the flush
                            // would fire as the 501st command is added, and the last argument
                            // would be 501 / 3 = 167 by integer division.
                            if (_Commands.Count > AppConfig.LargeTaskCount)
                            {
                                BCommandHelper.ExCommand(Index, _Commands, aProgress, "SEM禅思-批量编辑", _Commands.Count / 3);
                                _Commands.Clear();
                            }
                        }
                        // Runs the commands left over after the last batch flush, and is called
                        // even when the list is empty.
                        BCommandHelper.ExCommand(Index, _Commands, aProgress, "SEM禅思-批量编辑", _Commands.Count / 3);
                        _Commands.Clear();
                    }
                });
            }
            catch (Exception ex)
            {
                // Exceptions from any chunk arrive here wrapped in AggregateException and are only
                // logged.
                AppLogger.Logger.Error("SEM禅思-批量编辑-错误。", ex);
            }
        }

        //字词文本删除
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void WordEditDelete(Progress aProgress, long acc, List<long> Ids, Object aEditMode)
        {
            // Same read, edit and flush pipeline as WordEditCommon, but for a WordDeleteEditModel.
            // ApplyDeleteEdit takes no account id, and no parent ids are recorded for changed
            // rows. A model of another type fails at the Columns access and is logged.
            try
            {
                var _WordDeleteEditModel = aEditMode as WordDeleteEditModel;

                if (aProgress != null && aProgress.IsCancel)
                    return;
                MergeColumns(_WordDeleteEditModel.Columns);

                var Index = DBKeyHelper.GetDBIndex(acc);
                var sList = ListSplitHelper<Int64>.SplitByCount(Ids, AppConfig.TaskCount);
                var ParentIds = new ConcurrentBag<long>();
                Parallel.ForEach(sList, new ParallelOptions { MaxDegreeOfParallelism = 4 }, p =>
                {
                    if (aProgress != null && aProgress.IsCancel)
                        return;
                    var cm = Table.Select(Columns);
                    cm.WhereBuilder = HuiChuan.Idea.Id == p.ToArray();
                    using (var reader = Provider.ExecuteReader(Index, cm))
                    {
                        var _Commands = new List<Command>();
                        while (reader.Read())
                        {
                            if (aProgress != null && aProgress.IsCancel)
                                return;
                            var parms = new ParameterArray();
                            var localStatus = (string)reader[HuiChuan.Idea.LocalStatus];
                            // A row gets an update command only when ApplyDeleteEdit reports a
                            // change to parms.
                            var mBool = ApplyDeleteEdit(localStatus, reader, _WordDeleteEditModel, ref parms);
                            if (mBool)
                            {

                                var cmd = Table.Update(parms);
                                cmd.WhereBuilder = HuiChuan.Idea.Id == (long)reader[HuiChuan.Idea.Id];
                                _Commands.Add(cmd);
                            }
                            if (aProgress != null && aProgress.IsCancel)
                                return;
                            if (_Commands.Count > AppConfig.LargeTaskCount)
                            {
                                BCommandHelper.ExCommand(Index, _Commands, aProgress, "SEM禅思-批量编辑", _Commands.Count / 3);
                                _Commands.Clear();
                            }
                        }
                        // Unlike the in-loop flush, the final flush passes a different label and
                        // no count argument.
                        BCommandHelper.ExCommand(Index, _Commands, aProgress, "");
                        _Commands.Clear();
                    }
                });
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("SEM禅思-批量编辑-删除-错误。", ex);
            }
        }
        //字词文本查找替换
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void WordEditReplace(Progress aProgress, long acc, List<long> Ids, Object aEditMode)
        {
            // Find-and-replace variant of the word edit pipeline for a WordReplaceEditModel. The
            // row-level work is done by the WordEditReplace overload that takes the compiled
            // regex.
            try
            {
                var _WordReplaceEditModel = aEditMode as WordReplaceEditModel;

                if (aProgress != null && aProgress.IsCancel)
                    return;
                MergeColumns(_WordReplaceEditModel.Columns);
                // The regex is built once from FindString and ROpt before the parallel loop and
                // shared by all chunks. Regex instances are safe to use from several threads for
                // matching.
                var _Regex = WordEditHelper.GetWordEditRegex(_WordReplaceEditModel.FindString, _WordReplaceEditModel.ROpt);
                var Index = DBKeyHelper.GetDBIndex(acc);
                var sList = ListSplitHelper<Int64>.SplitByCount(Ids, AppConfig.TaskCount);
                var ParentIds = new ConcurrentBag<long>();
                Parallel.ForEach(sList, new ParallelOptions { MaxDegreeOfParallelism = 4 }, p =>
                {
                    if (aProgress != null && aProgress.IsCancel)
                        return;
                    var cm = Table.Select(Columns);
                    cm.WhereBuilder = HuiChuan.Idea.Id == p.ToArray();
                    using (var reader = Provider.ExecuteReader(Index, cm))
                    {
                        var _Commands = new List<Command>();
                        while (reader.Read())
                        {
                            if (aProgress != null && aProgress.IsCancel)
                                return;
                            var parms = new ParameterArray();
                            var localStatus = (string)reader[HuiChuan.Idea.LocalStatus];
                            // Calls the row-level overload, which applies _Regex to the row's text
                            // columns and reports whether parms was filled with replacements.
                            var mBool = WordEditReplace(_Regex, acc, localStatus, reader, _WordReplaceEditModel, ref parms);
                            if (mBool)
                            {
                                ParentIds.Add(Convert.ToInt64(reader[HuiChuan.Idea.ParentId]));
                                var cmd = Table.Update(parms);
                                cmd.WhereBuilder = HuiChuan.Idea.Id == (long)reader[HuiChuan.Idea.Id];
                                _Commands.Add(cmd);
                            }
                            if (aProgress != null && aProgress.IsCancel)
                                return;
                            if (_Commands.Count > AppConfig.LargeTaskCount)
                            {
                                BCommandHelper.ExCommand(Index, _Commands, aProgress, "SEM禅思-批量编辑", _Commands.Count / 3);
                                _Commands.Clear();
                            }
                        }
                        BCommandHelper.ExCommand(Index, _Commands, aProgress, "SEM禅思-批量编辑", _Commands.Count / 3);
                        _Commands.Clear();
                    }
                });
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("SEM禅思-批量编辑-替换-错误。", ex);
            }
        }
        //字词文本插入
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void WordEditInsert(Progress aProgress, long acc, List<long> Ids, Object aEditMode)
        {
            // Insertion variant of the word edit pipeline for a WordInsertEditModel. Each row goes
            // to the WordEditInsert overload that takes the account id, and the parent ids of
            // changed rows are collected as in WordEditCommon.
            try
            {
                var _WordInsertEditModel = aEditMode as WordInsertEditModel;

                if (aProgress != null && aProgress.IsCancel)
                    return;
                MergeColumns(_WordInsertEditModel.Columns);
                var Index = DBKeyHelper.GetDBIndex(acc);
                var sList = ListSplitHelper<Int64>.SplitByCount(Ids, AppConfig.TaskCount);

                var ParentIds = new ConcurrentBag<long>();
                Parallel.ForEach(sList, new ParallelOptions { MaxDegreeOfParallelism = 4 }, p =>
                {
                    if (aProgress != null && aProgress.IsCancel)
                        return;
                    var cm = Table.Select(Columns);
                    cm.WhereBuilder = HuiChuan.Idea.Id == p.ToArray();
                    using (var reader = Provider.ExecuteReader(Index, cm))
                    {
                        var _Commands = new List<Command>();
                        while (reader.Read())
                        {
                            if (aProgress != null && aProgress.IsCancel)
                                return;
                            var parms = new ParameterArray();
                            var localStatus = (string)reader[HuiChuan.Idea.LocalStatus];
                            // A true result means parms holds the inserted text values for this
                            // row.
                            var mBool = WordEditInsert(acc, localStatus, reader, _WordInsertEditModel, ref parms);
                            if (mBool)
                            {
                                ParentIds.Add(Convert.ToInt64(reader[HuiChuan.Idea.ParentId]));
                                var cmd = Table.Update(parms);
                                cmd.WhereBuilder = HuiChuan.Idea.Id == (long)reader[HuiChuan.Idea.Id];
                                _Commands.Add(cmd);
                            }
                            if (aProgress != null && aProgress.IsCancel)
                                return;
                            if (_Commands.Count > AppConfig.LargeTaskCount)
                            {
                                BCommandHelper.ExCommand(Index, _Commands, aProgress, "SEM禅思-批量编辑", _Commands.Count / 3);
                                _Commands.Clear();
                            }

                        }
                        BCommandHelper.ExCommand(Index, _Commands, aProgress, "SEM禅思-批量编辑", _Commands.Count / 3);
                        _Commands.Clear();
                    }
                });
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("SEM禅思-批量编辑-插入-错误。", ex);
            }
        }
        //url url1 url2 网址替换
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void UrlEdit(Progress aProgress, long acc, List<long> Ids, URLEditModel aModel)
        {
            // URL replacement over the idea rows. The model is typed, so there is no cast, but a
            // null aModel throws at the Columns access and is logged.
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                    return;

                // Unlike the word edits, the select uses the column list returned by MergeColumns.
                var _Columns = MergeColumns(aModel.Columns);
                var Index = DBKeyHelper.GetDBIndex(acc);
                var sList = ListSplitHelper<Int64>.SplitByCount(Ids, AppConfig.TaskCount);

                var ParentIds = new ConcurrentBag<long>();
                Parallel.ForEach(sList, new ParallelOptions { MaxDegreeOfParallelism = 4 }, p =>
                {
                    if (aProgress != null && aProgress.IsCancel)
                        return;
                    var cm = Table.Select(_Columns);
                    cm.WhereBuilder = HuiChuan.Idea.Id == p.ToArray();
                    using (var reader = Provider.ExecuteReader(Index, cm))
                    {
                        var _Commands = new List<Command>();
                        while (reader.Read())
                        {
                            if (aProgress != null && aProgress.IsCancel)
                                return;
                            var parms = new ParameterArray();
                            var localStatus = (string)reader[HuiChuan.Idea.LocalStatus];
                            // Calls the row-level UrlEdit overload. Parent ids of changed rows are
                            // not recorded here.
                            var mBool = UrlEdit(acc, localStatus, reader, aModel, ref parms);
                            if (mBool)
                            {
                                var cmd = Table.Update(parms);
                                cmd.WhereBuilder = HuiChuan.Idea.Id == (long)reader[HuiChuan.Idea.Id];
                                _Commands.Add(cmd);
                            }
                            if (aProgress != null && aProgress.IsCancel)
                                return;
                            if (_Commands.Count > AppConfig.LargeTaskCount)
                            {
                                BCommandHelper.ExCommand(Index, _Commands, aProgress, "SEM禅思-批量编辑", _Commands.Count / 3);
                                _Commands.Clear();
                            }
                        }
                        // Final flush for the commands remaining after the last batch. As in the
                        // other edits, a mid-chunk cancel returns before reaching it.
                        BCommandHelper.ExCommand(Index, _Commands, aProgress, "SEM禅思-批量编辑", _Commands.Count / 3);
                        _Commands.Clear();
                    }
                });
            }
            catch (Exception ex)
            {
                // Errors from any chunk, or from the model access before the loop, end here and
                // are only logged.
                AppLogger.Logger.Error("SEM禅思-批量编辑-网址修改-错误。", ex);
            }
        }


        #endregion
    }
}
