/*
 * Rewrites the target URLs of iOS-app idea rows in an account's local editor database and pastes
 * such ideas into target plans, either as copies or as moves. Idea IDs are split into chunks of
 * AppConfig.TaskCount. AddPara and DeletePara process their chunks one after another on the
 * calling thread and flush batched commands through BCommandHelper.ExCommand. Restore, copy and
 * cut instead give the chunks to Parallel.ForEach, and every worker shares one context object.
 * Each method checks a Progress for cancellation, and errors are logged rather than thrown. For a
 * cut, the marks and deletions that the workers collect are applied only after all chunks of that
 * source account have finished.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using Prilarix.Common;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.HuiChuan;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Valid;
using QuaveNor.Feed.Lanmenia.Model;
using Per = QuaveNor.Ellanix.PermissionService; // IsOpenDataLink stands in PermissionService, on the family's platform (as the sibling families' AddPara)


namespace Prilarix.HuiChuan.Bll
{
    public partial class BSEMSeniorIosApp
    {

        #region 写参

        /// <summary>
        /// Appends the account's parameter to the target URL of each editor row for the given idea
        /// IDs and marks the row as edited. Returns the number of rows queued, aIDs.Count unchanged
        /// when IsOpenDataLink is false for the account, or 0 after any exception.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int AddPara(long aAccID, List<long> aIDs, MUrlParam urlParam, Prilarix.Common.Progress aProgress)
        {
            try
            {
                // When the data link is not open, nothing is read or written, yet the full count
                // is returned, so the caller sees every ID as handled.
                if (!Per.IsOpenDataLink(Prilarix.Common.EPlatform.Business, aAccID)) { return aIDs.Count; }
                // Chunking bounds the size of each editor select, and the chunks run in turn on
                // this thread.
                var groups = ListSplitHelper<long>.SplitByCount(aIDs, AppConfig.TaskCount);
                int successCount = 0;
                // Every read and write for this account goes through the one DB index derived from
                // the account ID.
                var dbIndex = DBKeyHelper.GetDBIndex(aAccID);
                foreach (var _ids in groups)
                {
                    // Cancellation is checked before each chunk and again before each row.
                    if (aProgress != null && aProgress.IsCancel) { return successCount; }
                    var dataReader = BuildEditorSelect(_ids).ExecuteDataReader(dbIndex);
                    var commands = new List<Command>();
                    foreach (var item in dataReader.Read())
                    {
                        if (aProgress != null && aProgress.IsCancel) { return successCount; }
                        string targetUrl = "";
                        // A row whose target URL is empty keeps targetUrl as "", so the update
                        // writes an empty URL back instead of adding a parameter.
                        if (item[Prilarix.Data.V3.HuiChuan.SEMSeniorIosAppEditor.Targeturl].ToString().Length > 0)
                        {
                            // The parameter text is DefaultXLPara formatted with the account ID,
                            // and it is inserted at the position given in urlParam.
                            var p1 = string.Format(DefaultValueConfig.DefaultXLPara, aAccID);
                            targetUrl = BTag.AddUrlParam(urlParam.Position, (string)item[Prilarix.Data.V3.HuiChuan.SEMSeniorIosAppEditor.Targeturl], p1);
                        }
                        int tag = (int)item[Prilarix.Data.V3.HuiChuan.SEMSeniorIosAppEditor.EditorTag];
                        // A zero editor tag becomes Edit, so the row is recorded as edited; any
                        // nonzero tag is kept as it was.
                        if (tag == 0) tag = (int)ETagType.Edit;
                        var cmd = Prilarix.Data.V3.HuiChuan.SEMSeniorIosAppEditor.Update(Prilarix.Data.V3.HuiChuan.SEMSeniorIosAppEditor.Targeturl == targetUrl, Prilarix.Data.V3.HuiChuan.SEMSeniorIosAppEditor.EditorTag == tag);
                        cmd.WhereBuilder = Prilarix.Data.V3.HuiChuan.SEMSeniorIosAppEditor.IdeaId == (string)item[Prilarix.Data.V3.HuiChuan.SEMSeniorIosAppEditor.IdeaId];
                        long id = (long)item[Prilarix.Data.V3.HuiChuan.SEMSeniorIosAppEditor.IdeaId];
                        string _LocalStatus = (string)item[Prilarix.Data.V3.HuiChuan.SEMSeniorIosAppEditor.LocalStatus];
                        // IdeaXLPara receives the prepared update together with the row, tag and
                        // local status, appends to commands, and is handed BuildInsertTag for tag
                        // inserts.
                        BCommandHelper.IdeaXLPara(commands, cmd, id, item, (ETagType)tag, _LocalStatus, SemHelpers.IosAppIdeaQueries.BuildInsertTag);
                        // A row is counted when it is queued, before ExCommand runs its batch.
                        Interlocked.Increment(ref successCount);
                        // Once the batch grows past AppConfig.LargeTaskCount, it is run and
                        // cleared, which keeps the list bounded. The last argument is half the
                        // command count, whereas AppendPlanCommands, which queues three commands
                        // per idea, passes a third.
                        if (commands.Count > AppConfig.LargeTaskCount)
                        {
                            BCommandHelper.ExCommand(dbIndex, commands, aProgress, FallbackName, commands.Count / 2);
                            commands.Clear();
                        }
                    }
                    // Runs whatever is left of this chunk's batch, which may be fewer than
                    // LargeTaskCount commands or none at all.
                    BCommandHelper.ExCommand(dbIndex, commands, aProgress, FallbackName, commands.Count / 2);
                }
                return successCount;
            }
            catch (Exception ex)
            {
                // Logs the looked-up message, and the method then reports 0 even when earlier
                // chunks were already written.
                Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(134196), ex);
                return 0;
            }

        }
        #endregion


        #region 删除参数
        /// <summary>
        /// Strips the added parameter from the target URL of each editor row for the given idea
        /// IDs. It keeps AddPara's permission shortcut, chunking, batching, cancellation and return
        /// values.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]

        public static int DeletePara(long aAccID, List<long> aIDs, Prilarix.Common.Progress aProgress)
        {
            try
            {
                if (!Per.IsOpenDataLink(Prilarix.Common.EPlatform.Business, aAccID)) { return aIDs.Count; }
                var groups = ListSplitHelper<long>.SplitByCount(aIDs, AppConfig.TaskCount);
                int successCount = 0;
                var dbIndex = DBKeyHelper.GetDBIndex(aAccID);
                foreach (var _ids in groups)
                {
                    if (aProgress != null && aProgress.IsCancel) { return successCount; }
                    var dataReader = BuildEditorSelect(_ids).ExecuteDataReader(dbIndex);
                    var commands = new List<Command>();
                    foreach (var item in dataReader.Read())
                    {
                        if (aProgress != null && aProgress.IsCancel) { return successCount; }
                        // If GetDelNewUrl returns the URL unchanged, the row is counted as a
                        // success and skipped, so no update or tag command is queued for it.
                        string targetUrl = DefaultValueConfig.GetDelNewUrl((string)item[Prilarix.Data.V3.HuiChuan.SEMSeniorIosAppEditor.Targeturl]);
                        if (targetUrl.Equals((string)item[Prilarix.Data.V3.HuiChuan.SEMSeniorIosAppEditor.Targeturl]))
                        {
                            //如果参数已经没有新增的参数
                            Interlocked.Increment(ref successCount);
                            continue;
                        }
                        int tag = (int)item[Prilarix.Data.V3.HuiChuan.SEMSeniorIosAppEditor.EditorTag];
                        // Applies the same zero-to-Edit rule as AddPara.
                        if (tag == 0) tag = (int)ETagType.Edit;
                        var cmd = Prilarix.Data.V3.HuiChuan.SEMSeniorIosAppEditor.Update(Prilarix.Data.V3.HuiChuan.SEMSeniorIosAppEditor.Targeturl == targetUrl, Prilarix.Data.V3.HuiChuan.SEMSeniorIosAppEditor.EditorTag == tag);
                        cmd.WhereBuilder = Prilarix.Data.V3.HuiChuan.SEMSeniorIosAppEditor.IdeaId == (string)item[Prilarix.Data.V3.HuiChuan.SEMSeniorIosAppEditor.IdeaId];
                        long id = (long)item[Prilarix.Data.V3.HuiChuan.SEMSeniorIosAppEditor.IdeaId];
                        string _LocalStatus = (string)item[Prilarix.Data.V3.HuiChuan.SEMSeniorIosAppEditor.LocalStatus];
                        BCommandHelper.IdeaXLPara(commands, cmd, id, item, (ETagType)tag, _LocalStatus, SemHelpers.IosAppIdeaQueries.BuildInsertTag);
                        Interlocked.Increment(ref successCount);
                        if (commands.Count > AppConfig.LargeTaskCount)
                        {
                            BCommandHelper.ExCommand(dbIndex, commands, aProgress, FallbackName, commands.Count / 2);
                            commands.Clear();
                        }
                    }
                    // Runs the chunk's final, possibly empty, batch, as AddPara does.
                    BCommandHelper.ExCommand(dbIndex, commands, aProgress, FallbackName, commands.Count / 2);
                }
                return successCount;
            }
            catch (Exception ex)
            {
                Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(134196), ex);
                return 0;
            }

        }
        #endregion

        /// <summary>
        /// 还原创意
        /// </summary>
        /// <param name="acc"></param>
        /// <param name="list"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int ResotreSEMSeniorIosApp(long acc, List<long> list, Prilarix.Common.Progress aProgress = null)
        {
            // Restores the listed ideas by running IdeaRemover.RemoveIdeas on chunks of TaskCount
            // IDs in parallel. A single remover holds the progress, DB index and success count for
            // every chunk, so the value returned is whatever the workers added, even after an
            // exception.
            var remover = new IdeaRemover();
            remover.aProgress = aProgress;
            remover._SuccessCount = 0;
            try
            {
                // Cancellation is checked only once here, before any chunk starts.
                if (remover.aProgress != null && remover.aProgress.IsCancel) { return remover._SuccessCount; }
                remover._Index = DBKeyHelper.GetDBIndex(acc);
                // Parallel.ForEach blocks until every chunk has finished. Exceptions from workers
                // arrive wrapped in an AggregateException and reach the catch below.
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(list, AppConfig.TaskCount), remover.RemoveIdeas);
                return remover._SuccessCount;
            }
            catch (Exception ex)
            {
                Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(138560), ex);
                return remover._SuccessCount;
            }
        }

        #region 复制贴粘

        /// <summary>
        /// 复制粘贴分完成
        /// </summary>
        /// <param name="aTargetAcc"></param>
        /// <param name="targetPlans"></param>
        /// <param name="editType"></param>
        /// <param name="sourceDic"></param>
        /// <param name="aProgress"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Paste(long aTargetAcc, Dictionary<long, List<long>> targetPlans,
            CopyCutPasteType editType, Dictionary<long, List<long>> sourceDic, Prilarix.Common.Progress aProgress)
        {
            // Only Copy and Cut do any work; any other value returns without touching the
            // database.
            switch (editType)
            {
                case CopyCutPasteType.Copy:
                    CopyPlans(aTargetAcc, targetPlans, sourceDic, aProgress);
                    break;
                case CopyCutPasteType.Cut:
                    CutPlans(aTargetAcc, targetPlans, sourceDic, aProgress);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Copy
        /// </summary>
        /// <param name="aTargetAcc"></param>
        /// <param name="targetPlans"></param>
        /// <param name="sourceDic"></param>
        /// <param name="aProgress"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static void CopyPlans(long aTargetAcc, Dictionary<long, List<long>> targetPlans,
             Dictionary<long, List<long>> sourceDic, Prilarix.Common.Progress aProgress)
        {
            // A single CopyContext carries the target account, its DB index, the plan map and the
            // progress to every CopySourceContext. Source accounts are handled one at a time,
            // while the ID chunks of each account run in parallel through CopyIdeas.
            var context = new CopyContext();
            context._Progress = aProgress;
            context.aTargetAcc = aTargetAcc;
            context.targetPlans = targetPlans;
            try
            {
                context._TargetIndex = DBKeyHelper.GetDBIndex(context.aTargetAcc);
                // The keys of sourceDic are used as account IDs, each selecting a source DB index,
                // and each value lists the idea IDs to copy from that account.
                foreach (var i in sourceDic.Keys)
                {
                    var source = new CopySourceContext();
                    source.TargetContext = context;
                    source.item = i;
                    // Cancellation is checked before each source account, not inside the parallel
                    // chunks.
                    if (source.TargetContext._Progress != null && source.TargetContext._Progress.IsCancel) { return; }
                    source._SourceIndex = DBKeyHelper.GetDBIndex(source.item);
                    Parallel.ForEach(ListSplitHelper<long>.SplitByCount(sourceDic[source.item], AppConfig.TaskCount), source.CopyIdeas);
                }

            }
            catch (Exception ex)
            {
                // Exceptions, including an AggregateException from a worker, are logged and
                // swallowed, so the caller gets no sign that copying stopped part way.
                Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(120464), ex);
            }
        }

        /// <summary>
        ///  创建复制命令
        /// </summary>
        /// <param name="aTargetAcc"></param>
        /// <param name="targetPlanId"></param>
        /// <param name="item"></param>
        /// <param name="targetPlans"></param>
        /// <param name="commands"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static void AppendPlanCommands(long aTargetAcc, long targetPlanId, DataReaderItem item, Dictionary<long, List<long>> targetPlans, List<Command> commands, Prilarix.Common.Progress p)
        {
            // Builds the commands that copy one source idea row to every object ID listed under
            // each target plan key, queuing three commands per copy in the caller's list. Batches
            // that grow past LargeTaskCount are run here, and anything left under that threshold
            // stays in the list for the caller to run.
            string title = ((string)item[Prilarix.Data.V3.HuiChuan.SEMSeniorIosAppEditor.Title]);
            string planName = "";
            string appIcon = (string)item[SEMSeniorIosAppEditor.Apppic];
            string Relations = (string)item[SEMSeniorIosAppEditor.MaterialLibRelations];

            // An Appid that converts to 0 marks a manually added app idea: its icon path is
            // rewritten for the target account and plan, and its material relations are cleared.
            bool isEditApp = MyConvert.ToLong((string)item[SEMSeniorIosAppEditor.Appid], 0) == 0;
            if (isEditApp)
            {
                //手工添加的创意素材图片信息直接更新素材ID
                appIcon = BTag.ConvertImagePath(aTargetAcc, targetPlanId, appIcon);
                Relations = "";//手工添加的类型不更新物料信息
            }

            // These column values are copied to every target. They are validated once against the
            // target account, and the resulting tooltip goes into each editor insert and each tag
            // insert.
            var data = new Dictionary<SqlColumn, object>();
            data.Add(SEMSeniorIosAppEditor.Title, item[SEMSeniorIosAppEditor.Title]);
            data.Add(SEMSeniorIosAppEditor.Showurl, item[SEMSeniorIosAppEditor.Showurl]);
            data.Add(SEMSeniorIosAppEditor.Targeturl, item[SEMSeniorIosAppEditor.Targeturl]);
            data.Add(SEMSeniorIosAppEditor.Appdesc, item[SEMSeniorIosAppEditor.Appdesc]);
            data.Add(SEMSeniorIosAppEditor.Appid, item[SEMSeniorIosAppEditor.Appid]);
            data.Add(SEMSeniorIosAppEditor.Appname, item[SEMSeniorIosAppEditor.Appname]);
            data.Add(SEMSeniorIosAppEditor.Appdownloadurl, item[SEMSeniorIosAppEditor.Appdownloadurl]);
            data.Add(SEMSeniorIosAppEditor.MaterialLibRelations, Relations);
            data.Add(SEMSeniorIosAppEditor.Apppic, appIcon);
            var tooltip = SEMSeniorIosAppValid.ValidColumns(data, aTargetAcc);

            try
            {
                DBIndex dBIndex = DBKeyHelper.GetDBIndex(aTargetAcc);
                var list = new List<long>();
                // Flattens the object IDs of all target plans into one list for the plan query.
                foreach (var i in targetPlans.Keys)
                {
                    foreach (var _i in targetPlans[i])
                    {
                        list.Add(_i);
                    }
                }

                var cmddd = Prilarix.Data.V3.HuiChuan.PlanEditor.Select(Prilarix.Data.V3.HuiChuan.PlanEditor.Type, Prilarix.Data.V3.HuiChuan.PlanEditorObjective.AppKey,
                    Prilarix.Data.V3.HuiChuan.PlanEditorObjective.AppLogo, Prilarix.Data.V3.HuiChuan.PlanEditorObjective.DownloadUrl, Prilarix.Data.V3.HuiChuan.PlanEditor.PlanId, Prilarix.Data.V3.HuiChuan.MaterialIosApp.AppIcon);
                cmddd.InnerJoin(Prilarix.Data.V3.HuiChuan.PlanEditorObjective, new ColumnPair(Prilarix.Data.V3.HuiChuan.PlanEditor.PlanId, Prilarix.Data.V3.HuiChuan.PlanEditorObjective.PlanId));
                cmddd.InnerJoin(Prilarix.Data.V3.HuiChuan.MaterialIosApp, new ColumnPair(Prilarix.Data.V3.HuiChuan.PlanEditorObjective.AppKey, Prilarix.Data.V3.HuiChuan.MaterialIosApp.AppId));
                // Keeps only rows whose plan ID is in that list, whose Type is 2 and whose app key
                // is not null. The inner joins also drop plans whose app key has no MaterialIosApp
                // row, so those targets fall back to the source values.
                cmddd.WhereBuilder = Prilarix.Data.V3.HuiChuan.PlanEditor.PlanId == list.ToArray() & Prilarix.Data.V3.HuiChuan.PlanEditor.Type == 2 & Prilarix.Data.V3.HuiChuan.PlanEditorObjective.AppKey != new Value(null);
                var selectDic = new Dictionary<long, ModuleAppItem>();
                foreach (var item2 in cmddd.ExecuteDataReader(dBIndex).Read())
                {

                    // Entries are keyed by PlanId; if one plan yields several rows, the last one
                    // read wins.
                    selectDic[(long)item2[Prilarix.Data.V3.HuiChuan.PlanEditor.PlanId]] = new ModuleAppItem()
                    {
                        appKey = (long)item2[Prilarix.Data.V3.HuiChuan.PlanEditorObjective.AppKey],
                        appLogo = (string)item2[Prilarix.Data.V3.HuiChuan.MaterialIosApp.AppIcon],
                        downloadUrl = (string)item2[Prilarix.Data.V3.HuiChuan.PlanEditorObjective.DownloadUrl],
                    };
                }


                foreach (var _targetPlanId in targetPlans.Keys)
                {
                    // Cancellation returns at once and leaves the commands already queued in the
                    // caller's list.
                    if (p != null && p.IsCancel == true) { return; }
                    // Plan keys with a null or empty list add nothing.
                    if (targetPlans[_targetPlanId] == null || targetPlans[_targetPlanId].Count == 0)
                    {
                        continue;
                    }
                    foreach (var aObject in targetPlans[_targetPlanId])
                    {
                        if (p != null && p.IsCancel == true) { return; }
                        // A fresh local idea ID is taken for each copy, so copying one row to n
                        // objects creates n separate ideas.
                        var id = AddMaterialID.GetAddID(aTargetAcc, ELocalMateriayType.Idea);

                        // For an object found in selectDic, the icon, download URL and relations
                        // are taken from that plan's app rather than from the source row; every
                        // other column is copied unchanged.
                        if (selectDic.ContainsKey(aObject))
                        {
                            selectDic.TryGetValue(aObject, out var _materialIosApp);
                            // 包含
                            var dataCopy = new Dictionary<SqlColumn, object>();
                            foreach (var json in data.Keys)
                            {
                                if (json.Name.Equals(SEMSeniorIosAppEditor.Apppic.Name))
                                {
                                    dataCopy[SEMSeniorIosAppEditor.Apppic] = _materialIosApp.appLogo;
                                }
                                else if (json.Name.Equals(SEMSeniorIosAppEditor.Appdownloadurl.Name))
                                {
                                    dataCopy[SEMSeniorIosAppEditor.Appdownloadurl] = _materialIosApp.downloadUrl;
                                }
                                else if (json.Name.Equals(SEMSeniorIosAppEditor.MaterialLibRelations.Name))
                                {
                                    // The relations become a JSON array holding one entry: the
                                    // plan's app key as LibId, with LibType 3 and IndexInMaterial
                                    // 1.
                                    dataCopy[SEMSeniorIosAppEditor.MaterialLibRelations] = MyJson.SerializeObject(new MaterialLibRelationVo[] {
                                            new MaterialLibRelationVo()
                                    {
                                        LibId=_materialIosApp.appKey,
                                        LibType=3,
                                        IndexInMaterial=1
                                    }
                                        }, "");
                                }
                                else
                                {
                                    dataCopy[json] = data[json];
                                }
                            }
                            commands.Add(SemHelpers.IosAppIdeaQueries.BuildInsertIdeaEditor(item, id, tooltip, dataCopy));
                        }
                        else
                        {
                            commands.Add(SemHelpers.IosAppIdeaQueries.BuildInsertIdeaEditor(item, id, tooltip, data));
                        }
                        // The idea-list row links the new ID to the plan key and the object, with
                        // the source title, an empty plan name and the constant 10127.
                        commands.Add(BSEMIdeaList.InsertCommand(id, _targetPlanId, aObject, title, planName, 10127));
                        // The tag marks the new idea as Add and carries over the source row's
                        // RepeatTag.
                        commands.Add(BTag.InsertTagCommand(id, aObject, _targetPlanId, ETagType.Add, ELocalMateriayType.SEMSeniorIosApp, tooltip, (string)item[SEMSeniorIosAppEditor.RepeatTag]));
                        if (commands.Count > AppConfig.LargeTaskCount)
                        {
                            // Passes a third of the command count, which matches the three
                            // commands queued per copy.
                            BCommandHelper.ExCommand(dBIndex, commands, p, SuffixText, commands.Count / 3);
                            commands.Clear();
                        }

                    }
                }


            }
            catch (Exception ex)
            {
                // Logs the error and swallows it; commands queued before the failure remain in the
                // caller's list.
                Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(138608), ex);
            }
        }

        /// <summary>
        /// Cut
        /// </summary>
        /// <param name="aTargetAcc"></param>
        /// <param name="targetPlans"></param>
        /// <param name="sourceDic"></param>
        /// <param name="aProgress"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static void CutPlans(long aTargetAcc, Dictionary<long, List<long>> targetPlans,
            Dictionary<long, List<long>> sourceDic, Prilarix.Common.Progress aProgress)
        {
            // Processes one source account at a time. The SyncIdeas workers fill shared lists of
            // ideas to mark as moved, their tag rows, and ideas to delete, and this method applies
            // those lists to the source database once all of that account's chunks are done.
            var context = new CutContext();
            context._Progress = aProgress;
            context.aTargetAcc = aTargetAcc;
            context.targetPlans = targetPlans;
            try
            {
                context._TargetIndex = DBKeyHelper.GetDBIndex(context.aTargetAcc);
                List<SqlColumn> selColumns = new List<SqlColumn>();
                selColumns.AddRange(AiodJP49Rq);
                selColumns.AddRange(AppColumns);
                // One select over the joined editor tables, using columns from AiodJP49Rq and
                // AppColumns, is built once and shared through the context by every source and
                // worker.
                context._SelectCommand = SemHelpers.IosAppIdeaQueries.SelectIdeaEditorsWithJoin(selColumns);
                foreach (var i in sourceDic.Keys)
                {
                    var source = new CutSourceContext();
                    source.CopyState = context;
                    source.item = i;
                    if (source.CopyState._Progress != null && source.CopyState._Progress.IsCancel) { return; }
                    source._SourceIndex = DBKeyHelper.GetDBIndex(source.item);
                    // Fresh lists are created for each source account, so results from one account
                    // never feed another account's updates or deletes.
                    source._DeleteAddId = new List<long>();
                    source._UpdateId = new List<long>();
                    source._UpdateTags = new List<Parameters>();
                    // Blocks until every chunk of this source has finished, so the lists are
                    // complete before they are used below.
                    Parallel.ForEach(ListSplitHelper<long>.SplitByCount(sourceDic[source.item], AppConfig.TaskCount), source.SyncIdeas);

                    // The collected IDs get EditorTag Move in a single update. The gathered tag
                    // parameters are then inserted in a single statement, both on the source
                    // database.
                    if (source._UpdateId.Count > 0)
                    {
                        //修改SEMSENIORIOSAPP
                        var cmd = SEMSeniorIosAppEditor.Update(SEMSeniorIosAppEditor.EditorTag == (int)ETagType.Move);
                        cmd.WhereBuilder = SEMSeniorIosAppEditor.IdeaId == source._UpdateId.ToArray();
                        cmd.ExecuteNonQuery(source._SourceIndex);
                        //添加本地标识符
                        Tag.Insert(source._UpdateTags.ToArray()).ExecuteNonQuery(source._SourceIndex);//修改本地标识
                    }

                    // IDs collected for deletion are removed from the editor table, then the tags,
                    // then the idea list, all on the source database.
                    if (source._DeleteAddId.Count > 0)
                    {
                        SemHelpers.IosAppIdeaQueries.DeleteByIds(source._SourceIndex, source._DeleteAddId);
                        BTag.DeleteTag(source._SourceIndex, source._DeleteAddId, ELocalMateriayType.SEMSeniorIosApp, true, null);
                        BSEMIdeaList.Delete(source._SourceIndex, source._DeleteAddId);
                    }
                }
            }
            catch (Exception ex)
            {
                // Logs the error and swallows it. A failure skips the remaining source accounts,
                // while accounts already processed keep their changes.
                Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(120464), ex);
            }
        }


        #endregion
    }
}
