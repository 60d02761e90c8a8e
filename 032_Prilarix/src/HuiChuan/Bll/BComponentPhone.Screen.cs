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
using BComponentList = Prilarix.LanmeNia.Bll.BComponentList;

namespace Prilarix.HuiChuan.Bll
{
    using static Prilarix.Data.V3.HuiChuan;
    using HuiChuan = Prilarix.Data.V3.HuiChuan;

    // Entry points of the 033 phone screen (ComponentPhoneControl) on the built data layer. UpdateBindType starts the
    // LanmeNia piece's BindContext.UpdateBindings per chunk; UpdataEditor sets the value per chunk with .SelectedItem's row helpers
    // (.EditorData's forms of both call a progress-row API no part holds). Moved word for word from the pieces that stay out:
    // BuildEditorQuery and IsEditorTagZero from .EditorData, UpdateLocalStatusJson and BuildEditorParameters from .SelectedItem, Delete
    // and SyncAddDataToEditor (DeleteReAdd's worker) from .CopyMove, Copy, GetColumnValueText and the word edits from .cs,
    // WordEditInsert, ValidTool and MergeColumns from .EditorData. Restore starts the LanmeNia piece's DeleteBatch2 (tag 0 left,
    // added rows deleted, edited rows written back from ComponentPhone, tags cleared) per chunk. .cs's Restore and
    // DeleteReAdd (CallInterval, IsDeleted: columns ComponentPhoneEditor lacks), .CopyMove's other members and .BatchEdits are another
    // version's API (DataBase.DataPortion) that nothing in the running program calls.
    public partial class BComponentPhone
    {
        // The fields of the LanmeNia piece's BindContext (its UpdateBindings worker), as BComponentGoodsHologram.EditWorkers has its own.
        private sealed partial class BindContext
        {
            public Progress aProgress;
            public EComponentBindLevel aBindLevel;
            public string aBindIDs;
            public DBIndex _Index;
            public int _SuccessCount;
        }

        /// <summary>Binds the selected rows to a level and its ids (the LanmeNia piece's BindContext.UpdateBindings per chunk).</summary>
        public static int UpdateBindType(long accId, List<long> aId, EComponentBindLevel aBindLevel, string aBindIDs, Progress aProgress)
        {
            BindContext _Context = new BindContext { aProgress = aProgress, aBindLevel = aBindLevel, aBindIDs = aBindIDs, _Index = DBKeyHelper.GetDBIndex(accId) };
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                { return 0; }
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(aId, AppConfig.TaskCount), _Context.UpdateBindings);
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(nameof(UpdateBindType), ex);
            }
            return _Context._SuccessCount;
        }

        /// <summary>
        /// Sets one column to one value on the selected rows, chunk by chunk: a row that already holds the value counts
        /// and is left; the others get the value, their local status for the column and the edited tag (.SelectedItem's
        /// BuildEditorParameters, UpdateLocalStatusJson), then an update tag, as .BatchEdits's SetValue writes a row.
        /// </summary>
        public static int UpdataEditor(long accId, List<long> aId, Column aColumn, object aValue, Progress aProgress)
        {
            int _SuccessCount = 0;
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                { return 0; }
                // Every row takes the same value, so it is checked once.
                ValidResult _Valid = ComponentPhoneValid.ValidColumn(aColumn, aValue, accId);
                DBIndex _Index = DBKeyHelper.GetDBIndex(accId);
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(aId, AppConfig.TaskCount), ids =>
                {
                    if (aProgress != null && aProgress.IsCancel)
                    { return; }
                    foreach (DataReaderItem item in BuildEditorQuery(ids, aColumn).ExecuteDataReader(_Index).Read())
                    {
                        if (aProgress != null && aProgress.IsCancel)
                        { return; }
                        if (BTag.CheckValue(aColumn, item[aColumn], aValue))
                        {
                            Interlocked.Increment(ref _SuccessCount);
                            continue;
                        }
                        string ccLocalStatus = UpdateLocalStatusJson(_Valid, MyJson.Deserialize<List<LocalStatusModel>>((string)item[ComponentPhoneEditor.LocalStatus]), aColumn.Name);
                        long _Id = (long)item[ComponentPhoneEditor.ComponentID];
                        if (ComponentPhoneEditor.Update(BuildEditorParameters(aColumn, aValue, (int)item[ComponentPhoneEditor.EditorTag], ccLocalStatus), ComponentPhoneEditor.ComponentID == _Id).ExecuteNonQuery(_Index) > 0)
                        {
                            Interlocked.Increment(ref _SuccessCount);
                        }
                        if (IsEditorTagZero(_Index, item))
                        {
                            BTag.InsertTag(_Index, _Id, 0, 0, ETagType.Update, ELocalMateriayType.ComponentPhone, ccLocalStatus, null);
                        }
                        else
                        {
                            BTag.UpdateTag(_Index, _Id, ELocalMateriayType.ComponentPhone, (int)item[ComponentPhoneEditor.EditorTag], ccLocalStatus, 0);
                        }
                    }
                    if (aProgress != null)
                    {
                        lock (editKeyName)
                        {
                            aProgress.SetValue(MyConvert.ToInt(aProgress.Value, 0) + ids.Count);
                        }
                    }
                });
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(nameof(UpdataEditor), ex);
            }
            return _SuccessCount;
        }

        // The log text of .EditorData's word insert (ConstantString.Error), which no part holds.
        private static class ConstantString
        {
            // A choice: the text its callers log an error under.
            public const string Error = "Error";
        }

        /// <summary>Restores the selected rows (the LanmeNia piece's DeleteBatch2 per chunk).</summary>
        public static int Restore(long acc, List<long> list, Progress aProgress)
        {
            DeleteBatch2 _Worker = new DeleteBatch2 { aProgress = aProgress, _Index = DBKeyHelper.GetDBIndex(acc) };
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                { return 0; }
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(list, AppConfig.TaskCount), _Worker.DeleteComponents);
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(133452), ex);
            }
            return _Worker._SuccessCount;
        }

        /// <summary>Adds the rows again under new ids and deletes the originals (SyncAddDataToEditor).</summary>
        public static int DeleteReAdd(long acc, List<long> list, Progress aProgress = null)
        {
            int _SuccessCount = SyncAddDataToEditor(aProgress, acc, list);
            if (aProgress != null && aProgress.IsCancel)
            { return 0; }
            AddMaterialID.SetUUID(acc);
            return _SuccessCount;
        }

        // From BComponentPhone.EditorData.cs:
        static Command BuildEditorQuery(List<long> aId, params Column[] aColumn)
        {

            List<SqlColumn> sqlColumns = new List<SqlColumn>();

            foreach (Column item in aColumn)
            {
                sqlColumns.Add(item);
            }
            // The id, status and editor tag columns are always appended so any result can be
            // matched, validated and flag-checked.
            sqlColumns.Add(HuiChuan.ComponentPhoneEditor.ComponentID);
            sqlColumns.Add(HuiChuan.ComponentPhoneEditor.LocalStatus);
            sqlColumns.Add(HuiChuan.ComponentPhoneEditor.EditorTag);
            Command command = HuiChuan.ComponentPhoneEditor.Select(sqlColumns.ToArray());
            // With a null or empty id list, no filter is set and the command covers every row.
            if (aId != null && aId.Count > 0)
            {
                command.WhereBuilder = HuiChuan.ComponentPhoneEditor.ComponentID == aId.ToArray();
            }
            return command;
        }

        static bool IsEditorTagZero(DBIndex aDBIndex, DataReaderItem dataItem)
        {
            // A zero tag marks a row edited locally and not yet settled.
            if ((int)dataItem[HuiChuan.ComponentPhoneEditor.EditorTag] == 0)
            {
                return true;
            }
            return false;
        }

        // From BComponentPhone.SelectedItem.cs:
        /// <summary>
        /// Keeps at most one status entry per column: any old entry for validColumn is replaced on
        /// error and dropped on success, and the list passed in is changed in place. An empty
        /// result returns "" rather than "[]".
        /// </summary>
        static string UpdateLocalStatusJson(ValidResult result, List<LocalStatusModel> statusArray, string validColumn)
        {
            if (result != null)
            {
                if (statusArray == null)
                    statusArray = new List<LocalStatusModel>();
                else
                    statusArray.RemoveAll(m => m.ColumnName == validColumn);

                statusArray.Add(new LocalStatusModel() { ColumnName = validColumn, ErrorCode = result.ErrorCode });
            }
            else
            {
                if (statusArray != null)
                {
                    statusArray.RemoveAll(m => m.ColumnName == validColumn);
                }
            }

            if (statusArray == null || statusArray.Count == 0)
                return "";
            else
                return MyJson.SerializeObject(statusArray, "");
        }

        static Parameters BuildEditorParameters(Column column, object value, int needEditorTag, string errorMessage = null)
        {
            var m = new ParameterArray();
            BTag.GetParameter(column, value, ref m, true);

            // Only a needEditorTag of 0 sets EditorTag to 2; any other value leaves EditorTag out
            // of the update.
            if (needEditorTag == 0)
            {
                m.Add(ComponentPhoneEditor.EditorTag, (int?)2, false);
            }

            // LocalStatus is always written, so a null errorMessage also goes into the update.
            m.Add(ComponentPhoneEditor.LocalStatus, errorMessage, false);

            return (Parameters)m;
        }

        // From BComponentPhone.CopyMove.cs:
        /// <summary>
        /// 删除编辑组件
        /// </summary>
        /// <param name="aTargetAccount"></param>
        /// <param name="list"></param>
        /// <param name="aProgress"></param>
        public static int Delete(long aTargetAccount, List<long> list, Progress aProgress)
        {
            int _Count = 0;
            string _Lock = "";
            DBIndex _Index = DBKeyHelper.GetDBIndex(aTargetAccount);
            // Chunks of AppConfig.TaskCount ids, as the family's other entry points run them (.CopyMove's BSelectAllTaskHelper,
            // which no part holds).
            Parallel.ForEach(ListSplitHelper<long>.SplitByCount(list, AppConfig.TaskCount), (ids) =>
            {
                try
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }

                    Command _SourceCmd_ = ComponentPhoneEditor.Select(ComponentPhoneEditor.EditorTag, ComponentPhoneEditor.ComponentID, ComponentPhoneEditor.LocalStatus);
                    _SourceCmd_.WhereBuilder = ComponentPhoneEditor.ComponentID == ids.ToArray();
                    var _SourceReader = _SourceCmd_.ExecuteDataReader(_Index);

                    List<long> _AddIds = new List<long>();
                    List<long> _DeleteIds = new List<long>();
                    List<Parameters> _DeleteTag = new List<Parameters>();
                    ETagType _TagType;
                    foreach (var item in _SourceReader.Read())
                    {
                        if (aProgress != null)
                        {
                            if (aProgress.IsCancel)
                            {
                                return;
                            }
                            // The read, increment and write of the progress value run under a
                            // shared lock so concurrent batches do not lose steps; the Interlocked
                            // call only touches a local copy.
                            lock (localStatusKeyName)
                            {
                                int _value = MyConvert.ToInt(aProgress.Value, 0);
                                Interlocked.Increment(ref _value);
                                aProgress.SetValue(_value);
                            }
                        }
                        // The tag column is read as a string; a value that cannot be parsed
                        // becomes 0.
                        _TagType = (ETagType)MyConvert.ToInt((string)item[ComponentPhoneEditor.EditorTag], 0);
                        if (_TagType == ETagType.Delete)
                        {
                            // A row already marked Delete needs no change but still adds to the
                            // count.
                            Interlocked.Increment(ref _Count);
                            continue;
                        }
                        else if (_TagType == ETagType.Add)
                        {
                            _AddIds.Add((long)item[ComponentPhoneEditor.ComponentID]);
                        }
                        else
                        {
                            _DeleteIds.Add((long)item[ComponentPhoneEditor.ComponentID]);
                            _DeleteTag.Add((Parameters)ParameterBuilder.PhoneComponentQueries.BuildTagParametersForId((long)item[ComponentPhoneEditor.ComponentID], ETagType.Delete, (string)item[ComponentPhoneEditor.LocalStatus]));
                        }
                    }
                    if (_AddIds != null && _AddIds.Count > 0)
                    {
                        int _Result_ = ParameterBuilder.PhoneComponentQueries.DeleteByIds(_Index, _AddIds);
                        // The database counts from parallel batches are added under a lock so no
                        // update is lost.
                        lock (_Lock) { _Count = _Count + _Result_; }
                        BComponentList.Delete(_Index, _AddIds);
                        BTag.DeleteTag(_Index, _AddIds, ELocalMateriayType.ComponentPhone, false, Tag.Id == _AddIds.ToArray());
                    }

                    if (_DeleteIds != null && _DeleteIds.Count > 0)
                    {
                        int _Result_ = ParameterBuilder.PhoneComponentQueries.SetEditorTagForIdList(_Index, _DeleteIds);
                        lock (_Lock) { _Count = _Count + _Result_; }
                        // Fewer updated rows than requested ids means some rows were not marked;
                        // this is only logged.
                        if (_DeleteIds != null && _Result_ < _DeleteIds.Count)
                        {
                            AppLogger.Logger.Error("判断出错"); //数据处理逻辑有错
                        }
                        BTag.InsertTag(_Index, _DeleteTag);
                    }
                }
                catch (Exception ex)
                {
                    AppLogger.Logger.Error("删除失败", ex);
                }
            });
            return _Count;
        }

        // From BComponentPhone.cs:
        public static StringBuilder Copy(long acc, List<long> list, Progress aProgress)
        {
            StringBuilder mCopyString = new StringBuilder();

            try
            {
                if (aProgress != null && aProgress.IsCancel) { return mCopyString; }
                var mIndex = DBKeyHelper.GetDBIndex(acc);

                // All requested IDs are read in one select; copy does not split them into chunks
                // like the other bulk operations.
                var SelectCommand = ComponentPhoneEditor.Select(mCopyColumn.ToArray()).Where(ComponentPhoneEditor.ComponentID == list.ToArray()).ExecuteDataReader(mIndex);
                // The account name is looked up once and written at the start of every copied
                // line; it is null when the account is not in AppConfig.AccountList.
                var AccName = AppConfig.AccountList.Find(item => item.Aid == acc)?.AName;
                int Count = 0;
                foreach (var item in SelectCommand.Read())
                {
                    if (aProgress != null)
                    {
                        if (aProgress.IsCancel)
                            return mCopyString;
                        // Progress is pushed in batches of AppConfig.LargeTaskCount rows to limit
                        // locking; rows counted after the last full batch are not added to the
                        // progress value.
                        Interlocked.Increment(ref Count);
                        if (Count >= AppConfig.LargeTaskCount)
                        {
                            lock (progressLock)
                            {
                                int value = MyConvert.ToInt(aProgress.Value, 0);
                                value += Count;
                                aProgress.SetValue(value);

                                Count = 0;
                            }
                        }
                    }
                    // Each row starts on a new line, so the text begins with a line break and
                    // every line ends with a trailing tab.
                    mCopyString.AppendLine();
                    mCopyString.Append(AccName);
                    mCopyString.Append("	");

                    // Column order in the copied text follows mCopyColumn: account name, call
                    // interval, then content, all separated by tabs.
                    foreach (var subitem in mCopyColumn)
                    {
                        mCopyString.Append(GetColumnValueText(subitem, item));
                        mCopyString.Append("	");
                    }
                }

                return mCopyString;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(113490), ex);
                return mCopyString;
            }
        }

        static string GetColumnValueText(SqlColumn a, DataReaderItem b)
        {
            switch (a.Name)
            {
                case nameof(ComponentPhoneEditor.Pause):
                    return SDK.CommonTypeManager.GetPauseDesc(b[a.Name]);
                case nameof(ComponentPhoneEditor.Status):
                    // Status codes 17, 18 and 19 map to their labels; any other value is shown
                    // with the same label as 17.
                    switch (b[a.Name].ToString())
                    {
                        case "17":
                            return "有效";
                        case "18":
                            return "暂停";
                        case "19":
                            return "禁用";
                        default:
                            return "有效";
                    }
                case nameof(ComponentPhoneEditor.LocalStatus):
                    // The local status text is converted to its description through the shared
                    // lookup, which returns it in the out parameter.
                    Common.GetCommonType.GetFinanceStateDesc((b[a.Name]), out string desc);
                    return desc;
                default:
                    // Other columns are copied with ToString, so a null cell would throw and end
                    // the copy with the text gathered so far.
                    return b[a.Name].ToString();
            }

        }

        public static void WordEditCommon(Progress aProgress, long acc, List<long> Ids, object aEditMode)
        {
            try
            {
                // The edit mode must be a WordCommonEditModel; any other type becomes null and the
                // edit ends in the catch block.
                var wordCommonEditModel = aEditMode as WordCommonEditModel;

                if (aProgress != null && aProgress.IsCancel) { return; }
                // Selected columns are the edited columns merged with what the update needs, such
                // as ID and local status.
                var mColumns = MergeColumns(wordCommonEditModel.Columns);
                var mIndex = DBKeyHelper.GetDBIndex(acc);
                // At most four chunks run at once to limit concurrent work on the account's
                // database.
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount), new ParallelOptions { MaxDegreeOfParallelism = 4 },
                    subList =>
                    {
                        // 需要更改的数据
                        var reader = ComponentPhoneEditor.Select(mColumns.ToArray()).Where(ComponentPhoneEditor.ComponentID == subList.ToArray()).ExecuteDataReader(mIndex);
                        if (aProgress != null && aProgress.IsCancel) return;

                        foreach (var item in reader.Read())
                        {
                            if (aProgress != null && aProgress.IsCancel) return;
                            string _LocalStatus = (string)item[ComponentPhoneEditor.LocalStatus];
                            // 根据查询到的数据进行sql更改
                            ParameterArray aPara = new ParameterArray();
                            // ApplyCommonEdit fills the parameters and reports whether any column
                            // changed; unchanged rows are not updated.
                            bool isChange = ApplyCommonEdit(acc, _LocalStatus, item, wordCommonEditModel, ref aPara);
                            if (!isChange) continue;

                            // A failed update stops the whole chunk, leaving its remaining rows
                            // unedited while other chunks continue.
                            if (ComponentPhoneEditor.Update(aPara).Where(ComponentPhoneEditor.ComponentID == (long)item[ComponentPhoneEditor.ComponentID]).ExecuteNonQuery(mIndex) < 0) return;
                        }
                    }
               );
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125558), ex);
            }
        }

        static bool ApplyCommonEdit(long acc, string _LocalStatus, DataReaderItem row, WordCommonEditModel wordCommonEditModel, ref ParameterArray aPara)
        {
            bool _IsChange = true;
            try
            {
                string mLocalStatus = null;
                // The stored validation list is updated column by column so each edited value
                // carries its own validation result.
                var mLocalStatusModel = MyJson.Deserialize<List<LocalStatusModel>>(_LocalStatus);
                bool isChange = false;
                for (int i = 0; i < wordCommonEditModel.Columns.Count; i++)
                {
                    var mCloumn = wordCommonEditModel.Columns[i].Column;
                    var mCloumnName = mCloumn.Name;
                    switch (mCloumnName.ToLower())
                    {
                        // Title, content and alias go through the HTTP-aware edit, which returns
                        // the new text; other columns are set to the common string directly.
                        case "title":
                        case "content":
                        case "alias":
                            // With skip-empty on, empty cells are left as they are and are not
                            // validated.
                            if (wordCommonEditModel.IsSkipNull && string.IsNullOrEmpty((string)row[mCloumnName]))
                                continue;
                            var mResult = WordEditHelper.WordEditCommonHttp((string)row[mCloumnName], wordCommonEditModel.CommonString);
                            string mNewValue = mResult.NewValue;
                            if (mResult.Result)
                            {
                                aPara.Add(mCloumn, mNewValue);
                                mLocalStatusModel = ValidCommon.GetLocalStatusModel(ComponentPhoneValid.ValidColumn(mCloumn, mNewValue), mLocalStatusModel, mCloumnName);
                                isChange |= _IsChange;
                            }
                            break;
                        default:
                            if (wordCommonEditModel.IsSkipNull && string.IsNullOrEmpty((string)row[mCloumnName]))
                                continue;
                            if (WordEditHelper.WordEditCommon((string)row[mCloumnName], wordCommonEditModel.CommonString).Result)
                            {
                                aPara.Add(mCloumn, wordCommonEditModel.CommonString);
                                mLocalStatusModel = ValidCommon.GetLocalStatusModel(ComponentPhoneValid.ValidColumn(mCloumn, wordCommonEditModel.CommonString), mLocalStatusModel, mCloumnName);
                                isChange |= _IsChange;
                            }
                            break;
                    }
                }

                // Local status is written back only when at least one column changed, so unchanged
                // rows keep their stored status.
                if (!isChange) return isChange;
                mLocalStatus = MyJson.SerializeObject(mLocalStatusModel);
                aPara.Add(Data.V3.HuiChuan.ComponentPhoneEditor.LocalStatus, mLocalStatus);
                return isChange;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125590), ex);
                return false;
            }
        }

        public static void WordEditDelete(Progress aProgress, long acc, List<long> Ids, object aEditMode)
        {
            try
            {
                var wordDeleteEditModel = aEditMode as WordDeleteEditModel;

                if (aProgress != null && aProgress.IsCancel) { return; }
                var mColumns = MergeColumns(wordDeleteEditModel.Columns);
                var mIndex = DBKeyHelper.GetDBIndex(acc);

                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount), new ParallelOptions { MaxDegreeOfParallelism = 4 },
                    subList =>
                    {
                        var reader = ComponentPhoneEditor.Select(mColumns.ToArray()).Where(ComponentPhoneEditor.ComponentID == subList.ToArray()).ExecuteDataReader(mIndex);
                        if (aProgress != null && aProgress.IsCancel) return;

                        foreach (var item in reader.Read())
                        {
                            if (aProgress != null && aProgress.IsCancel) return;
                            string _LocalStatus = (string)item[ComponentPhoneEditor.LocalStatus];

                            ParameterArray aPara = new ParameterArray();

                            bool isChange = ApplyDeleteEdit(_LocalStatus, item, wordDeleteEditModel, ref aPara);
                            if (isChange == false) continue;

                            if (ComponentPhoneEditor.Update(aPara).Where(ComponentPhoneEditor.ComponentID == (long)item[ComponentPhoneEditor.ComponentID]).ExecuteNonQuery(mIndex) < 0) return;
                        }
                    }
                );
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125646), ex);
            }
        }

        static bool ApplyDeleteEdit(string _LocalStatus, DataReaderItem row, WordDeleteEditModel wordEditModel, ref ParameterArray aPara)
        {
            bool _IsChange = true;
            try
            {
                string mLocalStatus = null;
                var mLocalStatusModel = MyJson.Deserialize<List<LocalStatusModel>>(_LocalStatus);
                bool isChange = false;
                for (int i = 0; i < wordEditModel.Columns.Count; i++)
                {
                    var mCloumn = wordEditModel.Columns[i].Column;
                    var mCloumnName = mCloumn.Name;

                    switch (mCloumnName.ToLower())
                    {
                        default:
                            // Clearing skips cells that are already empty, so only rows with text
                            // to remove are updated and revalidated.
                            if (string.IsNullOrEmpty((string)row[mCloumnName]))
                                continue;
                            {
                                aPara.Add(mCloumn, "");
                                // The cleared value is revalidated as an empty string so the
                                // stored status reflects the now-empty column.
                                mLocalStatusModel = ValidCommon.GetLocalStatusModel(ComponentPhoneValid.ValidColumn(mCloumn, ""), mLocalStatusModel, mCloumnName);
                                isChange |= _IsChange;
                            }
                            break;
                    }
                }

                if (!isChange) return isChange;
                mLocalStatus = MyJson.SerializeObject(mLocalStatusModel);
                aPara.Add(Data.V3.HuiChuan.ComponentPhoneEditor.LocalStatus, mLocalStatus);
                return isChange;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125678), ex);
                return false;
            }
        }

        public static void WordEditReplace(Progress aProgress, long acc, List<long> Ids, object aEditMode)
        {
            try
            {
                var wordReplaceEditModel = aEditMode as WordReplaceEditModel;

                if (aProgress != null && aProgress.IsCancel) { return; }
                var mColumns = MergeColumns(wordReplaceEditModel.Columns);

                // The find regex is built once and shared by all chunks instead of per row.
                var regex = WordEditHelper.GetWordEditRegex(wordReplaceEditModel.FindString, wordReplaceEditModel.ROpt);


                var mIndex = DBKeyHelper.GetDBIndex(acc);
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount), new ParallelOptions { MaxDegreeOfParallelism = 4 },
                    subList =>
                    {
                        var reader = ComponentPhoneEditor.Select(mColumns.ToArray()).Where(ComponentPhoneEditor.ComponentID == subList.ToArray())
                            .ExecuteDataReader(mIndex);
                        if (aProgress != null && aProgress.IsCancel) return;


                        foreach (var item in reader.Read())
                        {
                            if (aProgress != null && aProgress.IsCancel) return;
                            string _LocalStatus = (string)item[ComponentPhoneEditor.LocalStatus];

                            ParameterArray aPara = new ParameterArray();
                            var isChange = ApplyReplaceEdit(acc, _LocalStatus, item, wordReplaceEditModel, regex, ref aPara);

                            if (isChange == false) continue;

                            if (ComponentPhoneEditor.Update(
                                        aPara
                                        ).Where(
                                        ComponentPhoneEditor.ComponentID == (long)item[ComponentPhoneEditor.ComponentID]
                                        ).ExecuteNonQuery(mIndex) < 0)

                                return;
                        }
                    }
                );
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125734), ex);
            }
        }

        static bool ApplyReplaceEdit(long acc, string _LocalStatus, DataReaderItem row, WordReplaceEditModel wordReplaceEditModel, Regex regex, ref ParameterArray aPara)
        {
            bool _IsChange = true;
            try
            {
                string mLocalStatus = null;
                var mLocalStatusModel = MyJson.Deserialize<List<LocalStatusModel>>(_LocalStatus);
                bool isChange = false;
                for (int i = 0; i < wordReplaceEditModel.Columns.Count; i++)
                {
                    var mCloumn = wordReplaceEditModel.Columns[i].Column;
                    var mCloumnName = mCloumn.Name;

                    // Replace runs on every selected column of the row; a column counts as changed
                    // only when the helper reports a match.
                    var mResult = WordEditHelper.WordEditReplace((string)row[mCloumnName], wordReplaceEditModel.ReplaceString, regex);
                    if (mResult.Result == true)
                    {
                        var mNewValue = mResult.NewValue;
                        aPara.Add(mCloumn, mNewValue);
                        // Each replaced value is revalidated so its entry in the local status list
                        // matches the new text.
                        mLocalStatusModel = ValidCommon.GetLocalStatusModel(ComponentPhoneValid.ValidColumn(mCloumn, mNewValue), mLocalStatusModel, mCloumnName);
                        isChange |= _IsChange;
                    }
                }

                // A row with no match in any column returns false and keeps its local status
                // untouched.
                if (!isChange) return isChange;
                mLocalStatus = MyJson.SerializeObject(mLocalStatusModel);
                aPara.Add(Data.V3.HuiChuan.ComponentPhoneEditor.LocalStatus, mLocalStatus);
                return isChange;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125768), ex);
                return false;
            }
        }

        // From BComponentPhone.EditorData.cs:
        /// <summary>
        /// 插词、改词
        /// </summary>
        public static void WordEditInsert(Progress aProgress, long acc, List<long> Ids, object aEditMode)
        {
            WordInsertEditModel wordInsertEditModel = null;
            try
            {
                wordInsertEditModel = aEditMode as WordInsertEditModel;
                // The cancel flag is polled before and after each database call and between rows.
                // A cancelled run can stop part-way, leaving earlier chunks and rows already
                // written.
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                List<SqlColumn> _Columns = MergeColumns(wordInsertEditModel.Columns);
                DBIndex _Index = DBKeyHelper.GetDBIndex(acc);
                ParallelOptions parallelOptions = new ParallelOptions();
                // At most four chunks run at once. Each chunk opens its own reader and issues one
                // update per changed row against the same account database.
                parallelOptions.MaxDegreeOfParallelism = 4;
                // The ids are split into lists of AppConfig.TaskCount items so each query uses one
                // IN-style filter per chunk.
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount), parallelOptions, delegate (List<long> ids)
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    DataReader dataReader = null;
                    Command command = HuiChuan.ComponentPhoneEditor.Select(_Columns.ToArray());
                    command.WhereBuilder = HuiChuan.ComponentPhoneEditor.ComponentID == ids.ToArray();
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    dataReader = command.ExecuteDataReader(_Index);
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    // One parameter array is reused for every row in the chunk and cleared first,
                    // so values from the previous row never leak into the next update.
                    ParameterArray _Para = new ParameterArray();
                    foreach (DataReaderItem readerItem in dataReader.Read())
                    {
                        if (aProgress != null && aProgress.IsCancel)
                        {
                            break;
                        }
                        _Para.Clear();
                        string _Json = readerItem[HuiChuan.ComponentPhoneEditor.LocalStatus.ToString()].ToString();
                        // The row is updated only when at least one column actually changed.
                        // Untouched rows keep their stored status JSON.
                        if (ValidTool(acc, _Json, readerItem, wordInsertEditModel, ref _Para))
                        {
                            if (aProgress != null && aProgress.IsCancel)
                            {
                                break;
                            }
                            // The row's own id, as the family's other word edits update (the chunk's filter wrote this
                            // row's text into every row of the chunk).
                            HuiChuan.ComponentPhoneEditor.Update(_Para).Where(HuiChuan.ComponentPhoneEditor.ComponentID == (long)readerItem[HuiChuan.ComponentPhoneEditor.ComponentID]).ExecuteNonQuery(_Index);
                        }
                        if (aProgress != null && aProgress.IsCancel)
                        {
                            break;
                        }
                    }
                });
                return;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(ConstantString.Error, ex);
                return;
            }
        }

        private static bool ValidTool(long accountId, string aLocalStatus, DataReaderItem aItem, WordInsertEditModel model, ref ParameterArray _Para)
        {
            try
            {
                string _LocalStatus = null;
                // The stored status JSON is read once, then updated per changed column. It is
                // written back only if something changed.
                List<LocalStatusModel> listLocalStatus = MyJson.Deserialize<List<LocalStatusModel>>(aLocalStatus);
                bool _IsChange = false;
                for (int i = 0; i < model.Columns.Count; i++)
                {
                    Column column = model.Columns[i].Column;
                    string key = column.Name;
                    // The column name is compared case-insensitively, so only the column named
                    // accountid takes the HTTP-style insert helper.
                    if (key.ToLower() == "accountid")
                    {
                        // When IsSkipNull is set, empty cells are left alone instead of receiving
                        // the inserted word.
                        if (model.IsSkipNull && string.IsNullOrEmpty((string)aItem[key]))
                        {
                            continue;
                        }
                        WordEditResult result = WordEditHelper.WordEditInsertHttp((string)aItem[key], model.InsertString, model.Post);
                        // A failed insert skips only this column. Other columns on the row can
                        // still change.
                        if (!result.Result)
                        {
                            continue;
                        }
                        _Para.Add(column, result.NewValue);
                        // Each changed column gets its validation result merged into the status
                        // list under its own column name.
                        listLocalStatus = Valid.ValidCommon.GetLocalStatusModel(Valid.ComponentPhoneValid.ValidColumn(column, result.NewValue), listLocalStatus, key);
                        _IsChange = true;
                    }
                    else
                    {
                        if (model.IsSkipNull && string.IsNullOrEmpty((string)aItem[key]))
                        {
                            continue;
                        }
                        WordEditResult result = WordEditHelper.WordEditInsert((string)aItem[key], model.InsertString, model.Post);
                        if (!result.Result)
                        {
                            continue;
                        }
                        _Para.Add(column, result.NewValue);
                        listLocalStatus = Valid.ValidCommon.GetLocalStatusModel(Valid.ComponentPhoneValid.ValidColumn(column, result.NewValue), listLocalStatus, key);
                        _IsChange = true;
                    }
                }
                // With no change, nothing is added to the parameters, so the caller skips the
                // update.
                if (!_IsChange)
                {
                    return _IsChange;
                }
                _LocalStatus = MyJson.SerializeObject(listLocalStatus);
                // The serialized status is appended last, after every changed column, so a single
                // update writes both values and status.
                _Para.Add(HuiChuan.ComponentPhoneEditor.LocalStatus, _LocalStatus);
                return _IsChange;
            }
            catch (Exception ex)
            {

                // A parse or helper failure counts as "no change", so that row is silently left
                // unedited.
                AppLogger.Logger.Error(ConstantString.Error, ex);
                return false;
            }
        }

        private static List<SqlColumn> MergeColumns(List<SqlColumn> aColumns)
        {
            List<SqlColumn> columns = new List<SqlColumn>();
            // The base columns are always selected first so the editors have the id and status
            // fields whatever the caller chose.
            columns.AddRange(baseColumns);
            foreach (SqlColumn item in aColumns)
            {
                if (columns.Find(p => p == item) == null)
                {
                    columns.Add(item);
                }
            }
            // Distinct guards against duplicates the Find check above did not catch, keeping one
            // select entry per column.
            return columns.Distinct().ToList();
        }

        // From BComponentPhone.CopyMove.cs:
        /// <summary>
        /// Copies rows into the editing table under new ids with Add tags and list entries, then
        /// deletes the originals of the copied rows through Delete; a row whose insert failed keeps
        /// its original and is not counted. With no ids given, the batch runs without an id filter.
        /// </summary>
        public static int SyncAddDataToEditor(Progress aProgress, long acc, List<long> aIds = null)
        {
            if (aProgress != null && aProgress.IsCancel)
            {
                return 0;
            }
            int _SuccessCount = 0;
            // Chunks of AppConfig.TaskCount ids, as Delete runs them (BSelectAllTaskHelper, which no part holds).
            Parallel.ForEach(ListSplitHelper<long>.SplitByCount(aIds, AppConfig.TaskCount), (ids) =>
            {
                try
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    DBIndex _Index = DBKeyHelper.GetDBIndex(acc);
                    Command _SourceCmd_ = ComponentPhoneEditor.Select(baseColumns2.ToArray());
                    // An empty batch leaves the select without a filter, so every row in the table
                    // is read.
                    if (ids != null && ids.Count > 0)
                    {
                        _SourceCmd_.WhereBuilder = ComponentPhoneEditor.ComponentID == ids.ToArray();
                    }
                    var _SourceReader = _SourceCmd_.ExecuteDataReader(_Index);
                    List<long> _AddedIds = new List<long>();
                    foreach (var item in _SourceReader.Read())
                    {
                        if (aProgress != null && aProgress.IsCancel)
                        {
                            return;
                        }
                        long _EditID = AddMaterialID.GetAddID(acc, ELocalMateriayType.ComponentIdea);
                        if (ParameterBuilder.PhoneComponentQueries.InsertComponentOptional(_Index, item, _EditID, null, null) <= 0)
                        {
                            AppLogger.Logger.Error(String.Format("IdeaEditor表创建公司ID{0}修改失败", item[Prilarix.Data.V3.HuiChuan.ComponentPhoneEditor.ComponentID]));
                            // The row is skipped and keeps its original.
                            continue;
                        }
                        Interlocked.Increment(ref _SuccessCount);
                        _AddedIds.Add((long)item[ComponentPhoneEditor.ComponentID]);
                        if (BTag.InsertTag(_Index, _EditID, 0, 0, ETagType.Add, ELocalMateriayType.ComponentPhone, (string)item[ComponentPhoneEditor.LocalStatus]) <= 0)
                        {
                            AppLogger.Logger.Error(String.Format("IdeaEditor表创建公司ID{0}修改失败", item[Prilarix.Data.V3.HuiChuan.ComponentPhoneEditor.ComponentID]));
                        }
                        if (BComponentList.Insert(_Index, _EditID, 103006) <= 0)
                        {
                            AppLogger.Logger.Error(String.Format("前缀匹配列图生文新增{0}失败", item[Prilarix.Data.V3.HuiChuan.ComponentPhoneEditor.ComponentID]));
                        }
                    }
                    // The originals are deleted only after all copies of the batch are inserted,
                    // and only those of the rows re-added; passing null progress keeps Delete from
                    // advancing this progress a second time.
                    if (_AddedIds.Count > 0)
                    {
                        Delete(acc, _AddedIds, null);
                    }
                    if (aProgress != null)
                    {
                        lock (tagKeyName)
                        {
                            int _value = MyConvert.ToInt(aProgress.Value, 0);
                            // Progress grows by the batch size, not by the number of rows read.
                            _value = _value + ids.Count;
                            aProgress.SetValue(_value);
                        }
                    }
                }
                catch (Exception ex)
                {
                    AppLogger.Logger.Error($"IdeaEditor表创建失败；Eidtor数据转移到可编辑表：IdeaEditor表创建失败", ex);
                }
            });
            return _SuccessCount;
        }
    }
}
