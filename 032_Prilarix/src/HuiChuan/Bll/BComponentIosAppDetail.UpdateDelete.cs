/*
 * Updates and deletes rows of the iOS app detail editor table for a list of component ids, in
 * batches of 500 ids through MethodWindows.SplitList. Each update overload reads the current
 * editor row and skips rows whose stored value already matches the request. It then writes the new
 * values keyed by ComponentID and inserts or updates a tag record for the component, as
 * HasNoEditorTag decides. The delete overloads sort rows by EditorTag: New rows are removed
 * outright, DeleteSuccess rows are only counted, and the rest are either marked deleted or rebuilt
 * from the published detail table. Several counters and the shared Progress value are changed
 * under ResourceKeyF, LockObj or Interlocked, so batch callbacks running at the same time would
 * not lose increments.
 */
using ComponentDataAccess;
using Diagnostics;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Valid;
using QuaveNor;
using QuaveNor.Feed.Lanmenia.Model;
using QuaveNor.V3;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Table = Prilarix.Data.V3.HuiChuan;

namespace Prilarix.HuiChuan.Bll
{
    public partial class BComponentIosAppDetail
    {
        /// <summary>
        /// ios落地页 编辑活动组件
        /// </summary>
        public static int ComponentBindLevelAndComponentBindIDS_UPDATE(Progress aProgress, DBIndex _Index, List<long> aSearchIDS, EComponentBindLevel aBindLevel, string aBindIDs)
        {
            // Sum of the affected counts from the batched update calls; rows skipped because they
            // already match add nothing here.
            int _SuccessCount = 0;
            // Each batch of up to 500 ids is read, compared and written as one unit; updates and
            // tag commands are queued and only executed after the row loop.
            MethodWindows.SplitList(aSearchIDS, 500, delegate (List<long> ids)
            {
                // Cancelling before the select leaves the batch untouched.
                if (aProgress != null && aProgress.IsCancel == true)
                {
                    return;
                }
                var table = Table.ComponentIosAppDetailEditor;

                // BuildEditorSelect fetches the listed columns for these ids; the row loop also
                // reads EditorTag, ComponentID and LocalStatus from each row.
                var command = BuildEditorSelect(ids, new Column[] {
                    table.ComponentBindings,
                    table.ComponentLevel
                    });

                var _DataReader = command.ExecuteDataReader(_Index);

                var _UpdateCommandList = new List<Command>();

                var _TagCommand = new List<Command>();

                foreach (var item in _DataReader.Read())
                {
                    // Returning here abandons the batch: the update and tag commands queued so far
                    // are never executed.
                    if (aProgress != null && aProgress.IsCancel == true)
                    {
                        return;
                    }

                    var _ComponentLevelValue = item[table.ComponentLevel];
                    // A row is skipped only when both the level and the bindings already match;
                    // for example, an equal level with different bindings still writes both
                    // columns.
                    if (BTag.CheckValue(table.ComponentLevel, _ComponentLevelValue, (int)aBindLevel))
                    {
                        var _ComponentBindingsValue = item[table.ComponentBindings];
                        if (BTag.CheckValue(table.ComponentBindings, _ComponentBindingsValue, aBindIDs))
                        {
                            continue;
                        }
                    }

                    ParameterArray _Arr = new ParameterArray();

                    // Both columns are written together, even when only one of them differs.
                    BTag.GetParameter(table.ComponentLevel, (int)aBindLevel, ref _Arr);

                    BTag.GetParameter(table.ComponentBindings, aBindIDs, ref _Arr);

                    // An EditorTag of 0 is moved to ExceptionSuccess; any other tag is left as
                    // stored.
                    if ((int)item[table.EditorTag] == 0)
                    {
                        _Arr.Add(table.EditorTag, (int)EComponentEditorTag.ExceptionSuccess);
                    }

                    // The update is keyed on the row's ComponentID, so each changed row yields
                    // exactly one queued command.
                    _UpdateCommandList.Add(table.Update(_Arr, table.ComponentID == (string)item[table.ComponentID]));

                    // HasNoEditorTag chooses between inserting a new Update tag and updating the
                    // existing tag with the row's current EditorTag; both paths pass the
                    // LocalStatus that was read before the update.
                    var isCreate = HasNoEditorTag(_Index, item);

                    var _EditorValue = (string)item[table.LocalStatus];
                    if (isCreate)
                    {
                        _TagCommand.Add(BTag.InsertTagCommand((long)item[table.ComponentID], 0, 0, ETagType.Update, ELocalMateriayType.ComponentIosAppDetail, _EditorValue));
                    }
                    else
                    {
                        _TagCommand.Add(BTag.UpdateTagCommand((long)item[table.ComponentID], ELocalMateriayType.ComponentIosAppDetail, (int)item[table.EditorTag], _EditorValue));
                    }
                }
                if (_UpdateCommandList.Count > 0)
                {
                    // All queued updates run in one call, and its returned count is added to the
                    // shared total under ResourceKeyF.
                    var result_SuccessCount = Operation.ExecuteNonQuery(_Index, _UpdateCommandList.ToArray());
                    lock (ResourceKeyF)
                    {
                        _SuccessCount += result_SuccessCount;
                    }
                }

                if (_TagCommand.Count > 0)
                {
                    // Tag commands run after the updates, and their count is not part of the
                    // result.
                    Operation.ExecuteNonQuery(_Index, _TagCommand.ToArray());
                }

                // Progress advances by the batch size rather than by the rows changed, so skipped
                // ids still count toward it.
                if (aProgress != null)
                {
                    lock (ResourceKeyF)
                    {
                        int value = MyConvert.ToInt(aProgress.Value, 0);
                        value += ids.Count;
                        aProgress.SetValue(value);
                    }
                }
            });
            return _SuccessCount;
        }

        /// <summary>
        /// Parses the app model from the JSON in aValue.Value, or uses a null model when aValue is
        /// null, and passes it to the Progress overload without progress reporting.
        /// </summary>
        public static int ComponentIosAppDetail_UPDATE(DBIndex _Index, string validColumn, ValidResult aValue, List<long> aSearchIDS = null)
        {
            AndroidAndIOSAppModel _Value = null;
            if (aValue != null)
            {
                _Value = MyJson.Deserialize<AndroidAndIOSAppModel>(aValue.Value);
            }
            return ComponentIosAppDetail_UPDATE(null, _Index, _Value, aSearchIDS);
        }

        /// <summary>
        /// Lock object that guards the progress update in the Progress overload of the delete.
        /// </summary>
        static object LockObj = new object();

        /// <summary>
        /// 修改 数据
        /// </summary>
        public static int ComponentIosAppDetail_UPDATE(DBIndex _Index, string validColumn, string aAppidArr, string aAppNameArr, List<long> aSearchIDS = null)
        {
            // Both pipe-separated strings must be non-empty to build a model; otherwise the update
            // runs with a null model.
            if (!string.IsNullOrEmpty(aAppidArr) && !string.IsNullOrEmpty(aAppNameArr))
            {
                // Empty segments are dropped by the split, so "|Foo||Bar" yields Foo and Bar, and
                // a string of only pipes falls through to the null-model call.
                string[] _AppidArr = aAppidArr.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
                string[] _AppNameArr = aAppNameArr.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);

                if (_AppidArr.Length != 0 && _AppNameArr.Length != 0)
                {
                    AndroidAndIOSAppModel _Value = new AndroidAndIOSAppModel();

                    // The first name segment becomes appName, and later segments are ignored.
                    foreach (string item in _AppNameArr)
                    {
                        if (!string.IsNullOrEmpty(item))
                        {
                            _Value.appName = item;
                            break;
                        }
                    }

                    // The first id that parses to a positive long becomes appKey; for example,
                    // "abc|42|7" gives 42 because "abc" converts to 0. If no segment parses,
                    // appKey keeps its default.
                    foreach (string item in _AppidArr)
                    {
                        long _Appid = MyConvert.ToLong(item, 0);
                        if (_Appid > 0)
                        {
                            _Value.appKey = _Appid;
                            break;
                        }
                    }
                    return ComponentIosAppDetail_UPDATE(null, _Index, _Value, aSearchIDS);
                }
            }
            return ComponentIosAppDetail_UPDATE(null, _Index, null, aSearchIDS);
        }

        /// <summary>
        /// 修改 数据
        /// </summary>
        public static int ComponentIosAppDetail_UPDATE(Progress aProgress, DBIndex _Index, Column aColumn, object aValue, ValidResult _Valid, List<long> aSearchIDS = null)
        {
            // Counts both rows written and rows already holding the requested value, using
            // Interlocked.
            int _SuccessCount = 0;

            MethodWindows.SplitList(aSearchIDS, 500, delegate (List<long> ids)
            {
                if (aProgress != null && aProgress.IsCancel == true)
                {
                    return;
                }

                // Only the target column is requested; the row loop also reads LocalStatus,
                // EditorTag and ComponentID.
                var _DataReader = BuildEditorSelect(ids, new Column[] {
                    aColumn
                }).ExecuteDataReader(_Index);
                // One update command is reused for every row, and its parameters and where clause
                // are replaced before each execution.
                var _Command = Table.ComponentIosAppDetailEditor.Update();
                foreach (var item in _DataReader.Read())
                {
                    // Progress advances once per row read, before the row is compared or written.
                    if (aProgress != null)
                    {
                        if (aProgress.IsCancel == true)
                        {
                            return;
                        }
                        lock (ResourceKeyF)
                        {
                            int value = MyConvert.ToInt(aProgress.Value, 0);
                            value++;
                            aProgress.SetValue(value);
                        }
                    }

                    var __Value = item[aColumn];

                    // The equality check runs only when both the stored and the requested value
                    // are non-null; otherwise the row is written.
                    if (__Value != null && aValue != null)
                    {
                        // For the MaterialLibRelations column, the name match ignores case. A row
                        // is left untouched and uncounted when its stored relations fail to
                        // deserialize or hold no entry with LibType 3.
                        if (aColumn.Name.ToLower() == Table.ComponentIosAppDetailEditor.MaterialLibRelations.Name.ToLower())
                        {
                            var list = MyJson.Deserialize<MaterialLibRelationVo[]>(__Value);
                            if (list == null)
                            {
                                continue;
                            }
                            if (list.Find(o => o.LibType == 3) == null)
                            {
                                continue;
                            }
                        }
                        // An already matching value counts as a success without a write.
                        if (BTag.CheckValue(aColumn, __Value, aValue))
                        {
                            Interlocked.Increment(ref _SuccessCount);
                            continue;
                        }
                    }

                    // The row's LocalStatus JSON is parsed and turned into the new status by
                    // BuildLocalStatusJson, together with the validation result and the column
                    // name.
                    var _LocalStatusList = MyJson.Deserialize<List<LocalStatusModel>>((string)item[Table.ComponentIosAppDetailEditor.LocalStatus]);

                    var __LocalStatus = BuildLocalStatusJson(_Valid, _LocalStatusList, aColumn.Name);

                    // BuildColumnParameters receives the row's current EditorTag along with the
                    // new value and status.
                    _Command.Parameters = new Parameters[] { BuildColumnParameters(aColumn, aValue, (int)item[Table.ComponentIosAppDetailEditor.EditorTag], __LocalStatus) };

                    _Command.WhereBuilder = Table.ComponentIosAppDetailEditor.ComponentID == (string)item[Table.ComponentIosAppDetailEditor.ComponentID];

                    // Each row is written on its own, and only a positive affected count is added
                    // to the total.
                    if (_Command.ExecuteNonQuery(_Index) > 0)
                    {
                        Interlocked.Increment(ref _SuccessCount);
                    }

                    // The tag record receives the rebuilt local status. It is inserted as an
                    // Update tag when HasNoEditorTag is true and otherwise updated with the
                    // current EditorTag.
                    if (HasNoEditorTag(_Index, item))
                    {
                        BTag.InsertTag(_Index, (long)item[Table.ComponentIosAppDetailEditor.ComponentID], 0, 0, ETagType.Update, ELocalMateriayType.ComponentIosAppDetail, __LocalStatus);
                    }
                    else
                    {
                        BTag.UpdateTag(_Index, (long)item[Table.ComponentIosAppDetailEditor.ComponentID], ELocalMateriayType.ComponentIosAppDetail, (int)item[Table.ComponentIosAppDetailEditor.EditorTag], __LocalStatus);
                    }
                }
            });
            return _SuccessCount;
        }



        /// <summary>
        /// 修改 数据
        /// </summary>
        public static int ComponentIosAppDetail_UPDATE(DBIndex _Index, AndroidAndIOSAppModel AppInfo, List<long> aSearchIDS = null)
        {
            // Runs the Progress overload without progress reporting.
            return ComponentIosAppDetail_UPDATE(null, _Index, AppInfo, aSearchIDS);
        }

        /// <summary>
        /// 修改 数据
        /// </summary>
        public static int ComponentIosAppDetail_UPDATE(Progress aProgress, DBIndex _Index, AndroidAndIOSAppModel AppInfo, List<long> aSearchIDS = null)
        {
            // Counts rows written and rows whose app already matches, using Interlocked.
            int _SuccessCount = 0;

            MethodWindows.SplitList(aSearchIDS, 500, delegate (List<long> ids)
            {
                if (aProgress != null && aProgress.IsCancel == true)
                {
                    return;
                }

                // Relations and app id are selected; the match test also reads Appname from the
                // row.
                var _DataReader = BuildEditorSelect(ids, new Column[] {
                    Table.ComponentIosAppDetailEditor.MaterialLibRelations,
                    Table.ComponentIosAppDetailEditor.Appid
                }).ExecuteDataReader(_Index);
                var _Command = Table.ComponentIosAppDetailEditor.Update();

                foreach (var item in _DataReader.Read())
                {
                    if (aProgress != null)
                    {
                        if (aProgress.IsCancel == true)
                        {
                            return;
                        }
                        lock (ResourceKeyF)
                        {
                            int value = MyConvert.ToInt(aProgress.Value, 0);
                            value++;
                            aProgress.SetValue(value);
                        }
                    }

                    var __Value = item[Table.ComponentIosAppDetailEditor.MaterialLibRelations];

                    // The match test runs only when the row has stored relations.
                    if (__Value != null && AppInfo != null)
                    {
                        // Stays 0 when no LibType 3 relation is found, so a requested appKey of 0
                        // with the same name counts as matching.
                        long oldMaterialLibRelationAppId = 0;

                        var list = MyJson.Deserialize<MaterialLibRelationVo[]>(__Value);

                        // Deserialize can return null on this path; that is treated as no relation.
                        var relation = list == null ? null : list.Find(o => o.LibType == 3);

                        if (relation != null)
                        {
                            oldMaterialLibRelationAppId = relation.LibId;
                        }

                        // Both the relation's app key and the stored app name must equal the
                        // request; for example, stored LibId 42 and name Foo against appKey 42 and
                        // appName Foo skips the row.
                        if (AppInfo.appKey == oldMaterialLibRelationAppId && AppInfo.appName == (string)item[Table.ComponentIosAppDetailEditor.Appname])
                        {
                            Interlocked.Increment(ref _SuccessCount);
                            continue;
                        }
                    }

                    // Id, name, logo and download link are all taken from the model and written
                    // together.
                    var _BuilidParameters = new ParameterArray();

                    _BuilidParameters.Add(Table.ComponentIosAppDetailEditor.Appid, AppInfo.appKey);
                    _BuilidParameters.Add(Table.ComponentIosAppDetailEditor.Appname, AppInfo.appName);
                    _BuilidParameters.Add(Table.ComponentIosAppDetailEditor.Apppic, AppInfo.appLogo);
                    _BuilidParameters.Add(Table.ComponentIosAppDetailEditor.Appdownloadurl, AppInfo.downloadUrl);//应用下载链接

                    // The relations value built here holds a single LibType 3 entry at
                    // IndexInMaterial 1 that points at the new appKey; it is not merged with the
                    // row's stored entries.
                    var _MaterialLibRelationModel = new MaterialLibRelationVo()
                    {
                        LibType = 3,
                        IndexInMaterial = 1,
                        LibId = AppInfo.appKey
                    };

                    // App-related errors are removed from the stored local status, and the result
                    // is both written to the row and passed to the tag.
                    var __LocalStatus = ComponentIosAppDetailValid.RemoveAppError(MyJson.Deserialize<List<LocalStatusModel>>((string)item[Table.ComponentIosAppDetailEditor.LocalStatus]));


                    var __MaterialLibRelations = MyJson.SerializeObject(new MaterialLibRelationVo[] { _MaterialLibRelationModel });

                    _Command.Parameters = new Parameters[] { BComponentIosAppDetail.BuildParameters(_BuilidParameters, (int)item[Table.ComponentIosAppDetailEditor.EditorTag], __LocalStatus, __MaterialLibRelations) };

                    _Command.WhereBuilder = Table.ComponentIosAppDetailEditor.ComponentID == (string)item[Table.ComponentIosAppDetailEditor.ComponentID];

                    // Each row is written on its own, and only a positive affected count is added.
                    if (_Command.ExecuteNonQuery(_Index) > 0)
                    {
                        Interlocked.Increment(ref _SuccessCount);
                    }

                    // Inserts an Update tag when HasNoEditorTag is true; otherwise updates the
                    // existing tag with the row's EditorTag.
                    if (HasNoEditorTag(_Index, item))
                    {
                        BTag.InsertTag(_Index, (long)item[Table.ComponentIosAppDetailEditor.ComponentID], 0, 0, ETagType.Update, ELocalMateriayType.ComponentIosAppDetail, __LocalStatus);
                    }
                    else
                    {
                        BTag.UpdateTag(_Index, (long)item[Table.ComponentIosAppDetailEditor.ComponentID], ELocalMateriayType.ComponentIosAppDetail, (int)item[Table.ComponentIosAppDetailEditor.EditorTag], __LocalStatus);
                    }
                }
            });
            return _SuccessCount;
        }


        public static int ComponentIosAppDetail_DELETE(List<long> aSearchIDS = null, bool? isValid = null)
        {
            // Opens its own index, runs the delete on it, and closes it before returning the
            // count.
            DBIndex _Index = DbClass.NewIndex(true);
            var result = ComponentIosAppDetail_DELETE(_Index, aSearchIDS, isValid);
            DbClass.CloseIndex(_Index);
            return result;
        }

        /// <summary>
        /// 删除 文件并删除本地数据 
        /// </summary>
        public static int ComponentIosAppDetail_DELETE(DBIndex _Index, List<long> aSearchIDS = null, bool? isValid = null)
        {
            // Counts rows already deleted, New rows removed and rows marked deleted.
            int _SuccessCount = 0;

            MethodWindows.SplitList(aSearchIDS, 500, delegate (List<long> ids)
            {
                var command = Table.ComponentIosAppDetailEditor.Select(
                    Table.ComponentIosAppDetailEditor.ComponentID,
                    Table.ComponentIosAppDetailEditor.EditorTag
                    );

                // With a null or empty batch no filter is set, so the select reads every editor
                // row.
                if (ids != null && ids.Count > 0)
                {
                    command.WhereBuilder = Table.ComponentIosAppDetailEditor.ComponentID == ids.ToArray();
                }

                var _DataReader = command.ExecuteDataReader(_Index);

                var _InsertSqlList = new List<long>();

                var _UpdateSqlList = new List<long>();

                foreach (var item in _DataReader.Read())
                {
                    // Rows already tagged DeleteSuccess count as done and get no further write.
                    if ((int)item[Table.ComponentIosAppDetailEditor.EditorTag] == (int)EComponentEditorTag.DeleteSuccess)
                    {
                        _SuccessCount++;
                        continue;
                    }
                    // New rows are removed outright; every other tag goes to the mark-as-deleted
                    // path.
                    if ((int)item[Table.ComponentIosAppDetailEditor.EditorTag] == (int)EComponentEditorTag.New)
                    {
                        _InsertSqlList.Add((long)item[Table.ComponentIosAppDetailEditor.ComponentID]);
                    }
                    else
                    {
                        _UpdateSqlList.Add((long)item[Table.ComponentIosAppDetailEditor.ComponentID]);
                    }
                }
                int __SuccessCount = 0;
                if (_InsertSqlList.Count > 0)
                {
                    // New rows are deleted from the editor table and then from the component list;
                    // a non-positive count is reported through ThrowHelper.Error before the
                    // component list delete.
                    __SuccessCount = BCommon.Delete(_Index, Table.ComponentIosAppDetailEditor, _InsertSqlList);

                    if (__SuccessCount <= 0)
                    {
                        ThrowHelper.Error("删除ElementsIosBrowseTrackingViewEditor失败");
                    }

                    BComponentList.Delete(_Index, _InsertSqlList);

                    _SuccessCount += __SuccessCount;
                }

                int __SuccessCount2 = 0;
                if (_UpdateSqlList.Count > 0)
                {
                    // The component list is joined to the published detail table and filtered on
                    // the published ComponentID, so only ids that have a published row get marked.
                    var _ComponentListSelect = Table.ComponentList.Select(BComponentList.UpdateCommonParameters);

                    _ComponentListSelect.LeftJoin(Table.ComponentIosAppDetail, Table.ComponentList.ComponentId == Table.ComponentIosAppDetail.ComponentID);

                    _ComponentListSelect.WhereBuilder = Table.ComponentIosAppDetail.ComponentID == _UpdateSqlList.ToArray();

                    var _DataReader2 = _ComponentListSelect.ExecuteDataReader(_Index);

                    var _CommandList = new List<Command>();
                    foreach (var item in _DataReader2.Read())
                    {
                        // Marks the editor row DeleteSuccess instead of removing it.
                        var _Command = Table.ComponentIosAppDetailEditor.Update(
                            Table.ComponentIosAppDetailEditor.EditorTag.Set(EComponentEditorTag.DeleteSuccess)

                            );

                        // Any non-null isValid, true or false, also clears LocalStatus.
                        if (isValid != null)
                        {
                            _Command.Parameters.Add(
                                   Table.ComponentIosAppDetailEditor.LocalStatus.Set(null)
                                   );
                        }

                        _Command.WhereBuilder = Table.ComponentIosAppDetailEditor.ComponentID == (long)item[Table.ComponentIosAppDetailEditor.ComponentID];

                        _CommandList.Add(_Command);
                    }
                    if (_CommandList.Count > 0)
                    {
                        // All marks run in one call, and their affected count is added.
                        __SuccessCount2 = Operation.ExecuteNonQuery(_Index, _CommandList.ToArray());
                        _SuccessCount += __SuccessCount2;
                    }
                }

                // Tags for the batch ids are removed last, with isValid passed through.
                BTag.DeleteTag(_Index, ids, ELocalMateriayType.ComponentIosAppDetail, isValid);
            });
            return _SuccessCount;
        }

        /// <summary>
        /// 设置 文件并删除本地引用
        /// </summary>
        public static int ComponentIosAppDetail_DELETE(Progress aProgress, DBIndex _Index, List<long> aSearchIDS = null)
        {
            // Counts rows already deleted, New rows removed and rows rewritten.
            int _SuccessCount = 0;

            MethodWindows.SplitList(aSearchIDS, 500, delegate (List<long> ids)
            {
                if (aProgress != null && aProgress.IsCancel == true)
                {
                    return;
                }

                var command = Table.ComponentIosAppDetailEditor.Select(
                    Table.ComponentIosAppDetailEditor.ComponentID,
                    Table.ComponentIosAppDetailEditor.EditorTag
                    );

                if (ids != null && ids.Count > 0)
                {
                    command.WhereBuilder = Table.ComponentIosAppDetailEditor.ComponentID == ids.ToArray();
                }

                var _DataReader = command.ExecuteDataReader(_Index);

                // The component list joined to the published detail table supplies the summary
                // columns used to rewrite the non-new rows; the join is built for every batch
                // before the loop.
                var _ResetEditTagCommand = Table.ComponentList.Select(SummaryColumns.ToArray());
                _ResetEditTagCommand.LeftJoin(Table.ComponentIosAppDetail, new ColumnPair(Table.ComponentList.ComponentId, Table.ComponentIosAppDetail.ComponentID));

                var _DeleteSqlList = new List<long>();

                var _UpdateSqlList = new List<long>();

                // Unlike the delete without progress, this one undoes edits: New rows are removed
                // and the rest are rebuilt from the published data.
                foreach (var item in _DataReader.Read())
                {
                    if (aProgress != null && aProgress.IsCancel == true)
                    {
                        return;
                    }
                    if ((int)item[Table.ComponentIosAppDetailEditor.EditorTag] == (int)EComponentEditorTag.DeleteSuccess)
                    {
                        Interlocked.Increment(ref _SuccessCount);
                        continue;
                    }
                    if ((int)item[Table.ComponentIosAppDetailEditor.EditorTag] == (int)EComponentEditorTag.New)
                    {
                        _DeleteSqlList.Add((long)item[Table.ComponentIosAppDetailEditor.ComponentID]);
                        continue;
                    }
                    _UpdateSqlList.Add((long)item[Table.ComponentIosAppDetailEditor.ComponentID]);
                }

                int __SuccessCount = 0;
                if (_DeleteSqlList.Count > 0)
                {
                    // A non-positive delete count is only logged, so the batch still goes on to
                    // the component list delete.
                    __SuccessCount = ComponentRepository.DeleteComponentsByIds(_Index, _DeleteSqlList);
                    if (__SuccessCount <= 0)
                    {
                        AppLogger.Logger.Error("删除ElementsIosBrowseTrackingViewEditor失败");
                    }
                    BComponentList.Delete(_Index, _DeleteSqlList);
                    _SuccessCount += __SuccessCount;
                }

                int __SuccessCount2 = 0;
                if (_UpdateSqlList.Count > 0)
                {
                    var _CommandList = new List<Command>();
                    // The join is filtered to the ids that need rebuilding.
                    _ResetEditTagCommand.WhereBuilder = Table.ComponentIosAppDetail.ComponentID == _UpdateSqlList.ToArray();
                    var _DataReader2 = _ResetEditTagCommand.ExecuteDataReader(_Index);
                    foreach (var item2 in _DataReader2.Read())
                    {
                        // CopyDetailToEditor builds a command from the joined row for its
                        // component id, and a null result is dropped.
                        var _Command = ComponentRepository.CopyDetailToEditor(item2, (long)item2[Table.ComponentIosAppDetail.ComponentID]);

                        if (_Command != null)
                        {
                            _CommandList.Add(_Command);
                        }
                    }
                    if (_CommandList.Count > 0)
                    {
                        __SuccessCount2 = Operation.ExecuteNonQuery(_Index, _CommandList.ToArray());
                        _SuccessCount += __SuccessCount2;
                    }

                    // Progress changes here only when some rows needed rebuilding, and the amount
                    // added is the running success total.
                    if (aProgress != null)
                    {
                        lock (LockObj)
                        {
                            int value = MyConvert.ToInt(aProgress.Value, 0);
                            value += _SuccessCount;
                            aProgress.SetValue(value);
                        }
                    }
                }

                // Tags for the batch are removed, with true passed in the isValid position.
                BTag.DeleteTag(_Index, ids, ELocalMateriayType.ComponentIosAppDetail, true);
            });
            return _SuccessCount;
        }
    }
}
