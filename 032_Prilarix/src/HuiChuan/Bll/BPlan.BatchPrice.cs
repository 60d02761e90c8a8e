/*
 * Applies one bid change to every plan in the database in parallel chunks of WorkerUpperLimit ids.
 * Each chunk reads the joined plan editor, bid type and plan list rows for its ids and turns each
 * plan that needs a change into three commands: an editor update, a bid type update and a tag
 * insert or update. Commands are run through BCommandHelper.ExCommand whenever 10000 have built
 * up, and once more at the end of the chunk. BatchEditPirce leaves the price decision to
 * TryApplyBidPrice. BatchEditBidAndTargetConversionTypePrice picks the bid fields from delivery
 * mode and optimization target, checks them with PlanValid.ValidBidColumn and merges the result
 * into the plan's local status JSON.
 */
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Huichuan;
using Prilarix.ExControl;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Valid;
using QuaveNor.Feed.Lanmenia.Model;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using HuichuanTable = Prilarix.Data.V3.HuiChuan;
using EOptTarget = QuaveNor.Feed.Lanmenia.EOptTarget;
using EDeliveryMode = QuaveNor.Feed.Lanmenia.EDeliveryMode;
using ELocalStatus = Prilarix.HuiChuan.ETagType;

namespace Prilarix.HuiChuan.Bll
{
    public partial class BPlan
    {
        /// <summary>
        /// The plan ids one batch-edit worker takes: the size of a single task (AppConfig.TaskCount).
        /// </summary>
        private static int WorkerUpperLimit => AppConfig.TaskCount;

        /// <summary>
        /// 批量出价
        /// </summary>
        /// <param name="_Index"></param>
        /// <param name="aProgress"></param>
        /// <param name="itemPrice"></param>
        public static void BatchEditPirce(
            DBIndex _Index,
            Progress aProgress,
            MEditPriceItem itemPrice)
        {
            // Duplicates are removed so that the same plan cannot land in two chunks and be
            // updated twice by concurrent workers.
            List<long> wPlanId = BCommandHelper.GetAllPlan(_Index);
            wPlanId = wPlanId.Distinct().ToList();
            // Ceiling division gives the chunk count: with 2500 ids and a limit of 1000, (2500 +
            // 999) / 1000 = 3 chunks, covering 0–999, 1000–1999 and 2000–2499. With no ids the
            // loop runs zero times. The iterations may run at once and only read the shared
            // wPlanId list.
            _ = Parallel.For(0, (wPlanId.Count + (WorkerUpperLimit - 1)) / WorkerUpperLimit, (i,_) =>
            {
                // Cancellation is checked before the query so that a cancelled run starts no new
                // database reads. The return only ends this iteration, and every other chunk
                // checks the flag on its own.
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                // This chunk's slice of ids. The last chunk may be shorter than WorkerUpperLimit.
                List<long> ids = wPlanId.Skip(i * WorkerUpperLimit).Take(WorkerUpperLimit).ToList();
                // These are the columns that TryApplyBidPrice and the tag commands below read.
                Command aCommand = HuichuanTable.PlanEditor
                .Select(
                     HuichuanTable.PlanEditor.PlanId,
                    HuichuanTable.PlanEditor.LocalStatus,
                    HuichuanTable.PlanList.GroupId,
                    HuichuanTable.PlanEditorBidType.BidStage,
                    HuichuanTable.PlanEditorBidType.SkipFirstStage,
                    HuichuanTable.PlanEditorBidType.Bid,
                    HuichuanTable.PlanEditorBidType.OptBid,
                    HuichuanTable.PlanEditorBidType.DeepBid,
                    HuichuanTable.PlanEditorBidType.BidStagePrice,
                    HuichuanTable.PlanEditor.EditorTag,
                    HuichuanTable.PlanEditor.OptTarget,
                     HuichuanTable.GroupEditor.DeliveryMode,
                    HuichuanTable.Account.Budget.As("AccountBudget"),
                    HuichuanTable.PlanEditor.Budget,
                    HuichuanTable.PlanEditor.EditorTag,
                    HuichuanTable.PlanEditor.LocalStatus,
                    HuichuanTable.PlanEditor.RepeatTag,
                    HuichuanTable.PlanEditor.PlanName,
                    HuichuanTable.PlanEditor.CpcBid);
                // Inner joins: a plan with no bid type row or no plan list row is not returned, so
                // it gets no edit.
                aCommand.InnerJoin(
                    HuichuanTable.PlanEditorBidType,
                    new ColumnPair(HuichuanTable.PlanEditor.PlanId, HuichuanTable.PlanEditorBidType.PlanId));
                aCommand.InnerJoin(
                    HuichuanTable.PlanList,
                    new ColumnPair(
                        HuichuanTable.PlanEditor.PlanId,
                        HuichuanTable.PlanList.PlanId));
                // Limits the query to the ids of this chunk.
                aCommand.WhereBuilder = HuichuanTable.PlanEditor.PlanId == ids.ToArray();
                DataReader aTable = aCommand.ExecuteDataReader(_Index);
                // The command list and counter are local to the lambda, so parallel chunks never
                // share them. wCount counts plans, not commands.
                List<Command> aCommands = new List<Command>();
                int wCount = 0;
                foreach (var item in aTable.Read())
                {
                    // If cancelled part-way through, the commands already gathered for this chunk
                    // are returned without being executed.
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }

                    // Fresh parameter sets for each row. TryApplyBidPrice fills them through ref.
                    ParameterArray aEditorParameter = new ParameterArray();
                    ParameterArray aBidTypeParameter = new ParameterArray();
                    string wLocalStatus = (string)item[HuichuanTable.PlanEditor.LocalStatus];
                    // Commands are queued only when TryApplyBidPrice reports a change. Any other
                    // row is passed over without commands and without adding to wCount.
                    if (TryApplyBidPrice(item, itemPrice, wLocalStatus, ref aEditorParameter, ref aBidTypeParameter))
                    {
                        // When EditorTag is 0 it is set to 2 in the same editor update.
                        if ((int)item[HuichuanTable.PlanEditor.EditorTag] == 0)
                        {
                            aEditorParameter.Add(HuichuanTable.PlanEditor.EditorTag, 2, false);
                        }

                        // Both updates are keyed on the plan id: one writes the editor parameters,
                        // the other the bid type parameters.
                        aCommands.Add(BCommandHelper.GetUpdataCommand(HuichuanTable.PlanEditor, aEditorParameter, HuichuanTable.PlanEditor.PlanId == (string)item[HuichuanTable.PlanEditor.PlanId]));
                        aCommands.Add(BCommandHelper.GetUpdataCommand(HuichuanTable.PlanEditorBidType, aBidTypeParameter, HuichuanTable.PlanEditorBidType.PlanId == (string)item[HuichuanTable.PlanEditor.PlanId]));

                        // This repeats the EditorTag test from before the update. A row at 0 gets
                        // a new tag record of type Update. Any other row has its existing tag
                        // updated, keeping its current EditorTag value cast to ETagType.
                        if ((int)item[HuichuanTable.PlanEditor.EditorTag] == 0)
                        {
                            aCommands.Add(BPlanEditor.InsertTagCommand((long)item[HuichuanTable.PlanList.PlanId], (long)item[HuichuanTable.PlanList.GroupId], ETagType.Update, wLocalStatus, (string)item[HuichuanTable.PlanEditor.RepeatTag]));
                        }
                        else
                        {
                            aCommands.Add(BPlanEditor.UpdateTagCommand((long)item[HuichuanTable.PlanList.PlanId], (ETagType)MyConvert.ToInt((string)item[HuichuanTable.PlanEditor.EditorTag]), wLocalStatus, (string)item[HuichuanTable.PlanEditor.RepeatTag]));
                        }
                        // Each plan adds three commands, so 3n ≥ 10000 first holds at n = 3334
                        // plans, where the batch reaches 10002 commands.
                        wCount++;
                        if (aCommands.Count >= 10000)
                        {
                            // After the flush, the list is cleared and the count reset so that the
                            // next ExCommand call reports only its own plans.
                            BCommandHelper.ExCommand(_Index, aCommands, aProgress, CommandTagPrimary, wCount);
                            aCommands.Clear();
                            wCount = 0;
                        }
                    }
                }

                // Runs what is left, which may be an empty list if the chunk had no changed rows
                // or was just flushed.
                BCommandHelper.ExCommand(_Index, aCommands, aProgress, CommandTagPrimary, wCount);
            });
            // Parallel.For blocks until every chunk has finished, so the method returns only after
            // all batches have run.
            return;
        }
        /// <summary>
        /// 批量修改投放方向出价
        /// </summary>
        /// <param name="_Index"></param>
        /// <param name="aProgress"></param>
        /// <param name="_newBid"></param>
        public static void BatchEditBidAndTargetConversionTypePrice(
            DBIndex _Index,
            Progress aProgress,
            BidType _newBid)
        {
            // Same de-duplication and chunking as BatchEditPirce. Here cancellation is checked
            // only once per row, not before each chunk's query.
            List<long> wPlanId = BCommandHelper.GetAllPlan(_Index);
            wPlanId = wPlanId.Distinct().ToList();
            _ = Parallel.For(0, (wPlanId.Count + (WorkerUpperLimit - 1)) / WorkerUpperLimit, (i,_) =>
            {
                List<long> ids = wPlanId.Skip(i * WorkerUpperLimit).Take(WorkerUpperLimit).ToList();
                // Adds DeepConvertType and DeepConvertStrategy for the branch tests below.
                Command aCommand = HuichuanTable.PlanEditor
                .Select(
                     HuichuanTable.PlanEditor.PlanId,
                    HuichuanTable.PlanEditor.LocalStatus,
                    HuichuanTable.PlanList.GroupId,
                    HuichuanTable.PlanEditorBidType.BidStage,
                    HuichuanTable.PlanEditorBidType.SkipFirstStage,
                    HuichuanTable.PlanEditorBidType.Bid,
                    HuichuanTable.PlanEditorBidType.OptBid,
                    HuichuanTable.PlanEditorBidType.DeepBid,
                    HuichuanTable.PlanEditorBidType.BidStagePrice,
                    HuichuanTable.PlanEditor.EditorTag,
                    HuichuanTable.PlanEditor.OptTarget,
                    HuichuanTable.GroupEditor.DeliveryMode,
                    HuichuanTable.Account.Budget.As("AccountBudget"),
                    HuichuanTable.PlanEditor.Budget,
                    HuichuanTable.PlanEditorObjective.DeepConvertType,
                    HuichuanTable.PlanEditor.OptTarget,
                    HuichuanTable.PlanEditorBidType.DeepConvertStrategy,
                    HuichuanTable.PlanEditor.RepeatTag);
                aCommand.InnerJoin(
                        HuichuanTable.PlanEditorBidType,
                        new ColumnPair(HuichuanTable.PlanEditor.PlanId, HuichuanTable.PlanEditorBidType.PlanId));
                aCommand.InnerJoin(
                    HuichuanTable.PlanList,
                    new ColumnPair(
                        HuichuanTable.PlanEditor.PlanId,
                        HuichuanTable.PlanList.PlanId));
                // A third inner join: a plan with no objective row is also left out.
                aCommand.InnerJoin(
                    HuichuanTable.PlanEditorObjective,
                    new ColumnPair(
                        HuichuanTable.PlanEditor.PlanId,
                        HuichuanTable.PlanEditorObjective.PlanId));
                aCommand.WhereBuilder = HuichuanTable.PlanEditor.PlanId == ids.ToArray();

                DataReader aTable = aCommand.ExecuteDataReader(_Index);
                List<Command> aCommands = new List<Command>();
                int wCount = 0;
                foreach (var item in aTable.Read())
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    // Per-row state: the bid type parameters to write, and wValidBidColumn, the
                    // column values handed to PlanValid.ValidBidColumn.
                    List<string> wFilterColumn = new List<string>();
                    List<Parameter> aBidTypeParameter = new List<Parameter>();
                    Dictionary<Column, object> wValidBidColumn = new Dictionary<Column, object>();
                    // Access and Other targets edit the plain bid. The conversion branches below
                    // need the Conversion target, so they never match the same row. The three
                    // conversion branches differ in delivery mode or DeepConvertType range, so a
                    // row enters at most one branch.
                    if ((int)item[HuichuanTable.PlanEditor.OptTarget] == (int)EOptTarget.Access || (int)item[HuichuanTable.PlanEditor.OptTarget] == (int)EOptTarget.Other)
                    {
                        // A plan is skipped when no new bid is given or its stage price already
                        // equals the new bid. The skip is still reported as one unit of progress,
                        // so the progress total keeps matching the plan count.
                        if (_newBid.Bid == null || (double?)item[HuichuanTable.PlanEditorBidType.BidStagePrice] == _newBid.Bid)
                        {
                            BCommandHelper.ReportProgress(aProgress, 1, CommandTagPrimary);
                            continue;
                        }

                        wFilterColumn.Add(HuichuanTable.PlanEditorBidType.Bid.Name);
                        // The new bid goes into both BidStagePrice and Bid.
                        aBidTypeParameter.Add(HuichuanTable.PlanEditorBidType.BidStagePrice == _newBid.Bid);
                        aBidTypeParameter.Add(HuichuanTable.PlanEditorBidType.Bid == _newBid.Bid);
                        wValidBidColumn[HuichuanTable.PlanEditorBidType.Bid] = _newBid.Bid;
                    }

                    // A2OTransformOTO conversion plans with DeepConvertType below 1000 keep their
                    // stored Bid and take the new OptBid in both OptBid and BidStagePrice.
                    if ((int)item[HuichuanTable.GroupEditor.DeliveryMode] == (int)EDeliveryMode.A2OTransformOTO && (int)item[HuichuanTable.PlanEditor.OptTarget] == (int)EOptTarget.Conversion && (int)item[HuichuanTable.PlanEditorObjective.DeepConvertType] < 1000)
                    {
                        if (_newBid.OptBid == null || (double?)item[HuichuanTable.PlanEditorBidType.BidStagePrice] == _newBid.OptBid)
                        {
                            BCommandHelper.ReportProgress(aProgress, 1, tableSuffix);
                            continue;
                        }

                        aBidTypeParameter.Add(HuichuanTable.PlanEditorBidType.Bid == (string)item[HuichuanTable.PlanEditorBidType.Bid]);
                        aBidTypeParameter.Add(HuichuanTable.PlanEditorBidType.BidStagePrice == _newBid.OptBid);
                        aBidTypeParameter.Add(HuichuanTable.PlanEditorBidType.OptBid == _newBid.OptBid);
                        wFilterColumn.Add(HuichuanTable.PlanEditorBidType.Bid.Name);
                        wValidBidColumn[HuichuanTable.PlanEditorBidType.Bid] = item[HuichuanTable.PlanEditorBidType.Bid];
                        wValidBidColumn[HuichuanTable.PlanEditorBidType.OptBid] = _newBid.OptBid;
                    }

                    // OCPC conversion plans get the same treatment as the branch above.
                    if ((int)item[HuichuanTable.GroupEditor.DeliveryMode] == (int)EDeliveryMode.OCPC && (int)item[HuichuanTable.PlanEditor.OptTarget] == (int)EOptTarget.Conversion)
                    {
                        if (_newBid.OptBid == null || (double?)item[HuichuanTable.PlanEditorBidType.BidStagePrice] == _newBid.OptBid)
                        {
                            BCommandHelper.ReportProgress(aProgress, 1, tableSuffix);
                            continue;
                        }

                        aBidTypeParameter.Add(HuichuanTable.PlanEditorBidType.Bid == (string)item[HuichuanTable.PlanEditorBidType.Bid]);
                        aBidTypeParameter.Add(HuichuanTable.PlanEditorBidType.BidStagePrice == _newBid.OptBid);
                        aBidTypeParameter.Add(HuichuanTable.PlanEditorBidType.OptBid == _newBid.OptBid);
                        wFilterColumn.Add(HuichuanTable.PlanEditorBidType.Bid.Name);
                        wValidBidColumn[HuichuanTable.PlanEditorBidType.Bid] = item[HuichuanTable.PlanEditorBidType.Bid];
                        wValidBidColumn[HuichuanTable.PlanEditorBidType.OptBid] = _newBid.OptBid;
                    }

                    // Deep-conversion plans are those with DeepConvertType of 1000 or more.
                    if ((int)item[HuichuanTable.GroupEditor.DeliveryMode] == (int)EDeliveryMode.A2OTransformOTO && (int)item[HuichuanTable.PlanEditor.OptTarget] == (int)EOptTarget.Conversion && (int)item[HuichuanTable.PlanEditorObjective.DeepConvertType] >= 1000)
                    {
                        // The stored strategy is converted once here so that the transition rules
                        // below can compare it.
                        int wOldDeepConvertStrategy = MyConvert.ToInt((string)item[HuichuanTable.PlanEditorBidType.DeepConvertStrategy]);
                        // A plan is skipped when no deep bid is given, or when both the stage
                        // price and the strategy already match the new values.
                        if (_newBid.DeepBid == null || ((double?)item[HuichuanTable.PlanEditorBidType.BidStagePrice] == _newBid.DeepBid && (int?)item[HuichuanTable.PlanEditorBidType.DeepConvertStrategy] == _newBid.DeepConvertStrategy))
                        {
                            BCommandHelper.ReportProgress(aProgress, 1, tableSuffix);
                            continue;
                        }
                        // The three transition rules apply only when EditorTag is not
                        // ELocalStatus.New. This first one blocks a switch to BuyCost from any
                        // other strategy.
                        if ((int)item[HuichuanTable.PlanEditor.EditorTag] != (int)ELocalStatus.New && wOldDeepConvertStrategy != (int)EDeepConvertStrategy.BuyCost && _newBid.DeepConvertStrategy == (int)EDeepConvertStrategy.BuyCost)
                        {
                            BCommandHelper.ReportProgress(aProgress, 1, tableSuffix);
                            continue;
                        }
                        // An AccelerateOrder plan is edited only when the new strategy is Roi.
                        // Keeping AccelerateOrder with a new deep bid is therefore skipped too.
                        if ((int)item[HuichuanTable.PlanEditor.EditorTag] != (int)ELocalStatus.New && wOldDeepConvertStrategy == (int)EDeepConvertStrategy.AccelerateOrder && _newBid.DeepConvertStrategy != (int)EDeepConvertStrategy.Roi)
                        {
                            BCommandHelper.ReportProgress(aProgress, 1, tableSuffix);
                            continue;
                        }
                        // A Roi plan is edited only when the new strategy is AccelerateOrder.
                        if ((int)item[HuichuanTable.PlanEditor.EditorTag] != (int)ELocalStatus.New && wOldDeepConvertStrategy == (int)EDeepConvertStrategy.Roi && _newBid.DeepConvertStrategy != (int)EDeepConvertStrategy.AccelerateOrder)
                        {
                            BCommandHelper.ReportProgress(aProgress, 1, tableSuffix);
                            continue;
                        }
                        aBidTypeParameter.Add(HuichuanTable.PlanEditorBidType.Bid == (string)item[HuichuanTable.PlanEditorBidType.Bid]);
                        aBidTypeParameter.Add(HuichuanTable.PlanEditorBidType.OptBid == _newBid.OptBid);
                        // BidStagePrice takes the deep bid here, matching the skip test above,
                        // which compares it with the deep bid.
                        aBidTypeParameter.Add(HuichuanTable.PlanEditorBidType.BidStagePrice == _newBid.DeepBid);
                        aBidTypeParameter.Add(HuichuanTable.PlanEditorBidType.DeepBid == _newBid.DeepBid);
                        aBidTypeParameter.Add(HuichuanTable.PlanEditorBidType.DeepConvertStrategy == _newBid.DeepConvertStrategy);
                        // RoiTarget is always written, but it goes into validation only when the
                        // new strategy is Roi.
                        aBidTypeParameter.Add(HuichuanTable.PlanEditorBidType.RoiTarget == _newBid.RoiTarget);
                        wFilterColumn.Add(HuichuanTable.PlanEditorBidType.Bid.Name);
                        // Validation sees the stored Bid and OptBid together with the new DeepBid
                        // and strategy.
                        wValidBidColumn[HuichuanTable.PlanEditorBidType.Bid] = item[HuichuanTable.PlanEditorBidType.Bid];
                        wValidBidColumn[HuichuanTable.PlanEditorBidType.OptBid] = item[HuichuanTable.PlanEditorBidType.OptBid];
                        wValidBidColumn[HuichuanTable.PlanEditorBidType.DeepBid] = _newBid.DeepBid;
                        wValidBidColumn[HuichuanTable.PlanEditorBidType.DeepConvertStrategy] = _newBid.DeepConvertStrategy;
                        if (_newBid.DeepConvertStrategy == (int)EDeepConvertStrategy.Roi)
                        {
                            wValidBidColumn[HuichuanTable.PlanEditorBidType.RoiTarget] = _newBid.RoiTarget;
                        }
                    }
                    // These context columns are added for every row, including a row that matched
                    // no branch and so has an empty bid parameter list.
                    wValidBidColumn[HuichuanTable.PlanEditor.OptTarget] = item[HuichuanTable.PlanEditor.OptTarget];
                    wValidBidColumn[HuichuanTable.GroupEditor.DeliveryMode] = item[HuichuanTable.GroupEditor.DeliveryMode];
                    wValidBidColumn[HuichuanTable.PlanEditor.Budget] = item[HuichuanTable.PlanEditor.Budget];
                    wValidBidColumn[HuichuanTable.Account.Budget] = item["AccountBudget"];
                    // The stored local status JSON is read into a list. MergeLocalStatus combines
                    // it with the validation result, using targetNames. The merged JSON is saved
                    // on the editor row and passed to the tag command.
                    List<LocalStatusModel> wLocalStatus = MyJson.Deserialize<List<LocalStatusModel>>((string)item[HuichuanTable.PlanEditor.LocalStatus]);
                    string wJson = MergeLocalStatus(PlanValid.ValidBidColumn(wValidBidColumn), wLocalStatus, targetNames);
                    // The bid type update is keyed on the plan id.
                    aCommands.Add(BCommandHelper.GetUpdataCommand(HuichuanTable.PlanEditorBidType, aBidTypeParameter.ToArray(), HuichuanTable.PlanEditorBidType.PlanId == (string)item[HuichuanTable.PlanEditor.PlanId]));
                    // A plan with no editor tag (as HasEditorTag reports) is marked
                    // ELocalStatus.Update and gets a new tag record. Any other plan keeps its
                    // current EditorTag and has its tag updated. In both cases the merged local
                    // status is written.
                    if (!HasEditorTag(_Index, item))
                    {
                        aCommands.Add(BCommandHelper.GetUpdataCommand(HuichuanTable.PlanEditor, new Parameter[]
                        {
                                    HuichuanTable.PlanEditor.EditorTag == (int)ELocalStatus.Update,
                                    HuichuanTable.PlanEditor.LocalStatus == wJson,
                        }, HuichuanTable.PlanEditor.PlanId == (string)item[HuichuanTable.PlanEditor.PlanId]));
                        aCommands.Add(BPlanEditor.InsertTagCommand((long)item[HuichuanTable.PlanEditor.PlanId], (long)item[HuichuanTable.PlanList.GroupId], ETagType.Update, wJson, (string)item[HuichuanTable.PlanEditor.RepeatTag]));
                    }
                    else
                    {
                        aCommands.Add(BCommandHelper.GetUpdataCommand(HuichuanTable.PlanEditor, new Parameter[]
                        {
                                    HuichuanTable.PlanEditor.EditorTag == (string)item[HuichuanTable.PlanEditor.EditorTag],
                                    HuichuanTable.PlanEditor.LocalStatus == wJson,
                        }, HuichuanTable.PlanEditor.PlanId == (string)item[HuichuanTable.PlanEditor.PlanId]));
                        aCommands.Add(BPlanEditor.UpdateTagCommand((long)item[HuichuanTable.PlanEditor.PlanId], (ETagType)MyConvert.ToInt((string)item[HuichuanTable.PlanEditor.EditorTag]), wJson, (string)item[HuichuanTable.PlanEditor.RepeatTag]));
                    }
                    // Same flush rule as BatchEditPirce: three commands per plan, so a flush comes
                    // after 3334 plans.
                    wCount++;
                    if (aCommands.Count >= 10000)
                    {
                        BCommandHelper.ExCommand(_Index, aCommands, aProgress, CommandTagPrimary, wCount);
                        aCommands.Clear();
                        wCount = 0;
                    }
                }
                // Runs whatever remains for this chunk.
                BCommandHelper.ExCommand(_Index, aCommands, aProgress, CommandTagPrimary, wCount);
            });
            return;
        }
    }
}
