/*
 * Copies, moves, restores and adds search keywords between per-account local databases, each
 * reached through DBKeyHelper.GetTableIndex. Most operations read rows with ExecuteDataReader and
 * queue editor, list and tag insert, update or delete commands into a shared list. That list is
 * passed to BTag.ExequteCommand after each item with 10000 and once more after reading with 0.
 * BKeywordEditor.UpdateTagRepeat then runs for the affected plans or groups. Progress.IsCancel is
 * checked before and during work. AddLocalStatusModel turns URL validation results into the
 * local-status JSON stored with new rows.
 */
using Prilarix.Common;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.Sem;
using Prilarix.Editor.SogouSEM.Common;
using Prilarix.Editor.SogouSEM.Model;
using Prilarix.Editor.SogouSEM.Valid;
using QuaveNor;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;

namespace Prilarix.Editor.SogouSEM.Bll
{
    public partial class BKeyword
    {
        /// <summary>
        /// Adds every word of mKeyword to every group in plans, where each key is a plan ID and its
        /// value is that plan's group IDs. Each group and word pair gets a new keyword ID and three
        /// queued inserts: an editor row, a list row and a tag row. All rows share one local-status
        /// string built from validating the PC and mobile URLs once. UpdateTagRepeat runs over all
        /// touched groups and SetUUID is called at the end. Exceptions are logged, not rethrown, so
        /// the caller gets no failure signal.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Add(Progress progress, long acc, MKeyword mKeyword, Dictionary<long, List<long>> plans)
        {
            try
            {
                // A cancelled progress stops the method before any validation or database work.
                if (progress != null && progress.IsCancel)
                {
                    return;
                }
                // Stays empty when neither URL validation returns a result, so rows then carry an
                // empty local status.
                string localStatusJson = "";

                // One list is shared by both AddLocalStatusModel calls, so the second call's JSON
                // also includes the first's entry. If both URLs fail, the JSON holds two entries;
                // if only the PC URL fails, the mobile call is skipped and the PC-only JSON is
                // kept.
                List<LocalStatusModel> list = new List<LocalStatusModel>();
                // A non-null result is treated as a failure, and its ErrorCode is recorded under
                // the column name.
                var rPcUrl = KeywordValid.ValidColumn(KeywordEditor.PcDestinationUrl, mKeyword.VisitUrl, acc);
                if (rPcUrl != null)
                {
                    localStatusJson = AddLocalStatusModel(rPcUrl, list, rPcUrl.ColumnName);
                }
                var rMobileUrl = KeywordValid.ValidColumn(KeywordEditor.MobileDestinationUrl, mKeyword.MobileVisitUrl, acc);
                if (rMobileUrl != null)
                {
                    localStatusJson = AddLocalStatusModel(rMobileUrl, list, rMobileUrl.ColumnName);
                }

                DBIndex _Index = DBKeyHelper.GetTableIndex(2, acc);

                // Collects the group IDs of every plan for the final UpdateTagRepeat call; a group
                // listed under two plans appears twice.
                var parentIds = new List<long>();
                // Row counter that BTag.Report receives by reference; it is incremented with
                // Interlocked before each report.
                int i = 0;
                // Key of the current entry is the plan ID written into the list and tag rows;
                // Value is that plan's group IDs.
                using (var item = plans.GetEnumerator())
                {
                    while (item.MoveNext())
                    {
                        if (progress != null && progress.IsCancel)
                        {
                            return;
                        }
                        var groupIds = item.Current.Value;
                        parentIds.AddRange(groupIds);

                        // A new command list is used for each plan, and it is executed at the end
                        // of that plan's loop.
                        var commands = new List<Command>();
                        // Produces one keyword per group and word, for example 2 groups and 3
                        // words give 6 keywords and 18 queued commands.
                        for (int a = 0; a < groupIds.Count; a++)
                        {
                            for (int w = 0; w < mKeyword.Words.Count(); w++)
                            {
                                Interlocked.Increment(ref i);
                                // A false result from Report ends Add at once, so UpdateTagRepeat
                                // and SetUUID are not reached.
                                if (!BTag.Report(progress, yfJ08DG8KV, ref i, 10000))
                                {
                                    return;
                                }
                                // A fresh ID is taken for every row, so the same word pasted into
                                // two groups gets two different keyword IDs.
                                long keywordId = AddMaterialID.GetAddIDBatch(acc, ELocalMateriayType.Keyword);
                                // Price, URLs, match, pause and price type come from mKeyword; Tag
                                // marks the row as a new keyword, Status comes from
                                // BTag.GetEffectStatus, and both quality columns start at 5.
                                commands.Add(KeywordEditor.Insert(
                                    KeywordEditor.KeywordId == keywordId,
                                    KeywordEditor.Keyword == mKeyword.Words[w],
                                    KeywordEditor.Price == mKeyword.Price,
                                    KeywordEditor.MobileDestinationUrl == mKeyword.MobileVisitUrl,
                                    KeywordEditor.PcDestinationUrl == mKeyword.VisitUrl,
                                    KeywordEditor.MatchType == mKeyword.MatchType,
                                    KeywordEditor.Pause == (short)mKeyword.Pause,
                                    KeywordEditor.Tag == (short)ELocalTag.Newkeyword,
                                    KeywordEditor.Status == BTag.GetEffectStatus(EMaterialType.Keyword),
                                    KeywordEditor.Repeat == BTag.GetRepeat(mKeyword.Words[w]),
                                    KeywordEditor.LocalStatus == localStatusJson,
                                    KeywordEditor.PriceType == (short)mKeyword.PriceType,
                                    KeywordEditor.PcQuality == 5,
                                    KeywordEditor.MobileQuality == 5
                                ));

                                // Links the new keyword ID to its group, its plan and the word
                                // text.
                                commands.Add(BKeywordList.InsertCommand(keywordId, groupIds[a], item.Current.Key, mKeyword.Words[w]));
                                commands.Add(BTag.InsertTagCommand(keywordId, groupIds[a], item.Current.Key, ETagType.Add, ELocalMateriayType.Keyword, localStatusJson));

                                // Called after every keyword with 10000, on the same list that
                                // keeps growing for this plan.
                                BTag.ExequteCommand(commands, _Index, 10000);
                            }
                        }

                        // Final report for this plan, passing 0 instead of 10000.
                        BTag.Report(progress, yfJ08DG8KV, ref i, 0);

                        // Runs with 0 after the plan's rows so the commands queued since the last
                        // call are also passed on.
                        BTag.ExequteCommand(commands, _Index, 0);
                    }
                }
                // Runs only after every plan was processed without cancellation.
                BKeywordEditor.UpdateTagRepeat(_Index, parentIds);

                // Called once, after all IDs for this account were taken from GetAddIDBatch.
                AddMaterialID.SetUUID(acc);
                
            }
            catch (Exception ex)
            {
                // The message text is produced by a lookup call; the exception is logged and
                // swallowed.
                LogService.Log.Error(BTA.BAF.BA(EA.BCF.ZC(145087)), ex);
            }
        }
        /// <summary>
        /// Re-inserts the selected keywords of account acc under new IDs. Each outer row yields one
        /// editor insert that keeps its stored local status. Each matching list row then yields a
        /// list insert and a tag insert that point to the new ID. The distinct campaign IDs of the
        /// inserted list rows are returned through planid. No try/catch is present, so exceptions
        /// reach the caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int RestoreKeyword(long acc, GetExSelectedModel list, out List<long> planid, Progress aProgress)
        {
            // Assigned before any early return so callers always receive a list, empty when
            // nothing was done.
            planid = new List<long>();
            // Returns 0 when cancelled, or when acc is missing from the selection and the
            // selection is not an inverted "all except" selection.
            if ((aProgress != null && aProgress.IsCancel) || (!list.GetDic.Keys.Contains(acc) && !list.IsExceptSelected))
            {
                return 0;
            }
            int i = 0;

            var _Index = DBKeyHelper.GetTableIndex(acc);

            // _ParentIds collects plan IDs for UpdateTagRepeat, and _plan collects campaign IDs
            // for the out parameter.
            var _ParentIds = new List<long>();
            var _plan = new List<long>();
            if (aProgress != null && aProgress.IsCancel)
            {
                return 0;
            }
            // The outer query returns plan, group, keyword ID and tag for the keywords chosen by
            // GetExWhere for this account.
            var _SourceWhere = BKeywordEditor.GetJoinCommand(new List<SqlColumn>() { KeywordList.PlanId, KeywordList.GroupId, KeywordEditor.KeywordId, KeywordEditor.Tag });
            _SourceWhere.WhereBuilder = BTag.GetExWhere(acc, KeywordEditor.KeywordId, list);

            // The inner query is built once and re-filtered for each outer row through BindWhere.
            var _SourceCommand = KeywordList.Select(Iqw0RNE2p1.ToArray());
            _SourceCommand.LeftJoin(Sem.Keyword, new ColumnPair[] {
                new ColumnPair(KeywordList.KeywordId,Sem.Keyword.KeywordId)
            });

            var commands = new List<Command>();
            int count = 0;
            _SourceWhere.ExecuteDataReader(_Index, (item) =>
            {
                // New ID from GetAddID; the source row's LocalStatus is copied unchanged into the
                // editor insert.
                var command = KeywordEditor.Insert(BKeywordEditor.GetInsertParameter(
                   item,
                   AddMaterialID.GetAddID(acc, ELocalMateriayType.Keyword),
                   (string)item[KeywordEditor.LocalStatus.Name]));

                commands.Add(command);

                // Validation is redone only when the list's keyword text differs from the editor's
                // keyword text; when they match, the tag row gets an empty local status.
                bool isOldKeyword = true;
                if ((string)item[KeywordList.Keyword] == (string)item[KeywordEditor.Keyword])
                {
                    isOldKeyword = false;
                }

                // Rebinds the shared inner command to the current source keyword before reading
                // its list rows.
                _SourceCommand.BindWhere(KeywordList.KeywordId == (long)item[KeywordEditor.KeywordId]);
                _SourceCommand.ExecuteDataReader(_Index, (childItem) =>
                 {

                     string locslStatus = "";
                     if (isOldKeyword)
                     {
                         // DBNull URLs are turned into an empty string before validation.
                         var rVisitUrl = KeywordValid.ValidColumn(KeywordEditor.PcDestinationUrl, childItem[KeywordEditor.PcDestinationUrl.Name] == DBNull.Value ? "" : (string)childItem[KeywordEditor.PcDestinationUrl.Name], acc);
                         if (rVisitUrl != null)
                         {
                             // A null list makes AddLocalStatusModel start a new list on each
                             // call. If both URLs fail, only the mobile entry ends up in
                             // locslStatus.
                             locslStatus = AddLocalStatusModel(rVisitUrl, null, rVisitUrl.ColumnName);
                         }
                         var rMobileUrl = KeywordValid.ValidColumn(KeywordEditor.MobileDestinationUrl, childItem[KeywordEditor.MobileDestinationUrl.Name] == DBNull.Value ? "" : (string)childItem[KeywordEditor.MobileDestinationUrl.Name], acc);
                         if (rMobileUrl != null)
                         {
                             locslStatus = AddLocalStatusModel(rMobileUrl, null, rMobileUrl.ColumnName);
                         }
                     }

                     // Group, plan, account and campaign come from the source list row, while the
                     // keyword ID is read back from the editor insert so both rows share the new
                     // ID.
                     var mCommand = KeywordList.Insert(
                     KeywordList.KeywordId == (long)command.ParameterValue(KeywordEditor.KeywordId),
                     KeywordList.Keyword == (string)childItem[KeywordList.Keyword.Name],
                     KeywordList.GroupId == (long)childItem[KeywordList.GroupId.Name],
                     KeywordList.PlanId == (long)childItem[KeywordList.PlanId.Name],
                     KeywordList.AccountId == (long)childItem[KeywordList.AccountId.Name],
                     KeywordList.CampaignId == (long)childItem[KeywordList.CampaignId.Name]
                     );

                     // The plan ID is read back from the queued insert and kept for the final
                     // UpdateTagRepeat.
                     long _ParentId = (long)mCommand.ParameterValue(KeywordList.PlanId);
                     _ParentIds.Add(_ParentId);
                     _plan.Add((long)childItem[KeywordList.CampaignId.Name]);

                     // The tag row reuses the RepeatTag value placed in the editor insert
                     // parameters.
                     var tagCommand = BTag.InsertTagCommand((long)mCommand.ParameterValue(KeywordList.KeywordId),
                         (long)mCommand.ParameterValue(KeywordList.GroupId),
                         (long)mCommand.ParameterValue(KeywordList.PlanId),
                         ETagType.Add, ELocalMateriayType.Keyword, locslStatus, (string)command.ParameterValue(KeywordEditor.RepeatTag));

                     commands.Add(mCommand);
                     commands.Add(tagCommand);

                     // Called after each list row with 10000, on the list shared with the outer
                     // callback.
                     BTag.ExequteCommand(commands, _Index, 10000);
                     // Returning true keeps the inner reader going.
                     return true;

                 }, 10000, false, true);

                return true;
            }, 10000, true);

            // Final call with 0 after both readers are done.
            BTag.ExequteCommand(commands, _Index, 0);

            BTag.Report(aProgress, rWA0zFKySM, ref count, 0);
            if (aProgress != null && aProgress.IsCancel)
            {
                return 0;
            }
            // Removes repeated campaign IDs before returning them, for example [7, 7, 9] becomes
            // [7, 9].
            _plan = _plan.Distinct().ToList();

            planid.AddRange(_plan);

            // Receives a copy of the collected plan IDs, which may contain duplicates.
            BKeywordEditor.UpdateTagRepeat(_Index, _ParentIds.ToList());
            return i;
        }
        /// <summary>
        /// Dispatches on editType: Copy creates new keywords in the target, Cut moves them. Any
        /// other value does nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Paste(Progress _Progress, long aTargetAcc, Dictionary<long, List<long>> targetPlans, CopyCutPasteType editType, Dictionary<long, List<long>> sourceDic)
        {
            switch (editType)
            {
                case CopyCutPasteType.Copy:

                    ExecCopyPaste(_Progress, aTargetAcc, targetPlans, sourceDic);
                    break;
                case CopyCutPasteType.Cut:

                    ExecMovePaste(_Progress, aTargetAcc, targetPlans, sourceDic);
                    break;
            }
        }
        /// <summary>
        /// sourceDic maps each source account ID to the keyword IDs chosen there. Each chosen
        /// editor row is read from its own account's database and copied into every group of
        /// targetPlans in aTargetAcc. Afterwards UpdateTagRepeat runs on the target for each plan's
        /// group list. Cancellation is checked once per source account and once before the repeat
        /// update.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static void ExecCopyPaste(Progress _Progress, long aTargetAcc, Dictionary<long, List<long>> targetPlans, Dictionary<long, List<long>> sourceDic)
        {

            try
            {
                foreach (var item in sourceDic.Keys)
                {
                    if (_Progress != null && _Progress.IsCancel)
                    {
                        return;
                    }
                    // Each source account has its own database index, so rows are read account by
                    // account.
                    var sourceIndex = DBKeyHelper.GetTableIndex(item);

                    var _SourceWhere = KeywordEditor.Select(mAllColumn.ToArray());
                    // Filters the editor table to the keyword IDs listed for this source account.
                    _SourceWhere.WhereBuilder = (KeywordEditor.KeywordId == sourceDic[item].ToArray());

                    _SourceWhere.ExecuteDataReader(sourceIndex, (sourceItem) =>
                     {

                         // Called with the default localStatus "" and sourceAcc 0.
                         ExecPasteCopyItem(aTargetAcc, sourceItem, targetPlans);
                         return true;

                     }, 10000, true);

                }

                // Target index used only for the repeat-tag updates below.
                var index = DBKeyHelper.GetTableIndex(aTargetAcc);
                if (_Progress != null && _Progress.IsCancel)
                {
                    return;
                }


                // The group IDs of each target plan are passed to UpdateTagRepeat.
                foreach (var item in targetPlans.Keys)
                {                    
                    BKeywordEditor.UpdateTagRepeat(index, targetPlans[item]);
                }
            }
            catch (Exception ex)
            {
                LogService.Log.Error(BTA.BAF.BA(EA.BCF.ZC(160145)), ex);
            }
        }
        /// <summary>
        /// 添加关键词到任务重
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void ExecPasteCopyItem(long acc, DataReaderItem item, Dictionary<long, List<long>> targetPlans, string localStatus="", long sourceAcc=0)
        {
            // For each target plan that has groups, queues three commands per group against
            // account acc: an editor insert built from the source row with a new ID, a list insert
            // and a tag insert. The tag insert copies the source row's LocalStatus and RepeatTag.
            // A plan with 3 groups yields 3 copies and 9 commands.
            try
            {
                var index = DBKeyHelper.GetTableIndex(acc);

                foreach (var plan in targetPlans.Keys)
                {
                    // Plans whose group list is null or empty are skipped.
                    if (targetPlans[plan] == null || targetPlans[plan].Count == 0)
                    {
                    }
                    else
                    {
                        // isNew stays true only when acc equals sourceAcc. With the default
                        // sourceAcc of 0 it is false for any nonzero acc, and neither caller shown
                        // passes sourceAcc.
                        bool isNew = true;
                        if(acc != sourceAcc)
                        {
                            isNew = false;
                        }
                        // Command list is per plan and executed with 0 after that plan's groups.
                        var commands = new List<Command>();
                        foreach (var group in targetPlans[plan])
                        {
                            // Each group gets its own new keyword ID.
                            var keywordId = AddMaterialID.GetAddID(acc, ELocalMateriayType.Keyword);
                            commands.Add(KeywordEditor.Insert( BKeywordEditor.GetInsertParameter(item, keywordId, localStatus, isNew)));


                            // The list row's keyword text comes from the source row's list Keyword
                            // column.
                            commands.Add(KeywordList.Insert(BKeywordList.GetInsertPara(keywordId,group,plan,(string)item[KeywordList.Keyword])));
                            // 复制关键词时
                            commands.Add(BTag.InsertTagCommand(keywordId, group, plan, ETagType.Add, ELocalMateriayType.Keyword, (string)item[KeywordEditor.LocalStatus], (string)item[KeywordEditor.RepeatTag]));

                            // Called after each group with 10000, on the plan's growing list.
                            BTag.ExequteCommand(commands, index,10000);
                        }
                        BTag.ExequteCommand(commands, index, 0);
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are logged here and do not reach ExecCopyPaste or ExecMovePaste.
                LogService.Log.Error(BTA.BAF.BA(EA.BCF.ZC(211865)), ex);
            }
        }
        /// <summary>
        /// Cuts the chosen keywords from each source account into aTargetAcc. Rows with Status 0
        /// are updated in place to the target account and marked as new keywords. Other rows are
        /// first copied to the target groups through ExecPasteCopyItem, then updated in the source
        /// with the Del tag. All queued commands run against the source account's index.
        /// UpdateTagRepeat then runs for the source plans recorded and for each target plan's
        /// groups.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static void ExecMovePaste(Progress _Progress, long aTargetAcc, Dictionary<long, List<long>> targetPlans, Dictionary<long, List<long>> sourceDic)
        {

            try
            {
                if (_Progress != null && _Progress.IsCancel)
                {
                    return;
                }
                var index = DBKeyHelper.GetTableIndex(aTargetAcc);


                // The combined column list is built once and reused for every source account.
                var sourceColumn = new List<SqlColumn>();
                sourceColumn.AddRange(mAllColumn);
                sourceColumn.AddRange(PWw0QR5Ie7);
                foreach (var item in sourceDic.Keys)
                {
                    if (_Progress != null && _Progress.IsCancel)
                    {
                        return;
                    }
                    var sourceIndex = DBKeyHelper.GetTableIndex(item);
                    var _SourceWhere = BKeywordEditor.GetJoinCommand(sourceColumn);
                    _SourceWhere.WhereBuilder = (KeywordEditor.KeywordId == sourceDic[item].ToArray());

                    // Parent IDs, counter and command list are all per source account.
                    var _ParentIds = new List<long>();
                    int i = 0;
                    var commands = new List<Command>();
                    _SourceWhere.ExecuteDataReader(sourceIndex, (sourceItem) =>
                    {
                        // The status value decides between moving the row in place and copying
                        // plus marking the source deleted.
                        int t = (int)sourceItem[KeywordEditor.Status];
                        if (t == 0)
                        {
                            // The four column pairs go to UpdateKeywordPara, and the resulting
                            // command's SqlParameters are reused to build the KeywordList update.
                            var command = BKeywordEditor.UpdateKeywordPara(KeywordEditor.AccountId == aTargetAcc, KeywordEditor.Tag == (short)ELocalTag.Newkeyword, KeywordEditor.Status == DBProxy.Instance.GetTaday(0), KeywordEditor.KeywordId == (long)sourceItem[KeywordEditor.KeywordId]);
                            commands.Add(KeywordList.Update(command.SqlParameters));
                            // Receives the shared command list and the counter by reference.
                            IncreaseTagDel(sourceItem, sourceIndex, ref i, commands);
                            // Only rows moved in place add their plan ID to the source repeat
                            // update.
                            _ParentIds.Add((long)sourceItem[KeywordList.PlanId]);
                        }
                        else
                        {
                            // The copy receives the source row's LocalStatus, so the validation
                            // errors it recorded carry over.
                            ExecPasteCopyItem(aTargetAcc, sourceItem, targetPlans, (string)sourceItem[KeywordEditor.LocalStatus]);
                            Command command;
                            // Status is also reset through GetEffectStatus only when the list's
                            // keyword text differs from the editor's; otherwise only account and
                            // tag are changed.
                            if ((string)sourceItem[KeywordList.Keyword] != (string)sourceItem[KeywordEditor.Keyword])
                            {
                                command = BKeywordEditor.UpdateKeywordPara(KeywordEditor.AccountId == aTargetAcc, KeywordEditor.Tag == (short)ELocalTag.Del, KeywordEditor.Status == BTag.GetEffectStatus(EMaterialType.Keyword), KeywordEditor.KeywordId == (long)sourceItem[KeywordEditor.KeywordId]);
                            }
                            else
                            {
                                command = BKeywordEditor.UpdateKeywordPara(KeywordEditor.AccountId == aTargetAcc, KeywordEditor.Tag == (short)ELocalTag.Del, KeywordEditor.KeywordId == (long)sourceItem[KeywordEditor.KeywordId]);
                            }
                            commands.Add(KeywordList.Update(command.SqlParameters));
                            IncreaseTagDel(sourceItem, sourceIndex, ref i, commands);
                        }
                        return true;
                    }, 10000, true);
                    // Runs on the source index, which includes the in-place updates of Status 0
                    // rows.
                    BTag.ExequteCommand(commands, sourceIndex, 0);

                    // Covers only the plan IDs of rows moved in place.
                    BKeywordEditor.UpdateTagRepeat(sourceIndex, _ParentIds);
                }
                // Target repeat tags are refreshed after every source account has been handled.
                foreach (var item in targetPlans.Keys)
                {
                    BKeywordEditor.UpdateTagRepeat(index, targetPlans[item]);
                }
            }
            catch (Exception ex)
            {
                LogService.Log.Error(BTA.BAF.BA(EA.BCF.ZC(160145)), ex);
            }
        }
        /// <summary>
        /// Moves the keywords of group aSourceGroupId from sourceAcc to aTargetAcc under newPlanId
        /// and newGroupId. Rows with Status 0 have their source list row deleted. Other rows get
        /// their source row marked Del and a new target list row with the same keyword ID,
        /// CampaignId set to aSourceGroupId and UnitType Plan. Target inserts run before the source
        /// changes. Repeat tags are then refreshed for the new group.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void MoveGroup(Progress _Progress, long sourceAcc, long aSourceGroupId, long aTargetAcc, long newPlanId, long newGroupId)
        {
            try
            {
                if (_Progress != null && _Progress.IsCancel)
                {
                    return;
                }
                var _SourceIndex = DBKeyHelper.GetTableIndex(sourceAcc);
                var _TargetIndex = DBKeyHelper.GetTableIndex(aTargetAcc);

                var _SourceWhere = KeywordList.Select(mAllColumn.ToArray());
                _SourceWhere.InnerJoin(KeywordList, KeywordEditor, new ColumnPair[] {
                new ColumnPair(KeywordList.KeywordId,KeywordEditor.KeywordId)
            });
                _SourceWhere.WhereBuilder = (KeywordList.GroupId == aSourceGroupId);
                // Holds commands for the source database, while targetCommands holds inserts for
                // the target database.
                var commands = new List<Command>();
                var targetCommands = new List<Command>();
                int i = 0;
                _SourceWhere.ExecuteDataReader(_SourceIndex, (item) =>
                {
                    // Status 0 rows get only a source-side delete and no target insert.
                    if ((int)item[KeywordEditor.Status] == 0)
                    {
                        commands.Add(KeywordList.Delete(KeywordList.KeywordId == (long)item[KeywordList.KeywordId]));
                    }
                    else
                    {
                        // The update parameters built here are reused for the source list update.
                        var command = BKeywordEditor.UpdateKeywordPara(KeywordEditor.AccountId == aTargetAcc, KeywordEditor.Tag == (short)ELocalTag.Del, KeywordEditor.KeywordId == (long)item[KeywordEditor.KeywordId]);
                        commands.Add(KeywordList.Update(command.SqlParameters));

                        var insertCommand = KeywordList.Insert(
                            KeywordList.KeywordId == (long)item[KeywordEditor.KeywordId],
                            KeywordList.GroupId == newGroupId,
                            KeywordList.PlanId == newPlanId,
                            KeywordList.Keyword == (string)item[KeywordList.Keyword.Name],
                            KeywordList.AccountId == aTargetAcc,
                            KeywordList.CampaignId == aSourceGroupId,
                            KeywordList.UnitType == EKeywordListType.Plan);
                        targetCommands.Add(insertCommand);
                        // Returning here means the progress check below is reached only by rows
                        // with Status 0.
                        return true;
                    }
                    //避免频繁更新进度条，导致GUI无响应
                    if (i % 100 == 0)
                    {
                        // Report takes i by reference; a false result returns false and stops the
                        // reader.
                        if (!BTag.Report(_Progress, uB03C8K50j, ref i, 10000))
                        {
                            return false;
                        }
                    }
                    return true;
                }, 10000, true);

                // The list inserts run against the target account's database, and the deletes and
                // updates against the source account's database.
                BTag.ExequteCommand(targetCommands, _TargetIndex, 0);
                BTag.ExequteCommand(commands, _SourceIndex, 0);

                // Final progress report, passing 0.
                BTag.Report(_Progress, uB03C8K50j, ref i, 0);

                if (_Progress != null && _Progress.IsCancel)
                {
                    return;
                }
                // Only the target group is refreshed; the source group is not.
                BKeywordEditor.UpdateTagRepeat(_TargetIndex, newGroupId);
            }
            catch (Exception ex)
            {
                LogService.Log.Error(CC.B.BA(EA.BTA.f(17824)), ex);
            }

        }

        /// <summary>
        /// Moves the keywords of group aSourceGroupId into newPlanId and newGroupId of aTargetAcc,
        /// keeping each keyword ID. Every row gets a target list row with CampaignId aSourcePlanId
        /// and UnitType Group. Rows with Status 0 have their source list row deleted. Other rows
        /// are marked Del in the source and also get a full editor copy in the target.
        /// aSourcePlanId is used only as the CampaignId value, not in the filter.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void MovePlan(Progress _Progress, long sourceAcc, long aSourcePlanId, long aSourceGroupId, long aTargetAcc, long newPlanId, long newGroupId)
        {
            try
            {
                if (_Progress != null && _Progress.IsCancel)
                {
                    return;
                }
                var _SourceIndex = DBKeyHelper.GetTableIndex(sourceAcc);
                var _TargetIndex = DBKeyHelper.GetTableIndex(aTargetAcc);

                var _SourceWhere = KeywordList.Select(mAllColumn.ToArray());
                _SourceWhere.InnerJoin(KeywordEditor, new ColumnPair[] {
                new ColumnPair(KeywordList.KeywordId,KeywordEditor.KeywordId)
            });
                _SourceWhere.WhereBuilder = (KeywordList.GroupId == aSourceGroupId);
                int i = 0;
                // sourceCommands run against the source index and commands against the target
                // index.
                var sourceCommands = new List<Command>();
                var commands = new List<Command>();

                _SourceWhere.ExecuteDataReader(_SourceIndex, (item) =>
                {
                    if ((int)item[KeywordEditor.Status] == 0)
                    {

                        // Reuses the source keyword ID instead of allocating a new one as the copy
                        // path does.
                        commands.Add(KeywordList.Insert(
                                KeywordList.KeywordId == (long)item[KeywordList.KeywordId],
                                KeywordList.GroupId == newGroupId,
                                KeywordList.PlanId == newPlanId,
                                KeywordList.Keyword == (string)item[KeywordList.Keyword.Name],
                                KeywordList.AccountId == aTargetAcc,
                                KeywordList.CampaignId == aSourcePlanId,
                                KeywordList.UnitType == EKeywordListType.Group
                            ));

                        sourceCommands.Add(KeywordList.Delete(KeywordList.KeywordId == (long)item[KeywordList.KeywordId]));
                    }
                    else
                    {
                        {

                            // Source rows with a nonzero status stay in place and are tagged Del.
                            var command = BKeywordEditor.UpdateKeywordPara(KeywordEditor.AccountId == aTargetAcc, KeywordEditor.Tag == (short)ELocalTag.Del, KeywordEditor.KeywordId == (long)item[KeywordEditor.KeywordId]);
                            sourceCommands.Add(KeywordList.Update(command.SqlParameters));
                        }

                        commands.Add(KeywordList.Insert(
                            KeywordList.KeywordId == (long)item[KeywordEditor.KeywordId],
                            KeywordList.GroupId == newGroupId,
                            KeywordList.PlanId == newPlanId,
                            KeywordList.Keyword == (string)item[KeywordList.Keyword.Name],
                            KeywordList.AccountId == aTargetAcc,
                            KeywordList.CampaignId == aSourcePlanId,
                            KeywordList.UnitType == EKeywordListType.Group
                        ));

                        // Each value is cast directly, so a DBNull in any of these columns throws
                        // InvalidCastException. The catch below logs it, and none of the queued
                        // commands run. Tag is reset to EKeywordState.Normal while every other
                        // field is copied as is.
                        commands.Add(KeywordEditor.Insert(
                             KeywordEditor.AccountId == aTargetAcc,
                             KeywordEditor.KeywordId == (long)item[KeywordEditor.KeywordId],
                             KeywordEditor.Keyword == (string)item[KeywordEditor.Keyword],
                             KeywordEditor.MatchType == (EMatchType)(int)item[KeywordEditor.MatchType],
                             KeywordEditor.PcDestinationUrl == (string)item[KeywordEditor.PcDestinationUrl],
                             KeywordEditor.MobileDestinationUrl == (string)item[KeywordEditor.MobileDestinationUrl],
                             KeywordEditor.Price == (double)item[KeywordEditor.Price],
                             KeywordEditor.Pause == (EKeywordState)(int)item[KeywordEditor.Pause],
                             KeywordEditor.Tag == EKeywordState.Normal,
                             KeywordEditor.Status == (short)item[KeywordEditor.Status],
                             KeywordEditor.PcQuality == (short)item[KeywordEditor.PcQuality],
                             KeywordEditor.MobileQuality == (short)item[KeywordEditor.MobileQuality],
                             KeywordEditor.Description == (string)item[KeywordEditor.Description],
                             KeywordEditor.Repeat == (string)item[KeywordEditor.Repeat],
                             KeywordEditor.RepeatTag == (string)item[KeywordEditor.RepeatTag],
                             KeywordEditor.PriceType == (EKeywordPriceType)(int)item[KeywordEditor.PriceType],
                             KeywordEditor.DestinationUrlState == (string)item[KeywordEditor.DestinationUrlState],
                             KeywordEditor.PhoneTag == (string)item[KeywordEditor.PhoneTag],
                             KeywordEditor.AppTag == (string)item[KeywordEditor.AppTag],
                             KeywordEditor.SourceTag == (string)item[KeywordEditor.SourceTag],
                             KeywordEditor.SourceValue == (string)item[KeywordEditor.SourceValue],
                             KeywordEditor.DirectTag == (short)item[KeywordEditor.DirectTag],
                             KeywordEditor.PromoteTagType == (ELocalPromoteTag)(int)item[KeywordEditor.PromoteTagType]
                         ));
                    }
                    //避免频繁更新进度条，导致GUI无响应
                    if (i % 100 == 0)
                    {
                        // Report takes i by reference; a false result returns false, which ends
                        // reading before either command list runs.
                        if (!BTag.Report(_Progress, uB03C8K50j, ref i, 10000))
                        {
                            return false;
                        }
                    }
                    return true;

                }, 10000, true);

                // Target inserts are run before the source deletes and updates.
                BTag.ExequteCommand(commands, _TargetIndex, 0);
                BTag.ExequteCommand(sourceCommands, _SourceIndex, 0);

                BTag.Report(_Progress, uB03C8K50j, ref i, 0);

                if (_Progress != null && _Progress.IsCancel)
                {
                    return;
                }

                // Both the source group and the new target group have their repeat tags refreshed.
                BKeywordEditor.UpdateTagRepeat(_SourceIndex, aSourceGroupId);
                BKeywordEditor.UpdateTagRepeat(_TargetIndex, newGroupId);
            }
            catch (Exception ex)
            {
                LogService.Log.Error(CC.B.BA(EA.BTA.f(17824)), ex);
            }
        }
        /// <summary>
        /// 撤销操刷新日志状态
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RefreshLocalStatus(long acc, long keywordId, Progress aProgress)
        {
            // keywordId is compared with KeywordList.GroupId and later passed to UpdateTagRepeat.
            // For each keyword in that group, the joined rows are read again and both URLs are
            // validated. A tag insert is queued with the recomputed local status and the row's
            // RepeatTag. No cancellation check is made, and aProgress is used only for the final
            // report.
            var _Index = DBKeyHelper.GetTableIndex(acc);
            var _SourceWhere = KeywordList.Select(KeywordEditor.KeywordId, KeywordEditor.Tag);
            _SourceWhere.InnerJoin(KeywordEditor, new ColumnPair[] {
                new ColumnPair(KeywordList.KeywordId,KeywordEditor.KeywordId)
            });
            _SourceWhere.WhereBuilder = (KeywordList.GroupId == keywordId);

            // The inner query is built once and re-filtered for each outer row through BindWhere.
            var _SourceCommand = KeywordList.Select(Iqw0RNE2p1.ToArray());
            _SourceCommand.LeftJoin(Sem.Keyword, new ColumnPair[] {
                new ColumnPair(KeywordList.KeywordId,Sem.Keyword.KeywordId)
            });


            var commands = new List<Command>();

            int i = 0;

            // 更新 重复词状态
            _SourceWhere.ExecuteDataReader(_Index, (item) =>
            {
                // Rebinds the shared inner command to the current keyword.
                _SourceCommand.BindWhere(KeywordList.KeywordId == (long)item[KeywordList.KeywordId]);

                _SourceCommand.ExecuteDataReader(_Index, (childItem) =>
                {
                    string locslStatus = "";
                    // Both URLs are validated unconditionally here, with DBNull treated as an
                    // empty string.
                    var rVisitUrl = KeywordValid.ValidColumn(KeywordEditor.PcDestinationUrl, childItem[KeywordEditor.PcDestinationUrl.Name] == DBNull.Value ? "" : (string)childItem[KeywordEditor.PcDestinationUrl.Name], acc);
                    if (rVisitUrl != null)
                    {
                        locslStatus = AddLocalStatusModel(rVisitUrl, null, rVisitUrl.ColumnName);
                    }
                    var rMobileUrl = KeywordValid.ValidColumn(KeywordEditor.MobileDestinationUrl, childItem[KeywordEditor.MobileDestinationUrl.Name] == DBNull.Value ? "" : (string)childItem[KeywordEditor.MobileDestinationUrl.Name], acc);
                    if (rMobileUrl != null)
                    {
                        // Because null is passed as the list, a failing mobile URL replaces the PC
                        // entry, so only the last failing column is kept.
                        locslStatus = AddLocalStatusModel(rMobileUrl, null, rMobileUrl.ColumnName);
                    }

                    // The tag row takes keyword, group and plan from the joined row, plus its
                    // RepeatTag.
                    commands.Add(BTag.InsertTagCommand((long)childItem[KeywordEditor.KeywordId.Name], (long)childItem[KeywordList.GroupId.Name], (long)childItem[KeywordList.PlanId.Name],
                        ETagType.Add, ELocalMateriayType.Keyword, locslStatus, (string)childItem[KeywordEditor.RepeatTag.Name]));

                    // Called after each row with 10000, then once more after reading with 0.
                    BTag.ExequteCommand(commands, _Index, 10000);
                    return true;
                }, 10000, false, true);

                return true;
            }, 10000, true);

            BTag.ExequteCommand(commands, _Index, 0);

            BTag.Report(aProgress, rWA0zFKySM, ref i, 0);

            // Refreshes repeat tags using the same ID that filtered the group.
            BKeywordEditor.UpdateTagRepeat(_Index, keywordId);
        }

        /// <summary>
        /// Returns true exactly when the row's Tag column is 0; aIndex is not read.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool ReportItemChange(DBIndex aIndex, DataReaderItem aItem)
        {
            if ((int)aItem[KeywordEditor.Tag] == 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Updates list so each column has at most one entry. A non-null valid replaces that
        /// column's entry with its ErrorCode, while a null valid removes the column's entry.
        /// Returns "" when the list ends up null or empty, otherwise its JSON. For example, a list
        /// with a PC entry plus a failing mobile result serializes both entries. A null list with a
        /// failing result gets a new one-entry list that the caller never sees.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static string AddLocalStatusModel(ValidResult valid, List<LocalStatusModel> list, string ValidColumn)
        {

            if (valid != null)
            {
                if (list == null)
                {
                    list = new List<LocalStatusModel>();
                }
                else
                {
                    // Removing first keeps one entry per column when the same column is validated
                    // again.
                    list.RemoveAll(p => p.ColumnName == ValidColumn);
                }
                list.Add(new LocalStatusModel() { ColumnName = ValidColumn, ErrorCode = valid.ErrorCode });
            }
            else
            {
                if (list != null)
                {
                    list.RemoveAll(p => p.ColumnName == ValidColumn);
                }
            }
            // A null valid combined with a null list ends here with "".
            if (list == null || list.Count == 0)
            {
                return "";
            }
            return MyJson.SerializeObject(list);
        }




        /// <summary>
        /// Builds one entry per non-null result, keeping its column and error code. For example,
        /// [null, r] gives a single entry. A null input or an input with only null items returns
        /// string.Empty.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static string GetLocslStatus(List<ValidResult> validResults)
        {
            List<LocalStatusModel> list = new List<LocalStatusModel>();
            if (validResults == null)
            {
                return string.Empty;
            }
            else
            {
                foreach (var item in validResults)
                {
                    if (item != null)
                    {
                        list.Add(new LocalStatusModel() { ColumnName = item.ColumnName, ErrorCode = item.ErrorCode });
                    }
                }
            }
            if (list == null || list.Count == 0)
            {
                return string.Empty;
            }
            return MyJson.SerializeObject(list);
        }

        /// <summary>
        /// Builds, but does not run, a select of the given columns plus _keywordParentColumns. The
        /// editor table is joined to the group and plan list and editor tables, and the rows are
        /// filtered by GetExWhere for the account and selection.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static Command GetUpdateKeywordListCommand(List<SqlColumn> aSqlColumn, long accountId, GetExSelectedModel list)
        {

            // ToList makes a new list, so adding the parent columns does not change the caller's
            // aSqlColumn.
            var exColumn = aSqlColumn.ToList();
            exColumn.AddRange(_keywordParentColumns);
            var _SourceWhere = KeywordEditor.Select(exColumn.ToArray());
            _SourceWhere.InnerJoin(GroupList, new ColumnPair[] {
                new ColumnPair(GroupList.GroupId,KeywordList.GroupId)
            });
            _SourceWhere.InnerJoin(GroupEditor, new ColumnPair[] {
                new ColumnPair(GroupEditor.GroupId,GroupList.GroupId)
            });
            _SourceWhere.InnerJoin(PlanList, new ColumnPair[] {
                new ColumnPair(PlanList.PlanId,KeywordList.PlanId)
            });
            _SourceWhere.InnerJoin(PlanEditor, new ColumnPair[] {
                new ColumnPair(PlanEditor.PlanId,PlanList.PlanId)
            });

            _SourceWhere.WhereBuilder = BTag.GetExWhere(accountId, KeywordEditor.KeywordId, list);
            return _SourceWhere;
        }
        //获得修改任务状态数组
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static Parameters UpdateTag(Column aColumn, object aValue, int aState, string aLocalStatus = null, int? aStatus = null)
        {
            // Builds the parameter set for a keyword update. p is first passed to qCW0x47SCS with
            // the column and value, and aState 0 adds Tag 2. A Status value is added when aStatus
            // has one, and a price update also sets PriceType. LocalStatus is always added, even
            // when it is null.
            ParameterArray p = new ParameterArray();
            qCW0x47SCS(aColumn, aValue, p);
            if (aState == 0)
            {
                p.Add(KeywordEditor.Tag, 2); //只影响已提交状态。
            }
            if (aStatus != null)
            {
                p.Add(KeywordEditor.Status, aStatus.Value);
            }
            if (aColumn.Name == KeywordEditor.Price.Name)
            {
                // For example, a price of 0 sets PriceType 1, and a price of 1.5 sets PriceType 0.
                if (MyConvert.ToDouble(aValue, 0) == 0)
                {
                    p.Add(KeywordEditor.PriceType, 1);
                }
                else
                {
                    p.Add(KeywordEditor.PriceType, 0);
                }

            }
            // Always added, so an update built here writes LocalStatus even when aLocalStatus
            // keeps its null default.
            p.Add(KeywordEditor.LocalStatus, aLocalStatus);
            return p;
        }
    }
}
