/*
 * Runs bulk operations on component service booking rows: restore, copying rows to tab-separated
 * text, pasting (copy or cut) rows between account databases, delete, delete-and-re-add, and three
 * kinds of bulk word edit. Each public entry point resolves an account id to a DBIndex through
 * DBKeyHelper and splits the id list with ListSplitHelper by AppConfig.TaskCount. It then runs the
 * chunks through Parallel.ForEach. A shared Progress object is checked for IsCancel before and
 * during work, and its Value is advanced in batches under the static progressLock. Every public
 * method catches and logs any exception instead of rethrowing, so callers get partial results
 * rather than errors.
 */
using Prilarix.Common;
using Prilarix.Data.V3;
using QuaveNor;
using static QuaveNor.Ellanix.Account;
using Prilarix.ExControl;
using Prilarix.ExControl.Controls.ExWordEdit;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Valid;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using BComponentList = Prilarix.LanmeNia.Bll.BComponentList;
using ComponentServiceBookingValid = Prilarix.LanmeNia.Valid.ComponentServiceBookingValid;

namespace Prilarix.HuiChuan.Bll
{
    /// <summary>
    /// Menu = ComponentServiceBooking, Name = BComponentServiceBooking
    /// </summary>
    public partial class BComponentServiceBooking
    {
        private static SqlColumn[] cachedColumns;

        #region 还原数据

        /// <summary>
        /// Restores components for one account by handing each chunk of ids to BComponent.Restore
        /// with the resolved DBIndex, and returns the summed success count. A cancel flag already
        /// set on entry returns 0 without touching the database.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static int Restore(long acc, List<long> list, Progress aProgress)
        {
            // Chunks run in parallel, so this total is only changed through Interlocked.Add. If a
            // chunk throws, Parallel.ForEach raises an AggregateException. The catch below then
            // returns whatever the finished chunks had already added.
            int _SuccessCount = 0;
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return _SuccessCount;
                }
                DBIndex _Index = DBKeyHelper.GetDBIndex(acc);
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(list, AppConfig.TaskCount), (userList) =>
                {
                    Interlocked.Add(ref _SuccessCount, BComponent.Restore(_Index, userList, 105020));
                });
                return _SuccessCount;
            }
            catch (Exception ex)
            {
                Diagnostics.AppLogger.Logger.Error((int)ErrCodeDesc.UnKnown, ex);
                return _SuccessCount;
            }
        }
        #endregion

        #region 新建


        #endregion

        #region 导出



        #endregion

        #region 复制

        /// <summary>
        /// Builds clipboard text for the selected components: one line per row, made of the account
        /// name followed by each column in mCopyColumn order, all separated by MenuTitle.TabCode.
        /// On cancel or error it returns the text built so far rather than an empty result.
        /// </summary>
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

                // One query reads every selected component, with the column list taken from
                // mCopyColumn and a ComponentID filter built from the whole id list.
                var _Command = Prilarix.Data.V3.HuiChuan.ComponentServiceBookingEditor.Select(mCopyColumn.ToArray());
                _Command.WhereBuilder = Prilarix.Data.V3.HuiChuan.ComponentServiceBookingEditor.ComponentID == list.ToArray();
                var _Reader = _Command.ExecuteDataReader(_Index);
                // The account name comes from AppConfig.AccountList by AccId. If no account
                // matches it is null, StringBuilder.Append(null) adds nothing, and each line then
                // starts with the tab.
                string _AccountName = AppConfig.AccountList.Find(x => x.AccId == acc)?.AName;
                int _TempNumber = 0;
                foreach (var _Item in _Reader.Read())
                {

                    if (aProgress != null)
                    {
                        // Cancelling mid-read returns the rows appended so far, so the caller can
                        // receive partial text.
                        if (aProgress.IsCancel) return _sbValue;
                        Interlocked.Increment(ref _TempNumber);
                        // Progress is advanced in batches rather than per row. With LargeTaskCount
                        // 100 and a current Value of 250, the 100th row sets Value to 350 and
                        // resets the counter to 0.
                        if (_TempNumber >= AppConfig.LargeTaskCount)
                        {
                            lock (progressLock)
                            {
                                var _Value = MyConvert.ToInt(aProgress.Value, 0);
                                _Value += _TempNumber;
                                aProgress.SetValue(_Value);
                                _TempNumber = 0;
                            }
                        }
                    }
                    // The newline is written before each row, not after it. The result therefore
                    // starts with an empty line, and each row ends with a trailing TabCode after
                    // its last column.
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

        /// <summary>
        /// Turns one cell into display text. It matches the column name against texts from
        /// StringResources.StringLookup, applies a special mapping for four named columns, and
        /// falls back to the raw value's ToString for all other columns.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static string FormatColumnValue(SqlColumn aColumn, DataReaderItem aItem)
        {
            string _Name = aColumn.Name;
            if (_Name == StringResources.StringLookup.GetMessage(3916))
            {
                double _Number = MyConvert.ToDouble((string)aItem[aColumn.Name], 0d);
                // A value of -1 is shown as a fixed lookup message instead of a number. Any other
                // value is formatted with a format string that is also taken from the lookup.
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
                // Three known state values map to three display texts. Any other value falls
                // through to the same text as the first state.
                if (_State == StringResources.StringLookup.GetMessage(125382)) return StringResources.StringLookup.GetMessage(240);
                if (_State == StringResources.StringLookup.GetMessage(125388)) return StringResources.StringLookup.GetMessage(248);
                if (_State == StringResources.StringLookup.GetMessage(125394)) return StringResources.StringLookup.GetMessage(262);
                return StringResources.StringLookup.GetMessage(240);
            }
            if (_Name == StringResources.StringLookup.GetMessage(114286))
            {
                // GetFinanceStateDesc returns the description through its out parameter, and that
                // text is used as the result.
                GetCommonType.GetFinanceStateDesc(aItem[aColumn.Name], out string _Desc);
                return _Desc;
            }
            return aItem[aColumn.Name].ToString();
        }

        #endregion

        #region 粘贴

        /// <summary>
        /// Dispatches a paste to the copy or cut path for the target account. The keys of indexs
        /// are source account ids and the values are the component ids taken from each source. Any
        /// other CopyCutPasteType value does nothing.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void Paste(long aTargetAccount, CopyCutPasteType editType, Dictionary<long, List<long>> indexs, Progress progress)
        {
            try
            {
                switch (editType)
                {
                    case CopyCutPasteType.Copy:
                        PasteCopy(aTargetAccount, indexs, progress);
                        break;
                    case CopyCutPasteType.Cut:
                        PasteCut(aTargetAccount, indexs, progress);
                        break;
                }
            }
            catch (Exception ex)
            {
                Diagnostics.AppLogger.Logger.Error((int)ErrCodeDesc.UnKnown, ex);
            }
        }

        /// <summary>
        /// Copies components from each source account database into the target account's database.
        /// For each id it copies the tag data first and copies the row only when that step
        /// succeeds. Failures are logged per id and the loop moves on.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static void PasteCopy(long aTargetAccount, Dictionary<long, List<long>> indexs, Progress aProgress)
        {
            try
            {
                DBIndex _TargetIndex = DBKeyHelper.GetDBIndex(aTargetAccount);
                // The select command is built once from selectColumns and reused for every source
                // and every id.
                var _SelectCommand = Prilarix.Data.V3.HuiChuan.ComponentServiceBookingEditor.Select(selectColumns.ToArray());
                foreach (var sourceId in indexs.Keys)
                {
                    Dictionary<SqlColumn, object> _keyValuePairs = new Dictionary<SqlColumn, object>();
                    // When the source is the target account, the dictionary stays empty and copied
                    // rows keep their stored binding and level. Cross-account pastes override
                    // those two columns.
                    if (sourceId != aTargetAccount)
                    {
                        _keyValuePairs[Prilarix.Data.V3.HuiChuan.ComponentServiceBookingEditor.ComponentBindings] = aTargetAccount;//替换创意绑定账户ID
                        _keyValuePairs[Prilarix.Data.V3.HuiChuan.ComponentServiceBookingEditor.ComponentLevel] = EComponentBindLevel.Account;//替换创意级别
                    }

                    var _SourceIndex = DBKeyHelper.GetDBIndex(sourceId);
                    // Each source account is processed in turn. Only the ids within one source run
                    // in parallel.
                    Parallel.ForEach(ListSplitHelper<long>.SplitByCount(indexs[sourceId], AppConfig.TaskCount), (Ids) =>
                    {
                        // The counter is local to each chunk, so progress is reported per chunk
                        // every LargeTaskCount ids. Only the shared Progress.Value update needs
                        // progressLock.
                        var _TempNumber = 0;
                        foreach (var id in Ids)
                        {
                            if (aProgress != null)
                            {
                                // Break ends only this chunk's loop. The other chunks stop when
                                // they reach their own cancel check, and the outer loop still
                                // starts the remaining sources.
                                if (aProgress.IsCancel) break;
                                Interlocked.Increment(ref _TempNumber);
                                if (_TempNumber >= AppConfig.LargeTaskCount)
                                {
                                    lock (progressLock)
                                    {
                                        var _Value = MyConvert.ToInt(aProgress.Value, 0);
                                        _Value += _TempNumber;
                                        aProgress.SetValue(_Value);
                                        _TempNumber = 0;
                                    }
                                }
                            }
                            // CopyTagHelper.CopyTag runs before the row copy. When it returns
                            // false the row is not copied and only the failure is logged.
                            if (CopyTagHelper.CopyTag(_SourceIndex, _TargetIndex, id, _keyValuePairs, ELocalMateriayType.ComponentServiceBooking, false))
                            {
                                // A negative result from Table.Copy means the copy failed. The id
                                // is logged and the loop moves on, so one failed id does not stop
                                // the rest.
                                if (Table.Copy(_SelectCommand, _TargetIndex, _SourceIndex, _keyValuePairs, id, id) < 0)
                                    Diagnostics.AppLogger.Logger.Error(MenuTitle.CopyFail + id);
                            }
                            else
                            {
                                Diagnostics.AppLogger.Logger.Error(MenuTitle.CopyFail + id);
                            }
                        }
                    });
                }
            }
            catch (Exception ex)
            {
                Diagnostics.AppLogger.Logger.Error((int)ErrCodeDesc.UnKnown, ex);
            }
        }

        /// <summary>
        /// Cut-paste path. Like PasteCopy, it resolves both databases and applies the same binding
        /// and level overrides for cross-account moves. It differs in two ways: it calls Table.Copy
        /// directly without a CopyTagHelper step, and it checks for cancel before each source
        /// account. Nothing in this method deletes the source rows.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static void PasteCut(long aTargetAccount, Dictionary<long, List<long>> indexs, Progress aProgress)
        {
            try
            {
                DBIndex _TargetIndex = DBKeyHelper.GetDBIndex(aTargetAccount);
                var _SelectCommand = Prilarix.Data.V3.HuiChuan.ComponentServiceBookingEditor.Select(selectColumns.ToArray());

                foreach (var sourceId in indexs.Keys)
                {
                    // Returning here skips all remaining source accounts. Chunks of a source that
                    // has already started stop at their own per-id check.
                    if (aProgress != null && aProgress.IsCancel) return;

                    Dictionary<SqlColumn, object> _keyValuePairs = new Dictionary<SqlColumn, object>();
                    if (sourceId != aTargetAccount)
                    {
                        _keyValuePairs[Prilarix.Data.V3.HuiChuan.ComponentServiceBookingEditor.ComponentBindings] = aTargetAccount;//替换创意绑定账户ID
                        _keyValuePairs[Prilarix.Data.V3.HuiChuan.ComponentServiceBookingEditor.ComponentLevel] = EComponentBindLevel.Account;//替换创意级别
                    }

                    var _SourceIndex = DBKeyHelper.GetDBIndex(sourceId);

                    //复制创意数据
                    Parallel.ForEach(ListSplitHelper<long>.SplitByCount(indexs[sourceId], AppConfig.TaskCount), (Ids) =>
                    {
                        var _TempNumber = 0;
                        foreach (var id in Ids)
                        {
                            if (aProgress != null)
                            {
                                if (aProgress.IsCancel) break;
                                Interlocked.Increment(ref _TempNumber);
                                if (_TempNumber >= AppConfig.LargeTaskCount)
                                {
                                    lock (progressLock)
                                    {
                                        var _Value = MyConvert.ToInt(aProgress.Value, 0);
                                        _Value += _TempNumber;
                                        aProgress.SetValue(_Value);
                                        _TempNumber = 0;
                                    }
                                }
                            }
                            // Each id is copied with itself as both the source and target key. A
                            // negative result is logged per id.
                            if (Table.Copy(_SelectCommand, _TargetIndex, _SourceIndex, _keyValuePairs, id, id) < 0)
                                Diagnostics.AppLogger.Logger.Error(MenuTitle.CopyFail + id);
                        }
                    });
                }
            }
            catch (Exception ex)
            {
                Diagnostics.AppLogger.Logger.Error((int)ErrCodeDesc.UnKnown, ex);
            }
        }

        #endregion

        #region 删除

        /// <summary>
        /// Deletes the given components from one account's database chunk by chunk and returns the
        /// total rows affected. It returns 0 if the operation was cancelled before or during the
        /// run.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static int Delete(long acc, List<long> list, Progress aProgress = null)
        {
            int _Count = 0;
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return 0;
                }
                DBIndex _Index = DBKeyHelper.GetDBIndex(acc);
                var _ListSplit = ListSplitHelper<long>.SplitByCount(list, AppConfig.TaskCount);

                // Every chunk locks the same string object, so the deletes run one at a time even
                // inside Parallel.ForEach. The same lock makes the unsynchronised _Count update
                // safe.
                string _Lock = "";
                Parallel.ForEach(_ListSplit, (ListId) =>
                {
                    int _Value = 0;
                    // A chunk that starts after cancel, including a cancel set by a failed delete
                    // below, skips its delete.
                    if (aProgress != null && aProgress.IsCancel) return;
                    lock (_Lock)
                    {
                        _Value = Prilarix.Data.V3.HuiChuan.ComponentServiceBookingEditor.Delete(ListId).ExecuteNonQuery(_Index);
                        // A negative result logs the chunk's ids. When a Progress object is
                        // present it also sets IsCancel, which makes later chunks skip their
                        // deletes and makes the method return 0.
                        if (_Value < 0)
                        {
                            Diagnostics.AppLogger.Logger.Error($"{MenuTitle.DeleteFail}{MenuTitle.Failure}：{string.Join(",", ListId)}");
                            if (aProgress != null) aProgress.IsCancel = true;
                        }
                        // A negative result is still added to the total. With no Progress object,
                        // chunk results of 5, -1 and 3 return 7.
                        _Count += _Value;
                    }
                });
                if (aProgress != null && aProgress.IsCancel) return 0;
                return _Count;
            }
            catch (Exception ex)
            {
                Diagnostics.AppLogger.Logger.Error((int)ErrCodeDesc.UnKnown, ex);
                return _Count;
            }
        }

        /// <summary>
        /// Runs BComponent.DeleteReAdd for each chunk and sums the successes. AddMaterialID.SetUUID
        /// is called only after all chunks finish without a cancel.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static int DeleteReAdd(long acc, List<long> list, Progress aProgress = null)
        {
            int _SuccessCount = 0;

            try
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return 0;
                }
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(list, AppConfig.TaskCount), (userList) =>
                {
                    // Unlike Restore, this passes the raw account id, not a resolved DBIndex.
                    Interlocked.Add(ref _SuccessCount, BComponent.DeleteReAdd(acc, userList, 104058));
                });

                // A cancel set while the chunks ran discards the count and returns 0 without
                // calling SetUUID. An exception also skips SetUUID.
                if (aProgress != null && aProgress.IsCancel) return 0;
                AddMaterialID.SetUUID(acc);
                return _SuccessCount;
            }
            catch (Exception ex)
            {
                Diagnostics.AppLogger.Logger.Error((int)ErrCodeDesc.UnKnown, ex);
                return _SuccessCount;
            }
        }
        #endregion

        #region 批量修改

        /// <summary>
        /// Applies a common word edit to the selected components. For each chunk it reads distinct
        /// rows with the merged columns, lets TagHelper.AddParameters build the update for each
        /// row, and writes only the rows it accepts.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void WordEditCommon(Progress aProgress, long acc, List<long> Ids, object aEditMode)
        {
            try
            {
                // The as-cast yields null for any other model type. The Columns access below then
                // throws, and the catch logs it.
                var _WordCommonEditModel = aEditMode as WordCommonEditModel;
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                var _Columns = MergeColumns(_WordCommonEditModel.Columns);

                DBIndex _Index = DBKeyHelper.GetDBIndex(acc);

                // Parallelism is capped at 4 chunks here, while the other parallel loops in the
                // class use the default scheduler limit.
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount), new ParallelOptions { MaxDegreeOfParallelism = 4 }, _IdList =>
                {
                    var _Where = Prilarix.Data.V3.HuiChuan.ComponentServiceBookingEditor.ComponentID == _IdList;

                    // A chunk whose ids have no matching rows is skipped before the read query
                    // runs.
                    if (!Prilarix.Data.V3.HuiChuan.ComponentServiceBookingEditor.Exists(_Index, _Where))
                    {
                        return;
                    }

                    // ComponentPasteIndex is selected under the alias "PasteIndex" and seeded into
                    // every parameter array, so each update carries the row's paste index.
                    var _PasteIndex = Prilarix.Data.V3.HuiChuan.ComponentServiceBookingEditor.ComponentPasteIndex.As("PasteIndex");
                    var _Command = Prilarix.Data.V3.HuiChuan.ComponentServiceBookingEditor.SelectDistinct(_Columns.Append(_PasteIndex).ToArray());

                    _Command.WhereBuilder = _Where;
                    var _Reader = _Command.ExecuteDataReader(_Index);
                    foreach (var _Row in _Reader.Read())
                    {
                        ParameterArray _Parameters = new ParameterArray() { { _PasteIndex, _Row[_PasteIndex] } };

                        // Rows for which AddParameters returns false are left unchanged and no
                        // update is sent.
                        if (!TagHelper.AddParameters(_Row, ref _Parameters, _WordCommonEditModel)) continue;

                        // The update is keyed by the row's ComponentID. A negative result logs
                        // that id and the loop continues.
                        if (Prilarix.Data.V3.HuiChuan.ComponentServiceBookingEditor.Update(_Parameters).Execute(_Index, _Row[Prilarix.Data.V3.HuiChuan.ComponentServiceBookingEditor.ComponentID]) < 0)
                        {
                            Diagnostics.AppLogger.Logger.Error($"{MenuTitle.WordEditFail}：{_Row[Prilarix.Data.V3.HuiChuan.ComponentServiceBookingEditor.ComponentID]}");
                        }
                    }
                });
            }
            catch (Exception ex)
            {
                Diagnostics.AppLogger.Logger.Error((int)ErrCodeDesc.UnKnown, ex);
            }
        }

        #region  批量编辑

        /// <summary>
        /// Adds the parameters for a common edit to one row and rebuilds its LocalStatus JSON. It
        /// returns true only if at least one column changed, and false when nothing changed or an
        /// exception occurred.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static bool ApplyCommonEdit(long acc, string aLocalStatus, DataReaderItem row, WordCommonEditModel aWordCommonEditModel, ref ParameterArray parameters)
        {
            bool _aResult = true;
            try
            {
                string _LocalStatusJson = null;
                // aLocalStatus holds the row's validation list as JSON. Each changed column
                // replaces its entry through ValidCommon.GetLocalStatusModel.
                var _LocalStatusModel = MyJson.Deserialize<List<LocalStatusModel>>(aLocalStatus);
                bool _IsEdit = false;
                for (int i = 0; i < aWordCommonEditModel.Columns.Count; i++)
                {
                    var _Column = aWordCommonEditModel.Columns[i].Column;
                    string _ColumnName = _Column.Name;
                    // Column names are compared in lower case, so "Title" and "title" take the
                    // same branch.
                    switch (_ColumnName.ToLower())
                    {
                        case "title":
                        case "titlecommon":
                        case "componentdescription":
                            {
                                //跳过空值
                                if (aWordCommonEditModel.IsSkipNull && string.IsNullOrEmpty((string)row[_ColumnName]))
                                    continue;

                                // Title and description columns go through WordEditCommonHttp, and
                                // the NewValue it returns is what gets stored. With IsSkipNull
                                // set, empty cells are skipped by the continue, which moves on to
                                // the next column.
                                WordEditResult _Result = WordEditHelper.WordEditCommonHttp((string)row[_ColumnName], aWordCommonEditModel.CommonString);
                                string _NewValue = _Result.NewValue;
                                if (_Result.Result)
                                {
                                    parameters.Add(_Column, _NewValue);
                                    _LocalStatusModel = ValidCommon.GetLocalStatusModel(ComponentServiceBookingValid.ValidColumn(_Column, _NewValue), _LocalStatusModel, _ColumnName);
                                    // _aResult is always true, so a single applied column is
                                    // enough to make the method report an edit.
                                    _IsEdit |= _aResult;
                                }
                                break;
                            }
                        default:
                            {
                                //跳过空值
                                if (aWordCommonEditModel.IsSkipNull && string.IsNullOrEmpty((string)row[_ColumnName]))
                                    continue;

                                // For all other columns the check uses WordEditCommon, but the
                                // stored value is CommonString itself rather than a value returned
                                // by the helper.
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

                // When no column changed, LocalStatus is not added and the row is left untouched.
                if (_IsEdit == false)
                    return _IsEdit;

                // The LocalStatus parameter is added after the column parameters, and only when at
                // least one column changed.
                _LocalStatusJson = MyJson.SerializeObject(_LocalStatusModel, "");
                //更新LocalStatus标签
                parameters.Add(Prilarix.Data.V3.HuiChuan.ComponentServiceBookingEditor.LocalStatus, _LocalStatusJson);
                return _IsEdit;
            }
            catch (Exception ex)
            {
                // Parameters added before the exception remain in the array, but the false result
                // tells the caller not to use them.
                Diagnostics.AppLogger.Logger.Error((int)ErrCodeDesc.UnKnown, ex);
                return false;
            }
        }

        #endregion

        /// <summary>
        /// Clears the selected columns of the chosen components. It follows the same chunked read,
        /// AddParameters and update flow as WordEditCommon, but with a WordDeleteEditModel.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void WordEditDelete(Progress aProgress, long acc, List<long> Ids, object aEditMode)
        {
            try
            {
                var _WordDeleteEditModel = aEditMode as WordDeleteEditModel;
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                var _Columns = MergeColumns(_WordDeleteEditModel.Columns);

                DBIndex _Index = DBKeyHelper.GetDBIndex(acc);

                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount), new ParallelOptions { MaxDegreeOfParallelism = 4 }, _IdList =>
                {
                    var _Where = Prilarix.Data.V3.HuiChuan.ComponentServiceBookingEditor.ComponentID == _IdList;

                    if (!Prilarix.Data.V3.HuiChuan.ComponentServiceBookingEditor.Exists(_Index, _Where)) return;

                    var _PasteIndex = Prilarix.Data.V3.HuiChuan.ComponentServiceBookingEditor.ComponentPasteIndex.As("PasteIndex");
                    var _Command = Prilarix.Data.V3.HuiChuan.ComponentServiceBookingEditor.SelectDistinct(_Columns.Append(_PasteIndex).ToArray());

                    _Command.WhereBuilder = _Where;
                    var _Reader = _Command.ExecuteDataReader(_Index);
                    foreach (var _Row in _Reader.Read())
                    {
                        ParameterArray _Parameters = new ParameterArray() { { _PasteIndex, _Row[_PasteIndex] } };

                        if (!TagHelper.AddParameters(_Row, ref _Parameters, _WordDeleteEditModel)) continue;

                        if (Prilarix.Data.V3.HuiChuan.ComponentServiceBookingEditor.Update(_Parameters).Execute(_Index, _Row[Prilarix.Data.V3.HuiChuan.ComponentServiceBookingEditor.ComponentID]) < 0)
                        {
                            Diagnostics.AppLogger.Logger.Error($"{MenuTitle.WordEditFail}：{_Row[Prilarix.Data.V3.HuiChuan.ComponentServiceBookingEditor.ComponentID]}");
                        }

                    }
                });
            }
            catch (Exception ex)
            {
                Diagnostics.AppLogger.Logger.Error((int)ErrCodeDesc.UnKnown, ex);
            }
        }


        #region 批量编辑

        /// <summary>
        /// Sets every non-empty selected column of one row to an empty string and re-validates it
        /// in LocalStatus. It returns true if any column was cleared.
        /// </summary>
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

                                //检查是否为空
                                if (string.IsNullOrEmpty((string)row[_ColumnName])) continue;

                                // Already-empty cells are skipped by the continue above, so only
                                // columns that actually change are added to the parameters.
                                parameters.Add(_Column, "");
                                _LocalStatusModel = ValidCommon.GetLocalStatusModel(ComponentServiceBookingValid.ValidColumn(_Column, ""), _LocalStatusModel, _ColumnName);
                                _IsEdit |= _aResult;
                                break;
                            }
                    }
                }
                // When every selected column was already empty, the method returns false and no
                // update parameters are produced.
                if (_IsEdit == false)
                    return _IsEdit;

                _LocalStatusJson = MyJson.SerializeObject(_LocalStatusModel, "");
                //更新LocalStatus标签
                parameters.Add(Prilarix.Data.V3.HuiChuan.ComponentServiceBookingEditor.LocalStatus, _LocalStatusJson);
                return _IsEdit;
            }
            catch (Exception ex)
            {
                Diagnostics.AppLogger.Logger.Error((int)ErrCodeDesc.UnKnown, ex);
                return false;
            }

        }

        #endregion

        /// <summary>
        /// Find-and-replace over the selected columns, using the same chunked read, AddParameters
        /// and update flow as WordEditCommon.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void WordEditReplace(Progress aProgress, long acc, List<long> Ids, object aEditMode)
        {
            try
            {
                var _WordReplaceEditModel = aEditMode as WordReplaceEditModel;
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                var _Columns = MergeColumns(_WordReplaceEditModel.Columns);

                // The regex is built once from FindString and ROpt before the parallel loop, and
                // every chunk passes the same instance to AddParameters.
                var _Regex = WordEditHelper.GetWordEditRegex(_WordReplaceEditModel.FindString, _WordReplaceEditModel.ROpt);
                DBIndex _Index = DBKeyHelper.GetDBIndex(acc);
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount), new ParallelOptions { MaxDegreeOfParallelism = 4 }, _IdList =>
                {
                    var _Where = Prilarix.Data.V3.HuiChuan.ComponentServiceBookingEditor.ComponentID == _IdList;

                    if (!Prilarix.Data.V3.HuiChuan.ComponentServiceBookingEditor.Exists(_Index, _Where)) return;

                    var _PasteIndex = Prilarix.Data.V3.HuiChuan.ComponentServiceBookingEditor.ComponentPasteIndex.As("PasteIndex");
                    var _Command = Prilarix.Data.V3.HuiChuan.ComponentServiceBookingEditor.SelectDistinct(_Columns.Append(_PasteIndex).ToArray());
                    _Command.WhereBuilder = _Where;
                    var _Reader = _Command.ExecuteDataReader(_Index);
                    foreach (var _Row in _Reader.Read())
                    {
                        ParameterArray _Parameters = new ParameterArray() { { _PasteIndex, _Row[_PasteIndex] } };
                        if (!TagHelper.AddParameters(_Row, ref _Parameters, _WordReplaceEditModel, _Regex)) continue;
                        if (Prilarix.Data.V3.HuiChuan.ComponentServiceBookingEditor.Update(_Parameters).Execute(_Index, _Row[Prilarix.Data.V3.HuiChuan.ComponentServiceBookingEditor.ComponentID]) < 0)
                        {
                            Diagnostics.AppLogger.Logger.Error($"{MenuTitle.WordEditFail}：{_Row[Prilarix.Data.V3.HuiChuan.ComponentServiceBookingEditor.ComponentID]}");
                        }
                    }
                });
            }
            catch (Exception ex)
            {
                Diagnostics.AppLogger.Logger.Error((int)ErrCodeDesc.UnKnown, ex);
            }
        }
        #endregion
    }
}
