/*
 * Applies bulk text edits (regex replace, insert, delete, common edits and URL rewriting) to
 * stored records of one account. Every public entry point returns early if the progress object is
 * already cancelled, merges the edit model's columns with BaseColumns2, resolves the account's
 * database index, splits the ids with AppConfig.TaskCount and runs up to four chunks at once
 * through Parallel.ForEach. Each chunk worker gets the same shared ConcurrentBag for parent ids.
 * The Apply helpers fill a ParameterArray with changed column values plus a re-serialized local
 * status, and the insert helpers turn such values into insert, tag and list writes. Entry points
 * log and swallow exceptions, so callers get no failure signal.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Web;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Huichuan;
using Prilarix.ExControl;
using Prilarix.ExControl.Controls.ExWordEdit;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Valid;
using QuaveNor;
using QuaveNor.v3;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using DataAccess;
using Diagnostics;

namespace Prilarix.HuiChuan.Bll
{
    public partial class BSEMHunter
    {
        #region 批量编辑方法
        /// <summary>
        /// Chunked replace that hands each chunk to its own OldWordReplaceState instance. The regex
        /// and merged columns are built once and shared by every chunk.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public static void WordEditReplaceOld(Progress aProgress, long acc, List<long> Ids, object aEditMode)
        {
            try
            {
                // An 'as' cast gives null for any other model type. The first member access below
                // then throws, and the catch logs it, so no row is edited.
                WordReplaceEditModel wordReplaceEditModel = aEditMode as WordReplaceEditModel;
                // Cancellation is checked only once, before any chunk starts, so a cancel during
                // the run must be honoured inside the chunk workers. A null progress means the run
                // cannot be cancelled.
                if (aProgress != null)
                {
                    if (aProgress.IsCancel)
                    {
                        return;
                    }
                }

                // The worker reads the base columns together with the requested ones, with
                // duplicates by name removed (see MergeColumns).
                var _Columns = MergeColumns(wordReplaceEditModel.Columns);
                // The pattern is compiled once from FindString and ROpt. All parallel chunks share
                // it, which works because a .NET Regex instance can be used for matching from
                // several threads.
                var _Regex = WordEditHelper.GetWordEditRegex(wordReplaceEditModel.FindString, wordReplaceEditModel.ROpt);
                var _Index = HuiChuan.Helper.DBKeyHelper.GetDBIndex(acc);
                // The id list is cut into sublists using AppConfig.TaskCount, and each sublist
                // becomes one unit of parallel work.
                var _Ids = ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount);
                // A ConcurrentBag is used because up to four workers may add to it at the same
                // time; a plain List would not be thread-safe here.
                var _ParentIds = new ConcurrentBag<long>();
                Parallel.ForEach(_Ids, new ParallelOptions { MaxDegreeOfParallelism = 4 }, (_childIds) =>
                {
                    // A fresh state object per chunk keeps per-chunk data apart. Only the
                    // progress, model, regex, column list and parent-id bag are shared references.
                    new OldWordReplaceState { aProgress = aProgress, AccountId = acc, _Index = _Index, _Columns = _Columns, wordReplaceEditModel = wordReplaceEditModel, _Regex = _Regex, _ParentIds = _ParentIds }.ApplyReplaceEdit(_childIds);
                });

            }
            catch (Exception ex)
            {
                // The exception stops the whole batch but is only logged, so chunks already
                // finished keep their writes.
                AppLogger.Logger.Error("修改方法错误", ex);
            }
        }

        /// <summary>
        /// 批量编辑基础方法
        /// </summary>
        /// <param name="accId"></param>
        /// <param name="aValidStatus"></param>
        /// <param name="aModel"></param>
        /// <param name="wordReplaceEditModel"></param>
        /// <param name="aRegex"></param>
        /// <param name="aList"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool ApplyWordReplace(long accId, string aValidStatus, DataReaderItem aModel, WordReplaceEditModel wordReplaceEditModel, Regex aRegex, ref ParameterArray aList)
        {
            // HasChange is never reassigned. HasEdit |= HasChange therefore just flips HasEdit to
            // true the first time any column yields a changed value.
            var HasChange = true;
            try
            {
                string aWebStatus = null;
                // The row's stored status JSON is read once. Each changed column then folds its
                // validation result into this list, which is written back after the loop.
                var _LocalStatus = MyJson.Deserialize<List<LocalStatusModel>>(aValidStatus);
                bool HasEdit = false;
                for (int i = 0; i < wordReplaceEditModel.Columns.Count; i++)
                {
                    Column aColumn = wordReplaceEditModel.Columns[i].Column;
                    var column = aColumn.Name;
                    // Columns whose lower-cased name equals the looked-up string go through the
                    // Http variant of the replace helper. Every other column uses the plain
                    // variant.
                    if (column.ToLower() == StringResources.StringLookup.GetMessage(3716))
                    {
                        // The cell is cast to string. A value that is not a string throws, and the
                        // catch below makes the row report false, while entries already added to
                        // aList for earlier columns stay there.
                        var result = WordEditHelper.WordEditReplaceHttp((string)aModel[column], wordReplaceEditModel.ReplaceString, aRegex);
                        // A false Result means the helper made no replacement, so the column adds
                        // nothing and does not count as an edit.
                        if (!result.Result)
                        {
                            continue;
                        }
                        // aList is passed by ref, so the caller sees every added column value.
                        // Each column's new value is also validated right away against the
                        // account.
                        aList.Add(aColumn, result.NewValue);
                        _LocalStatus = ValidCommon.GetLocalStatusModel(SEMHunterValid.ValidColumn(aColumn, result.NewValue, accId), _LocalStatus, column);
                        HasEdit |= HasChange;
                    }
                    else
                    {
                        var result = WordEditHelper.WordEditReplace((string)aModel[column], wordReplaceEditModel.ReplaceString, aRegex);
                        if (!result.Result)
                        {
                            continue;
                        }
                        aList.Add(aColumn, result.NewValue);
                        _LocalStatus = ValidCommon.GetLocalStatusModel(SEMHunterValid.ValidColumn(aColumn, result.NewValue, accId), _LocalStatus, column);
                        HasEdit |= HasChange;
                    }
                }
                // Rows with no changed column return false before a LocalStatus entry is added, so
                // an unchanged row leaves aList as it was.
                if (!HasEdit)
                {
                    return HasEdit;
                }
                // The merged status goes into aList last, after all column values, as one
                // serialized LocalStatus parameter.
                aWebStatus = Prilarix.Common.MyJson.SerializeObject(_LocalStatus);
                aList.Add(Prilarix.Data.V3.HuiChuan.SEMSeniorHunterEditor.LocalStatus, aWebStatus);
                return HasEdit;
            }
            catch (Exception ex)
            {
                // Any failure while processing the row makes it report false, so the caller treats
                // it as not edited.
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125768), ex);
                return false;
            }


        }
        /// <summary>
        /// Chunked insert that passes each chunk to RunWordInsertDirect. It has the same cancel,
        /// merge, split and parallel steps as the replace entry points, but builds no regex.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public static void WordEditInsertOld(Progress aProgress, long acc, List<long> Ids, object aEditMode)
        {
            try
            {
                // A model of the wrong type becomes null here. The MergeColumns call then throws,
                // and the catch logs it.
                WordInsertEditModel wordInsertEditModel = aEditMode as WordInsertEditModel;
                if (aProgress != null)
                {
                    if (aProgress.IsCancel)
                    {
                        return;
                    }
                }
                var _Columns = MergeColumns(wordInsertEditModel.Columns);
                var _Index = HuiChuan.Helper.DBKeyHelper.GetDBIndex(acc);
                var _Ids = ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount);
                // All insert chunks add to this one thread-safe bag.
                var _ParentIds = new ConcurrentBag<long>();
                Parallel.ForEach(_Ids, new ParallelOptions { MaxDegreeOfParallelism = 4 }, (_childIds) =>
                {
                    RunWordInsertDirect(_Index, acc, _Columns, aProgress, _childIds, wordInsertEditModel, _ParentIds);
                });

            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("插入方法错误", ex);
            }
        }
        /// <summary>
        /// 批量编辑基础方法
        /// </summary>
        /// <param name="accId"></param>
        /// <param name="aValidStatus"></param>
        /// <param name="aModel"></param>
        /// <param name="wordInsertEditModel"></param>
        /// <param name="aList"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool ApplyWordInsert(long accId, string aValidStatus, DataReaderItem aModel, WordInsertEditModel wordInsertEditModel, ref ParameterArray aList)
        {
            try
            {
                string aWebStatus = null;
                // HasChange stays true. The plain assignment HasEdit = HasChange below acts like
                // the |= used in the replace helper, since HasEdit never goes back to false.
                var HasChange = true;
                var _LocalStatus = MyJson.Deserialize<List<LocalStatusModel>>(aValidStatus);
                bool HasEdit = false;
                for (int i = 0; i < wordInsertEditModel.Columns.Count; i++)
                {
                    Column aColumn = wordInsertEditModel.Columns[i].Column;
                    var column = aColumn.Name;
                    if (column.ToLower() == StringResources.StringLookup.GetMessage(3716))
                    {

                        // With IsSkipNull set, a null or empty cell is left alone, so the insert
                        // text is added only to cells that already have content.
                        if (wordInsertEditModel.IsSkipNull && string.IsNullOrEmpty((string)aModel[column]))
                        {
                            continue;
                        }
                        // The Post flag from the model is passed to the helper together with the
                        // insert text. As in the other branch, only a true Result adds the column.
                        var result = WordEditHelper.WordEditInsertHttp((string)aModel[column], wordInsertEditModel.InsertString, wordInsertEditModel.Post);
                        if (!result.Result)
                        {
                            continue;
                        }
                        aList.Add(aColumn, result.NewValue);
                        _LocalStatus = ValidCommon.GetLocalStatusModel(SEMHunterValid.ValidColumn(aColumn, result.NewValue, accId), _LocalStatus, column);
                        // The validation result for the new value is folded into the status list,
                        // the same way as in the replace helper.
                        HasEdit = HasChange;
                    }
                    else
                    {
                        if (wordInsertEditModel.IsSkipNull && string.IsNullOrEmpty((string)aModel[column]))
                        {
                            continue;
                        }
                        var result = WordEditHelper.WordEditInsert((string)aModel[column], wordInsertEditModel.InsertString, wordInsertEditModel.Post);
                        if (!result.Result)
                        {
                            continue;
                        }
                        aList.Add(aColumn, result.NewValue);
                        _LocalStatus = ValidCommon.GetLocalStatusModel(SEMHunterValid.ValidColumn(aColumn, result.NewValue, accId), _LocalStatus, column);
                        HasEdit = HasChange;
                    }


                }
                // With no inserted column, the row adds nothing to aList and reports false.
                if (!HasEdit)
                {
                    return HasEdit;
                }
                aWebStatus = Prilarix.Common.MyJson.SerializeObject(_LocalStatus);
                // The updated status is appended once per edited row, after its column values.
                aList.Add(Prilarix.Data.V3.HuiChuan.SEMSeniorHunterEditor.LocalStatus, aWebStatus);
                return HasEdit;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125858), ex);
                return false;
            }


        }
        /// <summary>
        /// URL variant of the chunked edit. The model arrives already typed, so there is no cast,
        /// but a null model still throws at MergeColumns and is logged.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public static void UrlEditOld(Progress aProgress, long acc, List<long> Ids, URLEditModel aModel)
        {

            try
            {
                if (aProgress != null)
                {
                    if (aProgress.IsCancel)
                    {
                        return;
                    }
                }
                var _Columns = MergeColumns(aModel.Columns);
                var _Index = HuiChuan.Helper.DBKeyHelper.GetDBIndex(acc);
                var _Ids = ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount);
                var _ParentIds = new ConcurrentBag<long>();
                Parallel.ForEach(_Ids, new ParallelOptions { MaxDegreeOfParallelism = 4 }, (_childIds) =>
                {
                    // Each chunk goes to RunUrlEdit with the shared column list, model and
                    // parent-id bag.
                    RunUrlEdit(_Index, acc, _Columns, aProgress, _childIds, aModel, _ParentIds);
                });
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("Url方法错误", ex);

            }


        }
        /// <summary>
        /// 批量编辑基础方法
        /// </summary>
        /// <param name="accId"></param>
        /// <param name="aValidStatus"></param>
        /// <param name="aModel"></param>
        /// <param name="aURLEditModel"></param>
        /// <param name="aList"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool ApplyUrlEdit(long accId, string aValidStatus, DataReaderItem aModel, URLEditModel aURLEditModel, ref ParameterArray aList)
        {
            // As in the other helpers, HasChange is constant true. HasEdit records whether any
            // column produced a different URL.
            var HasChange = true;
            try
            {
                bool HasEdit = false;
                var _LocalStatus = MyJson.Deserialize<List<LocalStatusModel>>(aValidStatus);
                string aWebStatus = null;
                foreach (SqlColumn aSqlColumn in aURLEditModel.Columns)
                {
                    Column aColumn = aSqlColumn.Column;
                    var column = aColumn.Name;
                    // Columns matching this looked-up name use URLEditHelper.URLEdit. All other
                    // URL columns use URLEditHttp.
                    if (column.ToLower() == StringResources.StringLookup.GetMessage(4506))
                    {
                        if (aURLEditModel.IsSkipNull && string.IsNullOrEmpty((string)aModel[column]))
                        {
                            continue;
                        }
                        var result = URLEditHelper.URLEdit((string)aModel[column], aURLEditModel);
                        if (!result.Result)
                        {
                            continue;
                        }
                        // Unlike the word helpers, an edit that gives back the same text is
                        // skipped. A URL rule that changes nothing therefore does not mark the row
                        // as edited or touch its status.
                        if (result.NewValue.Equals((string)aModel[column]))
                        {
                            continue;
                        }
                        // HasEdit is set before the value is added, but both happen only after
                        // both skip checks pass.
                        HasEdit |= HasChange;
                        aList.Add(aColumn, result.NewValue);
                        _LocalStatus = ValidCommon.GetLocalStatusModel(SEMHunterValid.ValidColumn(aColumn, result.NewValue, accId), _LocalStatus, column);
                    }
                    else
                    {
                        if (aURLEditModel.IsSkipNull && string.IsNullOrEmpty((string)aModel[column]))
                        {
                            continue;
                        }
                        // The remaining columns use the Http variant. They go through the same
                        // skip-null, Result and unchanged-value checks as the first branch.
                        var result = URLEditHelper.URLEditHttp((string)aModel[column], aURLEditModel);
                        if (!result.Result)
                        {
                            continue;
                        }
                        if (result.NewValue.Equals((string)aModel[column]))
                        {
                            continue;
                        }
                        HasEdit |= HasChange;
                        aList.Add(aColumn, result.NewValue);
                        _LocalStatus = ValidCommon.GetLocalStatusModel(SEMHunterValid.ValidColumn(aColumn, result.NewValue, accId), _LocalStatus, column);
                    }
                }
                // Rows where every URL column was skipped or unchanged return false without a
                // LocalStatus entry.
                if (!HasEdit)
                {
                    return HasEdit;
                }
                aWebStatus = Prilarix.Common.MyJson.SerializeObject(_LocalStatus);
                aList.Add(Prilarix.Data.V3.HuiChuan.SEMSeniorHunterEditor.LocalStatus, aWebStatus);
                return HasEdit;
            }
            catch (Exception ex)
            {
                // Failure anywhere in the row, including a failed cast, gives false and logs the
                // looked-up message.
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125932), ex);
                return false;
            }


        }

        #endregion
        /// <summary>
        /// 修改方法
        /// </summary>
        /// <param name="acc"></param>
        /// <param name="Ids"></param>
        /// <param name="aEditMode"></param>

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public static void WordEditCommon(Progress aProgress, long acc, List<long> Ids, object aEditMode)
        {

            // Common edit: the model is cast, and the chunks go to RunWordCommonEdit up to four at
            // a time.
            try
            {
                WordCommonEditModel wordCommonEditModel = aEditMode as WordCommonEditModel;
                if (aProgress != null)
                {
                    if (aProgress.IsCancel)
                    {
                        return;
                    }
                }
                // The merged list (base columns first, then requested ones not already present) is
                // the one given to each chunk.
                var _TempC = MergeColumns(wordCommonEditModel.Columns);
                var _Index = HuiChuan.Helper.DBKeyHelper.GetDBIndex(acc);
                var _Ids = ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount);
                var _ParentIds = new ConcurrentBag<long>();
                Parallel.ForEach(_Ids, new ParallelOptions { MaxDegreeOfParallelism = 4 }, (_childIds) =>
                {
                    // The chunk is handled by RunWordCommonEdit, with the merged column list.
                    RunWordCommonEdit(_Index, acc, _TempC, aProgress, _childIds, wordCommonEditModel, _ParentIds);
                });
            }
            catch (Exception ex)
            {
                // Exceptions end the batch and are only logged.
                AppLogger.Logger.Error("百度修改方法错误", ex);

            }
        }
        /// <summary>
        /// 修改方法
        /// </summary>
        /// <param name="acc"></param>
        /// <param name="Ids"></param>
        /// <param name="aEditMode"></param>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public static void WordEditDelete(Progress aProgress, long acc, List<long> Ids, object aEditMode)
        {

            // Delete edit with the same structure. Each chunk goes to RunWordDelete with the
            // shared merged columns and parent-id bag.
            try
            {
                // A model that is not a WordDeleteEditModel becomes null, and the batch fails at
                // MergeColumns into the catch.
                WordDeleteEditModel wordDeleteEditModel = aEditMode as WordDeleteEditModel;
                if (aProgress != null)
                {
                    if (aProgress.IsCancel)
                    {
                        return;
                    }
                }
                var _TempC = MergeColumns(wordDeleteEditModel.Columns);
                var _Index = HuiChuan.Helper.DBKeyHelper.GetDBIndex(acc);
                var _Ids = ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount);
                var _ParentIds = new ConcurrentBag<long>();
                // At most four delete chunks run at once, whatever the number of sublists.
                Parallel.ForEach(_Ids, new ParallelOptions { MaxDegreeOfParallelism = 4 }, (_childIds) =>
                {
                    RunWordDelete(_Index, acc, _TempC, aProgress, _childIds, wordDeleteEditModel, _ParentIds);
                });

            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("删除方法错误", ex);

            }
        }
        /// <summary>
        /// 修改方法
        /// </summary>
        /// <param name="acc"></param>
        /// <param name="Ids"></param>
        /// <param name="aEditMode"></param>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public static void WordEditReplace(Progress aProgress, long acc, List<long> Ids, object aEditMode)
        {
            // Replace entry point that sends chunks to RunWordReplace instead of building a
            // per-chunk state object.
            try
            {
                WordReplaceEditModel wordReplaceEditModel = aEditMode as WordReplaceEditModel;
                if (aProgress != null)
                {
                    if (aProgress.IsCancel)
                    {
                        return;
                    }
                }

                var _Columns = MergeColumns(wordReplaceEditModel.Columns);
                // Built once per call so that chunks do not each compile the pattern.
                var _Regex = WordEditHelper.GetWordEditRegex(wordReplaceEditModel.FindString, wordReplaceEditModel.ROpt);
                var _Index = HuiChuan.Helper.DBKeyHelper.GetDBIndex(acc);
                var _Ids = ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount);
                var _ParentIds = new ConcurrentBag<long>();
                Parallel.ForEach(_Ids, new ParallelOptions { MaxDegreeOfParallelism = 4 }, (_childIds) =>
                {
                    // As in WordEditReplaceOld, the worker gets the regex and the merged columns.
                    RunWordReplace(_Index, acc, _Columns, aProgress, _childIds, wordReplaceEditModel, _Regex, _ParentIds);
                });

            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("修改方法错误", ex);
            }
        }
        /// <summary>
        /// 修改方法
        /// </summary>
        /// <param name="acc"></param>
        /// <param name="Ids"></param>
        /// <param name="aEditMode"></param>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public static void WordEditInsert(Progress aProgress, long acc, List<long> Ids, object aEditMode)
        {
            // Insert entry point that sends chunks to RunWordInsertBatch, unlike
            // WordEditInsertOld, which uses RunWordInsertDirect.
            try
            {
                WordInsertEditModel wordInsertEditModel = aEditMode as WordInsertEditModel;
                if (aProgress != null)
                {
                    if (aProgress.IsCancel)
                    {
                        return;
                    }
                }
                // Each insert chunk gets the merged column list.
                var _Columns = MergeColumns(wordInsertEditModel.Columns);
                var _Index = HuiChuan.Helper.DBKeyHelper.GetDBIndex(acc);
                var _Ids = ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount);
                var _ParentIds = new ConcurrentBag<long>();
                Parallel.ForEach(_Ids, new ParallelOptions { MaxDegreeOfParallelism = 4 }, (_childIds) =>
                {
                    RunWordInsertBatch(_Index, acc, _Columns, aProgress, _childIds, wordInsertEditModel, _ParentIds);
                });

            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("插入方法错误", ex);
            }
        }
        /// <summary>
        /// 修改方法
        /// </summary>
        /// <param name="acc"></param>
        /// <param name="Ids"></param>
        /// <param name="aModel"></param>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public static void UrlEdit(Progress aProgress, long acc, List<long> Ids, URLEditModel aModel)
        {
            // URL entry point that gives each chunk a new UrlEditBatch and calls UpdateIdeaUrls on
            // it.
            try
            {
                if (aProgress != null)
                {
                    if (aProgress.IsCancel)
                    {
                        return;
                    }
                }
                var _Columns = MergeColumns(aModel.Columns);
                var _Index = HuiChuan.Helper.DBKeyHelper.GetDBIndex(acc);
                var _Ids = ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount);
                var _ParentIds = new ConcurrentBag<long>();
                Parallel.ForEach(_Ids, new ParallelOptions { MaxDegreeOfParallelism = 4 }, (_childIds) =>
                {
                    // Only the references to progress, model, index, columns and bag are shared
                    // between these per-chunk objects.
                    new UrlEditBatch { aProgress = aProgress, Account = acc, aModel = aModel, _Index = _Index, _Columns = _Columns, _ParentIds = _ParentIds }.UpdateIdeaUrls(_childIds);
                });
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("Url方法错误", ex);

            }
        }

        #region Common

        /// <param name="aValue"></param>
        /// <param name="aList"></param>
        /// <returns></returns>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private static string GetParameterValue(string aValue, ParameterArray aList)
        {
            // Returns aValue (the row's local status) unless aList already holds a pending
            // LocalStatus value, in which case the first pending value wins.
            var result = aValue;
            // The lookup compares Column with ==, so it finds the pending LocalStatus entry only
            // if the stored column matches by that operator.
            var aParamter = aList.ToArray().Find((item) => item.Column == Prilarix.Data.V3.HuiChuan.SEMSeniorHunterEditor.LocalStatus);
            if (aParamter != null)
            {
                // Only the first value of the parameter is used.
                result = aParamter.Values[0].ToString();
            }
            // Two looked-up marker strings are both turned into an empty string. Any other text
            // passes through unchanged. aValue must not be null when no pending entry exists, or
            // Equals throws.
            if (result.Equals(StringResources.StringLookup.GetMessage(125974)))
            {
                result = string.Empty;
            }
            if (result.Equals(StringResources.StringLookup.GetMessage(125986)))
            {
                result = string.Empty;
            }

            return result;
        }

        /// <param name="aList"></param>
        /// <returns></returns>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private static List<SqlColumn> MergeColumns(List<SqlColumn> aList)
        {
            // The base columns always come first, so a requested column that shares a name with a
            // base column is dropped in favour of the base one.
            List<SqlColumn> TempList = new List<SqlColumn>();
            TempList.AddRange(BaseColumns2);
            foreach (SqlColumn item in aList)
            {
                // Names are compared case-sensitively with Equals. Example: if the base list held
                // A and B and the request asked for B and C, the result is base A, base B, then C.
                // A repeated name within the request is also added only once.
                if (TempList.Find((follow) => follow.Column.Name.Equals(item.Column.Name)) == null)
                {
                    TempList.Add(item);
                }
            }
            // Distinct then removes duplicates that the name check does not cover, such as a
            // repeated entry in BaseColumns2, using SqlColumn's own equality.
            return TempList.Distinct().ToList();
        }


        /// <param name="aDefaultValue"></param>
        /// <param name="Param"></param>
        /// <param name="aColumn"></param>
        /// <returns></returns>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private static string GetColumnParameterValue(string aDefaultValue, ParameterArray Param, Column aColumn)
        {

            // The value in Param overrides the default only when an entry for exactly this column
            // is present. Otherwise aDefaultValue is returned, even if it is null.
            var result = aDefaultValue;
            var aParamter = Param.ToArray().Find((item) => item.Column == aColumn);
            if (aParamter != null)
            {
                // Only the first value of the matching parameter is taken, as text.
                result = aParamter.Values[0].ToString();
            }
            return result;
        }




        #region 插入相关方法
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private static void InsertIdeaParameters(DBIndex aDBIndex, ParameterArray aList, long IdeaMtAccId, string aHost, string aAgency, string aAccount, long IdeaId, long mtAccId)
        {
            // A new record id is taken from the database index's ID, and the insert, the tag and
            // the list entry all use it.
            var AddID = AddMaterialID.GetAddID(aDBIndex.ID, ELocalMateriayType.Idea);

            // The stored values loaded for IdeaMtAccId fill in every column the edit did not set.
            var _Parameters = SemIdeaQueries.LoadIdeaValues(aDBIndex, IdeaMtAccId, AddID);
            var _aList = aList.ToArray().ToList();
            foreach (var para in _Parameters)
            {
                // Edited values already in aList win, and a loaded parameter is added only for a
                // column not yet present.
                if (_aList.Find((item) => item.Column.Equals(para.Column)) == null)
                {
                    _aList.Add(para);
                }
            }
            // The insert runs at once against aDBIndex. The tag and list writes that follow run
            // one after another, with no transaction shown around the three.
            Prilarix.Data.V3.HuiChuan.SEMSeniorHunterEditor.Insert(_aList.ToArray()).ExecuteNonQuery(aDBIndex);
            BTag.InsertTag(aDBIndex, AddID, IdeaId, mtAccId, ETagType.Add, ELocalMateriayType.SEMHunter, aAccount, StringResources.StringLookup.GetMessage(25322));
            // The list entry links the new id to mtAccId and IdeaId together with host and agency.
            BSEMIdeaList.Insert(aDBIndex, AddID, mtAccId, IdeaId, aHost, aAgency, 10126);
        }
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private static void BuildIdeaCommands(long aAccId, List<Command> aCommands, ParameterArray aList, DataReaderItem aDataReader, string aHost, string aAgency, string aAccount)
        {
            // Here the new id comes from aAccId rather than from a database index, and nothing is
            // executed: the method only queues commands.
            var AddID = AddMaterialID.GetAddID(aAccId, ELocalMateriayType.Idea);
            // The default parameters are built from the current reader row and the new id.
            var _Parameters = SemIdeaQueries.BuildEditorParameters(aDataReader, AddID, null, null);
            var _aList = aList.ToArray().ToList();
            foreach (var para in _Parameters)
            {
                // As in InsertIdeaParameters, the edited values in aList take priority over the
                // defaults built from the row.
                if (_aList.Find((item) => item.Column.Equals(para.Column)) == null)
                {
                    _aList.Add(para);
                }
            }
            // The caller gets three commands in this order (insert, tag, list entry) and must run
            // them itself, keeping that order.
            aCommands.Add(Prilarix.Data.V3.HuiChuan.SEMSeniorHunterEditor.Insert(_aList.ToArray()));
            aCommands.Add(SemIdeaQueries.BuildInsertTag(AddID, aDataReader, ETagType.Add, aAccount));
            aCommands.Add(BSEMIdeaList.InsertCommand(AddID, aDataReader, aHost));
        }
        #endregion


        #endregion

    }
}
