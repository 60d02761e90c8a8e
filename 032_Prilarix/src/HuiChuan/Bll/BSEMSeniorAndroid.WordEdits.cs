/*
 * Applies bulk text and URL edits to the rows named by a list of IDs. Each public entry point
 * takes a progress object, an account number, the IDs and an edit model. It returns at once if
 * progress is already cancelled; otherwise it fills a runner with per-run state and hands batches
 * of IDs to Parallel.ForEach, at most four batches at a time. The Old entry points pass one runner
 * straight to the loop, while the newer ones pass a small holder or worker that builds a fresh
 * runner for each batch. The private Apply methods hold the per-keyword rule: edit each chosen
 * column, queue changed values into the ParameterArray, merge the validation results into the
 * row's status JSON, and queue that status only when something changed.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Threading.Tasks;

using Prilarix.Common;
using Prilarix.Data.V3;

using Prilarix.ExControl;
using Prilarix.ExControl.Controls.ExWordEdit;

using Prilarix.Data.V3.Huichuan;

using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;


namespace Prilarix.HuiChuan.Bll
{
    public partial class BSEMSeniorAndroid
    {
        /// <summary>
        /// 词汇群组文字编辑（通用）原版
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void WordEditCommonOld(Progress aProgress
            , long acc
            , List<long> Ids
            , object aEditMode
            )
        {
            // One runner carries all per-run state, and Parallel.ForEach below binds its
            // ProcessCommonEdit method, so every batch works on this same instance; its fields
            // must all be set before the loop starts.
            var runner = new CommonEditRunner();
            runner.aProgress = aProgress;
            runner.AccountId = acc;
            try
            {
                // A model of any other type becomes null here, and the Columns access below then
                // throws into the catch, so the run is only logged and no row is touched.
                runner.wordCommonEditModel = aEditMode as WordCommonEditModel;
                // Cancellation is checked once, before any batch starts; a null progress simply
                // skips the check.
                if (runner.aProgress != null)
                {
                    if (runner.aProgress.IsCancel)
                    {
                        return;
                    }

                }
                // The deduplicated column list is computed once and stored on the runner, so all
                // batches read the same list.
                runner._Columns = DistinctColumns(runner.wordCommonEditModel.Columns);
                // The DB index is derived from the account number alone and is shared by every
                // batch.
                runner._Index = DBKeyHelper.GetDBIndex(runner.AccountId);
                // Ids are cut into lists according to AppConfig.TaskCount; each list becomes one
                // unit of work for the parallel loop.
                var splitIds = ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount);
                // A new bag is made for each run; ConcurrentBag lets concurrently running batches
                // add parent IDs without extra locking.
                runner._ParentIds = new ConcurrentBag<long>();
                // At most four batches run at once. Parallel.ForEach returns only after all
                // batches end, and an exception from a batch comes out as an AggregateException
                // that the catch below logs.
                Parallel.ForEach(splitIds,
                    new ParallelOptions() { MaxDegreeOfParallelism = 4 },
                    new Action<List<long>>(runner.ProcessCommonEdit));
            }
            catch (Exception excp)
            {
                // Failures are logged with a looked-up message and not rethrown, so the caller
                // gets no signal beyond the log.
                global::Diagnostics.AppLogger.Logger.Error(global::StringResources.StringLookup.GetMessage(125558), excp);
            }

        }
        /// <summary>
        /// 通用文字编辑改写语句。效率以及代码改动较小
        /// </summary>
        /// <param name="keyWord">关键词ID</param>
        /// <param name="localStatus">状态修改先前状态</param>
        /// <param name="dataReader">数据源</param>
        /// <param name="wordCommonEditModel">修改参数</param>
        /// <param name="updater">数据库修改器</param>
        /// <returns>此关键词是否真正修改？</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static bool ApplyCommonEdit(long keyWord
            , string localStatus
            , DataReaderItem dataReader
            , WordCommonEditModel wordCommonEditModel
            , ref ParameterArray updater
            )
        {
            // Success is never reassigned, so each later bChanged |= Success simply marks the
            // keyword as changed.
            bool Success = true;
            try
            {
                string sLocalStatus = null;
                // The row's stored status JSON is read first, so per-column validation results can
                // be merged into it and written back as one value.
                var _LocalStatus = MyJson.Deserialize<List<LocalStatusModel>>(localStatus);
                bool bChanged = false;//此关键词是否被修改
                for (var j = 0; j < wordCommonEditModel.Columns.Count; j++)
                {
                    var column = wordCommonEditModel.Columns[j].Column;
                    var name = column.Name;
                    #region 创意文字编辑

                    // Columns are matched ignoring case; creativetitle and description2 go through
                    // WordEditCommonHttp, and every other column goes through WordEditCommon.
                    switch (name.ToLower())
                    {
                        case "creativetitle"://标题
                        case "description2":
                            {
                                // With IsSkipNull set, a null or empty cell leaves the column
                                // untouched; continue here moves the for loop to the next column,
                                // not just out of the switch.
                                if (wordCommonEditModel.IsSkipNull && string.IsNullOrEmpty((string)dataReader[name]))
                                {
                                    continue;
                                }
                                // The helper gets the current cell text and CommonString; its
                                // Result says whether to write, and NewValue is the text that gets
                                // written.
                                var q = WordEditHelper.WordEditCommonHttp((string)dataReader[name], wordCommonEditModel.CommonString);
                                var newValue = q.NewValue;

                                if (q.Result)
                                {
                                    updater.Add(column, newValue, false);
                                    // The written value is validated against its column and
                                    // keyword, and GetLocalStatusModel folds that result into the
                                    // status list under this column's name.
                                    _LocalStatus = Valid.ValidCommon.GetLocalStatusModel(Valid.SEMSeniorAndroidValid.ValidColumn(column, newValue, keyWord), _LocalStatus, name);
                                    bChanged |= Success;
                                }

                                break;
                            }


                        // Every other column goes through WordEditCommon, and only its Result is
                        // used from it.
                        default:
                            {
                                if (wordCommonEditModel.IsSkipNull && string.IsNullOrEmpty((string)dataReader[name]))
                                {
                                    continue;
                                }
                                var c = WordEditHelper.WordEditCommon((string)dataReader[name], wordCommonEditModel.CommonString);
                                if (c.Result)
                                {
                                    // In this branch the value queued is CommonString itself, not
                                    // a value returned by the helper.
                                    updater.Add(column, wordCommonEditModel.CommonString, false);
                                    _LocalStatus = Valid.ValidCommon.GetLocalStatusModel(Valid.SEMSeniorAndroidValid.ValidColumn(column, wordCommonEditModel.CommonString, keyWord), _LocalStatus, name);
                                    bChanged |= Success;
                                }

                                break;
                            }
                    }
                    #endregion
                }

                // Example: with two columns chosen and only one edited, the updater ends with that
                // column plus LocalStatus, two entries. With none edited, it gets nothing from
                // this keyword and the stored status stays as it was.
                if (!bChanged)
                {
                    return bChanged;
                }
                // The merged status list is serialized and queued after all column values, so it
                // reflects every column edited in this call.
                sLocalStatus = MyJson.SerializeObject(_LocalStatus, "");
                updater.Add(Data.V3.HuiChuan.SEMSeniorAndroidEditor.LocalStatus, sLocalStatus, false);
                return bChanged;
            }
            catch (Exception excp)
            {
                // Any exception is logged and returns false; because updater is passed by ref,
                // entries added before the exception are left in it.
                global::Diagnostics.AppLogger.Logger.Error(global::StringResources.StringLookup.GetMessage(125590), excp);
                return false;
            }
        }

        /// <summary>
        /// 词汇群组文字编辑（删除）原版
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void WordEditDeleteOld(Progress aProgress
            , long acc
            , List<long> Ids
            , object aEditMode
            )
        {
            // Same flow as WordEditCommonOld, except that the runner is given no account number;
            // only the DB index derived from acc is passed on.
            var runner = new DeleteEditRunner();
            runner.aProgress = aProgress;
            try
            {
                // A model of another type becomes null here and makes the Columns access below
                // throw into the catch.
                runner.wordDeleteEditModel = aEditMode as WordDeleteEditModel;
                if (runner.aProgress != null)
                {
                    if (runner.aProgress.IsCancel)
                    {
                        return;
                    }

                }

                // Columns are deduplicated once per run and shared by all batches through the
                // runner.
                runner._Columns = DistinctColumns(runner.wordDeleteEditModel.Columns);
                runner._Index = DBKeyHelper.GetDBIndex(acc);
                var splitIds = ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount);
                runner._ParentIds = new ConcurrentBag<long>();
                Parallel.ForEach(splitIds,
                    new ParallelOptions() { MaxDegreeOfParallelism = 4 },
                    new Action<List<long>>(runner.ProcessDeleteEdit));
            }
            catch (Exception excp)
            {
                global::Diagnostics.AppLogger.Logger.Error(global::StringResources.StringLookup.GetMessage(125646), excp);
            }

        }
        /// <summary>
        /// 通用文字编辑改写语句，去除文字。
        /// </summary>
        /// <param name="localStatus">状态修改先前状态</param>
        /// <param name="dataReader">数据源</param>
        /// <param name="wordDeleteEditModel">修改参数</param>
        /// <param name="updater">数据库修改器</param>
        /// <returns>此关键词是否真正修改？</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static bool ApplyDeleteEdit(string localStatus
            , DataReaderItem dataReader
            , WordDeleteEditModel wordDeleteEditModel
            , ref ParameterArray updater
            )
        {
            // Never reassigned, so bChanged |= Success just sets the flag to true.
            bool Success = true;
            try
            {
                string sLocalStatus = null;
                // The existing status JSON is loaded so that clearing columns can update their
                // entries in it.
                var _LocalStatus = MyJson.Deserialize<List<LocalStatusModel>>(localStatus);
                bool bChanged = false;//此关键词是否被修改
                for (var j = 0; j < wordDeleteEditModel.Columns.Count; j++)
                {
                    var column = wordDeleteEditModel.Columns[j].Column;
                    var name = column.Name;
                    #region 创意文字编辑


                    name.ToLower();

                    // Delete skips cells that are already null or empty whatever IsSkipNull says,
                    // so only cells holding text are cleared and reported.
                    if (string.IsNullOrEmpty((string)dataReader[name]))
                    {
                        continue;
                    }

                    // Deleting means writing an empty string into the column.
                    updater.Add(column, "", false);
                    // Validation runs on the empty value with a null keyword ID, and its result
                    // replaces this column's entry in the status list.
                    _LocalStatus = Valid.ValidCommon.GetLocalStatusModel(Valid.SEMSeniorAndroidValid.ValidColumn(column, "", null), _LocalStatus, name);
                    bChanged |= Success;
                    #endregion
                }

                // Example: three columns where one cell is empty gives two cleared columns plus
                // LocalStatus in the updater; if all three are empty, nothing is queued and false
                // is returned.
                if (!bChanged)
                {
                    return bChanged;
                }
                sLocalStatus = MyJson.SerializeObject(_LocalStatus, "");
                updater.Add(Data.V3.HuiChuan.SEMSeniorAndroidEditor.LocalStatus, sLocalStatus, false);
                return bChanged;
            }
            catch (Exception excp)
            {
                // Logged and reported as unchanged, so by the return value alone a failure looks
                // like a keyword with nothing to clear.
                global::Diagnostics.AppLogger.Logger.Error(global::StringResources.StringLookup.GetMessage(125678), excp);
                return false;
            }
        }
        /// <summary>
        /// 词汇群组文字编辑（替换）原版
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void WordEditReplaceOld(Progress aProgress
            , long acc
            , List<long> Ids
            , object aEditMode
            )
        {
            // Same flow as the other Old entry points; the account goes into the runner's
            // Accumulator field and also feeds the DB index below.
            var runner = new ReplaceEditRunner();
            runner.aProgress = aProgress;
            runner.Accumulator = acc;
            try
            {
                runner.wordReplaceEditModel = aEditMode as WordReplaceEditModel;
                if (runner.aProgress != null)
                {
                    if (runner.aProgress.IsCancel)
                    {
                        return;
                    }

                }
                runner._Columns = DistinctColumns(runner.wordReplaceEditModel.Columns);
                // The find text and ROpt are turned into one Regex per run before the batches
                // start, and every batch matches with that same instance; a Regex can be used for
                // matching from several threads.
                runner._Regex = WordEditHelper.GetWordEditRegex(runner.wordReplaceEditModel.FindString, runner.wordReplaceEditModel.ROpt);
                runner._Index = DBKeyHelper.GetDBIndex(runner.Accumulator);
                var splitIds = ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount);
                runner._ParentIds = new ConcurrentBag<long>();
                // Each batch runs ProcessReplaceEdit on the shared runner, so the regex, columns
                // and index are read by all batches at once.
                Parallel.ForEach(splitIds,
                    new ParallelOptions() { MaxDegreeOfParallelism = 4 },
                    new Action<List<long>>(runner.ProcessReplaceEdit));
            }
            catch (Exception excp)
            {
                global::Diagnostics.AppLogger.Logger.Error(global::StringResources.StringLookup.GetMessage(125734), excp);
            }

        }
        /// <summary>
        /// 通用文字编辑改写语句，替换。效率以及代码改动较小
        /// </summary>
        /// <param name="keyWord">关键词ID</param>
        /// <param name="localStatus">状态修改先前状态</param>
        /// <param name="dataReader">数据源</param>
        /// <param name="wordReplaceEditModel">修改参数</param>
        /// <param name="regex">基础正则表达式</param>
        /// <param name="updater">数据库修改器</param>
        /// <returns>此关键词是否真正修改？</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static bool ApplyReplaceEdit(long keyWord
            , string localStatus
            , DataReaderItem dataReader
            , WordReplaceEditModel wordReplaceEditModel
            , Regex regex
            , ref ParameterArray updater
            )
        {
            bool Success = true;
            try
            {
                string sLocalStatus = null;
                // The stored status JSON is loaded so replaced columns can update their own
                // entries in it.
                var _LocalStatus = MyJson.Deserialize<List<LocalStatusModel>>(localStatus);
                bool bChanged = false;//此关键词是否被修改
                for (var j = 0; j < wordReplaceEditModel.Columns.Count; j++)
                {
                    var column = wordReplaceEditModel.Columns[j].Column;
                    var name = column.Name;
                    #region 创意文字编辑

                    // Replace has no IsSkipNull check; whether an empty cell is changed depends
                    // only on the helper's Result.
                    switch (name.ToLower())
                    {
                        case "creativetitle"://标题
                        case "description2":
                            {
                                // creativetitle and description2 go through WordEditReplaceHttp
                                // with the shared regex and ReplaceString.
                                var q = WordEditHelper.WordEditReplaceHttp((string)dataReader[name], wordReplaceEditModel.ReplaceString, regex);
                                // A false Result skips the column: continue jumps to the next
                                // column, so nothing is queued or validated for it.
                                if (!q.Result)
                                {
                                    continue;
                                }

                                updater.Add(column, q.NewValue, false);
                                _LocalStatus = Valid.ValidCommon.GetLocalStatusModel(Valid.SEMSeniorAndroidValid.ValidColumn(column, q.NewValue, keyWord), _LocalStatus, name);
                                bChanged |= Success;
                                break;
                            }
                        default:
                            {
                                // All other columns use WordEditReplace with the same regex and
                                // replacement text.
                                var c = WordEditHelper.WordEditReplace((string)dataReader[name], wordReplaceEditModel.ReplaceString, regex);
                                if (!c.Result)
                                {
                                    continue;
                                }
                                updater.Add(column, c.NewValue, false);

                                // The replaced text is validated for this keyword, and its result
                                // replaces the column's entry in the status list.
                                _LocalStatus = Valid.ValidCommon.GetLocalStatusModel(Valid.SEMSeniorAndroidValid.ValidColumn(column, c.NewValue, keyWord), _LocalStatus, name);
                                bChanged |= Success;
                                break;
                            }
                    }
                    #endregion
                }

                // Only keywords where at least one column was replaced get a LocalStatus entry in
                // the updater.
                if (!bChanged)
                {
                    return bChanged;
                }
                sLocalStatus = MyJson.SerializeObject(_LocalStatus, "");
                updater.Add(Data.V3.HuiChuan.SEMSeniorAndroidEditor.LocalStatus, sLocalStatus, false);
                return bChanged;
            }
            catch (Exception excp)
            {
                // Logged and returned as unchanged, so the caller can't tell a failure from a
                // keyword with no match by the return value.
                global::Diagnostics.AppLogger.Logger.Error(global::StringResources.StringLookup.GetMessage(125768), excp);
                return false;
            }
        }

        /// <summary>
        /// 词汇群组文字编辑（插入）原版
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void WordEditInsertOld(Progress aProgress
            , long acc
            , List<long> Ids
            , object aEditMode
            )
        {
            // The insert run follows the same steps, with the account stored in the runner's
            // Accumulator field.
            var runner = new InsertEditRunner();
            runner.aProgress = aProgress;
            runner.Accumulator = acc;
            try
            {
                // A model of another type becomes null and the Columns access below throws into
                // the catch, ending the run.
                runner.wordInsertEditModel = aEditMode as WordInsertEditModel;
                if (runner.aProgress != null)
                {
                    if (runner.aProgress.IsCancel)
                    {
                        return;
                    }

                }
                runner._Columns = DistinctColumns(runner.wordInsertEditModel.Columns);
                runner._Index = DBKeyHelper.GetDBIndex(runner.Accumulator);
                var splitIds = ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount);
                runner._ParentIds = new ConcurrentBag<long>();
                Parallel.ForEach(splitIds,
                    new ParallelOptions() { MaxDegreeOfParallelism = 4 },
                    new Action<List<long>>(runner.ProcessInsertEdit));
            }
            catch (Exception excp)
            {
                global::Diagnostics.AppLogger.Logger.Error(global::StringResources.StringLookup.GetMessage(125826), excp);
            }

        }
        /// <summary>
        /// 通用文字编辑改写语句，插入。效率以及代码改动较小
        /// </summary>
        /// <param name="keyWord">关键词ID</param>
        /// <param name="localStatus">状态修改先前状态</param>
        /// <param name="dataReader">数据源</param>
        /// <param name="wordInsertEditModel">修改参数</param>
        /// <param name="updater">数据库修改器</param>
        /// <returns>此关键词是否真正修改？</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static bool ApplyInsertEdit(long keyWord
            , string localStatus
            , DataReaderItem dataReader
            , WordInsertEditModel wordInsertEditModel
            , ref ParameterArray updater
            )
        {
            // This method keeps no Success flag; bChanged is set to true directly whenever a
            // column is written.
            try
            {
                string sLocalStatus = null;
                var _LocalStatus = MyJson.Deserialize<List<LocalStatusModel>>(localStatus);
                bool bChanged = false;//此关键词是否被修改
                for (var j = 0; j < wordInsertEditModel.Columns.Count; j++)
                {
                    var column = wordInsertEditModel.Columns[j].Column;
                    var name = column.Name;
                    #region 创意文字编辑

                    switch (name.ToLower())
                    {
                        case "creativetitle"://标题
                        case "description2":
                            {
                                // With IsSkipNull set, empty cells get no insertion at all.
                                if (wordInsertEditModel.IsSkipNull && string.IsNullOrEmpty((string)dataReader[name]))
                                {
                                    continue;
                                }

                                // InsertString and the Post flag are passed through unchanged; the
                                // helper decides the new text and, by Result, whether it should be
                                // written.
                                var q = WordEditHelper.WordEditInsertHttp((string)dataReader[name], wordInsertEditModel.InsertString, wordInsertEditModel.Post);
                                if (!q.Result)
                                {
                                    continue;
                                }

                                updater.Add(column, q.NewValue, false);
                                _LocalStatus = Valid.ValidCommon.GetLocalStatusModel(Valid.SEMSeniorAndroidValid.ValidColumn(column, q.NewValue, keyWord), _LocalStatus, name);
                                bChanged = true;

                                break;
                            }
                        default:
                            {
                                if (wordInsertEditModel.IsSkipNull && string.IsNullOrEmpty((string)dataReader[name]))
                                {
                                    continue;
                                }
                                // Other columns use WordEditInsert with the same InsertString and
                                // Post arguments.
                                var c = WordEditHelper.WordEditInsert((string)dataReader[name], wordInsertEditModel.InsertString, wordInsertEditModel.Post);
                                if (!c.Result)
                                {
                                    continue;
                                }
                                updater.Add(column, c.NewValue, false);
                                _LocalStatus = Valid.ValidCommon.GetLocalStatusModel(Valid.SEMSeniorAndroidValid.ValidColumn(column, c.NewValue, keyWord), _LocalStatus, name);
                                bChanged = true;

                                break;
                            }
                    }
                    #endregion
                }

                // If no column took the insertion, false is returned and the updater holds nothing
                // from this keyword.
                if (!bChanged)
                {
                    return bChanged;
                }
                sLocalStatus = MyJson.SerializeObject(_LocalStatus, "");
                updater.Add(Data.V3.HuiChuan.SEMSeniorAndroidEditor.LocalStatus, sLocalStatus, false);
                return bChanged;
            }
            catch (Exception excp)
            {
                // Any exception is logged and reported as unchanged; values queued before it stay
                // in the updater.
                global::Diagnostics.AppLogger.Logger.Error(global::StringResources.StringLookup.GetMessage(125858), excp);
                return false;
            }
        }

        /// <summary>
        /// URL批量修改原版
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void UrlEditOld(Progress aProgress
            , long acc
            , List<long> Ids
            , URLEditModel aModel
            )
        {
            // The URL run takes a typed URLEditModel, so there is no cast, and the model is set on
            // the runner before the try block.
            var runner = new UrlEditRunner();
            runner.aProgress = aProgress;
            runner.Accumulator = acc;
            runner.aModel = aModel;
            try
            {

                // Cancellation is checked once before any work; a null aModel makes the Columns
                // access below throw into the catch, which logs and ends the run.
                if (runner.aProgress != null)
                {
                    if (runner.aProgress.IsCancel)
                    {
                        return;
                    }

                }
                // Columns are deduplicated once and kept on the runner for all batches.
                runner._Columns = DistinctColumns(runner.aModel.Columns);
                runner._Index = DBKeyHelper.GetDBIndex(runner.Accumulator);
                var splitIds = ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount);
                runner._ParentIds = new ConcurrentBag<long>();
                Parallel.ForEach(splitIds,
                    new ParallelOptions() { MaxDegreeOfParallelism = 4 },
                    new Action<List<long>>(runner.ProcessUrlEdit));
            }
            catch (Exception excp)
            {
                global::Diagnostics.AppLogger.Logger.Error(global::StringResources.StringLookup.GetMessage(125914), excp);
            }
        }
        /// <summary>
        /// 通用URL编辑改写语句。效率以及代码改动较小
        /// </summary>
        /// <param name="keyWord">关键词ID</param>
        /// <param name="localStatus">状态修改先前状态</param>
        /// <param name="dataReader">数据源</param>
        /// <param name="aModel">修改参数</param>
        /// <param name="updater">数据库修改器</param>
        /// <returns>此关键词是否真正修改？</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static bool ApplyUrlEdit(long keyWord
            , string localStatus
            , DataReaderItem dataReader
            , URLEditModel aModel
            , ref ParameterArray updater
            )
        {
            bool Success = true;
            try
            {
                bool bChanged = false;//此关键词是否被修改

                // Status JSON is loaded before the column loop, as in the text edits.
                var _LocalStatus = MyJson.Deserialize<List<LocalStatusModel>>(localStatus);
                string sLocalStatus = null;
                // Each chosen column is handled on its own: a column named url, in any letter
                // case, uses URLEdit, and all others use URLEditHttp.
                foreach (var item in aModel.Columns)
                {
                    var column = item.Column;
                    var name = column.Name;
                    if (name.ToLower() == "url")
                    {
                        // With IsSkipNull set, empty cells are skipped before any helper call.
                        if (aModel.IsSkipNull && string.IsNullOrEmpty((string)dataReader[name]))
                        {
                            continue;
                        }
                        var pcResult = URLEditHelper.URLEdit((string)dataReader[name], aModel);
                        // A column counts as changed only if the helper succeeds and its NewValue
                        // differs from the stored text. For example, when the helper returns the
                        // cell's current text, the column is skipped and adds nothing to the
                        // updater.
                        if (!pcResult.Result || pcResult.NewValue.Equals((string)dataReader[name]))
                        {
                            continue;
                        }
                        bChanged |= Success;

                        // The value and its validation result are queued only after the change
                        // test passes.
                        updater.Add(column, pcResult.NewValue, false);
                        _LocalStatus = Valid.ValidCommon.GetLocalStatusModel(Valid.SEMSeniorAndroidValid.ValidColumn(column, pcResult.NewValue, keyWord), _LocalStatus, name);


                    }
                    else
                    {
                        if (aModel.IsSkipNull && string.IsNullOrEmpty((string)dataReader[name]))
                        {
                            continue;
                        }
                        // URLEditHttp gets the same model, and its result goes through the same
                        // change test.
                        var httpResult = URLEditHelper.URLEditHttp((string)dataReader[name], aModel);
                        if (!httpResult.Result || httpResult.NewValue.Equals((string)dataReader[name]))
                        {
                            continue;
                        }
                        bChanged |= Success;

                        updater.Add(column, httpResult.NewValue, false);
                        _LocalStatus = Valid.ValidCommon.GetLocalStatusModel(Valid.SEMSeniorAndroidValid.ValidColumn(column, httpResult.NewValue, keyWord), _LocalStatus, name);



                    }

                }
                // An unchanged keyword returns false with nothing queued.
                if (!bChanged)
                {
                    return bChanged;
                }

                // Status is serialized once, after the loop, so it covers every URL column changed
                // for this keyword.
                sLocalStatus = MyJson.SerializeObject(_LocalStatus, "");

                updater.Add(Data.V3.HuiChuan.SEMSeniorAndroidEditor.LocalStatus, sLocalStatus, false);

                return bChanged;
            }
            catch (Exception excp)
            {
                // Logged and returned as unchanged; entries queued before the exception remain in
                // the updater.
                global::Diagnostics.AppLogger.Logger.Error(global::StringResources.StringLookup.GetMessage(125932), excp);
                return false;
            }
        }

        /// <summary>
        /// 词汇群组文字编辑（通用）
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void WordEditCommon(Progress aProgress
            , long acc
            , List<long> Ids
            , object aEditMode
            )
        {
            // The newer entry point keeps per-run state in a CommonEditHolder, whose
            // ProcessCommonEdits builds a separate CommonEditRunner for every batch.
            var runner = new CommonEditHolder();
            runner.aProgress = aProgress;
            runner.AccountId = acc;
            try
            {
                // A model of another type becomes null and makes the Columns access below throw
                // into the catch.
                runner.wordCommonEditModel = aEditMode as WordCommonEditModel;
                if (runner.aProgress != null)
                {
                    if (runner.aProgress.IsCancel)
                    {
                        return;
                    }

                }
                DistinctColumns(runner.wordCommonEditModel.Columns);
                runner._Index = DBKeyHelper.GetDBIndex(runner.AccountId);
                // Batching and the four-way limit match WordEditCommonOld; only the delegate given
                // to the loop differs.
                var splitIds = ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount);
                runner._ParentIds = new ConcurrentBag<long>();
                // Every batch calls the holder's method, which shares _Index, _ParentIds and the
                // model across batches while giving each batch its own runner.
                Parallel.ForEach(splitIds,
                    new ParallelOptions() { MaxDegreeOfParallelism = 4 },
                    new Action<List<long>>(runner.ProcessCommonEdits));
            }
            catch (Exception excp)
            {
                // Uses the same message id as WordEditCommonOld, so the log text alone does not
                // show which of the two entry points failed.
                global::Diagnostics.AppLogger.Logger.Error(global::StringResources.StringLookup.GetMessage(125558), excp);
            }

        }

        /// <summary>
        /// 词汇群组文字编辑（删除）
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void WordEditDelete(Progress aProgress
            , long acc
            , List<long> Ids
            , object aEditMode
            )
        {
            // DeleteEditWorker is given AccountId, but ProcessDeletes does not pass it on to the
            // DeleteEditRunner it builds.
            var runner = new DeleteEditWorker();
            runner.aProgress = aProgress;
            runner.AccountId = acc;
            try
            {
                runner.wordDeleteEditModel = aEditMode as WordDeleteEditModel;
                if (runner.aProgress != null)
                {
                    if (runner.aProgress.IsCancel)
                    {
                        return;
                    }

                }

                DistinctColumns(runner.wordDeleteEditModel.Columns);
                runner._Index = DBKeyHelper.GetDBIndex(runner.AccountId);
                var splitIds = ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount);
                runner._ParentIds = new ConcurrentBag<long>();
                // Each batch gets its own DeleteEditRunner from ProcessDeletes; _ParentIds is the
                // one bag shared by all of them.
                Parallel.ForEach(splitIds,
                    new ParallelOptions() { MaxDegreeOfParallelism = 4 },
                    new Action<List<long>>(runner.ProcessDeletes));
            }
            catch (Exception excp)
            {
                global::Diagnostics.AppLogger.Logger.Error(global::StringResources.StringLookup.GetMessage(125646), excp);
            }

        }

        /// <summary>
        /// 词汇群组文字编辑（替换）
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void WordEditReplace(Progress aProgress
            , long acc
            , List<long> Ids
            , object aEditMode
            )
        {
            // ReplaceEditWorker carries the regex, so all batches share the single instance built
            // below.
            var runner = new ReplaceEditWorker();
            runner.aProgress = aProgress;
            runner.AccountId = acc;
            try
            {
                runner.wordReplaceEditModel = aEditMode as WordReplaceEditModel;
                if (runner.aProgress != null)
                {
                    if (runner.aProgress.IsCancel)
                    {
                        return;
                    }

                }
                DistinctColumns(runner.wordReplaceEditModel.Columns);
                // The regex is built before any batch starts, and every ReplaceEditRunner made by
                // ProcessReplaces receives this instance.
                runner._Regex = WordEditHelper.GetWordEditRegex(runner.wordReplaceEditModel.FindString, runner.wordReplaceEditModel.ROpt);
                runner._Index = DBKeyHelper.GetDBIndex(runner.AccountId);
                var splitIds = ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount);
                runner._ParentIds = new ConcurrentBag<long>();
                Parallel.ForEach(splitIds,
                    new ParallelOptions() { MaxDegreeOfParallelism = 4 },
                    new Action<List<long>>(runner.ProcessReplaces));
            }
            catch (Exception excp)
            {
                global::Diagnostics.AppLogger.Logger.Error(global::StringResources.StringLookup.GetMessage(125734), excp);
            }

        }

        /// <summary>
        /// 词汇群组文字编辑（插入）
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void WordEditInsert(Progress aProgress
            , long acc
            , List<long> Ids
            , object aEditMode
            )
        {
            // InsertEditWorker passes AccountId on as the runner's Accumulator for each batch.
            var runner = new InsertEditWorker();
            runner.aProgress = aProgress;
            runner.AccountId = acc;
            try
            {
                runner.wordInsertEditModel = aEditMode as WordInsertEditModel;
                if (runner.aProgress != null)
                {
                    if (runner.aProgress.IsCancel)
                    {
                        return;
                    }

                }
                DistinctColumns(runner.wordInsertEditModel.Columns);
                runner._Index = DBKeyHelper.GetDBIndex(runner.AccountId);
                var splitIds = ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount);
                runner._ParentIds = new ConcurrentBag<long>();
                Parallel.ForEach(splitIds,
                    new ParallelOptions() { MaxDegreeOfParallelism = 4 },
                    new Action<List<long>>(runner.ProcessInserts));
            }
            catch (Exception excp)
            {
                global::Diagnostics.AppLogger.Logger.Error(global::StringResources.StringLookup.GetMessage(125826), excp);
            }

        }

        /// <summary>
        /// URL批量修改
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void UrlEdit(Progress aProgress
            , long acc
            , List<long> Ids
            , URLEditModel aModel
            )
        {
            // The URL worker stores the model and a ready column list, unlike the text workers,
            // which rebuild the list per batch.
            var runner = new UrlEditWorker();
            runner.aProgress = aProgress;
            runner.AccountId = acc;
            runner.aModel = aModel;
            try
            {

                if (runner.aProgress != null)
                {
                    if (runner.aProgress.IsCancel)
                    {
                        return;
                    }

                }
                // The column list is deduplicated once here, and the same list object is handed to
                // every batch's runner.
                runner._Columns = DistinctColumns(runner.aModel.Columns);
                runner._Index = DBKeyHelper.GetDBIndex(runner.AccountId);
                var splitIds = ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount);
                runner._ParentIds = new ConcurrentBag<long>();
                Parallel.ForEach(splitIds,
                    new ParallelOptions() { MaxDegreeOfParallelism = 4 },
                    new Action<List<long>>(runner.ProcessUrlEdits));
            }
            catch (Exception excp)
            {
                global::Diagnostics.AppLogger.Logger.Error(global::StringResources.StringLookup.GetMessage(125914), excp);
            }
        }

        // The state of WordEditCommon/Delete/Replace/Insert and UrlEdit, one per run; each batch runs
        // the row loop of the matching runner (BSEMSeniorAndroid.EditRunners) over the edit's own columns.
        private sealed partial class CommonEditHolder
        {
            /// <summary>
            /// Runs once per batch, possibly on several threads at once; the runner it creates
            /// belongs to this call alone, and only the references copied into it are shared
            /// between batches.
            /// </summary>
            internal void ProcessCommonEdits(List<long> ids)
            {
                // Copies the shared settings into a new runner, recomputes the deduplicated
                // columns from the model, and runs the row loop over this batch's IDs; _ParentIds
                // is the same bag for every batch.
                new CommonEditRunner { aProgress = aProgress, AccountId = AccountId, _Index = _Index, _Columns = DistinctColumns(wordCommonEditModel.Columns), wordCommonEditModel = wordCommonEditModel, _ParentIds = _ParentIds }.ProcessCommonEdit(ids);
            }
        }

        /// <summary>
        /// Per-run settings for deletes; ProcessDeletes is the Parallel.ForEach body.
        /// </summary>
        private sealed class DeleteEditWorker
        {
            public Progress aProgress;
            public long AccountId;
            public DBIndex _Index;
            public WordDeleteEditModel wordDeleteEditModel;
            /// <summary>
            /// Set once per run by WordEditDelete and shared by every batch's runner.
            /// </summary>
            public ConcurrentBag<long> _ParentIds;

            internal void ProcessDeletes(List<long> ids)
            {
                // The runner gets no account number, as in WordEditDeleteOld; columns are
                // recomputed from the model for each batch.
                new DeleteEditRunner { aProgress = aProgress, _Index = _Index, _Columns = DistinctColumns(wordDeleteEditModel.Columns), wordDeleteEditModel = wordDeleteEditModel, _ParentIds = _ParentIds }.ProcessDeleteEdit(ids);
            }
        }

        /// <summary>
        /// Per-run settings for replacements, including the one compiled regex.
        /// </summary>
        private sealed class ReplaceEditWorker
        {
            public Progress aProgress;
            public long AccountId;
            public DBIndex _Index;
            public WordReplaceEditModel wordReplaceEditModel;
            /// <summary>
            /// Holds the pattern built in WordEditReplace and is handed unchanged to every runner.
            /// </summary>
            public Regex _Regex;
            public ConcurrentBag<long> _ParentIds;

            internal void ProcessReplaces(List<long> ids)
            {
                // AccountId becomes the runner's Accumulator; columns are recomputed per batch,
                // while the regex and _ParentIds are shared.
                new ReplaceEditRunner { aProgress = aProgress, Accumulator = AccountId, _Index = _Index, _Columns = DistinctColumns(wordReplaceEditModel.Columns), wordReplaceEditModel = wordReplaceEditModel, _Regex = _Regex, _ParentIds = _ParentIds }.ProcessReplaceEdit(ids);
            }
        }

        /// <summary>
        /// Per-run settings for inserts; ProcessInserts is the loop body.
        /// </summary>
        private sealed class InsertEditWorker
        {
            public Progress aProgress;
            public long AccountId;
            public DBIndex _Index;
            public WordInsertEditModel wordInsertEditModel;
            public ConcurrentBag<long> _ParentIds;

            internal void ProcessInserts(List<long> ids)
            {
                // AccountId becomes the runner's Accumulator, and the columns are recomputed from
                // the model for each batch.
                new InsertEditRunner { aProgress = aProgress, Accumulator = AccountId, _Index = _Index, _Columns = DistinctColumns(wordInsertEditModel.Columns), wordInsertEditModel = wordInsertEditModel, _ParentIds = _ParentIds }.ProcessInsertEdit(ids);
            }
        }

        /// <summary>
        /// Per-run settings for URL edits, including a column list prepared once by UrlEdit.
        /// </summary>
        private sealed class UrlEditWorker
        {
            public Progress aProgress;
            public long AccountId;
            public URLEditModel aModel;
            public DBIndex _Index;
            /// <summary>
            /// Filled once by UrlEdit and passed as-is to each runner, so all batches read the same
            /// list object.
            /// </summary>
            public List<SqlColumn> _Columns;
            public ConcurrentBag<long> _ParentIds;

            internal void ProcessUrlEdits(List<long> ids)
            {
                // Builds a new UrlEditRunner per batch with the shared model, index, columns and
                // parent-ID bag, then runs its row loop on this batch's IDs.
                new UrlEditRunner { aProgress = aProgress, Accumulator = AccountId, aModel = aModel, _Index = _Index, _Columns = _Columns, _ParentIds = _ParentIds }.ProcessUrlEdit(ids);
            }
        }
    }
}
