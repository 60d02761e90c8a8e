/*
 * Reads, copies, deletes and edits rows of the HuiChuan SEMSenitorLabeltext tables, keyed by
 * IdeaId, for one account at a time. Each method first maps the account id to a database index
 * with DBKeyHelper.GetDBIndex and builds Command objects against the table definitions. The bulk
 * methods split their id list into chunks of AppConfig.TaskCount and process the chunks with
 * Parallel.ForEach. Each chunk gathers its own command list and passes it to
 * BCommandHelper.ExCommand as one batch. A shared Progress object is checked for cancellation at
 * entry and at fixed points inside the loops. Failures are logged through AppLogger with a
 * distinct tag per site, and the method returns a partial count, partial text or nothing instead
 * of throwing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Prilarix.Common;
using System.Collections.Concurrent;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Prilarix.ExControl;
using Prilarix.ExControl.Controls.ExWordEdit;
using QuaveNor;
using Prilarix.Data.V3.Huichuan;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Model;
using Prilarix.Data;
using Diagnostics;
using SemIdeaSync;

namespace Prilarix.HuiChuan.Bll
{
    using Prilarix.Data.V3;

    public partial class BSEMSenitorLabeltext
    {








        /// <summary>
        /// Message attached to each one-step progress report made by DeleteSEMSenitorLabeltext and
        /// DeleteReAddSEMSenitorLabeltext.
        /// </summary>
        private static string DeleteTaskName;

        private static string SecondaryTaskName;






        #region 新建创意

        #endregion


        #region 获取单条
        /// <summary>
        /// 根据列名获取某列的值
        /// </summary>
        public static object GetSEMSenitorLabeltext(int plat, long accId, long SEMSenitorLabeltextId, SqlColumn column)
        {
            // An account id of zero gives null before any index lookup, the same result a NULL
            // column value gives below.
            if (accId == 0)
                return null;

            // The account id alone chooses the database the query runs against; each method here
            // resolves its index the same way.
            DBIndex _Index = DBKeyHelper.GetDBIndex(accId);
            // Only the requested column is selected, filtered on IdeaId equal to the given id, so
            // the scalar is that column of the matching row.
            Command cmd = HuiChuan.SEMSenitorLabeltext.Select(column);
            cmd.WhereBuilder = HuiChuan.SEMSenitorLabeltext.IdeaId == SEMSenitorLabeltextId;
            object value = cmd.ExecuteScalar(_Index);
            // DBNull is mapped to null so callers test a single value for absence.
            if (value == DBNull.Value)
                return null;

            return value;
        }

        /// <summary>
        /// 根据账户ID和物料ID获取物料
        /// </summary>
        public static DataReaderItem? GetSelectedItem(long aAccId, long aId)
        {
            // Unlike GetSEMSenitorLabeltext there is no zero-account guard; the id goes straight
            // to the index lookup.
            DBIndex _Index = DBKeyHelper.GetDBIndex(aAccId);
            // Selects every column of the editor table for rows whose IdeaId equals aId.
            Command cmd = HuiChuan.SEMSenitorLabeltextEditor.Select();
            cmd.WhereBuilder = HuiChuan.SEMSenitorLabeltextEditor.IdeaId == aId;
            // A null reader result and an empty sequence both end in null, so the caller gets the
            // first matching row or null; if several rows share the IdeaId only the first is
            // returned.
            var result = cmd.ExecuteDataReader(_Index).Read();
            if (result != null)
            {
                var items = result.ToList();
                if (items.Count > 0)
                    return items.First();
            }
            return null;
        }
        #endregion

        #region 复制
        /// <summary>
        /// Builds tab-separated text for the given ids, one line per row read: a line break, the
        /// account name, a tab, then each mCopyColumn value followed by a tab. Example with two
        /// copy columns holding x and y: the row adds a newline then "Name\tx\ty\t", so the text
        /// starts with a line break and every row ends in a tab.
        /// </summary>
        public static StringBuilder Copy(long acc, List<long> list, Progress aProgress)
        {
            StringBuilder CopyText = new StringBuilder();
            try
            {
                // Cancellation before any work returns the empty builder, but cancellation inside
                // the row loop returns null, so callers must handle both.
                if (aProgress != null && aProgress.IsCancel == true)
                    return CopyText;
                DBIndex _Index = DBKeyHelper.GetDBIndex(acc);
                // All ids go into one query with no chunking, unlike the delete and edit methods,
                // and only the copy columns are fetched.
                Command cmd = HuiChuan.SEMSenitorLabeltextEditor.Select(mCopyColumn.ToArray());
                cmd.WhereBuilder = HuiChuan.SEMSenitorLabeltextEditor.IdeaId == list.ToArray();
                DataReader _DataReader = cmd.ExecuteDataReader(_Index);
                // The account name is found once by ADefaultID; when no account matches it is
                // null, Append(null) adds nothing, and each row then starts with a bare tab.
                string _AccStr = AppConfig.AccountList.Find(aItem => aItem.ADefaultID == acc)?.AName;
                foreach (var item in _DataReader.Read())
                {
                    if (aProgress != null && aProgress.IsCancel == true)
                        return null;
                    // One progress step is reported per row, before that row's text is added.
                    BCommandHelper.ReportProgress(aProgress, 1, ProgressMessage);
                    CopyText.AppendLine();
                    CopyText.Append(_AccStr);
                    CopyText.Append("\t");
                    foreach (var item1 in mCopyColumn)
                    {
                        // Values are written in mCopyColumn order, the same order used for the
                        // select, so every line follows one column layout.
                        CopyText.Append(FormatColumnValue(item1, item));
                        CopyText.Append("\t");
                    }
                }
                return CopyText;
            }
            catch (Exception _E)
            {
                // Any failure is logged and the text built so far is returned, so the caller can
                // receive a partial copy with no error.
                AppLogger.Logger.Error("Prilarix.HuiChuan.Bll.BSEMSenitorLabeltext_0002", _E);
                return CopyText;
            }
        }

        /// <summary>
        /// The lower-cased column name is compared with StringResources message 25744. On a match
        /// the raw value goes through CommonTypeManager.GetPauseDesc; otherwise its ToString is
        /// used. Only the column name is lower-cased, so a match needs the looked-up message to be
        /// lower case already.
        /// </summary>
        private static string FormatColumnValue(SqlColumn aColumn, DataReaderItem item)
        {
            if (aColumn.Name.ToLower() == StringResources.StringLookup.GetMessage(25744))
            {
                return CommonTypeManager.GetPauseDesc(item[aColumn.Name]);
            }
            return item[aColumn.Name].ToString();
        }
        #endregion

        #region 删除
        /// <summary>
        /// Returns the number of rows read and queued, not the number of writes that succeeded. Ids
        /// are split into chunks that run in parallel. Each chunk reads its rows, sorts each one
        /// into an update batch or a physical-delete batch, and then runs both batches.
        /// </summary>
        public static int DeleteSEMSenitorLabeltext(long acc, List<long> list, Progress aProgress = null)
        {
            int _Count = 0;
            try
            {
                // Cancellation is tested only here in this method, before any chunk starts.
                if (aProgress != null && aProgress.IsCancel == true)
                    return _Count;
                DBIndex _Index = DBKeyHelper.GetDBIndex(acc);

                // EditorTag and LocalStatus drive the choice below and IdeaId keys both commands;
                // RepeatTag and EditorColumns are loaded with them.
                List<SqlColumn> _NeedColumn = new List<SqlColumn>() { HuiChuan.SEMSenitorLabeltextEditor.EditorTag, HuiChuan.SEMSenitorLabeltextEditor.IdeaId, HuiChuan.SEMSenitorLabeltextEditor.LocalStatus, HuiChuan.SEMSenitorLabeltextEditor.RepeatTag };

                _NeedColumn.AddRange(EditorColumns);

                // Chunking limits how many ids go into each filter and each command batch.
                List<List<long>> splitLists = ListSplitHelper<long>.SplitByCount(list, AppConfig.TaskCount);
                Parallel.ForEach(splitLists, aList =>
                {
                    // An empty chunk does nothing.
                    if (aList.Count < 1)
                        return;

                    Command _Command = HuiChuan.SEMSenitorLabeltextEditor.Select(_NeedColumn.ToArray());
                    _Command.WhereBuilder = HuiChuan.SEMSenitorLabeltextEditor.IdeaId == aList.ToArray();
                    if (_Command == null)
                        return;

                    DataReader DR = _Command.ExecuteDataReader(_Index);
                    if (DR == null)
                        return;

                    List<Command> _NeedDeleteList = new List<Command>();
                    List<Command> _NeedRemoveList = new List<Command>();

                    foreach (var aItem in DR.Read())
                    {
                        long _IdeaId = (long)aItem[HuiChuan.SEMSenitorLabeltextEditor.IdeaId];
                        string _LocalStatus = (string)aItem[HuiChuan.SEMSenitorLabeltextEditor.LocalStatus];
                        // EditorTag is read as text and parsed into ETagType; a value Enum.Parse
                        // cannot map throws, which fails the parallel loop and reaches the outer
                        // catch.
                        ETagType _EditorTag = (ETagType)Enum.Parse(typeof(ETagType), aItem[HuiChuan.SEMSenitorLabeltextEditor.EditorTag].ToString());

                        #region 非新建非移动到  变成 删除
                        // Only a row tagged ADD whose LocalStatus lacks MoveSuffix is deleted
                        // outright; every other row gets an IdeaListEditor update of
                        // EditorColumns, keyed by the same IdeaId. Example: ADD with a plain
                        // status is deleted, while ADD ending in MoveSuffix, or any other tag, is
                        // updated.
                        if (_EditorTag != ETagType.ADD || _LocalStatus.EndsWith(TemplateTypeHelper.MoveSuffix))
                        {
                            Command _ChangeIdeaEditor = HuiChuan.IdeaListEditor.Update(EditorColumns.ToArray());
                            _ChangeIdeaEditor.WhereBuilder = HuiChuan.IdeaListEditor.IdeaId == _IdeaId;
                            _NeedDeleteList.Add(_ChangeIdeaEditor);
                        }
                        #endregion
                        #region 物理删除
                        else
                        {
                            // The physical delete removes the editor-table row with this IdeaId.
                            Command _DeleteLabeltextCommand = HuiChuan.SEMSenitorLabeltextEditor.Delete();

                            _DeleteLabeltextCommand.WhereBuilder = HuiChuan.SEMSenitorLabeltextEditor.IdeaId == _IdeaId;

                            _NeedRemoveList.Add(_DeleteLabeltextCommand);
                        }
                        #endregion
                        // The count rises for each row read, whichever branch it took, and the
                        // counter is shared by all parallel chunks.
                        _Count++;
                        BCommandHelper.ReportProgress(aProgress, 1, DeleteTaskName);
                    }
                    // Within a chunk the updates run before the deletes; a failure in either batch
                    // is logged here, does not stop other chunks, and leaves that chunk's rows
                    // counted.
                    try
                    {
                        BCommandHelper.ExCommand(_Index, _NeedDeleteList, null);
                        BCommandHelper.ExCommand(_Index, _NeedRemoveList, null);
                    }
                    catch (Exception _E)
                    {
                        AppLogger.Logger.Error("Prilarix.HuiChuan.Bll.BSEMSenitorLabeltext_0003", _E);
                    }
                });

                return _Count;
            }
            catch (Exception _E)
            {
                // Reached by failures outside the batch catch, such as a failed read or tag parse,
                // which Parallel.ForEach rethrows inside an AggregateException; the count reached
                // so far is returned.
                AppLogger.Logger.Error("Prilarix.HuiChuan.Bll.BSEMSenitorLabeltext_0004", _E);
                return _Count;
            }
        }

        /// <summary>
        /// 删除重建专用方法
        /// </summary>
        public static int DeleteReAddSEMSenitorLabeltext(long acc, List<long> list, Progress aProgress)
        {
            int _SuccessCount = 0;
            try
            {
                if (aProgress != null && aProgress.IsCancel == true)
                    return _SuccessCount;
                // Unlike DeleteSEMSenitorLabeltext, every row found gets the IdeaListEditor update
                // and none is physically deleted, whatever its tag or status.
                var _ListCount = ListSplitHelper<long>.SplitByCount(list, AppConfig.TaskCount);
                DBIndex _Index = DBKeyHelper.GetDBIndex(acc);

                // BaseColumns and EditorColumns are both read, though only IdeaId is used from
                // each row.
                List<SqlColumn> _NeedColumns = new List<SqlColumn>();
                _NeedColumns.AddRange(BaseColumns);
                _NeedColumns.AddRange(EditorColumns);

                Parallel.ForEach(_ListCount, aList =>
                {
                    if (aList.Count < 1)
                        return;

                    Command _Command = HuiChuan.SEMSenitorLabeltextEditor.Select(_NeedColumns.ToArray());
                    _Command.WhereBuilder = HuiChuan.SEMSenitorLabeltextEditor.IdeaId == aList.ToArray();
                    if (_Command == null)
                        return;
                    DataReader DR = _Command.ExecuteDataReader(_Index);
                    if (DR == null)
                        return;

                    List<Command> _NeedDeleteList = new List<Command>();

                    foreach (var aItem in DR.Read())
                    {
                        long _IdeaId = (long)aItem[HuiChuan.SEMSenitorLabeltextEditor.IdeaId];

                        //先集中变删除
                        Command _ChangeIdeaEditor = HuiChuan.IdeaListEditor.Update(EditorColumns.ToArray());
                        _ChangeIdeaEditor.WhereBuilder = HuiChuan.IdeaListEditor.IdeaId == _IdeaId;
                        _NeedDeleteList.Add(_ChangeIdeaEditor);

                        // Rows are counted as they are read, before the batch runs, so a batch
                        // that later fails still leaves its rows in the returned count.
                        _SuccessCount++;
                        BCommandHelper.ReportProgress(aProgress, 1, DeleteTaskName);
                    }
                    // There is no local catch here: a batch failure escapes the parallel loop, is
                    // logged by the outer catch, and the count so far is returned.
                    BCommandHelper.ExCommand(_Index, _NeedDeleteList, null);
                });
                return _SuccessCount;
            }
            catch (Exception _E)
            {
                AppLogger.Logger.Error("Prilarix.HuiChuan.Bll.BSEMSenitorLabeltext_0005", _E);
                return _SuccessCount;
            }
        }
        #endregion

        #region 删除并新建


        #endregion

        #region 单元格内容编辑
        /// <summary>
        /// 编辑器编辑保存创意
        /// </summary>
        public static int UpdataEditor(long accId, List<long> aId, Column aColumn, object aValue, Progress aProgress)
        {
            try
            {
                if (aProgress != null && aProgress.IsCancel == true)
                    return 0;
                #region 数据校验
                // The column and value are checked once for the whole request, before any chunk
                // runs.
                string _Valid = Prilarix.HuiChuan.Valid.SEMSenitorLabeltextValid.ValidColumn(aColumn, aValue, accId);
                #endregion
                DBIndex _Index = DBKeyHelper.GetDBIndex(accId);
                #region 更新数据库
                // Ids run in parallel chunks; CheckBeforeChange gates each chunk, and a null or
                // empty result skips that chunk whole.
                var splitLists = ListSplitHelper<long>.SplitByCount(aId, AppConfig.TaskCount);
                int _SuccessCount = 0;
                Parallel.ForEach(splitLists, aList =>
                {
                    if (aList.Count < 1)
                        return;
                    var _BValidData = Prilarix.HuiChuan.Valid.SEMSenitorLabeltextValid.CheckBeforeChange(_Index, aList);
                    if (_BValidData == null || _BValidData.Count < 1)
                        return;

                    List<Command> _CommandList = new List<Command>();
                    // GetUpdateCommand builds one command for each id in the chunk, all setting
                    // the same column to the same value.
                    for (int i = 0; i < aList.Count; i++)
                    {
                        _CommandList.Add(GetUpdateCommand(aColumn, aValue, (long)aList[i]));
                    }
                    try
                    {
                        // Cancellation is checked again after the commands are built, so a cancel
                        // during building skips this chunk's write.
                        if (aProgress != null && aProgress.IsCancel == true)
                            return;
                        // The command count is passed to ExCommand with the progress object. On
                        // success that count is added to the shared total, while a failing batch
                        // is logged and adds nothing.
                        BCommandHelper.ExCommand(_Index, _CommandList, aProgress, null, _CommandList.Count);
                        int _Count1 = _CommandList.Count;
                        _SuccessCount += _Count1;
                    }
                    catch (Exception _E)
                    {
                        AppLogger.Logger.Error("Prilarix.HuiChuan.Bll.BSEMSenitorLabeltext_0007", _E);
                    }
                });
                // A cancel seen after the loop returns 0 even if some chunks were already written,
                // so in that case the result does not show how many rows changed.
                if (aProgress != null && aProgress.IsCancel == true)
                    return 0;
                return _SuccessCount;
                #endregion
            }
            catch (Exception _E)
            {
                // Other failures, including ones Parallel.ForEach rethrows from a chunk, are
                // logged and reported as 0.
                AppLogger.Logger.Error("Prilarix.HuiChuan.Bll.BSEMSenitorLabeltext_0008", _E);
                return 0;
            }
        }

        #endregion

        #region word填充

        /// <summary>
        /// 通用编辑
        /// </summary>
        public static void WordEditCommon(Progress aProgress, long acc, List<long> Ids, object aEditMode)
        {
            try
            {
                // aEditMode is cast with as. A value of another type gives null, the Columns
                // access below throws, and the catch logs it, so nothing is written.
                WordCommonEditModel wordCommonEditModel = aEditMode as WordCommonEditModel;
                if (aProgress != null && aProgress.IsCancel)
                    return;
                // The merged result is discarded here and FillBack receives
                // wordCommonEditModel.Columns itself, whereas UrlEdit passes the merged result on.
                MergeDistinctColumns(wordCommonEditModel.Columns);
                DBIndex _Index = DBKeyHelper.GetDBIndex(acc);
                List<List<long>> _Lists = ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount);

                ConcurrentBag<long> _ParentIds = new ConcurrentBag<long>();
                // At most four chunks run at once, while the delete and cell-edit methods use the
                // default degree of parallelism.
                Parallel.ForEach(_Lists, new ParallelOptions { MaxDegreeOfParallelism = 4 }, aList =>
                {
                    if (aList.Count < 1)
                        return;
                    // CheckBeforeChangePlan gates the whole chunk, and a null or empty result
                    // skips every id in it.
                    var _BValidData = Prilarix.HuiChuan.Valid.SEMSenitorLabeltextValid.CheckBeforeChangePlan(_Index, aList);
                    if (_BValidData == null || _BValidData.Count < 1)
                        return;

                    List<Command> _CommandList = new List<Command>();
                    for (int i = 0; i < aList.Count; i++)
                    {
                        long _ParentId = (long)aList[i];
                        _ParentIds.Add(_ParentId);
                        // FillBack gets each id with the columns and the chunk's command list, so
                        // all commands for the chunk collect in one list.
                        FillBack(_ParentId, aProgress, wordCommonEditModel.Columns, _CommandList);
                    }
                    // A cancel noticed after building drops the chunk's commands without running
                    // them.
                    if (aProgress != null && aProgress.IsCancel == true)
                        return;
                    // The chunk's commands run as one ExCommand call, with the command count times
                    // four passed as the last argument.
                    BCommandHelper.ExCommand(_Index, _CommandList, aProgress, null, _CommandList.Count * 4);
                });
            }
            catch (Exception _E)
            {
                // Failures, including those rethrown from chunks as an AggregateException, are
                // only logged, and the caller gets no sign of partial work.
                AppLogger.Logger.Error("Prilarix.HuiChuan.Bll.BSEMSenitorLabeltext_0009", _E);
            }
        }



        #region 提示替换
        /// <summary>
        /// 删除词替换
        /// </summary>
        public static void WordEditDelete(Progress aProgress, long acc, List<long> Ids, object aEditMode)
        {
            try
            {

                // Same steps as WordEditCommon with a WordDeleteEditModel: cast, cancel check,
                // column merge with the result discarded, and a bounded parallel FillBack per id.
                WordDeleteEditModel wordDeleteEditModel = aEditMode as WordDeleteEditModel;
                if (aProgress != null && aProgress.IsCancel)
                    return;
                MergeDistinctColumns(wordDeleteEditModel.Columns);
                DBIndex _Index = DBKeyHelper.GetDBIndex(acc);
                List<List<long>> _Lists = ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount);

                ConcurrentBag<long> _ParentIds = new ConcurrentBag<long>();
                Parallel.ForEach(_Lists, new ParallelOptions { MaxDegreeOfParallelism = 4 }, aList =>
                {
                    if (aList.Count < 1)
                        return;
                    // A chunk whose plan check returns nothing is skipped whole, so its ids keep
                    // their current values.
                    var _BValidData = Prilarix.HuiChuan.Valid.SEMSenitorLabeltextValid.CheckBeforeChangePlan(_Index, aList);
                    if (_BValidData == null || _BValidData.Count < 1)
                        return;

                    List<Command> _CommandList = new List<Command>();
                    for (int i = 0; i < aList.Count; i++)
                    {
                        long _ParentId = (long)aList[i];
                        _ParentIds.Add(_ParentId);
                        FillBack(_ParentId, aProgress, wordDeleteEditModel.Columns, _CommandList);
                    }
                    if (aProgress != null && aProgress.IsCancel == true)
                        return;
                    // One batch per chunk, so a failure here affects only that chunk's commands
                    // before the exception reaches the catch below.
                    BCommandHelper.ExCommand(_Index, _CommandList, aProgress, null, _CommandList.Count * 4);
                });
            }
            catch (Exception _E)
            {
                AppLogger.Logger.Error("Prilarix.HuiChuan.Bll.BSEMSenitorLabeltext_0010", _E);
            }
        }

        /// <summary>
        /// 查找替换
        /// </summary>
        public static void WordEditReplace(Progress aProgress, long acc, List<long> Ids, object aEditMode)
        {
            try
            {
                // Same steps as WordEditCommon with a WordReplaceEditModel; FillBack receives
                // wordReplaceEditModel.Columns.
                WordReplaceEditModel wordReplaceEditModel = aEditMode as WordReplaceEditModel;
                if (aProgress != null && aProgress.IsCancel)
                    return;
                MergeDistinctColumns(wordReplaceEditModel.Columns);
                // The regex is built from FindString and ROpt before the index lookup and any
                // chunk work.
                Regex _Regex = WordEditHelper.GetWordEditRegex(wordReplaceEditModel.FindString, wordReplaceEditModel.ROpt);
                DBIndex _Index = DBKeyHelper.GetDBIndex(acc);
                List<List<long>> _Lists = ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount);

                ConcurrentBag<long> _ParentIds = new ConcurrentBag<long>();
                Parallel.ForEach(_Lists, new ParallelOptions { MaxDegreeOfParallelism = 4 }, aList =>
                {
                    if (aList.Count < 1)
                        return;
                    var _BValidData = Prilarix.HuiChuan.Valid.SEMSenitorLabeltextValid.CheckBeforeChangePlan(_Index, aList);
                    if (_BValidData == null || _BValidData.Count < 1)
                        return;

                    List<Command> _CommandList = new List<Command>();
                    for (int i = 0; i < aList.Count; i++)
                    {
                        long _ParentId = (long)aList[i];
                        _ParentIds.Add(_ParentId);
                        FillBack(_ParentId, aProgress, wordReplaceEditModel.Columns, _CommandList);
                    }
                    if (aProgress != null && aProgress.IsCancel == true)
                        return;
                    BCommandHelper.ExCommand(_Index, _CommandList, aProgress, null, _CommandList.Count * 4);
                });
            }
            catch (Exception _E)
            {
                // Any failure from the cast, the regex build or a chunk is logged here, and the
                // method returns with whatever chunks have already run.
                AppLogger.Logger.Error("Prilarix.HuiChuan.Bll.BSEMSenitorLabeltext_0011", _E);
            }
        }
        #endregion

        #region 插入替换
        /// <summary>
        /// 插入替换
        /// </summary>
        public static void WordEditInsert(Progress aProgress, long acc, List<long> Ids, object aEditMode)
        {
            try
            {
                // Same steps as WordEditCommon with a WordInsertEditModel; a value of another type
                // gives null and fails at the Columns access.
                WordInsertEditModel wordInsertEditModel = aEditMode as WordInsertEditModel;
                if (aProgress != null && aProgress.IsCancel)
                    return;
                MergeDistinctColumns(wordInsertEditModel.Columns);
                DBIndex _Index = DBKeyHelper.GetDBIndex(acc);
                List<List<long>> _Lists = ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount);
                ConcurrentBag<long> _ParentIds = new ConcurrentBag<long>();
                Parallel.ForEach(_Lists, new ParallelOptions { MaxDegreeOfParallelism = 4 }, aList =>
                {
                    if (aList.Count < 1)
                        return;
                    var _BValidData = Prilarix.HuiChuan.Valid.SEMSenitorLabeltextValid.CheckBeforeChangePlan(_Index, aList);
                    if (_BValidData == null || _BValidData.Count < 1)
                        return;

                    List<Command> _CommandList = new List<Command>();
                    for (int i = 0; i < aList.Count; i++)
                    {
                        long _ParentId = (long)aList[i];
                        _ParentIds.Add(_ParentId);
                        FillBack(_ParentId, aProgress, wordInsertEditModel.Columns, _CommandList);
                    }
                    if (aProgress != null && aProgress.IsCancel == true)
                        return;
                    // Each chunk's list is run in one call, so chunks that finished before a
                    // failing one keep their changes.
                    BCommandHelper.ExCommand(_Index, _CommandList, aProgress, null, _CommandList.Count * 4);
                });
            }
            catch (Exception _E)
            {
                AppLogger.Logger.Error("Prilarix.HuiChuan.Bll.BSEMSenitorLabeltext_0012", _E);
            }
        }
        #endregion
        #endregion

        #region 推广URL批量设置
        /// <summary>
        /// 推广URL批量设置
        /// </summary>
        public static void UrlEdit(Progress aProgress, long acc, List<long> Ids, URLEditModel aModel)
        {
            try
            {
                // aModel is typed, so no cast is needed, but a null aModel still fails at the
                // Columns access and is logged by the catch.
                if (aProgress != null && aProgress.IsCancel)
                    return;
                // Here the merged columns returned by MergeDistinctColumns are kept and passed to
                // FillBack for every id.
                var _SplitColumns = MergeDistinctColumns(aModel.Columns);
                DBIndex _Index = DBKeyHelper.GetDBIndex(acc);
                List<List<long>> _Lists = ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount);

                ConcurrentBag<long> _ParentIds = new ConcurrentBag<long>();
                Parallel.ForEach(_Lists, new ParallelOptions { MaxDegreeOfParallelism = 4 }, aList =>
                {
                    if (aList.Count < 1)
                        return;
                    // The same plan check as the word edits gates each chunk before any command is
                    // built.
                    var _BValidData = Prilarix.HuiChuan.Valid.SEMSenitorLabeltextValid.CheckBeforeChangePlan(_Index, aList);
                    if (_BValidData == null || _BValidData.Count < 1)
                        return;

                    List<Command> _CommandList = new List<Command>();
                    for (int i = 0; i < aList.Count; i++)
                    {
                        long _ParentId = (long)aList[i];
                        _ParentIds.Add(_ParentId);
                        FillBack(_ParentId, aProgress, _SplitColumns, _CommandList);
                    }
                    if (aProgress != null && aProgress.IsCancel == true)
                        return;
                    // Chunks run and commit independently, so a cancel or failure can leave
                    // earlier chunks updated and later ones untouched.
                    BCommandHelper.ExCommand(_Index, _CommandList, aProgress, null, _CommandList.Count * 4);
                });
            }
            catch (Exception _E)
            {
                // Errors are logged with this method's own tag and not rethrown.
                AppLogger.Logger.Error("Prilarix.HuiChuan.Bll.BSEMSenitorLabeltext_0013", _E);
            }
        }
        #endregion
    }
}
