/*
 * Runs bulk operations on the iOS-app component records of an account: restoring rows, copying or
 * moving rows between accounts, re-adding rows, and batch word edits (set, delete,
 * find-and-replace) on chosen text columns. Every public entry point splits its ID list with
 * ListSplitHelper by AppConfig.TaskCount and handles the chunks in parallel. Each chunk opens its
 * own DbCollection and DBCenter, so no connection is shared across threads, and counts gathered
 * across chunks are summed with Interlocked.Add. Cancellation is checked at most at a few fixed
 * points and never inside a running chunk. Failures in the public entry points are logged through
 * AppLogger and swallowed, so callers get a partial count or nothing rather than an exception.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using Diagnostics;
using Prilarix.Common;
using Prilarix.ExControl;
using Prilarix.ExControl.Controls.ExWordEdit;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Huichuan;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Valid;
using QuaveNor;
using QuaveNor.Ellanix;
using QuaveNor.Feed.Lanmenia.Model;
using BComponentList = Prilarix.LanmeNia.Bll.BComponentList;

namespace Prilarix.HuiChuan.Bll
{
    public partial class BComponentIosApp
    {

        #region 素材更新
        /// <summary>
        /// Returns the number of affected rows reported by the restore transactions, summed over
        /// all chunks; the per-ID statements come from MaterialEditorTable.RestoreByID on the
        /// MaterialEditor table. If any chunk throws, Parallel.ForEach surfaces an
        /// AggregateException to the catch below. The count returned then holds only what chunks
        /// had already added before the failure.
        /// </summary>
        public static int Restore(long acc, List<long> list, Progress aProgress)
        {
            int _SuccessCount = 0;
            try
            {
                // A cancelled progress returns 0 before any database work starts; with a null
                // progress the restore cannot be cancelled, and progress is never advanced here.
                if (aProgress != null && aProgress.IsCancel)
                {
                    return _SuccessCount;
                }

                // The index is resolved once, outside the loop, and passed to every chunk's
                // DbCollection.
                DBIndex _Index = DBKeyHelper.GetDBIndex(acc);
                //并发更新
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(list, AppConfig.TaskCount), (aItemList) =>
                {
                    // A null or empty chunk is skipped, so no transaction is built for it.
                    if (aItemList == null || aItemList.Count == 0)
                    {
                        return;
                    }
                    // Builds one restore statement per ID. All statements of a chunk go to
                    // CreateTransaction together, so a chunk of 50 IDs is executed as one command.
                    var sqlLIst = aItemList.Select(aId => ((MaterialEditorTable)Prilarix.Data.V3.HuiChuan.MaterialEditor).RestoreByID(aId)).ToList();

                    using (DbCollection _DbCollection = new DbCollection(_Index))
                    {
                        //生成事务命令
                        Command _Command = DbHelper.CreateTransaction(sqlLIst);
                        // CreateTransaction may give null; that chunk is then skipped and adds
                        // nothing to the count.
                        if (_Command != null)
                        {
                            using (DBCenter _DBCenter = new DBCenter(_DbCollection))
                            {
                                // Chunks run concurrently, so the shared counter is only changed
                                // through Interlocked.Add; a plain += could lose increments.
                                Interlocked.Add(ref _SuccessCount, _DBCenter.ExecuteNonQueryTransaction(_Command));
                            }
                        }
                    }
                });

                return _SuccessCount;
            }
            catch (Exception error)
            {
                // The count reached before the failure is returned rather than 0.
                AppLogger.Logger.Error(Constan.OperateRecoverError, error);
                return _SuccessCount;
            }
        }
        #endregion

        #region 素材新增

        #endregion

        #region 素材拷贝 


        /// <summary>
        /// 获得值
        /// </summary>
        /// <param name="column"></param>
        /// <param name="item"></param>
        /// <returns></returns>
        private static string FormatCellValue(SqlColumn column, DataReaderItem item)
        {
            // Maps a raw cell to display text by column name; any column not matched below falls
            // through to the cell's ToString().
            switch (column.Name)
            {
                case Constan.FinanceState:
                    double financeState = MyConvert.ToDouble(item[column.Name], 0);
                    // -1 is treated as no value and printed as the literal text null. Any other
                    // value is formatted with "f0", which rounds to no decimals: 2.6 becomes "3"
                    // and 12.0 becomes "12".
                    if (financeState == -1)
                    {
                        return "null";
                    }
                    return financeState.ToString("f0");

                case EditorField.Platform:
                    return CommonTypeManager.GetPauseDesc(item[column.Name]);
                case Constan.ComponentMediaStatus:
                    // The cell is compared with DBAliasColumns.Component_MediaStatus; a match
                    // shows 失效 (invalid) and anything else shows 正常 (normal).
                    return item[column.Name] == DBAliasColumns.Component_MediaStatus ? "失效" : "正常";
                case Constan.LocalStatusIosApp:
                    string LocalStatusIosApp;
                    // Only the description written to the out parameter is used as the display
                    // text.
                    GetCommonType.GetFinanceStateDesc(item[column.Name], out LocalStatusIosApp);
                    return LocalStatusIosApp;

                default:
                    return item[column.Name].ToString();
            }
        }

        #endregion

        #region 素材粘贴

        /// <summary>
        /// 粘贴动作，传入源账户ID列表和操作类型
        /// </summary>
        /// <param name="aTargetAccount">目标账户</param>
        /// <param name="editType">编辑类型</param>
        /// <param name="indexs">Item1 原账户ID, Item2 原账户的素材ID列表</param>
        public static void Paste(long aTargetAccount, CopyCutPasteType editType, Dictionary<long, List<long>> indexs, Progress progress)
        {
            try
            {
                // Only Copy and Cut are handled; any other CopyCutPasteType value returns without
                // doing anything.
                switch (editType)
                {
                    case CopyCutPasteType.Copy:
                        CopyRecords(aTargetAccount, indexs, progress);
                        break;
                    case CopyCutPasteType.Cut:
                        CutRecords(aTargetAccount, indexs, progress);
                        break;
                }
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("Huichuan-组件-IosApp-素材复制", ex);
            }
        }

        /// <summary>
        /// 执行复制操作
        /// </summary>
        /// <param name="aTargetAccount"></param>
        /// <param name="indexs"></param>
        /// <param name="aProgress"></param>
        private static void CopyRecords(long aTargetAccount, Dictionary<long, List<long>> indexs, Progress aProgress)
        {
            try
            {
                //当前账户的DBIndex
                var _TargetIndex = DBKeyHelper.GetDBIndex(aTargetAccount);
                // Source accounts are processed one after another, and only the chunks of one
                // account run in parallel; all of them write toward the same target index. Copying
                // never checks for cancellation.
                foreach (long item in indexs.Keys)
                {
                    long _SourceAccount = item;
                    //源数据
                    DBIndex _SourceIndex = DBKeyHelper.GetDBIndex(_SourceAccount);
                    //根据组素材ID复制账户组素材  - 根据账户组素材ID 查询出原账户组素材记录
                    Parallel.ForEach(ListSplitHelper<long>.SplitByCount(indexs[_SourceAccount], AppConfig.TaskCount), (items) =>
                    {
                        // The collection is built from both the source and the target index,
                        // because the select reads source rows while CopyComponent is also given
                        // the target index.
                        using (DbCollection _DbCollection = new DbCollection(_SourceIndex, _TargetIndex))
                        {
                            //查询所有需要复制的列
                            Prilarix.Data.V3.Command _SelectCommand = ((Table)Prilarix.Data.V3.HuiChuan.ComponentIosAppEditor).Select(SelectColumns.ToArray());
                            // The WHERE clause matches ComponentID against the whole chunk at
                            // once, so each chunk costs one select.
                            _SelectCommand.WhereBuilder = Prilarix.Data.V3.HuiChuan.ComponentIosAppEditor.ComponentID == items.ToArray();
                            using (DBCenter _DBCenter = new DBCenter(_DbCollection))
                            {
                                //将该账户的所有素材ID对应的素材复制到目标账户
                                if (CopyComponent(_DBCenter, _TargetIndex, _DbCollection, _SelectCommand) > 0)
                                {
                                    // Progress advances by the chunk size, not by CopyComponent's
                                    // result, and only when that result is positive; a chunk that
                                    // copied nothing leaves the bar unchanged.
                                    if (aProgress != null)
                                    {
                                        aProgress.SetValue(items.Count);
                                    }
                                }
                            }
                        }
                    });
                }
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("Huichuan-组件-材料-Component-素材复制", ex);
            }
        }

        /// <summary>
        /// 执行剪切操作
        /// </summary>
        /// <param name="aTargetAccount"></param>
        /// <param name="indexs"></param>
        /// <param name="aProgress"></param>
        private static void CutRecords(long aTargetAccount, Dictionary<long, List<long>> indexs, Progress aProgress)
        {
            try
            {
                //当前账户的DBIndex
                var _TargetIndex = DBKeyHelper.GetDBIndex(aTargetAccount);
                foreach (long item in indexs.Keys)
                {
                    long _SourceAccount = item;
                    // Cancellation is only seen between source accounts; once an account's chunks
                    // have started, they all run to completion.
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        break;
                    }
                    //源数据
                    DBIndex _SourceIndex = DBKeyHelper.GetDBIndex(_SourceAccount);
                    Parallel.ForEach(ListSplitHelper<long>.SplitByCount(indexs[_SourceAccount], AppConfig.TaskCount), (items) =>
                    {
                        // As in CopyRecords, the collection spans source and target so one
                        // DBCenter serves both the copy and the delete that follows.
                        using (DbCollection _DbCollection = new DbCollection(_SourceIndex, _TargetIndex))
                        {
                            //查询所有需要复制的列
                            Prilarix.Data.V3.Command _SelectCommand = ((Table)Prilarix.Data.V3.HuiChuan.ComponentIosAppEditor).Select(SelectColumns.ToArray());
                            _SelectCommand.WhereBuilder = Prilarix.Data.V3.HuiChuan.ComponentIosAppEditor.ComponentID == items.ToArray();

                            using (DBCenter _DBCenter = new DBCenter(_DbCollection))
                            {
                                //将该账户的所有素材ID对应的素材复制到目标账户
                                int iRes = CopyComponent(_DBCenter, _TargetIndex, _DbCollection, _SelectCommand);

                                //删除源数据的组素材
                                if (iRes > 0 && DeleteIOSApp(_DBCenter, items) > 0)
                                {
                                    // Order per chunk: copy into the target, then DeleteIOSApp on
                                    // the same DBCenter. Progress is advanced and the source rows
                                    // are marked only if both report a positive count. Because &&
                                    // short-circuits, DeleteIOSApp is not called when the copy
                                    // affected no rows. Here progress advances by the copied
                                    // count, not the chunk size.
                                    if (aProgress != null)
                                    {
                                        aProgress.SetValue(iRes);
                                    }

                                    //再把原账户的所有组素材ID对应的素材都标记为删除状态
                                    ParameterArray _ParameterArray = new ParameterArray();
                                    // Status is set to the integer value of
                                    // EMateriayStatus.Deleted for every ComponentID in the chunk.
                                    _ParameterArray.Add(((ComponentTable)Prilarix.Data.V3.HuiChuan.ComponentIosAppEditor).Status, ((int)Prilarix.HuiChuan.Common.EMateriayStatus.Deleted));

                                    Prilarix.Data.V3.Command cmdUpdate = ((Table)Prilarix.Data.V3.HuiChuan.ComponentIosAppEditor).Update(_ParameterArray.ToArray());
                                    cmdUpdate.WhereBuilder = Prilarix.Data.V3.HuiChuan.ComponentIosAppEditor.ComponentID == items.ToArray();

                                    // This update runs directly against the source index, not
                                    // through _DBCenter.
                                    cmdUpdate.ExecuteNonQuery(_SourceIndex);
                                }
                            }
                        }
                    });
                }
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("Huichuan-组件-材料-Component-素材复制", ex);
            }
        }

        #endregion

        #region 素材删除  


        /// <summary>
        /// //根据组素材ID查询组素材的A列表进行判断
        /// </summary>
        /// <param name="acc">账户ID</param>
        /// <param name="list">素材ID列表</param>
        /// <param name="aProgress">进度条</param>
        /// <returns>成功处理的记录数</returns>
        public static int DeleteReAdd(long acc, List<long> list, Progress aProgress = null)
        {

            // Summed with Interlocked.Add, it collects what CopyComponent reports for the chunks
            // that were re-added.
            int _SuccessCount = 0;
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return 0;
                }
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(list, AppConfig.TaskCount), (item) =>
                {
                    // IDs are boxed into a list of object, so the ComponentID comparison below is
                    // given an object[] rather than a long[].
                    List<object> list_aComponentID = new List<object>();
                    foreach (var item_1 in item)
                    {
                        list_aComponentID.Add(item_1);
                    }

                    Prilarix.Data.V3.Command cmdSelect = ((Table)Prilarix.Data.V3.HuiChuan.ComponentIosAppEditor).Select(SelectColumns.ToArray());
                    cmdSelect.WhereBuilder = Prilarix.Data.V3.HuiChuan.ComponentIosAppEditor.ComponentID == list_aComponentID.ToArray();

                    // A chunk goes to CopyComponent only when the select finds no matching row in
                    // the account's database; if even one ID of the chunk exists, the whole chunk
                    // is skipped. This overload gets no separate target index, and the
                    // DbCollection is built from the account's index alone.
                    if (!cmdSelect.IsExist(DBKeyHelper.GetDBIndex(acc)))
                    {
                        using (DbCollection _DbCollection = new DbCollection(DBKeyHelper.GetDBIndex(acc)))
                        {
                            using (DBCenter _DBCenter = new DBCenter(_DbCollection))
                            {
                                Interlocked.Add(ref _SuccessCount, CopyComponent(_DBCenter, _DbCollection, cmdSelect));
                            }
                        }
                    }
                });
                // A cancel seen after the loop returns 0 and skips SetUUID, even though rows may
                // already have been copied.
                if (aProgress != null && aProgress.IsCancel)
                {
                    return 0;
                }
                //更新组素材ID的UUID
                AddMaterialID.SetUUID(acc);

                // Reached only after SetUUID has run for the whole account.
                return _SuccessCount;
            }
            catch (Exception error)
            {
                AppLogger.Logger.Error("Huichuan-组件-组素材-素材重新始建", error);
                return _SuccessCount;
            }
        }

        #endregion

        #region 素材批量编辑
        /// <summary>
        /// 编辑复制主入口
        /// </summary>
        /// <param name="aProgress"></param>
        /// <param name="acc"></param>
        /// <param name="Ids"></param>
        /// <param name="aEditMode"></param>
        public static void WordEditCommon(Progress aProgress, long acc, List<long> Ids, object aEditMode)
        {
            try
            {
                // With as, a model of another type becomes null, and reading its Columns throws;
                // the outer catch logs that and the method returns.
                var wordCommonEditModel = aEditMode as WordCommonEditModel;
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                // The columns given by mKVbiveNot for the model's columns are selected for every
                // chunk; the list is built once and shared.
                List<SqlColumn> _Columns = mKVbiveNot(wordCommonEditModel.Columns);
                DBIndex _Index = DBKeyHelper.GetDBIndex(acc);
                //并发更新
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount), new ParallelOptions { MaxDegreeOfParallelism = 4 }, (aResut) =>
                {
                    // At most four chunks run at once. This loop has no inner try, so an exception
                    // in one chunk reaches the outer catch as an AggregateException; no new chunks
                    // start after that, though chunks already running may finish.
                    using (DbCollection _DbCollection = new DbCollection(_Index))
                    {
                        Prilarix.Data.V3.Command _Command = ((Table)Prilarix.Data.V3.HuiChuan.ComponentIosAppEditor).Select(_Columns.ToArray());
                        _Command.WhereBuilder = Prilarix.Data.V3.HuiChuan.ComponentIosAppEditor.ComponentID == aResut.ToArray();
                        using (DBCenter _Dbcenter = new DBCenter(_DbCollection))
                        {
                            foreach (var _item in _Dbcenter.GetDataReader(_Command).Read())
                            {
                                ParameterArray _ParameterArray = new ParameterArray();
                                // ApplyWordEditValues fills the parameter array for one row; false
                                // means nothing to write, so the row gets neither an update nor a
                                // status transaction.
                                if (ApplyWordEditValues(acc, ((ComponentEditorTable)Prilarix.Data.V3.HuiChuan.ComponentIosAppEditor).LocalStatus.Name, _item, wordCommonEditModel, ref _ParameterArray) == false)
                                {
                                    continue;
                                }
                                Prilarix.Data.V3.Command _UpdateCommand = ((Table)Prilarix.Data.V3.HuiChuan.ComponentIosAppEditor).Update(_ParameterArray.ToArray());
                                // The row's ComponentID cell is unboxed as long; a cell of another
                                // type throws InvalidCastException.
                                _UpdateCommand.WhereBuilder = Prilarix.Data.V3.HuiChuan.ComponentIosAppEditor.ComponentID == (long)_item[Prilarix.Data.V3.HuiChuan.ComponentIosAppEditor.ComponentID.Name];
                                // Each row issues the column update and the transaction from
                                // BTag.CreateLocalStatusTransaction, then commits. Rows are
                                // therefore committed one at a time, not once per chunk.
                                _Dbcenter.ExecuteNonQueryTransaction(_UpdateCommand);
                                _Dbcenter.ExecuteNonQueryTransaction(BTag.CreateLocalStatusTransaction((long)_item[Prilarix.Data.V3.HuiChuan.ComponentIosAppEditor.ComponentID.Name], ((ComponentEditorTable)Prilarix.Data.V3.HuiChuan.ComponentIosAppEditor).LocalStatus.Name));
                                _Dbcenter.CommitTransaction();
                            }

                        }
                    }
                });
            }
            catch (Exception error)
            {
                AppLogger.Logger.Error(Constan.OperateReadError, error);
            }
        }
        /// <summary>
        /// 编辑删除主入口
        /// </summary>
        /// <param name="aProgress"></param>
        /// <param name="acc"></param>
        /// <param name="Ids"></param>
        /// <param name="aEditMode"></param>
        public static void WordEditDelete(Progress aProgress, long acc, List<long> Ids, object aEditMode)
        {
            try
            {
                // As in WordEditCommon, a model of another type becomes null and the access to
                // Columns throws into the outer catch.
                var wordDeleteEditModel = aEditMode as WordDeleteEditModel;
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                List<SqlColumn> _Columns = mKVbiveNot(wordDeleteEditModel.Columns);
                DBIndex _Index = DBKeyHelper.GetDBIndex(acc);
                //并发更新
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount), new ParallelOptions() { MaxDegreeOfParallelism = 4 }, items =>
                {
                    // The inner try keeps one failing chunk from stopping the others; its error is
                    // logged and the remaining chunks continue.
                    try
                    {
                        using (DbCollection _DbCollection = new DbCollection(_Index))
                        {
                            Prilarix.Data.V3.Command _Command = ((Table)Prilarix.Data.V3.HuiChuan.ComponentIosAppEditor).Select(_Columns.ToArray());
                            _Command.WhereBuilder = Prilarix.Data.V3.HuiChuan.ComponentIosAppEditor.ComponentID == items.ToArray();
                            using (DBCenter _Dbcenter = new DBCenter(_DbCollection))
                            {
                                foreach (var _item in _Dbcenter.GetDataReader(_Command).Read())
                                {
                                    ParameterArray _ParameterArray = new ParameterArray();
                                    // ApplyWordDeleteValues gets no account ID, unlike
                                    // ApplyWordEditValues; false skips the row.
                                    if (ApplyWordDeleteValues(((ComponentEditorTable)Prilarix.Data.V3.HuiChuan.ComponentIosAppEditor).LocalStatus.Name, _item, wordDeleteEditModel, ref _ParameterArray) == false)
                                    {
                                        continue;
                                    }
                                    Prilarix.Data.V3.Command _UpdateCommand = ((Table)Prilarix.Data.V3.HuiChuan.ComponentIosAppEditor).Update(_ParameterArray.ToArray());
                                    _UpdateCommand.WhereBuilder = Prilarix.Data.V3.HuiChuan.ComponentIosAppEditor.ComponentID == (long)_item[Prilarix.Data.V3.HuiChuan.ComponentIosAppEditor.ComponentID.Name];
                                    _Dbcenter.ExecuteNonQueryTransaction(_UpdateCommand);

                                    _Dbcenter.ExecuteNonQueryTransaction(BTag.CreateLocalStatusTransaction((long)_item[Prilarix.Data.V3.HuiChuan.ComponentIosAppEditor.ComponentID.Name], ((ComponentEditorTable)Prilarix.Data.V3.HuiChuan.ComponentIosAppEditor).LocalStatus.Name));
                                    // Same per-row pattern as the common edit: column update,
                                    // status transaction, then commit.
                                    _Dbcenter.CommitTransaction();
                                }
                            }
                        }
                    }
                    catch (Exception error)
                    {
                        AppLogger.Logger.Error(Constan.OperateUpdateError, error);
                    }
                });
            }
            catch (Exception error)
            {
                AppLogger.Logger.Error(Constan.OperateUpdateError, error);
            }
        }

        /// <summary>
        /// 查找替换编辑方法
        /// </summary>
        /// <param name="aProgress"></param>
        /// <param name="acc"></param>
        /// <param name="Ids"></param>
        /// <param name="aEditMode"></param>
        public static void WordEditReplace(Progress aProgress, long acc, List<long> Ids, object aEditMode)
        {
            try
            {
                // As in the other edits, a model of another type ends in the outer catch.
                var wordReplaceEditModel = aEditMode as WordReplaceEditModel;
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                List<SqlColumn> _Columns = mKVbiveNot(wordReplaceEditModel.Columns);
                // The regex is built once from FindString and ROpt and shared by all chunks; one
                // Regex instance can be used for matching from several threads at once.
                Regex aRegex = WordEditHelper.GetWordEditRegex(wordReplaceEditModel.FindString, wordReplaceEditModel.ROpt);
                DBIndex _Index = DBKeyHelper.GetDBIndex(acc);
                //并发更新
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount), new ParallelOptions() { MaxDegreeOfParallelism = 4 }, items =>
                {
                    // A failing chunk is logged here and does not stop the other chunks.
                    try
                    {
                        using (DbCollection _DbCollection = new DbCollection(_Index))
                        {
                            Prilarix.Data.V3.Command _Command = ((Table)Prilarix.Data.V3.HuiChuan.ComponentIosAppEditor).Select(_Columns.ToArray());
                            _Command.WhereBuilder = Prilarix.Data.V3.HuiChuan.ComponentIosAppEditor.ComponentID == items.ToArray();
                            using (DBCenter _Dbcenter = new DBCenter(_DbCollection))
                            {
                                foreach (var _item in _Dbcenter.GetDataReader(_Command).Read())
                                {
                                    // WordeditRepalceSelect returns the parameters through its out
                                    // argument; false means no column changed, so the row is left
                                    // alone.
                                    if (WordeditRepalceSelect(((ComponentEditorTable)Prilarix.Data.V3.HuiChuan.ComponentIosAppEditor).LocalStatus.Name, _item, wordReplaceEditModel, aRegex, out ParameterArray _ParameterArray) == false)
                                    {
                                        continue;
                                    }
                                    Prilarix.Data.V3.Command _UpdateCommand = ((Table)Prilarix.Data.V3.HuiChuan.ComponentIosAppEditor).Update(_ParameterArray.ToArray());
                                    _UpdateCommand.WhereBuilder = Prilarix.Data.V3.HuiChuan.ComponentIosAppEditor.ComponentID == (long)_item[Prilarix.Data.V3.HuiChuan.ComponentIosAppEditor.ComponentID.Name];
                                    _Dbcenter.ExecuteNonQueryTransaction(_UpdateCommand);
                                    _Dbcenter.ExecuteNonQueryTransaction(BTag.CreateLocalStatusTransaction((long)_item[Prilarix.Data.V3.HuiChuan.ComponentIosAppEditor.ComponentID.Name], ((ComponentEditorTable)Prilarix.Data.V3.HuiChuan.ComponentIosAppEditor).LocalStatus.Name));
                                    _Dbcenter.CommitTransaction();
                                }
                            }
                        }
                    }
                    catch (Exception error)
                    {
                        AppLogger.Logger.Error(Constan.OperateReadError, error);
                    }
                });
            }
            catch (Exception error)
            {
                AppLogger.Logger.Error(Constan.OperateReadError, error);
            }
        }

        /// <summary>
        /// Builds the update for one row. For each edit column it runs the replace on the cell
        /// text, records the changed value, revalidates it and merges the result into the local
        /// status list. It then appends the serialized list as the LocalStatus parameter. Returns
        /// true only if at least one column changed; any exception is logged and gives false.
        /// </summary>
        static bool WordeditRepalceSelect(string aLocalStatus, DataReaderItem _item, WordReplaceEditModel wordCommonEditModel, Regex aRegex, out ParameterArray _ParameterArray)
        {
            // The out parameter is assigned first, so it holds an empty array on every return,
            // including from the catch.
            _ParameterArray = new ParameterArray();
            bool result = true;
            try
            {
                string _LocalStatus = null;
                // aLocalStatus is parsed as a JSON list of LocalStatusModel; the list is written
                // back only when something changed.
                List<LocalStatusModel> _LocalStatuslList = MyJson.Deserialize<List<LocalStatusModel>>(aLocalStatus);
                bool boolResult = false;
                for (int columnsIndex = 0; columnsIndex < wordCommonEditModel.Columns.Count; columnsIndex++)
                {
                    var _Column = wordCommonEditModel.Columns[columnsIndex].Column;
                    string columnName = _Column.Name;
                    // Cell values are looked up by the lower-cased column name.
                    columnName = columnName.ToLower();
                    // Null or empty text is skipped. A cell that is not a string makes the cast
                    // throw, which the catch turns into false for the whole row.
                    if (string.IsNullOrEmpty((string)_item[columnName]))
                    {
                        continue;
                    }
                    // WordEditRepalceCommonHttp gives the new text and whether a replacement
                    // happened; the new value is written only when Result is true.
                    var _WordEditResult = WordEditHelper.WordEditRepalceCommonHttp((string)_item[columnName], aRegex, wordCommonEditModel.ModelString);
                    var newStr = _WordEditResult.NewValue;
                    if (_WordEditResult.Result == true)
                    {
                        _ParameterArray.Add(_Column, newStr, false);
                        // The new value is validated with ComponentIosAppValid.ValidColumn, and
                        // the result is merged into the status list under this column's name. The
                        // stored status then reflects the edited value, not the old one.
                        _LocalStatuslList = ValidCommon.GetLocalStatusModel(ComponentIosAppValid.ValidColumn(_Column, newStr), _LocalStatuslList, columnName);
                        // result never changes from true, so this only sets boolResult once any
                        // column is replaced. With columns Title and Desc, an empty Title and a
                        // matched Desc give one value parameter plus LocalStatus, and the method
                        // returns true.
                        boolResult = boolResult || result;
                    }
                }
                // With no replacement the array stays empty and false is returned, so the caller
                // writes nothing for this row.
                if (!boolResult)
                {
                    return boolResult;
                }
                // The updated status list is serialized and added as the LocalStatus parameter
                // next to the changed values.
                _LocalStatus = MyJson.SerializeObject(_LocalStatuslList);
                _ParameterArray.Add(((ComponentEditorTable)Prilarix.Data.V3.HuiChuan.ComponentIosAppEditor).LocalStatus, _LocalStatus);
                return boolResult;
            }
            catch (Exception e)
            {
                AppLogger.Logger.Error("组件-IOSApp-素材批量编辑-查找替换-判断", e);
                return false;
            }
        }
        #endregion
    }
}
