/*
 * Performs bulk operations on Android-app component rows, each keyed by ComponentID, in a
 * per-account database whose index comes from DBKeyHelper.GetDBIndex. Each bulk method splits its
 * id list with ListSplitHelper.SplitByCount using AppConfig.TaskCount, runs the chunks through
 * Parallel.ForEach, and checks Progress.IsCancel at fixed points. Restore rewrites status columns
 * and then adds a list entry and a tag. Paste sends work to CopyRecords or CutRecords, which read
 * three status columns from a source account's row and write to the row with the same ComponentID
 * in the target account. Delete and DeleteReAdd remove rows and count the ones that were actually
 * deleted.
 */
using Prilarix.Data.V3.Huichuan;
namespace Prilarix.HuiChuan.Bll
{
    using Prilarix.Common;
    using Prilarix.Data.V3;
    using static Prilarix.Data.V3.HuiChuan;
    using Prilarix.ExControl;
    using Prilarix.ExControl.Controls.ExWordEdit;
    using Prilarix.HuiChuan.Common;
    using Prilarix.HuiChuan.Helper;
    using Prilarix.HuiChuan.Model;
    using Prilarix.HuiChuan.Valid;
    using QuaveNor;
    using QuaveNor.Feed.Lanmenia.Model;
    using static QuaveNor.Ellanix.Account;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Runtime.CompilerServices;
    using System.Text;
    using System.Threading;
    using System.Threading.Tasks;
    using BComponentList = Prilarix.LanmeNia.Bll.BComponentList;

    /// <summary>
    /// 安卓APP物料处理
    /// </summary>
    public partial class BComponentAndroidApp
    {     
        /// <summary>
        /// Holds the Status, FinanceState and LocalStatus columns, the same three that CopyRecords
        /// and CutRecords put into their per-row column map.
        /// </summary>
        static SqlColumn[] columnArray = new SqlColumn[]{
            ComponentAndroidAppEditor.Status,
            ComponentAndroidAppEditor.FinanceState,
            ComponentAndroidAppEditor.LocalStatus
        };
        /// <summary>
        /// Handles each id as a chain of three steps: set LocalStatus to "" and Status to 5, then
        /// BComponentList.Insert with 105050, then BTag.InsertTag as an Add tag. A step runs only
        /// if the one before it affected at least one row. The result counts only ids that got
        /// through all three. For example, with 10 ids of which 2 match no row, the result is at
        /// most 8.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int Restore(long acc, List<long> list, Progress aProgress)
        {
            // This counter is shared by all parallel chunks, so it is raised only through
            // Interlocked.Increment.
            int _SuccessCount = 0;
            try
            {
                // If the progress is already cancelled, the method returns 0 before it resolves
                // the database or splits the list.
                if (aProgress != null && aProgress.IsCancel)
                {
                    return _SuccessCount;
                }
                var _Index = DBKeyHelper.GetDBIndex(acc);
                var _ListList = ListSplitHelper<long>.SplitByCount(list, AppConfig.TaskCount);
                // Each chunk runs on one parallel iteration, and the ids inside a chunk are
                // handled in order.
                Parallel.ForEach(_ListList, _List =>
                {
                    foreach (var _ComponentId in _List)
                    {
                        if (aProgress != null && aProgress.IsCancel)
                        {
                            // This return leaves only the current chunk's lambda. Other chunks
                            // stop when they reach their own next cancel check, and ids already
                            // counted stay in the result.
                            return;
                        }
                        var _Command = ComponentAndroidAppEditor.Update(ComponentAndroidAppEditor.LocalStatus, "", ComponentAndroidAppEditor.Status, 5);
                        _Command.WhereBuilder = ComponentAndroidAppEditor.ComponentID == _ComponentId;
                        // An update that touched no row means the id has no row in this database,
                        // so the insert and tag steps are skipped for it.
                        if (_Command.ExecuteNonQuery(_Index) < 1)
                        {
                            continue;
                        }
                        if (aProgress != null && aProgress.IsCancel)
                        {
                            return;
                        }
                        if (BComponentList.Insert(_Index, _ComponentId, 105050) < 1)
                        {
                            continue;
                        }
                        if (aProgress != null && aProgress.IsCancel)
                        {
                            return;
                        }
                        if (BTag.InsertTag(_Index, _ComponentId, default, default, ETagType.Add, ELocalMateriayType.ComponentAndroidApp, "", default) > 0)
                        {
                            Interlocked.Increment(ref _SuccessCount);
                        }
                    }
                });
                return _SuccessCount;
            }
            catch (Exception ex)
            {
                // Parallel.ForEach wraps exceptions from its workers in an AggregateException. The
                // exception is logged, and the method returns whatever successes were counted
                // before it.
                Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125278), ex);
                return _SuccessCount;
            }
        }

        /// <summary>
        /// Only Copy and Cut do any work; every other CopyCutPasteType value returns without
        /// action. The keys of indexs are source accounts, and each value lists the ComponentIDs to
        /// take from that account.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Paste(long aTargetAccount, Progress progress, CopyCutPasteType editType, Dictionary<long, List<long>> indexs)
        {
            try
            {
                switch (editType)
                {
                    case CopyCutPasteType.Copy:
                        CopyRecords(aTargetAccount, indexs, progress);
                        break;
                    case CopyCutPasteType.Cut:
                        CutRecords(aTargetAccount, indexs, progress);
                        break;
                    default:
                        break;
                }
            }
            catch (Exception _Ex)
            {
                Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125400), _Ex);
            }
        }
        /// <summary>
        /// For each source account in turn, this reads each listed row from that account's database
        /// and issues an update on the target database for the same ComponentID. Because it only
        /// updates, an id with no row in the target changes nothing, and that affected-row count is
        /// not checked.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void CopyRecords(long aTargetAccount, Dictionary<long, List<long>> indexs, Progress aProgress)
        {
            try
            {
                var _TargetIndex = DBKeyHelper.GetDBIndex(aTargetAccount);
                var _SelectCommand = ComponentAndroidAppEditor.Select(PasteSelectColumns.ToArray());
                // The progress starts at 0 and goes up by one per id across all source accounts.
                // For example, two accounts with 3 and 4 ids end at 7.
                aProgress.SetValue(0d);
                foreach (var _SourceAccount in indexs.Keys)
                {
                    // The cancel check here runs between source accounts, so a cancel stops any
                    // further accounts from starting.
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    var _SourceIndex = DBKeyHelper.GetDBIndex(_SourceAccount);
                    Parallel.ForEach(ListSplitHelper<long>.SplitByCount(indexs[_SourceAccount], AppConfig.TaskCount), _List =>
                    {
                        foreach (var _ID in _List)
                        {
                            // The lock makes the read, increment and write of the progress value
                            // one step, so workers running at the same time cannot overwrite each
                            // other's increments.
                            lock (progressLock)
                            {
                                if (aProgress != null && aProgress.IsCancel)
                                {
                                    // This return ends only the current chunk's lambda. The cancel
                                    // check runs inside the lock, so it is seen in the same order
                                    // as the progress updates.
                                    return;
                                }
                                var _Value = aProgress.Value.ToInt(0);
                                _Value++;
                                aProgress.SetValue(_Value);
                            }

                            // The select is filtered to the single ComponentID being copied and
                            // runs against the source account's database.
                            _SelectCommand.WhereBuilder = ComponentAndroidAppEditor.ComponentID == _ID;
                            var _Item = _SelectCommand.ExecuteDataReader(_SourceIndex).Read().FirstOrDefault();
                            //存在文章替换物料，此处拵接字段
                            Dictionary<SqlColumn, object> _DReplaceLibraryColumns = new Dictionary<SqlColumn, object>();
                            _DReplaceLibraryColumns.Add(ComponentAndroidAppEditor.Status, _Item[ComponentAndroidAppEditor.Status.Column]);
                            _DReplaceLibraryColumns.Add(ComponentAndroidAppEditor.FinanceState, _Item[ComponentAndroidAppEditor.FinanceState.Column]);
                            _DReplaceLibraryColumns.Add(ComponentAndroidAppEditor.LocalStatus, _Item[ComponentAndroidAppEditor.LocalStatus.Column]);
                            var update = ComponentAndroidAppEditor.Update(_DReplaceLibraryColumns.Keys.ToArray());
                            // The update is limited to the same ComponentID but runs on the target
                            // database, so ids are matched across accounts, not re-created.
                            update.WhereBuilder = ComponentAndroidAppEditor.ComponentID == _ID;
                            update.ExecuteNonQuery(_TargetIndex);
                        }
                    });
                }
            }
            catch (Exception _Ex)
            {
                Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125414), _Ex);
            }
        }
        /// <summary>
        /// Each id goes through the same steps as in CopyRecords. Here the progress is not reset to
        /// 0 first, so its value keeps counting from wherever it stood.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void CutRecords(long aTargetAccount, Dictionary<long, List<long>> indexs, Progress aProgress)
        {
            try
            {
                var _TargetIndex = DBKeyHelper.GetDBIndex(aTargetAccount);
                var _SelectCommand = ComponentAndroidAppEditor.Select(PasteSelectColumns.ToArray());
                foreach (var _SourceAccount in indexs.Keys)
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    var _SourceIndex = DBKeyHelper.GetDBIndex(_SourceAccount);
                    Parallel.ForEach(ListSplitHelper<long>.SplitByCount(indexs[_SourceAccount], AppConfig.TaskCount), _List =>
                    {
                        foreach (var _ID in _List)
                        {
                            lock (progressLock)
                            {
                                if (aProgress != null && aProgress.IsCancel)
                                {
                                    return;
                                }
                                var _Value = aProgress.Value.ToInt(0);
                                _Value++;
                                aProgress.SetValue(_Value);
                            }
                            _SelectCommand.WhereBuilder = ComponentAndroidAppEditor.ComponentID == _ID;
                            var _Item = _SelectCommand.ExecuteDataReader(_SourceIndex).Read().FirstOrDefault();
                            Dictionary<SqlColumn, object> _DReplaceLibraryColumns = new Dictionary<SqlColumn, object>();
                            _DReplaceLibraryColumns.Add(ComponentAndroidAppEditor.Status, _Item[ComponentAndroidAppEditor.Status.Column]);
                            _DReplaceLibraryColumns.Add(ComponentAndroidAppEditor.FinanceState, _Item[ComponentAndroidAppEditor.FinanceState.Column]);
                            _DReplaceLibraryColumns.Add(ComponentAndroidAppEditor.LocalStatus, _Item[ComponentAndroidAppEditor.LocalStatus.Column]);
                            var update = ComponentAndroidAppEditor.Update(_DReplaceLibraryColumns.Keys.ToArray());
                            update.WhereBuilder = ComponentAndroidAppEditor.ComponentID == _ID;
                            update.ExecuteNonQuery(_TargetIndex);
                        }
                    });

                }
            }
            catch (Exception _Ex)
            {
                Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125436), _Ex);
            }
        }
        /// <summary>
        /// Deletes the row for each id and counts only deletes that affected a row. IsCancel is
        /// checked only before the work starts and after every chunk has finished, so once started,
        /// every id is processed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int Delete(long acc, List<long> list, Progress aProgress = null)
        {
            int _Count = 0;
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return 0;
                }
                var _Index = DBKeyHelper.GetDBIndex(acc);
                var _Lists = ListSplitHelper<long>.SplitByCount(list, AppConfig.TaskCount);
                var _Lock = "_ComponentLock";
                Parallel.ForEach(_Lists, _List =>
                {
                    foreach (var _ID in _List)
                    {
                        // The filter matches one ComponentID, so each delete removes only the rows
                        // for that id.
                        var _Where = ComponentAndroidAppEditor.ComponentID == _ID;
                        var _Delete = ComponentAndroidAppEditor.Delete();
                        _Delete.WhereBuilder = _Where;
                        if (_Delete.ExecuteNonQuery(_Index) < 1)
                        {
                            continue;
                        }
                        lock (_Lock)
                        {
                            _Count++;
                        }
                        // The progress value is raised atomically for each successful delete, so a
                        // caller can watch progress while the parallel loop runs.
                        if (aProgress != null)
                        {
                            Interlocked.Increment(ref aProgress._Value);
                        }
                    }
                });
                // A cancel raised during the run still lets every delete happen, but the method
                // then reports 0 instead of the real count.
                if (aProgress != null && aProgress.IsCancel)
                {
                    return 0;
                }
                return _Count;
            }
            catch (Exception ex)
            {
                Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125478), ex);
                return _Count;
            }
        }
        /// <summary>
        /// Works like Delete but counts with Interlocked.Increment and looks up the database index
        /// for each id inside the loop. After all chunks finish, and only if not cancelled, it
        /// calls AddMaterialID.SetUUID for the account and then returns the count.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int DeleteReAdd(long acc, List<long> list, Progress aProgress = null)
        {
            int _SuccessCount = 0;
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return 0;
                }
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(list, AppConfig.TaskCount), _List =>
                {
                    foreach (var _ID in _List)
                    {
                        var _Where = ComponentAndroidAppEditor.ComponentID == _ID;
                        var _Delete = ComponentAndroidAppEditor.Delete();
                        _Delete.WhereBuilder = _Where;
                        if (_Delete.ExecuteNonQuery(DBKeyHelper.GetDBIndex(acc)) < 1)
                        {
                            continue;
                        }
                        Interlocked.Increment(ref _SuccessCount);
                        if (aProgress != null)
                        {
                            Interlocked.Increment(ref aProgress._Value);
                        }
                    }
                });
                // On cancellation the method returns 0 and skips the SetUUID call, even though the
                // rows are already deleted.
                if (aProgress != null && aProgress.IsCancel)
                {
                    return 0;
                }
                AddMaterialID.SetUUID(acc);
                return _SuccessCount;
            }
            catch (Exception ex)
            {
                // The exception path also skips SetUUID and returns the count of deletes that
                // succeeded before the failure.
                Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125494), ex);
                return _SuccessCount;
            }
        }

    }
}
