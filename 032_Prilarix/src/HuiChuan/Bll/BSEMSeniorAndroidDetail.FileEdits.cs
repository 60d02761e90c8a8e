/*
 * Bulk edits for Android-detail creatives, all driven by BIdeaHelper.DealIds, which hands each
 * callback a batch of up to 1000 idea ids. EditByFile rebinds each creative's app data, taken from
 * its plan's objective when the plan type is 4 and from the supplied AppInfo otherwise, then
 * writes the row and creates or updates its editor tag. DeleteSef, ReplaceSef and SetValueSef
 * share one pipeline that differs only in the Apply*Edit helper it calls. That pipeline narrows
 * each batch to the selection, reads the details, lets the helper fill the changed columns, and
 * queues commands that run in chunks. These three collect touched plan ids in a ConcurrentBag and
 * hand them to DealParentStatus only after DealIds returns.
 */
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.ExControl;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Valid;
using static QuaveNor.Extensions;
using QuaveNor.Feed.Lanmenia.Model;
using SemAndroidDetailSync;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using static Prilarix.Data.V3.HuiChuan;

namespace Prilarix.HuiChuan.Bll
{
    public partial class BSEMSeniorAndroidDetail
    {
        public static ApiResult<int> EditByFile(DBIndex _Index, Progress aProgress, AndroidAndIOSAppModel AppInfo)
        {
            ApiResult<int> apiResult = new ApiResult<int>();
            // Raised with Interlocked so that concurrent batch callbacks cannot lose increments.
            // It counts only rows whose update reported at least one affected row.
            int _SuccessCount = 0;

            // The MaterialLibRelations column with IsNotNull means only creatives that already
            // hold a material relation are visited, in batches of 1000 ids.
            BIdeaHelper.DealIds(aProgress, SEMSeniorAndroidDetailEditor.MaterialLibRelations, DatabaseWhereType.IsNotNull, 1000, "", (ids) =>
            {
                // Cancellation is checked before the batch query and again for each row. Returning
                // only leaves the current callback.
                if (aProgress != null && aProgress.IsCancel)
                    return;
                // The loop reads MaterialLibRelations, PlanId, LocalStatus, EditorTag, RepeatTag,
                // IdeaId and GroupId from these rows by column, so the query must supply all of
                // them.
                var commandDataReader = BuildIdeaStatusQuery(SEMSeniorAndroidDetailEditor.MaterialLibRelations, ids).ExecuteDataReader(_Index);

                // One Update command serves the whole batch. Its Parameters and WhereBuilder are
                // overwritten for each row before it executes.
                var command = SEMSeniorAndroidDetailEditor.Update();

                foreach (var row in commandDataReader.Read())
                {
                    if (aProgress != null && aProgress.IsCancel) { return; }
                    var materialInString = (string)row[SEMSeniorAndroidDetailEditor.MaterialLibRelations];
                    // With null relation text or a null AppInfo the package comparison is skipped
                    // and the row goes straight to rebinding.
                    if (materialInString != null && AppInfo != null)
                    {
                        long packageKey = 0L;
                        // The relation at IndexInMaterial 1 holds the bound package, and
                        // packageKey stays 0 when there is no such entry. Example:
                        // [{IndexInMaterial:1, LibId:55}] with AppInfo.packageKey 55 is skipped,
                        // while LibId 56 is rewritten.
                        var libModel = MyJson.Deserialize<MaterialLibRelationVo[]>(materialInString).Find(o => o.IndexInMaterial == 1);
                        if (libModel != null)
                        {
                            packageKey = libModel.LibId;
                        }

                        // An unchanged binding only advances progress by one and leaves the row
                        // untouched. A row with no index-1 entry (packageKey 0) is also skipped
                        // here when AppInfo.packageKey is 0.
                        if (AppInfo.packageKey == packageKey)
                        {
                            BCommandHelper.ReportProgress(aProgress, 1, DefaultName);
                            continue;
                        }
                    }

                    // Loads the owning plan's type together with its objective's app fields,
                    // matched on the row's PlanId.
                    var planCommand = PlanEditor.Select(PlanEditor.PlanId, PlanEditor.Type,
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
                    planCommand.WhereBuilder = PlanEditor.PlanId == (string)row[IdeaList.PlanId];
                    var planCommandDataReader = planCommand.ExecuteDataReader(_Index);

                    // Only the first plan row is used. When none comes back, the creative is left
                    // unchanged, uncounted and untagged.
                    var planDataAndroidDetail = planCommandDataReader?.Read()?.First();
                    if (planDataAndroidDetail.HasValue)
                    {
                        var parameter = new ParameterArray();
                        MaterialLibRelationVo material = null;

                        // Plan type 4 takes all app data from the plan's own objective and ignores
                        // AppInfo. Such a plan with an empty AppName is skipped. PackageKey is
                        // stored as text and converted with a 0 fallback, so a non-numeric key
                        // gives Channelid 0 and LibId 0.
                        if ((int)planDataAndroidDetail.Value[PlanEditor.Type] == 4)
                        {
                            if (string.IsNullOrEmpty((string)planDataAndroidDetail.Value[PlanEditorObjective.AppName]))
                                continue;
                            parameter.Add(SEMSeniorAndroidDetailEditor.Appid, MyConvert.ToString(planDataAndroidDetail.Value[PlanEditorObjective.AppKey]));
                            parameter.Add(SEMSeniorAndroidDetailEditor.Channelid, MyConvert.ToLong((string)planDataAndroidDetail.Value[PlanEditorObjective.PackageKey], 0));
                            parameter.Add(SEMSeniorAndroidDetailEditor.Appname, MyConvert.ToString(planDataAndroidDetail.Value[PlanEditorObjective.AppName]));
                            parameter.Add(SEMSeniorAndroidDetailEditor.Apppic, MyConvert.ToString(planDataAndroidDetail.Value[PlanEditorObjective.AppLogo]));
                            parameter.Add(SEMSeniorAndroidDetailEditor.Appdownloadurl, MyConvert.ToString(planDataAndroidDetail.Value[PlanEditorObjective.DownloadUrl]));
                            parameter.Add(SEMSeniorAndroidDetailEditor.Appversionname, MyConvert.ToString(planDataAndroidDetail.Value[PlanEditorObjective.VersionName]));
                            parameter.Add(SEMSeniorAndroidDetailEditor.Appdeveloper, MyConvert.ToString(planDataAndroidDetail.Value[PlanEditorObjective.Developer]));
                            parameter.Add(SEMSeniorAndroidDetailEditor.Appprivacy, MyConvert.ToString(planDataAndroidDetail.Value[PlanEditorObjective.Privacy]));
                            parameter.Add(SEMSeniorAndroidDetailEditor.Apppermission, MyConvert.ToString(planDataAndroidDetail.Value[PlanEditorObjective.Permission]));
                            material = new MaterialLibRelationVo
                            {
                                LibType = 2,
                                IndexInMaterial = 1,
                                LibId = MyConvert.ToLong((string)planDataAndroidDetail.Value[PlanEditorObjective.PackageKey], 0)
                            };
                        }
                        else
                        {
                            // Any other plan type takes every app field and the relation's LibId
                            // from AppInfo.
                            parameter.Add(SEMSeniorAndroidDetailEditor.Appid, AppInfo.appKey);
                            parameter.Add(SEMSeniorAndroidDetailEditor.Channelid, AppInfo.packageKey);
                            parameter.Add(SEMSeniorAndroidDetailEditor.Appname, AppInfo.appName);
                            parameter.Add(SEMSeniorAndroidDetailEditor.Apppic, AppInfo.appLogo);
                            parameter.Add(SEMSeniorAndroidDetailEditor.Appdownloadurl, AppInfo.downloadUrl);
                            parameter.Add(SEMSeniorAndroidDetailEditor.Appversionname, AppInfo.versionName);
                            parameter.Add(SEMSeniorAndroidDetailEditor.Appdeveloper, AppInfo.developer);
                            parameter.Add(SEMSeniorAndroidDetailEditor.Appprivacy, AppInfo.privacy);
                            parameter.Add(SEMSeniorAndroidDetailEditor.Apppermission, AppInfo.permission);
                            material = new MaterialLibRelationVo
                            {
                                LibType = 2,
                                IndexInMaterial = 1,
                                LibId = AppInfo.packageKey
                            };
                        }
                        // App-related errors are removed from the stored local status. The cleaned
                        // list is both written back and passed to the tag call below.
                        var wStatus = SEMSeniorAndroidDetailValid.RemoveAppError(MyJson.Deserialize<List<LocalStatusModel>>((string)row[SEMSeniorAndroidDetailEditor.LocalStatus]));
                        // The relation column is replaced by a single-entry array (LibType 2,
                        // IndexInMaterial 1) for the chosen package, discarding any other entries
                        // the row held.
                        var aRelationLibText = MyJson.SerializeObject(new MaterialLibRelationVo[] { material }, "");

                        // AppendStatusParameters merges the app fields with the row's EditorTag,
                        // the cleaned status and the relation JSON into the one parameter set this
                        // command executes.
                        command.Parameters = new Parameters[] { AppendStatusParameters(parameter, (int)row[SEMSeniorAndroidDetailEditor.EditorTag], wStatus, aRelationLibText) };
                        command.WhereBuilder = (SEMSeniorAndroidDetailEditor.IdeaId == (string)row[IdeaList.IdeaId]);
                        // Only a positive affected-row count raises the counter. The tag step
                        // below runs either way.
                        if (command.ExecuteNonQuery(_Index) > 0)
                        {
                            Interlocked.Increment(ref _SuccessCount);
                        }
                        // A creative without an editor tag gets a new Update tag carrying its plan
                        // and group ids. Otherwise its existing tag is updated from the current
                        // EditorTag and RepeatTag.
                        if (IsEditorTagEmpty(_Index, row))
                        {
                            BTag.InsertTag(_Index, (long)row[IdeaList.IdeaId],
                           (long)row[IdeaList.PlanId], (long)row[IdeaList.GroupId], ETagType.Update, ELocalMateriayType.SEMSeniorAndroidDetail, wStatus);
                        }
                        else
                        {
                            BTag.UpdateTag(_Index, (long)row[IdeaList.IdeaId],
                       ELocalMateriayType.SEMSeniorAndroidDetail, (int)row[SEMSeniorAndroidDetailEditor.EditorTag], wStatus, (long)row[SEMSeniorAndroidDetailEditor.RepeatTag]);
                        }
                    }
                }
            });
            return apiResult;
        }

        /// <summary>
        /// Applies a word-delete edit to the creatives under SelectionItems, which are first
        /// expanded from LevelType to idea ids.
        /// </summary>
        public static void DeleteSef(DBIndex _Index, Progress aProgress, long acc, WordDeleteEditModel wordDeleteEditModel)
        {
            // Plan ids of creatives that were actually changed. The same plan can appear many
            // times.
            ConcurrentBag<long> _ParentIds = new ConcurrentBag<long>();
            var ideaIds = IdeaUtil.GetIdeaIdsById(_Index, new List<long>(wordDeleteEditModel.SelectionItems), wordDeleteEditModel.LevelType);
            // Walks all non-deleted ideas in 1000-id batches and keeps only the selected ones.
            // Example: batch {1,2,3} with selection {2,5} leaves {2}. An empty intersection ends
            // the callback before any query.
            BIdeaHelper.DealIds(aProgress, Prilarix.Data.V3.HuiChuan.IdeaList.IdeaId, DatabaseWhereType.UnderlyingNoDeleted, 1000, "", (list) =>
            {
                if (aProgress != null && aProgress.IsCancel)
                    return;
                var selectedIds = list.Intersect(ideaIds).ToArray();
                if (selectedIds.Length == 0)
                    return;
                // The loop and helpers read Title, LocalStatus, EditorTag, IdeaId and PlanId from
                // this column set.
                List<SqlColumn> _Columns = new List<SqlColumn>();
                _Columns.AddRange(IdeaColumns);
                _Columns.AddRange(SelectColumnsExtra);

                var _DataReader = SemAndroidDetailQueries.SelectDetails(_Index, _Columns.ToArray(), SEMSeniorAndroidDetailEditor.IdeaId == selectedIds);

                List<Command> _Commands = new List<Command>();
                foreach (var dataReaderItem in _DataReader.Read())
                {
                    if (aProgress != null && aProgress.IsCancel) { return; }
                    ParameterArray parameterArray = new ParameterArray();
                    var aBStatus = (string)dataReaderItem[SEMSeniorAndroidDetailEditor.LocalStatus];

                    // ApplyDeleteEdit fills parameterArray with the changed columns. A false
                    // result keeps the creative out of both the command queue and the parent set.
                    if (!ApplyDeleteEdit(aBStatus, dataReaderItem, wordDeleteEditModel, ref parameterArray))
                    {
                        continue;
                    }
                    _ParentIds.Add((long)dataReaderItem[IdeaList.PlanId]);
                    // The title value is resolved from parameterArray against the stored title.
                    // aRepeatTitle is always empty here, and aBStates is the status recomputed
                    // with the new parameters.
                    string aWord = GetColumnParameterValue((string)dataReaderItem[SEMSeniorAndroidDetailEditor.Title], parameterArray, IdeaList.Title);
                    string aRepeatTitle = "";
                    string aBStates = GetBStates(aBStatus, parameterArray);
                    // With NeedBackup, the changes go through BuildAddParaCommands along with the
                    // account id. Otherwise they are queued through IdeaWordEdit.
                    if (wordDeleteEditModel.NeedBackup)
                    {
                        BuildAddParaCommands(acc, _Commands, parameterArray, dataReaderItem, aWord, aRepeatTitle, aBStates);
                    }
                    else
                    {
                        // A stored EditorTag of 0 is written as 2, and the tag type handed on
                        // becomes Update. Any other value is cast to ETagType unchanged.
                        var aIETagType = (ETagType)(int)dataReaderItem[SEMSeniorAndroidDetailEditor.EditorTag];
                        if ((int)dataReaderItem[SEMSeniorAndroidDetailEditor.EditorTag] == 0)
                        {
                            parameterArray.Add(SEMSeniorAndroidDetailEditor.EditorTag, 2);
                            aIETagType = ETagType.Update;
                        }

                        var aTitle = (string)dataReaderItem[SEMSeniorAndroidDetailEditor.Title];
                        // Appends this creative's commands to the shared queue, built by the
                        // update-by-idea factory and the tag-insert-from-reader factory passed in.
                        BCommandHelper.IdeaWordEdit(_Commands, (long)dataReaderItem[SEMSeniorAndroidDetailEditor.IdeaId], dataReaderItem, parameterArray, aIETagType, aBStates, SemAndroidDetailQueries.CreateUpdateByIdeaCommand, SemAndroidDetailQueries.CreateTagInsertFromReader, aTitle);
                    }

                    // Once the queue exceeds AppConfig.LargeTaskCount it is executed and cleared,
                    // so one batch never accumulates unbounded commands. Count / 3 is the progress
                    // amount reported. Example: with a limit of 300, execution happens on the
                    // first row that pushes the queue past 300.
                    if (_Commands.Count > AppConfig.LargeTaskCount)
                    {
                        BCommandHelper.ExCommand(_Index, _Commands, aProgress, DefaultName, _Commands.Count / 3);
                        _Commands.Clear();
                    }
                }
                // Runs whatever is left after the loop. A cancel inside the loop returns before
                // this line, so commands queued since the last flush of this batch are never
                // executed.
                BCommandHelper.ExCommand(_Index, _Commands, aProgress, DefaultName, _Commands.Count / 3);
            });
            // Runs once, after every batch, over all collected plan ids, duplicates included.
            DealParentStatus(aProgress, _Index, _ParentIds);
        }

        /// <summary>
        /// Applies a regex word replace to the selected creatives. The per-batch pipeline matches
        /// DeleteSef.
        /// </summary>
        public static void ReplaceSef(DBIndex _Index, Progress aProgress, long acc, WordReplaceEditModel wordReplaceEditModel)
        {
            ConcurrentBag<long> _ParentIds = new ConcurrentBag<long>();
            // Built once from the replace model and reused for every row of every batch.
            var _Regex = SEMSeniorValid.GetSearchRegex(wordReplaceEditModel);
            var ideaIds = IdeaUtil.GetIdeaIdsById(_Index, new List<long>(wordReplaceEditModel.SelectionItems), wordReplaceEditModel.LevelType);
            BIdeaHelper.DealIds(aProgress, Prilarix.Data.V3.HuiChuan.IdeaList.IdeaId, DatabaseWhereType.UnderlyingNoDeleted, 1000, "", (list) =>
            {
                if (aProgress != null && aProgress.IsCancel)
                    return;
                // Batches with no selected ids end here without querying.
                var selectedIds = list.Intersect(ideaIds).ToArray();
                if (selectedIds.Length == 0)
                    return;
                List<SqlColumn> _Columns = new List<SqlColumn>();
                _Columns.AddRange(IdeaColumns);
                _Columns.AddRange(SelectColumnsExtra);

                var _DataReader = SemAndroidDetailQueries.SelectDetails(_Index, _Columns.ToArray(), SEMSeniorAndroidDetailEditor.IdeaId == selectedIds);

                List<Command> _Commands = new List<Command>();
                foreach (var dataReaderItem in _DataReader.Read())
                {
                    if (aProgress != null && aProgress.IsCancel) { return; }
                    ParameterArray parameterArray = new ParameterArray();
                    var aBStatus = (string)dataReaderItem[SEMSeniorAndroidDetailEditor.LocalStatus];

                    // ApplyReplaceEdit uses the account id and the regex to fill the replaced
                    // columns. False means nothing matched or changed, and the row is skipped.
                    if (!ApplyReplaceEdit(acc, aBStatus, dataReaderItem, wordReplaceEditModel, _Regex, ref parameterArray))
                    {
                        continue;
                    }
                    _ParentIds.Add((long)dataReaderItem[IdeaList.PlanId]);
                    string aWord = GetColumnParameterValue((string)dataReaderItem[SEMSeniorAndroidDetailEditor.Title], parameterArray, IdeaList.Title);
                    string aRepeatTitle = "";
                    string aBStates = GetBStates(aBStatus, parameterArray);
                    if (wordReplaceEditModel.NeedBackup)
                    {
                        BuildAddParaCommands(acc, _Commands, parameterArray, dataReaderItem, aWord, aRepeatTitle, aBStates);
                    }
                    else
                    {
                        // As in DeleteSef, an EditorTag of 0 is promoted to 2 and tagged as
                        // Update.
                        var aIETagType = (ETagType)(int)dataReaderItem[SEMSeniorAndroidDetailEditor.EditorTag];
                        if ((int)dataReaderItem[SEMSeniorAndroidDetailEditor.EditorTag] == 0)
                        {
                            parameterArray.Add(SEMSeniorAndroidDetailEditor.EditorTag, 2);
                            aIETagType = ETagType.Update;
                        }

                        var aTitle = (string)dataReaderItem[SEMSeniorAndroidDetailEditor.Title];
                        BCommandHelper.IdeaWordEdit(_Commands, (long)dataReaderItem[SEMSeniorAndroidDetailEditor.IdeaId], dataReaderItem, parameterArray, aIETagType, aBStates, SemAndroidDetailQueries.CreateUpdateByIdeaCommand, SemAndroidDetailQueries.CreateTagInsertFromReader, aTitle);
                    }

                    // Flushes at the LargeTaskCount threshold, reporting a third of the queued
                    // count as progress.
                    if (_Commands.Count > AppConfig.LargeTaskCount)
                    {
                        BCommandHelper.ExCommand(_Index, _Commands, aProgress, DefaultName, _Commands.Count / 3);
                        _Commands.Clear();
                    }
                }
                // Final flush for this batch, which is skipped when the batch was cancelled
                // mid-loop.
                BCommandHelper.ExCommand(_Index, _Commands, aProgress, DefaultName, _Commands.Count / 3);
            });
            // Parent status is recomputed once for every plan touched by the replace.
            DealParentStatus(aProgress, _Index, _ParentIds);
        }


        /// <summary>
        /// Sets a common value on the selected creatives through the same batch, filter, queue and
        /// flush pipeline as DeleteSef and ReplaceSef.
        /// </summary>
        public static void SetValueSef(DBIndex _Index, Progress aProgress, long acc, WordCommonEditModel wordCommonEditModel)
        {
            ConcurrentBag<long> _ParentIds = new ConcurrentBag<long>();
            var ideaIds = IdeaUtil.GetIdeaIdsById(_Index, new List<long>(wordCommonEditModel.SelectionItems), wordCommonEditModel.LevelType);
            BIdeaHelper.DealIds(aProgress, Prilarix.Data.V3.HuiChuan.IdeaList.IdeaId, DatabaseWhereType.UnderlyingNoDeleted, 1000, "", (list) =>
            {
                if (aProgress != null && aProgress.IsCancel)
                    return;
                // Only selected ideas in this batch are read. An empty overlap returns early.
                var selectedIds = list.Intersect(ideaIds).ToArray();
                if (selectedIds.Length == 0)
                    return;
                List<SqlColumn> _Columns = new List<SqlColumn>();
                _Columns.AddRange(IdeaColumns);
                _Columns.AddRange(SelectColumnsExtra);

                var _DataReader = SemAndroidDetailQueries.SelectDetails(_Index, _Columns.ToArray(), SEMSeniorAndroidDetailEditor.IdeaId == selectedIds);

                List<Command> _Commands = new List<Command>();
                foreach (var dataReaderItem in _DataReader.Read())
                {
                    if (aProgress != null && aProgress.IsCancel) { return; }
                    ParameterArray parameterArray = new ParameterArray();
                    var aBStatus = (string)dataReaderItem[SEMSeniorAndroidDetailEditor.LocalStatus];

                    // ApplyCommonEdit writes the new values into parameterArray and returns false
                    // for rows it leaves alone.
                    if (!ApplyCommonEdit(acc, aBStatus, dataReaderItem, wordCommonEditModel, ref parameterArray))
                    {
                        continue;
                    }
                    _ParentIds.Add((long)dataReaderItem[IdeaList.PlanId]);
                    string aWord = GetColumnParameterValue((string)dataReaderItem[SEMSeniorAndroidDetailEditor.Title], parameterArray, IdeaList.Title);
                    string aRepeatTitle = "";
                    string aBStates = GetBStates(aBStatus, parameterArray);
                    // NeedBackup chooses between the BuildAddParaCommands path and the in-place
                    // IdeaWordEdit path.
                    if (wordCommonEditModel.NeedBackup)
                    {
                        BuildAddParaCommands(acc, _Commands, parameterArray, dataReaderItem, aWord, aRepeatTitle, aBStates);
                    }
                    else
                    {
                        var aIETagType = (ETagType)(int)dataReaderItem[SEMSeniorAndroidDetailEditor.EditorTag];
                        // An untouched row (EditorTag 0) is marked 2 and tagged as Update. Other
                        // tags pass through.
                        if ((int)dataReaderItem[SEMSeniorAndroidDetailEditor.EditorTag] == 0)
                        {
                            parameterArray.Add(SEMSeniorAndroidDetailEditor.EditorTag, 2);
                            aIETagType = ETagType.Update;
                        }

                        var aTitle = (string)dataReaderItem[SEMSeniorAndroidDetailEditor.Title];
                        BCommandHelper.IdeaWordEdit(_Commands, (long)dataReaderItem[SEMSeniorAndroidDetailEditor.IdeaId], dataReaderItem, parameterArray, aIETagType, aBStates, SemAndroidDetailQueries.CreateUpdateByIdeaCommand, SemAndroidDetailQueries.CreateTagInsertFromReader, aTitle);
                    }

                    // Large queues are executed and cleared mid-batch.
                    if (_Commands.Count > AppConfig.LargeTaskCount)
                    {
                        BCommandHelper.ExCommand(_Index, _Commands, aProgress, DefaultName, _Commands.Count / 3);
                        _Commands.Clear();
                    }
                }
                // Executes the remaining commands, unless a cancel returned earlier.
                BCommandHelper.ExCommand(_Index, _Commands, aProgress, DefaultName, _Commands.Count / 3);
            });
            // Hands the collected plan ids to DealParentStatus after all batches finish.
            DealParentStatus(aProgress, _Index, _ParentIds);
        }
    }
}
