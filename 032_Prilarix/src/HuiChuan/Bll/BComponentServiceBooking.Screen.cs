using ComponentBookingOps;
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
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;

namespace Prilarix.HuiChuan.Bll
{
    using HuiChuan = Prilarix.Data.V3.HuiChuan;
    using ComponentServiceBookingValid = Prilarix.LanmeNia.Valid.ComponentServiceBookingValid;

    // The entry points the 033 service-booking screen calls that .EditorData does not hold, each starting the family's
    // .CopyWorkers/.SyncWorker worker per chunk (nothing created them; BComponentServiceBooking.cs holds another version's API, and
    // stays out), in the form of BComponentForm.Screen; and the .EditorData entry points' chunk workers.
    public partial class BComponentServiceBooking
    {
        // Copy's column separator (MenuTitle.TabCode in the moved Copy); no value is shown (a choice: a tab, as
        // the other families' copies separate their columns).
        private static class MenuTitle
        {
            internal const string TabCode = "\t";
        }

        /// <summary>Restores the rows from the server copy (.SyncWorker BookingSyncWorker per chunk).</summary>
        public static int Restore(long acc, List<long> list, Progress aProgress)
        {
            int _SuccessCount = 0;
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                { return 0; }
                DBIndex _Index = DBKeyHelper.GetDBIndex(acc);
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(list, AppConfig.TaskCount), ids =>
                {
                    BookingSyncWorker _Worker = new BookingSyncWorker { aProgress = aProgress, _Index = _Index };
                    _Worker.SyncComponentBookings(ids);
                    Interlocked.Add(ref _SuccessCount, _Worker._SuccessCount);
                });
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("Restore", ex);
            }
            return _SuccessCount;
        }

        // Copy and FormatColumnValue: moved word for word from BComponentServiceBooking.cs (out).
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static StringBuilder Copy(long acc, List<long> list, Progress aProgress)
        {
            StringBuilder _sbValue = new StringBuilder();
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return _sbValue;
                }
                DBIndex _Index = DBKeyHelper.GetDBIndex(acc);

                // mCopyColumn must be set before this is called. Its order defines the order of
                // the tab-separated columns after the account name.
                var _Command = Prilarix.Data.V3.HuiChuan.ComponentServiceBookingEditor.Select(mCopyColumn.ToArray());
                _Command.WhereBuilder = Prilarix.Data.V3.HuiChuan.ComponentServiceBookingEditor.ComponentID == list.ToArray();
                var _Reader = _Command.ExecuteDataReader(_Index);
                // The account name is null when the account is not in AccountList. In that case
                // Append adds nothing and the line starts with the tab.
                string _AccountName = AppConfig.AccountList.Find(x => x.AccId == acc)?.AName;
                int _TempNumber = 0;
                foreach (var _Item in _Reader.Read())
                {

                    if (aProgress != null)
                    {
                        if (aProgress.IsCancel) return _sbValue;
                        Interlocked.Increment(ref _TempNumber);
                        // Progress is pushed in batches. The counter is added to the shared value
                        // only once it reaches AppConfig.LargeTaskCount. With LargeTaskCount = 100
                        // and 250 rows, the bar moves twice by 100, and the last 50 are not added
                        // inside this loop.
                        if (_TempNumber >= AppConfig.LargeTaskCount)
                        {
                            // The read, add and set on aProgress.Value must not interleave between
                            // threads, or one thread's increment would overwrite another's.
                            lock (progressLock)
                            {
                                var _Value = MyConvert.ToInt(aProgress.Value, 0);
                                _Value += _TempNumber;
                                aProgress.SetValue(_Value);
                                _TempNumber = 0;
                            }
                        }
                    }
                    // Every row begins with a line break, so the text starts with an empty line.
                    // Each value, including the last one, is followed by a tab.
                    _sbValue.AppendLine();
                    _sbValue.Append(_AccountName);
                    _sbValue.Append(MenuTitle.TabCode);
                    foreach (SqlColumn _column in mCopyColumn)
                    {
                        _sbValue.Append(FormatColumnValue(_column, _Item));
                        _sbValue.Append(MenuTitle.TabCode);
                    }
                }
                return _sbValue;
            }
            catch (Exception ex)
            {
                Diagnostics.AppLogger.Logger.Error((int)ErrCodeDesc.UnKnown, ex);
                return _sbValue;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static string FormatColumnValue(SqlColumn aColumn, DataReaderItem aItem)
        {
            string _Name = aColumn.Name;
            // Columns are matched by their localized display name, not by the database column
            // name.
            if (_Name == StringResources.StringLookup.GetMessage(3916))
            {
                // The value is cast to string and converted to a number. A value that cannot be
                // converted becomes 0.
                double _Number = MyConvert.ToDouble((string)aItem[aColumn.Name], 0d);
                // -1 is shown as a fixed text instead of a number.
                if (_Number == -1d)
                {
                    return StringResources.StringLookup.GetMessage(26010);
                }
                return _Number.ToString(StringResources.StringLookup.GetMessage(25998));
            }
            if (_Name == StringResources.StringLookup.GetMessage(25744))
            {
                return CommonTypeManager.GetPauseDesc(aItem[aColumn.Name]);
            }
            if (_Name == StringResources.StringLookup.GetMessage(25850))
            {
                string _State = aItem[aColumn.Name].ToString();
                if (_State == StringResources.StringLookup.GetMessage(125382)) return StringResources.StringLookup.GetMessage(240);
                if (_State == StringResources.StringLookup.GetMessage(125388)) return StringResources.StringLookup.GetMessage(248);
                if (_State == StringResources.StringLookup.GetMessage(125394)) return StringResources.StringLookup.GetMessage(262);
                // Any state not listed above falls back to the same text as the first state.
                return StringResources.StringLookup.GetMessage(240);
            }
            if (_Name == StringResources.StringLookup.GetMessage(114286))
            {
                GetCommonType.GetFinanceStateDesc(aItem[aColumn.Name], out string _Desc);
                return _Desc;
            }
            return aItem[aColumn.Name].ToString();
        }

        /// <summary>Pastes copied or cut rows into the target account (.CopyWorkers ComponentCopyBatch / ComponentTagSync2 per chunk).</summary>
        public static void Paste(long aTargetAccount, CopyCutPasteType editType, Dictionary<long, List<long>> indexs, Progress progress)
        {
            try
            {
                DBIndex _TargetIndex = DBKeyHelper.GetDBIndex(aTargetAccount);
                Command _SelectCommand = HuiChuan.ComponentServiceBookingEditor.Select(selectColumns.ToArray());
                foreach (long sourceId in indexs.Keys)
                {
                    if (progress != null && progress.IsCancel)
                    { return; }
                    // Moved word for word from BComponentServiceBooking.cs's PasteCopy (out).
                    Dictionary<SqlColumn, object> _keyValuePairs = new Dictionary<SqlColumn, object>();
                    if (sourceId != aTargetAccount)
                    {
                        _keyValuePairs[Prilarix.Data.V3.HuiChuan.ComponentServiceBookingEditor.ComponentBindings] = aTargetAccount;//替换创意绑定账户ID
                        _keyValuePairs[Prilarix.Data.V3.HuiChuan.ComponentServiceBookingEditor.ComponentLevel] = EComponentBindLevel.Account;//替换创意级别
                    }
                    DBIndex _SourceIndex = DBKeyHelper.GetDBIndex(sourceId);
                    // The chunks share one select command, so they run one after another.
                    foreach (List<long> ids in ListSplitHelper<long>.SplitByCount(indexs[sourceId], AppConfig.TaskCount))
                    {
                        if (editType == CopyCutPasteType.Copy)
                        {
                            new ComponentCopyBatch { _SourceIndex = _SourceIndex, keyValuePairs = _keyValuePairs, Context = new CopyContext { aTargetAccount = aTargetAccount, aProgress = progress, _SelectCommand = _SelectCommand, _TargetIndex = _TargetIndex } }.CopyComponents(ids);
                        }
                        else if (editType == CopyCutPasteType.Cut)
                        {
                            new ComponentTagSync2 { _SourceIndex = _SourceIndex, Context = new ComponentUpdateContext { aProgress = progress, aTargetAccount = aTargetAccount, _SelectCommand = _SelectCommand, _TargetIndex = _TargetIndex } }.SyncTags(ids);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("Paste", ex);
            }
        }

        /// <summary>Deletes the rows (.CopyWorkers ComponentStatusSync).</summary>
        public static int Delete(long acc, List<long> list, Progress aProgress = null)
        {
            if (aProgress != null && aProgress.IsCancel)
            { return 0; }
            ComponentStatusSync _State = new ComponentStatusSync { aProgress = aProgress, list = list, _Index = DBKeyHelper.GetDBIndex(acc), _Lock = deleteLockKey };
            // ComponentStatusSync selects by its whole list, so one pass covers every chunk.
            _State.SyncStatuses(list);
            return _State._Count;
        }

        /// <summary>Re-adds the rows under new ids and deletes the originals (.CopyWorkers ComponentImporter per chunk).</summary>
        public static int DeleteReAdd(long acc, List<long> list, Progress aProgress = null)
        {
            ComponentImporter _State = new ComponentImporter { aProgress = aProgress, AccountId = acc };
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                { return 0; }
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(list, AppConfig.TaskCount), _State.ImportComponents);
                if (aProgress != null && aProgress.IsCancel) return 0;
                // As BComponentServiceBooking.cs's DeleteReAdd (out) ends.
                AddMaterialID.SetUUID(acc);
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("DeleteReAdd", ex);
            }
            return _State._SuccessCount;
        }

        /// <summary>Sets the binding of the rows, as BComponentForm.UpdateBindType does for its table.</summary>
        public static int UpdateBindType(long accId, List<long> aId, EComponentBindLevel aBindLevel, string aBindIDs, Progress aProgress)
        {
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                { return 0; }
                var _Index = DBKeyHelper.GetDBIndex(accId);
                int _SuccessCount = 0;
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(aId, AppConfig.TaskCount), (ids) =>
                {
                    foreach (var item in ids)
                    {
                        if (aProgress != null && aProgress.IsCancel)
                        { break; }
                        ParameterArray _BindParameters = new ParameterArray();
                        _BindParameters.Add(HuiChuan.ComponentServiceBookingEditor.ComponentBindings, aBindIDs, false);
                        _BindParameters.Add(HuiChuan.ComponentServiceBookingEditor.ComponentLevel, (int)aBindLevel, false);
                        if (HuiChuan.ComponentServiceBookingEditor.Update(_BindParameters.ToArray()).Where(HuiChuan.ComponentServiceBookingEditor.ComponentID == item).ExecuteNonQuery(_Index) == 1)
                        {
                            Interlocked.Add(ref _SuccessCount, 1);
                        }
                    }
                });
                if (aProgress != null && aProgress.IsCancel)
                { return 0; }
                return _SuccessCount;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("UpdateBindType", ex);
                return 0;
            }
        }

        /// <summary>Common word edit (.CopyWorkers ComponentUpdater per chunk).</summary>
        public static void WordEditCommon(Progress aProgress, long acc, List<long> Ids, object aEditMode)
        {
            try
            {
                WordCommonEditModel _Model = aEditMode as WordCommonEditModel;
                if (aProgress != null && aProgress.IsCancel)
                { return; }
                ComponentUpdater _Task = new ComponentUpdater { aProgress = aProgress, acc = acc, _Index = DBKeyHelper.GetDBIndex(acc), _Columns = EditColumns(_Model.Columns), wordCommonEditModel = _Model };
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount), new ParallelOptions { MaxDegreeOfParallelism = 4 }, _Task.UpdateComponents);
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("WordEditCommon", ex);
            }
        }

        /// <summary>Delete word edit (.CopyWorkers ComponentDeleteContext per chunk).</summary>
        public static void WordEditDelete(Progress aProgress, long acc, List<long> Ids, object aEditMode)
        {
            try
            {
                WordDeleteEditModel _Model = aEditMode as WordDeleteEditModel;
                if (aProgress != null && aProgress.IsCancel)
                { return; }
                ComponentDeleteContext _Task = new ComponentDeleteContext { aProgress = aProgress, Ids = Ids, _Index = DBKeyHelper.GetDBIndex(acc), _Columns = EditColumns(_Model.Columns), wordDeleteEditModel = _Model };
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount), new ParallelOptions { MaxDegreeOfParallelism = 4 }, _Task.ApplyDeletes);
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("WordEditDelete", ex);
            }
        }

        /// <summary>Replace word edit (ReplaceBatch per chunk, on .EditorData's ApplyWordReplace).</summary>
        public static void WordEditReplace(Progress aProgress, long acc, List<long> Ids, object aEditMode)
        {
            try
            {
                WordReplaceEditModel _Model = aEditMode as WordReplaceEditModel;
                if (aProgress != null && aProgress.IsCancel)
                { return; }
                // The regex is built once and shared by all chunks.
                ReplaceBatch _Task = new ReplaceBatch { aProgress = aProgress, Accumulator = acc, wordReplaceEditModel = _Model, _Regex = WordEditHelper.GetWordEditRegex(_Model.FindString, _Model.ROpt), _Index = DBKeyHelper.GetDBIndex(acc), _Columns = EditColumns(_Model.Columns) };
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount), new ParallelOptions { MaxDegreeOfParallelism = 4 }, _Task.ApplyReplace);
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("WordEdit", ex);
            }
        }

        // Moved word for word from BComponentServiceBooking.cs (out): the common and delete word edits of one row.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static bool ApplyCommonEdit(long acc, string aLocalStatus, DataReaderItem row, WordCommonEditModel aWordCommonEditModel, ref ParameterArray parameters)
        {
            bool _aResult = true;
            try
            {
                string _LocalStatusJson = null;
                var _LocalStatusModel = MyJson.Deserialize<List<LocalStatusModel>>(aLocalStatus);
                bool _IsEdit = false;
                for (int i = 0; i < aWordCommonEditModel.Columns.Count; i++)
                {
                    var _Column = aWordCommonEditModel.Columns[i].Column;
                    string _ColumnName = _Column.Name;
                    switch (_ColumnName.ToLower())
                    {
                        case "title":
                        case "titlecommon":
                        case "componentdescription":
                            {
                                if (aWordCommonEditModel.IsSkipNull && string.IsNullOrEmpty((string)row[_ColumnName]))
                                    continue;

                                WordEditResult _Result = WordEditHelper.WordEditCommonHttp((string)row[_ColumnName], aWordCommonEditModel.CommonString);
                                string _NewValue = _Result.NewValue;
                                if (_Result.Result)
                                {
                                    parameters.Add(_Column, _NewValue);
                                    _LocalStatusModel = ValidCommon.GetLocalStatusModel(ComponentServiceBookingValid.ValidColumn(_Column, _NewValue), _LocalStatusModel, _ColumnName);
                                    _IsEdit |= _aResult;
                                }
                                break;
                            }
                        default:
                            {
                                if (aWordCommonEditModel.IsSkipNull && string.IsNullOrEmpty((string)row[_ColumnName]))
                                    continue;

                                if (WordEditHelper.WordEditCommon((string)row[_ColumnName], aWordCommonEditModel.CommonString).Result)
                                {
                                    parameters.Add(_Column, aWordCommonEditModel.CommonString);
                                    _LocalStatusModel = ValidCommon.GetLocalStatusModel(ComponentServiceBookingValid.ValidColumn(_Column, aWordCommonEditModel.CommonString), _LocalStatusModel, _ColumnName);
                                    _IsEdit |= _aResult;
                                }

                                break;
                            }
                    }
                }

                if (_IsEdit == false)
                    return _IsEdit;

                _LocalStatusJson = MyJson.SerializeObject(_LocalStatusModel, "");
                parameters.Add(Prilarix.Data.V3.HuiChuan.ComponentServiceBookingEditor.LocalStatus, _LocalStatusJson);
                return _IsEdit;
            }
            catch (Exception ex)
            {
                Diagnostics.AppLogger.Logger.Error((int)ErrCodeDesc.UnKnown, ex);
                return false;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static bool WordEditDelete(string aLocalStatus, DataReaderItem row, WordDeleteEditModel aWordDeleteEditModel, ref ParameterArray parameters)
        {
            bool _aResult = true;
            try
            {
                string _LocalStatusJson = null;
                var _LocalStatusModel = MyJson.Deserialize<List<LocalStatusModel>>(aLocalStatus);
                bool _IsEdit = false;
                for (int i = 0; i < aWordDeleteEditModel.Columns.Count; i++)
                {
                    var _Column = aWordDeleteEditModel.Columns[i].Column;
                    string _ColumnName = _Column.Name;
                    switch (_ColumnName.ToLower())
                    {

                        default:
                            {

                                if (string.IsNullOrEmpty((string)row[_ColumnName])) continue;

                                parameters.Add(_Column, "");
                                _LocalStatusModel = ValidCommon.GetLocalStatusModel(ComponentServiceBookingValid.ValidColumn(_Column, ""), _LocalStatusModel, _ColumnName);
                                _IsEdit |= _aResult;
                                break;
                            }
                    }
                }
                if (_IsEdit == false)
                    return _IsEdit;

                _LocalStatusJson = MyJson.SerializeObject(_LocalStatusModel, "");
                parameters.Add(Prilarix.Data.V3.HuiChuan.ComponentServiceBookingEditor.LocalStatus, _LocalStatusJson);
                return _IsEdit;
            }
            catch (Exception ex)
            {
                Diagnostics.AppLogger.Logger.Error((int)ErrCodeDesc.UnKnown, ex);
                return false;
            }

        }

        // The edits' columns: .EditorData's MergeColumns with the editor's Repeat, which the tag update reads.
        private static List<SqlColumn> EditColumns(List<SqlColumn> columns)
        {
            List<SqlColumn> _Columns = MergeColumns(columns);
            _Columns.Add(HuiChuan.ComponentServiceBookingEditor.Repeat);
            return _Columns;
        }

        private delegate bool ApplyRowEdit(string aLocalStatus, DataReaderItem aItem, ref ParameterArray aModify);

        // One chunk of an edit, as the .CopyWorkers ComponentUpdater writes a common word edit: each row's changes from aApply
        // are written, an untouched row becomes Update, its tag is added or refreshed; progress moves by the chunk.
        private static int WriteEdits(Progress aProgress, DBIndex _Index, List<SqlColumn> _Columns, List<long> list, ApplyRowEdit aApply)
        {
            int _Count = 0;
            if (aProgress != null && aProgress.IsCancel)
            { return 0; }
            foreach (DataReaderItem item in BookingCommands.QueryBookingReader(_Index, _Columns.ToArray(), (WhereBuilder)(HuiChuan.ComponentServiceBookingEditor.ComponentID == list.ToArray())).Read())
            {
                if (aProgress != null && aProgress.IsCancel)
                { return _Count; }
                ParameterArray parameters = new ParameterArray();
                string localStatus = (string)item[HuiChuan.ComponentServiceBookingEditor.LocalStatus];
                if (!aApply(localStatus, item, ref parameters))
                { continue; }
                string value = GetParameterValue(localStatus, parameters);
                if ((int)item[HuiChuan.ComponentServiceBookingEditor.EditorTag] == 0)
                {
                    parameters.Add(HuiChuan.ComponentServiceBookingEditor.EditorTag, (int?)2, false);
                }
                BookingCommands.UpdateBookingRecords(_Index, (WhereBuilder)(HuiChuan.ComponentServiceBookingEditor.ComponentID == (long)item[HuiChuan.ComponentServiceBookingEditor.ComponentID]), new Parameters[] { (Parameters)parameters });
                if (HasZeroEditorTag(_Index, item))
                {
                    BTag.InsertTag(_Index, BookingCommands.BuildTagFilterParameters((long)item[HuiChuan.ComponentServiceBookingEditor.ComponentID], ETagType.Update, value));
                }
                else
                {
                    BTag.UpdateTag(_Index, (long)item[HuiChuan.ComponentServiceBookingEditor.ComponentID], ELocalMateriayType.ComponentServiceBooking, (int)item[HuiChuan.ComponentServiceBookingEditor.EditorTag], value, (long)item[HuiChuan.ComponentServiceBookingEditor.Repeat]);
                }
                _Count++;
            }
            if (aProgress != null)
            {
                lock (wordEditLockKey)
                {
                    aProgress.SetValue(MyConvert.ToInt(aProgress.Value, 0) + list.Count);
                }
            }
            return _Count;
        }

        private sealed partial class ComponentDeleteContext
        {
            internal void ApplyDeletes(List<long> list)
            {
                WriteEdits(aProgress, _Index, _Columns, list, (string aLocalStatus, DataReaderItem aItem, ref ParameterArray aModify) => WordEditDelete(aLocalStatus, aItem, wordDeleteEditModel, ref aModify));
            }
        }

        private sealed class ReplaceBatch
        {
            public Progress aProgress;
            public long Accumulator;
            public WordReplaceEditModel wordReplaceEditModel;
            public Regex _Regex;
            public DBIndex _Index;
            public List<SqlColumn> _Columns;

            internal void ApplyReplace(List<long> list)
            {
                WriteEdits(aProgress, _Index, _Columns, list, (string aLocalStatus, DataReaderItem aItem, ref ParameterArray aModify) => ApplyWordReplace(Accumulator, aLocalStatus, aItem, wordReplaceEditModel, _Regex, ref aModify));
            }
        }

        // .EditorData WordEditInsert's chunk worker.
        private sealed class InsertBatch
        {
            public Progress aProgress;
            public long Accumulator;
            public List<long> Ids;
            public WordInsertEditModel wordInsertEditModel;
            public List<SqlColumn> _Columns;
            public DBIndex _Index;

            internal void ApplyInsert(List<long> list)
            {
                WriteEdits(aProgress, _Index, EditColumns(_Columns), list, (string aLocalStatus, DataReaderItem aItem, ref ParameterArray aModify) => ApplyWordInsert(Accumulator, aLocalStatus, aItem, wordInsertEditModel, ref aModify));
            }
        }

        // .EditorData UrlEdit's chunk worker.
        private sealed class UrlBatch
        {
            public Progress aProgress;
            public long Accumulator;
            public URLEditModel aModel;
            public List<long> Ids;
            public List<SqlColumn> _Columns;
            public DBIndex _Index;

            internal void ApplyUrl(List<long> list)
            {
                WriteEdits(aProgress, _Index, EditColumns(_Columns), list, (string aLocalStatus, DataReaderItem aItem, ref ParameterArray aModify) => ApplyUrlEdit(Accumulator, aLocalStatus, aItem, aModel, ref aModify));
            }
        }

        // .EditorData UpdataEditor's chunk worker: the column is set on each row, the value's check (validated once) kept
        // as the row's local status for that column.
        private sealed class EditorUpdateState
        {
            public Progress aProgress;
            public Column aColumn;
            public object aValue;
            public ValidResult _Valid;
            public DBIndex _Index;
            public int _SuccessCount;

            internal void UpdateFieldValues(List<long> list)
            {
                int _Count = WriteEdits(aProgress, _Index, EditColumns(new List<SqlColumn>()), list, (string aLocalStatus, DataReaderItem aItem, ref ParameterArray aModify) =>
                {
                    aModify.Add(aColumn, aValue, false);
                    aModify.Add(HuiChuan.ComponentServiceBookingEditor.LocalStatus, MyJson.SerializeObject(ValidCommon.GetLocalStatusModel(_Valid, MyJson.Deserialize<List<LocalStatusModel>>(aLocalStatus), aColumn.Name)), false);
                    return true;
                });
                Interlocked.Add(ref _SuccessCount, _Count);
            }
        }
    }
}
