using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using ComponentData;
using Diagnostics;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Huichuan;
using Prilarix.ExControl;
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

    // The entry points the 033 iOS-app component screen calls that its .7 workers and the .6 value worker do
    // (nothing created them; BComponentIosApp.cs/.2/.3 hold another version's API and stay out), in the form of
    // BComponentShortChain.Screen; and what those workers call, moved word for word: ColumnValueUpdateTask and
    // AppInfoState's fields from .6, BuildSelectCommand from .2, the editor-tag test and parameter builders from .3,
    // Delete from .cs, CrudNoTag from .5.
    public partial class BComponentIosApp
    {
        /// <summary>Discards the rows' local edits: added rows deleted, changed rows restored from the synced copy (.7 DeleteContext per chunk).</summary>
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

        /// <summary>Re-adds the rows under new ids and deletes the originals (.5 CrudNoTag).</summary>
        public static int DeleteReAdd(long acc, List<long> list, Progress aProgress = null)
        {
            int _Count = CrudNoTag(acc, list, aProgress);
            if (aProgress != null && aProgress.IsCancel)
            { return 0; }
            // As .cs's DeleteReAdd (out) ends.
            AddMaterialID.SetUUID(acc);
            return _Count;
        }

        /// <summary>Sets one column to a value (.6 ColumnValueUpdateTask per chunk).</summary>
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

        /// <summary>Sets the binding of the rows (.7 BindTypeContext per chunk).</summary>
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

        /// <summary>Writes the chosen app to the rows (.7 AppInfoState per chunk).</summary>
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
                    _ParameterArray.Add(((ComponentTable)Prilarix.Data.V3.HuiChuan.ComponentIosAppEditor).Status, ((int)EMateriayStatus.Deleted));
                    //更新SQL语句
                    Prilarix.Data.V3.Command cmdUpdate = ((Table)Prilarix.Data.V3.HuiChuan.ComponentIosAppEditor).Update(_ParameterArray.ToArray());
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

        // Moved word for word from BComponentIosApp.5.cs (out).
        /// <summary>
        /// Re-adds each selected component under a new id with an Add tag and a list entry, then
        /// deletes the originals through Delete.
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
                    }
                    // The counter goes up even when the insert failed; failures show up only in
                    // the log.
                    Interlocked.Increment(ref _SuccessCount);
                    if (BTag.InsertTag(_Index, vId, 0, 0, ETagType.Add, ELocalMateriayType.ComponentIosApp, (string)row[Prilarix.Data.V3.HuiChuan.ComponentIosAppEditor.LocalStatus], StringResources.StringLookup.GetMessage(25322)) <= 0)
                    {
                        Diagnostics.AppLogger.Logger.Error(string.Format("--InsertTag:error:{0}--", row[Prilarix.Data.V3.HuiChuan.ComponentIosAppEditor.ComponentID]));
                    }
                    if (BComponentList.Insert(_Index, vId, (int)ECategoryType.ComponentIosApp) <= 0)
                    {
                        Diagnostics.AppLogger.Logger.Error(string.Format("--BComponentList.Insert:error:{0}--", row[Prilarix.Data.V3.HuiChuan.ComponentIosAppEditor.ComponentID]));
                    }
                }

                // The originals are removed only after all copies are inserted; passing null
                // progress keeps Delete from advancing the bar a second time.
                Delete(acc, ids, null);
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

        // Moved word for word from BComponentIosApp.2.cs (out).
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

        // Moved word for word from BComponentIosApp.3.cs (out).
        private static bool HasZeroEditorTag(DBIndex aIndex, DataReaderItem aItem)
        {
            if ((int)aItem[((ComponentEditorTable)Prilarix.Data.V3.HuiChuan.ComponentIosAppEditor).EditorTag] == 0)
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
                _ParameterArray.Add(((ComponentEditorTable)Prilarix.Data.V3.HuiChuan.ComponentIosAppEditor).EditorTag, 2, false);
            }
            // LocalStatus is always written here, even when null, which overwrites any stored
            // status. AddEditorParameters, by contrast, skips it when null.
            _ParameterArray.Add(((ComponentEditorTable)Prilarix.Data.V3.HuiChuan.ComponentIosAppEditor).LocalStatus, aLocalStatus, false);
            return _ParameterArray;
        }

        private static Parameters AddEditorParameters(ParameterArray aParameters, int aState, string aLocalStatus = null, string aMaterialLibRelations = null)
        {
            // Same EditorTag rule as BuildUpdateParameters: set to 2 only when the state is 0.
            if (aState == 0) aParameters.Add(((ComponentEditorTable)Prilarix.Data.V3.HuiChuan.ComponentIosAppEditor).EditorTag, 2, false);
            // Null means leave the column untouched; an empty string is still written.
            if (aMaterialLibRelations != null) aParameters.Add(Prilarix.Data.V3.HuiChuan.ComponentIosAppEditor.MaterialLibRelations, aMaterialLibRelations, false);
            if (aLocalStatus != null) aParameters.Add(((ComponentEditorTable)Prilarix.Data.V3.HuiChuan.ComponentIosAppEditor).LocalStatus, aLocalStatus, false);
            return aParameters;
        }

        // Moved word for word from BComponentIosApp.6.cs (out).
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
}