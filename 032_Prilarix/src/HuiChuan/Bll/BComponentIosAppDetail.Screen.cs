using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using ComponentDataAccess;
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

    // The entry points the 033 iOS-app detail component screen (ComponentIosAppDetailControl) calls, in
    // BComponentIosApp.Screen's form (BComponentIosAppDetail.cs/.EditorData/.AppBind/.CopyDelete/.UpdateDelete hold another version's API and stay out):
    // DeleteReAdd and the word edits start the family's .EditWorkers jobs per chunk, with the row edits they call moved word for
    // word from .cs (ApplyCommonWordEdit, ApplyDeleteWordEdit), .EditorData (ApplyWordReplace, ApplyWordInsert, ApplyUrlEdit,
    // ReadParameterValue, DistinctColumns, InsertParameters, BuildEditorSelect) and .AppBind (HasNoEditorTag); Restore,
    // UpdataEditor, UpdateBindType and AppChanged run the workers below, written in BComponentIosApp.AppWorkers's form on
    // ComponentRepository (the family's data access) and ComponentIosAppDetailEditor.
    public partial class BComponentIosAppDetail
    {
        private sealed partial class ComponentInsertJob
        {
            public long AccountId;
        }

        /// <summary>Discards the rows' local edits: added rows deleted, changed rows restored from the synced copy.</summary>
        public static int Restore(long acc, List<long> list, Progress aProgress)
        {
            DetailRestoreContext _Worker = new DetailRestoreContext { aProgress = aProgress, _Index = DBKeyHelper.GetDBIndex(acc) };
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                { return 0; }
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(list, AppConfig.TaskCount), _Worker.RestoreComponents);
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("Prilarix.HuiChuan.Bll.BComponentIosAppDetail.Restore", ex);
            }
            return _Worker._SuccessCount;
        }

        /// <summary>Marks the rows deleted (their Status), as BComponentIosApp.Delete does.</summary>
        public static int Delete(long acc, List<long> list, Progress aProgress = null)
        {
            int _Count = 0;
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                { return 0; }
                DBIndex _Index = DBKeyHelper.GetDBIndex(acc);
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(list, AppConfig.TaskCount), items =>
                {
                    if (items == null || items.Count == 0)
                    { return; }
                    ParameterArray _ParameterArray = new ParameterArray();
                    _ParameterArray.Add(ComponentIosAppDetailEditor.Status, (int)EMateriayStatus.Deleted);
                    Command cmdUpdate = ComponentIosAppDetailEditor.Update(_ParameterArray.ToArray());
                    cmdUpdate.WhereBuilder = ComponentIosAppDetailEditor.ComponentID == items.ToArray();
                    Interlocked.Add(ref _Count, cmdUpdate.ExecuteNonQuery(_Index));
                });
                if (aProgress != null && aProgress.IsCancel)
                { return 0; }
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("Prilarix.HuiChuan.Bll.BComponentIosAppDetail.Delete", ex);
            }
            return _Count;
        }

        /// <summary>Re-adds the rows under new ids and deletes the originals (.EditWorkers ComponentInsertJob per chunk).</summary>
        public static int DeleteReAdd(long acc, List<long> list, Progress aProgress = null)
        {
            ComponentInsertJob _Worker = new ComponentInsertJob { aProgress = aProgress, AccountId = acc };
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                { return 0; }
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(list, AppConfig.TaskCount), _Worker.ProcessComponentInserts);
                if (aProgress != null && aProgress.IsCancel)
                { return 0; }
                AddMaterialID.SetUUID(acc);
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("Prilarix.HuiChuan.Bll.BComponentIosAppDetail.DeleteReAdd", ex);
            }
            return _Worker._SuccessCount;
        }

        /// <summary>The copied rows as tab-separated text, one line each, the account name first.</summary>
        public static StringBuilder Copy(long acc, List<long> list, Progress aProgress)
        {
            StringBuilder strData = new StringBuilder();
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                { return strData; }
                Command aSelectCommand = ComponentIosAppDetailEditor.Select(mCopyColumn.ToArray());
                aSelectCommand.WhereBuilder = ComponentIosAppDetailEditor.ComponentID == list.ToArray();
                DataReader aReader = aSelectCommand.ExecuteDataReader(DBKeyHelper.GetDBIndex(acc));
                string aAccName = AppConfig.AccountList.Find(account => account.AId == acc)?.AName;
                int aCurentCount = 0;
                foreach (DataReaderItem aItem in aReader.Read())
                {
                    if (aProgress != null)
                    {
                        if (aProgress.IsCancel)
                        { return strData; }
                        aCurentCount++;
                        if (aCurentCount >= AppConfig.LargeTaskCount)
                        {
                            lock (LockObject)
                            {
                                aProgress.SetValue(MyConvert.ToInt(aProgress.Value, 0) + aCurentCount);
                                aCurentCount = 0;
                            }
                        }
                    }
                    strData.AppendLine();
                    strData.Append(aAccName);
                    strData.Append("\t");
                    foreach (SqlColumn column in mCopyColumn)
                    {
                        strData.Append(column.Name.ToLower() == "pause" ? CommonTypeManager.GetPauseDesc(aItem[column.Name]) : aItem[column.Name].ToString());
                        strData.Append("\t");
                    }
                }
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("Prilarix.HuiChuan.Bll.BComponentIosAppDetail.Copy", ex);
            }
            return strData;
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
                        int _Count = 0;
                        List<long> copiedIds = new List<long>();
                        Command _SelectCommand = ComponentIosAppDetailEditor.Select(PasteColumns.ToArray());
                        _SelectCommand.WhereBuilder = ComponentIosAppDetailEditor.ComponentID == ids.ToArray();
                        foreach (DataReaderItem item in _SelectCommand.ExecuteDataReader(_SourceIndex).Read())
                        {
                            long _NewComponentID = AddMaterialID.GetAddID(aTargetAccount, ELocalMateriayType.ComponentIdea);
                            Dictionary<SqlColumn, object> dic = new Dictionary<SqlColumn, object>();
                            // As BComponentIosApp's paste: another account gets its own image path, level 1 and bindings.
                            if (aTargetAccount != _SourceAccount)
                            {
                                dic.Add(ComponentIosAppDetailEditor.Apppic, BTag.ConvertImagePath(aTargetAccount, _SourceAccount, (string)item[ComponentIosAppDetailEditor.Apppic]));
                                dic.Add(ComponentIosAppDetailEditor.ComponentLevel, 1);
                                dic.Add(ComponentIosAppDetailEditor.ComponentBindings, StringResources.StringLookup.GetMessage(8710) + aTargetAccount.ToString() + StringResources.StringLookup.GetMessage(8716));
                            }
                            if (ComponentRepository.InsertComponentFromOverrides(_TargetIndex, item, _NewComponentID, dic) <= 0)
                            {
                                AppLogger.Logger.Error(string.Format("复制素材失败,IOSAPP详情ID={0}", item[ComponentIosAppDetailEditor.ComponentID]));
                                continue;
                            }
                            BComponentList.Insert(_TargetIndex, _NewComponentID, 105033);
                            BTag.InsertTag(_TargetIndex, _NewComponentID, 0L, 0L, ETagType.Add, ELocalMateriayType.ComponentIosAppDetail, (string)item[ComponentIosAppDetailEditor.LocalStatus], null);
                            _Count++;
                            copiedIds.Add((long)item[ComponentIosAppDetailEditor.ComponentID]);
                        }
                        // A cut deletes only the sources whose copy was written.
                        if (editType == CopyCutPasteType.Cut && copiedIds.Count > 0)
                        {
                            Delete(_SourceAccount, copiedIds, null);
                        }
                        if (progress != null)
                        {
                            lock (LockObject)
                            {
                                progress.SetValue(MyConvert.ToInt(progress.Value, 0) + _Count);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("Prilarix.HuiChuan.Bll.BComponentIosAppDetail.Paste", ex);
            }
        }

        /// <summary>Sets one column to a value (ColumnValueUpdater per chunk); the value is validated once for all.</summary>
        public static int UpdataEditor(long accId, List<long> aId, Column aColumn, object aValue, Progress aProgress)
        {
            ColumnValueUpdater _Worker = new ColumnValueUpdater { aProgress = aProgress, aColumn = aColumn, aValue = aValue, _Index = DBKeyHelper.GetDBIndex(accId), _Valid = ComponentIosAppDetailValid.ValidColumn(aColumn, aValue, accId) };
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
                AppLogger.Logger.Error("Prilarix.HuiChuan.Bll.BComponentIosAppDetail.UpdataEditor", ex);
            }
            return _Worker._SuccessCount;
        }

        /// <summary>Sets the binding of the rows (DetailBindTypeContext per chunk).</summary>
        public static int UpdateBindType(long accId, List<long> aId, EComponentBindLevel aBindLevel, string aBindIDs, Progress aProgress)
        {
            DetailBindTypeContext _Worker = new DetailBindTypeContext { aProgress = aProgress, aBindLevel = aBindLevel, aBindIDs = aBindIDs, _Index = DBKeyHelper.GetDBIndex(accId) };
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                { return 0; }
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(aId, AppConfig.TaskCount), _Worker.UpdateBindings);
                if (aProgress != null && aProgress.IsCancel)
                { return 0; }
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("Prilarix.HuiChuan.Bll.BComponentIosAppDetail.UpdateBindType", ex);
            }
            return _Worker._SuccessCount;
        }

        /// <summary>Writes the chosen app to the rows (DetailAppContext per chunk).</summary>
        public static int AppChanged(long accId, List<long> aId, AndroidAndIOSAppModel AppInfo, Progress aProgress)
        {
            DetailAppContext _Worker = new DetailAppContext { aProgress = aProgress, AppInfo = AppInfo, _Index = DBKeyHelper.GetDBIndex(accId) };
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                { return 0; }
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(aId, AppConfig.TaskCount), _Worker.UpdateApps);
                if (aProgress != null && aProgress.IsCancel)
                { return 0; }
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("Prilarix.HuiChuan.Bll.BComponentIosAppDetail.AppChanged", ex);
            }
            return _Worker._SuccessCount;
        }

        /// <summary>Writes the common text into the chosen columns (.EditWorkers ComponentEditJob per chunk).</summary>
        public static void WordEditCommon(Progress aProgress, long acc, List<long> Ids, object aEditMode)
        {
            try
            {
                WordCommonEditModel model = aEditMode as WordCommonEditModel;
                if (aProgress != null && aProgress.IsCancel)
                { return; }
                ComponentEditJob _Worker = new ComponentEditJob { aProgress = aProgress, AccountId = acc, _Index = DBKeyHelper.GetDBIndex(acc), _Columns = WordEditColumns(model.Columns), wordCommonEditModel = model };
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount), new ParallelOptions { MaxDegreeOfParallelism = 4 }, _Worker.ProcessComponentEdits);
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("Prilarix.HuiChuan.Bll.BComponentIosAppDetail.EditWordCommon", ex);
            }
        }

        /// <summary>Empties the chosen columns (.EditWorkers ComponentDeleteJob per chunk).</summary>
        public static void WordEditDelete(Progress aProgress, long acc, List<long> Ids, object aEditMode)
        {
            try
            {
                WordDeleteEditModel model = aEditMode as WordDeleteEditModel;
                if (aProgress != null && aProgress.IsCancel)
                { return; }
                ComponentDeleteJob _Worker = new ComponentDeleteJob { aProgress = aProgress, Ids = Ids, _Index = DBKeyHelper.GetDBIndex(acc), _Columns = WordEditColumns(model.Columns), wordDeleteEditModel = model };
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount), new ParallelOptions { MaxDegreeOfParallelism = 4 }, _Worker.ProcessComponentDeletes);
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("Prilarix.HuiChuan.Bll.BComponentIosAppDetail.DeleteWordCommon", ex);
            }
        }

        /// <summary>Finds and replaces in the chosen columns (.EditWorkers ComponentReplaceJob per chunk, one regex for all).</summary>
        public static void WordEditReplace(Progress aProgress, long acc, List<long> Ids, object aEditMode)
        {
            try
            {
                WordReplaceEditModel model = aEditMode as WordReplaceEditModel;
                if (aProgress != null && aProgress.IsCancel)
                { return; }
                ComponentReplaceJob _Worker = new ComponentReplaceJob { aProgress = aProgress, AccountId = acc, Ids = Ids, _Index = DBKeyHelper.GetDBIndex(acc), _Columns = WordEditColumns(model.Columns), wordReplaceEditModel = model, _Regex = WordEditHelper.GetWordEditRegex(model.FindString, model.ROpt) };
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount), new ParallelOptions { MaxDegreeOfParallelism = 4 }, _Worker.ProcessComponentReplaces);
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("WordEditReplace", ex);
            }
        }

        /// <summary>Inserts text into the chosen columns (.EditWorkers ComponentInsertEditJob per chunk).</summary>
        public static void WordEditInsert(Progress aProgress, long acc, List<long> Ids, object aEditMode)
        {
            try
            {
                WordInsertEditModel model = aEditMode as WordInsertEditModel;
                if (aProgress != null && aProgress.IsCancel)
                { return; }
                ComponentInsertEditJob _Worker = new ComponentInsertEditJob { aProgress = aProgress, AccountId = acc, Ids = Ids, _Index = DBKeyHelper.GetDBIndex(acc), _Columns = WordEditColumns(model.Columns), wordInsertEditModel = model };
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount), new ParallelOptions { MaxDegreeOfParallelism = 4 }, _Worker.ProcessComponentInsertEdits);
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("WordEditInsert", ex);
            }
        }

        // The columns the .EditWorkers jobs read: .EditorData's DistinctColumns and the Repeat their tag update reads.
        private static List<SqlColumn> WordEditColumns(List<SqlColumn> aColumns)
        {
            List<SqlColumn> _Columns = DistinctColumns(aColumns);
            _Columns.Add(ComponentIosAppDetailEditor.Repeat);
            return _Columns;
        }

        /// <summary>Writes the edited row's tag: a new Update tag on an untouched row, else its tag gets the new local status.</summary>
        private static void WriteUpdateTag(DBIndex aIndex, DataReaderItem aItem, string aLocalStatus)
        {
            if (HasNoEditorTag(aIndex, aItem))
            {
                BTag.InsertTag(aIndex, (long)aItem[ComponentIosAppDetailEditor.ComponentID], 0L, 0L, ETagType.Update, ELocalMateriayType.ComponentIosAppDetail, aLocalStatus, null);
            }
            else
            {
                BTag.UpdateTag(aIndex, (long)aItem[ComponentIosAppDetailEditor.ComponentID], ELocalMateriayType.ComponentIosAppDetail, (int)aItem[ComponentIosAppDetailEditor.EditorTag], aLocalStatus, 0L);
            }
        }

        /// <summary>Updates one row with the parameters, EditorTag 2 on an untouched row; true when a row was written.</summary>
        private static bool UpdateRow(DBIndex aIndex, DataReaderItem aItem, ParameterArray aParameters)
        {
            if ((int)aItem[ComponentIosAppDetailEditor.EditorTag] == 0)
            {
                aParameters.Add(ComponentIosAppDetailEditor.EditorTag, 2, false);
            }
            Command command = ComponentIosAppDetailEditor.Update(aParameters.ToArray());
            command.WhereBuilder = ComponentIosAppDetailEditor.ComponentID == (long)aItem[ComponentIosAppDetailEditor.ComponentID];
            return command.ExecuteNonQuery(aIndex) > 0;
        }

        private static void AddProgress(Progress aProgress, int aCount)
        {
            if (aProgress != null)
            {
                lock (LockObject)
                {
                    aProgress.SetValue(MyConvert.ToInt(aProgress.Value, 0) + aCount);
                }
            }
        }

        private sealed partial class ColumnValueUpdater
        {
            /// <summary>Writes the value into each row of the chunk that does not hold it yet, with the column's validation in its local status.</summary>
            internal void ApplyValueUpdates(List<long> ids)
            {
                if (aProgress != null && aProgress.IsCancel)
                { return; }
                foreach (DataReaderItem item in BuildEditorSelect(ids, aColumn).ExecuteDataReader(_Index).Read())
                {
                    if (aProgress != null && aProgress.IsCancel)
                    { return; }
                    object _Value = item[aColumn];
                    if (_Value != null && aValue != null && BTag.CheckValue(aColumn, _Value, aValue))
                    {
                        Interlocked.Increment(ref _SuccessCount);
                        continue;
                    }
                    string localStatus = MyJson.SerializeObject(ValidCommon.GetLocalStatusModel(_Valid, MyJson.Deserialize<List<LocalStatusModel>>((string)item[ComponentIosAppDetailEditor.LocalStatus]), aColumn.Name), "");
                    ParameterArray parameters = new ParameterArray();
                    BTag.GetParameter(aColumn, aValue, ref parameters, true);
                    parameters.Add(ComponentIosAppDetailEditor.LocalStatus, localStatus, false);
                    if (UpdateRow(_Index, item, parameters))
                    {
                        Interlocked.Increment(ref _SuccessCount);
                    }
                    WriteUpdateTag(_Index, item, localStatus);
                }
                AddProgress(aProgress, ids.Count);
            }
        }

        private sealed class DetailBindTypeContext
        {
            public Progress aProgress;
            public EComponentBindLevel aBindLevel;
            public string aBindIDs;
            public DBIndex _Index;
            public int _SuccessCount;

            /// <summary>Sets level and bindings on each row of the chunk that does not hold them yet.</summary>
            internal void UpdateBindings(List<long> ids)
            {
                if (aProgress != null && aProgress.IsCancel)
                { return; }
                foreach (DataReaderItem item in BuildEditorSelect(ids, ComponentIosAppDetailEditor.ComponentBindings, ComponentIosAppDetailEditor.ComponentLevel).ExecuteDataReader(_Index).Read())
                {
                    if (aProgress != null && aProgress.IsCancel)
                    { return; }
                    if (BTag.CheckValue(ComponentIosAppDetailEditor.ComponentLevel, item[ComponentIosAppDetailEditor.ComponentLevel], (int)aBindLevel)
                        && BTag.CheckValue(ComponentIosAppDetailEditor.ComponentBindings, item[ComponentIosAppDetailEditor.ComponentBindings], aBindIDs))
                    {
                        continue;
                    }
                    ParameterArray parameters = new ParameterArray();
                    BTag.GetParameter(ComponentIosAppDetailEditor.ComponentLevel, (int)aBindLevel, ref parameters, true);
                    BTag.GetParameter(ComponentIosAppDetailEditor.ComponentBindings, aBindIDs, ref parameters, true);
                    if (UpdateRow(_Index, item, parameters))
                    {
                        Interlocked.Increment(ref _SuccessCount);
                    }
                    WriteUpdateTag(_Index, item, (string)item[ComponentIosAppDetailEditor.LocalStatus]);
                }
                AddProgress(aProgress, ids.Count);
            }
        }

        private sealed class DetailAppContext
        {
            public Progress aProgress;
            public AndroidAndIOSAppModel AppInfo;
            public DBIndex _Index;
            public int _SuccessCount;

            /// <summary>Writes the app (id, name, logo, download link and its library relation of type 3) into each row of the chunk.</summary>
            internal void UpdateApps(List<long> ids)
            {
                if (aProgress != null && aProgress.IsCancel)
                { return; }
                foreach (DataReaderItem item in BuildEditorSelect(ids, ComponentIosAppDetailEditor.Appname).ExecuteDataReader(_Index).Read())
                {
                    if (aProgress != null && aProgress.IsCancel)
                    { return; }
                    string localStatus = ComponentIosAppDetailValid.RemoveAppError(MyJson.Deserialize<List<LocalStatusModel>>((string)item[ComponentIosAppDetailEditor.LocalStatus]));
                    ParameterArray parameters = new ParameterArray();
                    parameters.Add(ComponentIosAppDetailEditor.Appid, (long?)AppInfo.appKey, false);
                    parameters.Add(ComponentIosAppDetailEditor.Appname, AppInfo.appName, false);
                    parameters.Add(ComponentIosAppDetailEditor.Apppic, AppInfo.appLogo, false);
                    parameters.Add(ComponentIosAppDetailEditor.Appdownloadurl, AppInfo.downloadUrl, false);
                    parameters.Add(ComponentIosAppDetailEditor.MaterialLibRelations, MyJson.SerializeObject(new MaterialLibRelationVo[] { new MaterialLibRelationVo() { LibType = 3, IndexInMaterial = 1, LibId = AppInfo.appKey } }, ""), false);
                    parameters.Add(ComponentIosAppDetailEditor.LocalStatus, localStatus, false);
                    if (UpdateRow(_Index, item, parameters))
                    {
                        Interlocked.Increment(ref _SuccessCount);
                    }
                    WriteUpdateTag(_Index, item, localStatus);
                }
                AddProgress(aProgress, ids.Count);
            }
        }

        private sealed class DetailRestoreContext
        {
            public Progress aProgress;
            public int _SuccessCount;
            public DBIndex _Index;

            /// <summary>
            /// As BComponentIosApp.AppWorkers's DeleteContext: untouched rows count as done, added rows (EditorTag 1) are deleted with
            /// their list entry, the others get the synced row back; the chunk's tags are dropped.
            /// </summary>
            internal void RestoreComponents(List<long> ids)
            {
                if (aProgress != null && aProgress.IsCancel)
                { return; }
                Command select = ComponentIosAppDetailEditor.Select(ComponentIosAppDetailEditor.ComponentID, ComponentIosAppDetailEditor.EditorTag);
                select.WhereBuilder = ComponentIosAppDetailEditor.ComponentID == ids.ToArray();
                List<long> addedIds = new List<long>();
                List<long> changedIds = new List<long>();
                foreach (DataReaderItem item in select.ExecuteDataReader(_Index).Read())
                {
                    if ((int)item[ComponentIosAppDetailEditor.EditorTag] == 0)
                    {
                        Interlocked.Increment(ref _SuccessCount);
                    }
                    else if ((int)item[ComponentIosAppDetailEditor.EditorTag] == 1)
                    {
                        addedIds.Add((long)item[ComponentIosAppDetailEditor.ComponentID]);
                    }
                    else
                    {
                        changedIds.Add((long)item[ComponentIosAppDetailEditor.ComponentID]);
                    }
                }
                if (addedIds.Count > 0)
                {
                    Interlocked.Add(ref _SuccessCount, ComponentRepository.DeleteComponentsByIds(_Index, addedIds));
                    BComponentList.Delete(_Index, addedIds);
                }
                if (changedIds.Count > 0)
                {
                    Command listSelect = ComponentList.Select(SummaryColumns.ToArray());
                    listSelect.LeftJoin(ComponentIosAppDetail, new ColumnPair[] { new ColumnPair(ComponentList.ComponentId, ComponentIosAppDetail.ComponentID) });
                    listSelect.WhereBuilder = ComponentIosAppDetail.ComponentID == changedIds.ToArray();
                    List<Command> restores = listSelect.ExecuteDataReader(_Index).Read().Select(original => ComponentRepository.CopyDetailToEditor(original, (long)original[ComponentIosAppDetail.ComponentID])).ToList();
                    if (restores.Count > 0)
                    {
                        Interlocked.Add(ref _SuccessCount, Operation.ExecuteNonQuery(_Index, restores.ToArray()));
                    }
                }
                BTag.DeleteTag(_Index, ids, ELocalMateriayType.ComponentIosAppDetail, true, null);
                AddProgress(aProgress, ids.Count);
            }
        }

        // Moved word for word from BComponentIosAppDetail.cs (out).
        /// <summary>
        /// 批量编辑创意
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool ApplyCommonWordEdit(long acc, string aLocalStatus, DataReaderItem readItem, WordCommonEditModel wordCommonEditModel, ref ParameterArray eParameterArray)
        {
            var mIsRetState = true;
            try
            {
                string localStatus = null;
                // The stored local status JSON is updated one column at a time, so the result for
                // fields that were not edited is kept.
                List<LocalStatusModel> allLocalStatusModelList = MyJson.Deserialize<List<LocalStatusModel>>(aLocalStatus);
                var hasUpdate = false;
                for (int i = 0; i < wordCommonEditModel.Columns.Count; i++)
                {
                    Prilarix.Data.V3.Column clo = wordCommonEditModel.Columns[i].Column;
                    string key = clo.Name;
                    switch (key.ToLower())
                    {
                        // These three id columns go through the HTTP edit, and the value it
                        // returns is stored. Every other column stores CommonString as it is.
                        case ("photo_id"):
                        case ("search_word_id"):
                        case ("build_id"):
                            // With IsSkipNull set, an empty field is left empty instead of being
                            // filled in.
                            if (wordCommonEditModel.IsSkipNull && string.IsNullOrEmpty(readItem[key]))
                            {
                                continue;
                            }
                            WordEditResult des = WordEditHelper.WordEditCommonHttp(readItem[key], wordCommonEditModel.CommonString);
                            string value = des.NewValue;
                            if (des.Result)
                            {
                                eParameterArray.Add(clo, value);
                                allLocalStatusModelList = ValidCommon.GetLocalStatusModel(ComponentIosAppDetailValid.ValidColumn(clo, des.NewValue), allLocalStatusModelList, key);
                                hasUpdate |= mIsRetState;
                            }
                            break;
                        default:
                            if (wordCommonEditModel.IsSkipNull && string.IsNullOrEmpty(readItem[key]))
                            {
                                continue;
                            }
                            if (WordEditHelper.WordEditCommon(readItem[key], wordCommonEditModel.CommonString).Result)
                            {
                                eParameterArray.Add(clo, wordCommonEditModel.CommonString);
                                allLocalStatusModelList = ValidCommon.GetLocalStatusModel(ComponentIosAppDetailValid.ValidColumn(clo, wordCommonEditModel.CommonString), allLocalStatusModelList, key);
                                hasUpdate |= mIsRetState;
                            }
                            break;
                    }
                }
                // LocalStatus is written only when at least one column changed; otherwise the
                // parameters are not used.
                if (!hasUpdate)
                {
                    return hasUpdate;
                }
                localStatus = MyJson.SerializeObject(allLocalStatusModelList);
                eParameterArray.Add(ComponentIosAppDetailEditor.LocalStatus, localStatus);

                return hasUpdate;
            }
            catch (Exception ex)
            {
                // On an exception the row is reported as unchanged, so no partial parameters are
                // written.
                AppLogger.Logger.Error("Prilarix.HuiChuan.Bll.BComponentIosAppDetail.EditWordCommon", ex);
                return false;
            }
        }

        /// <summary>
        /// 批量清空创意字段
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool ApplyDeleteWordEdit(string aLocalStatus, DataReaderItem readItem, WordDeleteEditModel wordDeleteEditModel, ref ParameterArray eParameterArray)
        {
            var mIsRetState = true;
            try
            {
                string localStatus = null;
                List<LocalStatusModel> allLocalStatusModelList = MyJson.Deserialize<List<LocalStatusModel>>(aLocalStatus);
                var hasUpdate = false;
                for (int i = 0; i < wordDeleteEditModel.Columns.Count; i++)
                {
                    Prilarix.Data.V3.Column clo = wordDeleteEditModel.Columns[i].Column;
                    string key = clo.Name;
                    switch (key.ToLower())
                    {
                        default:
                            // Fields that are already empty are skipped, so a row whose selected
                            // fields are all empty is not updated.
                            if (string.IsNullOrEmpty(readItem[key]))
                            {
                                continue;
                            }

                            // A cleared field is stored as an empty string and validated as empty,
                            // which may mark it invalid in the local status.
                            eParameterArray.Add(clo, "");
                            allLocalStatusModelList = ValidCommon.GetLocalStatusModel(ComponentIosAppDetailValid.ValidColumn(clo, ""), allLocalStatusModelList, key);
                            hasUpdate |= mIsRetState;

                            break;
                    }
                }
                if (!hasUpdate)
                {
                    return hasUpdate;
                }
                localStatus = MyJson.SerializeObject(allLocalStatusModelList);
                eParameterArray.Add(ComponentIosAppDetailEditor.LocalStatus, localStatus);

                return hasUpdate;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("Prilarix.HuiChuan.Bll.BComponentIosAppDetail.DeleteWordCommon", ex);
                return false;
            }
        }

        // Moved word for word from BComponentIosAppDetail.EditorData.cs (out).
        /// <summary>
        /// Applies the replace pattern to each chosen column of one row and adds changed values to
        /// _Parameter. It returns true only if at least one column changed, and only then is
        /// LocalStatus added.
        /// </summary>
        private static bool ApplyWordReplace(long aAccountID, string aLocalStatus, DataReaderItem aDataReaderItem, WordReplaceEditModel aEditMode, Regex aRegex, ref ParameterArray _Parameter)
        {
            bool change = false;
            try
            {
                string localStatus = null;
                // The row's stored local status JSON is the starting list, and each changed
                // column's validation result is merged into it.
                List<LocalStatusModel> changeFields = MyJson.Deserialize<List<LocalStatusModel>>(aLocalStatus);

                for (int i = 0; i < aEditMode.Columns.Count; i++)
                {
                    Column aColumn = aEditMode.Columns[i].Column;
                    string columnName = aColumn.Name;

                    columnName.ToLower();
                    // The column value is cast to string, so a non-string value throws and the
                    // catch makes the whole row return false.
                    WordEditResult wordEditResult = WordEditHelper.WordEditReplace((string)aDataReaderItem[columnName], aEditMode.ReplaceString, aRegex);
                    if (wordEditResult.Result)
                    {
                        _Parameter.Add(aColumn, wordEditResult.NewValue);
                        changeFields = ValidCommon.GetLocalStatusModel(ComponentIosAppDetailValid.ValidColumn(aColumn, wordEditResult.NewValue), changeFields, columnName);
                        change = true;
                    }
                }

                // With no change nothing is added to _Parameter, and the caller skips the update
                // for this row.
                if (!change)
                {
                    return change;
                }
                localStatus = MyJson.SerializeObject(changeFields);

                _Parameter.Add(ComponentIosAppDetailEditor.LocalStatus, localStatus);
                return change;
            }
            catch (Exception exc)
            {
                AppLogger.Logger.Error("WordEditReplace", exc);
                return false;
            }
        }

        /// <summary>
        /// The insert version works like ApplyWordReplace, but "starturl" goes through the
        /// HTTP-aware insert and empty values can be skipped.
        /// </summary>
        private static bool ApplyWordInsert(long aAccountID, string aLocalStatus, DataReaderItem aDataReaderItem, WordInsertEditModel aEditMode, ref ParameterArray _Parameter)
        {
            try
            {
                string localStatus = null;
                List<LocalStatusModel> changeFields = MyJson.Deserialize<List<LocalStatusModel>>(aLocalStatus);

                bool change = false;
                for (int i = 0; i < aEditMode.Columns.Count; i++)
                {
                    Column aColumn = aEditMode.Columns[i].Column;
                    string columnName = aColumn.Name;
                    // The comparison ignores case, so "StartUrl" and "starturl" both take the URL
                    // path.
                    if (columnName.ToLower() == "starturl")
                    {
                        // When IsSkipNull is set, null or empty values are left as they are and
                        // are not counted as changed.
                        if (aEditMode.IsSkipNull && string.IsNullOrEmpty((string)aDataReaderItem[columnName]))
                        {
                            continue;
                        }
                        WordEditResult wordEditResult = WordEditHelper.WordEditInsertHttp((string)aDataReaderItem[columnName], aEditMode.InsertString, aEditMode.Post);
                        if (wordEditResult.Result)
                        {
                            _Parameter.Add(aColumn, wordEditResult.NewValue);
                            changeFields = ValidCommon.GetLocalStatusModel(ComponentIosAppDetailValid.ValidColumn(aColumn, wordEditResult.NewValue), changeFields, columnName);
                            change = true;
                        }
                    }
                    else
                    {
                        if (aEditMode.IsSkipNull && string.IsNullOrEmpty((string)aDataReaderItem[columnName]))
                        {
                            continue;
                        }
                        WordEditResult wordEditResult = WordEditHelper.WordEditInsert((string)aDataReaderItem[columnName], aEditMode.InsertString, aEditMode.Post);
                        if (wordEditResult.Result)
                        {
                            _Parameter.Add(aColumn, wordEditResult.NewValue);
                            changeFields = ValidCommon.GetLocalStatusModel(ComponentIosAppDetailValid.ValidColumn(aColumn, wordEditResult.NewValue), changeFields, columnName);
                            change = true;
                        }
                    }
                }
                if (!change)
                {
                    return change;
                }
                localStatus = MyJson.SerializeObject(changeFields);
                _Parameter.Add(ComponentIosAppDetailEditor.LocalStatus, localStatus);
                return change;
            }
            catch (Exception exc)
            {
                AppLogger.Logger.Error("WordEditInsert", exc);
                return false;
            }
        }

        /// <summary>
        /// Rewrites URLs in the chosen columns. "starturl" uses URLEdit and every other column uses
        /// URLEditHttp.
        /// </summary>
        private static bool ApplyUrlEdit(long aAccountID, string aLocalStatus, DataReaderItem aDataReaderItem, URLEditModel aEditMode, ref ParameterArray _Parameter)
        {
            bool aid = true;
            try
            {
                bool change = false;
                List<LocalStatusModel> changeFields = MyJson.Deserialize<List<LocalStatusModel>>(aLocalStatus);
                string localStatus = null;
                foreach (SqlColumn aColumn in aEditMode.Columns)
                {
                    Column column = aColumn.Column;
                    string columnName = column.Name;
                    if (columnName.ToLower() == "starturl")
                    {
                        if (aEditMode.IsSkipNull && string.IsNullOrEmpty((string)aDataReaderItem[columnName]))
                        {
                            continue;
                        }
                        URLEditResult urlEditResult = URLEditHelper.URLEdit((string)aDataReaderItem[columnName], aEditMode);
                        if (urlEditResult.Result)
                        {
                            // A rewrite that yields the same text is skipped, so an unchanged URL
                            // never sets the change flag or writes an update.
                            if (urlEditResult.NewValue.Equals((string)aDataReaderItem[columnName]))
                            {
                                continue;
                            }
                            // aid is always true, so this simply records that a change happened.
                            change |= aid;
                            _Parameter.Add(column, urlEditResult.NewValue);
                            changeFields = ValidCommon.GetLocalStatusModel(ComponentIosAppDetailValid.ValidColumn(column, urlEditResult.NewValue), changeFields, columnName);
                        }
                    }
                    else
                    {
                        if (aEditMode.IsSkipNull && string.IsNullOrEmpty((string)aDataReaderItem[columnName]))
                        {
                            continue;
                        }
                        URLEditResult urlEditResult1 = URLEditHelper.URLEditHttp((string)aDataReaderItem[columnName], aEditMode);
                        if (urlEditResult1.Result)
                        {
                            if (urlEditResult1.NewValue.Equals((string)aDataReaderItem[columnName]))
                            {
                                continue;
                            }
                            change |= aid;
                            _Parameter.Add(column, urlEditResult1.NewValue);
                            changeFields = ValidCommon.GetLocalStatusModel(ComponentIosAppDetailValid.ValidColumn(column, urlEditResult1.NewValue), changeFields, columnName);
                        }
                    }
                }

                if (!change)
                {
                    return change;
                }
                localStatus = MyJson.SerializeObject(changeFields);

                _Parameter.Add(ComponentIosAppDetailEditor.LocalStatus, localStatus);

                return change;
            }
            catch (Exception exc)
            {
                AppLogger.Logger.Error("UrlEdit", exc);
                return false;
            }
        }

        /// <summary>
        /// Gives the LocalStatus being written in aParameter when there is one, otherwise
        /// aLocalStatus.
        /// </summary>
        private static string ReadParameterValue(string aLocalStatus, ParameterArray aParameter)
        {
            string localStatus = aLocalStatus;
            Parameter parameter = aParameter.ToArray().Find(a => a.Column.Name == ComponentIosAppDetailEditor.LocalStatus.Name);
            if (parameter != null)
            {
                // Only the first value of the parameter is used.
                localStatus = parameter.Values[0].ToString();
            }
            // Both looked-up messages are treated as "no local status", so the caller gets an
            // empty string rather than that message text.
            if (localStatus.Equals(StringResources.StringLookup.GetMessage(125974)) || localStatus.Equals(StringResources.StringLookup.GetMessage(125986)))
            {
                localStatus = string.Empty;
            }
            return localStatus;
        }

        /// <summary>
        /// Adds BaseColumns first, then each requested column whose name is not already present.
        /// When a name appears twice, the first one is kept.
        /// </summary>
        private static List<SqlColumn> DistinctColumns(List<SqlColumn> aColumns)
        {
            List<SqlColumn> columns = new List<SqlColumn>();
            columns.AddRange(BaseColumns);
            foreach (SqlColumn item in aColumns)
            {
                if (columns.Find(a => a.Column.Name == item.Column.Name) == null)
                {
                    columns.Add(item);
                }
            }
            return columns.Distinct().ToList();
        }

        /// <summary>
        /// Inserts a new record under a fresh add ID. The caller's parameters win, and
        /// source-record values fill only the columns they leave unset.
        /// </summary>
        private static void InsertParameters(DBIndex aIndex, ParameterArray aParameter, long aSourceId, string aTagName)
        {
            long addId = AddMaterialID.GetAddID(aIndex.ID, ELocalMateriayType.ComponentIdea);
            Parameter[] sourceParameters = ComponentRepository.BuildComponentParametersById(aIndex, aSourceId, addId);
            List<Parameter> parameters = aParameter.ToArray().ToList();
            foreach (Parameter para in sourceParameters)
            {
                if (parameters.Find(a => a.Column.Name == para.Column.Name) == null)
                {
                    parameters.Add(para);
                }
            }
            ComponentIosAppDetailEditor.Insert(parameters.ToArray()).ExecuteNonQuery(aIndex);
            BTag.InsertTag(aIndex, addId, 0L, 0L, ETagType.Add, ELocalMateriayType.ComponentIosAppDetail, aTagName, StringResources.StringLookup.GetMessage(25322));
            BComponentList.Insert(aIndex, addId, 105033);
        }

        /// <summary>
        /// ComponentID, LocalStatus and EditorTag are always added to the requested columns. A null
        /// or empty ID list leaves the query with no filter.
        /// </summary>
        private static Command BuildEditorSelect(List<long> aIds, params Column[] aColumn)
        {
            List<SqlColumn> columns = new List<SqlColumn>();
            foreach (Column column in aColumn)
            {
                columns.Add(column);
            }
            columns.Add(ComponentIosAppDetailEditor.ComponentID);
            columns.Add(ComponentIosAppDetailEditor.LocalStatus);
            columns.Add(ComponentIosAppDetailEditor.EditorTag);
            Command command = ComponentIosAppDetailEditor.Select(columns.ToArray());
            if (aIds != null && aIds.Count > 0)
            {
                command.WhereBuilder = (ComponentIosAppDetailEditor.ComponentID == aIds.ToArray());
            }
            return command;
        }

        // Moved word for word from BComponentIosAppDetail.AppBind.cs (out).
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private static bool HasNoEditorTag(DBIndex aIndex, DataReaderItem aItem)
        {
            return (int)aItem[ComponentIosAppDetailEditor.EditorTag] == 0;
        }
    }
}
