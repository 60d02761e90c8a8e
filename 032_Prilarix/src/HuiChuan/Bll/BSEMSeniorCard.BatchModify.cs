/*
 * Runs batch operations over senior cards: editing creative text, editing final URLs, reverting
 * local edits, and copying cards between accounts. Each public method hands its id list to
 * DBThreadHelper, which calls a lambda with lists of ids. The lambda reads the card rows, builds
 * commands per row and executes them through BCommandHelper.ExCommand, flushing early whenever the
 * list grows past AppConfig.LargeTaskCount. The two edit methods also collect the plan and group
 * ids of changed cards and, after all chunks finish, pass them to LocalStatusBubbling, groups
 * first and then plans. A cancelled Progress makes a chunk return early.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using Diagnostics;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.ExControl;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Model;
using SemSeniorCards;
using static Prilarix.Data.V3.HuiChuan;


namespace Prilarix.HuiChuan.Bll
{
    public partial class BSEMSeniorCard
    {
        #region 批量高级修改-轨迹公式添加

        /// <summary>
        /// 批量修改公式
        /// </summary>
        /// <param name="idList"></param>
        /// <param name="wordInsertEditModel"></param>
        /// <param name="aProgress"></param>
        public virtual void ModifyFormat(List<long> idList, WordInsertEditModel wordInsertEditModel, Progress aProgress = null)
        {
            // Reads each card with the base and copy columns and lets ApplyInsertEdit fill a
            // parameter set, skipping cards for which it returns false. For the rest it builds
            // either insert commands (NeedBackup) or in-place edit commands through IdeaWordEdit.
            DBIndex _Index = AppConfig.DBIndex;
            long acc = AppConfig.Account.CurrentUser;
            // The bags are filled from inside the per-chunk lambda, so a thread-safe collection is
            // used; they may hold the same plan or group id many times, once per edited card.
            ConcurrentBag<long> _ParentIds = new ConcurrentBag<long>();
            ConcurrentBag<long> _GroupIds = new ConcurrentBag<long>();
            DBThreadHelper.ExThreadsEachInt(idList, EParentBField.IdeaId, (list) =>
            {
                // A cancelled progress skips the whole chunk before anything is read.
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                List<SqlColumn> columns = new List<SqlColumn>();
                columns.AddRange(BaseColumns);
                columns.AddRange(APICopyIdeaColumn);
                // Comparing the id column with an array forms the filter that limits the read to
                // this chunk's ids.
                DataReader reader = SemCardQueries.ReadCards(_Index, columns.ToArray(), SEMSeniorCardEditor.IdeaId == list.ToArray());

                List<Command> commandAll = new List<Command>();
                foreach (DataReaderItem item in reader.Read())
                {
                    // Returning here leaves the commands gathered since the last flush unexecuted,
                    // so a cancel partway through drops that chunk's pending edits.
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    ParameterArray para = new ParameterArray();
                    string localStatus = item[SEMSeniorCardEditor.LocalStatus] as string;
                    // ApplyInsertEdit writes the changed columns into para by reference; false
                    // means the card needs no update, and neither its plan nor its group is
                    // recorded.
                    var isValidUpdate = ApplyInsertEdit(acc, localStatus, item, wordInsertEditModel, ref para);
                    if (isValidUpdate == false)
                    {
                        continue;
                    }
                    long planId = (long)item[IdeaList.PlanId];
                    long groupId = (long)item[IdeaList.GroupId];
                    _ParentIds.Add(planId);
                    _GroupIds.Add(groupId);
                    // The title written is derived from the stored title and para by
                    // GetColumnValue, while url is passed on as an empty string.
                    string title = GetColumnValue(item[SEMSeniorCardEditor.Title] as string, para, IdeaList.Title);
                    string url = "";
                    string newLocalStatus = NewLocalStatus(item[SEMSeniorCardEditor.LocalStatus] as string, para);
                    // With NeedBackup the card is written through BuildInsertCommands; otherwise
                    // it is edited in place.
                    if (wordInsertEditModel.NeedBackup)
                    {
                        BuildInsertCommands(acc, commandAll, para, item, title, url, newLocalStatus);
                    }
                    else
                    {
                        // An EditorTag of 0 is turned into Update, both in para so the stored tag
                        // changes and in tag so IdeaWordEdit sees it. A card that already carries
                        // a tag keeps it, so Add stays Add.
                        ETagType tag = (ETagType)(int)item[SEMSeniorCardEditor.EditorTag];
                        if ((int)item[SEMSeniorCardEditor.EditorTag] == 0)
                        {
                            para.Add(SEMSeniorCardEditor.EditorTag, (int)ETagType.Update, false);
                            tag = ETagType.Update;
                        }
                        // aError holds the card's current stored title and is passed as the last
                        // argument of IdeaWordEdit.
                        string aError = item[SEMSeniorCardEditor.Title] as string;
                        BCommandHelper.IdeaWordEdit(commandAll, (long)item[SEMSeniorCardEditor.IdeaId], item, para, tag, newLocalStatus, SemCardQueries.CreateCardUpdate, SemCardQueries.InsertTag, aError);//修改
                    }
                    // Flushes once the list exceeds LargeTaskCount: with a limit of 500 it flushes
                    // at 501 commands and passes 501 / 3 = 167 as the last argument. Clearing
                    // afterwards keeps each command from running twice.
                    if (commandAll.Count > AppConfig.LargeTaskCount)
                    {
                        BCommandHelper.ExCommand(_Index, commandAll, aProgress, DefaultDescription, commandAll.Count / 3);
                        commandAll.Clear();
                    }
                }
                // Executes the remainder; right after a flush with no further cards the list may
                // be empty here.
                BCommandHelper.ExCommand(_Index, commandAll, aProgress, DefaultDescription, commandAll.Count / 3);
            }, 1);

            // Bubbling starts only after every chunk has finished editing cards, and groups are
            // processed before plans.
            DBThreadHelper.ExThreadModel(_GroupIds, (ids) =>
            {
                BCommandHelper.LocalStatusBubbling<SEMSeniorGroup, SEMSeniorGroupEditor>(_Index, EPlatformType.SEMSenior, ids);
            }, 1, 2, 1999);
            DBThreadHelper.ExThreadModel(_ParentIds, (ids) =>
            {
                BCommandHelper.LocalStatusBubbling<SEMSeniorPlan, SEMSeniorPlanEditor>(_Index, EPlatformType.SEMSenior, ids);
            }, 1, 2, 1999);
            LogHelper.LogAdd(ELogPosition.BSEMSeniorCard, "其他1：批量修改创意");
        }

        #endregion

        /// <summary>
        /// 对轨迹只能全量的批量修改
        /// </summary>
        /// <param name="idList"></param>
        /// <param name="aModel"></param>
        /// <param name="aProgress"></param>
        public void ModifyFinalUrl(List<long> idList, URLEditModel aModel, Progress aProgress = null)
        {
            // Follows the same flow as ModifyFormat, but ApplyUrlEdit fills para and every changed
            // card goes through IdeaUrlEdit, with no backup branch. The column list is built once
            // and shared by all chunks.
            DBIndex _Index = AppConfig.DBIndex;
            long acc = AppConfig.Account.CurrentUser;
            List<SqlColumn> _Columns = new List<SqlColumn>();
            _Columns.AddRange(BaseColumns);
            _Columns.AddRange(APICopyIdeaColumn);
            // Called once, before any chunk reads aModel.
            aModel.AddParaModelExWhileHasWPic();
            ConcurrentBag<long> _ParentIds = new ConcurrentBag<long>();
            ConcurrentBag<long> _GroupIds = new ConcurrentBag<long>();

            DBThreadHelper.ExThreadsEachInt(idList, EParentBField.IdeaId, (obj) =>
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                DataReader reader = SemCardQueries.ReadCards(_Index, _Columns.ToArray(), SEMSeniorCardEditor.IdeaId == obj.ToArray());

                List<Command> commands = new List<Command>();
                foreach (DataReaderItem item in reader.Read())
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    ParameterArray para = new ParameterArray();
                    string localStatus = item[SEMSeniorCardEditor.LocalStatus] as string;
                    // False skips the card, so its plan and group are not bubbled on its account.
                    var isValidUpdate = ApplyUrlEdit(acc, localStatus, item, aModel, ref para);
                    if (isValidUpdate == false)
                    {
                        continue;
                    }
                    long planId = (long)item[IdeaList.PlanId];
                    long groupId = (long)item[IdeaList.GroupId];
                    _ParentIds.Add(planId);
                    _GroupIds.Add(groupId);
                    // IdeaUrlEdit receives, in this argument, the value NewLocalStatus derives
                    // from the old status and para.
                    string url = NewLocalStatus(localStatus, para);
                    // The tag rule is the same as in ModifyFormat: a zero tag becomes Update and
                    // any other tag is kept.
                    ETagType tag = (ETagType)(int)item[SEMSeniorCardEditor.EditorTag];
                    if ((int)item[SEMSeniorCardEditor.EditorTag] == 0)
                    {
                        para.Add(SEMSeniorCardEditor.EditorTag, (int)ETagType.Update, false);
                        tag = ETagType.Update;
                    }
                    BCommandHelper.IdeaUrlEdit(commands, (long)item[SEMSeniorCardEditor.IdeaId], item, para, tag, url, SemCardQueries.CreateCardUpdate, SemCardQueries.InsertTag);//修改
                    // Here the last argument is the count divided by two, so 501 commands pass
                    // 250.
                    if (commands.Count > AppConfig.LargeTaskCount)
                    {
                        BCommandHelper.ExCommand(_Index, commands, aProgress, DefaultDescription, commands.Count / 2);
                        commands.Clear();
                    }
                }
                BCommandHelper.ExCommand(_Index, commands, aProgress, DefaultDescription, commands.Count / 2);
            }, 1);

            // Group and plan statuses are bubbled only after all URL edits have been executed.
            DBThreadHelper.ExThreadModel(_GroupIds, (ids) =>
            {
                BCommandHelper.LocalStatusBubbling<SEMSeniorGroup, SEMSeniorGroupEditor>(_Index, EPlatformType.SEMSenior, ids);
            }, 1, 2, 1999);
            DBThreadHelper.ExThreadModel(_ParentIds, (ids) =>
            {
                BCommandHelper.LocalStatusBubbling<SEMSeniorPlan, SEMSeniorPlanEditor>(_Index, EPlatformType.SEMSenior, ids);
            }, 1, 2, 1999);
            LogHelper.LogAdd(ELogPosition.BSEMSeniorCard, "其他1.1：批量修改创意");
        }

        /// <summary>
        /// 常规批量操作
        /// </summary>
        /// <param name="idList"></param>
        /// <param name="aProgress"></param>
        public void DeleteBackup(List<long> idList, Progress aProgress = null)
        {
            // Reverts locally changed cards according to their EditorTag. Tag 0 only counts as
            // progress, Add cards are deleted outright, and any other tag is rewritten from the
            // joined IdeaList and SEMSeniorCard row. Tags for the chunk's ids are removed at the
            // end of each chunk.
            DBIndex _Index = AppConfig.DBIndex;
            int _SuccessCount = 0;
            DBThreadHelper.ExThreadsEachInt(idList, EParentBField.IdeaId, (ids) =>
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                Command command =
                    SEMSeniorCardEditor.Select(SEMSeniorCardEditor.IdeaId,
                        SEMSeniorCardEditor.EditorTag);
                // With a null or empty chunk no filter is set, so the read covers every row of the
                // editor table.
                if (ids != null && ids.Count > 0)
                {
                    command.WhereBuilder = SEMSeniorCardEditor.IdeaId == ids.ToArray();
                }

                DataReader reader = command.ExecuteDataReader(_Index);
                // The join query is built for each chunk but executed only when some cards land in
                // list3.
                Command selCommand = IdeaList.Select(DetailColumns.ToArray());
                selCommand.LeftJoin(SEMSeniorCard, new ColumnPair(IdeaList.IdeaId, SEMSeniorCard.IdeaId));

                List<long> list1 = new List<long>();
                List<long> list3 = new List<long>();
                foreach (DataReaderItem item in reader.Read())
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    // Cards without a pending tag need no change and are only reported as one step
                    // of progress each.
                    if ((int)item[SEMSeniorCardEditor.EditorTag] == 0)
                    {
                        BCommandHelper.ReportProgress(aProgress, 1, Title);
                    }
                    else if ((int)item[SEMSeniorCardEditor.EditorTag] == (int)ETagType.Add)
                    {
                        list1.Add((long)item[SEMSeniorCardEditor.IdeaId]);
                    }
                    else
                    {
                        list3.Add((long)item[SEMSeniorCardEditor.IdeaId]);
                    }
                }
                if (list1.Count > 0) //处理转正式
                {
                    // DeleteIdeas returns a count; zero or less is logged as an error, but the
                    // idea-list delete and the progress report still run.
                    int count = SemCardQueries.DeleteIdeas(_Index, list1);
                    if (count <= 0)
                    {
                        AppLogger.Logger.Error(UIProgress.DeleteError.Hat());
                    }
                    BSEMIdeaList.Delete(_Index, list1);
                    BCommandHelper.ReportProgress(aProgress, count, Title);
                    _SuccessCount += count;
                }
                if (list3.Count > 0)
                {
                    // Only cards with a tag other than 0 and Add are re-read through the join.
                    selCommand.WhereBuilder = SEMSeniorCard.IdeaId == list3.ToArray();
                    DataReader quote = selCommand.ExecuteDataReader(_Index);
                    List<Command> commands = new List<Command>();
                    foreach (DataReaderItem item in quote.Read())
                    {
                        if (aProgress != null && aProgress.IsCancel)
                        {
                            return;
                        }
                        // Each joined row yields one update command for its idea id.
                        Command command1 = SemCardQueries.CreateUpdateFromReader(item, (long)item[SEMSeniorCard.IdeaId]);
                        commands.Add(command1);
                        if (commands.Count > AppConfig.LargeTaskCount)
                        {
                            BCommandHelper.ExCommand(_Index, commands, aProgress, Title);
                            commands.Clear();
                        }
                    }
                    // Unlike in the edit methods, the remainder is executed only when it is
                    // non-empty.
                    if (commands.Count > 0)
                    {
                        BCommandHelper.ExCommand(_Index, commands, aProgress, Title);
                    }
                }
                // Runs for every chunk that was not cancelled, with the ids as given, including
                // those of tag 0 cards.
                BTag.DeleteTag(_Index, ids, ELocalMateriayType.SEMSeniorCard, true, null);
            }, 1);
        }


        public void CopyTo(long aTargetAcc, long aSourceAccId, List<long> idList, Dictionary<long, List<long>> targetPlans, Progress aProgress = null)
        {
            // Source and target share VDate but differ in account. Rows are read from the source
            // index, and all built commands run against the target index.
            DBIndex targetIndex = new DBIndex(aTargetAcc, AppConfig.VDate);
            DBIndex sourceIndex = new DBIndex(aSourceAccId, AppConfig.VDate);
            DBThreadHelper.ExThreadsEachInt(idList, EParentBField.IdeaId, ids =>
            {
                Command selcmd = SEMSeniorCardEditor.Select(BaseColumns.ToArray());
                selcmd.WhereBuilder = SEMSeniorCardEditor.IdeaId == ids.ToArray();
                DataReader reader = selcmd.ExecuteDataReader(sourceIndex);
                List<Command> commands = new List<Command>();
                foreach (DataReaderItem dataReaderItem in reader.Read())
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    // BuildCopyCommands appends the commands for one source card to the chunk's
                    // list.
                    BuildCopyCommands(aTargetAcc, aSourceAccId, dataReaderItem, targetPlans, commands, aProgress);
                }
                // A cancel returns before this point, so none of that chunk is written to the
                // target.
                BCommandHelper.ExCommand(targetIndex, commands, aProgress, DefaultNote, commands.Count / 3);
            }, 1);
        }

        public void CopyNotDelete(long aTargetAcc, long aSourceAccId, List<long> idList, Dictionary<long, List<long>> targetPlans, Progress aProgress = null)
        {
            // Copies like CopyTo but takes its ids from BSEMIdeaList.GetIdeaIds on the source
            // index. While copying it sorts each card by tag: Add-tagged ids go to _DeleteAddId,
            // the rest to _UpdateId together with a filter built for the Delete tag.
            DBIndex targetIndex = new DBIndex(aTargetAcc, AppConfig.VDate);
            DBIndex sourceIndex = new DBIndex(aSourceAccId, AppConfig.VDate);
            // One command object serves every chunk, and each chunk replaces its WhereBuilder
            // before reading.
            Command selCommand = SEMSeniorCardEditor.Select(BaseColumns.ToArray());

            List<long> _DeleteAddId = new List<long>();
            List<long> _UpdateId = new List<long>();
            List<Parameters> _UpdateTags = new List<Parameters>();

            DBThreadHelper.ExThreads(BSEMIdeaList.GetIdeaIds(idList, sourceIndex), (ids) =>
            {
                selCommand.WhereBuilder = SEMSeniorCardEditor.IdeaId == ids.ToArray();
                DataReader reader2 = selCommand.ExecuteDataReader(sourceIndex);
                List<Command> commands = new List<Command>();
                foreach (DataReaderItem dataReaderItem in reader2.Read())
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    if ((int)dataReaderItem[SEMSeniorCardEditor.EditorTag] == (int)ETagType.Add)
                    {
                        _DeleteAddId.Add((long)dataReaderItem[IdeaList.IdeaId]);
                    }
                    else
                    {
                        _UpdateId.Add((long)dataReaderItem[IdeaList.IdeaId]);
                        _UpdateTags.Add(SemCardQueries.BuildTagFilter(dataReaderItem, ETagType.Delete));
                    }

                    // Copy commands are built for every card, whatever its tag.
                    BuildCopyCommands(aTargetAcc, aSourceAccId, dataReaderItem, targetPlans, commands, aProgress);
                }
                BCommandHelper.ExCommand(targetIndex, commands, aProgress, DefaultNote, commands.Count / 3);
            }, 1);
        }
    }
}
