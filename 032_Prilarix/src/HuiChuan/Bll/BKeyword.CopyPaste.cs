/*
 * Adds, restores, copies and pastes keywords in per-account local databases, where each keyword is
 * stored as an editor row, a list row and a tag row sharing one locally issued ID. Add and both
 * paste paths create all three rows for each new keyword. RestoreKeyword sends edited rows through
 * FlushChanges, which deletes locally added keywords and re-inserts edit events for the others.
 * Copy and CopyName turn selected keywords into clipboard text, using FormatColumnValue for
 * readable values. Paste routes to CopyPlans or CutPlans. Every write path ends by calling
 * UpdateTagRepeat on the affected plan IDs.
 */
using Diagnostics;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Model.AddModel;
using QuaveNor;
using QuaveNor.Feed.Lanmenia;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using GetExSelectedModel = Prilarix.Editor.SogouSEM.Model.GetExSelectedModel;

namespace Prilarix.HuiChuan.Bll
{
    using HuiChuan = Prilarix.Data.V3.HuiChuan;
    using EEditStatus = Prilarix.HuiChuan.ETagType;
    using EKeywordmatchType = Prilarix.HuiChuan.Common.EKeywordmatchType;

    /// <summary>
    /// 关键词业务逻辑
    /// </summary>
    public partial class BKeyword
    {
        /// <summary>
        /// 添加
        /// </summary>
        /// <param name="accId"></param>
        /// <param name="aValues"></param>
        /// <param name="mKeyword"></param>
        /// <param name="_Progress"></param>
        /// <returns></returns>
        public static bool Add(long accId, IEnumerable<MKeyword> aValues, MKeyword mKeyword, Progress _Progress)
        {
            // Any exception is logged and the method returns false; batches already passed to
            // BCommandHelper.ExCommand are not rolled back here.
            try
            {
                int SuccessCount = 0;
                // The tag computed from the shared mKeyword is replaced inside the loop by each
                // item's own validation result.
                var aEditorTag = ValidateUrlJson(accId, mKeyword);
                // Every command batch in this method runs against this one account's DBIndex.
                var index = DBKeyHelper.GetDBIndex(accId);
                // Collects each item's PlanId, repeats included, for the repeat-tag refresh after
                // all inserts.
                List<long> planIds = new List<long>();
                List<Command> command = new List<Command>();
                // Each keyword adds three commands: the editor row, the list row and the tag row,
                // all keyed by the same new ID.
                foreach (var item in aValues)
                {
                    aEditorTag = ValidatePriceJson(accId, item);

                    // A fresh local ID from AddMaterialID for the target account links the three
                    // rows inserted for this keyword.
                    var aNewAdID = AddMaterialID.GetAddID(accId, ELocalMateriayType.Keyword);
                    planIds.Add(item.PlanId);
                    // EditorTag is set to EEditStatus.Add, which is how RestoreKeyword and
                    // CutPlans later recognise the row as locally created and delete it rather
                    // than revert it; Repeat and KeywordLength are both derived from the keyword
                    // text.
                    var aCommand = HuiChuan.KeywordEditor.Insert(
                        HuiChuan.KeywordEditor.KeywordId == aNewAdID,
                        HuiChuan.KeywordEditor.Keyword == item.Keyword,
                        HuiChuan.KeywordEditor.Price == item.Price,
                        HuiChuan.KeywordEditor.DestinationUrl == item.VisitUrl,
                        HuiChuan.KeywordEditor.MatchType == (short)item.MatchType,
                        HuiChuan.KeywordEditor.Pause == (short)item.Pause,
                        HuiChuan.KeywordEditor.EditorTag == (short)EEditStatus.Add,
                        HuiChuan.KeywordEditor.State == BTag.GetEffectStatus(ELocalMateriayType.Keyword),
                        HuiChuan.KeywordEditor.LocalStatus == aEditorTag,
                        HuiChuan.KeywordEditor.Repeat == BTag.ComputeRepeatTag(item.Keyword)
                        , HuiChuan.KeywordEditor.KeywordLength == BTag.GetLength(item.Keyword)
                        );

                    command.Add(aCommand);

                    var bCommand = BKeywordList.InsertCommand(aNewAdID, item.GroupId, item.PlanId, item.Keyword);
                    command.Add(bCommand);

                    var tCommand = BKeywordEditor.InsertTagCommand(aNewAdID, item.GroupId, item.PlanId, ETagType.Add, aEditorTag);
                    command.Add(tCommand);

                    // Flushes once more than AppConfig.LargeTaskCount commands are pending. The
                    // progress count is command.Count / 3 because each keyword contributes three
                    // commands, so 300 pending commands report 100 keywords.
                    if (command.Count > AppConfig.LargeTaskCount)
                    {
                        BCommandHelper.ExCommand(index, command, _Progress, GroupStateText, command.Count / 3);
                        command.Clear();
                    }
                }

                // Sends the remainder that did not trigger a flush inside the loop, using the same
                // divide-by-three count.
                BCommandHelper.ExCommand(index, command, _Progress, GroupStateText, command.Count / 3);
                // Runs only after every insert batch, so the refresh covers all the new rows at
                // once.
                BKeywordEditor.UpdateTagRepeat(index, planIds);
                // Enumerates aValues a second time to get the item count that SuccessCount is
                // compared against.
                return SuccessCount == aValues.ToList().Count;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(Res.exbhqrKeywordBllAddKeyword_Error, ex);
                return false;
            }
        }

        /// <summary>
        /// 恢复
        /// </summary>
        /// <param name="acc"></param>
        /// <param name="list"></param>
        /// <param name="aProgress"></param>
        /// <returns></returns>
        public static int RestoreKeyword(long acc, GetExSelectedModel list, Progress aProgress = null)
        {
            // Declared outside the try so the catch block can still return the number of rows
            // flushed before the failure.
            int SuccessCount = 0;
            try
            {
                // A progress that is already cancelled returns 0 before any query runs.
                if (aProgress != null && aProgress.IsCancel)
                {
                    return SuccessCount;
                }
                DBIndex aIndex = DBKeyHelper.GetDBIndex(acc);
                List<long> parentIds = new List<long>();
                List<SqlColumn> _Sqlcolumn = new List<SqlColumn>() { HuiChuan.KeywordList.PlanId, HuiChuan.KeywordEditor.KeywordId, HuiChuan.KeywordEditor.EditorTag };
                var cmd = HuiChuan.KeywordEditor.Select(_Sqlcolumn.ToArray());
                // GetExWhere turns the selection model into a filter on KeywordId; a null result
                // leaves only the EditorTag condition below.
                cmd.WhereBuilder = GetSelectKeyHelper.GetExWhere(acc, HuiChuan.KeywordEditor.KeywordId, list);
                if (cmd.WhereBuilder == null)
                {
                    // Rows tagged Ok carry no local change, so only edited, added or deleted
                    // keywords are restored.
                    cmd.WhereBuilder = HuiChuan.KeywordEditor.EditorTag != (int)EEditStatus.Ok;
                }
                else
                {
                    cmd.WhereBuilder.And(HuiChuan.KeywordEditor.EditorTag != (int)EEditStatus.Ok);
                }
                List<long> needDeleteIds = new List<long>();
                List<long> updateIds = new List<long>();
                int progressCount = 0;
                cmd.ExecuteDataReader(aIndex, (item) =>
                {
                    // A missing or unparsable tag becomes -1, which is not Add, so such a row is
                    // treated as an edit and goes to updateIds.
                    var atype = (EEditStatus)MyConvert.ToInt(item[HuiChuan.KeywordEditor.EditorTag], -1);

                    parentIds.Add((long)item[HuiChuan.KeywordList.PlanId]);
                    // A locally added keyword has no earlier state to return to, so it is deleted;
                    // every other tag is reverted through updateIds.
                    if (atype == EEditStatus.Add)
                    {
                        needDeleteIds.Add((long)item[HuiChuan.KeywordEditor.KeywordId]);
                    }
                    else
                    {
                        updateIds.Add((long)item[HuiChuan.KeywordEditor.KeywordId]);
                    }

                    // BatchOperation is passed 200 and a callback that flushes both lists through
                    // FlushChanges. When it reports a flush, progress is reported with a step of
                    // 100.
                    if (BCommandHelper.BatchOperation(ref updateIds, ref needDeleteIds, 200, (lockupdateIds, lockdelIds) =>
                    {
                        SuccessCount += FlushChanges(aIndex, ref lockupdateIds, ref lockdelIds);
                    }))
                    {
                        BTag.Report(aProgress, TagStateText, ref progressCount, 100);
                    }

                    return true;
                }
                , 10000, true);
                // If this final report returns false, the method returns 0, and the IDs still in
                // the two lists are not flushed.
                if (!BTag.Report(aProgress, TagStateText, ref progressCount, 0))
                {
                    return 0;
                }

                // Flushes the rows left over from the last incomplete batch.
                SuccessCount += FlushChanges(aIndex, ref updateIds, ref needDeleteIds);
                // Each keyword row added its own plan ID, so duplicates are removed before the
                // refresh.
                parentIds = parentIds.Distinct().ToList();

                BKeywordEditor.UpdateTagRepeat(aIndex, parentIds.ToList());
                return SuccessCount;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(Res.exbhqrKeywordBllAddKeyword_Error, ex);
                return SuccessCount;
            }
        }

        /// <summary>
        /// 恢复逻辑
        /// </summary>
        /// <param name="aIndex"></param>
        /// <param name="updateIds"></param>
        /// <param name="needDeleteIds"></param>
        /// <returns></returns>
        private static int FlushChanges(DBIndex aIndex, ref List<long> updateIds, ref List<long> needDeleteIds)
        {
            // Builds one command array and runs it in a single ExecuteNonQuery call. The lists are
            // cleared only after that call succeeds, so after an exception the caller's lists
            // still hold their IDs while 0 is returned.
            try
            {
                List<Command> Commandlist = new List<Command>();

                // For locally added keywords, the editor, list and tag rows are all removed.
                if (needDeleteIds.Count > 0)
                {
                    Commandlist.Add(BKeywordEditor.DeleteCommand(needDeleteIds));
                    Commandlist.Add(BKeywordList.DeleteCommand(needDeleteIds));
                    Commandlist.Add(BTag.DeleteTagCommand(needDeleteIds, ELocalMateriayType.Keyword, true));
                }
                if (updateIds.Count > 0)
                {
                    // For edited keywords, the InsertSelectEditEvent command comes before the tag
                    // delete in the array, followed by removal of their tags.
                    Commandlist.Add(BKeywordEditor.InsertSelectEditEvent(updateIds.ToArray()));
                    Commandlist.Add(BTag.DeleteTagCommand(updateIds, ELocalMateriayType.Keyword, true));
                }

                // The returned count is what ExecuteNonQuery reports for the whole array;
                // RestoreKeyword adds these counts together.
                var result = Operation.ExecuteNonQuery(aIndex, Commandlist.ToArray());
                // Clearing through ref empties the caller's own lists, so the same IDs are never
                // flushed twice.
                needDeleteIds.Clear();
                updateIds.Clear();
                return result;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(Res.tVybhqrKeywordBllRestoreKeywordDelete_Error, ex);
                return 0;
            }
        }

        /// <summary>
        /// 复制
        /// </summary>
        /// <param name="acc"></param>
        /// <param name="list"></param>
        /// <param name="aProgress"></param>
        /// <returns></returns>
        public static StringBuilder Copy(long acc, List<long> list, Progress aProgress)
        {
            // On cancellation the text built so far is returned, but on an exception the result is
            // null, so callers must handle both.
            StringBuilder sb = new StringBuilder();
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return sb;
                }
                DBIndex aIndex = DBKeyHelper.GetDBIndex(acc);
                // Bid is selected in addition to mCopyColumn but is never written out.
                // FormatColumnValue reads it only as the fallback for a zero MobileDiscount.
                var columns = mCopyColumn.ToList();
                columns.Add(HuiChuan.PlanEditorBidType.Bid);
                var cmd = HuiChuan.KeywordEditor.Select(columns.ToArray());
                // The inner joins link each keyword to its plan and to the plan's editor and
                // bid-type rows; a keyword missing any of these rows is not copied.
                cmd.InnerJoin(HuiChuan.KeywordList, new ColumnPair(HuiChuan.KeywordEditor.KeywordId, HuiChuan.KeywordList.KeywordId));
                cmd.InnerJoin(HuiChuan.PlanList, new ColumnPair(HuiChuan.KeywordList.PlanId, HuiChuan.PlanList.PlanId));
                cmd.InnerJoin(HuiChuan.PlanEditor, new ColumnPair(HuiChuan.PlanList.PlanId, HuiChuan.PlanEditor.PlanId));
                cmd.InnerJoin(HuiChuan.PlanEditorBidType, new ColumnPair(HuiChuan.PlanList.PlanId, HuiChuan.PlanEditorBidType.PlanId));
                // Filters to the selected keyword IDs; the output follows the reader's row order,
                // not the order of list.
                cmd.WhereBuilder = HuiChuan.KeywordEditor.KeywordId == list.ToArray();
                var reader = cmd.ExecuteDataReader(aIndex);

                // accName is null when the account is not in AppConfig.AccountList, and appending
                // null adds nothing, so the line then starts with the tab.
                var accName = AppConfig.AccountList.Find((item) => { return item.AccId == acc; })?.AName;
                foreach (var item in reader.Read())
                {
                    //进度
                    if (aProgress != null)
                    {
                        if (aProgress.IsCancel)
                        {
                            return sb;
                        }
                        // The lock serialises this read, increment and SetValue against other code
                        // locking the same object, so concurrent updates do not overwrite each
                        // other.
                        lock (MatchStateText)
                        {
                            int progressValue = MyConvert.ToInt(aProgress.Value);
                            Interlocked.Increment(ref progressValue);
                            aProgress.SetValue(progressValue);
                        }
                    }

                    // Each row begins with a line break, so the text starts with an empty line.
                    // Each line holds the account name and then one tab-terminated value per
                    // mCopyColumn entry, ending with a trailing tab.
                    sb.AppendLine();
                    sb.Append(accName);
                    sb.Append("\t");
                    foreach (var column in mCopyColumn)
                    {
                        sb.Append(FormatColumnValue(column, item));
                        sb.Append("\t");
                    }
                }

                return sb;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(Res.aIrDIydKeyword_CopyError, ex);
                return null;
            }
        }

        /// <summary>
        /// 复制复制关键词文案
        /// </summary>
        /// <param name="acc"></param>
        /// <param name="list"></param>
        /// <param name="aProgress"></param>
        /// <returns></returns>
        public static StringBuilder CopyName(long acc, List<long> list, Progress aProgress)
        {
            // Same contract as Copy: partial text on cancellation, null on an exception.
            StringBuilder sb = new StringBuilder();
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return sb;
                }
                DBIndex aIndex = DBKeyHelper.GetDBIndex(acc);
                // No bid-type join is needed here because only the keyword text is output.
                var cmd = HuiChuan.KeywordEditor.Select(mCopyColumn.ToArray());
                cmd.InnerJoin(HuiChuan.KeywordList, new ColumnPair(HuiChuan.KeywordEditor.KeywordId, HuiChuan.KeywordList.KeywordId));
                cmd.InnerJoin(HuiChuan.PlanList, new ColumnPair(HuiChuan.KeywordList.PlanId, HuiChuan.PlanList.PlanId));
                cmd.InnerJoin(HuiChuan.PlanEditor, new ColumnPair(HuiChuan.PlanList.PlanId, HuiChuan.PlanEditor.PlanId));
                cmd.WhereBuilder = HuiChuan.KeywordEditor.KeywordId == list.ToArray();
                var reader = cmd.ExecuteDataReader(aIndex);

                var accName = AppConfig.AccountList.Find((item) => { return item.AccId == acc; })?.AName;
                foreach (var item in reader.Read())
                {
                    //进度
                    if (aProgress != null)
                    {
                        if (aProgress.IsCancel)
                        {
                            return sb;
                        }
                        lock (MatchStateText)
                        {
                            int progressValue = MyConvert.ToInt(aProgress.Value);
                            Interlocked.Increment(ref progressValue);
                            aProgress.SetValue(progressValue);
                        }
                    }
                    //只复制关键词
                    sb.Append(MyConvert.ToString(item[HuiChuan.KeywordEditor.Keyword]));
                    // Each keyword is followed by a line break, giving one keyword per line with
                    // no account name or other columns.
                    sb.AppendLine();
                }

                return sb;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(Res.aIrDIydKeyword_CopyError, ex);
                return null;
            }
        }

        /// <summary>
        /// 获取值字符串
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        /// <returns></returns>
        private static string FormatColumnValue(SqlColumn a, DataReaderItem b)
        {
            // Chooses the formatting by column name; any column not listed is written with the raw
            // value's ToString.
            switch (a.Name)
            {
                // Pause and match type are written as descriptions rather than stored numbers.
                case nameof(HuiChuan.KeywordEditor.Pause):
                    return CommonTypeManager.GetPauseDesc(b[a.Name]);
                case nameof(HuiChuan.KeywordEditor.MatchType):
                    return ((EKeywordmatchType)MyConvert.ToInt(b[a.Name])).ToDesc();
                // PCBid and Price are formatted to two decimals, so 1.5 becomes "1.50".
                case "PCBid":
                case nameof(HuiChuan.KeywordEditor.Price):
                    return MyConvert.ToDouble(b[a.Name]).ToString("0.00");
                case "MobileDiscount":
                    // The direct cast needs the value to be a boxed double. A value of 0 falls
                    // back to the plan's Bid column, which only Copy adds to its select. For
                    // example, a discount of 0 with a Bid of 2 yields Res.titqSTrDiscount filled
                    // with "2.00".
                    var tempPrice = (double)b[a.Name];
                    if (tempPrice != 0)
                    {
                        return MyConvert.ToDouble(b[a.Name]).ToString("0.00");
                    }
                    else
                    {
                        tempPrice = (double)b[HuiChuan.PlanEditorBidType.Bid];
                        return string.Format(Res.titqSTrDiscount, MyConvert.ToDoubleFormat(tempPrice, "0.00"));
                    }
                case "KeywordStyle":
                    // The stored number is read as EIdeaStyle and shown by its description.
                    return ((EIdeaStyle)MyConvert.ToInt(b[a.Name])).ToDesc();
                default:
                    return (b[a.Name]).ToString();
            }
        }

        /// <summary>
        /// 粘贴
        /// </summary>
        /// <param name="aTargetAcc"></param>
        /// <param name="targetPlans"></param>
        /// <param name="editType"></param>
        /// <param name="sourceDic"></param>
        /// <param name="aProgress"></param>
        public static void Paste(long aTargetAcc, Dictionary<long, List<long>> targetPlans, CopyCutPasteType editType, Dictionary<long, List<long>> sourceDic, Progress aProgress)
        {
            // Only Copy and Cut change anything; any other paste type returns without effect.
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
        /// 粘贴复制
        /// </summary>
        /// <param name="aTargetAcc"></param>
        /// <param name="targetPlans"></param>
        /// <param name="sourceDic"></param>
        /// <param name="aProgress"></param>
        private static void CopyPlans(long aTargetAcc, Dictionary<long, List<long>> targetPlans, Dictionary<long, List<long>> sourceDic, Progress aProgress)
        {
            // Exceptions are logged and swallowed; a failure inside Parallel.ForEach reaches this
            // catch wrapped in an AggregateException.
            try
            {
                DBIndex targetIndex = DBKeyHelper.GetDBIndex(aTargetAcc);

                // Source accounts are processed one after another, but each account's IDs are
                // split into chunks that run in parallel.
                foreach (var sourceAcc in sourceDic.Keys)
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    var sourceIndex = DBKeyHelper.GetDBIndex(sourceAcc);
                    var sourceM = sourceDic[sourceAcc];
                    // Each chunk holds at most AppConfig.TaskCount IDs and becomes one parallel
                    // work item.
                    var groups = ListSplitHelper<long>.SplitByCount(sourceM, AppConfig.TaskCount);
                    //异步插入
                    Parallel.ForEach(groups, (kvItem) =>
                    {
                        // Returning here ends only this chunk's work item, not the whole
                        // Parallel.ForEach.
                        if (aProgress != null && aProgress.IsCancel)
                        {
                            return;
                        }

                        var lists = kvItem;
                        if (lists == null || lists.Count == 0)
                        {
                            return;
                        }
                        var cmd = HuiChuan.KeywordEditor.Select();

                        cmd.InnerJoin(HuiChuan.KeywordList, new ColumnPair(HuiChuan.KeywordEditor.KeywordId, HuiChuan.KeywordList.KeywordId));

                        cmd.InnerJoin(HuiChuan.PlanList, new ColumnPair(HuiChuan.KeywordList.PlanId, HuiChuan.PlanList.PlanId));

                        cmd.InnerJoin(HuiChuan.PlanEditor, new ColumnPair(HuiChuan.PlanEditor.PlanId, HuiChuan.PlanList.PlanId));

                        cmd.InnerJoin(HuiChuan.GroupList, new ColumnPair(HuiChuan.GroupList.GroupId, HuiChuan.PlanList.GroupId));

                        // The filter is on GroupList.GroupId, so in this path the values in
                        // sourceDic are treated as group IDs.
                        cmd.WhereBuilder = HuiChuan.GroupList.GroupId == lists.ToArray();

                        var reader = cmd.ExecuteDataReader(sourceIndex);

                        // One PlanId is taken per row read, repeats included.
                        var planIds = reader.Read().Select(x => x.GetValue<long>(HuiChuan.KeywordList.PlanId)).ToList();

                        // SkipLock receives the target account and the collected plan IDs before
                        // any insert is made.
                        SkipLock(aTargetAcc, planIds);

                        // Each row is copied once for every entry in planIds, and each copy gets a
                        // new target ID. For example, two rows in one plan give two planIds
                        // entries and so four inserted keywords.
                        foreach (var item in reader.Read())
                        {
                            //进度
                            if (aProgress != null)
                            {
                                if (aProgress.IsCancel)
                                {
                                    return;
                                }
                                // The same lock-protected read, increment and SetValue pattern as
                                // in Copy, here locking PauseStateText.
                                lock (PauseStateText)
                                {
                                    int progressValue = MyConvert.ToInt(aProgress.Value);
                                    Interlocked.Increment(ref progressValue);
                                    aProgress.SetValue(progressValue);
                                }
                            }

                            if (planIds == null || planIds.Count == 0)
                            {
                                continue;
                            }

                            foreach (long planId in planIds)
                            {
                                if (aProgress != null && aProgress.IsCancel)
                                {
                                    return;
                                }
                                // The keyword text goes through the default ToString branch of
                                // FormatColumnValue.
                                string filename = FormatColumnValue(HuiChuan.KeywordEditor.Keyword, item);
                                string visitURL = (string)item[HuiChuan.KeywordEditor.DestinationUrl];
                                double price = (double)item[HuiChuan.KeywordEditor.Price];
                                MKeyword m = new MKeyword();

                                m.Keyword = filename;
                                m.VisitUrl = visitURL;
                                m.Price = price;
                                // Validation runs against the target account, and its result
                                // becomes the editor status of the copy.
                                var aEditorStatus = ValidateKeywordJson(aTargetAcc, m);
                                var CommandList = new List<Command>();

                                var _NewAdId = AddMaterialID.GetAddID(aTargetAcc, ELocalMateriayType.Keyword);

                                // The editor row is built from the source row under the new ID.
                                // The list row uses the row's GroupId with the loop's planId, and
                                // the tag row carries over the source RepeatTag.
                                var aCommand = BKeywordEditor.PasteCommand(item, _NewAdId, aEditorStatus);

                                CommandList.Add(aCommand);

                                CommandList.Add(BKeywordList.InsertCommand(_NewAdId, item.GetValue<long>(HuiChuan.KeywordList.GroupId), planId, item.GetValue<string>(HuiChuan.KeywordList.Keyword)));

                                CommandList.Add(BTag.InsertTagCommand(_NewAdId, planId, item.GetValue<long>(HuiChuan.KeywordList.GroupId), ETagType.Add, ELocalMateriayType.Keyword, aEditorStatus, item.GetValue<string>(HuiChuan.KeywordEditor.RepeatTag)));

                                // Each copy's three commands run at once without progress
                                // reporting, instead of being gathered into a larger batch.
                                BCommandHelper.ExCommandNoProgress(targetIndex, CommandList);
                            }
                        }
                        // Clears this chunk's plan list once all of its rows have been processed.
                        planIds.Clear();
                    });
                }

            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(Res.yyUwapKeyword_PasteCopyError, ex);
            }
        }

        /// <summary>
        /// 粘贴剪切
        /// </summary>
        /// <param name="aTargetAcc"></param>
        /// <param name="targetPlans"></param>
        /// <param name="sourceDic"></param>
        /// <param name="aProgress"></param>
        private static void CutPlans(long aTargetAcc, Dictionary<long, List<long>> targetPlans, Dictionary<long, List<long>> sourceDic, Progress aProgress)
        {
            // For each source account, it reads the selected keywords and queues their target
            // inserts through PasteKeywordRow, then marks or removes them in the source. At the
            // end it refreshes repeat tags in every target plan list.
            try
            {
                DBIndex targetIndex = DBKeyHelper.GetDBIndex(aTargetAcc);
                List<SqlColumn> selecColumn = new List<SqlColumn>();
                // Selects mAllColumn plus ExtraColumns, because PasteKeywordRow and
                // GetTagParameter read columns from these rows.
                selecColumn.AddRange(mAllColumn);
                selecColumn.AddRange(ExtraColumns);

                foreach (var sourceAcc in sourceDic.Keys)
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    DBIndex sourceindex = DBKeyHelper.GetDBIndex(sourceAcc);
                    var sourceM = sourceDic[sourceAcc];
                    var select = BKeywordEditor.GetJoinCommand(selecColumn);
                    // In this path the values in sourceDic are keyword IDs, unlike in CopyPlans.
                    select.WhereBuilder = HuiChuan.KeywordEditor.KeywordId == sourceM.ToArray();
                    var reader = select.ExecuteDataReader(sourceindex);
                    List<long> updateIds = new List<long>();
                    List<long> deleteIds = new List<long>();
                    List<Parameters> deleteTag = new List<Parameters>();
                    List<long> skipLocks = new List<long>();
                    List<Command> cmds = new List<Command>();

                    foreach (var item in reader.Read())
                    {
                        if (aProgress != null && aProgress.IsCancel)
                        {
                            return;
                        }
                        // Collects the source plan IDs for the repeat-tag refresh on the source
                        // side.
                        skipLocks.Add(item.GetValue<long>(HuiChuan.KeywordList.PlanId));
                        // Rows tagged Add are removed from the source outright. All others are
                        // marked deleted and given a Delete tag, the same split RestoreKeyword
                        // makes.
                        if ((int)item[HuiChuan.KeywordEditor.EditorTag] == (int)EEditStatus.Add)
                        {
                            deleteIds.Add(item.GetValue<long>(HuiChuan.KeywordEditor.KeywordId));
                        }
                        else
                        {
                            updateIds.Add(item.GetValue<long>(HuiChuan.KeywordEditor.KeywordId));
                            deleteTag.Add(BKeywordEditor.GetTagParameter(item, ETagType.Delete));
                        }

                        // PasteKeywordRow appends to the shared cmds list and may execute and
                        // clear it itself once it grows past LargeTaskCount.
                        PasteKeywordRow(aTargetAcc, item, targetPlans, cmds, aProgress);
                    }

                    // Target inserts run before the source is altered, so if this call throws,
                    // this account's source rows are left unchanged.
                    if (cmds.Count > 0)
                    {
                        Operation.ExecuteNonQuery(targetIndex, cmds.ToArray());
                    }
                    if (updateIds.Count > 0)
                    {
                        // Marks edited keywords as deleted, then records a Delete tag for each of
                        // them.
                        BKeywordEditor.UpdateToDelete(sourceindex, updateIds);
                        BTag.InsertTag(sourceindex, deleteTag);
                    }
                    if (deleteIds.Count > 0)
                    {
                        // Removes the editor, tag and list rows of locally added keywords.
                        BKeywordEditor.Delete(sourceindex, deleteIds);
                        BTag.DeleteTag(sourceindex, deleteIds, ELocalMateriayType.Keyword, true);
                        BKeywordList.Delete(sourceindex, deleteIds);
                    }

                    BKeywordEditor.UpdateTagRepeat(sourceindex, skipLocks);

                }

                // Each list of target plan IDs is refreshed separately, once per key.
                foreach (var key in targetPlans.Keys)
                {
                    BKeywordEditor.UpdateTagRepeat(targetIndex, targetPlans[key]);
                }
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(Res.yyUwapKeyword_PasteCopyError, ex);
            }
        }

        /// <summary>
        /// 剪切粘贴
        /// </summary>
        /// <param name="aTargetAcc"></param>
        /// <param name="r"></param>
        /// <param name="targetPlans"></param>
        /// <param name="cmds"></param>
        /// <param name="aProgress"></param>
        private static void PasteKeywordRow(long aTargetAcc, DataReaderItem r, Dictionary<long, List<long>> targetPlans, List<Command> cmds, Progress aProgress)
        {
            // Builds the validation model once from the source row, so the same editor tag applies
            // to every copy made from this row.
            MKeyword m = new MKeyword();

            // The direct casts require the values to be a boxed string and a boxed double.
            var filename = (string)r[HuiChuan.KeywordEditor.Keyword];
            var visitURL = (string)r[HuiChuan.KeywordEditor.DestinationUrl];
            var price = (double)r[HuiChuan.KeywordEditor.Price];

            m.Keyword = filename;
            m.VisitUrl = visitURL;
            m.Price = price;
            var aEditorTag = ValidateKeywordJson(aTargetAcc, m);

            try
            {
                DBIndex targetIndex = DBKeyHelper.GetDBIndex(aTargetAcc);
                long vTargetPlanId;

                // Each key is passed as the group ID of the new list and tag rows, and its value
                // lists the plan IDs. One copy is made per key and plan pair, so a key with two
                // plan IDs adds six commands.
                foreach (long sourceId in targetPlans.Keys)
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    // A key with a null or empty plan list produces no copies.
                    if (targetPlans[sourceId] == null || targetPlans[sourceId].Count == 0)
                    {
                        continue;
                    }

                    var planIds = targetPlans[sourceId];

                    foreach (long planId in planIds)
                    {
                        if (aProgress != null && aProgress.IsCancel)
                        {
                            return;
                        }
                        vTargetPlanId = planId;
                        var vtagType = ETagType.Add;
                        var planType = ELocalMateriayType.Keyword;
                        // Each copy gets its own new ID in the target account.
                        var _NewAdId = AddMaterialID.GetAddID(aTargetAcc, ELocalMateriayType.Keyword);
                        var vCommand = BKeywordEditor.PasteCommand(r, _NewAdId, aEditorTag);

                        cmds.Add(vCommand);

                        cmds.Add(BKeywordList.InsertCommand(_NewAdId, sourceId, vTargetPlanId, (string)r[HuiChuan.KeywordList.Keyword]));

                        cmds.Add(BTag.InsertTagCommand(_NewAdId, vTargetPlanId, sourceId, vtagType, planType, aEditorTag, (string)r[HuiChuan.KeywordEditor.RepeatTag]));

                        if (aProgress != null)
                        {
                            lock (PauseStateText)
                            {
                                int progressValue = MyConvert.ToInt(aProgress.Value);
                                Interlocked.Increment(ref progressValue);
                                aProgress.SetValue(progressValue);
                            }
                        }

                        // Executes and clears cmds once it exceeds LargeTaskCount; smaller
                        // remainders stay in cmds for CutPlans to execute.
                        if (cmds.Count > AppConfig.LargeTaskCount)
                        {
                            Operation.ExecuteNonQuery(targetIndex, cmds.ToArray());
                            cmds.Clear();
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                // The exception is logged and not rethrown, so CutPlans goes on to the next row
                // and still applies the source-side changes for this one.
                AppLogger.Logger.Error(Res.zsQvapKeywordBLLCutAndPasteBid_Error, ex);
            }
        }

    }
}
