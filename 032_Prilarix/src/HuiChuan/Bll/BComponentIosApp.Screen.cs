using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using ComponentData;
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
using QuaveNor.Feed.Lanmenia.Model;
using BComponentList = Prilarix.LanmeNia.Bll.BComponentList;

namespace Prilarix.HuiChuan.Bll
{
    using static Prilarix.Data.V3.HuiChuan;
    using ValidResult = Prilarix.HuiChuan.Common.ValidResult;
    // ECategoryType (CrudNoTag's component-list category): the local material type, whose ComponentIosApp (105052) AddNew records.
    using ECategoryType = Prilarix.HuiChuan.Model.ELocalMateriayType;

    // The entry points the 033 iOS-app component screen calls that its .AppWorkers workers and the .EditWorkers value worker do
    // (nothing created them; BComponentIosApp.cs/.EditorData/.AppBind hold another version's API and stay out), in the form of
    // BComponentShortChain.Screen; and what those workers call, moved word for word: ColumnValueUpdateTask and
    // AppInfoState's fields from .EditWorkers, BuildSelectCommand from .EditorData, the editor-tag test and parameter builders from .AppBind,
    // Delete from .cs, CrudNoTag from .CopyMove.
    public partial class BComponentIosApp
    {
        /// <summary>Discards the rows' local edits: added rows deleted, changed rows restored from the synced copy (.AppWorkers DeleteContext per chunk).</summary>
        public static int Restore(long acc, List<long> list, Progress aProgress)
        {
            DeleteContext _Worker = new DeleteContext { aProgress = aProgress, _Index = DBKeyHelper.GetDBIndex(acc) };
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                { return 0; }
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(list, AppConfig.TaskCount), _Worker.DeleteComponents);
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("还原", ex);
            }
            return _Worker._SuccessCount;
        }

        /// <summary>Re-adds the rows under new ids and deletes the originals (.CopyMove CrudNoTag).</summary>
        public static int DeleteReAdd(long acc, List<long> list, Progress aProgress = null)
        {
            int _Count = CrudNoTag(acc, list, aProgress);
            if (aProgress != null && aProgress.IsCancel)
            { return 0; }
            // As .cs's DeleteReAdd (out) ends.
            AddMaterialID.SetUUID(acc);
            return _Count;
        }

        /// <summary>Sets one column to a value (.EditWorkers ColumnValueUpdateTask per chunk).</summary>
        public static int UpdataEditor(long accId, List<long> aId, Column aColumn, object aValue, Progress aProgress)
        {
            ColumnValueUpdateTask _Worker = new ColumnValueUpdateTask { aProgress = aProgress, aColumn = aColumn, aValue = aValue, _Index = DBKeyHelper.GetDBIndex(accId), _Valid = ComponentIosAppValid.ValidColumn(aColumn, aValue) };
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                { return 0; }
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(aId, AppConfig.TaskCount), _Worker.ApplyValueUpdates);
                if (aProgress != null && aProgress.IsCancel)
                { return 0; }
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("UpdataEditor", ex);
            }
            return _Worker._SuccessCount;
        }

        /// <summary>Sets the binding of the rows (.AppWorkers BindTypeContext per chunk).</summary>
        public static int UpdateBindType(long accId, List<long> aId, EComponentBindLevel aBindLevel, string aBindIDs, Progress aProgress)
        {
            BindTypeContext _Worker = new BindTypeContext { aProgress = aProgress, aBindLevel = aBindLevel, aBindIDs = aBindIDs, _Index = DBKeyHelper.GetDBIndex(accId) };
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                { return 0; }
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(aId, AppConfig.TaskCount), _Worker.ClearBindings);
                if (aProgress != null && aProgress.IsCancel)
                { return 0; }
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("UpdateBindType", ex);
            }
            return _Worker._SuccessCount;
        }

        /// <summary>Writes the chosen app to the rows (.AppWorkers AppInfoState per chunk).</summary>
        public static int AppChanged(long accId, List<long> aId, AndroidAndIOSAppModel AppInfo, Progress aProgress)
        {
            AppInfoState _Worker = new AppInfoState { aProgress = aProgress, AppInfo = AppInfo, _Index = DBKeyHelper.GetDBIndex(accId) };
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                { return 0; }
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(aId, AppConfig.TaskCount), _Worker.UpdateAppRelations);
                if (aProgress != null && aProgress.IsCancel)
                { return 0; }
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("AppChanged", ex);
            }
            return _Worker._SuccessCount;
        }

        // Moved word for word from BComponentIosApp.cs (out).

        /// <summary>
        /// 创意批量删除接口
        /// </summary>
        /// <param name="acc">账户ID</param>
        /// <param name="list">需要删除的ID序列</param>
        /// <param name="aProgress">进度条</param>
        /// <returns>返回删除的记录数</returns>
        public static int Delete(long acc, List<long> list, Progress aProgress = null)
        {
            // Soft delete: rows are kept and their Status is set to Deleted. The return value is
            // the number of rows updated.
            int _Count = 0;
            try
            {
                // A cancel before start updates nothing.
                if (aProgress != null && aProgress.IsCancel)
                {
                    return 0;
                }
                var _Index = DBKeyHelper.GetDBIndex(acc);
                var List = ListSplitHelper<long>.SplitByCount(list, AppConfig.TaskCount);
                string strLock = "组件：IoSApp：Delete";
                //并发处理
                Parallel.ForEach(List, (items) =>
                {
                    if (items == null || items.Count == 0)
                    {
                        return;
                    }
                    //素材状态，删除
                    ParameterArray _ParameterArray = new ParameterArray();
                    _ParameterArray.Add(ComponentIosAppEditor.Status, ((int)EMateriayStatus.Deleted));
                    //更新SQL语句
                    Prilarix.Data.V3.Command cmdUpdate = ComponentIosAppEditor.Update(_ParameterArray.ToArray());
                    cmdUpdate.WhereBuilder = Prilarix.Data.V3.HuiChuan.ComponentIosAppEditor.ComponentID == items.ToArray();
                    //执行SQL语句
                    lock (strLock)
                    {
                        var iRes = cmdUpdate.ExecuteNonQuery(_Index);
                        _Count += iRes;
                    }
                });

                // If a cancel arrives during the run, 0 is returned even though the updates
                // already made are kept.
                if (aProgress != null && aProgress.IsCancel)
                {
                    return 0;
                }
                return _Count;
            }
            catch (Exception error)
            {
                // Errors are logged, and the count reached so far is returned.
                AppLogger.Logger.Error("素材删除接口出错", error);
                return _Count;
            }
        }

        // Moved word for word from BComponentIosApp.CopyMove.cs (out).
        /// <summary>
        /// Re-adds each selected component under a new id with an Add tag and a list entry, then
        /// deletes the originals of the re-added rows through Delete; a row whose insert failed
        /// keeps its original and is not counted.
        /// </summary>
        public static int CrudNoTag(long acc, List<long> ids, Prilarix.Common.Progress aProgress)
        {
            int _SuccessCount = 0;
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return _SuccessCount;
                }
                DBIndex _Index = DBKeyHelper.GetDBIndex(acc);
                Command vSelectCommand = Prilarix.Data.V3.HuiChuan.ComponentIosAppEditor.Select(SelectColumns.ToArray());
                // With null or empty ids no filter is set and every row in the account is
                // re-added, but ids.Count below then throws, and the exception is caught and
                // logged.
                if (ids != null && ids.Count > 0)
                {
                    vSelectCommand.WhereBuilder = (Prilarix.Data.V3.HuiChuan.ComponentIosAppEditor.ComponentID == ids.ToArray());
                }

                List<long> vAddedIds = new List<long>();
                foreach (var row in vSelectCommand.ExecuteDataReader(_Index).Read())
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return _SuccessCount;
                    }
                    long vId = AddMaterialID.GetAddID(acc, ELocalMateriayType.ComponentIdea);
                    if (ComponentQueries.InsertComponentFromReader(_Index, row, vId, null) <= 0)
                    {
                        Diagnostics.AppLogger.Logger.Error(string.Format("--UpdateComponentIosAppAndTag:error:{0}--", row[Prilarix.Data.V3.HuiChuan.ComponentIosAppEditor.ComponentID]));
                        // The row is skipped and keeps its original.
                        continue;
                    }
                    Interlocked.Increment(ref _SuccessCount);
                    vAddedIds.Add((long)row[Prilarix.Data.V3.HuiChuan.ComponentIosAppEditor.ComponentID]);
                    if (BTag.InsertTag(_Index, vId, 0, 0, ETagType.Add, ELocalMateriayType.ComponentIosApp, (string)row[Prilarix.Data.V3.HuiChuan.ComponentIosAppEditor.LocalStatus], StringResources.StringLookup.GetMessage(25322)) <= 0)
                    {
                        Diagnostics.AppLogger.Logger.Error(string.Format("--InsertTag:error:{0}--", row[Prilarix.Data.V3.HuiChuan.ComponentIosAppEditor.ComponentID]));
                    }
                    if (BComponentList.Insert(_Index, vId, (int)ECategoryType.ComponentIosApp) <= 0)
                    {
                        Diagnostics.AppLogger.Logger.Error(string.Format("--BComponentList.Insert:error:{0}--", row[Prilarix.Data.V3.HuiChuan.ComponentIosAppEditor.ComponentID]));
                    }
                }

                // The originals are removed only after all copies are inserted, and only those of
                // the rows re-added; passing null progress keeps Delete from advancing the bar a
                // second time.
                if (vAddedIds.Count > 0)
                {
                    Delete(acc, vAddedIds, null);
                }
                if (aProgress != null)
                {
                    lock (DefaultLocalStatus)
                    {
                        var vValue = Prilarix.Common.MyConvert.ToInt(aProgress.Value, 0);
                        // Progress moves by the whole id count at once, not once per row.
                        vValue += ids.Count;
                        aProgress.SetValue(vValue);
                    }
                }
            }
            catch (Exception ex)
            {
                Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(184342), ex);
            }
            return _SuccessCount;
        }

        // Moved word for word from BComponentIosApp.EditorData.cs (out).
        /// <summary>
        /// ComponentID, LocalStatus and EditorTag are always added to the requested columns; a null
        /// or empty ID list adds no filter, so every row is selected.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static Command BuildSelectCommand(List<long> a, params Data.V3.Column[] aColumn)
        {
            List<SqlColumn> l = new List<SqlColumn>();
            foreach (Column col in aColumn)
            {
                l.Add(col);
            }

            l.Add(Data.V3.HuiChuan.ComponentIosAppEditor.ComponentID);
            l.Add(Data.V3.HuiChuan.ComponentIosAppEditor.LocalStatus);
            l.Add(Data.V3.HuiChuan.ComponentIosAppEditor.EditorTag);

            var cmd = Data.V3.HuiChuan.ComponentIosAppEditor.Select(l.ToArray());
            if (a != null && a.Count > 0)
            {
                cmd.WhereBuilder = Data.V3.HuiChuan.ComponentIosAppEditor.ComponentID == a.ToArray();
            }

            return cmd;
        }

        // Moved word for word from BComponentIosApp.AppBind.cs (out).
        private static bool HasZeroEditorTag(DBIndex aIndex, DataReaderItem aItem)
        {
            if ((int)aItem[ComponentIosAppEditor.EditorTag] == 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Keeps at most one error entry per column. A non-null result replaces that column's
        /// entry, and a null result clears it. Returns "" when no entries remain, otherwise the
        /// list as JSON.
        /// </summary>
        private static string UpdateLocalStatus(ValidResult aResult, List<LocalStatusModel> aStatusList, string aColumnName)
        {
            string _ValidColumn = aColumnName;
            if (aResult != null)
            {
                // A list created here is local, so a caller that passed null still holds null and
                // only receives the JSON string.
                if (aStatusList == null) aStatusList = new List<LocalStatusModel>();
                else aStatusList.RemoveAll(x => x.ColumnName == _ValidColumn);
                aStatusList.Add(new LocalStatusModel() { ColumnName = _ValidColumn, ErrorCode = aResult.ErrorCode });
            }
            else if (aStatusList != null)
            {
                aStatusList.RemoveAll(x => x.ColumnName == _ValidColumn);
            }
            if (aStatusList == null || aStatusList.Count == 0) return "";
            return MyJson.SerializeObject(aStatusList, "");
        }

        private static Parameters BuildUpdateParameters(Column aColumn, object aValue, int aState, string aLocalStatus = null)
        {
            ParameterArray _ParameterArray = new ParameterArray();
            BTag.GetParameter(aColumn, aValue, ref _ParameterArray, true);
            // Writing MaterialLibRelations also resets Appid to 0 in the same update.
            if (aColumn.Name == Prilarix.Data.V3.HuiChuan.ComponentIosAppEditor.MaterialLibRelations.Name)
            {
                _ParameterArray.Add(Prilarix.Data.V3.HuiChuan.ComponentIosAppEditor.Appid, 0, false);
            }

            // Only state 0 sets EditorTag to 2; any other state leaves the tag unchanged.
            if (aState == 0)
            {
                _ParameterArray.Add(ComponentIosAppEditor.EditorTag, 2, false);
            }
            // LocalStatus is always written here, even when null, which overwrites any stored
            // status. AddEditorParameters, by contrast, skips it when null.
            _ParameterArray.Add(ComponentIosAppEditor.LocalStatus, aLocalStatus, false);
            return _ParameterArray;
        }

        private static Parameters AddEditorParameters(ParameterArray aParameters, int aState, string aLocalStatus = null, string aMaterialLibRelations = null)
        {
            // Same EditorTag rule as BuildUpdateParameters: set to 2 only when the state is 0.
            if (aState == 0) aParameters.Add(ComponentIosAppEditor.EditorTag, 2, false);
            // Null means leave the column untouched; an empty string is still written.
            if (aMaterialLibRelations != null) aParameters.Add(Prilarix.Data.V3.HuiChuan.ComponentIosAppEditor.MaterialLibRelations, aMaterialLibRelations, false);
            if (aLocalStatus != null) aParameters.Add(ComponentIosAppEditor.LocalStatus, aLocalStatus, false);
            return aParameters;
        }

        // Moved word for word from BComponentIosApp.EditWorkers.cs (out).
        private sealed class ColumnValueUpdateTask
        {
            public Progress aProgress;
            public Column aColumn;
            public object aValue;
            public DBIndex _Index;
            public int _SuccessCount;
            public ValidResult _Valid;

            /// <summary>
            /// Applies one column value to a batch of components, skipping rows that already hold
            /// it. Safe to run on several batches at once: the success count and progress value are
            /// changed only through Interlocked or under LocalStatusKey.
            /// </summary>
            internal void ApplyValueUpdates(List<long> ids)
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }

                DataReader aReader = BuildSelectCommand(ids, new Column[] { aColumn }).ExecuteDataReader(_Index);

                Command cm = ComponentIosAppEditor.Update();

                foreach (DataReaderItem item in aReader.Read())
                {

                    if (aProgress != null)
                    {
                        if (aProgress.IsCancel)
                        {
                            return;
                        }
                        // Progress here advances by one per row read, before the row is examined,
                        // so rows that are skipped or already match still count toward the total.
                        lock (LocalStatusKey)
                        {
                            int count = aProgress.Value.ToInt();

                            // count is a local copy, so the increment itself protects nothing; the
                            // lock is what keeps the read, add and SetValue of the shared progress
                            // value from interleaving across batches.
                            System.Threading.Interlocked.Increment(ref count);

                            aProgress.SetValue(count);
                        }
                    }

                    object _Value = item[aColumn];

                    // The compare-and-skip runs only when both the stored and the new value are
                    // non-null; if either is null the row is always written.
                    if (_Value != null && aValue != null)
                    {
                        // For the materials column the stored JSON must contain a screenshot entry
                        // before the equality check applies. A null array or one with no
                        // ScreenShot item skips the row entirely: it is neither written nor
                        // counted as a success.
                        if (aColumn.Name.ToLower() == "materials")
                        {
                            MaterialLibRelationVo[] _Array = MyJson.Deserialize<MaterialLibRelationVo[]>(_Value);

                            if (_Array == null)
                            {
                                continue;
                            }

                            if (_Array.Find(a => a.usageType == EUsageType.ScreenShot) == null)
                            {
                                continue;
                            }
                        }

                        // A row that already holds the requested value counts as a success without
                        // being written, so _SuccessCount measures rows that end in the wanted
                        // state, not rows updated.
                        if (BTag.CheckValue(aColumn, _Value, aValue))
                        {
                            System.Threading.Interlocked.Increment(ref _SuccessCount);
                            continue;
                        }
                    }

                    // The local status is recomputed for the changed column against _Valid, and
                    // that same string is both stored on the row and recorded as the tag value.
                    List<LocalStatusModel> localStatuses = MyJson.Deserialize<List<LocalStatusModel>>(item[ComponentIosAppEditor.LocalStatus]);

                    string localStatus = UpdateLocalStatus(_Valid, localStatuses, aColumn.Name);

                    // cm is reused for every row; Parameters and WhereBuilder are both replaced
                    // each time, so neither may be left over from the previous row.
                    cm.Parameters = new Parameters[]
                    {
                           BuildUpdateParameters(aColumn, aValue, item[ComponentIosAppEditor.EditorTag], localStatus)
                    };

                    cm.WhereBuilder = ComponentIosAppEditor.ComponentID == item[ComponentIosAppEditor.ComponentID];

                    // Success is counted only when the update touched at least one row, but the
                    // tag is written below whether or not it did.
                    if (cm.ExecuteNonQuery(_Index) > 0)
                    {
                        System.Threading.Interlocked.Increment(ref _SuccessCount);
                    }

                    // A component whose editor tag is still zero gets a new Update tag; one
                    // already marked gets its existing tag updated with the new local status.
                    if (HasZeroEditorTag(_Index, item))
                    {
                        BTag.InsertTag(_Index, item[ComponentIosAppEditor.ComponentID], 0, 0, ETagType.Update, ELocalMateriayType.ComponentIosApp, localStatus, null);
                    }
                    else
                    {
                        BTag.UpdateTag(_Index, item[ComponentIosAppEditor.ComponentID], ELocalMateriayType.ComponentIosApp, item[ComponentIosAppEditor.EditorTag], localStatus, 0);
                    }
                }
            }
        }

        private sealed partial class AppInfoState
        {
            public Progress aProgress;
            public AndroidAndIOSAppModel AppInfo;
            public DBIndex _Index;
            public int _SuccessCount;
        }

    }

    // The screen's copy, paste and word edits: Copy moved word for word from .cs (its cell text written below, .cs's
    // switches on constants no part holds), Paste written on the built table in CrudNoTag's form (its cross-account
    // values as .CopyMove's CopyComponentIdea sets them), the word edits each starting the .EditWorkers worker per chunk, with the row
    // edits those workers call moved word for word from .cs (ApplyWordEditValues, ApplyWordDeleteValues) and .EditorData
    // (ApplyWordReplace, ApplyWordInsert, ApplyUrlEdit, DistinceSqlColumnList, InsertComponentParameters).
    public partial class BComponentIosApp
    {
        private sealed partial class CommonEditTask
        {
            public long ContextId;
            public List<SqlColumn> _Columns;
            public WordCommonEditModel wordCommonEditModel;
        }

        /// <summary>Pastes copied rows into the target account, or moves cut ones there (the source rows then deleted).</summary>
        public static void Paste(long aTargetAccount, CopyCutPasteType editType, Dictionary<long, List<long>> indexs, Progress progress)
        {
            try
            {
                if (editType != CopyCutPasteType.Copy && editType != CopyCutPasteType.Cut)
                { return; }
                DBIndex _TargetIndex = DBKeyHelper.GetDBIndex(aTargetAccount);
                foreach (long _SourceAccount in indexs.Keys)
                {
                    DBIndex _SourceIndex = DBKeyHelper.GetDBIndex(_SourceAccount);
                    foreach (List<long> ids in ListSplitHelper<long>.SplitByCount(indexs[_SourceAccount], AppConfig.TaskCount))
                    {
                        if (progress != null && progress.IsCancel)
                        { return; }
                        List<long> copiedIds = new List<long>();
                        int _Count = PasteComponents(_SourceAccount, _SourceIndex, aTargetAccount, _TargetIndex, ids, copiedIds);
                        // A cut deletes only the sources whose copy was written.
                        if (editType == CopyCutPasteType.Cut && copiedIds.Count > 0)
                        {
                            Delete(_SourceAccount, copiedIds, null);
                        }
                        if (progress != null)
                        {
                            lock (ProgressLock)
                            {
                                progress.SetValue(MyConvert.ToInt(progress.Value, 0) + _Count);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("Huichuan-组件-IosApp-素材复制", ex);
            }
        }

        /// <summary>Inserts each source row into the target store under a new id, with its list entry and Add tag.</summary>
        private static int PasteComponents(long aSourceAccount, DBIndex aSourceIndex, long aTargetAccount, DBIndex aTargetIndex, List<long> ids, List<long> copiedIds)
        {
            int _Count = 0;
            Command _SelectCommand = ComponentIosAppEditor.Select(SelectColumns.ToArray());
            _SelectCommand.WhereBuilder = ComponentIosAppEditor.ComponentID == ids.ToArray();
            foreach (DataReaderItem item in _SelectCommand.ExecuteDataReader(aSourceIndex).Read())
            {
                long _NewComponentID = AddMaterialID.GetAddID(aTargetAccount, ELocalMateriayType.ComponentIdea);
                // As .CopyMove's CopyComponentIdea: another account gets its own image path, level 1 and bindings.
                string vApppic = (string)item[ComponentIosAppEditor.Apppic];
                int vLevel = (int)item[ComponentIosAppEditor.ComponentLevel];
                string vBindings = (string)item[ComponentIosAppEditor.ComponentBindings];
                if (aTargetAccount != aSourceAccount)
                {
                    vApppic = BTag.ConvertImagePath(aTargetAccount, aSourceAccount, vApppic);
                    vLevel = 1;
                    vBindings = StringResources.StringLookup.GetMessage(8710) + aTargetAccount.ToString() + StringResources.StringLookup.GetMessage(8716);
                }
                Dictionary<SqlColumn, object> dic = new Dictionary<SqlColumn, object>();
                dic.Add(ComponentIosAppEditor.Apppic, vApppic);
                dic.Add(ComponentIosAppEditor.ComponentLevel, vLevel);
                dic.Add(ComponentIosAppEditor.ComponentBindings, vBindings);
                if (ComponentQueries.InsertComponentFromReader(aTargetIndex, item, _NewComponentID, dic) <= 0)
                {
                    AppLogger.Logger.Error(string.Format("--PasteComponentIosApp:error:{0}--", item[ComponentIosAppEditor.ComponentID]));
                    continue;
                }
                BComponentList.Insert(aTargetIndex, _NewComponentID, (int)ECategoryType.ComponentIosApp);
                BTag.InsertTag(aTargetIndex, _NewComponentID, 0, 0, ETagType.Add, ELocalMateriayType.ComponentIosApp, (string)item[ComponentIosAppEditor.LocalStatus], null);
                _Count++;
                copiedIds.Add((long)item[ComponentIosAppEditor.ComponentID]);
            }
            return _Count;
        }

        /// <summary>Writes the common text into the chosen columns (.EditWorkers CommonEditTask per chunk).</summary>
        public static void WordEditCommon(Progress aProgress, long acc, List<long> Ids, object aEditMode)
        {
            try
            {
                var wordCommonEditModel = aEditMode as WordCommonEditModel;
                if (aProgress != null && aProgress.IsCancel)
                { return; }
                CommonEditTask _Worker = new CommonEditTask { aProgress = aProgress, ContextId = acc, _Index = DBKeyHelper.GetDBIndex(acc), _Columns = WordEditColumns(wordCommonEditModel.Columns), wordCommonEditModel = wordCommonEditModel };
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount), new ParallelOptions { MaxDegreeOfParallelism = 4 }, _Worker.ApplyCommonEdits);
            }
            catch (Exception error)
            {
                AppLogger.Logger.Error("组件-IOSApp-素材批量编辑-常用处理", error);
            }
        }

        /// <summary>Empties the chosen columns (.EditWorkers DeleteEditTask per chunk).</summary>
        public static void WordEditDelete(Progress aProgress, long acc, List<long> Ids, object aEditMode)
        {
            try
            {
                var wordDeleteEditModel = aEditMode as WordDeleteEditModel;
                if (aProgress != null && aProgress.IsCancel)
                { return; }
                DeleteEditTask _Worker = new DeleteEditTask { aProgress = aProgress, Ids = Ids, _Index = DBKeyHelper.GetDBIndex(acc), _Columns = WordEditColumns(wordDeleteEditModel.Columns), wordDeleteEditModel = wordDeleteEditModel };
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount), new ParallelOptions { MaxDegreeOfParallelism = 4 }, _Worker.ApplyDeleteEdits);
            }
            catch (Exception error)
            {
                AppLogger.Logger.Error("Huichuan-单元组-组素材-批量编辑删除-判断组件", error);
            }
        }

        /// <summary>Finds and replaces in the chosen columns (.EditWorkers ReplaceEditTask per chunk).</summary>
        public static void WordEditReplace(Progress aProgress, long acc, List<long> Ids, object aEditMode)
        {
            try
            {
                var wordReplaceEditModel = aEditMode as WordReplaceEditModel;
                if (aProgress != null && aProgress.IsCancel)
                { return; }
                ReplaceEditTask _Worker = new ReplaceEditTask { aProgress = aProgress, ContextId = acc, Ids = Ids, _Index = DBKeyHelper.GetDBIndex(acc), _Columns = WordEditColumns(wordReplaceEditModel.Columns), wordReplaceEditModel = wordReplaceEditModel, _Regex = WordEditHelper.GetWordEditRegex(wordReplaceEditModel.FindString, wordReplaceEditModel.ROpt) };
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount), new ParallelOptions { MaxDegreeOfParallelism = 4 }, _Worker.ApplyReplaceEdits);
            }
            catch (Exception error)
            {
                AppLogger.Logger.Error("组件-IOSApp-素材批量编辑-查找替换-判断", error);
            }
        }

        /// <summary>Inserts text into the chosen columns (.EditWorkers InsertEditTask per chunk).</summary>
        public static void WordEditInsert(Progress aProgress, long acc, List<long> Ids, object aEditMode)
        {
            try
            {
                var model = aEditMode as WordInsertEditModel;
                if (aProgress != null && aProgress.IsCancel)
                { return; }
                InsertEditTask _Worker = new InsertEditTask { aProgress = aProgress, ContextId = acc, Ids = Ids, _Index = DBKeyHelper.GetDBIndex(acc), _Columns = WordEditColumns(model.Columns), wordInsertEditModel = model };
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount), new ParallelOptions { MaxDegreeOfParallelism = 4 }, _Worker.ApplyInsertEdits);
            }
            catch (Exception error)
            {
                AppLogger.Logger.Error("BComponentIosApp", error);
            }
        }

        // The columns the .EditWorkers workers read: .EditorData's DistinceSqlColumnList and the Repeat their tag update reads.
        private static List<SqlColumn> WordEditColumns(List<SqlColumn> aColumns)
        {
            List<SqlColumn> _Columns = DistinceSqlColumnList(aColumns);
            _Columns.Add(ComponentIosAppEditor.Repeat);
            return _Columns;
        }

        // The tag text of an edited row (.EditorData's GetParameterValue: a pending AppSchemeUniversal value, else the row's local
        // status; its ReplaceAdd marker test is on constants no part holds).
        private static string GetParameterValue(string s, ParameterArray p)
        {
            Prilarix.Data.V3.Parameter param = p.ToArray().Find(e => e.Column.Name == ComponentIosAppEditor.AppSchemeUniversal.Name);
            return param != null ? param.Values[0].ToString() : s;
        }

        // The cell text of one copied column (.cs's FormatCellValue switches on constants no part holds): the pause
        // column as the sibling families show it, the rest as stored.
        private static string FormatCellValue(SqlColumn column, DataReaderItem item)
        {
            if (column.Name.ToLower() == "pause")
            {
                return CommonTypeManager.GetPauseDesc(item[column.Name]);
            }
            return item[column.Name].ToString();
        }

        // Moved word for word from BComponentIosApp.cs (out).
        /// <summary>
        /// 编辑复制--获取
        /// </summary>
        /// <param name="acc"></param>
        /// <param name="list"></param>
        /// <param name="aProgress"></param>
        /// <returns></returns>
        public static StringBuilder Copy(long acc, List<long> list, Progress aProgress)
        {
            // Builds tab-separated text for the clipboard, one line per material. Each line starts
            // with a line break, so the text begins with an empty line. The account name is the
            // first cell, and every cell, including the last, is followed by a tab.
            StringBuilder strbCopy = new StringBuilder();
            try
            {
                // A cancel before start returns an empty builder.
                if (aProgress != null && aProgress.IsCancel)
                {
                    return strbCopy;
                }
                DBIndex _Index = DBKeyHelper.GetDBIndex(acc);
                Prilarix.Data.V3.Command cmdSelect = ComponentIosAppEditor.Select(mCopyColumn.ToArray());
                cmdSelect.WhereBuilder = Prilarix.Data.V3.HuiChuan.ComponentIosAppEditor.ComponentID == list.ToArray();
                DataReader dataReader = cmdSelect.ExecuteDataReader(_Index);
                // If the account is not in AccountList, the name is null and the first cell is
                // empty.
                string aAccName = AppConfig.AccountList.Find(account => account.AId == acc)?.AName;
                int lNum = 0;
                foreach (DataReaderItem item in dataReader.Read())
                {
                    // Progress is advanced in steps of AppConfig.LargeTaskCount rows. For example,
                    // with a step of 100 and 250 rows, the bar advances twice by 100, and the last
                    // 50 rows are never added.
                    if (aProgress != null)
                    {
                        if (aProgress.IsCancel)
                        {
                            // A cancel in the middle returns the lines built so far.
                            return strbCopy;
                        }
                        Interlocked.Increment(ref lNum);
                        if (lNum >= AppConfig.LargeTaskCount)
                        {
                            lock (ProgressLock)
                            {
                                var value = MyConvert.ToInt(aProgress.Value, 0);
                                value += lNum;
                                aProgress.SetValue(value);
                                lNum = 0;
                            }
                        }
                    }
                    strbCopy.AppendLine();
                    strbCopy.Append(aAccName);
                    strbCopy.Append("\t");
                    // Cells follow the order of mCopyColumn, so the paste side has to read them in
                    // the same order.
                    foreach (var column in mCopyColumn)
                    {
                        strbCopy.Append(FormatCellValue(column, item));
                        strbCopy.Append("\t");
                    }
                }
                return strbCopy;
            }
            catch (Exception error)
            {
                // Errors are logged, and the partial text is still returned.
                AppLogger.Logger.Error("复制异常", error);
                return strbCopy;
            }
        }

        /// <summary>
        /// Fills _ParameterArray with the new column values and the recalculated local status. It
        /// returns true if any column changed and false if none did or if an error occurred.
        /// </summary>
        private static bool ApplyWordEditValues(long acc, string aLocalStatus, DataReaderItem _item, WordCommonEditModel wordCommonEditModel, ref ParameterArray _ParameterArray)
        {
            bool result = true;
            try
            {
                string _LocalStatus = null;
                List<LocalStatusModel> _LocalStatuslList = MyJson.Deserialize<List<LocalStatusModel>>(aLocalStatus);
                bool boolResult = false;
                for (int columnsIndex = 0; columnsIndex < wordCommonEditModel.Columns.Count; columnsIndex++)
                {
                    var _Column = wordCommonEditModel.Columns[columnsIndex].Column;
                    string columnName = _Column.Name;

                    // URL columns go through the HTTP-aware edit and store its NewValue. All other
                    // columns store the whole CommonString when the edit reports success.
                    switch (columnName.ToLower())
                    {
                        case "landing_page_url":
                        case "acceleratorurl":
                        case "deeplinkushanghaidurl":
                            // With IsSkipNull set, columns that are null or empty keep their
                            // value.
                            if (wordCommonEditModel.IsSkipNull && string.IsNullOrEmpty((string)_item[columnName]))
                            {
                                break;
                            }
                            var _WordEditResult = WordEditHelper.WordEditCommonHttp((string)_item[columnName], wordCommonEditModel.CommonString);
                            var newStr = _WordEditResult.NewValue;
                            if (_WordEditResult.Result == true)
                            {
                                _ParameterArray.Add(_Column, newStr, false);
                                // Each changed column is validated again, and its entry in the
                                // local status list is replaced, so the status matches the new
                                // value.
                                _LocalStatuslList = ValidCommon.GetLocalStatusModel(ComponentIosAppValid.ValidColumn(_Column, newStr), _LocalStatuslList, columnName);
                                boolResult = boolResult || result;
                            }
                            break;
                        default:
                            if (wordCommonEditModel.IsSkipNull && string.IsNullOrEmpty((string)_item[columnName]))
                            {
                                break;
                            }
                            if (WordEditHelper.WordEditCommon((string)_item[columnName], wordCommonEditModel.CommonString).Result == true)
                            {
                                _ParameterArray.Add(_Column, wordCommonEditModel.CommonString, false);
                                _LocalStatuslList = ValidCommon.GetLocalStatusModel(ComponentIosAppValid.ValidColumn(_Column, wordCommonEditModel.CommonString), _LocalStatuslList, columnName);
                                boolResult = boolResult || result;
                            }
                            break;
                    }
                }

                // If no column changed, no local status is written and the row is skipped.
                if (!boolResult)
                {
                    return boolResult;
                }
                _LocalStatus = MyJson.SerializeObject(_LocalStatuslList);
                _ParameterArray.Add(ComponentIosAppEditor.LocalStatus, _LocalStatus, false);
                return boolResult;
            }
            catch (Exception e)
            {
                AppLogger.Logger.Error("组件-IOSApp-素材批量编辑-常用处理", e);
                return false;
            }
        }

        /// <summary>
        /// Sets each non-empty chosen column to "" and validates it again, because an empty value
        /// can change the row's local status.
        /// </summary>
        private static bool ApplyWordDeleteValues(string aLocalStatus, DataReaderItem _item, WordDeleteEditModel wordDeleteEditModel, ref ParameterArray _ParameterArray)
        {
            bool result = true;
            try
            {
                string _LocalStatus = null;
                List<LocalStatusModel> _LocalStatuslList = MyJson.Deserialize<List<LocalStatusModel>>(aLocalStatus);
                bool boolResult = false;
                for (int columnsIndex = 0; columnsIndex < wordDeleteEditModel.Columns.Count; columnsIndex++)
                {
                    var _Column = wordDeleteEditModel.Columns[columnsIndex].Column;
                    string columnName = _Column.Name;

                    // Columns that are already null or empty are left alone and are not validated
                    // again.
                    if (string.IsNullOrEmpty((string)_item[columnName]))
                    {
                        continue;
                    }
                    _ParameterArray.Add(_Column, "", false);
                    _LocalStatuslList = ValidCommon.GetLocalStatusModel(ComponentIosAppValid.ValidColumn(_Column, ""), _LocalStatuslList, columnName);
                    boolResult = boolResult || result;
                }

                if (!boolResult)
                {
                    return boolResult;
                }
                _LocalStatus = MyJson.SerializeObject(_LocalStatuslList);
                _ParameterArray.Add(ComponentIosAppEditor.LocalStatus, _LocalStatus, false);
                return boolResult;
            }
            catch (Exception e)
            {
                AppLogger.Logger.Error("Huichuan-单元组-组素材-批量编辑删除-判断组件", e);
                return false;
            }
        }

        // Moved word for word from BComponentIosApp.EditorData.cs (out).
        /// <summary>
        /// Returns true only when at least one selected column was actually replaced; the new
        /// values and the refreshed LocalStatus JSON are added to the caller's update array.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool ApplyWordReplace(long accId, string json, DataReaderItem item, WordReplaceEditModel model, Regex reg, ref ParameterArray update)
        {
            bool IsContinue = true;
            try
            {
                string updateStr = null;
                // LocalStatus holds per-column validation states as JSON; each changed column's
                // fresh result is merged into this list under the column name.
                List<LocalStatusModel> localStatusModels = json.Deserialize<List<LocalStatusModel>>();
                bool _result = false;
                for (int index = 0; index < model.Columns.Count; index++)
                {
                    var column = model.Columns[index].Column;
                    var key = column.Name;
                    var res = WordEditHelper.WordEditReplace((string)item[key], model.ReplaceString, reg);
                    if (!res.Result)
                    {
                        // A column whose replace reports no result is left out of the update and
                        // keeps its previous validation state.
                        continue;
                    }
                    update.Add(column, res.NewValue);
                    localStatusModels = ValidCommon.GetLocalStatusModel(ComponentIosAppValid.ValidColumn(column, res.NewValue), localStatusModels, key);
                    _result |= IsContinue;
                }
                // When no column changed, LocalStatus is not added either, so the caller skips the
                // row with no write and no log.
                if (!_result)
                {
                    return _result;
                }
                updateStr = MyJson.SerializeObject(localStatusModels);
                update.Add(Data.V3.HuiChuan.ComponentIosAppEditor.LocalStatus, updateStr);
                return _result;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("BComponentIosApp", ex);
                return false;
            }
        }

        /// <summary>
        /// Same contract as ApplyWordReplace: true only when some column gained inserted text, and
        /// only then is LocalStatus added to the update.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool ApplyWordInsert(long accId, string json, DataReaderItem item, WordInsertEditModel model, ref ParameterArray update)
        {
            try
            {
                string updateStr = null;
                List<LocalStatusModel> localStatusModels = json.Deserialize<List<LocalStatusModel>>();
                bool _result = false;
                for (int index = 0; index < model.Columns.Count; index++)
                {
                    var column = model.Columns[index].Column;
                    var key = column.Name;
                    // The lowercased column name is compared with the AppStoreHttpUrl column name,
                    // and that column takes the HTTP-aware insert; every other column takes the
                    // plain insert.
                    if (key.ToLower() == Data.V3.HuiChuan.ComponentIosAppEditor.AppStoreHttpUrl.Name)
                    {
                        // With IsSkipNull set, an empty or null cell is left as it is; OR-ing
                        // false keeps whatever earlier columns already set.
                        if (model.IsSkipNull && string.IsNullOrEmpty((string)item[key]))
                        {
                            _result |= false;
                            continue;
                        }
                        // model.Post is passed on to the helper together with the insert string.
                        var res = WordEditHelper.WordEditInsertHttp((string)item[key], model.InsertString, model.Post);
                        if (!res.Result)
                        {
                            continue;
                        }
                        update.Add(column, res.NewValue);
                        localStatusModels = ValidCommon.GetLocalStatusModel(ComponentIosAppValid.ValidColumn(column, res.NewValue), localStatusModels, key);
                        _result |= true;
                    }
                    else
                    {
                        if (model.IsSkipNull && string.IsNullOrEmpty((string)item[key]))
                        {
                            _result |= false;
                            continue;
                        }
                        var res = WordEditHelper.WordEditInsert((string)item[key], model.InsertString, model.Post);
                        if (!res.Result)
                        {
                            continue;
                        }
                        update.Add(column, res.NewValue);
                        localStatusModels = ValidCommon.GetLocalStatusModel(ComponentIosAppValid.ValidColumn(column, res.NewValue), localStatusModels, key);
                        _result |= true;
                    }
                }
                if (!_result)
                {
                    return _result;
                }
                updateStr = MyJson.SerializeObject(localStatusModels);
                update.Add(Data.V3.HuiChuan.ComponentIosAppEditor.LocalStatus, updateStr);
                return _result;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("BComponentIosApp", ex);
                return false;
            }
        }

        /// <summary>
        /// Returns true only when some URL column ended up with a value different from its stored
        /// one; LocalStatus is then added to the update.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool ApplyUrlEdit(long accId, string json, DataReaderItem item, URLEditModel model, ref ParameterArray update)
        {
            bool IsContinue = true;
            try
            {
                bool _result = false;
                List<LocalStatusModel> localStatusModels = json.Deserialize<List<LocalStatusModel>>();
                string updateStr = null;

                foreach (SqlColumn aColumn in model.Columns)
                {
                    Column column = aColumn.Column;
                    string key = column.Name;
                    // The AppStoreHttpUrl column goes through URLEdit and every other column
                    // through URLEditHttp.
                    if (key.ToLower() == Data.V3.HuiChuan.ComponentIosAppEditor.AppStoreHttpUrl.Name)
                    {
                        if (model.IsSkipNull && string.IsNullOrEmpty((string)item[key]))
                        {
                            _result |= false;
                            continue;
                        }
                        URLEditResult res = URLEditHelper.URLEdit((string)item[key], model);
                        // An edit that succeeds but yields the stored value again is not counted,
                        // so unchanged rows are not rewritten or logged.
                        if (res.Result && !res.NewValue.Equals((string)item[key]))
                        {
                            _result |= IsContinue;
                            update.Add(column, res.NewValue);
                            localStatusModels = ValidCommon.GetLocalStatusModel(ComponentIosAppValid.ValidColumn(column, res.NewValue), localStatusModels, key);
                        }

                    }
                    else
                    {
                        if (model.IsSkipNull && string.IsNullOrEmpty((string)item[key]))
                        {
                            _result |= false;
                            continue;
                        }
                        URLEditResult res = URLEditHelper.URLEditHttp((string)item[key], model);
                        if (res.Result && !res.NewValue.Equals((string)item[key]))
                        {
                            _result |= IsContinue;
                            update.Add(column, res.NewValue);
                            localStatusModels = ValidCommon.GetLocalStatusModel(ComponentIosAppValid.ValidColumn(column, res.NewValue), localStatusModels, key);
                        }
                    }

                }
                if (!_result)
                {
                    return _result;
                }
                updateStr = MyJson.SerializeObject(localStatusModels);
                update.Add(Data.V3.HuiChuan.ComponentIosAppEditor.LocalStatus, updateStr);
                return _result;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("BComponentIosApp", ex);
                return false;
            }
        }

        /// <summary>
        /// Example: base columns {ID, ComponentID} with a request of {ComponentID, Title} give {ID,
        /// ComponentID, Title}; matching is by name.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static List<SqlColumn> DistinceSqlColumnList(List<SqlColumn> aColumnlst)
        {
            List<SqlColumn> columns = new List<SqlColumn>();
            columns.AddRange(BaseColumns);
            foreach (var item in aColumnlst)
            {
                if (columns.Find(e => e.Name == item.Name) == null)
                {
                    columns.Add(item);
                }
            }
            return columns.Distinct().ToList();
        }

        /// <summary>
        /// A new idea ID is taken and default parameters are built from the existing record ID; the
        /// caller's parameters win over defaults with the same column name.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void InsertComponentParameters(DBIndex aIndex, ParameterArray _Parameter, long ID, string aLogContent)
        {
            long idea = AddMaterialID.GetAddID(aIndex.ID, ELocalMateriayType.ComponentIdea);
            Parameter[] nativeParameter = ComponentData.ComponentQueries.BuildParametersFromRecord(aIndex, ID, idea);

            List<Parameter> _Lst = _Parameter.ToArray().ToList();
            //排重处理，当修改中存在已经设置的属性列时，则不再使用默认值
            _Lst.AddRange(nativeParameter.Where(e => _Lst.Find(x => x.Column.Name == e.Column.Name) == null));

            // The row is inserted first, then the tag entry, then the component list entry under
            // the new idea ID.
            Data.V3.HuiChuan.ComponentIosAppEditor.Insert(_Lst.ToArray()).ExecuteNonQuery(aIndex);
            BTag.InsertTag(aIndex, idea, 0, 0, ETagType.Add, ELocalMateriayType.ComponentIosApp, aLogContent);
            BComponentList.Insert(aIndex, idea, 105052);
        }
    }
}
