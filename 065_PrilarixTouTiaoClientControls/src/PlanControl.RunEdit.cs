/*
 * Builds and runs a bulk edit of the deep-conversion bid (DeepCpabid) for selected Toutiao plans.
 * azp splits the selected plan ids into batches no larger than the platform's edit limit. For each
 * batch it fetches the plans and computes a new DeepCpabid per plan from priceItem's type, Value
 * and MaxValue. Each batch keeps its edits and its rejected plans in a BatchScope, whose RunEdit
 * is attached to a Progress, so nothing is sent until that progress runs. RunEdit submits the
 * edits, then logs API failures and plans skipped because their deep bid type is not DeepBidMin.
 */
using System.Collections.Generic;
using Prilarix.Common;
using Prilarix.Common.Extensions;
using Prilarix.ExControl;
using QuaveNor;
using QuaveNor.Toutiao;
using QuaveNor.Ellanix.V4;
using PlanEdit = global::QuaveNor.Model.PlanTtEdit;
using PlanInfo = global::QuaveNor.Model.PlanTtInfo;
using PlanList = global::QuaveNor.Model.PlanTtList;
using EPlatform = QuaveNor.EPlatform;

namespace Prilarix.TouTiao.Client.Controls
{
    public partial class PlanControl
    {
        private sealed partial class kc
        {
            /// <summary>
            /// Returns one unstarted Progress per batch; priceItem must already hold the chosen
            /// price settings, because it is read here while the edits are built, not later when
            /// RunEdit runs.
            /// </summary>
            internal List<IProgress> azp(SelectedIndex<long> item)
            {
                // One scope is shared by every batch, so all batches read the same account id,
                // platform and full key list.
                SelectedItemScope scope = new SelectedItemScope();
                scope.item = item;
                int limit = OperManager.GetQuantityLimit((EPlatform)scope.item.plat, EMaterialType.Plan, EOperationType.Edit);
                // With a limit of 100 and 250 keys, this yields batches of 100, 100 and 50, each
                // becoming its own Progress.
                List<List<long>> batches = ListSplitHelper<long>.SplitByCount(scope.item.keys, limit);
                List<IProgress> progresses = new List<IProgress>();
                foreach (List<long> batch in batches)
                {
                    BatchScope batchScope = new BatchScope();
                    batchScope.scope = scope;
                    batchScope.sp = new Prilarix.Common.Progress();
                    batchScope.planEditor = new List<PlanEdit>();
                    batchScope.errPlanEditor = new List<PlanEdit>();
                    // Fetches the current plan data for just this batch's ids, so every edit
                    // starts from the plan's live values.
                    ReturnArray<PlanInfo> plans = QuaveNor.Toutiao.Plan.List(scope.item.accId, new PlanList()
                    {
                        Ids = batch.ToArray()
                    });
                    // Price types other than these four leave both lists empty, so the batch's
                    // RunEdit submits an empty array and logs nothing as skipped.
                    switch (priceItem.Type)
                    {
                        case EEditPriceType.Fixed:
                            foreach (PlanInfo info in plans.Datas)
                            {
                                // Only plans using DeepBidMin get a new deep bid; every other plan
                                // is queued in errPlanEditor to be logged as skipped.
                                if (info.DeepBidType == EDeepOpt.DeepBidMin)
                                {
                                    PlanEdit edit = info.ToEdit();
                                    edit.DeepCpabid = priceItem.Value;
                                    // Bid and CpaBid are copied back unchanged so the edit only
                                    // alters the deep bid.
                                    edit.Bid = info.Bid;
                                    edit.CpaBid = info.CpaBid;
                                    batchScope.planEditor.Add(edit);
                                }
                                else
                                {
                                    batchScope.errPlanEditor.Add(info.ToEdit());
                                }
                            }
                            break;
                        case EEditPriceType.Ratio:
                            foreach (PlanInfo info in plans.Datas)
                            {
                                if (info.DeepBidType == EDeepOpt.DeepBidMin)
                                {
                                    PlanEdit edit = info.ToEdit();
                                    double? newBid = info.DeepCpabid * priceItem.Value;
                                    // MaxValue acts as a ceiling when raising (Value >= 1) and a
                                    // floor when lowering: DeepCpabid 10, Value 1.2 and MaxValue
                                    // 11 give 12, which is capped to 11.
                                    bool beyondLimit = priceItem.Value >= 1d
                                        ? newBid > priceItem.MaxValue
                                        : newBid < priceItem.MaxValue;
                                    edit.DeepCpabid = beyondLimit ? priceItem.MaxValue : newBid;
                                    edit.Bid = info.Bid;
                                    edit.CpaBid = info.CpaBid;
                                    batchScope.planEditor.Add(edit);
                                }
                                else
                                {
                                    batchScope.errPlanEditor.Add(info.ToEdit());
                                }
                            }
                            break;
                        case EEditPriceType.Increment:
                            foreach (PlanInfo info in plans.Datas)
                            {
                                if (info.DeepBidType == EDeepOpt.DeepBidMin)
                                {
                                    PlanEdit edit = info.ToEdit();
                                    double? newBid = info.DeepCpabid + priceItem.Value;
                                    // Same bound logic as the ratio case, keyed on the sign of the
                                    // increment: DeepCpabid 5, Value -2 and MaxValue 4 give 3,
                                    // which is below the floor, so 4 is used.
                                    bool beyondLimit = priceItem.Value >= 0d
                                        ? newBid > priceItem.MaxValue
                                        : newBid < priceItem.MaxValue;
                                    edit.DeepCpabid = beyondLimit ? priceItem.MaxValue : newBid;
                                    edit.Bid = info.Bid;
                                    edit.CpaBid = info.CpaBid;
                                    batchScope.planEditor.Add(edit);
                                }
                                else
                                {
                                    batchScope.errPlanEditor.Add(info.ToEdit());
                                }
                            }
                            break;
                        case EEditPriceType.Gradient:
                            // The gradient spreads bids evenly from Value to MaxValue across the
                            // whole selection, not just this batch.
                            double range = priceItem.MaxValue - priceItem.Value;
                            double count = scope.item.keys.Count;
                            // step is the per-position increment in hundredths, truncated to a
                            // whole number: Value 1, MaxValue 2 and 5 keys give 1 / 4 * 100 = 25.
                            long step = (long)(range / (count - 1d) * 100d);
                            // index is the plan's position in the full selection; the inner loop
                            // only finds plans fetched in this batch, so other positions are
                            // passed over.
                            for (int index = 0; index < scope.item.keys.Count; index++)
                            {
                                foreach (PlanInfo info in plans.Datas)
                                {
                                    if (info.PlanId != scope.item.keys[index])
                                    {
                                        continue;
                                    }
                                    if (info.DeepBidType == EDeepOpt.DeepBidMin)
                                    {
                                        PlanEdit edit = info.ToEdit();
                                        edit.Bid = info.Bid;
                                        edit.CpaBid = info.CpaBid;
                                        // The first and last positions take Value and MaxValue
                                        // exactly; middle ones use step, so with the example above
                                        // index 2 gets 25 * 2 / 100 + 1 = 1.5.
                                        if (index == 0)
                                        {
                                            edit.DeepCpabid = priceItem.Value;
                                        }
                                        else if (index == scope.item.keys.Count - 1)
                                        {
                                            edit.DeepCpabid = priceItem.MaxValue;
                                        }
                                        else
                                        {
                                            edit.DeepCpabid = step * index / 100d + priceItem.Value;
                                        }
                                        batchScope.planEditor.Add(edit);
                                    }
                                    else
                                    {
                                        batchScope.errPlanEditor.Add(info.ToEdit());
                                    }
                                }
                            }
                            foreach (PlanEdit edit in batchScope.planEditor)
                            {
                                edit.DeepCpabid = edit.DeepCpabid * 100d / 100d;
                            }
                            break;
                    }

                    // Deferring the API call to StartRunFunction lets the caller decide when each
                    // batch is actually submitted.
                    batchScope.sp.StartRunFunction = new ProgressRunEventHandler(batchScope.RunEdit);
                    progresses.Add(batchScope.sp);
                }

                return progresses;
            }
        }

        private sealed class SelectedItemScope
        {
            public SelectedIndex<long> item;
        }

        private sealed class BatchScope
        {
            public List<PlanEdit> planEditor;
            public Prilarix.Common.Progress sp;
            public List<PlanEdit> errPlanEditor;
            /// <summary>
            /// Shared selection data, read by RunEdit for the account id.
            /// </summary>
            public SelectedItemScope scope;

            /// <summary>
            /// Always reports Complete, whether or not the edit call failed; failures only show up
            /// as log rows.
            /// </summary>
            internal ProgressState RunEdit(Prilarix.Common.Progress p, IProgress parent)
            {
                // All of this batch's edits go in one call, restricted to bid data.
                ReturnArray<PlanInfo> result = QuaveNor.Toutiao.Plan.Edit(scope.item.accId, planEditor.ToArray(), DataOperation.Bid);
                if (result.Status != EStatus.Success)
                {
                    foreach (Fail fail in result.Fails)
                    {
                        // Each log row is platform, account id, plan id, code and message; the
                        // plan id is null when the failure cannot be matched to an edit in
                        // planEditor.
                        sp.WriteLog(new string[]
                        {
                            EPlatform.Toutiao.ToDesc(),
                            scope.item.accId.ToString(),
                            fail.GetItem<PlanEdit>(planEditor)?.PlanId.ToString(),
                            fail.Code.ToString(),
                            fail.Message
                        });
                    }
                }

                // Plans skipped for their deep bid type are logged with code -18, even when the
                // edit call itself succeeded.
                foreach (PlanEdit edit in errPlanEditor)
                {
                    sp.WriteLog(new string[]
                    {
                        EPlatform.Toutiao.ToDesc(),
                        scope.item.accId.ToString(),
                        t6e5ywWKXeEM19hsxc.X5eoojyO50OBJMJRy4.dHAPkMCuhwp(22250) + edit.PlanId.ToString() + t6e5ywWKXeEM19hsxc.X5eoojyO50OBJMJRy4.dHAPkMCuhwp(22258),
                        (-18).ToString(),
                        t6e5ywWKXeEM19hsxc.X5eoojyO50OBJMJRy4.dHAPkMCuhwp(875860)
                    });
                }

                return ProgressState.Complete;
            }
        }

        private sealed partial class kf
        {
            /// <summary>
            /// The chosen price settings: Type picks the pricing case, Value is the fixed price,
            /// ratio, increment or gradient start, and MaxValue is the bound or gradient end.
            /// </summary>
            public MEditPriceItem priceItem;
        }
    }
}
