/*
 * Runs batch operations on short-chain components stored per account database: restore, delete,
 * delete-and-re-add, paste by copy or cut, and three word-edit passes (common edit, delete,
 * replace). Most entry points resolve a DBIndex from an account id. Every one splits its id list
 * with ListSplitHelper by AppConfig.TaskCount and handles the chunks in parallel. Shared totals
 * are changed through Interlocked so concurrent chunks do not lose updates. A Progress, when
 * given, is checked for cancellation and used for messages, and paste operations raise the shared
 * MaxCount counter. Exceptions are logged and swallowed, so callers see a partial count or partial
 * change rather than a throw.
 */
#region using

using Diagnostics;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Huichuan;
using Prilarix.ExControl;
using Prilarix.ExControl.Controls.ExWordEdit;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Valid;
using QuaveNor;
using QuaveNor.Feed;
using QuaveNor.Ellanix;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Security.Policy;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Documents;
using System.Windows.Forms;
using System.Windows.Media.Media3D;
using BComponentList = Prilarix.LanmeNia.Bll.BComponentList;

#endregion using

namespace Prilarix.HuiChuan.Bll
{
    using static Prilarix.Data.V3.HuiChuan;
    using ComponentShortChainValid = Prilarix.LanmeNia.Valid.ComponentShortChainValid;
	/// <summary>
	/// 组件-短链
	/// </summary>
	public partial class BComponentShortChain
    {
        #region Private Member


        static List<SqlColumn> OtherColumns = null;

        static string ExtraName;
        static SqlColumn[] DefaultColumnArray;

        #endregion Private Member

        #region Public Funciton

		#region 还原

		/// <summary>
		/// 还原
		/// </summary>
		/// <param name="acc"></param>
		/// <param name="list"></param>
		/// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int Restore(long acc, List<long> list, Progress aProgress)
        {
            // Summed across parallel chunks and returned as is on cancellation or exception, so
            // the caller gets however many restores finished.
            int _SuccessCount = 0;
            try
            {
                // A cancel seen before starting returns 0 without touching the database.
                if (aProgress != null && aProgress.IsCancel)
                {
                    return _SuccessCount;
                }

                // Resolved once from the account id and shared by every chunk.
                DBIndex _Index = DBKeyHelper.GetDBIndex(acc);
                // Chunks not yet started see the per-chunk cancel check below and are skipped,
                // while chunks already running finish.
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(list, AppConfig.TaskCount), (data) =>
                {
                    int _Result = 0;
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    // Each call gets the whole chunk, the restore operation type and the Progress,
                    // and returns a count; non-positive results are ignored.
                    _Result = RestoreComponent(_Index, data, OperationTypeEnumX.COMPONENT_SHORT_CHAIN_RESTORE, aProgress);
                    if (0 < _Result)
                    {
                        // Interlocked keeps the sum correct when chunks finish together; for
                        // example, chunk results of 3, 0 and 2 give 5.
                        Interlocked.Add(ref _SuccessCount, _Result);
                    }
                });
                return _SuccessCount;
            }
            catch (Exception ex)
            {
                // A failure in any chunk arrives here wrapped by Parallel.ForEach; the count
                // gathered so far is still returned.
                AppLogger.Logger.Error("还原", ex);
                return _SuccessCount;
            }
        }
        #endregion 还原

        #region 添加


        #endregion 添加

        #region Copy Past


        /// <summary>
        /// 粘贴
        /// </summary>
        /// <param name="aTargetAccount">目标账户</param>
        /// <param name="editType">编辑类型</param>
        /// <param name="indexs">呼了账户id对应拥有的素材／通用组件／链接id的映射关系</param>
        /// <param name="progress">进度条</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Paste(long aTargetAccount, CopyCutPasteType editType, Dictionary<long, List<long>> indexs, Progress progress)
        {
            try
            {
                // Only Copy and Cut are handled; any other edit type returns without doing
                // anything.
                switch (editType)
                {
                    case CopyCutPasteType.Copy: //复制
                        CopyComponents(aTargetAccount, indexs, progress);
                        break;
                    case CopyCutPasteType.Cut://剪切
                        CutComponents(aTargetAccount, indexs, progress);
                        break;
                }
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("粘贴", ex);
            }
        }

        /// <summary>
        /// Copies every listed component from each source account into the target account's
        /// database without removing the source rows.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void CopyComponents(long aTargetAccount, Dictionary<long, List<long>> indexs, Progress progress)
        {
            try
            {
                // The target index and the select command are built once and shared by all source
                // accounts and chunks.
                DBIndex _TargetIndex = DBKeyHelper.GetDBIndex(aTargetAccount);
                var _SelectCommand = ComponentShortChainEditor.Select(ReadColumns.ToArray());
                foreach (long _Acc in indexs.Keys)
                {
                    // Column overrides for pasted rows, built per source account: components from
                    // another account are rebound to the target account at account level, while
                    // same-account pastes keep their stored binding because the dictionary stays
                    // empty.
                    Dictionary<SqlColumn, object> keyValuePairs = new Dictionary<SqlColumn, object>();
                    if (_Acc != aTargetAccount)
                    {
                        keyValuePairs[ComponentShortChainEditor.ComponentBindings] = aTargetAccount;
                        keyValuePairs[ComponentShortChainEditor.ComponentLevel] = EComponentBindLevel.Account;
                    }
                    DBIndex _SourceIndex = DBKeyHelper.GetDBIndex(_Acc);
                    // The lambda captures this account's source index and override dictionary, so
                    // all of its chunks read from the same database.
                    Parallel.ForEach(ListSplitHelper<long>.SplitByCount(indexs[_Acc], AppConfig.TaskCount), (data) =>
                    {
                        if (data == null || data.Count < 0)
                        {
                            return;
                        }
                        if (_SelectCommand == null)
                        {
                            return;
                        }
                        // Each parallel chunk reads through its own copy of the shared select
                        // command with its own filter, so chunks do not share a filter.
                        DataReader reader = _SelectCommand.Copy(ComponentShortChainEditor.ComponentID == data).ExecuteDataReader(_SourceIndex); //查询粘贴材料的sql
                        foreach (var dr in reader.Read())
                        {
                            // Column 5 of the read row is passed as the component id, and Cut uses
                            // that same value as ComponentID when it deletes the source row. A
                            // return of 1 counts as a pasted row; -1 means the target count limit
                            // was hit.
                            switch (PasteInsert(_TargetIndex, aTargetAccount, (long)dr[5], keyValuePairs, dr, progress, CopyCutPasteType.Copy))
                            {
                                case 1:
                                    if (progress != null)
                                    {
                                        // MaxCount is shared across chunks and accounts, hence
                                        // Interlocked; here it only moves when a Progress is
                                        // given.
                                        Interlocked.Increment(ref MaxCount);
                                    }
                                    break;
                                case -1:
                                    if (progress != null)
                                    {
                                        // On hitting the limit, the message is shown and only this
                                        // chunk stops, while other chunks and later accounts still
                                        // run. Without a Progress the -1 is passed over and
                                        // reading continues.
                                        progress.DisplayValue = ResultCode.COMP_SHORT_CHAIN_ARGETCOUNT_LARGER.GetDescription();
                                        return;
                                    }
                                    break;
                            }
                        }
                    });
                }
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("粘贴", ex);
            }
        }

        /// <summary>
        /// Moves components by running the same read and paste as copy, then deleting each
        /// successfully pasted row from its source account.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void CutComponents(long aTargetAccount, Dictionary<long, List<long>> indexs, Progress progress)
        {
            try
            {
                DBIndex _TargetIndex = DBKeyHelper.GetDBIndex(aTargetAccount);
                var _SelectCommand = ComponentShortChainEditor.Select(ReadColumns.ToArray());
                foreach (long _Acc in indexs.Keys)
                {
                    // Cancellation is checked only between source accounts; chunks already started
                    // run to the end.
                    if (progress != null && progress.IsCancel)
                    {
                        return;
                    }
                    Dictionary<SqlColumn, object> keyValuePairs = new Dictionary<SqlColumn, object>();
                    if (_Acc != aTargetAccount)
                    {
                        keyValuePairs[ComponentShortChainEditor.ComponentBindings] = aTargetAccount;
                        keyValuePairs[ComponentShortChainEditor.ComponentLevel] = EComponentBindLevel.Account;
                    }
                    DBIndex _SourceIndex = DBKeyHelper.GetDBIndex(_Acc);
                    Parallel.ForEach(ListSplitHelper<long>.SplitByCount(indexs[_Acc], AppConfig.TaskCount), (data) =>
                    {
                        if (data == null || data.Count < 0)
                        {
                            return;
                        }
                        // Same as in copy: each chunk reads through its own copy of the shared
                        // select command with its own filter.
                        DataReader reader = _SelectCommand.Copy(ComponentShortChainEditor.ComponentID == data).ExecuteDataReader(_SourceIndex);

                        foreach (var dr in reader.Read())
                        {
                            // Rows are pasted with the Cut type instead of Copy.
                            switch (PasteInsert(_TargetIndex, aTargetAccount, (long)dr[5], keyValuePairs, dr, progress, CopyCutPasteType.Cut))
                            {
                                case 1:
                                    if (progress != null)
                                    {
                                        Interlocked.Increment(ref MaxCount);
                                    }
                                    // The source row is removed only after PasteInsert returned 1,
                                    // so a refused or failed paste leaves it in place. If the
                                    // delete affects no row, MaxCount is taken down by one.
                                    if (ComponentShortChainEditor.Delete(ComponentShortChainEditor.ComponentID == (long)dr[5]).ExecuteNonQuery(_SourceIndex) <= 0)
                                    {
                                        Interlocked.Decrement(ref MaxCount);
                                    }
                                    break;
                                case -1:
                                    if (progress != null)
                                    {
                                        // As in copy, hitting the limit ends only this chunk, and
                                        // only when a Progress is given.
                                        progress.DisplayValue = ResultCode.COMP_SHORT_CHAIN_ARGETCOUNT_LARGER.GetDescription();
                                        return;
                                    }
                                    break;
                            }
                        }
                    });
                }
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("粘贴", ex);
            }
        }

        #endregion Copy Past

        #region 删除

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="acc"></param>
        /// <param name="list"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int Delete(long acc, List<long> list, Progress aProgress = null)
        {
            // Sum of the chunk results that end up positive, returned as is when an exception is
            // logged.
            int _Count = 0;
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return 0;
                }

                var _Index = DBKeyHelper.GetDBIndex(acc);
                var _SplitData = ListSplitHelper<long>.SplitByCount(list, AppConfig.TaskCount);
                // Shared lock object for the binding fallback below, so only one chunk at a time
                // runs the lookup and the tag inserts.
                string _Lock = "";
                Parallel.ForEach(_SplitData, (data) =>
                {
                    // The code counts 0 as nothing done and any positive value as deletions, and
                    // it treats 2 as the binding-blocked case handled next.
                    int _Result = DeleteComponent(_Index, data, OperationTypeEnumX.COMPONENT_SHORT_CHAIN_DELETE, aProgress);
                    //当被绑定阻塞时 如果当前删除的部分或者全部的组件已经被成功删除
                    if (_Result == 2)
                    {
                        lock (_Lock)
                        {
                            // Reads the ComponentListId values of this chunk that are still
                            // present; ids missing from that result are treated as already
                            // deleted.
                            var datas = BComponentList.Select(ComponentListTable.ComponentListId, _Index, data);
                            data.ForEach(p =>
                            {
                                // Values come back as objects, so each is turned into text and
                                // parsed as long before comparing; an entry that fails to parse
                                // never matches.
                                if (!datas.Exists(k =>
                                {
                                    if (long.TryParse(k.ToString(), out var value) && value == p)
                                    {
                                        return true;
                                    }
                                    return false;
                                }))
                                {
                                    // Example: chunk [10, 11, 12] with only 11 still listed gives
                                    // delete tags for 10 and 12 and sets _Result to 1, so the
                                    // chunk adds 1 however many ids were tagged. If all three are
                                    // still listed, _Result stays 2 and adds 2.
                                    BTag.InsertDeleteTag(_Index, acc, p, ELocalMateriayType.ComponentShortChain);
                                    _Result = 1;
                                }
                            });
                        }
                    }

                    //调试
                    if (_Result == 0 && data.Count>0)
                    {
                        // Writes the first id of a chunk that counted nothing to the console.
                        Console.WriteLine("接口删除 id:" + data[0]);
                    }

                    if (0 < _Result)
                    {
                        Interlocked.Add(ref _Count, _Result);
                    }
                });

                // A cancel seen after all chunks makes the method report 0, even though chunks
                // that ran may already have deleted rows.
                if (aProgress != null && aProgress.IsCancel)
                {
                    return 0;
                }
                return _Count;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("删除", ex);
                return _Count;
            }
        }
        #endregion 删除

        #region 编辑
        /// <summary>
        /// 删除之后再添加
        /// </summary>
        /// <param name="acc"></param>
        /// <param name="list"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int DeleteReAdd(long acc, List<long> list, Progress aProgress = null)
        {
            // Sum of positive chunk results from DeleteReAddComponent, returned as is when an
            // exception is logged.
            int _SuccessCount = 0;
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return 0;
                }

                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(list, AppConfig.TaskCount), (data) =>
                {
                    // Unlike restore and delete, this passes the account id instead of a DBIndex,
                    // and it hands both operation types with each chunk.
                    int _Result = DeleteReAddComponent(acc, data, OperationTypeEnumX.COMPONENT_SHORT_CHAIN_REJECT_MODIFY, OperationTypeEnumX.COMPONENT_SHORT_CHAIN_EDIT, aProgress);
                    if (0 < _Result)
                    {
                        Interlocked.Add(ref _SuccessCount, _Result);
                    }
                });

                // Cancellation returns 0 and also skips SetUUID; an exception skips it as well.
                if (aProgress != null && aProgress.IsCancel)
                {
                    return 0;
                }
                //给账户添加短链 uuID
                Common.AddMaterialID.SetUUID(acc);

                return _SuccessCount;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("删除", ex);
                return _SuccessCount;
            }
        }

        #endregion 编辑
        #region 统一操作

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WordEditCommon(Progress aProgress, long acc, List<long> Ids, object aEditMode)
        {
            // The as cast yields null for any other model type, so the first use of Columns throws
            // and the catch below logs it with nothing edited.
            WordCommonEditModel wordCommonEditModel = aEditMode as WordCommonEditModel;
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }

                // MergeColumns turns the model's chosen columns into the list read for each row;
                // the same list feeds every chunk.
                var _Columns = MergeColumns(wordCommonEditModel.Columns); //设置列
                DBIndex _Index = DBKeyHelper.GetDBIndex(acc);
                // At most four chunks run at once, and each builds its own select command so
                // chunks do not share filters.
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount), new ParallelOptions { MaxDegreeOfParallelism = 4 }, (data) =>
                {
                    if (data == null || data.Count < 0)
                    {
                        return;
                    }
                    var _SelectCommand = ComponentShortChainEditor.Select(_Columns.ToArray());
                    _SelectCommand.WhereBuilder = ComponentShortChainEditor.ComponentID == data;
                    // Only rows whose EditorTag is Default are read. The update repeats that
                    // filter, so a row whose tag changed between read and write is left alone.
                    _SelectCommand.Where(ComponentShortChainEditor.EditorTag == (short)Prilarix.HuiChuan.ETagType.Default);
                    DataReader _DataReader = _SelectCommand.ExecuteDataReader(_Index);
                    foreach (var dr in _DataReader.Read())
                    {
                        ParameterArray _ParameterArray = new ParameterArray();
                        // Parameters are built from the row and its LocalStatus. The update runs
                        // only when the builder returns true, and a tag is written only when the
                        // update touched at least one row.
                        if (BuildCommonEditParameters(acc, dr["LocalStatus"].ToString(), dr, wordCommonEditModel, ref _ParameterArray)
                            && ComponentShortChainEditor.Update(_ParameterArray.ToArray()).Where(ComponentShortChainEditor.ComponentID == long.Parse(dr[ComponentShortChainEditor.ComponentID.Name].ToString()) && ComponentShortChainEditor.EditorTag == (short)Prilarix.HuiChuan.ETagType.Default).ExecuteNonQuery(_Index) > 0)
                        {
                            // 添加及修改 and 只修改 both record a Modify tag with the row's ids and
                            // LocalStatus; 只添加 and any other type leave the updated row untagged.
                            switch (wordCommonEditModel.OperateType)
                            {
                                case Prilarix.ExControl.OperateType.添加及修改:
                                    BTag.InsertTag(_Index, dr["ComponentID"].ToLong(), dr["AccountID"].ToLong(), dr["BusinessID"].ToLong(), ETagType.Modifiy, ELocalMateriayType.ComponentShortChain, dr["LocalStatus"].ToString());
                                    break;

                                case Prilarix.ExControl.OperateType.只添加:
                                    break;

                                case Prilarix.ExControl.OperateType.只修改:
                                    BTag.InsertTag(_Index, dr["ComponentID"].ToLong(), dr["AccountID"].ToLong(), dr["BusinessID"].ToLong(), ETagType.Modifiy, ELocalMateriayType.ComponentShortChain, dr["LocalStatus"].ToString());

                                    break;
                            }
                        }
                    }
                });
            }
            catch (Exception ex)
            {
                // Failures from any chunk end here, including a wrong model type; rows already
                // updated stay updated.
                AppLogger.Logger.Error("添加及修改", ex);
            }

        }



        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WordEditDelete(Progress aProgress, long acc, List<long> Ids, object aEditMode)
        {
            // Follows the same flow as the common edit, with BuildDeleteEditParameters deciding
            // what to write; a model of another type gives null and ends in the catch.
            WordDeleteEditModel wordDeleteEditModel = aEditMode as WordDeleteEditModel;
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                var cList = MergeColumns(wordDeleteEditModel.Columns);
                DBIndex _Index = DBKeyHelper.GetDBIndex(acc);

                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount), new ParallelOptions() { MaxDegreeOfParallelism = 4 }, (data) =>
                {

                    // Each chunk builds its own select command, capped at four running at once.
                    var _SelectCommand = ComponentShortChainEditor.Select(cList.ToArray());
                    _SelectCommand.WhereBuilder = ComponentShortChainEditor.ComponentID == data;
                    _SelectCommand.Where(ComponentShortChainEditor.EditorTag == (short)Prilarix.HuiChuan.ETagType.Default);
                    DataReader _DataReader = _SelectCommand.ExecuteDataReader(_Index);
                    foreach (var dr in _DataReader.Read())
                    {
                        ParameterArray _ParameterArray = new ParameterArray();
                        // The ComponentID value is cast straight to long here, so it must come
                        // back boxed as a long, whereas the other edits parse its text.
                        if (BuildDeleteEditParameters(dr["LocalStatus"].ToString(), dr, wordDeleteEditModel, ref _ParameterArray)
                            && ComponentShortChainEditor.Update(_ParameterArray.ToArray()).Where(ComponentShortChainEditor.ComponentID == (long)dr[ComponentShortChainEditor.ComponentID.Name] && ComponentShortChainEditor.EditorTag == (short)Prilarix.HuiChuan.ETagType.Default).ExecuteNonQuery(_Index) > 0)
                        {
                            // Tagging follows the same rule as the common edit: a Modify tag for
                            // 添加及修改 and 只修改, and none for 只添加.
                            switch (wordDeleteEditModel.OperateType)
                            {
                                case Prilarix.ExControl.OperateType.添加及修改:
                                    BTag.InsertTag(_Index, dr["ComponentID"].ToLong(), dr["AccountID"].ToLong(), dr["BusinessID"].ToLong(), ETagType.Modifiy, ELocalMateriayType.ComponentShortChain, dr["LocalStatus"].ToString());
                                    break;
                                case Prilarix.ExControl.OperateType.只添加:
                                    break;
                                case Prilarix.ExControl.OperateType.只修改:
                                    BTag.InsertTag(_Index, dr["ComponentID"].ToLong(), dr["AccountID"].ToLong(), dr["BusinessID"].ToLong(), ETagType.Modifiy, ELocalMateriayType.ComponentShortChain, dr["LocalStatus"].ToString());
                                    break;
                            }
                        }
                    }
                });
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("添加及修改", ex);
            }
        }



        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WordEditReplace(Progress aProgress, long acc, List<long> Ids, object aEditMode)
        {
            // Replaces text matching FindString in the chosen columns with CommonString and tags
            // changed rows the same way as the other word edits.
            WordReplaceEditModel wordReplaceEditModel = aEditMode as WordReplaceEditModel;
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                var cList = MergeColumns(wordReplaceEditModel.Columns);
                // The regex is built once from FindString and ROpt and shared by every chunk.
                var regex = WordEditHelper.GetWordEditRegex(wordReplaceEditModel.FindString, wordReplaceEditModel.ROpt);
                DBIndex _Index = DBKeyHelper.GetDBIndex(acc);
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount), new ParallelOptions() { MaxDegreeOfParallelism = 4 }, (data) =>
                {
                    if (data == null || data.Count < 0)
                    {
                        return;
                    }
                    var _SelectCommand = ComponentShortChainEditor.Select(cList.ToArray());
                    _SelectCommand.WhereBuilder = ComponentShortChainEditor.ComponentID == data;
                    _SelectCommand.Where(ComponentShortChainEditor.EditorTag == (short)Prilarix.HuiChuan.ETagType.Default);
                    DataReader _DataReader = _SelectCommand.ExecuteDataReader(_Index);
                    foreach (var dr in _DataReader.Read())
                    {
                        ParameterArray _ParameterArray = new ParameterArray();
                        // EditWordReplaceList fills the parameters and returns whether to update;
                        // false skips both the update and the tag.
                        if (EditWordReplaceList(acc, dr["LocalStatus"].ToString(), dr, ref _ParameterArray, regex, wordReplaceEditModel.CommonString)
                            && ComponentShortChainEditor.Update(_ParameterArray.ToArray()).Where(ComponentShortChainEditor.ComponentID == long.Parse(dr[ComponentShortChainEditor.ComponentID.Name].ToString()) && ComponentShortChainEditor.EditorTag == (short)Prilarix.HuiChuan.ETagType.Default).ExecuteNonQuery(_Index) > 0)
                        {
                            switch (wordReplaceEditModel.OperateType)
                            {
                                case Prilarix.ExControl.OperateType.添加及修改:
                                    BTag.InsertTag(_Index, dr["ComponentID"].ToLong(), dr["AccountID"].ToLong(), dr["BusinessID"].ToLong(), ETagType.Modifiy, ELocalMateriayType.ComponentShortChain, dr["LocalStatus"].ToString());
                                    break;

                                case Prilarix.ExControl.OperateType.只添加:
                                    break;

                                case Prilarix.ExControl.OperateType.只修改:
                                    BTag.InsertTag(_Index, dr["ComponentID"].ToLong(), dr["AccountID"].ToLong(), dr["BusinessID"].ToLong(), ETagType.Modifiy, ELocalMateriayType.ComponentShortChain, dr["LocalStatus"].ToString());
                                    break;
                            }
                        }
                    }
                });
            }
            catch (Exception ex)
            {
                // Logged under the same label as the other word edits, and the rows already
                // replaced are kept.
                AppLogger.Logger.Error("添加及修改", ex);
            }
        }
        #endregion 统一操作

        #endregion Public Funciton

    }
}
