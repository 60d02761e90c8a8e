/*
 * Runs batch operations on SEM senior Android ideas, one worker class per operation: roll back
 * local edits, restore as new copies, edit one column, and refresh app details. A caller fills
 * each worker's public fields with the progress object, database index and operation settings,
 * then calls its single method once per list of idea IDs. Each method reads the needed columns for
 * the batch, decides per row what to write, and either queues commands and flushes them in chunks
 * or runs them at once. Every method checks the progress object's cancel flag before and while
 * reading and returns early when it is set. Counters are kept in worker fields across batches and
 * are raised through Interlocked or under a lock on ReportTitle.
 */
using AdIdeaData;
using Diagnostics;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Huichuan;
using Prilarix.ExControl;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Valid;
using QuaveNor;
using QuaveNor.Feed.Lanmenia.Model;
using static QuaveNor.Ellanix.Account;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace Prilarix.HuiChuan.Bll
{
    using static Prilarix.Data.V3.HuiChuan;
    /// <summary>
    /// SEM高端安卓创意业务逻辑类
    /// </summary>
    public partial class BSEMSeniorAndroid
    {
        /// <summary>
        /// Holds predicates as static delegate fields bound to methods of the single Instance. The
        /// fields start null and are assigned on first use through the ?? pattern, so later calls
        /// reuse the same delegate.
        /// </summary>
        [Serializable]
        private sealed class CachedPredicates
        {
            public static readonly CachedPredicates Instance = new CachedPredicates();
            public static Predicate<Parameter> IdColumnPredicate;
            public static Predicate<Parameter> IdColumnPredicateAlt;
            public static Func<MaterialLibRelationVo, bool> LibTypeFilter;
            public static Func<MaterialLibRelationVo, bool> LibTypeFilterAlt;
            public static Func<Parameter, bool> LocalStatusColumnFilter;

            internal bool IsIdColumn(Parameter a)
            {
                // Compares the column name with the string resource under key 32088, the same
                // resource that ApplyColumnEdits lists among the columns it leaves alone for a
                // type-4 plan.
                return a.Column.Name == StringResources.StringLookup.GetMessage(32088);
            }

            internal bool IsIdColumnAlt(Parameter a)
            {
                return a.Column.Name == StringResources.StringLookup.GetMessage(32088);
            }

            internal bool IsLibTypeTwo(MaterialLibRelationVo a)
            {
                // LibType 2 marks the relation entry that UpdateAppRelations writes for an app,
                // with IndexInMaterial 1 and LibId set to the package key.
                return a.LibType == 2;
            }

            internal bool IsLibTypeTwoAlt(MaterialLibRelationVo a)
            {
                return a.LibType == 2;
            }

            internal bool IsLocalStatusColumn(Parameter a)
            {
                // string.Equals here is an ordinal, case-sensitive match, and it throws if the
                // column name is null.
                return a.Column.Name.Equals(SEMSeniorAndroidEditor.LocalStatus.Name);
            }
        }

        /// <summary>
        /// Matches account items whose Aid equals AccountId, so AccountId must be set before the
        /// method is used as a predicate.
        /// </summary>
        private sealed class AccountFilter
        {
            public long AccountId;

            internal bool MatchesAccount(AccItem a)
            {
                return a.Aid == AccountId;
            }
        }

        /// <summary>
        /// Holds the state for rolling back local edits. ApplyTagChanges can be called once per ID
        /// batch, and _Count adds up across all calls.
        /// </summary>
        private sealed class DeleteContext
        {
            public Progress aProgress;
            /// <summary>
            /// Example for one batch where every delete and update succeeds: 2 Delete rows, 3 Add
            /// rows and 4 other rows add 2 + 3 + 4 = 9.
            /// </summary>
            public int _Count;
            public List<SqlColumn> _NeedColumn;
            public DBIndex _Index;

            /// <summary>
            /// 批量回滚本地修改
            /// </summary>
            /// <param name="ids">ID数组,批量操作</param>
            internal void ApplyTagChanges(List<long> ids)
            {
                try
                {
                    if (aProgress != null && aProgress.IsCancel) return;
                    // Reads only the requested columns, limited to the ideas in this batch.
                    var sel = IdeaRepository.BuildIdeaSelect(_NeedColumn);
                    sel.WhereBuilder = SEMSeniorAndroidEditor.IdeaId == ids.ToArray();
                    var newIds = new List<long>();
                    var updateIds = new List<long>();
                    var _Updates = new List<Parameters>();
                    foreach (DataReaderItem dr in sel.ExecuteDataReader(_Index).Read())
                    {
                        if (aProgress != null && aProgress.IsCancel) return;
                        // Progress moves by one for each row read, before the row's tag decides
                        // what happens to it.
                        BCommandHelper.ReportProgress(aProgress, 1, ReportTitle);
                        // The tag is stored as a string. Text that cannot be parsed becomes 0 and
                        // is handled as whatever enum value 0 maps to.
                        var tag = (ETagType)MyConvert.ToInt((string)dr[SEMSeniorAndroidEditor.EditorTag], 0);
                        switch (tag)
                        {
                            // No command in this method touches rows tagged Delete. They only add
                            // to the count.
                            case ETagType.Delete:
                                //仅取消删除任务标志
                                Interlocked.Increment(ref _Count);
                                break;
                            // Ideas added locally are collected here and removed after the loop
                            // from the idea table, the idea list and the tag store.
                            case ETagType.Add:
                                //仅删除新增记录
                                newIds.Add((long)dr[SEMSeniorAndroidEditor.IdeaId]);
                                break;
                            // Other locally edited rows are collected with a tag parameter built
                            // from the row itself with the Delete tag. That tag is written after
                            // the loop, once the editor tags are updated.
                            default:
                                updateIds.Add((long)dr[SEMSeniorAndroidEditor.IdeaId]);
                                _Updates.Add((Parameters)IdeaRepository.BuildTagParametersFromRow(dr, ETagType.Delete));
                                break;
                        }

                    }
                    // A cancel here, after reading, stops this batch before it writes anything.
                    if (aProgress != null && aProgress.IsCancel) return;
                    {
                        if (newIds != null && newIds.Count > 0)
                        {
                            var count = IdeaRepository.DeleteIdeasByIds(_Index, newIds);
                            // The lock guards the addition because _Count is also raised through
                            // Interlocked for Delete rows.
                            lock (ReportTitle)
                            {
                                _Count += count;
                            }
                            BSEMIdeaList.Delete(_Index, newIds);
                            BTag.DeleteTag(_Index, newIds, ELocalMateriayType.SEMSeniorAndroid, true, null);
                        }
                        if (aProgress != null && aProgress.IsCancel) return;
                        if (updateIds != null && updateIds.Count > 0)
                        {
                            var count = IdeaRepository.UpdateEditorTagByIds(_Index, updateIds);
                            lock (ReportTitle)
                            {
                                _Count += count;
                            }
                            // An update count lower than the number of IDs is only logged. Tags
                            // are still inserted for every collected row.
                            if (updateIds != null && count < updateIds.Count)
                                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(120124));
                            BTag.InsertTag(_Index, _Updates);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Every exception is logged and swallowed, so _Count keeps whatever was added
                    // before the failure.
                    AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(134090), ex);
                }
            }
        }

        /// <summary>
        /// Restores ideas by queueing inserts of copies under new IDs, then deleting the originals
        /// for the account. _SuccessCount adds up across calls.
        /// </summary>
        private sealed class DeleteReAddContext
        {
            public Progress aProgress;
            public long AccountId;
            public int _SuccessCount;
            public List<SqlColumn> _NeedColumns;
            public DBIndex _Index;

            /// <summary>
            /// 批量还原
            /// </summary>
            /// <param name="ids">ID数组,批量操作</param>
            internal void ProcessIdeaAdds(List<long> ids)
            {
                if (aProgress != null && aProgress.IsCancel) return;
                var cmd = IdeaRepository.BuildIdeaSelect(_NeedColumns);
                // A null or empty list leaves the select without an ID filter.
                if (ids != null && ids.Count > 0)
                {
                    cmd.WhereBuilder = SEMSeniorAndroidEditor.IdeaId == ids.ToArray();
                }

                var reader = cmd.ExecuteDataReader(_Index);
                var _Commands = new List<Command>();
                foreach (DataReaderItem dr in reader.Read())
                {
                    if (aProgress != null && aProgress.IsCancel) return;
                    // Each row gets a fresh ID from AddMaterialID for this account. SetUUID after
                    // the loop stores the state of that generator.
                    var addId = AddMaterialID.GetAddID(AccountId, ELocalMateriayType.Idea);
                    string _NewTitle = (string)dr[SEMSeniorAndroidEditor.Title];
                    BCommandHelper.IdeaDeleteAdd(_Commands, addId, dr, IdeaRepository.CreateIdeaInsert, IdeaRepository.InsertTag, _NewTitle);
                    // This counts rows that were queued, not commands confirmed by the database.
                    Interlocked.Increment(ref _SuccessCount);
                    // The progress amount is a third of the queued commands. For example, 300
                    // commands report 100.
                    if (_Commands.Count > AppConfig.LargeTaskCount)
                    {
                        BCommandHelper.ExCommand(_Index, _Commands, aProgress, ReportTitle, _Commands.Count / 3);
                        _Commands.Clear();
                    }
                }
                // Flushes whatever is left, which may be an empty list.
                BCommandHelper.ExCommand(_Index, _Commands, aProgress, ReportTitle, _Commands.Count / 3);
                AddMaterialID.SetUUID(AccountId);
                // A cancel after the inserts skips deleting the originals, so both the copies and
                // the originals remain.
                if (aProgress != null && aProgress.IsCancel) return;
                DeleteSEMSeniorAndroid(AccountId, ids, null);
            }
        }

        /// <summary>
        /// Writes one column value to each idea in a batch and refreshes its local status and
        /// editor tag. _SuccessCount adds up across calls.
        /// </summary>
        private sealed class IdeaEditWorker
        {
            public Progress aProgress;
            public Column aColumn;
            public object aValue;
            public DBIndex _Index;
            public ValidResult _Valid;
            public int _SuccessCount;

            /// <summary>
            /// 批量修改
            /// </summary>
            /// <param name="ids">ID数组,批量操作</param>
            internal void ApplyColumnEdits(List<long> ids)
            {
                if (aProgress != null && aProgress.IsCancel) return;
                var reader = BuildIdeaStatusCommand(aColumn, ids).ExecuteDataReader(_Index);
                var _Commands = new List<Command>();
                foreach (DataReaderItem dr in reader.Read())
                {
                    if (aProgress != null && aProgress.IsCancel) return;
                    var _OldValue = dr[aColumn];
                    // The unchanged-value check runs only when both the stored value and the new
                    // value are non-null. Otherwise the row goes straight to the plan check.
                    if (_OldValue.Value != null && aValue != null)
                    {
                        // For the column under resource key 2278, which holds relation JSON, a row
                        // is skipped entirely if the JSON does not deserialize or has no LibType 2
                        // entry.
                        if (aColumn.Name == StringResources.StringLookup.GetMessage(2278))
                        {
                            var materialLibRelations = MyJson.Deserialize<MaterialLibRelationVo[]>(_OldValue);
                            if (materialLibRelations == null) continue;
                            var mateirialLibRelation = materialLibRelations.Find(CachedPredicates.LibTypeFilter ?? (CachedPredicates.LibTypeFilter = CachedPredicates.Instance.IsLibTypeTwo));
                            if (mateirialLibRelation == null) continue;
                        }
                        // When CheckValue reports a match, the row is left as it is, but progress
                        // still moves by one.
                        var _Result = BTag.CheckValue(aColumn, _OldValue, aValue);
                        if (_Result)
                        {
                            BCommandHelper.ReportProgress(aProgress, 1, BatchTag);
                            continue;
                        }
                    }
                    // Counts plans that have this idea's PlanId and Type 4, so planCount is 1 only
                    // for a type-4 plan.
                    var planCommand = PlanEditor.Select(PlanEditor.PlanId);
                    planCommand.WhereBuilder = PlanEditor.PlanId == (string)dr[IdeaList.PlanId] & PlanEditor.Type == 4;
                    var planCount = planCommand.ExecuteCount(_Index);
                    // An update is queued unless the plan is type 4 and the column is protected.
                    // Protected columns are those whose name starts with resource 134080, or
                    // equals 32088 or 2278, and that are not 6044. Example: planCount 1 with the
                    // column named by 32088 makes all three tests false, so nothing is written.
                    if (planCount != 1
                        || (!aColumn.Name.StartsWith(StringResources.StringLookup.GetMessage(134080))
                            && aColumn.Name != StringResources.StringLookup.GetMessage(32088)
                            && aColumn.Name != StringResources.StringLookup.GetMessage(2278))
                        || aColumn.Name == StringResources.StringLookup.GetMessage(6044))
                    {
                        // The stored local status is merged with this column's validation result,
                        // and the resulting JSON goes into the update parameters and the tag
                        // command.
                        var oldLocalStatus = MyJson.Deserialize<List<LocalStatusModel>>((string)dr[SEMSeniorAndroidEditor.LocalStatus]);
                        var _NewTag1 = BuildValidStatusJson(_Valid, oldLocalStatus, aColumn.Name);
                        //更新sql
                        var command = SEMSeniorAndroidEditor.Update();
                        command.Parameters = new Parameters[] { BuildEditorParameters(aColumn, aValue, (int)dr[SEMSeniorAndroidEditor.EditorTag], _NewTag1, null) };
                        command.WhereBuilder = SEMSeniorAndroidEditor.IdeaId == (string)dr[IdeaList.IdeaId];
                        // A tag of None becomes Update so the row is recorded as edited. Any other
                        // tag stays as it is.
                        var tag = (ETagType)(int)dr[SEMSeniorAndroidEditor.EditorTag];
                        if (tag == ETagType.None)
                        {
                            tag = ETagType.Update;
                        }
                        var _AnyId = (long)dr[IdeaList.IdeaId];
                        BCommandHelper.IdeaEdit(_Commands, command, _AnyId, dr, tag, _NewTag1, IdeaRepository.InsertTag);
                        // Success is counted as half the queued commands. For example, flushing
                        // 402 commands adds 201.
                        if (_Commands.Count > AppConfig.LargeTaskCount)
                        {
                            BCommandHelper.ExCommand(_Index, _Commands, aProgress, BatchTag, _Commands.Count / 2);
                            _SuccessCount += _Commands.Count / 2;
                            _Commands.Clear();
                        }
                    }
                }
                // Flushes the remainder with the same half-count rule. An empty list adds 0.
                BCommandHelper.ExCommand(_Index, _Commands, aProgress, BatchTag, _Commands.Count / 2);
                _SuccessCount += _Commands.Count / 2;
            }
        }

        /// <summary>
        /// Sets app fields and the LibType 2 relation on each idea in a batch, then writes or
        /// updates its tag. _SuccessCount adds up across calls.
        /// </summary>
        private sealed class AppChangedContext
        {
            public Progress aProgress;
            public AndroidAndIOSAppModel AppInfo;
            public DBIndex _Index;
            public int _SuccessCount;

            /// <summary>
            /// 批量添加应用
            /// </summary>
            /// <param name="ids">ID数组,批量操作</param>
            internal void UpdateAppRelations(List<long> ids)
            {
                if (aProgress != null && aProgress.IsCancel) return;
                var reader = BuildIdeaStatusCommand(SEMSeniorAndroidEditor.MaterialLibRelations, ids).ExecuteDataReader(_Index);
                // One update command object serves every row. Its Parameters and WhereBuilder are
                // replaced before each run.
                var command = SEMSeniorAndroidEditor.Update();
                foreach (DataReaderItem dr in reader.Read())
                {
                    if (aProgress != null && aProgress.IsCancel) return;
                    BCommandHelper.ReportProgress(aProgress, 1, BatchTag);
                    var materialLibRelation = (string)dr[SEMSeniorAndroidEditor.MaterialLibRelations];
                    if (materialLibRelation != null && AppInfo != null)
                    {
                        _ = MyJson.Deserialize<MaterialLibRelationVo[]>(materialLibRelation).Find(CachedPredicates.LibTypeFilterAlt ?? (CachedPredicates.LibTypeFilterAlt = CachedPredicates.Instance.IsLibTypeTwoAlt))?.LibId;
                    }
                    var planCommand = PlanEditor.Select(
                        PlanEditor.PlanId,
                        PlanEditor.Type,
                        PlanEditorObjective.AppKey,
                        PlanEditorObjective.PackageKey,
                        PlanEditorObjective.AppName,
                        PlanEditorObjective.AppLogo,
                        PlanEditorObjective.DownloadUrl,
                        PlanEditorObjective.VersionName,
                        PlanEditorObjective.Developer,
                        PlanEditorObjective.Privacy,
                        PlanEditorObjective.Permission
                        );
                    planCommand.WhereBuilder = PlanEditor.PlanId == (string)dr[IdeaList.PlanId];
                    // Reads the idea's plan with its app fields. Only the first row returned is
                    // used.
                    var planItem = planCommand.ExecuteDataReader(_Index)?.Read()?.First();
                    if (planItem.HasValue)
                    {
                        var reader1 = planItem.Value;
                        var parameterArray = new ParameterArray();
                        MaterialLibRelationVo materialLibRelation1 = null;
                        // A type-4 plan supplies the app details from its own fields, and such a
                        // plan with no app name skips the idea. Any other plan type takes the
                        // details from AppInfo.
                        if ((int)reader1[PlanEditor.Type] == 4)
                        {
                            if (String.IsNullOrEmpty((string)reader1[PlanEditorObjective.AppName]))
                            {
                                continue;
                            }
                            parameterArray.Add(SEMSeniorAndroidEditor.Appid, MyConvert.ToString(reader1[PlanEditorObjective.AppKey]), false);
                            // The package key is parsed to a long with 0 as the fallback, and the
                            // same value becomes the relation's LibId.
                            parameterArray.Add(SEMSeniorAndroidEditor.Channelid, MyConvert.ToLong((string)reader1[PlanEditorObjective.PackageKey], 0L), false);
                            parameterArray.Add(SEMSeniorAndroidEditor.Appname, MyConvert.ToString(reader1[PlanEditorObjective.AppName]), false);
                            parameterArray.Add(SEMSeniorAndroidEditor.Apppic, MyConvert.ToString(reader1[PlanEditorObjective.AppLogo]), false);
                            parameterArray.Add(SEMSeniorAndroidEditor.Appdownloadurl, MyConvert.ToString(reader1[PlanEditorObjective.DownloadUrl]), false);
                            parameterArray.Add(SEMSeniorAndroidEditor.Appversionname, MyConvert.ToString(reader1[PlanEditorObjective.VersionName]), false);
                            parameterArray.Add(SEMSeniorAndroidEditor.Appdeveloper, MyConvert.ToString(reader1[PlanEditorObjective.Developer]), false);
                            parameterArray.Add(SEMSeniorAndroidEditor.Appprivacy, MyConvert.ToString(reader1[PlanEditorObjective.Privacy]), false);
                            parameterArray.Add(SEMSeniorAndroidEditor.Apppermission, MyConvert.ToString(reader1[PlanEditorObjective.Permission]), false);
                            materialLibRelation1 = new MaterialLibRelationVo { LibType = 2, IndexInMaterial = 1, LibId = MyConvert.ToLong((string)reader1[PlanEditorObjective.PackageKey], 0L) };
                        }
                        else
                        {
                            // AppInfo is dereferenced without a check, so it must be set whenever
                            // a batch can reach a plan that is not type 4.
                            parameterArray.Add(SEMSeniorAndroidEditor.Appid, AppInfo.appKey, false);
                            parameterArray.Add(SEMSeniorAndroidEditor.Channelid, AppInfo.packageKey, false);
                            parameterArray.Add(SEMSeniorAndroidEditor.Appname, AppInfo.appName, false);
                            parameterArray.Add(SEMSeniorAndroidEditor.Apppic, AppInfo.appLogo, false);
                            parameterArray.Add(SEMSeniorAndroidEditor.Appdownloadurl, AppInfo.downloadUrl, false);
                            parameterArray.Add(SEMSeniorAndroidEditor.Appversionname, AppInfo.versionName, false);
                            parameterArray.Add(SEMSeniorAndroidEditor.Appdeveloper, AppInfo.developer, false);
                            parameterArray.Add(SEMSeniorAndroidEditor.Appprivacy, AppInfo.privacy, false);
                            parameterArray.Add(SEMSeniorAndroidEditor.Apppermission, AppInfo.permission, false);
                            materialLibRelation1 = new MaterialLibRelationVo { LibType = 2, IndexInMaterial = 1, LibId = AppInfo.packageKey };
                        }
                        // RemoveAppError strips the app-related errors from the stored local
                        // status, and the result becomes the new status and tag content.
                        var _NewTag = SEMSeniorAndroidValid.RemoveAppError(MyJson.Deserialize<List<LocalStatusModel>>((string)dr[SEMSeniorAndroidEditor.LocalStatus]));
                        // The relation column is replaced with a list that holds only the new
                        // LibType 2 entry.
                        var v1 = MyJson.SerializeObject(new[] { materialLibRelation1 }, "");
                        //更新sql
                        command.Parameters = new Parameters[] { AppendEditorParameters(parameterArray, (int)dr[SEMSeniorAndroidEditor.EditorTag], _NewTag, v1) };
                        command.WhereBuilder = SEMSeniorAndroidEditor.IdeaId == (string)dr[IdeaList.IdeaId];
                        // Each row is updated at once instead of being queued, and it counts as a
                        // success only when at least one row changes.
                        if (command.ExecuteNonQuery(_Index) > 0)
                        {
                            Interlocked.Increment(ref _SuccessCount);
                        }
                        // IsUntagged decides whether the idea needs a new Update tag or an update
                        // to its existing one, keeping its EditorTag and RepeatTag.
                        if (IsUntagged(_Index, dr))
                        {
                            BTag.InsertTag(_Index, (long)dr[IdeaList.IdeaId], (long)dr[IdeaList.PlanId], (long)dr[IdeaList.GroupId], ETagType.Update, ELocalMateriayType.SEMSeniorAndroid, _NewTag, null);
                        }
                        else
                        {
                            BTag.UpdateTag(_Index, (long)dr[IdeaList.IdeaId], ELocalMateriayType.SEMSeniorAndroid, (int)dr[SEMSeniorAndroidEditor.EditorTag], _NewTag, (long)dr[SEMSeniorAndroidEditor.RepeatTag]);
                        }
                    }
                }
            }
        }

        private sealed partial class CommonEditRunner
        {
            public Progress aProgress;
            public long AccountId;
            public DBIndex _Index;
            public List<SqlColumn> _Columns;
            public WordCommonEditModel wordCommonEditModel;
            /// <summary>
            /// A ConcurrentBag, so IDs can be added from several threads without a lock.
            /// </summary>
            public ConcurrentBag<long> _ParentIds;
        }

    }
}
