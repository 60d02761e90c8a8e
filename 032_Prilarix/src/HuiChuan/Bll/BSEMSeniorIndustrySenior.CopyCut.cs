/*
 * Copies or moves idea editor rows between plans and accounts, and clears the ideas of a single
 * plan. Paste hands a request to CopyPlans or CutPlans. Both read the source rows for each source
 * account in parallel batches of plan ids, and CopyIdeaCommands turns each row into insert
 * commands for every target group, which are then run against the target account's database. A cut
 * also marks or deletes the source rows by their editor tag, but only after all batches for that
 * account have finished. DeleteIdeasByPlan deletes or updates the ideas of one plan by editor tag
 * and then removes their tags, while PasteIdeasToPlan copies one plan's ideas into one target
 * group and can add or remove a URL parameter on the way.
 */
namespace Prilarix.HuiChuan.Bll
{
    using Advertising.IdeaSync;
    using Diagnostics;
    using Prilarix.Common;
    using Prilarix.Data.V3;
    using Prilarix.HuiChuan.Common;
    using Prilarix.HuiChuan.Helper;
    using Prilarix.HuiChuan.Model;
    using Prilarix.HuiChuan.Model.Import;
    using Prilarix.HuiChuan.Valid;
    using System;
    using System.Collections.Generic;
    using System.Threading;
    using System.Threading.Tasks;

    public partial class BSEMSeniorIndustrySenior
    {
        /// <summary>
        /// Sends a paste to CopyPlans or CutPlans according to editType, and any other value does
        /// nothing. In sourceDic, each key is used as the source account id and its list holds the
        /// plan ids whose ideas are read. In targetPlans, each key maps to the group ids that each
        /// receive a copy of every idea.
        /// </summary>
        public static void Paste(long aTargetAcc, Dictionary<long, List<long>> targetPlans, CopyCutPasteType editType, Dictionary<long, List<long>> sourceDic, Progress aProgress)
        {
            switch (editType)
            {
                case CopyCutPasteType.Copy:
                    CopyPlans(aTargetAcc, targetPlans, sourceDic, aProgress);
                    break;

                case CopyCutPasteType.Cut:
                    CutPlans(aTargetAcc, targetPlans, sourceDic, aProgress);
                    break;
            }
        }

        private static void CopyPlans(long aTargetAcc, Dictionary<long, List<long>> targetPlans, Dictionary<long, List<long>> sourceDic, Progress aProgress)
        {
            try
            {
                // The target database is resolved once and shared by all batches, while each
                // source key resolves its own database below.
                DBIndex targetIndex = DBKeyHelper.GetDBIndex(aTargetAcc);
                foreach (long key in sourceDic.Keys)
                {
                    // Cancellation is checked only between source accounts, so batches already
                    // started for an account run to their end.
                    if ((aProgress != null) && aProgress.IsCancel)
                    {
                        return;
                    }

                    DBIndex sourceIndex = DBKeyHelper.GetDBIndex(key);
                    // The plan ids of one source account are split by AppConfig.TaskCount and the
                    // pieces run in parallel. Each piece builds its own column list, select
                    // command and commands list, so the pieces share no list.
                    Parallel.ForEach(ListSplitHelper<long>.SplitByCount(sourceDic[key], AppConfig.TaskCount),
                        eachIds =>
                        {
                            List<SqlColumn> columns = new List<SqlColumn>();
                            columns.AddRange(BaseColumns);
                            columns.AddRange(ExtraColumns);
                            Command selectCommand = IdeaSyncQueries.SelectIdeaEditors(columns);
                            selectCommand.WhereBuilder = HuiChuan.IdeaList.PlanId == eachIds.ToArray();
                            DataReader dataReader = selectCommand.ExecuteDataReader(sourceIndex);
                            List<Command> commands = new List<Command>();
                            // Each editor row becomes insert commands for every target group,
                            // appended to this batch's list, and CopyIdeaCommands may already
                            // flush part of that list.
                            foreach (DataReaderItem item in dataReader.Read())
                            {
                                CopyIdeaCommands(aTargetAcc, key, item, targetPlans, commands, aProgress);
                            }
                            // Commands left after the last flush are sent here, including any that
                            // were queued before a cancel was noticed.
                            if (commands.Count > 0)
                            {
                                Operation.ExecuteNonQuery(targetIndex, commands.ToArray());
                            }
                        });
                }
            }
            catch (Exception ex)
            {
                // Exceptions from any batch, which Parallel.ForEach wraps in an
                // AggregateException, are logged and not rethrown, so the caller is not told that
                // a copy stopped partway.
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(120464), ex);
            }
        }

        /// <summary>
        /// Appends three commands per target group for one source row: the idea insert, the idea
        /// list entry and an Add tag, each under a new idea id from AddMaterialID. A row copied to
        /// N groups gives 3N commands, and the caller owns the list and runs whatever remains in
        /// it.
        /// </summary>
        private static void CopyIdeaCommands(long aTargetAcc, long aSourceAcc, DataReaderItem copyItem, Dictionary<long, List<long>> targetPlans, List<Command> commands, Progress aProgress)
        {
            // These reads and casts sit outside the try, so a failing cast goes up to the caller's
            // handler instead of this method's.
            string ATitle = (string)copyItem[HuiChuan.SEMSeniorIndustrySeniorEditor.Title];
            string ADescription = (string)copyItem[HuiChuan.SEMSeniorIndustrySeniorEditor.Desctext];
            string ARealShowImage = (string)copyItem[HuiChuan.SEMSeniorIndustrySeniorEditor.Picimg];
            string phone = (string)copyItem[HuiChuan.SEMSeniorIndustrySeniorEditor.Telphone];
            string phoneLibRelation = (string)copyItem[HuiChuan.SEMSeniorIndustrySeniorEditor.PhoneLibRelation];
            // Picture paths are rewritten only when the copy crosses accounts, and within one
            // account the stored path is kept.
            if (aTargetAcc != aSourceAcc)
            {
                ARealShowImage = BTag.ConvertImagePath(aTargetAcc, aSourceAcc, ARealShowImage);
            }

            // The column values are checked once for the target account, and the same filter
            // string and values then serve every group the row is copied to.
            Dictionary<SqlColumn, object> columnValues = new Dictionary<SqlColumn, object>();
            columnValues.Add(HuiChuan.SEMSeniorIndustrySeniorEditor.Title, copyItem[HuiChuan.SEMSeniorIndustrySeniorEditor.Title]);
            columnValues.Add(HuiChuan.SEMSeniorIndustrySeniorEditor.Showurl, copyItem[HuiChuan.SEMSeniorIndustrySeniorEditor.Showurl]);
            columnValues.Add(HuiChuan.SEMSeniorIndustrySeniorEditor.Targeturl, copyItem[HuiChuan.SEMSeniorIndustrySeniorEditor.Targeturl]);
            columnValues.Add(HuiChuan.SEMSeniorIndustrySeniorEditor.Desctext, copyItem[HuiChuan.SEMSeniorIndustrySeniorEditor.Desctext]);
            columnValues.Add(HuiChuan.SEMSeniorIndustrySeniorEditor.Telphone, phone);
            columnValues.Add(HuiChuan.SEMSeniorIndustrySeniorEditor.PhoneLibRelation, phoneLibRelation);
            columnValues.Add(HuiChuan.SEMSeniorIndustrySeniorEditor.Picimg, ARealShowImage);

            string Ffilter = SEMSeniorIndustrySeniorValid.ValidColumns(columnValues, aTargetAcc);
            try
            {
                DBIndex targetIndex = DBKeyHelper.GetDBIndex(aTargetAcc);
                foreach (long key in targetPlans.Keys)
                {
                    // Returning on cancel leaves the commands already queued in the caller's list,
                    // where they are still executed.
                    if ((aProgress != null) && aProgress.IsCancel)
                    {
                        return;
                    }

                    // Keys whose group list is null or empty receive no copy.
                    if ((targetPlans[key] != null) && (targetPlans[key].Count != 0))
                    {
                        foreach (long groupId in targetPlans[key])
                        {
                            if ((aProgress != null) && aProgress.IsCancel)
                            {
                                return;
                            }

                            // Every copy needs its own id, so one source row copied to three
                            // groups uses three new ids.
                            long ideaId = AddMaterialID.GetAddID(aTargetAcc, ELocalMateriayType.Idea);
                            commands.Add(IdeaSyncQueries.CreateIdeaInsertCommand(copyItem, ideaId, Ffilter, columnValues));
                            commands.Add(BSEMIdeaList.InsertCommand(ideaId, key, groupId, ATitle, ADescription, 10113));
                            commands.Add(BTag.InsertTagCommand(ideaId, groupId, key, ETagType.Add, ELocalMateriayType.SEMSeniorIndustrySenior, Ffilter, (string)copyItem[HuiChuan.SEMSeniorIndustrySeniorEditor.RepeatTag]));
                            // Commands are always added in threes, so count / 3 is the number of
                            // ideas in the flush: 303 queued commands report 101 ideas. The list
                            // is cleared so the caller does not send them a second time.
                            if (commands.Count > AppConfig.LargeTaskCount)
                            {
                                BCommandHelper.ExCommand(targetIndex, commands, aProgress, CommandTitle, commands.Count / 3);
                                commands.Clear();
                            }
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                // Errors while building or flushing are logged, and the method returns so the
                // caller carries on with its next row.
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(138172), exception);
            }
        }

        /// <summary>
        /// 剪切粘贴
        /// </summary>
        /// <param name="aTargetAcc"></param>
        /// <param name="targetPlans"></param>
        /// <param name="sourceDic"></param>
        /// <param name="aProgress"></param>
        private static void CutPlans(long aTargetAcc, Dictionary<long, List<long>> targetPlans, Dictionary<long, List<long>> sourceDic, Progress aProgress)
        {
            try
            {
                DBIndex tartgetIndex = DBKeyHelper.GetDBIndex(aTargetAcc);
                List<SqlColumn> list = new List<SqlColumn>();
                list.AddRange(BaseColumns);
                list.AddRange(ExtraColumns);
                // For each source account, the ideas are first copied to the target, and the
                // source rows are changed only after every batch for that account has finished.
                foreach (long key in sourceDic.Keys)
                {
                    if ((aProgress != null) && aProgress.IsCancel)
                    {
                        return;
                    }

                    long planId = key;
                    DBIndex sourceIndex = DBKeyHelper.GetDBIndex(planId);
                    // These lists gather, across all batches of one account, the ids to mark with
                    // editor tag 3, the ids to delete outright and the Delete tag rows to insert.
                    List<long> deleteAddId = new List<long>();
                    List<long> updateId = new List<long>();
                    List<Parameters> updateTags = new List<Parameters>();
                    Parallel.ForEach(ListSplitHelper<long>.SplitByCount(sourceDic[key], AppConfig.TaskCount), eachIds =>
                    {
                        // Each batch builds its own select, as the where clause is set per batch.
                        Command selectCommand = IdeaSyncQueries.SelectIdeaEditors(list);
                        selectCommand.WhereBuilder = HuiChuan.IdeaList.PlanId == eachIds.ToArray();
                        DataReader dataReader = selectCommand.ExecuteDataReader(sourceIndex);
                        List<Command> list2 = new List<Command>();
                        foreach (DataReaderItem item2 in dataReader.Read())
                        {
                            // This return ends only the current batch. The other batches keep
                            // running, and the update and delete steps below still run for the
                            // rows gathered so far.
                            if ((aProgress != null) && aProgress.IsCancel)
                            {
                                return;
                            }
                            // The editor tag picks the action: 0 is copied and then marked 3, 1 is
                            // only marked 3, 2 is deleted from the source, and any other value is
                            // left alone.
                            int obj2 = item2[HuiChuan.SEMSeniorIndustrySeniorEditor.EditorTag];
                            if (obj2 == 0)
                            {
                                CopyIdeaCommands(aTargetAcc, planId, item2, targetPlans, list2, aProgress);
                                updateId.Add((long)item2[HuiChuan.SEMSeniorIndustrySeniorEditor.IdeaId]);
                                // The source row is marked Delete below, so its tag row is a
                                // Delete tag, built from the row as the delete does.
                                updateTags.Add(IdeaSyncQueries.BuildTagFilter(item2, ETagType.Delete));
                            }
                            else if (obj2 == 1)
                            {
                                // Rows with tag 1 are marked but not copied, and they get no
                                // Delete tag row.
                                updateId.Add((long)item2[HuiChuan.SEMSeniorIndustrySeniorEditor.IdeaId]);
                            }
                            else if (obj2 == 2)
                            {
                                // Tag 2 rows are never copied to the target.
                                deleteAddId.Add((long)item2[HuiChuan.SEMSeniorIndustrySeniorEditor.IdeaId]);
                            }
                        }
                        // The copies built by this batch are written to the target here, before
                        // any source row is touched.
                        if (list2.Count > 0)
                        {
                            Operation.ExecuteNonQuery(tartgetIndex, list2.ToArray());
                        }
                    });
                    if (updateId.Count > 0)
                    {
                        // Marked rows stay in the source editor table with tag 3 instead of being
                        // removed, and the Delete tag rows for the copied ideas are inserted into
                        // the same source database.
                        Command updateCommand = HuiChuan.SEMSeniorIndustrySeniorEditor.Update(new Parameter[] { HuiChuan.SEMSeniorIndustrySeniorEditor.EditorTag == 3 });
                        updateCommand.WhereBuilder = HuiChuan.SEMSeniorIndustrySeniorEditor.IdeaId == updateId.ToArray();
                        updateCommand.ExecuteNonQuery(sourceIndex);
                        HuiChuan.Tag.Insert(updateTags.ToArray()).ExecuteNonQuery(sourceIndex);
                    }
                    if (deleteAddId.Count > 0)
                    {
                        // Tag 2 ideas are removed from the idea table, from their tags and from
                        // the idea list, all in the source database.
                        IdeaSyncQueries.DeleteByIds(sourceIndex, deleteAddId);
                        BTag.DeleteTag(sourceIndex, deleteAddId, ELocalMateriayType.SEMSeniorIndustrySenior, true, null);
                        BSEMIdeaList.Delete(sourceIndex, deleteAddId);
                    }
                }
            }
            catch (Exception exception)
            {
                // An exception ends the loop, so later source accounts are neither copied nor
                // changed, and the exception is only logged.
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(120464), exception);
            }
        }

        /// <summary>
        /// Clears one plan in one account by editor tag. Tag 1 ideas are deleted, ideas with any
        /// other nonzero tag get an update command built from their joined row, and tag 0 ideas
        /// stay. At the end, the tags of every idea in the plan are deleted. There is no handler
        /// here, so exceptions reach the caller.
        /// </summary>
        internal static void DeleteIdeasByPlan(long aFromAccountId, long aFromID, Progress aProgress)
        {
            int num = 0;
            if ((aProgress != null) && aProgress.IsCancel)
            {
                return;
            }

            DBIndex sourceIndex = DBKeyHelper.GetDBIndex(aFromAccountId);
            Command selectIdeas = HuiChuan.IdeaList.Select(new SqlColumn[] { HuiChuan.IdeaList.IdeaId });
            selectIdeas.WhereBuilder = HuiChuan.IdeaList.PlanId == aFromID;
            DataReader infoSource = selectIdeas.ExecuteDataReader(sourceIndex);
            List<long> ideaIdList = new List<long>();
            foreach (DataReaderItem readerItem in infoSource.Read())
            {
                ideaIdList.Add((long)readerItem[HuiChuan.IdeaList.IdeaId]);
            }
            // A plan without ideas returns before any editor row is read.
            if (ideaIdList == null || ideaIdList.Count == 0)
            {
                return;
            }
            List<long> notAuditSource = new List<long>();
            List<long> changeAuditSource = new List<long>();
            Command selectEditor = HuiChuan.SEMSeniorIndustrySeniorEditor.Select(new SqlColumn[] { HuiChuan.SEMSeniorIndustrySeniorEditor.IdeaId, HuiChuan.SEMSeniorIndustrySeniorEditor.EditorTag });
            selectEditor.WhereBuilder = HuiChuan.SEMSeniorIndustrySeniorEditor.IdeaId == ideaIdList.ToArray();
            DataReader edItor = selectEditor.ExecuteDataReader(sourceIndex);
            // The joined select is built here, but it only gets its where clause and runs if some
            // idea has a tag other than 0 and 1.
            Command source = HuiChuan.IdeaList.Select(ReturnColumns.ToArray());
            source.LeftJoin(HuiChuan.SEMSeniorIndustrySenior, new ColumnPair[] { new ColumnPair(HuiChuan.IdeaList.IdeaId, HuiChuan.SEMSeniorIndustrySenior.IdeaId) });
            foreach (DataReaderItem item in edItor.Read())
            {
                if (((aProgress != null) && aProgress.IsCancel))
                {
                    return;
                }
                // Tag 0 ideas go into neither list, and any tag other than 0 or 1 counts as a
                // changed idea.
                if ((int)item[HuiChuan.SEMSeniorIndustrySeniorEditor.EditorTag] != 0)
                {
                    if ((int)item[HuiChuan.SEMSeniorIndustrySeniorEditor.EditorTag] == 1)
                    {
                        notAuditSource.Add((long)item[HuiChuan.SEMSeniorIndustrySeniorEditor.IdeaId]);
                    }
                    else
                    {
                        changeAuditSource.Add((long)item[HuiChuan.SEMSeniorIndustrySeniorEditor.IdeaId]);
                    }
                }
            }
            if (notAuditSource.Count > 0)
            {
                // A delete count of zero or less is logged, but it does not stop the idea list
                // delete that follows.
                int inum = IdeaSyncQueries.DeleteByIds(sourceIndex, notAuditSource);
                if (inum <= 0)
                {
                    AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(120374));
                }
                BSEMIdeaList.Delete(sourceIndex, notAuditSource);
                num += inum;

            }
            if (changeAuditSource.Count > 0)
            {
                source.WhereBuilder = HuiChuan.SEMSeniorIndustrySenior.IdeaId == changeAuditSource.ToArray();
                DataReader dataReader = source.ExecuteDataReader(sourceIndex);
                List<Command> updateCommands = new List<Command>();
                foreach (DataReaderItem edSenior in dataReader.Read())
                {
                    // A cancel here drops the collected updates and skips the tag deletion, while
                    // the tag 1 deletions above have already been made.
                    if (((aProgress != null) && aProgress.IsCancel))
                    {
                        return;
                    }
                    // Rows for which no command is built are skipped and not counted.
                    Command updateCommand = IdeaSyncQueries.CreateUpdateFromReaderCommand(edSenior, (long)edSenior[HuiChuan.SEMSeniorIndustrySenior.IdeaId]);
                    if (updateCommand != null)
                    {
                        updateCommands.Add(updateCommand);
                        Interlocked.Increment(ref num);
                    }
                }
                if (updateCommands.Count > 0)
                {
                    Operation.ExecuteNonQuery(sourceIndex, updateCommands.ToArray());
                }
            }
            // The tag deletion covers every idea of the plan, tag 0 ideas included.
            BTag.DeleteTag(sourceIndex, ideaIdList, ELocalMateriayType.SEMSeniorIndustrySenior, true, null);
        }

        /// <summary>
        /// Copies every idea of one source plan into one target group and plan, each under a new
        /// id, and writes to the target account in chunks. Unlike the copy path, it takes no
        /// progress object and cannot be cancelled, and its column values have no PhoneLibRelation
        /// entry.
        /// </summary>
        internal static void PasteIdeasToPlan(long aAccountId, long aFromPlanId, long aTargetAccountId, long aTargetGroupId, long aTargetPlanId, ParameterOperat aParameterMatch = ParameterOperat.None)
        {
            try
            {
                DBIndex sourceIndex = DBKeyHelper.GetDBIndex(aAccountId);
                DBIndex targetIndex = DBKeyHelper.GetDBIndex(aTargetAccountId);
                List<SqlColumn> list = new List<SqlColumn>();
                list.AddRange(BaseColumns);
                list.AddRange(ExtraColumns);
                Command selectCommand = HuiChuan.IdeaList.Select(list.ToArray());
                // The inner join keeps only ideas that have an editor row, so ideas without one
                // are not pasted.
                selectCommand.InnerJoin(HuiChuan.SEMSeniorIndustrySeniorEditor, new ColumnPair[] { new ColumnPair(HuiChuan.IdeaList.IdeaId, HuiChuan.SEMSeniorIndustrySeniorEditor.IdeaId) });
                selectCommand.WhereBuilder = HuiChuan.IdeaList.PlanId == aFromPlanId;
                DataReader edITor = selectCommand.ExecuteDataReader(sourceIndex);
                List<Command> commands = new List<Command>();
                foreach (DataReaderItem item in edITor.Read())
                {
                    string title = (string)item[HuiChuan.SEMSeniorIndustrySeniorEditor.Title];
                    string desc = (string)item[HuiChuan.SEMSeniorIndustrySeniorEditor.Desctext];
                    string logo = (string)item[HuiChuan.SEMSeniorIndustrySeniorEditor.Picimg];
                    if (aAccountId != aTargetAccountId)
                    {
                        logo = BTag.ConvertImagePath(aTargetAccountId, aAccountId, logo);
                    }
                    string url = (string)item[HuiChuan.SEMSeniorIndustrySeniorEditor.Targeturl];
                    // ParameterOperat.Yes adds a parameter built from the target account id to the
                    // target URL, No removes it, and None keeps the URL as read.
                    switch (aParameterMatch)
                    {
                        case ParameterOperat.Yes:
                            string xlParameter = string.Format(DefaultValueConfig.DefaultXLPara, aTargetAccountId);
                            url = BTag.GetAddXlParamNewUrl(url, xlParameter);
                            break;

                        case ParameterOperat.No:
                            url = BTag.GetDelXlParamNewUrl(url);
                            break;
                    }
                    Dictionary<SqlColumn, object> columnValues = new Dictionary<SqlColumn, object>();
                    columnValues.Add(HuiChuan.SEMSeniorIndustrySeniorEditor.Title, item[HuiChuan.SEMSeniorIndustrySeniorEditor.Title]);
                    columnValues.Add(HuiChuan.SEMSeniorIndustrySeniorEditor.Showurl, item[HuiChuan.SEMSeniorIndustrySeniorEditor.Showurl]);
                    columnValues.Add(HuiChuan.SEMSeniorIndustrySeniorEditor.Targeturl, url);
                    columnValues.Add(HuiChuan.SEMSeniorIndustrySeniorEditor.Desctext, item[HuiChuan.SEMSeniorIndustrySeniorEditor.Desctext]);
                    // The picture column takes the logo path, converted for another account.
                    columnValues.Add(HuiChuan.SEMSeniorIndustrySeniorEditor.Picimg, logo);
                    columnValues.Add(HuiChuan.SEMSeniorIndustrySeniorEditor.Telphone, item[HuiChuan.SEMSeniorIndustrySeniorEditor.Telphone]);
                    // The check uses the target account, because the values are written there.
                    string Ffilter = SEMSeniorIndustrySeniorValid.ValidColumns(columnValues, aTargetAccountId);

                    long ideaId = AddMaterialID.GetAddID(aTargetAccountId, ELocalMateriayType.Idea);
                    BCommandHelper.IdeaPasteByParent(commands, ideaId, aTargetPlanId, aTargetGroupId, item, columnValues, Ffilter, IdeaSyncQueries.CreateIdeaInsertCommand, IdeaSyncQueries.CreateTagInsert, title, desc, 10113);
                    // Commands are flushed once the list passes AppConfig.LargeTaskCount, and the
                    // rest is sent after the loop.
                    if (commands.Count > AppConfig.LargeTaskCount)
                    {
                        BCommandHelper.ExCommandNoProgress(targetIndex, commands);
                        commands.Clear();
                    }
                }
                BCommandHelper.ExCommandNoProgress(targetIndex, commands);
            }
            catch (Exception axad)
            {
                // Failures are logged, and chunks already sent to the target stay written.
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(120540), axad);
            }
        }
    }
}
