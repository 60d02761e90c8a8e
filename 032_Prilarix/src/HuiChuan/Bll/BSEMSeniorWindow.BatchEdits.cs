/*
 * Applies batch changes to senior-window idea records: title/word edits, URL edits, cancelling
 * pending edits, and copying ideas to another account. Each public method hands a list of ids to
 * DBTaskHelper.ExecuteTask on the write database index, which runs a delegate per chunk of ids.
 * The delegate reads the current editor rows for that chunk and builds commands, then runs them
 * through BCommandHelper.ExCommand: whenever the list grows past AppConfig.LargeTaskCount, and
 * once more at the end of the chunk. The two edit methods also gather plan ids inside the delegate
 * and, once all chunks are done, write one rebuild log per distinct plan. Progress.IsCancel is
 * checked per chunk, per row and per plan, and a return inside the delegate ends only the current
 * chunk's delegate.
 */
using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Linq;
using System.Collections;
using log4net;
using Prilarix.Control;
using Prilarix.Common;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.HuiChuan;
using Prilarix.ExControl;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Model;
using SemSeniorWindowSync;

namespace Prilarix.HuiChuan.Bll
{
    using HuiChuan = Prilarix.Data.V3.HuiChuan;

    /// <summary>
    /// 批量修改类
    /// </summary>
    public partial class BSEMSeniorWindow
    {
        #region 批量创意页面修改

        /// <summary>
        /// Only rows for which ApplyInsertEdit returns true are changed; it fills the per-row
        /// parameters from the model, the account and the row's local status. When the model asks
        /// for a backup, the commands come from BuildInsertCommands. Otherwise they come from
        /// BCommandHelper.IdeaWordEdit. acc defaults to 0 and is only passed through.
        /// </summary>
        public static void IdeaWordEdit(List<long> ids, Progress aProgress, WordInsertEditModel wordInsertEditModel, long acc = 0)
        {
            DBIndex _Index = AppConfig.GetDBIndexByOP(EDbOPType.写);
            // ConcurrentBag accepts Add calls from the chunk delegate whichever thread runs it. It
            // keeps duplicates, so a plan with many edited ideas appears many times until the
            // Distinct after the task.
            ConcurrentBag<long> _ParentIds = new ConcurrentBag<long>();

            DBTaskHelper.ExecuteTask(_Index, EDbOPType.写, ids, list =>
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }

                // The column list is rebuilt for every chunk from the shared BaseColumns and
                // EditorColumns, in that order.
                List<SqlColumn> columnList = new List<SqlColumn>();
                columnList.AddRange(BaseColumns);
                columnList.AddRange(EditorColumns);

                // Reads only the editor rows whose IdeaId is in the current chunk.
                DataReader dataReader = SemSeniorWindowCommands.SelectIdeaReader(_Index, columnList.ToArray(),
                    HuiChuan.SEMSeniorWindowEditor.IdeaId == list.ToArray());//编辑列
                List<Command> commands = new List<Command>();

                // A return from this loop leaves the commands built so far for this chunk, and not
                // yet flushed, unexecuted.
                foreach (DataReaderItem item in dataReader.Read())
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }

                    ParameterArray parameters = new ParameterArray();
                    string localStatus = item[(SEMSeniorWindowEditor.LocalStatus)] as string;

                    if (ApplyInsertEdit(acc, localStatus, item, wordInsertEditModel, ref parameters))
                    {
                        // The plan id is recorded only for rows that ApplyInsertEdit accepted.
                        // Plans with no changed idea therefore get no log later.
                        var planId = (Int64)item[HuiChuan.IdeaList.PlanId];
                        var groupId = (Int64)item[HuiChuan.IdeaList.GroupId];
                        _ParentIds.Add(planId);

                        // Derives the title passed to BuildInsertCommands from the row's editor
                        // Title together with the parameters ApplyInsertEdit just filled.
                        string title = GetColumnParameter(item[HuiChuan.SEMSeniorWindowEditor.Title] as string, parameters, HuiChuan.IdeaList.Title);



                        string localStatusTemp = item[(SEMSeniorWindowEditor.LocalStatus)] as string;

                        // modifyJson is built from the local status and the filled parameters, and
                        // is handed unchanged to whichever command builder runs below.
                        string modifyJson = ReadParameterValue(localStatusTemp, parameters);

                        string tempLog = "";
                        //如果需要记录替换历史
                        if (wordInsertEditModel.NeedBackup)
                        {
                            BuildInsertCommands(acc, commands, parameters, item, title, tempLog, modifyJson);
                        }
                        else
                        {
                            // A row still tagged Nothing is switched to Update in two places. It
                            // goes into the written parameters and into the tag given to the
                            // command builder, so the row counts as edited from then on. A row
                            // tagged Add or Update keeps its tag.
                            ETagType eTagType = (ETagType)(int)item[SEMSeniorWindowEditor.EditorTag];
                            if ((int)item[SEMSeniorWindowEditor.EditorTag] == (int)ETagType.Nothing)//如果是无操作的标记，则改掉
                            {
                                parameters.Add(SEMSeniorWindowEditor.EditorTag, (int)ETagType.Update);
                                eTagType = ETagType.Update;
                            }
                            // The value passed as optType is the row's editor Title column, read
                            // as a string.
                            string optType = (string)item[HuiChuan.SEMSeniorWindowEditor.Title];

                            //用Log表进行插入或Update
                            BCommandHelper.IdeaWordEdit(commands, (long)item[SEMSeniorWindowEditor.IdeaId], item, parameters, eTagType, modifyJson,
                                SemSeniorWindowCommands.UpdateIdeaParameters, SemSeniorWindowCommands.CreateEditLogCommand, optType);
                        }

                        //防止 选择的关键词太多时，超过MaxRequestLength 大小
                        if (commands.Count > AppConfig.LargeTaskCount)
                        {
                            // The last argument is a third of the list size, using integer
                            // division; for example, 301 pending commands give 100. The list is
                            // cleared afterwards so the flushed commands are not run again by the
                            // final call.
                            BCommandHelper.ExCommand(_Index, commands, aProgress, DisplayFormat, commands.Count / 3);
                            commands.Clear();
                        }
                    }
                }

                // Runs whatever is left after the last in-chunk flush. When nothing is left, the
                // list is empty and the last argument is 0.
                BCommandHelper.ExCommand(_Index, commands, aProgress, DisplayFormat, commands.Count / 3);
            }, DisplayFormat);

            // This runs only after ExecuteTask has returned, so every chunk's plan ids are in the
            // bag. Cancelling skips the logs of the remaining plans.
            foreach (long planId in _ParentIds.Distinct())
            {
                if (aProgress != null && aProgress.IsCancel) { return; }

                // Each log is a first-page query with 100 entries per page. It is keyed by the
                // plan id and the IdeaRebuild log type, and labelled through Query2.
                Bll.BLog.SeemIdeaLog oLog = new Bll.BLog.SeemIdeaLog();
                oLog.Skip = 0;
                oLog.SearchBucket = AppConfig.Instance.Search_Bucket;
                oLog.UserName = AppComm.UserInfo.Username;
                oLog.SearchConditions = new List<KeyValuePair<string, object>>();
                oLog.SearchConditions.Add(new KeyValuePair<string, object>("planid", planId));
                oLog.SearchConditions.Add(new KeyValuePair<string, object>("hclogSeemLogType", ELogSeemLogType.IdeaRebuild));
                oLog.Query2 = "自动重写/修改标题类";
                oLog.PageIndex = 0;
                oLog.PageSize = 100;
                oLog.IsInQuery = false;
                oLog.ClearID = 0;

                List<Bll.BLog.C_NewLogBase> tempLogs = new List<Bll.BLog.C_NewLogBase>();
                tempLogs.Add(oLog);
                // The list is sent to MALogJson_v2 only if it still holds entries after
                // BLog.AddLog has taken it.
                BLog.AddLog(tempLogs);
                if (tempLogs.Count > 0)
                {
                    XLogSys.Print.Info("BAddHuiChuan--AddIdea-方式3-tempLogs=" + tempLogs.Count);
                    // A new MA manager is created from AppComm.AdApiConfig for each plan.
                    Interface.IManagerMA SHCMA = SDKManager.CreateMA(AppComm.AdApiConfig);
                    SHCMA.MALogJson_v2(tempLogs);
                }
            }
        }

        #endregion

        #region 批量URL页面修改

        /// <summary>
        /// Follows the same chunked read, edit and flush path as IdeaWordEdit, with ApplyUrlEdit
        /// deciding and filling the parameters. There is no backup branch here, and the flush
        /// passes half the list size instead of a third.
        /// </summary>
        public static void URLEdit(List<long> ids, URLEditModel aModel, Prilarix.Common.Progress aProgress, long acc = 0)
        {
            DBIndex _Index = AppConfig.GetDBIndexByOP(EDbOPType.写);
            // The same reader row carries both the SEMSeniorWindow and the SEMSeniorWindowEditor
            // Url/MUrl columns, together with plan, group, status, id and tag.
            List<SqlColumn> _Columns = new List<SqlColumn> {
                        HuiChuan.IdeaList.PlanId,
                        HuiChuan.IdeaList.GroupId,
                        HuiChuan.SEMSeniorWindow.Url,
                        HuiChuan.SEMSeniorWindow.MUrl,
                        HuiChuan.SEMSeniorWindowEditor.Url,
                        HuiChuan.SEMSeniorWindowEditor.MUrl,
                        HuiChuan.SEMSeniorWindowEditor.LocalStatus,
                        HuiChuan.SEMSeniorWindowEditor.IdeaId,
                        HuiChuan.SEMSeniorWindowEditor.EditorTag
            };

            ConcurrentBag<long> _ParentIds = new ConcurrentBag<long>();

            DBTaskHelper.ExecuteTask(_Index, EDbOPType.写, ids, list =>
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }

                DataReader dataReader = SemSeniorWindowCommands.SelectIdeaReader(_Index, _Columns.ToArray(),
                    HuiChuan.SEMSeniorWindowEditor.IdeaId == list.ToArray());//编辑列
                List<Command> commands = new List<Command>();

                foreach (DataReaderItem item in dataReader.Read())
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }

                    ParameterArray parameters = new ParameterArray();
                    string localStatus = item[(SEMSeniorWindowEditor.LocalStatus)] as string;

                    //添加参数
                    if (ApplyUrlEdit(acc, localStatus, item, aModel, ref parameters))
                    {
                        var planId = (Int64)item[HuiChuan.IdeaList.PlanId];
                        var groupId = (Int64)item[HuiChuan.IdeaList.GroupId];
                        _ParentIds.Add(planId);

                        // Here modifyJson reuses the status read before ApplyUrlEdit; the row is
                        // not read again.
                        string modifyJson = ReadParameterValue(localStatus, parameters);

                        ETagType eTagType = (ETagType)(int)item[SEMSeniorWindowEditor.EditorTag];
                        if ((int)item[SEMSeniorWindowEditor.EditorTag] == (int)ETagType.Nothing)//如果是无操作的标记，则改掉
                        {
                            parameters.Add(SEMSeniorWindowEditor.EditorTag, (int)ETagType.Update);
                            eTagType = ETagType.Update;
                        }

                        // Adds the URL change commands for this idea, using the shared
                        // UpdateIdeaParameters and CreateEditLogCommand builders.
                        BCommandHelper.IdeaUrlEdit(commands, (long)item[SEMSeniorWindowEditor.IdeaId], item,
                            parameters, eTagType, modifyJson, SemSeniorWindowCommands.UpdateIdeaParameters, SemSeniorWindowCommands.CreateEditLogCommand);

                        //防止 选择的关键词太多时，超过MaxRequestLength 大小
                        if (commands.Count > AppConfig.LargeTaskCount)
                        {
                            // Half the list size, using integer division; for example, 301
                            // commands give 150. Clearing afterwards keeps the final flush from
                            // running them again.
                            BCommandHelper.ExCommand(_Index, commands, aProgress, DisplayFormat, commands.Count / 2);
                            commands.Clear();
                        }
                    }
                }

                BCommandHelper.ExCommand(_Index, commands, aProgress, DisplayFormat, commands.Count / 2);
            }, DisplayFormat);

            // One rebuild log per distinct plan, built the same way as in IdeaWordEdit but with
            // the URL label in Query2.
            foreach (long planId in _ParentIds.Distinct())
            {
                if (aProgress != null && aProgress.IsCancel) { return; }

                Bll.BLog.SeemIdeaLog oLog = new Bll.BLog.SeemIdeaLog();
                oLog.Skip = 0;
                oLog.SearchBucket = AppConfig.Instance.Search_Bucket;
                oLog.UserName = AppComm.UserInfo.Username;
                oLog.SearchConditions = new List<KeyValuePair<string, object>>();
                oLog.SearchConditions.Add(new KeyValuePair<string, object>("planid", planId));
                oLog.SearchConditions.Add(new KeyValuePair<string, object>("hclogSeemLogType", ELogSeemLogType.IdeaRebuild));
                oLog.Query2 = "修改URL类";
                oLog.PageIndex = 0;
                oLog.PageSize = 100;
                oLog.IsInQuery = false;
                oLog.ClearID = 0;

                List<Bll.BLog.C_NewLogBase> tempLogs = new List<Bll.BLog.C_NewLogBase>();
                tempLogs.Add(oLog);
                BLog.AddLog(tempLogs);
                if (tempLogs.Count > 0)
                {
                    Interface.IManagerMA SHCMA = SDKManager.CreateMA(AppComm.AdApiConfig);
                    SHCMA.MALogJson_v2(tempLogs);
                }
            }
        }

        #endregion

        //取消操作
        public static void CancelDelete(Progress aProgress, List<long> ids)
        {
            DBIndex _Index = AppConfig.GetDBIndexByOP(EDbOPType.写);
            int _SuccessCount = 0;
            // Each chunk is sorted by its editor tag. Nothing only advances progress by one. Add
            // means the idea was created locally, so its rows and idea-list entries are deleted.
            // Any other tag has its values restored from the joined live rows. After that, the
            // chunk's tag records are cleared.
            DBTaskHelper.ExecuteTask(_Index, EDbOPType.写, ids, delegate (List<long> list)
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }

                Command cmd = HuiChuan.SEMSeniorWindowEditor.Select(HuiChuan.SEMSeniorWindowEditor.IdeaId, HuiChuan.SEMSeniorWindowEditor.EditorTag);
                // For a null or empty chunk no condition is set, so the select runs over the
                // editor table with no id filter.
                if (list != null && list.Count > 0)
                {
                    cmd.WhereBuilder = HuiChuan.SEMSeniorWindowEditor.IdeaId == list.ToArray();
                }
                DataReader dataReader = cmd.ExecuteDataReader(_Index);
                //分为两种情况,可删除和不可删除
                Command select = HuiChuan.IdeaList.Select(DetailColumns.ToArray());
                select.LeftJoin(HuiChuan.SEMSeniorWindow, new ColumnPair(HuiChuan.IdeaList.IdeaId, HuiChuan.SEMSeniorWindow.IdeaId));
                List<long> DeleteAddList = new List<long>();
                List<long> EditList = new List<long>();

                //第一次遍历，先将这些是新增加的SEM和需要Edit的SEM区分开
                foreach (DataReaderItem item in dataReader.Read())
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }

                    if ((int)item[SEMSeniorWindowEditor.EditorTag] == (int)ETagType.Nothing)
                    {
                        BCommandHelper.ReportProgress(aProgress, 1, TitleText);
                    }
                    else if ((int)item[SEMSeniorWindowEditor.EditorTag] == (int)ETagType.Add)
                    {
                        DeleteAddList.Add((long)item[SEMSeniorWindowEditor.IdeaId]);
                    }
                    else
                    {
                        EditList.Add((long)item[SEMSeniorWindowEditor.IdeaId]);
                    }
                }

                if (DeleteAddList.Count > 0)
                {
                    // A zero or negative count is logged as an error, but the idea-list deletion
                    // and the progress report still run.
                    int successCount = SemSeniorWindowCommands.DeleteIdeasByIds(_Index, DeleteAddList);
                    if (successCount <= 0)
                    {
                        Diagnostics.AppLogger.Logger.Error("CancelDelete - successCount <= 0");
                    }

                    //已经效删除，则删除对应的Idea项
                    BSEMIdeaList.Delete(_Index, DeleteAddList);

                    // Progress advances by the number actually deleted, not by the number of
                    // Add-tagged ids.
                    BCommandHelper.ReportProgress(aProgress, successCount, TitleText);
                    _SuccessCount += successCount;
                }

                if (EditList.Count > 0)
                {
                    // Because the condition is on SEMSeniorWindow.IdeaId, the left join yields
                    // only ideas that have a matching SEMSeniorWindow row. Edited ideas without
                    // one are not restored.
                    select.WhereBuilder = HuiChuan.SEMSeniorWindow.IdeaId == EditList.ToArray();
                    DataReader dataReaderDelete = select.ExecuteDataReader(_Index);
                    List<Command> commands = new List<Command>();
                    foreach (DataReaderItem itemDelete in dataReaderDelete.Read())
                    {
                        if (aProgress != null && aProgress.IsCancel)
                        {
                            return;
                        }
                        // Each joined row becomes one update command that writes the live values
                        // back for that idea id.
                        Command command = SemSeniorWindowCommands.CreateUpdateIdeaCommand(itemDelete, (long)itemDelete[SEMSeniorWindow.IdeaId]);
                        commands.Add(command);
                        //防止 选择的关键词太多时，超过MaxRequestLength 大小 
                        if (commands.Count > AppConfig.LargeTaskCount)
                        {
                            // These flushes pass no size argument, unlike the edit methods.
                            BCommandHelper.ExCommand(_Index, commands, aProgress, TitleText);
                            commands.Clear();
                        }
                    }
                    if (commands.Count > 0)
                    {
                        BCommandHelper.ExCommand(_Index, commands, aProgress, TitleText);
                    }
                }

                //清空Tag表的记录.
                BTag.DeleteTag(_Index, list, ELocalMateriayType.SEMSeniorWindow, true);
            }, TitleText);
        }

        //复制操作
        public static void CopyToIdeaList(Progress _Progress, Dictionary<long, List<long>> sourceIdeas, long aTargetAcc, DBIndex _TargetIndex, Dictionary<long, List<long>> targetPlans)
        {
            // sourceIdeas maps a key to the idea ids to copy under it. For each key the ids are
            // chunked on the source index and read with the base columns. Each row is turned into
            // copy commands by AppendCopyCommand, with the target account, the key and
            // targetPlans, and the commands are executed against _TargetIndex. The source rows are
            // not changed.
            foreach (long item in sourceIdeas.Keys)
            {
                // The same write index is requested again for every key.
                DBIndex _SourceIndex = AppConfig.GetDBIndexByOP(EDbOPType.写);

                DBTaskHelper.ExecuteTask(_SourceIndex, EDbOPType.写, sourceIdeas[item], delegate (List<long> ids)
                {
                    Command sourceCmd = HuiChuan.SEMSeniorWindowEditor.Select(BaseColumns.ToArray());
                    sourceCmd.WhereBuilder = HuiChuan.SEMSeniorWindowEditor.IdeaId == ids.ToArray();
                    DataReader sourceReader = sourceCmd.ExecuteDataReader(_SourceIndex);
                    List<Command> addCommands = new List<Command>();

                    foreach (DataReaderItem itemAdd in sourceReader.Read())
                    {
                        if (_Progress != null && _Progress.IsCancel)
                        {
                            return;
                        }

                        // A row copied here is also checked against the cancel flag first, so
                        // cancelling stops adding commands and skips this chunk's insert.
                        AppendCopyCommand(aTargetAcc, item, itemAdd, targetPlans, addCommands, _Progress);
                    }

                    //执行插入，先防止数量太多，存不下，所以分批次插入
                    BCommandHelper.ExCommand(_TargetIndex, addCommands, _Progress, FooterText, addCommands.Count / 3);
                }, FooterText);
            }
        }

        /// <summary>
        /// Copies like CopyToIdeaList and then changes the source account. Source rows tagged Add
        /// are deleted together with their idea-list entries. All other rows get a Delete tag
        /// filter, a message update and an IdeaModify log. Ids are kept only from chunks whose copy
        /// commands were executed.
        /// </summary>
        public static void CopyToCrossList(Progress _Progress, Dictionary<long, List<long>> sourceIdeas, long aTargetAcc, DBIndex _TargetIndex, Dictionary<long, List<long>> targetPlans)
        {
            // One command object serves every key and chunk; its WhereBuilder is replaced for each
            // chunk before it is executed.
            Command sourceCmd = HuiChuan.SEMSeniorWindowEditor.Select(BaseColumns.ToArray());

            foreach (long item in sourceIdeas.Keys)
            {
                DBIndex _SourceIndex = AppConfig.GetDBIndexByOP(EDbOPType.写);
                // These lists gather the ids of one key across all its chunks. They are filled
                // only from chunks whose insert went through.
                List<long> _DeleteAddId = new List<long>();
                List<long> _UpdateId = new List<long>();
                List<Parameters> _UpdateTags = new List<Parameters>();

                DBTaskHelper.ExecuteTask(_SourceIndex, EDbOPType.写, sourceIdeas[item], delegate (List<long> ids)
                {
                    sourceCmd.WhereBuilder = HuiChuan.SEMSeniorWindowEditor.IdeaId == ids.ToArray();
                    DataReader sourceReader = sourceCmd.ExecuteDataReader(_SourceIndex);
                    List<Command> updateCommands = new List<Command>();
                    List<long> batchDeleteAddId = new List<long>();
                    List<long> batchUpdateId = new List<long>();
                    List<Parameters> batchUpdateTags = new List<Parameters>();

                    foreach (DataReaderItem itemUpdate in sourceReader.Read())
                    {
                        if (_Progress != null && _Progress.IsCancel)
                        {
                            return;
                        }

                        // Every source row is copied whatever its tag. The tag decides only what
                        // happens to the source afterwards: Add rows are deleted, the rest are
                        // marked for a Delete tag.
                        if ((int)itemUpdate[SEMSeniorWindowEditor.EditorTag] == (int)ETagType.Add)
                        {
                            batchDeleteAddId.Add((long)itemUpdate[IdeaList.IdeaId]);
                        }
                        else
                        {
                            batchUpdateId.Add((long)itemUpdate[IdeaList.IdeaId]);
                            // The filter built with ETagType.Delete is cast to Parameters. It is
                            // stored in the same order as the matching id in batchUpdateId.
                            batchUpdateTags.Add((Parameters)SemSeniorWindowCommands.BuildTagFilter(itemUpdate, ETagType.Delete));
                        }

                        AppendCopyCommand(aTargetAcc, item, itemUpdate, targetPlans, updateCommands, _Progress);
                    }

                    //执行操作1-插入复制的记录
                    // ExCommand runs nothing with no progress or once cancelled, and gives -1 on a
                    // failure: then the copies were not written, so this batch's ids are not kept.
                    if (BCommandHelper.ExCommand(_TargetIndex, updateCommands, _Progress, FooterText, updateCommands.Count / 3) < 0
                        || _Progress == null || _Progress.IsCancel)
                    {
                        return;
                    }
                    // The batch results are merged only here, after the copy succeeded. A failed
                    // or cancelled batch leaves its source rows untouched.
                    _DeleteAddId.AddRange(batchDeleteAddId);
                    _UpdateId.AddRange(batchUpdateId);
                    _UpdateTags.AddRange(batchUpdateTags);
                }, FooterText);

                //如果Edit操作存在。
                if (_UpdateId.Count > 0 || _DeleteAddId.Count > 0)
                {
                    // The Hashtable uses the whole update id list as its key and the matching tag
                    // list as its value. With only Add rows it stays empty, yet the message update
                    // below is still called with it.
                    Hashtable hash = new Hashtable();

                    if (_UpdateId.Count > 0)
                    {
                        hash.Add(_UpdateId, _UpdateTags);
                    }

                    //执行操作2-修改源账户的记录
                    UpdateHuiChuanIdeaLog0(_Progress, hash, SEMSeniorWindow.Ac, SEMSeniorWindowEditor.Message, BAction.UpdateMessage,
                        Message.NewMessage(FooterText));

                    // Called with the update ids even when only Add rows were found, in which case
                    // the list is empty.
                    overrdeBLog(_Progress, _SourceIndex, _UpdateId, ELogSeemLogType.IdeaModify);

                    if (_DeleteAddId.Count > 0)
                    {
                        //删除新增加的记录                        
                        int successCount = SemSeniorWindowCommands.DeleteIdeasByIds(_SourceIndex, _DeleteAddId);

                        // Progress advances by the count DeleteIdeasByIds returns, before the
                        // idea-list entries are removed.
                        BCommandHelper.ReportProgress(_Progress, successCount, FooterText);

                        //删除新增加的这些创意的Idea，因为已经取消增加 
                        BSEMIdeaList.Delete(_SourceIndex, _DeleteAddId);
                    }
                }
            }
        }
    }
}
