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
        static SqlColumn[] columnArray = new SqlColumn[]{
            ComponentAndroidAppEditor.Status,
            ComponentAndroidAppEditor.FinanceState,
            ComponentAndroidAppEditor.LocalStatus
        };
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int Restore(long acc, List<long> list, Progress aProgress)
        {
            int _SuccessCount = 0;
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return _SuccessCount;
                }
                var _Index = DBKeyHelper.GetDBIndex(acc);
                // Splits the ids into groups by AppConfig.TaskCount; each group runs on its own
                // parallel worker.
                var _ListList = ListSplitHelper<long>.SplitByCount(list, AppConfig.TaskCount);
                Parallel.ForEach(_ListList, _List =>
                {
                    foreach (var _ComponentId in _List)
                    {
                        if (aProgress != null && aProgress.IsCancel)
                        {
                            // Returning leaves only this worker's group. Other groups stop at
                            // their own next check, so a cancelled run can leave some creatives
                            // only partly restored.
                            return;
                        }
                        // Clears the local validation status and sets Status to 5 before the
                        // creative is put back in the list.
                        var _Command = ComponentAndroidAppEditor.Update(ComponentAndroidAppEditor.LocalStatus, "", ComponentAndroidAppEditor.Status, 5);
                        _Command.WhereBuilder = ComponentAndroidAppEditor.ComponentID == _ComponentId;
                        // If no row matched the id, the list and tag steps are skipped and the id
                        // is not counted.
                        if (_Command.ExecuteNonQuery(_Index) < 1)
                        {
                            continue;
                        }
                        if (aProgress != null && aProgress.IsCancel)
                        {
                            return;
                        }
                        // The list insert uses the same 105050 code that AddNew uses for these
                        // creatives.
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
                            // Workers run at the same time, so the shared counter must go up
                            // atomically.
                            Interlocked.Increment(ref _SuccessCount);
                        }
                    }
                });
                return _SuccessCount;
            }
            catch (Exception ex)
            {
                Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125278), ex);
                return _SuccessCount;
            }
        }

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
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void CopyRecords(long aTargetAccount, Dictionary<long, List<long>> indexs, Progress aProgress)
        {
            try
            {
                var _TargetIndex = DBKeyHelper.GetDBIndex(aTargetAccount);
                var _SelectCommand = ComponentAndroidAppEditor.Select(PasteSelectColumns.ToArray());
                // Progress starts from zero for a copy paste.
                aProgress.SetValue(0d);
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
                                // Cancellation is checked inside the progress lock, and returning
                                // ends only this worker's group.
                                if (aProgress != null && aProgress.IsCancel)
                                {
                                    return;
                                }
                                var _Value = aProgress.Value.ToInt(0);
                                _Value++;
                                aProgress.SetValue(_Value);
                            }

                            _SelectCommand.WhereBuilder = ComponentAndroidAppEditor.ComponentID == _ID;
                            // The status, finance state and local status are read from the source
                            // database, and the update is issued against the target database for
                            // the same component id.
                            var _Item = _SelectCommand.ExecuteDataReader(_SourceIndex).Read().FirstOrDefault();
                            //存在文章替换物料，此处拵接字段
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
                Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125414), _Ex);
            }
        }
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
                        var _Where = ComponentAndroidAppEditor.ComponentID == _ID;
                        var _Delete = ComponentAndroidAppEditor.Delete();
                        _Delete.WhereBuilder = _Where;
                        if (_Delete.ExecuteNonQuery(_Index) < 1)
                        {
                            continue;
                        }
                        // The count is guarded because groups run in parallel.
                        lock (_Lock)
                        {
                            _Count++;
                        }
                        if (aProgress != null)
                        {
                            // The progress field is bumped directly and atomically, not through
                            // SetValue.
                            Interlocked.Increment(ref aProgress._Value);
                        }
                    }
                });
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
                        // The database index is looked up again for every id instead of once
                        // before the loop.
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
                if (aProgress != null && aProgress.IsCancel)
                {
                    return 0;
                }
                AddMaterialID.SetUUID(acc);
                return _SuccessCount;
            }
            catch (Exception ex)
            {
                Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125494), ex);
                return _SuccessCount;
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WordEditCommon(Progress aProgress, long acc, List<long> Ids, object aEditMode)
        {
            try
            {
                var wordCommonEditModel = aEditMode as WordCommonEditModel;
                if (aProgress?.IsCancel == true)
                {
                    return;
                }
                // The select reads only the distinct chosen columns. The local status must be
                // among them, because it is read from each row.
                var _Columns = DistinctColumns(wordCommonEditModel.Columns);
                var _Index = DBKeyHelper.GetDBIndex(acc);
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount), new ParallelOptions() { MaxDegreeOfParallelism = 4 }, _List =>
                {
                    foreach (var _ID in _List)
                    {
                        // The stretch list entry is removed before the cancellation check, so it
                        // happens even for an id that is then skipped.
                        ListHelper.RemoveStretchList(acc, _ID, 1);
                        if (aProgress != null && aProgress.IsCancel == true)
                        {
                            return;
                        }
                        var _Select = ComponentAndroidAppEditor.Select(columns: _Columns);
                        _Select.WhereBuilder = ComponentAndroidAppEditor.ComponentID == _ID;
                        var _Item = _Select.ExecuteDataReader(_Index).Read().FirstOrDefault();
                        var _Parameters = new ParameterArray();
                        // Returns false when no column changed. In that case no update is issued
                        // and progress does not move for that id.
                        if (!ApplyCommonWordEdit(_ID, _Item[ComponentAndroidAppEditor.LocalStatus.Column], _Item, wordCommonEditModel, ref _Parameters))
                        {
                            continue;
                        }
                        var _Update = ComponentAndroidAppEditor.Update(_Parameters.ToArray());
                        _Update.WhereBuilder = ComponentAndroidAppEditor.ComponentID == _ID;
                        _Update.ExecuteNonQuery(_Index);
                        if (aProgress != null)
                        {
                            lock (progressLock)
                            {
                                var _Value = aProgress.Value.ToInt(0);
                                _Value++;
                                aProgress.SetValue(_Value);
                            }
                        }
                    }
                });
            }
            catch (Exception ex)
            {
                Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125558), ex);
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool ApplyCommonWordEdit(long aId, string aLocalStatus, Prilarix.Data.V3.DataReaderItem aItem, WordCommonEditModel aWordCommonEdit, ref ParameterArray aParameters)
        {
            bool _Result = true;
            try
            {
                string _SStatus = null;
                var _LocalStatusModel = MyJson.Deserialize<List<LocalStatusModel>>(aLocalStatus);
                var _ChangeLock = false;
                for (int i = 0; i < aWordCommonEdit.Columns.Count; i++)
                {
                    var _Column = aWordCommonEdit.Columns[i].Column;
                    var _ColumnName = _Column.Name;
                    switch (_ColumnName.ToLower())
                    {
                        case "name":
                        case "description":
                        case "appname":
                            // With IsSkipNull set, empty fields are left alone and not
                            // revalidated.
                            if (aWordCommonEdit.IsSkipNull && string.IsNullOrEmpty(aItem[_ColumnName]))
                            {
                                continue;
                            }
                            var wordEditResult = WordEditHelper.WordEditCommonHttp(aItem[_ColumnName], aWordCommonEdit.CommonString);
                            var _ReplaceValue = wordEditResult.NewValue;
                            if (wordEditResult.Result)
                            {
                                aParameters.Add(_Column, _ReplaceValue);
                                _LocalStatusModel = ValidCommon.GetLocalStatusModel(ComponentAndroidAppValid.ValidColumn(_Column, _ReplaceValue), _LocalStatusModel, _ColumnName);
                                // _Result is always true here, so any changed column makes
                                // _ChangeLock true.
                                _ChangeLock |= _Result;
                            }
                            break;
                        default:
                            if (aWordCommonEdit.IsSkipNull && string.IsNullOrEmpty(aItem[_ColumnName]))
                            {
                                continue;
                            }
                            if (WordEditHelper.WordEditCommon(aItem[_ColumnName], aWordCommonEdit.CommonString).Result)
                            {
                                aParameters.Add(_Column, aWordCommonEdit.CommonString);
                                _LocalStatusModel = ValidCommon.GetLocalStatusModel(ComponentAndroidAppValid.ValidColumn(_Column, aWordCommonEdit.CommonString), _LocalStatusModel, _ColumnName);
                                _ChangeLock |= _Result;
                            }
                            break;
                    }
                }
                // Without a change, the local status is not rewritten and the caller skips the
                // update.
                if (!_ChangeLock)
                {
                    return _ChangeLock;
                }
                // The status JSON is added once, after all columns, so it reflects every edit made
                // to this row.
                _SStatus = MyJson.SerializeObject(_LocalStatusModel);
                aParameters.Add(ComponentAndroidAppEditor.LocalStatus, _SStatus);
                return _ChangeLock;
            }
            catch (Exception ex)
            {
                Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125590), ex);
                return false;
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WordEditDelete(Progress aProgress, long acc, List<long> Ids, object aEditMode)
        {
            try
            {
                var wordDeleteEditModel = aEditMode as WordDeleteEditModel;
                if (aProgress?.IsCancel == true)
                {
                    return;
                }
                var _Columns = DistinctColumns(wordDeleteEditModel.Columns);
                var _Index = DBKeyHelper.GetDBIndex(acc);
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount), new ParallelOptions() { MaxDegreeOfParallelism = 4 }, _List =>
                {
                    foreach (var _ID in _List)
                    {
                        if (aProgress != null && aProgress.IsCancel == true)
                        {
                            return;
                        }
                        var _Select = ComponentAndroidAppEditor.Select(columns: _Columns);
                        _Select.WhereBuilder = ComponentAndroidAppEditor.ComponentID == _ID;
                        var _Item = _Select.ExecuteDataReader(_Index).Read().FirstOrDefault();
                        var _Parameters = new ParameterArray();
                        if (!ApplyDeleteWordEdit(_Item[ComponentAndroidAppEditor.LocalStatus.Column], _Item, wordDeleteEditModel, ref _Parameters))
                        {
                            continue;
                        }
                        var _Update = ComponentAndroidAppEditor.Update(_Parameters.ToArray());
                        _Update.WhereBuilder = ComponentAndroidAppEditor.ComponentID == _ID;
                        _Update.ExecuteNonQuery(_Index);
                        if (aProgress != null)
                        {
                            lock (progressLock)
                            {
                                var _Value = aProgress.Value.ToInt(0);
                                _Value++;
                                aProgress.SetValue(_Value);
                            }
                        }
                    }
                });
            }
            catch (Exception ex)
            {
                Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125646), ex);
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool ApplyDeleteWordEdit(string aLocalStatusText, Prilarix.Data.V3.DataReaderItem aItem, WordDeleteEditModel wordDeleteEditModel, ref ParameterArray aParameters)
        {
            bool _Result = true;
            try
            {
                string _SStatus = null;
                var _LocalStatusModel = MyJson.Deserialize<List<LocalStatusModel>>(aLocalStatusText);
                var _ChangeLock = false;
                for (int i = 0; i < wordDeleteEditModel.Columns.Count; i++)
                {
                    var _Column = wordDeleteEditModel.Columns[i].Column;
                    var _ColumnName = _Column.Name;
                    var _ColumnNameLower = _ColumnName.ToLower();
                    if (string.IsNullOrEmpty(aItem[_ColumnName]))
                    {
                        continue;
                    }

                    aParameters.Add(_Column, "");
                    _LocalStatusModel = ValidCommon.GetLocalStatusModel(ComponentAndroidAppValid.ValidColumn(_Column, ""), _LocalStatusModel, _ColumnName);
                    _ChangeLock |= _Result;
                }
                if (!_ChangeLock)
                {
                    return _ChangeLock;
                }
                _SStatus = MyJson.SerializeObject(_LocalStatusModel);
                aParameters.Add(ComponentAndroidAppEditor.LocalStatus, _SStatus);
                return _ChangeLock;
            }
            catch (Exception ex)
            {
                Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125678), ex);
                return false;
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WordEditReplace(Progress aProgress, long acc, List<long> Ids, object aEditMode)
        {
            try
            {
                var wordReplaceEditModel = aEditMode as WordReplaceEditModel;
                if (aProgress?.IsCancel == true)
                {
                    return;
                }
                var _Columns = DistinctColumns(wordReplaceEditModel.Columns);
                var _Regex = WordEditHelper.GetWordEditRegex(wordReplaceEditModel.FindString, wordReplaceEditModel.ROpt);
                var _Index = DBKeyHelper.GetDBIndex(acc);
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount), new ParallelOptions() { MaxDegreeOfParallelism = 4 }, _List =>
                {
                    foreach (var _ID in _List)
                    {
                        ListHelper.RemoveStretchList(acc, _ID, 1);
                        if (aProgress != null && aProgress.IsCancel == true)
                        {
                            return;
                        }
                        var _Select = ComponentAndroidAppEditor.Select(columns: _Columns);
                        _Select.WhereBuilder = ComponentAndroidAppEditor.ComponentID == _ID;
                        var _Item = _Select.ExecuteDataReader(_Index).Read().FirstOrDefault();
                        var _Parameters = new ParameterArray();
                        // A false result means nothing matched or the edit failed. The row is then
                        // not updated and progress does not count it.
                        if (!EditReplaceTitleOrDesc(_ID, _Item[ComponentAndroidAppEditor.LocalStatus.Column], _Item, _Regex, wordReplaceEditModel, ref _Parameters))
                        {
                            continue;
                        }
                        var _Update = ComponentAndroidAppEditor.Update(_Parameters.ToArray());
                        _Update.WhereBuilder = ComponentAndroidAppEditor.ComponentID == _ID;
                        _Update.ExecuteNonQuery(_Index);
                        if (aProgress != null)
                        {
                            lock (progressLock)
                            {
                                var _Value = aProgress.Value.ToInt(0);
                                _Value++;
                                aProgress.SetValue(_Value);
                            }
                        }
                    }
                });
            }
            catch (Exception ex)
            {
                Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125734), ex);
            }
        }

    }
}
