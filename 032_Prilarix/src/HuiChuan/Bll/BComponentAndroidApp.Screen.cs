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
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;

namespace Prilarix.HuiChuan.Bll
{
    using static Prilarix.Data.V3.HuiChuan;
    using HuiChuan = Prilarix.Data.V3.HuiChuan;

    // The entry points the 033 Android-app component screen (ComponentAndroidAppControl) calls, each starting the
    // family's .CopyDelete/.Workers worker (nothing called them; BComponentAndroidApp.cs/.EditorData/.AppBind hold another version's API and stay
    // out), in the form of BComponentShortChain.Screen; and the row helpers those workers call, moved word for word:
    // Copy and FormatColumnValue from .cs, BuildEditorSelect from .EditorData, LacksEditorTag and BuildUpdateParameters from .AppBind.
    // The word edits: WordEditCommon/Delete/Replace and their row edits moved from .cs (per row on the built table, the
    // row's EditorTag set by BuildUpdateParameters; ListHelper.RemoveStretchList, which no part holds, dropped; the
    // replace's EditReplaceTitleOrDesc call named as .EditorData's ReplaceEditColumns), ReplaceEditColumns, InsertEditColumns and
    // DistinctColumns moved from .EditorData (its MobileUrl link column read as the table's Appdownloadurl); WordEditInsert and
    // UpdataEditor written in that form (.EditorData's are on columns and helpers no table or part holds).
    public partial class BComponentAndroidApp
    {
        // The app the .Workers AndroidAppSyncState writes into each row (AppChanged hands it on).
        private sealed partial class AndroidAppSyncState
        {
            public AndroidAndIOSAppModel AppInfo;
        }

        /// <summary>Reverts the rows' local edits by their editor tag (.Workers AndroidAppDeleteState per chunk).</summary>
        public static int Restore(long acc, List<long> list, Progress aProgress)
        {
            AndroidAppDeleteState _Worker = new AndroidAppDeleteState { aProgress = aProgress, _Index = DBKeyHelper.GetDBIndex(acc) };
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                { return 0; }
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(list, AppConfig.TaskCount), _Worker.DeleteComponentsAndTags);
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("还原", ex);
            }
            return _Worker._SuccessCount;
        }

        /// <summary>Pastes copied rows into the target account (.CopyDelete LeadToAcc), or moves cut ones there (.CopyDelete CopyToDraft).</summary>
        public static void Paste(long aTargetAccount, Progress progress, CopyCutPasteType editType, Dictionary<long, List<long>> indexs)
        {
            try
            {
                foreach (long _Acc in indexs.Keys)
                {
                    if (progress != null && progress.IsCancel)
                    { return; }
                    if (editType == CopyCutPasteType.Copy)
                    {
                        LeadToAcc(_Acc, indexs[_Acc], aTargetAccount, progress);
                    }
                    else if (editType == CopyCutPasteType.Cut)
                    {
                        CopyToDraft(_Acc, indexs[_Acc], aTargetAccount, progress);
                    }
                }
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("粘贴", ex);
            }
        }

        /// <summary>Deletes the rows (.CopyDelete NDelete).</summary>
        public static int Delete(long acc, List<long> list, Progress aProgress = null) => NDelete(acc, list, aProgress);

        /// <summary>Re-adds the rows under new ids and deletes the originals (.CopyDelete NCancelDel).</summary>
        public static int DeleteReAdd(long acc, List<long> list, Progress aProgress = null)
        {
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                { return 0; }
                NCancelDel(acc, list, aProgress);
                if (aProgress != null && aProgress.IsCancel)
                { return 0; }
                // As .cs's DeleteReAdd (out) ends.
                AddMaterialID.SetUUID(acc);
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("删除", ex);
                return 0;
            }
            // NCancelDel returns no count: the rows handed in (a choice).
            return list.Count;
        }

        /// <summary>Sets the binding of the rows (.Workers AndroidAppBindingState per chunk).</summary>
        public static int UpdateBindType(long accId, List<long> aId, EComponentBindLevel aBindLevel, string aBindIDs, Progress aProgress)
        {
            AndroidAppBindingState _Worker = new AndroidAppBindingState { aProgress = aProgress, aBindLevel = aBindLevel, aBindIDs = aBindIDs, _Index = DBKeyHelper.GetDBIndex(accId) };
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                { return 0; }
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(aId, AppConfig.TaskCount), _Worker.UnbindComponents);
                if (aProgress != null && aProgress.IsCancel)
                { return 0; }
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("UpdateBindType", ex);
            }
            return _Worker._SuccessCount;
        }

        /// <summary>Writes the chosen app into the rows (.Workers AndroidAppSyncState per chunk).</summary>
        public static int AppChanged(long accId, List<long> aId, AndroidAndIOSAppModel AppInfo, Progress aProgress)
        {
            AndroidAppSyncState _Worker = new AndroidAppSyncState { aProgress = aProgress, _Index = DBKeyHelper.GetDBIndex(accId), AppInfo = AppInfo };
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                { return 0; }
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(aId, AppConfig.TaskCount), _Worker.SyncAppsToComponents);
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("AppChanged", ex);
            }
            return _Worker._SuccessCount;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static StringBuilder Copy(long acc, List<long> list, Progress aProgress)
        {
            StringBuilder aStrBuilder = new StringBuilder();
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return aStrBuilder;
                }
                var _Index = DBKeyHelper.GetDBIndex(acc);
                var _SelectCommand = ComponentAndroidAppEditor.Select(mCopyColumn.ToArray());
                _SelectCommand.WhereBuilder = ComponentAndroidAppEditor.ComponentID == list.ToArray();
                var _DataReader = _SelectCommand.ExecuteDataReader(_Index);
                // If the account is not in AppConfig.AccountList the name is null, and
                // Append(null) adds nothing, so the row starts with a bare tab.
                string _AccountName = AppConfig.AccountList.Find(a => a.AId == acc)?.AName;
                int _TempProgressValue = 0;
                foreach (var _DataReaderItem in _DataReader.Read())
                {
                    if (aProgress != null)
                    {
                        if (aProgress.IsCancel)
                        {
                            return aStrBuilder;
                        }
                        Interlocked.Increment(ref _TempProgressValue);
                        // Progress is reported in batches of AppConfig.LargeTaskCount rows. Rows
                        // left over below that size at the end are never added to the progress
                        // value.
                        if (_TempProgressValue >= AppConfig.LargeTaskCount)
                        {
                            // The read and update of the progress value are done together under
                            // the lock so they stay one step.
                            lock (progressLock)
                            {
                                var _Value = aProgress.Value.ToInt(0);
                                _Value += _TempProgressValue;
                                aProgress.SetValue(_Value);
                                _TempProgressValue = 0;
                            }
                        }
                    }
                    aStrBuilder.AppendLine();
                    aStrBuilder.Append(_AccountName);
                    aStrBuilder.Append("\t");
                    foreach (var column in mCopyColumn)
                    {
                        aStrBuilder.Append(FormatColumnValue(column, _DataReaderItem));
                        aStrBuilder.Append("\t");
                    }
                }
                return aStrBuilder;
            }
            catch (Exception ex)
            {
                Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(113490), ex);
                return aStrBuilder;
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string FormatColumnValue(SqlColumn aColumn, Prilarix.Data.V3.DataReaderItem _DataReaderItem)
        {
            switch (aColumn.Name)
            {
                case "roi":
                    var roi = MyConvert.ToDouble((string)_DataReaderItem[aColumn.Name], 0d);
                    if (roi == -1)
                    {
                        return "－";
                    }
                    return roi.ToString("P");
                case "pause":
                    return CommonTypeManager.GetPauseDesc(_DataReaderItem[aColumn.Name]);
                case "fstate":
                    GetCommonType.GetFinanceStateDesc(_DataReaderItem[aColumn.Name], out string _DStates);
                    return _DStates;
                default:
                    // The status column name and its values are compared against localized
                    // strings. Any status value that is not one of the two known ones maps to the
                    // third label.
                    if (aColumn.Name == StringResources.StringLookup.GetMessage(25850))
                    {
                        var _StateValue = _DataReaderItem[aColumn.Name].ToString();
                        if (_StateValue == StringResources.StringLookup.GetMessage(125388))
                        {
                            return StringResources.StringLookup.GetMessage(248);
                        }
                        if (_StateValue == StringResources.StringLookup.GetMessage(125394))
                        {
                            return StringResources.StringLookup.GetMessage(262);
                        }
                        return StringResources.StringLookup.GetMessage(240);
                    }
                    return _DataReaderItem[aColumn.Name].ToString();
            }
        }

        private static Command BuildEditorSelect(List<long> aId, params Column[] aColumn)
        {
            List<SqlColumn> list = new List<SqlColumn>();
            foreach (Column item in aColumn)
            {
                list.Add(item);
            }
            // ComponentID, LocalStatus and EditorTag are always appended after the requested
            // columns.
            list.Add(HuiChuan.ComponentAndroidAppEditor.ComponentID);

            //新增两列
            list.Add(HuiChuan.ComponentAndroidAppEditor.LocalStatus);
            list.Add(HuiChuan.ComponentAndroidAppEditor.EditorTag);

            Command cmd = HuiChuan.ComponentAndroidAppEditor.Select(list.ToArray());
            // With a null or empty id list no filter is set, so the command selects every row.
            if (aId != null && aId.Count > 0)
            {
                cmd.WhereBuilder = HuiChuan.ComponentAndroidAppEditor.ComponentID == aId.ToArray();
            }
            return cmd;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool LacksEditorTag(Prilarix.Data.V3.DBIndex _Index, DataReaderItem a)
        {
            // This is the exact negation of RuleHasValue. It is true only when EditorTag is 0.
            if ((int)a[Prilarix.Data.V3.HuiChuan.ComponentAndroidAppEditor.EditorTag] == 0)
            {
                return true;
            }


            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static Parameters BuildUpdateParameters(ParameterArray _paramter, int aEditorTag, string strLocalStatus = null, string materialLibRelations = null)
        {


            // This changes the array it is given and returns it. The caller's cast back to
            // ParameterArray depends on that.
            if (aEditorTag == 0)
            {
                _paramter.Add(
                       Prilarix.Data.V3.HuiChuan.ComponentAndroidAppEditor.EditorTag,
                       2, false);
            }

            if (materialLibRelations != null)
            {
                _paramter.Add(Prilarix.Data.V3.HuiChuan.ComponentAndroidAppEditor.MaterialLibRelations, materialLibRelations, false);
            }

            // A null status leaves the column untouched, while "" clears it.
            if (strLocalStatus != null)
            {
                _paramter.Add(
                  Prilarix.Data.V3.HuiChuan.ComponentAndroidAppEditor.LocalStatus,
                  strLocalStatus, false);
            }


            return _paramter;
        }

        // From BComponentAndroidApp.cs (the word edits):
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
                        if (aProgress != null && aProgress.IsCancel == true)
                        {
                            return;
                        }
                        var _Select = ComponentAndroidAppEditor.Select(_Columns.ToArray());
                        _Select.WhereBuilder = ComponentAndroidAppEditor.ComponentID == _ID;
                        var _Item = _Select.ExecuteDataReader(_Index).Read().FirstOrDefault();
                        var _Parameters = new ParameterArray();
                        // Returns false when no column changed. In that case no update is issued
                        // and progress does not move for that id.
                        if (!ApplyCommonWordEdit(_ID, (string)_Item[ComponentAndroidAppEditor.LocalStatus], _Item, wordCommonEditModel, ref _Parameters))
                        {
                            continue;
                        }
                        BuildUpdateParameters(_Parameters, (int)_Item[ComponentAndroidAppEditor.EditorTag]);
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
                            if (aWordCommonEdit.IsSkipNull && string.IsNullOrEmpty(MyConvert.ToString(aItem[_ColumnName])))
                            {
                                continue;
                            }
                            var wordEditResult = WordEditHelper.WordEditCommonHttp(MyConvert.ToString(aItem[_ColumnName]), aWordCommonEdit.CommonString);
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
                            if (aWordCommonEdit.IsSkipNull && string.IsNullOrEmpty(MyConvert.ToString(aItem[_ColumnName])))
                            {
                                continue;
                            }
                            if (WordEditHelper.WordEditCommon(MyConvert.ToString(aItem[_ColumnName]), aWordCommonEdit.CommonString).Result)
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
                        var _Select = ComponentAndroidAppEditor.Select(_Columns.ToArray());
                        _Select.WhereBuilder = ComponentAndroidAppEditor.ComponentID == _ID;
                        var _Item = _Select.ExecuteDataReader(_Index).Read().FirstOrDefault();
                        var _Parameters = new ParameterArray();
                        if (!ApplyDeleteWordEdit((string)_Item[ComponentAndroidAppEditor.LocalStatus], _Item, wordDeleteEditModel, ref _Parameters))
                        {
                            continue;
                        }
                        BuildUpdateParameters(_Parameters, (int)_Item[ComponentAndroidAppEditor.EditorTag]);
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
                    if (string.IsNullOrEmpty(MyConvert.ToString(aItem[_ColumnName])))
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
                        if (aProgress != null && aProgress.IsCancel == true)
                        {
                            return;
                        }
                        var _Select = ComponentAndroidAppEditor.Select(_Columns.ToArray());
                        _Select.WhereBuilder = ComponentAndroidAppEditor.ComponentID == _ID;
                        var _Item = _Select.ExecuteDataReader(_Index).Read().FirstOrDefault();
                        var _Parameters = new ParameterArray();
                        // A false result means nothing matched or the edit failed. The row is then
                        // not updated and progress does not count it.
                        if (!ReplaceEditColumns(_ID, (string)_Item[ComponentAndroidAppEditor.LocalStatus], _Item, wordReplaceEditModel, _Regex, ref _Parameters))
                        {
                            continue;
                        }
                        BuildUpdateParameters(_Parameters, (int)_Item[ComponentAndroidAppEditor.EditorTag]);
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

        // The insert in the word edits' form above (.EditorData's WordEditInsert is on columns and helpers no table or part holds),
        // its row edit .EditorData's InsertEditColumns.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WordEditInsert(Progress aProgress, long acc, List<long> Ids, object aEditMode)
        {
            try
            {
                var wordInsertEditModel = aEditMode as WordInsertEditModel;
                if (aProgress?.IsCancel == true)
                {
                    return;
                }
                var _Columns = DistinctColumns(wordInsertEditModel.Columns);
                var _Index = DBKeyHelper.GetDBIndex(acc);
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount), new ParallelOptions() { MaxDegreeOfParallelism = 4 }, _List =>
                {
                    foreach (var _ID in _List)
                    {
                        if (aProgress != null && aProgress.IsCancel == true)
                        {
                            return;
                        }
                        var _Select = ComponentAndroidAppEditor.Select(_Columns.ToArray());
                        _Select.WhereBuilder = ComponentAndroidAppEditor.ComponentID == _ID;
                        var _Item = _Select.ExecuteDataReader(_Index).Read().FirstOrDefault();
                        var _Parameters = new ParameterArray();
                        if (!InsertEditColumns(_ID, (string)_Item[ComponentAndroidAppEditor.LocalStatus], _Item, wordInsertEditModel, ref _Parameters))
                        {
                            continue;
                        }
                        BuildUpdateParameters(_Parameters, (int)_Item[ComponentAndroidAppEditor.EditorTag]);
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
                Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125826), ex);
            }
        }

        /// <summary>Sets one column of the rows (the form of BComponentAndroidAppDetail's; .EditorData's reads a RealComponentId
        /// column no table has and helpers no part holds): the value and its validation, EditorTag 2 on untouched rows.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int UpdataEditor(long accId, List<long> aId, Column aColumn, object aValue, Progress aProgress)
        {
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return 0;
                }
                string _Valid = ComponentAndroidAppValid.ValidColumns(new Dictionary<SqlColumn, object> { { aColumn, aValue } }, accId);
                DBIndex _Index = DBKeyHelper.GetDBIndex(accId);
                int _SuccessCount = 0;
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(aId, AppConfig.TaskCount), ids =>
                {
                    foreach (DataReaderItem _Item in BuildEditorSelect(ids).ExecuteDataReader(_Index).Read())
                    {
                        if (aProgress != null && aProgress.IsCancel)
                        { return; }
                        ParameterArray _Parameters = new ParameterArray();
                        BTag.GetParameter(aColumn, aValue, ref _Parameters, true);
                        BuildUpdateParameters(_Parameters, (int)_Item[ComponentAndroidAppEditor.EditorTag], _Valid);
                        Command _Update = ComponentAndroidAppEditor.Update(_Parameters.ToArray());
                        _Update.WhereBuilder = ComponentAndroidAppEditor.ComponentID == (long)_Item[ComponentAndroidAppEditor.ComponentID];
                        Interlocked.Add(ref _SuccessCount, _Update.ExecuteNonQuery(_Index));
                    }
                });
                if (aProgress != null && aProgress.IsCancel)
                {
                    return 0;
                }
                return _SuccessCount;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("UpdataEditor", ex);
                return 0;
            }
        }

        // From BComponentAndroidApp.EditorData.cs (the replace and insert row edits, DistinctColumns):
        private static bool ReplaceEditColumns(long id, string localStatus, DataReaderItem item, WordReplaceEditModel model, Regex aReg, ref ParameterArray array)
        {
            bool ret = true;
            try
            {
                string tempLocalStatus = null;
                // LocalStatus is stored as JSON; a malformed value throws and the catch returns
                // false, so no columns are written for that row.
                List<Common.LocalStatusModel> list = MyJson.Deserialize<List<Common.LocalStatusModel>>(localStatus);
                bool result = false;
                // Every column is replaced with the same regex and string; only columns whose
                // replace reports success are written and revalidated.
                for (int i = 0; i < model.Columns.Count; i++)
                {
                    Column column = model.Columns[i].Column;
                    string name = column.Name;
                    WordEditResult wordEditResult = WordEditHelper.WordEditReplace((string)item[name], model.ReplaceString, aReg);
                    if (!wordEditResult.Result)
                    {
                        // A failed replace leaves the flag unchanged, so one success among the
                        // columns still marks the row as edited.
                        result = result;
                    }
                    else
                    {
                        array.Add(column, wordEditResult.NewValue);
                        // Each changed column's validation result is merged into the status list
                        // under that column's name.
                        list = ValidCommon.GetLocalStatusModel(ComponentAndroidAppValid.ValidColumn(column, wordEditResult.NewValue), list, name);
                        result = result | ret;
                    }

                }

                // LocalStatus is serialized and added only when at least one column changed, so an
                // unchanged row leaves the array untouched.
                if (!result)
                {
                    return result;
                }

                tempLocalStatus = MyJson.SerializeObject(list);
                array.Add(HuiChuan.ComponentAndroidAppEditor.LocalStatus, tempLocalStatus);

                return result;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("BComponentAndroidApp.SetValue() :", ex);
                return false;
            }
        }

        private static bool InsertEditColumns(long id, string localStatus, DataReaderItem item, WordInsertEditModel model, ref ParameterArray array)
        {
            try
            {
                string tempLocalStatus = null;
                List<LocalStatusModel> list = MyJson.Deserialize<List<LocalStatusModel>>(localStatus);
                bool result = false;

                for (int i = 0; i < model.Columns.Count; i++)
                {
                    Column column = model.Columns[i].Column;
                    string name = column.Name;


                    // Only the MobileUrl column uses the HTTP-aware insert here; every other
                    // column, Url included, uses the plain text insert.
                    if (name.ToLower() == HuiChuan.ComponentAndroidAppEditor.Appdownloadurl.Name.ToLower())
                    {
                        if (model.IsSkipNull && string.IsNullOrEmpty((string)item[name]))
                        {

                        }
                        else
                        {
                            WordEditResult result2 = WordEditHelper.WordEditInsertHttp((string)item[name], model.InsertString, model.Post);
                            if (result2.Result)
                            {
                                array.Add(column, result2.NewValue);

                                list = ValidCommon.GetLocalStatusModel(ComponentAndroidAppValid.ValidColumn(column, result2.NewValue), list, name);

                                result = true;
                            }
                        }
                    }
                    else
                    {
                        if (model.IsSkipNull && string.IsNullOrEmpty((string)item[name]))
                        {

                        }
                        else
                        {
                            WordEditResult result2 = WordEditHelper.WordEditInsert((string)item[name], model.InsertString, model.Post);
                            if (result2.Result)
                            {
                                array.Add(column, result2.NewValue);

                                list = ValidCommon.GetLocalStatusModel(ComponentAndroidAppValid.ValidColumn(column, result2.NewValue), list, name);

                                result = true;
                            }
                        }
                    }

                }

                // Same rule as the replace path: LocalStatus is added only if some column was
                // edited.
                if (!result)
                {
                    return result;
                }

                tempLocalStatus = MyJson.SerializeObject(list);
                array.Add(HuiChuan.ComponentAndroidAppEditor.LocalStatus, tempLocalStatus);

                return result;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("BComponentAndroidApp.SetValue() :", ex);
                return false;
            }

        }

        private static List<SqlColumn> DistinctColumns(List<SqlColumn> aColumns)
        {
            List<SqlColumn> columns = new List<SqlColumn>();
            // Report columns come first, and each requested column is added only if no column of
            // the same name is already there, so duplicates by name are dropped.
            columns.AddRange(ReportColumnCache);

            foreach (SqlColumn item in aColumns)
            {
                if (columns.Find(x => x.Column.Name == item.Column.Name) == null)
                {
                    columns.Add(item);
                }
            }

            return columns.Distinct().ToList();
        }
    }
}
