/*
 * Runs bulk operations for senior hotspot records in the per-account database chosen by
 * DBKeyHelper.GetDBIndex: single-value and single-row lookups, tab-style text export, delete,
 * conditional delete-and-readd, column updates, and word and URL edits. Every bulk method first
 * checks the Progress for cancellation, then splits the id list by AppConfig.TaskCount and handles
 * the chunks with Parallel.ForEach. Counting methods pass a captured local counter by ref into the
 * BCommand helpers, which add to it. Exceptions are logged through AppLogger and turned into a
 * partial count, a partial result or a silent return instead of being rethrown.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading.Tasks;
using Diagnostics;
using HotspotSync;
using Prilarix.Common;
using Prilarix.ExControl;
using Prilarix.ExControl.Controls.ExWordEdit;
using QuaveNor;
using QuaveNor.Ellanix;
using Prilarix.Data.V3;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Valid;

namespace Prilarix.HuiChuan.Bll
{
    public partial class BSEMSeniorHotspot
    {



        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Object GetSEMSeniorHotspot(int plat, long accId, long SEMSeniorHotspotId, SqlColumn column)
        {
            // An account id of 0 returns null before any database work, so no index is computed
            // for it.
            if (accId == 0)
            {
                return null;
            }
            var index = Prilarix.HuiChuan.Helper.DBKeyHelper.GetDBIndex(accId);
            // Selects only the requested column, filtered on IdeaId, so ExecuteScalar yields that
            // one field of the matching row.
            var s = Data.V3.HuiChuan.SEMSeniorHotspot.Select(column);
            s.WhereBuilder = Data.V3.HuiChuan.SEMSeniorHotspot.IdeaId == SEMSeniorHotspotId;
            var o = s.ExecuteScalar(index);
            // A database NULL comes back as DBNull.Value and is turned into a plain null, so
            // callers see one "no value" form for both this case and accId 0.
            if (o == DBNull.Value)
            {
                return null;
            }
            return o;
        }
        /// <summary>
        /// Reads every editor column for the row whose IdeaId equals aId and returns the first row,
        /// or null when the reader is null or gives no rows.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DataReaderItem? GetSelectedItem(long aAccId, long aId)
        {
            var index = Prilarix.HuiChuan.Helper.DBKeyHelper.GetDBIndex(aAccId);
            var s = Data.V3.HuiChuan.SEMSeniorHotspotEditor.Select();
            s.WhereBuilder = Data.V3.HuiChuan.SEMSeniorHotspotEditor.IdeaId == aId;
            var dr = s.ExecuteDataReader(index).Read();
            if (dr != null)
            {
                // ToList materializes the rows so Count and First work on a list.
                var items = dr.ToList();
                if (items.Count > 0)
                {
                    return items.First();
                }
            }
            return null;
        }

        /// <summary>
        /// Builds text for the selected ids: one line per row, starting with the account name and
        /// followed by each mCopyColumn value, with the string for message 26018 appended after
        /// every field.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static StringBuilder Copy(long acc, List<long> list, Prilarix.Common.Progress aProgress)
        {
            StringBuilder sb = new StringBuilder();
            try
            {
                // A cancel before any work returns the empty builder. A cancel during the row loop
                // returns null instead, so callers must handle both results.
                if (aProgress != null && aProgress.IsCancel)
                {
                    return sb;
                }
                var dbIndex = Prilarix.HuiChuan.Helper.DBKeyHelper.GetDBIndex(acc);
                var c = Data.V3.HuiChuan.SEMSeniorHotspotEditor.Select(mCopyColumn.ToArray());
                // Compares IdeaId against the whole id array, so all ids are fetched in one query
                // rather than one query per id.
                c.WhereBuilder = Data.V3.HuiChuan.SEMSeniorHotspotEditor.IdeaId == list.ToArray();
                var dr = c.ExecuteDataReader(dbIndex);
                // The account name comes from the in-memory AccountList. When no entry matches,
                // aName is null and StringBuilder.Append adds nothing, so the line then starts
                // with the field string.
                var aName = AppConfig.AccountList.Find(dbr => dbr.AccId == acc)?.AName;
                foreach (var drItem in dr.Read())
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return null;
                    }

                    // Reports one unit of progress per row.
                    Prilarix.HuiChuan.Common.BCommandHelper.ReportProgress(aProgress, 1, ReportProgressText);
                    // The newline comes before each row, so the result starts with a line break
                    // and has no trailing one.
                    sb.AppendLine();
                    sb.Append(@aName);
                    sb.Append(StringResources.StringLookup.GetMessage(26018));

                    foreach (var column in mCopyColumn)
                    {
                        sb.Append(GetValueToString(column, drItem));
                        sb.Append(StringResources.StringLookup.GetMessage(26018));
                    }
                }
                return sb;
            }
            catch (Exception ex)
            {
                // On an exception, the rows built so far are still returned after logging.
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(113490), ex);
                return sb;
            }

        }

        /// <summary>
        /// Turns one column value of a row into text. It is used by Copy for each column in
        /// mCopyColumn.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string GetValueToString(SqlColumn a, DataReaderItem b)
        {
            // When the lowercased column name equals the string for message 25744, the raw value
            // goes through CommonTypeManager.GetPauseDesc instead of ToString.
            if (a.Name.ToLower() == StringResources.StringLookup.GetMessage(25744))
            {
                return CommonTypeManager.GetPauseDesc(b[a.Name]);
            }
            return b[a.Name].ToString();
        }

        /// <summary>
        /// Deletes the given ids through BCommand.Delete and returns the count that the helper adds
        /// to _Count. aProgress is optional, and DeleteReAddSEMSeniorHotspot calls this with null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int DeleteSEMSeniorHotspot(long acc, List<long> list, Prilarix.Common.Progress aProgress = null)
        {
            int _Count = 0;
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return _Count;
                }
                DBIndex _Index = Prilarix.HuiChuan.Helper.DBKeyHelper.GetDBIndex(acc);
                // Columns handed to the delete helper: editor tag, id, local status and repeat
                // tag, plus the class's ExtraColumns.
                List<SqlColumn> _NeedColumn = new List<SqlColumn>()
                {                  
                    Prilarix.Data.V3.HuiChuan.SEMSeniorHotspotEditor.EditorTag,
                    Prilarix.Data.V3.HuiChuan.SEMSeniorHotspotEditor.IdeaId,
                    Prilarix.Data.V3.HuiChuan.SEMSeniorHotspotEditor.LocalStatus,
                    Prilarix.Data.V3.HuiChuan.SEMSeniorHotspotEditor.RepeatTag,
                };
                _NeedColumn.AddRange(ExtraColumns);
                
                // Each chunk from SplitByCount is deleted in its own parallel branch. All branches
                // share _Count through ref.
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(list, AppConfig.TaskCount), ids =>
                {
                    BCommand.Delete<Data.V3.HuiChuan.SEMSeniorHotspotEditor>(ids, aProgress, _Index, _NeedColumn, ref _Count);
                });
                return _Count;
            }
            catch (Exception ex)
            {
                // Exceptions raised inside Parallel.ForEach arrive here wrapped in an
                // AggregateException. The count reached so far is returned.
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(136982), ex);
                return _Count;
            }
        }
        /// <summary>
        /// Reads HotspotColumns and ExtraColumns for each id chunk and deletes, one row at a time,
        /// only the rows that pass the approval-type check. It returns the summed delete counts.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int DeleteReAddSEMSeniorHotspot(long acc, List<long> list, Prilarix.Common.Progress aProgress)
        {
            int _SuccessCount = 0;
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return _SuccessCount;
                }
                List<List<long>> PickIDLists = ListSplitHelper<long>.SplitByCount(list, AppConfig.TaskCount);
                var _Index = Prilarix.HuiChuan.Helper.DBKeyHelper.GetDBIndex(acc);
                List<SqlColumn> _NeedColumns = new List<SqlColumn>();
                _NeedColumns.AddRange(HotspotColumns);
                _NeedColumns.AddRange(ExtraColumns);
                Parallel.ForEach(PickIDLists, XId =>
                {
                    // The cancel check runs per chunk, so chunks already running finish their
                    // rows.
                    if ((aProgress != null && aProgress.IsCancel))
                    {
                        return;
                    }

                    Columns<Data.V3.HuiChuan.SEMSeniorHotspotEditor> commonColumns = new Columns<Data.V3.HuiChuan.SEMSeniorHotspotEditor>(_NeedColumns.ToArray());
                    commonColumns.WhereBuilder = (Prilarix.Data.V3.HuiChuan.SEMSeniorHotspotEditor.IdeaId == XId);
                    var dataCommon = commonColumns.Read(_Index);
                    foreach (var drCommon in dataCommon)
                    {

                        // Wraps the single row id in a list because DeleteSEMSeniorHotspot takes a
                        // list.
                        List<long> xTempAccount = new List<long> { (long)drCommon[Data.V3.HuiChuan.SEMSeniorHotspotEditor.IdeaId] };
                        string aTitle = (string)drCommon[Prilarix.Data.V3.HuiChuan.SEMSeniorHotspotEditor.Title];
                        // ApproveType 1 goes straight to delete. Types 2 and 3 must first pass
                        // SEMSeniorHotspotValid with aAutoSetValue true. Any other value skips the
                        // row. For example, a type 3 row whose validation returns a non-empty
                        // error is not deleted.
                        switch ((int)drCommon[Data.V3.HuiChuan.SEMSeniorHotspotEditor.ApproveType])
                        {
                            case 1:
                                break;
                            case 2:
                            case 3:
                                {
                                    string aError = SEMSeniorHotspotValid.SEMSeniorHotspotIsValid(acc, Convert.ToInt32(drCommon[Data.V3.HuiChuan.SEMSeniorHotspotEditor.State]), aTitle, aAutoSetValue: true);
                                    if (!string.IsNullOrEmpty(aError))
                                    {
                                        // continue moves to the next row of the foreach, not to
                                        // the end of the switch, so the delete below is skipped.
                                        continue;
                                    }
                                }
                                break;
                            default:
                                continue;
                        }
                        // Passes null progress, so the nested delete neither checks cancellation
                        // nor reports progress. Its return value, the rows deleted for this one
                        // id, is added to the total.
                        var reMessage = DeleteSEMSeniorHotspot(acc, xTempAccount, null);
                        _SuccessCount = _SuccessCount + reMessage;
                    }
                });
                return _SuccessCount;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(137030), ex);
                return _SuccessCount;
            }
        }

        /// <summary>
        /// Validates the column and value once with ValidColumn, then passes that result to
        /// BCommand.Update for every chunk. The successful-update count is gathered through ref in
        /// _SuccessCount.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int UpdataEditor(long accId, List<long> aId, Prilarix.Data.V3.Column aColumn, Object aValue, Prilarix.Common.Progress aProgress)
        {
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return 0;
                }
                var _Valid = SEMSeniorHotspotValid.ValidColumn(aColumn, aValue, accId);
                var _Index = Prilarix.HuiChuan.Helper.DBKeyHelper.GetDBIndex(accId);
                List<List<long>> PickIDLists = ListSplitHelper<long>.SplitByCount(aId, AppConfig.TaskCount);
                int _SuccessCount = 0;
                Parallel.ForEach(PickIDLists, XId =>
                {
                    // Each chunk gets a null progress, so cancellation is only checked before and
                    // after the parallel loop.
                    BCommand.Update<Data.V3.HuiChuan.SEMSeniorHotspotEditor>(aColumn, aValue, XId, _Valid, null, ref _SuccessCount, _Index);
                });
                // A cancel seen after the loop returns 0 even if some rows were already updated.
                if (aProgress != null && aProgress.IsCancel)
                {
                    return 0;
                }
                return _SuccessCount;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(120194), ex);
                // Any exception, including one from validation, yields 0.
                return 0;
            }
        }

        /// <summary>
        /// Applies a common word edit to the given ids. aEditMode is cast to WordCommonEditModel,
        /// and its column list is merged once through MergeColumns before the chunks run.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WordEditCommon(Prilarix.Common.Progress aProgress, long acc, List<long> Ids, object aEditMode)
        {
            try
            {
                var wordCommonEditModel = aEditMode as WordCommonEditModel;
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                var _Columns = MergeColumns(wordCommonEditModel.Columns);
                var _Index = Prilarix.HuiChuan.Helper.DBKeyHelper.GetDBIndex(acc);
                List<List<long>> PickIDLists = ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount);
                // _ParentIds is one ConcurrentBag shared by all parallel chunks, so the edit
                // helper can add parent ids from several threads.
                var _ParentIds = new ConcurrentBag<long>();
                // MaxDegreeOfParallelism = 4 caps the number of chunks edited at the same time at
                // four, whatever AppConfig.TaskCount produces.
                Parallel.ForEach(PickIDLists,
                    new ParallelOptions()
                    {
                        MaxDegreeOfParallelism = 4
                    },
                    xIdc =>
                    {
                        BWordEdit.WordCommonEdit<Data.V3.HuiChuan.SEMSeniorHotspotEditor>(_ParentIds, xIdc, acc, wordCommonEditModel, _Columns);
                    }
                    );
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125558), ex);
            }
        }

        /// <summary>
        /// Same chunked, four-way parallel flow as WordEditCommon, but it takes a
        /// WordDeleteEditModel and calls BWordEdit.WordDelete.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WordEditDelete(Prilarix.Common.Progress aProgress, long acc, List<long> Ids, object aEditMode)
        {
            try
            {
                var wordDeleteEditModel = aEditMode as WordDeleteEditModel;
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                var _Columns = MergeColumns(wordDeleteEditModel.Columns);
                var _Index = Prilarix.HuiChuan.Helper.DBKeyHelper.GetDBIndex(acc);
                List<List<long>> PickIDLists = ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount);
                var _ParentIds = new ConcurrentBag<long>();

                Parallel.ForEach(PickIDLists,
                    new ParallelOptions()
                    {
                        MaxDegreeOfParallelism = 4
                    },
                    xIdc =>
                    {
                        BWordEdit.WordDelete<Data.V3.HuiChuan.SEMSeniorHotspotEditor>(_ParentIds, xIdc, acc, wordDeleteEditModel, _Columns);
                    }
                    );
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125646), ex);
            }
        }

        /// <summary>
        /// Same chunked flow, using a WordReplaceEditModel and BWordEdit.WordReplace.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WordEditReplace(Prilarix.Common.Progress aProgress, long acc, List<long> Ids, object aEditMode)
        {
            try
            {
                var wordReplaceEditModel = aEditMode as WordReplaceEditModel;
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                var _Columns = MergeColumns(wordReplaceEditModel.Columns);
                // The regex is built once from FindString and ROpt before the loop, and every
                // chunk reuses that instance.
                var _Regex = WordEditHelper.GetWordEditRegex(wordReplaceEditModel.FindString, wordReplaceEditModel.ROpt);
                var _Index = Prilarix.HuiChuan.Helper.DBKeyHelper.GetDBIndex(acc);
                List<List<long>> PickIDLists = ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount);
                var _ParentIds = new ConcurrentBag<long>();

                Parallel.ForEach(PickIDLists,
                    new ParallelOptions()
                    {
                        MaxDegreeOfParallelism = 4
                    },
                    xIdc =>
                    {
                        BWordEdit.WordReplace<Data.V3.HuiChuan.SEMSeniorHotspotEditor>(_ParentIds, xIdc, acc, wordReplaceEditModel, _Columns, _Regex);
                    }
                    );
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125734), ex);
            }
        }

        /// <summary>
        /// Same chunked flow, using a WordInsertEditModel and BWordEdit.WordInsert.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WordEditInsert(Prilarix.Common.Progress aProgress, long acc, List<long> Ids, object aEditMode)
        {
            try
            {
                var wordInsertEditModel = aEditMode as WordInsertEditModel;
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                var _Columns = MergeColumns(wordInsertEditModel.Columns);
                var _Index = Prilarix.HuiChuan.Helper.DBKeyHelper.GetDBIndex(acc);
                List<List<long>> PickIDLists = ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount);
                var _ParentIds = new ConcurrentBag<long>();
                Parallel.ForEach(PickIDLists,
                    new ParallelOptions()
                    {
                        MaxDegreeOfParallelism = 4
                    },
                    xIdc =>
                    {
                        BWordEdit.WordInsert<Data.V3.HuiChuan.SEMSeniorHotspotEditor>(_ParentIds, xIdc, acc, wordInsertEditModel, _Columns);
                    }
                    );
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125826), ex);
            }
        }

        /// <summary>
        /// Edits URLs with the same chunked, four-way parallel flow. Here the model is typed as
        /// URLEditModel, so no cast is needed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void UrlEdit(Prilarix.Common.Progress aProgress, long acc, List<long> Ids, URLEditModel aModel)
        {
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                var _Columns = MergeColumns(aModel.Columns);
                var _Index = Prilarix.HuiChuan.Helper.DBKeyHelper.GetDBIndex(acc);
                List<List<long>> PickIDLists = ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount);
                var _ParentIds = new ConcurrentBag<long>();
                Parallel.ForEach(PickIDLists,
                    new ParallelOptions()
                    {
                        MaxDegreeOfParallelism = 4
                    },
                    xIdc =>
                    {
                        BWordEdit.URLEdit<Data.V3.HuiChuan.SEMSeniorHotspotEditor>(_ParentIds, xIdc, acc, aModel, _Columns);
                    }
                    );
            }
            catch (Exception ex)
            {
                // Exceptions are logged and swallowed, so callers get no signal that the edit
                // failed.
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125914), ex);
            }
        }

    }
}
