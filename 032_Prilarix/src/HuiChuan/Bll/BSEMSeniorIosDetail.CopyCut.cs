/*
 * Runs bulk operations on the detail records of this class, each driven by a list of IDs that is
 * split into chunks of AppConfig.TaskCount and run against the database that
 * DBKeyHelper.GetDBIndex picks from an account ID. AddPara and DeletePara walk their chunks one
 * after another: they read each row through BuildRepeatTagQuery, rewrite its target URL and queue
 * the update and tag commands for BCommandHelper.ExCommand. The app-name edit and the restore hand
 * their chunks to Parallel.ForEach through a context object that holds the shared success count.
 * Paste dispatches on the edit type, and on the copy path BuildPasteCommands turns each source row
 * into three insert commands per target unit. Long loops check Progress.IsCancel, and exceptions
 * are logged through AppLogger and turned into a return value rather than rethrown.
 */
using Diagnostics;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Valid;
using QuaveNor.Feed.Lanmenia.Model;
using QuaveNor.Ellanix;
using SemSeniorIosDetails;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Per = QuaveNor.Ellanix.PermissionService; // IsOpenDataLink stands in PermissionService

namespace Prilarix.HuiChuan.Bll
{
    using static Prilarix.Data.V3.HuiChuan;
    /// <summary>
    /// 明星创意的增删改查
    /// </summary>
    public partial class BSEMSeniorIosDetail
    {
        #region 增
        /// <summary>
        /// 添加参数
        /// </summary>
        public static int AddPara(long aAccID, List<long> aIDs, MUrlParam urlParam, Progress aProgress)
        {
            // Returns the number of rows queued for update, counted before ExCommand runs, so it
            // is not a count of confirmed writes; on any exception it logs and returns 0, even if
            // earlier chunks were already written.
            try
            {
                // When the platform data link is not open for the account, nothing is read or
                // written and every requested ID is reported as handled.
                if (!Per.IsOpenDataLink(EPlatform.BelnoDex, aAccID))
                {
                    return aIDs.Count;
                }
                List<List<long>> splitList = ListSplitHelper<long>.SplitByCount(aIDs, AppConfig.TaskCount);
                int _SuccessCount = 0;
                // The database is chosen once from the account ID and used for both the reads and
                // the writes of every chunk.
                DBIndex _Index = DBKeyHelper.GetDBIndex(aAccID);
                foreach (List<long> item in splitList)
                {
                    // A cancel seen between chunks ends the loop and returns the count so far;
                    // commands of earlier chunks have already been executed.
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        break;
                    }
                    // The reader returns the rows for this chunk's IDs and is consumed row by row
                    // below, with a fresh command list per chunk.
                    var dataReader = BuildRepeatTagQuery(item).ExecuteDataReader(_Index);
                    List<Command> commands = new List<Command>();
                    foreach (DataReaderItem dr in dataReader.Read())
                    {
                        // A cancel inside a chunk returns at once, so commands queued for this
                        // chunk are not executed, while the count already includes their rows.
                        if (aProgress != null && aProgress.IsCancel)
                        {
                            return _SuccessCount;
                        }
                        string newUrl = "";
                        // An empty target URL leaves newUrl empty, so the row is written back with
                        // an empty URL; otherwise the parameter template formatted with the
                        // account ID is passed to BTag.AddUrlParam along with urlParam.Position.
                        if (dr[SEMSeniorIosDetailEditor.Targeturl].ToString().Length > 0)
                        {
                            string dic = string.Format(DefaultValueConfig.DefaultXLPara, aAccID);
                            newUrl = BTag.AddUrlParam(urlParam.Position, (string)dr[SEMSeniorIosDetailEditor.Targeturl], dic);
                        }
                        // An editor tag of 0 is written back as 2; any other tag value is kept as
                        // read.
                        int tag = (int)dr[SEMSeniorIosDetailEditor.EditorTag];
                        if (tag == 0)
                            tag = 2;
                        // The update sets URL and tag together, is filtered by the row's IdeaId,
                        // and is then handed with the row, tag and local status to IdeaXLPara
                        // together with the command list.
                        Command command = SEMSeniorIosDetailEditor.Update(SEMSeniorIosDetailEditor.Targeturl == newUrl, SEMSeniorIosDetailEditor.EditorTag == tag);
                        command.WhereBuilder = (SEMSeniorIosDetailEditor.IdeaId == (string)dr[SEMSeniorIosDetailEditor.IdeaId]);
                        long id = (long)dr[SEMSeniorIosDetailEditor.IdeaId];
                        string localstatus = (string)dr[SEMSeniorIosDetailEditor.LocalStatus];
                        Common.BCommandHelper.IdeaXLPara(commands, command, id, dr, (ETagType)tag, localstatus, SemIosDetailQueries.CreateTagInsertFromReader);
                        Interlocked.Increment(ref _SuccessCount);
                        // Once the list grows past AppConfig.LargeTaskCount it is executed and
                        // cleared, which keeps a chunk's batch near that limit.
                        if (commands.Count > AppConfig.LargeTaskCount)
                        {
                            Common.BCommandHelper.ExCommand(_Index, commands, aProgress, ExecCommandLabel, commands.Count / 2);
                            commands.Clear();
                        }
                    }
                    // Whatever remains after the last row, possibly an empty list, is executed
                    // once per chunk.
                    Common.BCommandHelper.ExCommand(_Index, commands, aProgress, ExecCommandLabel, commands.Count / 2);
                }
                return _SuccessCount;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(134196), ex);
                return 0;
            }
        }
        #endregion

        #region 删
        /// <summary>
        /// 删除参数
        /// </summary>
        public static int DeletePara(long aAccID, List<long> aIDs, Progress aProgress)
        {
            // Follows the same flow as AddPara, except that the new URL comes from
            // DefaultValueConfig.GetDelNewUrl and rows it leaves unchanged are skipped.
            try
            {
                if (!Per.IsOpenDataLink(EPlatform.BelnoDex, aAccID))
                {
                    return aIDs.Count;
                }
                List<List<long>> splitList = ListSplitHelper<long>.SplitByCount(aIDs, AppConfig.TaskCount);
                int _SuccessCount = 0;
                DBIndex _Index = DBKeyHelper.GetDBIndex(aAccID);
                foreach (List<long> item in splitList)
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        break;
                    }
                    var dataReader = BuildRepeatTagQuery(item).ExecuteDataReader(_Index);
                    List<Command> commands = new List<Command>();
                    foreach (DataReaderItem dr in dataReader.Read())
                    {
                        if (aProgress != null && aProgress.IsCancel)
                        {
                            return _SuccessCount;
                        }
                        string newUrl = DefaultValueConfig.GetDelNewUrl((string)dr[SEMSeniorIosDetailEditor.Targeturl]);
                        // A row whose URL is unchanged by the removal counts as a success but
                        // queues no command.
                        if (newUrl.Equals((string)dr[SEMSeniorIosDetailEditor.Targeturl]))
                        {
                            Interlocked.Increment(ref _SuccessCount);
                            continue;
                        }
                        int tag = (int)dr[SEMSeniorIosDetailEditor.EditorTag];
                        if (tag == 0)
                            tag = 2;
                        Command command = SEMSeniorIosDetailEditor.Update(SEMSeniorIosDetailEditor.Targeturl == newUrl, SEMSeniorIosDetailEditor.EditorTag == tag);
                        command.WhereBuilder = (SEMSeniorIosDetailEditor.IdeaId == (string)dr[SEMSeniorIosDetailEditor.IdeaId]);
                        long id = (long)dr[SEMSeniorIosDetailEditor.IdeaId];
                        string localstatus = (string)dr[SEMSeniorIosDetailEditor.LocalStatus];
                        Common.BCommandHelper.IdeaXLPara(commands, command, id, dr, (ETagType)tag, localstatus, SemIosDetailQueries.CreateTagInsertFromReader);
                        Interlocked.Increment(ref _SuccessCount);
                        if (commands.Count > AppConfig.LargeTaskCount)
                        {
                            Common.BCommandHelper.ExCommand(_Index, commands, aProgress, ExecCommandLabel, commands.Count / 2);
                            commands.Clear();
                        }
                    }
                    Common.BCommandHelper.ExCommand(_Index, commands, aProgress, ExecCommandLabel, commands.Count / 2);
                }
                return _SuccessCount;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(134196), ex);
                return 0;
            }
        }
        #endregion

        #region 改
        /// <summary>
        /// 修改应用名称
        /// </summary>
        public static int UpdataAPPEditor(long accId, List<long> aId, object aValue, Progress aProgress)
        {
            // Returns 0 when cancelled before or after the parallel run, even if some chunks were
            // already written, and also returns 0 on any exception.
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return 0;
                }
                DBIndex _Index = DBKeyHelper.GetDBIndex(accId);
                List<List<long>> splitList = ListSplitHelper<long>.SplitByCount(aId, AppConfig.TaskCount);
                int _SuccessCount = 0;
                // Chunks run in parallel, so the shared success count is only changed through
                // Interlocked. Each chunk has its own command list and timestamp.
                // Each chunk runs through the column-update worker of BSEMSeniorIosDetail.EditWorkers (as UpdataEditor does).
                UpdateContext _Context = new UpdateContext { aProgress = aProgress, aColumn = SEMSeniorIosDetailEditor.Appname, aValue = aValue, _Index = _Index, _Valid = SEMSeniorIosDetailValid.ValidColumn(SEMSeniorIosDetailEditor.Appname, aValue, accId) };
                // Parallel.ForEach blocks until all chunks finish; an exception from a chunk
                // reaches the catch below wrapped in an AggregateException.
                Parallel.ForEach(splitList, _Context.UpdateColumnValues);
                // The total is read only after every worker has returned.
                _SuccessCount = _Context._SuccessCount;
                if (aProgress != null && aProgress.IsCancel)
                {
                    return 0;
                }
                return _SuccessCount;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(120194), ex);
                return 0;
            }
        }
        #endregion

        /// <summary>
        /// Restores the given IDs chunk by chunk in parallel and returns the count gathered by the
        /// restore context.
        /// </summary>
        public static int ResotreSEMSeniorIosDetail(long acc, List<long> list, Progress aProgress = null)
        {
            int successCount = 0;
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return successCount;
                }
                DBIndex index = DBKeyHelper.GetDBIndex(acc);
                List<List<long>> splitList = ListSplitHelper<long>.SplitByCount(list, AppConfig.TaskCount);
                // Chunks run in parallel, so successCount is only changed through Interlocked.
                // Each chunk runs through the restore worker (BSEMSeniorIosDetail.Workers.cs).
                RestoreContext _Context = new RestoreContext { aProgress = aProgress, _Index = index };
                Parallel.ForEach(splitList, _Context.RestoreTags);
                successCount = _Context._SuccessCount;
                return successCount;
            }
            catch (Exception ex)
            {
                // On exception the result is still 0, since successCount is assigned only after
                // all chunks complete.
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(138898), ex);
                return successCount;
            }
        }

        #region CopyPaste
        /// <summary>
        /// 粘贴数据
        /// </summary>
        /// <param name="targetPlans">K:计划ID V:单元ID集合</param>
        public static void Paste(long aTargetAcc, Dictionary<long, List<long>> targetPlans,
                                        CopyCutPasteType editType,
                                        Dictionary<long, List<long>> sourceDic, Progress aProgress)
        {
            // Only Copy and Cut are handled; any other edit type returns without doing anything.
            switch (editType)
            {
                case (CopyCutPasteType.Copy):
                    CopyPaste(aTargetAcc, targetPlans, sourceDic, aProgress);
                    return;
                case (CopyCutPasteType.Cut):
                    // Cut takes its own path through ProcessTargetPlans and does not run the copy
                    // insert logic of this file.
                    ProcessTargetPlans(aTargetAcc, targetPlans, sourceDic, aProgress);
                    return;
            }
        }
        /// <summary>
        /// 拷贝的方式粘贴数据
        /// </summary>
        private static void CopyPaste(long aTargetAcc, Dictionary<long, List<long>> targetPlans,
                                        Dictionary<long, List<long>> dic, Progress aProgress)
        {
            // The keys of dic are used as source account IDs: each one selects a source database
            // and is passed to BuildPasteCommands as the source account, and its value is the list
            // of IDs to copy. Accounts are handled one after another and their chunks in parallel.
            try
            {
                // All inserts go to the target account's database, whatever the source account is.
                DBIndex _TargetIndex = DBKeyHelper.GetDBIndex(aTargetAcc);
                foreach (var item in dic.Keys)
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    DBIndex _SourceIndex = DBKeyHelper.GetDBIndex(item);
                    List<List<long>> splitList = ListSplitHelper<long>.SplitByCount(dic[item], AppConfig.TaskCount);
                    // Each parallel chunk has its own command list, so no list is shared between
                    // threads; BuildPasteCommands may flush that list part way through.
                    Parallel.ForEach(splitList, ideaIds =>
                    {
                        //要复制的推广计划对应创意
                        var dataReader = BuildRepeatTagQuery(ideaIds).ExecuteDataReader(_SourceIndex);
                        List<Command> commands = new List<Command>();
                        foreach (DataReaderItem dr in dataReader.Read())
                        {
                            if (aProgress != null && aProgress.IsCancel)
                            {
                                // Breaking stops reading rows, but the commands already built for
                                // this chunk are still executed below.
                                break;
                            }
                            BuildPasteCommands(aTargetAcc, item, dr, targetPlans, commands, aProgress);
                        }
                        // The fourth argument divides by three because BuildPasteCommands queues
                        // exactly three commands per pasted unit, so a flush there also leaves a
                        // multiple of three.
                        Common.BCommandHelper.ExCommand(_TargetIndex, commands, aProgress, AppendCommandLabel, commands.Count / 3);
                        if (aProgress != null && aProgress.IsCancel)
                        {
                            // Returning from the lambda ends only this chunk; other chunks check
                            // cancellation on their own, and the outer loop stops at the next
                            // source account.
                            return;
                        }
                    });
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and swallowed, and the caller gets no signal that the paste
                // stopped early.
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(120464), ex);
            }
        }

        /// <summary>
        /// 复制粘贴
        /// </summary>
        /// <param name="targetPlans">K:计划ID V:单元ID集合</param>
        private static void BuildPasteCommands(long targetAcc, long sourceAcc, DataReaderItem dr,
                                         Dictionary<long, List<long>> targetPlans, List<Command> commands, Progress aProgress)
        {
            // Title and description are kept from the source row for the idea list insert; the six
            // picture paths are rewritten only when the source and target accounts differ.
            string title = (string)dr[SEMSeniorIosDetailEditor.Title];
            string appdesc = (string)dr[SEMSeniorIosDetailEditor.Appdesc];
            string pic1img = (string)dr[SEMSeniorIosDetailEditor.Pic1img];
            string pic2img = (string)dr[SEMSeniorIosDetailEditor.Pic2img];
            string pic3img = (string)dr[SEMSeniorIosDetailEditor.Pic3img];
            string pic4img = (string)dr[SEMSeniorIosDetailEditor.Pic4img];
            string pic5img = (string)dr[SEMSeniorIosDetailEditor.Pic5img];
            string pic6img = (string)dr[SEMSeniorIosDetailEditor.Pic6img];
            string apppic = (string)dr[SEMSeniorIosDetailEditor.Apppic];
            if (targetAcc != sourceAcc)
            {
                pic1img = BTag.ConvertImagePath(targetAcc, sourceAcc, pic1img);
                pic2img = BTag.ConvertImagePath(targetAcc, sourceAcc, pic2img);
                pic3img = BTag.ConvertImagePath(targetAcc, sourceAcc, pic3img);
                pic4img = BTag.ConvertImagePath(targetAcc, sourceAcc, pic4img);
                pic5img = BTag.ConvertImagePath(targetAcc, sourceAcc, pic5img);
                pic6img = BTag.ConvertImagePath(targetAcc, sourceAcc, pic6img);
            }
            // The app picture is converted whenever MyConvert.ToLong with default 0 gives 0 for
            // the Appid column, and this happens even when both accounts are the same.
            if (MyConvert.ToLong((string)dr[SEMSeniorIosDetailEditor.Appid], 0) == 0)
            {
                apppic = BTag.ConvertImagePath(targetAcc, sourceAcc, apppic);
            }
            // The column set copied into each new row holds the source values, except for the
            // converted picture paths and the app picture.
            Dictionary<SqlColumn, object> logoHashDir = new Dictionary<SqlColumn, object>
            {
               {SEMSeniorIosDetailEditor.Title,dr[SEMSeniorIosDetailEditor.Title]},
               {SEMSeniorIosDetailEditor.Showurl,dr[SEMSeniorIosDetailEditor.Showurl]},
               {SEMSeniorIosDetailEditor.Targeturl,dr[SEMSeniorIosDetailEditor.Targeturl]},
               {SEMSeniorIosDetailEditor.Appdesc,dr[SEMSeniorIosDetailEditor.Appdesc]},
               {SEMSeniorIosDetailEditor.Apptag1,dr[SEMSeniorIosDetailEditor.Apptag1]},
               {SEMSeniorIosDetailEditor.Apptag2,dr[SEMSeniorIosDetailEditor.Apptag2]},
               {SEMSeniorIosDetailEditor.Applongdesc,dr[SEMSeniorIosDetailEditor.Applongdesc]},
               {SEMSeniorIosDetailEditor.Appid,dr[SEMSeniorIosDetailEditor.Appid]},
               {SEMSeniorIosDetailEditor.Appname,dr[SEMSeniorIosDetailEditor.Appname]},
               {SEMSeniorIosDetailEditor.Apppic,apppic},
               {SEMSeniorIosDetailEditor.Appdownloadurl,dr[SEMSeniorIosDetailEditor.Appdownloadurl]},
                {SEMSeniorIosDetailEditor.MaterialLibRelations,dr[SEMSeniorIosDetailEditor.MaterialLibRelations]},
               {SEMSeniorIosDetailEditor.Pic1img,pic1img},
               {SEMSeniorIosDetailEditor.Pic2img,pic2img},
               {SEMSeniorIosDetailEditor.Pic3img,pic3img},
               {SEMSeniorIosDetailEditor.Pic4img,pic4img},
               {SEMSeniorIosDetailEditor.Pic5img,pic5img},
               {SEMSeniorIosDetailEditor.Pic6img,pic6img},
            };
            // Local status is computed once from this column set for the target account and
            // stamped on every detail and tag insert made from this source row.
            string localStatus = SEMSeniorIosDetailValid.ValidColumns(logoHashDir, targetAcc);
            try
            {
                DBIndex _Index = DBKeyHelper.GetDBIndex(targetAcc);
                List<long> planIDS = new List<long>();
                // Maps a plan ID to the app key, logo and download URL read through the two inner
                // joins below.
                Dictionary<long, ModuleAppItem> appInfoDir = new Dictionary<long, ModuleAppItem>();
                //应用
                Command commandCopyApp = PlanEditor.Select(PlanEditor.Type, PlanEditorObjective.AppKey, PlanEditorObjective.AppLogo,
                       PlanEditorObjective.DownloadUrl, PlanEditor.PlanId, MaterialIosApp.AppIcon);
                commandCopyApp.InnerJoin(PlanEditorObjective, new ColumnPair[1] { new ColumnPair(PlanEditor.PlanId, PlanEditorObjective.PlanId) });
                commandCopyApp.InnerJoin(MaterialIosApp, new ColumnPair[1] { new ColumnPair(PlanEditorObjective.AppKey, MaterialIosApp.AppId) });
                // Every ID in the value lists of targetPlans goes into one array used in the
                // PlanId filter.
                foreach (var key in targetPlans.Keys)
                {
                    foreach (var list in targetPlans[key])
                    {
                        planIDS.Add(list);
                    }
                }
                // Only rows of type 2 with a non-null app key are read, and if a plan ID appears
                // more than once, the last row read wins.
                commandCopyApp.WhereBuilder =
                    (PlanEditor.PlanId == planIDS.ToArray()) &
                    (PlanEditor.Type == 2) &
                    (PlanEditorObjective.AppKey != new Value(null));
                var dataReaderApp = commandCopyApp.ExecuteDataReader(_Index);
                foreach (DataReaderItem drTemp in dataReaderApp.Read())
                {
                    appInfoDir[(long)drTemp[PlanEditor.PlanId]] = new ModuleAppItem()
                    {
                        appKey = (long)drTemp[PlanEditorObjective.AppKey],
                        appLogo = (string)drTemp[MaterialIosApp.AppIcon],
                        downloadUrl = (string)drTemp[PlanEditorObjective.DownloadUrl]
                    };
                }

                // Plans with a null or empty list are skipped, and a cancel stops the loops,
                // leaving any queued commands for the caller to execute.
                foreach (var planId in targetPlans.Keys)
                {
                    if (aProgress != null && aProgress.IsCancel) { break; }
                    if (targetPlans[planId] == null || targetPlans[planId].Count == 0)
                    { continue; }
                    foreach (var unitId in targetPlans[planId])
                    {
                        if (aProgress != null && aProgress.IsCancel) { break; }
                        // Each target unit gets a new idea ID for the target account, so one
                        // source row becomes as many new ideas as there are target units.
                        long ideaID = AddMaterialID.GetAddID(targetAcc, ELocalMateriayType.Idea);

                        // When app info was loaded for this ID, a copy of the column set is made
                        // with the app picture, download URL and library relation taken from that
                        // app; every other column keeps its source value.
                        if (appInfoDir.ContainsKey(unitId))
                        {
                            ModuleAppItem appInfo;
                            appInfoDir.TryGetValue(unitId, out appInfo);
                            Dictionary<SqlColumn, object> pasteDic = new Dictionary<SqlColumn, object>();
                            foreach (var item in logoHashDir.Keys)
                            {
                                if (item.Name.Equals(SEMSeniorIosDetailEditor.Apppic.Name))
                                {
                                    pasteDic[SEMSeniorIosDetailEditor.Apppic] = appInfo.appLogo;
                                }
                                else if (item.Name.Equals(SEMSeniorIosDetailEditor.Appdownloadurl.Name))
                                {
                                    pasteDic[SEMSeniorIosDetailEditor.Appdownloadurl] = appInfo.downloadUrl;
                                }
                                else if (item.Name.Equals(SEMSeniorIosDetailEditor.MaterialLibRelations.Name))
                                {
                                    // The relation is stored as a JSON array holding one entry
                                    // that points at the app key.
                                    pasteDic[SEMSeniorIosDetailEditor.MaterialLibRelations] =
                                    MyJson.SerializeObject(new[] { new MaterialLibRelationVo { LibId = appInfo.appKey, LibType = 3, IndexInMaterial = 1 } }, "");
                                }
                                else
                                {
                                    pasteDic[item] = logoHashDir[item];
                                }
                            }
                            //创意 
                            commands.Add(SemIosDetailQueries.CreateDetailInsert(dr, ideaID, localStatus, pasteDic));
                        }
                        else
                        {
                            commands.Add(SemIosDetailQueries.CreateDetailInsert(dr, ideaID, localStatus, logoHashDir));
                        }
                        //标签
                        commands.Add(BSEMIdeaList.InsertCommand(ideaID, planId, unitId, title, appdesc, 10133));

                        commands.Add(BTag.InsertTagCommand(ideaID, planId, unitId, ETagType.Add, ELocalMateriayType.SEMSeniorIosDetail,
                            localStatus, (string)dr[SEMSeniorIosDetailEditor.RepeatTag]));
                        // Flushing here uses the target account's database, the same one the
                        // caller uses for whatever is left in the list.
                        if (commands.Count > AppConfig.LargeTaskCount)
                        {
                            Common.BCommandHelper.ExCommand(_Index, commands, aProgress, AppendCommandLabel, commands.Count / 3);
                            commands.Clear();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception is logged and swallowed, and any commands already added stay in the
                // caller's list, where CopyPaste still executes them.
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(138952), ex);
            }
        }
        #endregion
    }
}
