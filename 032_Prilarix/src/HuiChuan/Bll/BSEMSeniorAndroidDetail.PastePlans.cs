/*
 * Copies an Android app-detail editor row into ad units of other plans, and settles editor state
 * after a paste. CopyEditorRecordsToAccount turns one editor row into three insert commands per
 * unit (detail, idea list, tag). For a Type 4 unit it takes the app fields from the unit itself,
 * and it flushes the shared command list in batches. SyncTargetPlanIdeas hands each source
 * account's idea ids, in chunks, to a PlanTagUpdateWorker; the workers share one PlanSyncContext.
 * It then applies the collected EditorTag updates and deletions on that source account's database.
 * DeleteIdeasForPlan resolves pending editor deletions and updates for one plan's ideas and then
 * drops their tags. A cancel through Progress makes each method return without doing the rest of
 * its work.
 */
using Diagnostics;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Valid;
using QuaveNor;
using QuaveNor.Feed.Lanmenia;
using QuaveNor.Feed.Lanmenia.Model;
using SemAndroidDetailSync;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using SEMSeniorEditorTable = Prilarix.Data.V3.Huichuan.SEMSeniorEditorTable;
using SEMSeniorTable = Prilarix.Data.V3.Huichuan.SEMSeniorTable;

namespace Prilarix.HuiChuan.Bll
{
    using static Prilarix.Data.V3.HuiChuan;
    public partial class BSEMSeniorAndroidDetail
    {
        /// <summary>
        /// Builds the insert commands that copy one editor row into every ad unit listed in
        /// targetPlans, which maps plan id to unit ids. Commands are appended to the caller's list
        /// and flushed once it grows past AppConfig.LargeTaskCount. Anything still queued is left
        /// for the caller to execute. Exceptions are logged. On a copy they are swallowed; on a cut
        /// (aCut) they are rethrown, so the caller keeps the sources of a partial copy. Despite the
        /// parameter names, the first account is the one the copies go to (its units, id counter
        /// and database; image paths are converted into it) and the second the one the row comes
        /// from, as the callers in BSEMSeniorAndroidDetail.PasteWorkers pass them.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static void CopyEditorRecordsToAccount(
            long aSourceAcc
            , long aTargetAcc
            , DataReaderItem aItem
            , Dictionary<long, List<long>> targetPlans
            , List<Command> uUpdateCommands
            , Progress _Progress
            , bool aCut
            )
        {
            // _Title and _IdeaDesc feed the idea list insert for every unit. The picture, icon,
            // app and relation values below may be rewritten when the row moves between accounts.
            var _Title = (string)aItem[SEMSeniorAndroidDetailEditor.Title];
            var _IdeaDesc = (string)aItem[SEMSeniorAndroidDetailEditor.Appdesc];
            var _Pic1Img = (string)aItem[SEMSeniorAndroidDetailEditor.Pic1img];
            var _Pic2Img = (string)aItem[SEMSeniorAndroidDetailEditor.Pic2img];
            var _Pic3Img = (string)aItem[SEMSeniorAndroidDetailEditor.Pic3img];
            var _Pic4Img = (string)aItem[SEMSeniorAndroidDetailEditor.Pic4img];
            var _Pic5Img = (string)aItem[SEMSeniorAndroidDetailEditor.Pic5img];
            var _Pic6Img = (string)aItem[SEMSeniorAndroidDetailEditor.Pic6img];
            var _Apppic = (string)aItem[SEMSeniorAndroidDetailEditor.Apppic];
            // These unboxing casts need the columns to come back as boxed long values; any other
            // boxed type throws InvalidCastException before the try block is reached.
            var _AppId = (long)aItem[SEMSeniorAndroidDetailEditor.Appid];
            var _ChannelId = (long)aItem[SEMSeniorAndroidDetailEditor.Channelid];
            var _MaterialLibRelations = (string)aItem[SEMSeniorAndroidDetailEditor.MaterialLibRelations];

            // A same-account copy keeps every editor value. A cross-account copy converts all six
            // picture paths and resolves the icon. It also clears app id, channel id and
            // relations, so the copy carries no app binding unless a Type 4 unit supplies one
            // below.
            if (aSourceAcc != aTargetAcc)
            {
                _Pic1Img = BTag.ConvertImagePath(aSourceAcc, aTargetAcc, _Pic1Img);
                _Pic2Img = BTag.ConvertImagePath(aSourceAcc, aTargetAcc, _Pic2Img);
                _Pic3Img = BTag.ConvertImagePath(aSourceAcc, aTargetAcc, _Pic3Img);
                _Pic4Img = BTag.ConvertImagePath(aSourceAcc, aTargetAcc, _Pic4Img);
                _Pic5Img = BTag.ConvertImagePath(aSourceAcc, aTargetAcc, _Pic5Img);
                _Pic6Img = BTag.ConvertImagePath(aSourceAcc, aTargetAcc, _Pic6Img);
                // With a positive channel id, the icon goes through GetApppicLocalPath directly.
                // Otherwise it is converted like the pictures, and the local path of the original
                // value is used when the conversion yields null.
                if (_ChannelId > 0)
                {
                    _Apppic = BTag.GetApppicLocalPath(_Apppic);
                }
                else
                {
                    var orgApppic = _Apppic;
                    _Apppic = BTag.ConvertImagePath(aSourceAcc, aTargetAcc, _Apppic);
                    if (_Apppic == null)
                    {
                        _Apppic = BTag.GetApppicLocalPath(orgApppic);
                    }
                }
                // These are cleared only after the icon branch above has read _ChannelId; clearing
                // earlier would always send the icon through account conversion.
                _AppId = 0;
                _ChannelId = 0;
                _MaterialLibRelations = null;
            }


            // Editor-level column set, used for every unit that is not a matching Type 4 unit.
            // Text, URL and tag fields come unchanged from the row; pictures, icon, ids and
            // relations come from the possibly rewritten locals.
            var columnvalues = new Dictionary<SqlColumn, object> {
                     { SEMSeniorAndroidDetailEditor.Title , aItem[SEMSeniorAndroidDetailEditor.Title] }
                    , { SEMSeniorAndroidDetailEditor.Pic1img , _Pic1Img }
                    , { SEMSeniorAndroidDetailEditor.Pic2img , _Pic2Img }
                    , { SEMSeniorAndroidDetailEditor.Pic3img , _Pic3Img }
                    , { SEMSeniorAndroidDetailEditor.Pic4img , _Pic4Img }
                    , { SEMSeniorAndroidDetailEditor.Pic5img , _Pic5Img }
                    , { SEMSeniorAndroidDetailEditor.Pic6img , _Pic6Img }
                    , { SEMSeniorAndroidDetailEditor.Targeturl , aItem[SEMSeniorAndroidDetailEditor.Targeturl] }
                    , { SEMSeniorAndroidDetailEditor.Showurl , aItem[SEMSeniorAndroidDetailEditor.Showurl] }
                    , { SEMSeniorAndroidDetailEditor.Appdesc , aItem[SEMSeniorAndroidDetailEditor.Appdesc] }
                    , { SEMSeniorAndroidDetailEditor.Apptag1 , aItem[SEMSeniorAndroidDetailEditor.Apptag1] }
                    , { SEMSeniorAndroidDetailEditor.Apptag2 , aItem[SEMSeniorAndroidDetailEditor.Apptag2] }
                    , { SEMSeniorAndroidDetailEditor.Applongdesc , aItem[SEMSeniorAndroidDetailEditor.Applongdesc] }
                    , { SEMSeniorAndroidDetailEditor.Appname , aItem[SEMSeniorAndroidDetailEditor.Appname] }
                    , { SEMSeniorAndroidDetailEditor.Packagename , aItem[SEMSeniorAndroidDetailEditor.Packagename] }
                    , { SEMSeniorAndroidDetailEditor.Apppic , _Apppic }
                    , { SEMSeniorAndroidDetailEditor.Appdownloadurl , aItem[SEMSeniorAndroidDetailEditor.Appdownloadurl] }
                    , { SEMSeniorAndroidDetailEditor.Appdetailurl , aItem[SEMSeniorAndroidDetailEditor.Appdetailurl] }
                    , { SEMSeniorAndroidDetailEditor.Appversionname , aItem[SEMSeniorAndroidDetailEditor.Appversionname] }
                    , { SEMSeniorAndroidDetailEditor.Appdeveloper , aItem[SEMSeniorAndroidDetailEditor.Appdeveloper] }
                    , { SEMSeniorAndroidDetailEditor.Appprivacy , aItem[SEMSeniorAndroidDetailEditor.Appprivacy] }
                    , { SEMSeniorAndroidDetailEditor.Apppermission , aItem[SEMSeniorAndroidDetailEditor.Apppermission] }
                    , { SEMSeniorAndroidDetailEditor.Appid , _AppId }
                    , { SEMSeniorAndroidDetailEditor.Channelid , _ChannelId }
                    , { SEMSeniorAndroidDetailEditor.MaterialLibRelations , _MaterialLibRelations }
                };

            // The repeat tag is derived from the full column set against aSourceAcc, and is
            // written into both the detail insert and the tag insert of each unit.
            var _RepeatTag = SEMSeniorAndroidDetailValid.ValidColumns(columnvalues, aSourceAcc);
            // Kept so that each unit starts again from the editor-level values after a Type 4 unit
            // has replaced columnvalues and _RepeatTag.
            var _EditorColumns = columnvalues;
            var _EditorRepeatTag = _RepeatTag;
            try
            {
                var _SourceIndex = DBKeyHelper.GetDBIndex(aSourceAcc);
                foreach (var planId in targetPlans.Keys)
                {
                    if (_Progress != null
                    && _Progress.IsCancel)
                    {
                        // Returns without flushing: commands already queued stay in
                        // uUpdateCommands, and running them is up to the caller.
                        return;
                    }
                    // A plan whose unit list is null or empty produces no commands and no idea
                    // ids.
                    if (
                        targetPlans[planId] != null
                        && targetPlans[planId].Count != 0)
                    {
                        foreach (var adgroupId in targetPlans[planId])
                        {
                            if (_Progress != null
                            && _Progress.IsCancel)
                            {
                                return;
                            }
                            var _Select = PlanEditor.Select(PlanEditor.PlanId);
                            columnvalues = _EditorColumns;
                            _RepeatTag = _EditorRepeatTag;
                            // Only a unit that exists in the target account's editor with Type 4
                            // takes its app details from the unit. Any other unit receives the
                            // values already in columnvalues.
                            _Select.WhereBuilder = PlanEditor.PlanId == (Value)adgroupId & PlanEditor.Type == (Value)4;
                            // Exactly one matching row is required; zero matches, or more than
                            // one, keep the editor-level values for this unit.
                            if (_Select.ExecuteCount(_SourceIndex) == 1)
                            {
                                var _ObjectiveSelect = PlanEditorObjective.Select();
                                _ObjectiveSelect.WhereBuilder = (WhereBuilder)(PlanEditorObjective.PlanId == (Value)adgroupId);
                                // A unit with no objective row makes First throw. The catch below
                                // logs it and rethrows only on a cut, and units queued before it
                                // stay in uUpdateCommands.
                                var _Planitem = _ObjectiveSelect.ExecuteDataReader(_SourceIndex).Read().First();//Planeditorobjective已经排除了网站单元只存在应用推广相关的，可以不判断类型
                                // This dictionary replaces columnvalues for this unit only; the
                                // next unit starts again from the editor's values. Packagename and
                                // Appdetailurl are not part of this set.
                                columnvalues = new Dictionary<SqlColumn, object>() {
                                    { SEMSeniorAndroidDetailEditor.Title , aItem[SEMSeniorAndroidDetailEditor.Title] }
                                    , { SEMSeniorAndroidDetailEditor.Targeturl , aItem[SEMSeniorAndroidDetailEditor.Targeturl] }
                                    , { SEMSeniorAndroidDetailEditor.Showurl , aItem[SEMSeniorAndroidDetailEditor.Showurl] }
                                    , { SEMSeniorAndroidDetailEditor.Appdesc , aItem[SEMSeniorAndroidDetailEditor.Appdesc] }
                                    , { SEMSeniorAndroidDetailEditor.Apptag1 , aItem[SEMSeniorAndroidDetailEditor.Apptag1] }
                                    , { SEMSeniorAndroidDetailEditor.Apptag2 , aItem[SEMSeniorAndroidDetailEditor.Apptag2] }
                                    , { SEMSeniorAndroidDetailEditor.Applongdesc , aItem[SEMSeniorAndroidDetailEditor.Applongdesc] }
                                    , { SEMSeniorAndroidDetailEditor.Pic1img , _Pic1Img }
                                    , { SEMSeniorAndroidDetailEditor.Pic2img , _Pic2Img }
                                    , { SEMSeniorAndroidDetailEditor.Pic3img , _Pic3Img }
                                    , { SEMSeniorAndroidDetailEditor.Pic4img , _Pic4Img }
                                    , { SEMSeniorAndroidDetailEditor.Pic5img , _Pic5Img }
                                    , { SEMSeniorAndroidDetailEditor.Pic6img , _Pic6Img }

                                    , { SEMSeniorAndroidDetailEditor.Appid , _Planitem[PlanEditorObjective.AppKey] }
                                    , { SEMSeniorAndroidDetailEditor.Channelid , _Planitem[PlanEditorObjective.PackageKey] }
                                    , { SEMSeniorAndroidDetailEditor.Appname , _Planitem[PlanEditorObjective.AppName] }
                                    , { SEMSeniorAndroidDetailEditor.Apppic , _Planitem[PlanEditorObjective.AppLogo] }
                                    , { SEMSeniorAndroidDetailEditor.Appdownloadurl , _Planitem[PlanEditorObjective.DownloadUrl] }
                                    , { SEMSeniorAndroidDetailEditor.Appversionname , _Planitem[PlanEditorObjective.VersionName] }
                                    , { SEMSeniorAndroidDetailEditor.Appdeveloper , _Planitem[PlanEditorObjective.Developer] }
                                    , { SEMSeniorAndroidDetailEditor.Appprivacy , _Planitem[PlanEditorObjective.Privacy] }
                                    , { SEMSeniorAndroidDetailEditor.Apppermission , _Planitem[PlanEditorObjective.Permission] }
                                };

                                // Reset first, so that a unit without a positive package key never
                                // inherits a relation built for an earlier unit.
                                _MaterialLibRelations = null;
                                // The package key arrives as a string. Example: "5021" converts to
                                // 5021 and yields one relation entry with LibType 2,
                                // IndexInMaterial 1 and LibId 5021. A value that converts to 0 or
                                // less leaves the column null.
                                var _PackageIdV = MyConvert.ToLong((string)_Planitem[PlanEditorObjective.PackageKey]);
                                if (_PackageIdV > 0)
                                {
                                    var _MaterialLibRelation = new MaterialLibRelationVo() { LibType = 2, IndexInMaterial = 1, LibId = _PackageIdV };
                                    _MaterialLibRelations = MyJson.SerializeObject(new MaterialLibRelationVo[] { _MaterialLibRelation });
                                }

                                 //为兼容，不影响之前取logo等的处理流程，直接在后续修改relations的值
                                 columnvalues.Add(SEMSeniorAndroidDetailEditor.MaterialLibRelations, _MaterialLibRelations);
                                // Recomputed because this column set differs from the editor-level
                                // one, so the repeat tag follows the unit's own app fields.
                                _RepeatTag = SEMSeniorAndroidDetailValid.ValidColumns(columnvalues, aSourceAcc);
                            }

                            // Each unit draws a fresh idea id from aSourceAcc's counter. One
                            // editor row pasted into three units yields three ideas and nine
                            // queued commands.
                            var _IdeaId = AddMaterialID.GetAddID(aSourceAcc, ELocalMateriayType.Idea);
                            // Exactly three commands are queued per unit, all keyed by _IdeaId;
                            // the batch size reported below depends on that count staying three.
                            uUpdateCommands.Add(SemAndroidDetailQueries.CreateInsertDetailCommand(aItem, _IdeaId, _RepeatTag, columnvalues));
                            uUpdateCommands.Add(BSEMIdeaList.InsertCommand(_IdeaId, planId, adgroupId, _Title, _IdeaDesc, 10131));
                            // The tag row records both the repeat tag just computed and the editor
                            // row's own RepeatTag.
                            uUpdateCommands.Add(BTag.InsertTagCommand(_IdeaId, adgroupId, planId, ETagType.Add, ELocalMateriayType.SEMSeniorAndroidDetail, _RepeatTag, (string)aItem[SEMSeniorAndroidDetailEditor.RepeatTag]));

                            if (uUpdateCommands.Count > AppConfig.LargeTaskCount)
                            {
                                // Count / 3 is the number of ideas in the batch; for example, 301
                                // queued commands report 100. The batch runs against the target
                                // account's index.
                                BCommandHelper.ExCommand(DBKeyHelper.GetDBIndex(aSourceAcc), uUpdateCommands, _Progress, CommandTag, uUpdateCommands.Count / 3);
                                // Cleared after executing, so neither the next flush nor the
                                // caller runs these commands a second time.
                                uUpdateCommands.Clear();
                            }
                        }
                    }
                }


            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("安卓高级拷贝出错", ex);
                if (aCut) throw;
            }
        }

        /// <summary>
        /// Settles pasted editor rows, one source account at a time. The ids in ideaids are handed
        /// in chunks to one PlanTagUpdateWorker per account, and all workers share a
        /// PlanSyncContext holding the target index, target plans, progress and a select command
        /// built once. After the chunks, ids in _UpdateId get EditorTag 3 and _UpdateTags are
        /// inserted, then ids in _DeleteAddId lose their detail, tag and idea list rows. All of
        /// these writes go to the source account's database. Exceptions are logged and swallowed.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static void SyncTargetPlanIdeas(long aTargetAcc
            , Dictionary<long, List<long>> targetPlans
            , Dictionary<long, List<long>> ideaids
            , Progress _Progress)
        {
            try
            {
                var _TargetIndex = DBKeyHelper.GetDBIndex(aTargetAcc);
                // IdeaColumns followed by SelectColumnsExtra form the column list of the joined
                // idea query. It is built once and reused for every account and every chunk.
                var uColumns = new List<SqlColumn>();
                uColumns.AddRange(IdeaColumns);
                uColumns.AddRange(SelectColumnsExtra);
                var _SelectCommand = SemAndroidDetailQueries.SelectIdeasJoined(uColumns);
                var _Context = new PlanSyncContext { _Progress = _Progress, aTargetAcc = aTargetAcc, targetPlans = targetPlans, _SelectCommand = _SelectCommand, _TargetIndex = _TargetIndex };
                foreach (var _SourceAcc in ideaids.Keys)
                {
                    if (_Progress != null
                    && _Progress.IsCancel)
                    {
                        // Returning here skips the update and delete steps for this account and
                        // for all later ones; accounts finished earlier keep their changes.
                        return;
                    }
                    var _SourceIndex = DBKeyHelper.GetDBIndex(_SourceAcc);
                    // Fresh lists per account, so ids collected for one account are never applied
                    // to another account's database.
                    var _DeleteAddId = new List<long>();
                    var _UpdateId = new List<long>();
                    var _UpdateTags = new List<Parameters>();


                    // The chunks run one after another through PlanTagUpdateWorker.UpdateTagsForIds
                    // (BSEMSeniorAndroidDetail.PasteWorkers): they share the context's select command.
                    var _Worker = new PlanTagUpdateWorker { item = _SourceAcc, _SourceIndex = _SourceIndex, _DeleteAddId = _DeleteAddId, _UpdateId = _UpdateId, _UpdateTags = _UpdateTags, Context = _Context };
                    foreach (var item in ListSplitHelper<long>.SplitByCount(ideaids[_SourceAcc], AppConfig.TaskCount))
                    {
                        if (_Progress != null && _Progress.IsCancel)
                        {
                            // A cancel between chunks leaves everything collected so far for this
                            // account unapplied.
                            return;
                        }
                        _Worker.UpdateTagsForIds(item);
                    }

                    // Runs only when at least one id was collected for update. The EditorTag
                    // change and the tag insert each go out as a single statement.
                    if (_UpdateId.Count > 0)
                    {
                        var _UpdateCommand = SEMSeniorAndroidDetailEditor.Update(new Parameter[] { SEMSeniorAndroidDetailEditor.EditorTag == (Value)3 });
                        _UpdateCommand.WhereBuilder = (WhereBuilder)(SEMSeniorAndroidDetailEditor.IdeaId == _UpdateId.ToArray());
                        _UpdateCommand.ExecuteNonQuery(_SourceIndex);
                        Tag.Insert(_UpdateTags.ToArray()).ExecuteNonQuery(_SourceIndex);
                    }
                    // Deletion removes detail rows, then tags, then idea list entries, each by the
                    // same id list.
                    if (_DeleteAddId.Count > 0)
                    {
                        SemAndroidDetailQueries.DeleteByIds(_SourceIndex, _DeleteAddId);
                        BTag.DeleteTag(_SourceIndex, _DeleteAddId, ELocalMateriayType.SEMSeniorAndroidDetail, true);
                        BSEMIdeaList.Delete(_SourceIndex, _DeleteAddId);
                    }

                }
            }
            catch (Exception ex)
            {
                // Swallowed, so the caller gets no signal. A failure in one account also leaves
                // every later account unprocessed.
                AppLogger.Logger.Error("安卓高级拷贝出错", ex);
            }
        }

        /// <summary>
        /// Resolves pending editor changes for all ideas of one plan in account aAcc. EditorTag 1
        /// deletes the idea's detail and idea list rows, any other non-zero tag rebuilds an update
        /// command from the idea's current detail, and tag 0 is left as it is. Tags of every idea
        /// in the plan are then deleted, whatever their EditorTag. A cancel returns at once and
        /// skips that final tag deletion, while deletions already executed stay.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void DeleteIdeasForPlan(long aAcc, long aPlanId, Progress _Progress)
        {
            if (_Progress != null
            && _Progress.IsCancel)
            {
                return;
            }
            var _Index = DBKeyHelper.GetDBIndex(aAcc);
            var _IdeaSelect = IdeaList.Select(IdeaList.IdeaId);
            _IdeaSelect.WhereBuilder = (WhereBuilder)(IdeaList.PlanId == (Value)aPlanId);
            var _IdeaReader = _IdeaSelect.ExecuteDataReader(_Index);
            var _IdeaIds = new List<long>();
            foreach (var item in _IdeaReader.Read())
            {
                _IdeaIds.Add((long)item[IdeaList.IdeaId]);
            }
            // A plan with no ideas returns here, before any IN-list query is built from an empty
            // array.
            if (_IdeaIds.Count == 0)
            {
                return;
            }
            var _DeleteIds = new List<long>();
            var _UpdateIds = new List<long>();
            var _EditorSelect = SEMSeniorAndroidDetailEditor.Select(SEMSeniorAndroidDetailEditor.IdeaId, SEMSeniorAndroidDetailEditor.EditorTag);
            _EditorSelect.WhereBuilder = (WhereBuilder)(SEMSeniorAndroidDetailEditor.IdeaId == _IdeaIds.ToArray());
            var _EditorReader = _EditorSelect.ExecuteDataReader(_Index);
            // Built up front, but filtered and executed only when some ideas need updating.
            var _DetailSelect = IdeaList.Select(IdeaListColumns.ToArray());
            _DetailSelect.LeftJoin(SEMSeniorAndroidDetail, new ColumnPair[] { new ColumnPair(IdeaList.IdeaId, SEMSeniorAndroidDetail.IdeaId) });
            foreach (var item in _EditorReader.Read())
            {
                if (_Progress != null
                && _Progress.IsCancel)
                {
                    return;
                }
                // Example: tags 0, 1 and 3 for ideas A, B and C put B in _DeleteIds and C in
                // _UpdateIds; A is touched only by the final tag deletion.
                if ((int)item[SEMSeniorAndroidDetailEditor.EditorTag] != 0)
                {
                    if ((int)item[SEMSeniorAndroidDetailEditor.EditorTag] == 1)
                    {//删除
                        _DeleteIds.Add((long)item[SEMSeniorAndroidDetailEditor.IdeaId]);
                    }
                    else
                    {//修改
                        _UpdateIds.Add((long)item[SEMSeniorAndroidDetailEditor.IdeaId]);
                    }
                }
            }
            if (_DeleteIds.Count > 0)
            {
                // A delete that removes no detail rows is only logged; the idea list rows are
                // deleted regardless.
                if (SemAndroidDetailQueries.DeleteByIds(_Index, _DeleteIds) <= 0)
                {
                    AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(120374));
                }
                BSEMIdeaList.Delete(_Index, _DeleteIds);
            }
            if (_UpdateIds.Count > 0)
            {
                _DetailSelect.WhereBuilder = (WhereBuilder)(SEMSeniorAndroidDetail.IdeaId == _UpdateIds.ToArray());
                var _DetailReader = _DetailSelect.ExecuteDataReader(_Index);
                var _Commands = new List<Command>();
                foreach (var item in _DetailReader.Read())
                {
                    if (_Progress != null
                    && _Progress.IsCancel)
                    {
                        return;
                    }
                    // A null result from CreateUpdateDetailCommand is skipped rather than sent.
                    var _Command = SemAndroidDetailQueries.CreateUpdateDetailCommand(item, (long)item[SEMSeniorAndroidDetail.IdeaId]);
                    if (_Command != null)
                    {
                        _Commands.Add(_Command);
                    }
                }
                if (_Commands.Count > 0)
                {
                    // All collected update commands go to the database in one call, after the
                    // whole reader has been walked.
                    Operation.ExecuteNonQuery(_Index, _Commands.ToArray());
                }
            }
            // Runs for the plan's full id list, including ideas with EditorTag 0 and ideas just
            // deleted above.
            BTag.DeleteTag(_Index, _IdeaIds, ELocalMateriayType.SEMSeniorAndroidDetail, true);
        }

    }
}
