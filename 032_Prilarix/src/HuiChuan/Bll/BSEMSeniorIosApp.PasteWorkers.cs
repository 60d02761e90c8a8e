/*
 * Applies app details to iOS app idea editor rows, and removes or restores those rows, both in
 * batches of idea ids. ApplyAppIdeas reads editor rows joined to their ideas, fills in app id,
 * name, icon and download URL, updates each row and records a tag. IdeaRemover.RemoveIdeas sorts
 * rows by EditorTag: it deletes inserted ideas and rebuilds the others from the SEMSeniorIosApp
 * table. Both check aProgress for cancellation before querying and on each row read. The small
 * predicate classes and the copy context classes each carry a captured value or a set of fields.
 */
using Prilarix.Data.V3;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Prilarix.Common;
using QuaveNor;
using QuaveNor.Feed.Lanmenia.Model;
using Diagnostics;

namespace Prilarix.HuiChuan.Bll
{
    using static Prilarix.Data.V3.HuiChuan;
    public partial class BSEMSeniorIosApp
    {
        private sealed partial class AppEditorState
        {
            /// <summary>
            /// Rows updated before a cancellation stay updated, because each row is written on its
            /// own rather than in one batch.
            /// </summary>
            internal void ApplyAppIdeas(List<long> ids)
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }

                // The IdeaList columns come in through the inner join below, so editor rows with
                // no matching IdeaList row are never read.
                var columns = new List<SqlColumn>() {

                        SEMSeniorIosAppEditor.Appid,
                        SEMSeniorIosAppEditor.Appname,
                        SEMSeniorIosAppEditor.Apppic,
                        SEMSeniorIosAppEditor.Appdownloadurl,
                        SEMSeniorIosAppEditor.EditorTag,
                        SEMSeniorIosAppEditor.LocalStatus,
                        SEMSeniorIosAppEditor.MaterialLibRelations,
                        SEMSeniorIosAppEditor.RepeatTag,
                        IdeaList.IdeaId,
                        IdeaList.PlanId,
                        IdeaList.GroupId
                    };

                var enumerator = SEMSeniorIosAppEditor.Select(columns.ToArray());

                enumerator.InnerJoin(IdeaList, new ColumnPair(SEMSeniorIosAppEditor.IdeaId, IdeaList.IdeaId));
                // The filter compares IdeaId against the whole id array, so one query covers the
                // entire batch.
                enumerator.WhereBuilder = SEMSeniorIosAppEditor.IdeaId == ids.ToArray();

                var reader = enumerator.ExecuteDataReader(_Index);

                // One update object serves every row; its Parameters and WhereBuilder are replaced
                // on each pass, so each row is written with only its own values.
                var update = SEMSeniorIosAppEditor.Update();
                foreach (var i in reader.Read())
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }

                    // Rows not tagged Insert are skipped, with one unit of progress reported under
                    // FallbackName, when their relation JSON gives an array in which no entry
                    // satisfies IsFeedLibrary. When deserialization yields null, the row goes on
                    // to be updated.
                    if (MyConvert.ToInt((string)i[SEMSeniorIosAppEditor.EditorTag], 0) != (int)ETagType.Insert)
                    {
                        var materialLisArray = MyJson.Deserialize<MaterialLibRelationVo[]>((string)i[SEMSeniorIosAppEditor.MaterialLibRelations]);
                        if (materialLisArray != null && materialLisArray.Find(AppFilterCache.Instance.IsFeedLibrary) == null)
                        {
                            BCommandHelper.ReportProgress(aProgress, 1, FallbackName);
                            continue;
                        }
                    }
                    var planForIosApp = PlanEditor.Select(PlanEditor.PlanId, PlanEditor.Type, PlanEditorObjective.AppKey, PlanEditorObjective.PackageKey,
                        PlanEditorObjective.AppName, PlanEditorObjective.AppLogo, PlanEditorObjective.DownloadUrl, PlanEditorObjective.VersionName,
                        PlanEditorObjective.Developer, PlanEditorObjective.Privacy, PlanEditorObjective.Permission);

                    planForIosApp.WhereBuilder = PlanEditor.PlanId == (string)i[IdeaList.PlanId];
                    // Only the first plan row is used. When the plan is not found the idea is left
                    // unchanged, and no progress or success is counted for it.
                    var hasPlan = planForIosApp.ExecuteDataReader(_Index)?.Read()?.Cast<DataReaderItem?>().FirstOrDefault();

                    if (hasPlan != null)
                    {
                        // Serializing aValue and deserializing it again gives a new ModuleAppItem
                        // for each row, built from the current aValue.
                        var appInfo = MyJson.Deserialize<ModuleAppItem>(MyJson.SerializeObject(aValue, ""));
                        var hasEdit = IsUnmarkedEditor(_Index, i);
                        var parameters = new ParameterArray();
                        // Ideas listed in _usePlanAppIdea take their app data from the plan's
                        // objective rather than from aValue. An objective whose AppKey converts to
                        // 0 skips the idea without reporting progress.
                        if (_usePlanAppIdea.Contains((long)i[IdeaList.IdeaId]))
                        {
                            if (MyConvert.ToLong((string)hasPlan?[PlanEditorObjective.AppKey], 0) == 0)
                            {
                                continue;
                            }
                            var AppLib = MaterialIosApp.Select();
                            AppLib.WhereBuilder = MaterialIosApp.AppId == MyConvert.ToLong((string)hasPlan?[PlanEditorObjective.AppKey], 0);
                            // The icon comes from the MaterialIosApp row whose AppId equals the
                            // plan's AppKey. When there is no such row, materialEntity is null and
                            // that null is what gets converted for Apppic.
                            var materialEntity = AppLib.ExecuteDataReader(_Index)?.Read()?.Cast<DataReaderItem?>().FirstOrDefault();
                            parameters.Add(SEMSeniorIosAppEditor.Appid, MyConvert.ToLong((string)hasPlan?[PlanEditorObjective.AppKey], 0));
                            parameters.Add(SEMSeniorIosAppEditor.Apppic, MyConvert.ToString(materialEntity?[MaterialIosApp.AppIcon]));
                            parameters.Add(SEMSeniorIosAppEditor.Appname, MyConvert.ToString(hasPlan?[PlanEditorObjective.AppName]));
                            parameters.Add(SEMSeniorIosAppEditor.Appdownloadurl, MyConvert.ToString(hasPlan?[PlanEditorObjective.DownloadUrl]));
                            if (MyConvert.ToLong((string)hasPlan?[PlanEditorObjective.AppKey], 0) != 0)
                            {
                                // The relation list is replaced by a single entry whose LibId is
                                // the app key, with LibType 3 and IndexInMaterial 1.
                                parameters.Add(SEMSeniorIosAppEditor.MaterialLibRelations, new MaterialLibRelationVo[] {
                                    new MaterialLibRelationVo()
                                    {
                                        LibId=MyConvert.ToLong((string)hasPlan?[PlanEditorObjective.AppKey], 0),
                                        LibType=3,
                                        IndexInMaterial=1
                                    }
                                });
                            }
                        }
                        else
                        {
                            // The values in aValue are written as they stand. When appKey is 0,
                            // MaterialLibRelations is not set and keeps its stored value.
                            parameters.Add(SEMSeniorIosAppEditor.Appid, appInfo.appKey);
                            parameters.Add(SEMSeniorIosAppEditor.Apppic, appInfo.appLogo);
                            parameters.Add(SEMSeniorIosAppEditor.Appname, appInfo.appName);
                            parameters.Add(SEMSeniorIosAppEditor.Appdownloadurl, appInfo.downloadUrl);
                            if (appInfo.appKey != 0)
                            {
                                parameters.Add(SEMSeniorIosAppEditor.MaterialLibRelations, new MaterialLibRelationVo[]
                                {
                                    new MaterialLibRelationVo()
                                    {
                                        LibId=appInfo.appKey,
                                        LibType=3,
                                        IndexInMaterial=1
                                    }
                                });
                            }
                            parameters.Add(SEMSeniorIosAppEditor.LocalStatus, "");
                        }
                        // The stored LocalStatus list drops every entry that satisfies any of the
                        // four predicates, whose names match the four fields written above. A null
                        // list is serialized as it is.
                        var appInfoRawLocalStatus = MyJson.Deserialize<List<LocalStatusModel>>((string)i[SEMSeniorIosAppEditor.LocalStatus]);
                        if (appInfoRawLocalStatus != null)
                        {
                            appInfoRawLocalStatus.RemoveAll(AppFilterCache.Instance.MatchesAppName);
                            appInfoRawLocalStatus.RemoveAll(AppFilterCache.Instance.MatchesAppPic);
                            appInfoRawLocalStatus.RemoveAll(AppFilterCache.Instance.MatchesAppId);
                            appInfoRawLocalStatus.RemoveAll(AppFilterCache.Instance.MatchesDownloadUrl);
                        }
                        parameters.Add(SEMSeniorIosAppEditor.LocalStatus, MyJson.SerializeObject(appInfoRawLocalStatus, ""));
                        if (hasEdit)
                        {
                            parameters.Add(SEMSeniorIosAppEditor.EditorTag, ETagType.Update);
                        }
                        update.Parameters = new Parameters[] { parameters };
                        update.WhereBuilder = SEMSeniorIosAppEditor.IdeaId == (string)i[IdeaList.IdeaId];
                        // Success is counted only when the update affects at least one row. The
                        // increment is atomic.
                        if (update.ExecuteNonQuery(_Index) > 0)
                        {
                            Interlocked.Increment(ref _SuccessCount);
                        }
                        // When IsUnmarkedEditor returned true, the row was marked Update above and
                        // a new Update tag is inserted. Otherwise the existing tag is updated with
                        // the row's original EditorTag and RepeatTag, and the trimmed LocalStatus
                        // in both cases.
                        if (hasEdit)
                        {
                            BTag.InsertTag(_Index, (long)i[IdeaList.IdeaId], (long)i[IdeaList.PlanId], (long)i[IdeaList.GroupId], ETagType.Update, ELocalMateriayType.SEMSeniorIosApp, MyJson.SerializeObject(appInfoRawLocalStatus, ""));
                        }
                        else
                        {
                            BTag.UpdateTag(_Index, (long)i[IdeaList.IdeaId], ELocalMateriayType.SEMSeniorIosApp, (int)i[SEMSeniorIosAppEditor.EditorTag], MyJson.SerializeObject(appInfoRawLocalStatus, ""), (long)i[SEMSeniorIosAppEditor.RepeatTag]);

                        }
                    }
                }
            }
        }

        /// <summary>
        /// MatchesColumnName compares its argument with item by Name using string Equals, which is
        /// ordinal and case-sensitive. item must be set before the method is called.
        /// </summary>
        private sealed class ColumnDeduplicator
        {
            public SqlColumn item;

            internal bool MatchesColumnName(SqlColumn a)
            {
                return a.Name.Equals(item.Name);
            }
        }

        /// <summary>
        /// Matches a Parameter whose column has the same Name as aColumn, compared ordinally;
        /// aColumn must be set first.
        /// </summary>
        private sealed class ColumnParameterFinder
        {
            public Column aColumn;

            internal bool MatchesParameterColumn(Parameter a)
            {
                return a.Column.Name.Equals(aColumn.Name);
            }
        }

        /// <summary>
        /// Matches parameters on the same column name as para, compared ordinally.
        /// </summary>
        private sealed class DeleteParameterCollector
        {
            public Parameter para;

            internal bool MatchesParamColumn(Parameter a)
            {
                return a.Column.Name.Equals(para.Column.Name);
            }
        }

        /// <summary>
        /// Matches parameters on the same column name as para, compared ordinally.
        /// </summary>
        private sealed class InsertParameterCollector
        {
            public Parameter para;

            internal bool MatchesSourceColumn(Parameter a)
            {
                return a.Column.Name.Equals(para.Column.Name);
            }
        }

        /// <summary>
        /// Holds the progress, success counter and database index that RemoveIdeas uses; they are
        /// set on the instance before the call.
        /// </summary>
        private sealed class IdeaRemover
        {
            public Progress aProgress;
            public int _SuccessCount;
            public DBIndex _Index;

            internal void RemoveIdeas(List<long> ids)
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }

                var enumerator = SEMSeniorIosAppEditor.Select(SEMSeniorIosAppEditor.IdeaId, SEMSeniorIosAppEditor.EditorTag);
                // With a null or empty id list no filter is applied, so every editor row is read.
                if (ids != null && ids.Count > 0)
                    enumerator.WhereBuilder = SEMSeniorIosAppEditor.IdeaId == ids.ToArray();

                var reader = enumerator.ExecuteDataReader(_Index);

                // This query is built before the loop but runs only when some ideas need
                // restoring; its filter is set further down.
                var enumerator2 = IdeaList.Select(ReportColumns.ToArray());
                enumerator2.LeftJoin(SEMSeniorIosApp, new ColumnPair(IdeaList.IdeaId, SEMSeniorIosApp.IdeaId));

                List<long> needDelse = new List<long>();
                List<long> needComman = new List<long>();
                foreach (var i in reader.Read())
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }

                    // EditorTag 0 only reports progress, Insert queues the idea for deletion, and
                    // any other tag queues it for restoring from SEMSeniorIosApp.
                    if ((int)i[SEMSeniorIosAppEditor.EditorTag] == 0)
                    {
                        BCommandHelper.ReportProgress(aProgress, 1, SeparatorText);
                    }
                    else if ((int)i[SEMSeniorIosAppEditor.EditorTag] == (int)ETagType.Insert)
                    {
                        needDelse.Add((long)i[SEMSeniorIosAppEditor.IdeaId]);
                    }
                    else
                    {
                        needComman.Add((long)i[SEMSeniorIosAppEditor.IdeaId]);
                    }
                }

                if (needDelse.Count > 0)
                {
                    // Inserted ideas are deleted from the editor table and from the idea list.
                    // Progress and _SuccessCount both grow by the count the first delete returns,
                    // and a count of 0 or less is logged.
                    var count = SemHelpers.IosAppIdeaQueries.DeleteByIds(_Index, needDelse);
                    if (count <= 0)
                    {
                        AppLogger.Logger.Error("更新失败");
                    }
                    BSEMIdeaList.Delete(_Index, needDelse);
                    BCommandHelper.ReportProgress(aProgress, count, SeparatorText);
                    _SuccessCount += count;
                }
                if (needComman.Count > 0)
                {
                    // The left join keeps each SEMSeniorIosApp row even when it has no IdeaList
                    // row, so an update command is built for every matched app row.
                    enumerator2.WhereBuilder = SEMSeniorIosApp.IdeaId == needComman.ToArray();
                    var reader2 = enumerator2.ExecuteDataReader(_Index);
                    List<Command> exc = new List<Command>();
                    foreach (var i in reader2.Read())
                    {
                        if (aProgress != null && aProgress.IsCancel)
                        {
                            return;
                        }

                        var command = SemHelpers.IosAppIdeaQueries.BuildUpdateFromReader(i, (long)i[SEMSeniorIosApp.IdeaId]);
                        exc.Add(command);
                        // Commands are flushed once the batch grows past AppConfig.LargeTaskCount.
                        // With a limit of 100, a batch runs at 101 commands and is then cleared,
                        // and the final partial batch runs after the loop.
                        if (exc.Count > AppConfig.LargeTaskCount)
                        {
                            BCommandHelper.ExCommand(_Index, exc, aProgress, SeparatorText, null);
                            exc.Clear();
                        }
                    }
                    if (exc.Count > 0)
                    {
                        BCommandHelper.ExCommand(_Index, exc, aProgress, SeparatorText, null);
                    }
                }
                // Tags are removed for the original id list whatever branch each idea took; a
                // cancellation returns before this line, so no tags are removed then.
                BTag.DeleteTag(_Index, ids, ELocalMateriayType.SEMSeniorIosApp, true);
            }
        }

        /// <summary>
        /// Groups the progress, target account, target plan map and target database index for a
        /// copy operation.
        /// </summary>
        private sealed class CopyContext
        {
            public Progress _Progress;
            public long aTargetAcc;
            public Dictionary<long, List<long>> targetPlans;
            public DBIndex _TargetIndex;
        }

        private sealed partial class CopySourceContext
        {
            public long item;
            public DBIndex _SourceIndex;
            public CopyContext TargetContext;
        }
    }

}
