/*
 * Carries out bulk edits of Android app detail components in the editor table, one worker per
 * operation: set one column, replace the bound app, rebind, or delete. Each worker keeps its
 * inputs, a shared Progress and a _SuccessCount as fields, and its method takes one list of
 * component ids, so counts build up across calls. A worker returns at once if the progress is
 * cancelled, reads the batch's editor rows, and writes changes keyed by component id. The update
 * workers then insert or update each row's tag through BTag, while the deleter removes the tags of
 * the whole list at its end. Shared counters are changed with Interlocked or under a lock.
 */
using AppDetailData;
using Diagnostics;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Valid;
using QuaveNor.Feed.Lanmenia.Model;
using System.Collections.Generic;
using System.Threading;

namespace Prilarix.HuiChuan.Bll
{
    using static Prilarix.Data.V3.HuiChuan;
    using BComponentList = Prilarix.LanmeNia.Bll.BComponentList;
    public partial class BComponentAndroidAppDetail
    {
        /// <summary>
        /// The filters the class hands to Find: the channel id column of the input, and the
        /// material library relation of type 2 (the channel, as the insert writes it).
        /// </summary>
        private sealed class PredicateCache
        {
            /// <summary>
            /// One shared instance whose methods serve as predicates, as in the Find call of
            /// UpdateLocalStatus.
            /// </summary>
            public static readonly PredicateCache Instance = new PredicateCache();

            /// <summary>
            /// Matches on column name only, so any SqlColumn whose Name equals Channelid's Name
            /// counts.
            /// </summary>
            internal bool IsChannelIdColumn(KeyValuePair<SqlColumn, object> a)
            {
                return a.Key.Name == ComponentAndroidAppDetailEditor.Channelid.Name;
            }

            /// <summary>
            /// Type 2 is the relation AppChangeContext writes, with the app's packageKey as its
            /// LibId.
            /// </summary>
            internal bool IsLibTypeTwo(MaterialLibRelationVo a)
            {
                return a.LibType == 2;
            }
        }

        private sealed partial class ColumnNameMatcher
        {
            /// <summary>
            /// The comparison is ordinal and case-sensitive, and a null Name on the argument
            /// throws.
            /// </summary>
            internal bool MatchesColumnName(SqlColumn a)
            {
                return a.Name.Equals(item.Name);
            }
        }

        /// <summary>
        /// The column to look for must be set before the method is used as a predicate.
        /// </summary>
        private sealed class ParameterColumnMatcher
        {
            public Column aColumn;

            /// <summary>
            /// Compares by name, so two different Column objects with the same Name match.
            /// </summary>
            internal bool MatchesParameterColumn(Parameter a)
            {
                return a.Column.Name.Equals(aColumn.Name);
            }
        }

        private sealed class ParameterNameMatcher
        {
            public Parameter para;

            internal bool MatchesParameterName(Parameter a)
            {
                // Matches any parameter whose column name equals that of para, whatever its value.
                return a.Column.Name.Equals(para.Column.Name);
            }
        }

        /// <summary>
        /// 批量更新配置
        /// </summary>
        private sealed class LocalStatusUpdater
        {
            /// <summary>
            /// Optional; when null, cancel checks inside the loop and progress counting are
            /// skipped.
            /// </summary>
            public Progress aProgress;
            /// <summary>
            /// The single column written to every row of the batch.
            /// </summary>
            public Column aColumn;
            /// <summary>
            /// The new value; when null, the unchanged-value check is skipped and every row is
            /// written.
            /// </summary>
            public object aValue;
            public DBIndex _Index;
            /// <summary>
            /// Counts rows that already hold the value plus rows the update changed; incremented
            /// atomically because it is shared.
            /// </summary>
            public int _SuccessCount;
            /// <summary>
            /// The validation result merged into each row's local status under this column's name.
            /// </summary>
            public ValidResult _Valid;

            /// <summary>
            /// For each editor row, counts it as a success without writing when the stored value
            /// already matches, otherwise writes the value with edit tag and status and refreshes
            /// the row's tag.
            /// </summary>
            internal void UpdateLocalStatus(List<long> ids)
            {
                // Cancelled before start: nothing is read or written for this batch.
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }

                DataReader _Reader = BuildEditorSelect(ids, new Column[] { aColumn }).ExecuteDataReader(_Index);
                // One command serves every row; its parameters and where clause are replaced
                // before each execute.
                Command _Command = ComponentAndroidAppDetailEditor.Update(new Parameter[0]);

                foreach (DataReaderItem item in _Reader.Read())
                {
                    if (aProgress != null)
                    {
                        // A cancel mid-batch returns at once, and rows already written stay
                        // written.
                        if (aProgress.IsCancel) { return; }
                        // The lock keeps the read, add and set of the progress value from
                        // interleaving with other writers; each row adds one.
                        lock (EditorKey)
                        {
                            int value = MyConvert.ToInt(aProgress.Value);

                            Interlocked.Increment(ref value);

                            aProgress.SetValue(value);

                        }
                    }

                    object _VO = item[aColumn];

                    // Only when both the stored and the new value exist can a row be skipped; a
                    // null on either side goes straight to the write.
                    if (_VO != null && aValue != null)
                    {

                        // For the material lib relations column, a row whose JSON does not parse
                        // or has no type-2 relation moves on to the next row with no write and no
                        // success.
                        if (aColumn.Name.ToLower() == "materiallibrelations")
                        {
                            var _MaterialLibRelations = MyJson.Deserialize<MaterialLibRelationVo[]>(_VO);

                            if (_MaterialLibRelations == null)
                            {
                                continue;
                            }
                            else
                            {
                                // Looks for a relation with LibType 2; with relations of types 1
                                // and 2, the second is found and the row goes on to the value
                                // check.
                                var _libIDExist = QuaveNor.Extensions.Find(_MaterialLibRelations, PredicateCache.Instance.IsLibTypeTwo);

                                if (_libIDExist == null)
                                {
                                    continue;
                                }
                            }
                        }

                        // When BTag.CheckValue accepts the stored and new value, the row counts as
                        // a success and the update is not sent.
                        if (BTag.CheckValue(aColumn, _VO, aValue))
                        {
                            Interlocked.Increment(ref _SuccessCount);
                            continue;
                        }
                    }
                    var _local_status = MyJson.Deserialize<List<LocalStatusModel>>((string)item[ComponentAndroidAppDetailEditor.LocalStatus]);
                    // The row's status, rebuilt with this column's validation result, becomes the
                    // string written back and put on the tag.
                    var _validStr = BComponentAndroidAppDetail.UpdateLocalStatus(_Valid, _local_status, aColumn.Name);

                    // The row's current EditorTag and the rebuilt status go into the update with
                    // the new value.
                    _Command.Parameters = new Parameters[] { BuildEditParameters(aColumn, aValue, (int)item[ComponentAndroidAppDetailEditor.EditorTag], _validStr) };
                    _Command.WhereBuilder = ComponentAndroidAppDetailEditor.ComponentID == (string)item[ComponentAndroidAppDetailEditor.ComponentID];

                    // Only rows the database reports as changed are counted.
                    if (_Command.ExecuteNonQuery(_Index) > 0)
                    {
                        Interlocked.Increment(ref _SuccessCount);
                    }

                    // The tag step runs whether or not the update changed a row: a row without an
                    // editor tag gets a new Update tag, others have theirs updated with the row's
                    // EditorTag and status.
                    if (HasNoEditorTag(_Index, item))
                    {
                        BTag.InsertTag(_Index, (long)item[ComponentAndroidAppDetailEditor.ComponentID], 0, 0, ETagType.Update, ELocalMateriayType.ComponentAndroidAppDetail, _validStr);
                    }
                    else
                    {
                        BTag.UpdateTag(_Index, (long)item[ComponentAndroidAppDetailEditor.ComponentID], ELocalMateriayType.ComponentAndroidAppDetail, (int)item[ComponentAndroidAppDetailEditor.EditorTag], _validStr);
                    }
                }
            }
        }

        /// <summary>
        /// Points every row of a batch at the app in AppInfo, overwriting all app columns and the
        /// lib relations with no unchanged-value check.
        /// </summary>
        private sealed class AppChangeContext
        {
            public Progress aProgress;
            /// <summary>
            /// Source of all app columns; packageKey goes both to Channelid and, as LibId, to the
            /// type-2 relation.
            /// </summary>
            public AndroidAndIOSAppModel AppInfo;
            public DBIndex _Index;
            public int _SuccessCount;

            internal void UpdateAppInfo(List<long> ids)
            {
                // Cancelled before start: nothing is read or written for this batch.
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }

                DataReader _Reader = BuildEditorSelect(ids, new Column[] { ComponentAndroidAppDetailEditor.MaterialLibRelations, ComponentAndroidAppDetailEditor.Appid, ComponentAndroidAppDetailEditor.Channelid }).ExecuteDataReader(_Index);
                Command _Command = ComponentAndroidAppDetailEditor.Update(new Parameter[0]);

                foreach (DataReaderItem item in _Reader.Read())
                {
                    if (aProgress != null)
                    {
                        // A cancel mid-batch returns at once, leaving earlier rows updated.
                        if (aProgress.IsCancel) { return; }
                        lock (EditorKey)
                        {
                            int value = MyConvert.ToInt(aProgress.Value);

                            Interlocked.Increment(ref value);

                            aProgress.SetValue(value);

                        }
                    }

                    var _local_status = MyJson.Deserialize<List<LocalStatusModel>>((string)item[ComponentAndroidAppDetailEditor.LocalStatus]);
                    // App errors are removed from the row's status, and the result is written back
                    // and put on the tag.
                    var _validStr = SEMSeniorAndroidValid.RemoveAppError(_local_status);


                    ParameterArray _ParaArray = new ParameterArray();
                    _ParaArray.Add(ComponentAndroidAppDetailEditor.Appid, AppInfo.appKey, false);
                    _ParaArray.Add(ComponentAndroidAppDetailEditor.Channelid, AppInfo.packageKey, false);
                    _ParaArray.Add(ComponentAndroidAppDetailEditor.Apppackagename, AppInfo.packageName, false);
                    _ParaArray.Add(ComponentAndroidAppDetailEditor.Appname, AppInfo.appName, false);
                    _ParaArray.Add(ComponentAndroidAppDetailEditor.Apppic, AppInfo.appLogo, false);
                    _ParaArray.Add(ComponentAndroidAppDetailEditor.Appdownloadurl, AppInfo.downloadUrl, false);
                    _ParaArray.Add(ComponentAndroidAppDetailEditor.Appversionname, AppInfo.versionName, false);
                    _ParaArray.Add(ComponentAndroidAppDetailEditor.Appdeveloper, AppInfo.developer, false);
                    _ParaArray.Add(ComponentAndroidAppDetailEditor.Appprivacy, AppInfo.privacy, false);
                    _ParaArray.Add(ComponentAndroidAppDetailEditor.Apppermission, AppInfo.permission, false);

                    // Replaces whatever relations the row had with a single one; a packageKey of
                    // 123 gives a one-element array with LibType 2, IndexInMaterial 1 and LibId
                    // 123.
                    var _MaterialLibRelation = new MaterialLibRelationVo()
                    {
                        LibType = 2,
                        IndexInMaterial = 1,
                        LibId = AppInfo.packageKey,
                    };

                    var _material_libs_value = MyJson.SerializeObject(new MaterialLibRelationVo[] { _MaterialLibRelation }, "");

                    // AddStatusParameters joins the app columns with the row's EditorTag, the
                    // cleaned status and the relation JSON.
                    _Command.Parameters = new Parameters[] { AddStatusParameters(_ParaArray, (int)item[ComponentAndroidAppDetailEditor.EditorTag], _validStr, _material_libs_value) };
                    _Command.WhereBuilder = ComponentAndroidAppDetailEditor.ComponentID == (string)item[ComponentAndroidAppDetailEditor.ComponentID];

                    // Counted only when the database reports a changed row.
                    if (_Command.ExecuteNonQuery(_Index) > 0)
                    {
                        Interlocked.Increment(ref _SuccessCount);
                    }

                    // Tag handling matches the other workers: insert when the row has no editor
                    // tag, update otherwise.
                    if (HasNoEditorTag(_Index, item))
                    {
                        BTag.InsertTag(_Index, (long)item[ComponentAndroidAppDetailEditor.ComponentID], 0, 0, ETagType.Update, ELocalMateriayType.ComponentAndroidAppDetail, _validStr);
                    }
                    else
                    {
                        BTag.UpdateTag(_Index, (long)item[ComponentAndroidAppDetailEditor.ComponentID], ELocalMateriayType.ComponentAndroidAppDetail, (int)item[ComponentAndroidAppDetailEditor.EditorTag], _validStr);
                    }
                }
            }
        }

        /// <summary>
        /// ExModel 批量绑定
        /// </summary>
        private sealed class BindTypeContext
        {
            public Progress aProgress;
            /// <summary>
            /// The target level, compared and stored as its int value.
            /// </summary>
            public EComponentBindLevel aBindLevel;
            /// <summary>
            /// The binding id string written as-is to ComponentBindings.
            /// </summary>
            public string aBindIDs;
            public DBIndex _Index;
            public int _SuccessCount;

            /// <summary>
            /// Unlike the other workers, gathers all updates and tag commands first, sends each
            /// list in one ExecuteNonQuery call, and advances progress by the whole batch size.
            /// </summary>
            internal void UpdateBindings(List<long> ids)
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }

                DataReader _Reader = BuildEditorSelect(ids, new Column[] { ComponentAndroidAppDetailEditor.ComponentBindings, ComponentAndroidAppDetailEditor.ComponentLevel }).ExecuteDataReader(_Index);

                List<Command> _Command = new List<Command>();
                List<Command> _TagCommand = new List<Command>();

                foreach (DataReaderItem item in _Reader.Read())
                {
                    // A cancel here returns before anything is sent, so no update or tag of this
                    // batch is written.
                    if (aProgress != null && aProgress.IsCancel) { return; }

                    object _tagValue = item[ComponentAndroidAppDetailEditor.ComponentLevel];

                    // A row is skipped only when level and bindings both already match; a match on
                    // one alone still rewrites both.
                    if (BTag.CheckValue(ComponentAndroidAppDetailEditor.ComponentLevel, _tagValue, (int)aBindLevel))
                    {
                        object _valu = item[ComponentAndroidAppDetailEditor.ComponentBindings];

                        if (BTag.CheckValue(ComponentAndroidAppDetailEditor.ComponentBindings, _valu, aBindIDs))
                        {
                            continue;
                        }
                    }

                    ParameterArray _Parameter = new ParameterArray();
                    BTag.GetParameter(ComponentAndroidAppDetailEditor.ComponentLevel, (int)aBindLevel, ref _Parameter, true);
                    BTag.GetParameter(ComponentAndroidAppDetailEditor.ComponentBindings, aBindIDs, ref _Parameter, true);

                    // Only EditorTag 0 is changed, to 2; rows with other tags keep them.
                    if ((int)item[ComponentAndroidAppDetailEditor.EditorTag] == 0)
                    {
                        //新增  记下来 后续修改状态
                        _Parameter.Add(ComponentAndroidAppDetailEditor.EditorTag, 2, false);
                    }
                    _Command.Add(ComponentAndroidAppDetailEditor.Update(_Parameter, ComponentAndroidAppDetailEditor.ComponentID == (string)item[ComponentAndroidAppDetailEditor.ComponentID]));

                    bool _insertTag = HasNoEditorTag(_Index, item);
                    // LocalStatus goes to the tag unchanged, since a rebind writes no validation
                    // result.
                    var _validStr = (string)item[ComponentAndroidAppDetailEditor.LocalStatus];

                    if (_insertTag)
                    {
                        _TagCommand.Add(BTag.InsertTagCommand((long)item[ComponentAndroidAppDetailEditor.ComponentID], 0, 0, ETagType.Update, ELocalMateriayType.ComponentAndroidAppDetail, _validStr));
                    }
                    else
                    {
                        _TagCommand.Add(BTag.UpdateTagCommand((long)item[ComponentAndroidAppDetailEditor.ComponentID], ELocalMateriayType.ComponentAndroidAppDetail, (int)item[ComponentAndroidAppDetailEditor.EditorTag], _validStr));
                    }
                }
                // The affected-row total of the batch is added under EditorKey because the counter
                // is shared.
                if (_Command.Count > 0)
                {
                    int _tempCount = Operation.ExecuteNonQuery(_Index, _Command.ToArray());
                    lock (EditorKey)
                        _SuccessCount += _tempCount;
                }

                if (_TagCommand.Count > 0)
                {
                    // Tag command results are not added to the success count.
                    Operation.ExecuteNonQuery(_Index, _TagCommand.ToArray());
                }

                // Progress grows by ids.Count, skipped rows included; 50 ids add 50 even if 10
                // were already bound.
                if (aProgress != null)
                {
                    lock (EditorKey)
                    {
                        int value = MyConvert.ToInt(aProgress.Value);

                        value = value + ids.Count;

                        aProgress.SetValue(value);
                    }
                }
            }
        }

        /// <summary>
        /// Holds one column name for filtering status entries; both methods test the same equality.
        /// </summary>
        private sealed class LocalStatusContext
        {
            public string ValidColumn;

            internal bool IsValidColumnName(LocalStatusModel e)
            {
                return e.ColumnName == ValidColumn;
            }

            internal bool IsValidColumnEntry(LocalStatusModel e)
            {
                return e.ColumnName == ValidColumn;
            }
        }

        /// <summary>
        /// 批量删除 ( 已推送的生成待删除标记，其他的直接删除)
        /// </summary>
        private sealed class ComponentDeleter
        {
            public Progress aProgress;
            public int _SuccessCount;
            public DBIndex _Index;

            /// <summary>
            /// Splits the batch by EditorTag: tag 0 is only counted, tag 1 is deleted outright, and
            /// any other tag is treated as pushed and copied through AppDetailQueries; tags for the
            /// whole list are removed at the end.
            /// </summary>
            internal void DeleteComponents(List<long> ids)
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }

                // Only id and EditorTag are read, since EditorTag alone decides each row's path.
                Command _Parameter = ComponentAndroidAppDetailEditor.Select(ComponentAndroidAppDetailEditor.ComponentID, ComponentAndroidAppDetailEditor.EditorTag);

                // With a null or empty list no id filter is added to the select.
                if (ids != null && ids.Count > 0)
                {
                    _Parameter.WhereBuilder = ComponentAndroidAppDetailEditor.ComponentID == ids.ToArray();
                }

                DataReader _Reader = _Parameter.ExecuteDataReader(_Index);

                // Prepared here, but its filter is set and it runs only when pushed ids exist.
                Command _Command = ComponentList.Select(DetailColumns.ToArray());

                _Command.LeftJoin(ComponentAndroidAppDetail, new ColumnPair(ComponentList.ComponentId, ComponentAndroidAppDetail.ComponentID));

                List<long> _BIDs = new List<long>();
                List<long> _PushedIDs = new List<long>();

                foreach (DataReaderItem item in _Reader.Read())
                {

                    if (aProgress != null && aProgress.IsCancel) { return; }

                    // Tag 0 counts as a success with nothing deleted here; tag 2 or any other
                    // value that is not 0 or 1 lands in the pushed list.
                    if ((int)item[ComponentAndroidAppDetailEditor.EditorTag] == 0)
                    {
                        Interlocked.Increment(ref _SuccessCount);
                    }
                    else if ((int)item[ComponentAndroidAppDetailEditor.EditorTag] == 1)
                    {
                        //无推送过的程序化删除
                        _BIDs.Add((long)item[ComponentAndroidAppDetailEditor.ComponentID]);
                    }
                    else
                    {
                        _PushedIDs.Add((long)item[ComponentAndroidAppDetailEditor.ComponentID]);
                    }
                }

                int result = 0;

                if (_BIDs.Count > 0)
                {
                    result = AppDetailQueries.DeleteByIds(_Index, _BIDs);

                    // A zero or negative result is only logged; the component list delete still
                    // runs and the result is still added.
                    if (result <= 0)
                    {
                        AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(184368));
                    }

                    BComponentList.Delete(_Index, _BIDs);

                    _SuccessCount += result;
                }

                int result2 = 0;

                if (_PushedIDs.Count > 0)
                {
                    // Pushed rows are not deleted here; their joined detail rows are read and each
                    // becomes a copy command, with null results dropped.
                    _Command.WhereBuilder = ComponentAndroidAppDetail.ComponentID == _PushedIDs.ToArray();

                    DataReader _DetailReader = _Command.ExecuteDataReader(_Index);

                    List<Command> _CopyCommands = new List<Command>();

                    foreach (DataReaderItem detail in _DetailReader.Read())
                    {
                        Command _CopyCommand = AppDetailQueries.CopyFromAppDetail(detail, (long)detail[ComponentAndroidAppDetail.ComponentID]);

                        if (_CopyCommand != null)
                        {
                            _CopyCommands.Add(_CopyCommand);
                        }
                    }

                    if (_CopyCommands.Count > 0)
                    {
                        // All copy commands run together, and the affected-row total is added to
                        // the success count.
                        result2 = Operation.ExecuteNonQuery(_Index, _CopyCommands.ToArray());

                        _SuccessCount += result2;
                    }

                    // Only with pushed ids does progress change, rising by the running
                    // _SuccessCount, which includes tag-0 rows and direct deletes; it locks
                    // TableNameKey, not EditorKey.
                    if (aProgress != null)
                    {
                        lock (TableNameKey)
                        {
                            int value = MyConvert.ToInt(aProgress.Value);

                            value = value + _SuccessCount;

                            aProgress.SetValue(value);
                        }
                    }
                }

                // Runs after both paths for the whole ids list, so every row's tag goes whatever
                // its EditorTag; a cancel during the loop returns before this.
                BTag.DeleteTag(_Index, ids, ELocalMateriayType.ComponentAndroidAppDetail, true, null);
            }
        }
    }
}
