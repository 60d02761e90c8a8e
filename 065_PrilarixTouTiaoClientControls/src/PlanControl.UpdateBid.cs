/*
 * Recalculates and pushes new bids for a batch of Toutiao plans according to a price-edit request,
 * one progress task per chunk of plan ids. For each account item passed in by MEditPrice, the plan
 * ids are split into chunks no larger than the platform's update limit. Each chunk's current plans
 * are fetched when the task is built. The new bid is worked out from the request type, the current
 * bid and the request's Value and MaxValue. Edits are grouped by bid kind, and the grouped edits
 * are sent only when the returned Progress runs, with rejected plans written to its log.
 */
using Prilarix.Common;
using Prilarix.Common.Extensions;
using Prilarix.Control;
using Prilarix.Data.V3.Toutiao;
using Prilarix.ExControl;
using QuaveNor;
using static QuaveNor.Extensions;
using QuaveNor.Toutiao;
using QuaveNor.Ellanix.V4;
using Prilarix.TouTiao.Client.Controls.Target.Models.Data;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using PlanEdit = global::QuaveNor.Model.PlanTtEdit;
using PlanInfo = global::QuaveNor.Model.PlanTtInfo;
using PlanList = global::QuaveNor.Model.PlanTtList;
using PlanBidEdit = global::QuaveNor.Model.PlanTtBidEdit;
using PlanBudgetEdit = global::QuaveNor.Model.PlanTtBudgetEdit;
using EPlatform = QuaveNor.EPlatform;

namespace Prilarix.TouTiao.Client.Controls
{
    using QuaveNor.Toutiao;
    public partial class PlanControl : MainControlContent
    {
        #region private

        /// <summary>
        /// Builds the deferred update tasks for a bid edit; priceItem.Type chooses the formula,
        /// Value is the amount, factor or starting bid, and MaxValue is a cap or floor depending on
        /// the case. Nothing is sent to the platform until each returned Progress runs its
        /// StartRunFunction.
        /// </summary>
        private List<IProgress> Update_Plan_Bid(MEditPriceItem priceItem)
        {
            // The lambda is called by MEditPrice with an item carrying the platform, the account
            // id and the selected plan ids; what MEditPrice returns is the result of this method.
            return MEditPrice((item) =>
            {
                // The chunk size is the platform's limit for updating this material type in one
                // operation, so every later UpdateBid call stays within that limit.
                int count = OperManager.GetQuantityLimit((EPlatform)item.plat, EMaterialType.Group, EOperationType.Update);
                // Each sublist becomes its own progress task with its own fetch and update calls.
                List<List<long>> list = ListSplitHelper<long>.SplitByCount(item.keys, count);

                List<IProgress> progressList = new List<IProgress>();
                foreach (List<long> its in list)
                {
                    // One Progress per chunk; its work is supplied through StartRunFunction below
                    // and captures this iteration's two edit lists.
                    Prilarix.Common.Progress sp = new Prilarix.Common.Progress();
                    // Edits for plans whose kind is Standard, Self or Promotion; EquallyStep puts
                    // every edit here whatever its kind.
                    List<PlanBidEdit> bidEditorC = new List<PlanBidEdit>();
                    // Edits for plans whose kind is Cpa or ActiveRule, sent in a second UpdateBid
                    // call.
                    List<PlanBidEdit> bidEditorOC = new List<PlanBidEdit>();
                    // The current plan data, including Bid, CpaBid and Pricing, is fetched now,
                    // while the tasks are being built, so the relative formulas use values as they
                    // stand at this point rather than when the task runs.
                    ReturnArray<PlanInfo> datas = QuaveNor.Toutiao.Plan.List(item.accId, new PlanList
                    {
                        Ids = its.ToArray()
                    });

                    // These two are only assigned and read in the EquallyStep case.
                    double keyCount;
                    long pricingChange;

                    // Plans whose kind matches neither group get no edit in the first three cases.
                    switch (priceItem.Type)
                    {
                        // Every qualifying plan gets exactly Value as its new bid, keeping its
                        // current pricing kind.
                        case EEditPriceType.SingleChange:
                            {
                                for (int i = 0; i < datas.Datas.Length; i++)
                                {
                                    PlanBidEdit bidEditor = new PlanBidEdit();
                                    bidEditor.AccountId = item.accId;
                                    bidEditor.PlanId = datas.Datas[i].PlanId;
                                    // For the first group the relative cases below read the plan's
                                    // Bid.
                                    if (BidKind(datas.Datas[i].Pricing) == EPlanBidType.Standard || BidKind(datas.Datas[i].Pricing) == EPlanBidType.Self || BidKind(datas.Datas[i].Pricing) == EPlanBidType.Promotion)
                                    {
                                        bidEditor.Bid = priceItem.Value;
                                        bidEditor.Pricing = (EPlanBidType)BidKind(datas.Datas[i].Pricing);
                                        bidEditorC.Add(bidEditor);
                                    }
                                    // For the second group the relative cases read CpaBid, but the
                                    // result still goes into the edit's Bid field.
                                    if (BidKind(datas.Datas[i].Pricing) == EPlanBidType.Cpa || BidKind(datas.Datas[i].Pricing) == EPlanBidType.ActiveRule)
                                    {
                                        bidEditor.Bid = priceItem.Value;
                                        bidEditor.Pricing = (EPlanBidType)BidKind(datas.Datas[i].Pricing);
                                        bidEditorOC.Add(bidEditor);
                                    }
                                }
                            }
                            break;
                        // Value is a multiplier here, so 1.2 raises a bid by 20% and 0.8 lowers it
                        // by 20%.
                        case EEditPriceType.PercentageChange:
                            {
                                for (int i = 0; i < datas.Datas.Length; i++)
                                {
                                    PlanBidEdit bidEditor = new PlanBidEdit();
                                    bidEditor.AccountId = item.accId;
                                    bidEditor.PlanId = datas.Datas[i].PlanId;
                                    if (BidKind(datas.Datas[i].Pricing) == EPlanBidType.Standard || BidKind(datas.Datas[i].Pricing) == EPlanBidType.Self || BidKind(datas.Datas[i].Pricing) == EPlanBidType.Promotion)
                                    {
                                        // With a factor above 1, MaxValue is a ceiling: Value 1.2,
                                        // Bid 10 and MaxValue 11 give 12, which exceeds 11, so the
                                        // bid becomes 11.
                                        if (priceItem.Value > 1)
                                        {
                                            if ((priceItem.Value * datas.Datas[i].Bid) > priceItem.MaxValue)
                                            {
                                                bidEditor.Bid = priceItem.MaxValue;
                                            }
                                            else
                                            {
                                                bidEditor.Bid = priceItem.Value * datas.Datas[i].Bid;
                                            }
                                        }
                                        else if (priceItem.Value == 1)
                                        {
                                            // A factor of exactly 1 leaves the bid unchanged.
                                            bidEditor.Bid = priceItem.Value * datas.Datas[i].Bid;
                                        }
                                        else
                                        {
                                            // With a factor below 1, MaxValue acts as a floor:
                                            // Value 0.8 and Bid 10 give 8, which stays 8 when
                                            // MaxValue is 7 but becomes 9 when MaxValue is 9.
                                            if ((priceItem.Value * datas.Datas[i].Bid) >= priceItem.MaxValue)
                                            {
                                                bidEditor.Bid = priceItem.Value * datas.Datas[i].Bid;
                                            }
                                            else
                                            {
                                                bidEditor.Bid = priceItem.MaxValue;
                                            }
                                        }
                                        bidEditor.Pricing = (EPlanBidType)BidKind(datas.Datas[i].Pricing);
                                        bidEditorC.Add(bidEditor);
                                    }
                                    else if (BidKind(datas.Datas[i].Pricing) == EPlanBidType.Cpa || BidKind(datas.Datas[i].Pricing) == EPlanBidType.ActiveRule)
                                    {
                                        // Same ceiling and floor rules as above, applied to
                                        // CpaBid; a factor of exactly 1 is already handled by this
                                        // first branch, where 1 × CpaBid is kept unless it exceeds
                                        // MaxValue.
                                        if (priceItem.Value >= 1)
                                        {
                                            if ((priceItem.Value * datas.Datas[i].CpaBid) > priceItem.MaxValue)
                                            {
                                                bidEditor.Bid = priceItem.MaxValue;
                                            }
                                            else
                                            {
                                                bidEditor.Bid = priceItem.Value * datas.Datas[i].CpaBid;
                                            }
                                        }
                                        else if (priceItem.Value == 1)
                                        {
                                            bidEditor.Bid = priceItem.Value * datas.Datas[i].CpaBid;
                                        }
                                        else
                                        {
                                            // Factor below 1: the reduced CpaBid is kept only if
                                            // it is at least MaxValue, otherwise it is lifted to
                                            // MaxValue.
                                            if ((priceItem.Value * datas.Datas[i].CpaBid) >= priceItem.MaxValue)
                                            {
                                                bidEditor.Bid = priceItem.Value * datas.Datas[i].CpaBid;
                                            }
                                            else
                                            {
                                                bidEditor.Bid = priceItem.MaxValue;
                                            }
                                        }

                                        bidEditor.Pricing = (EPlanBidType)BidKind(datas.Datas[i].Pricing);
                                        bidEditorOC.Add(bidEditor);
                                    }
                                }
                            }
                            break;
                        // Value is added to the current bid, positive to raise and negative to
                        // lower, and MaxValue bounds the result.
                        case EEditPriceType.StepSharing:
                            {
                                for (int i = 0; i < datas.Datas.Length; i++)
                                {
                                    PlanBidEdit bidEditor = new PlanBidEdit();
                                    bidEditor.AccountId = item.accId;
                                    bidEditor.PlanId = datas.Datas[i].PlanId;
                                    if (BidKind(datas.Datas[i].Pricing) == EPlanBidType.Standard || BidKind(datas.Datas[i].Pricing) == EPlanBidType.Self || BidKind(datas.Datas[i].Pricing) == EPlanBidType.Promotion)
                                    {
                                        // On a raise, MaxValue caps both the starting bid and the
                                        // sum: Value 2, Bid 5 and MaxValue 6 give 7, which is
                                        // capped to 6.
                                        if (priceItem.Value > 0)
                                        {
                                            // A bid already above the cap is pulled down to
                                            // MaxValue even though Value is positive.
                                            if ((datas.Datas[i].Bid > priceItem.MaxValue))
                                            {
                                                bidEditor.Bid = priceItem.MaxValue;
                                            }
                                            else
                                            {
                                                if ((datas.Datas[i].Bid + priceItem.Value) > priceItem.MaxValue)
                                                {
                                                    bidEditor.Bid = priceItem.MaxValue;
                                                }
                                                else
                                                {
                                                    bidEditor.Bid = datas.Datas[i].Bid + priceItem.Value;
                                                }
                                            }
                                        }
                                        else if (priceItem.Value == 0)
                                        {

                                            // A step of zero only lifts bids below MaxValue up to
                                            // it; Bid 3 with MaxValue 4 becomes 4, and Bid 5 stays
                                            // 5.
                                            if ((datas.Datas[i].Bid < priceItem.MaxValue))
                                            {
                                                bidEditor.Bid = priceItem.MaxValue;
                                            }
                                            else
                                            {
                                                bidEditor.Bid = datas.Datas[i].Bid;
                                            }
                                        }
                                        else
                                        {
                                            // On a decrease, MaxValue is a floor: Value −2, Bid 5
                                            // and MaxValue 4 give 3, which is raised to 4; a bid
                                            // already under the floor is lifted to it.
                                            if ((datas.Datas[i].Bid < priceItem.MaxValue))
                                            {
                                                bidEditor.Bid = priceItem.MaxValue;
                                            }
                                            else
                                            {
                                                // Only results that stay at or above MaxValue keep
                                                // the subtracted amount.
                                                if ((datas.Datas[i].Bid + priceItem.Value) < priceItem.MaxValue)
                                                {
                                                    bidEditor.Bid = priceItem.MaxValue;
                                                }
                                                else
                                                {
                                                    bidEditor.Bid = datas.Datas[i].Bid + priceItem.Value;
                                                }
                                            }
                                        }
                                        bidEditor.Pricing = (EPlanBidType)BidKind(datas.Datas[i].Pricing);
                                        bidEditorC.Add(bidEditor);
                                    }
                                    else if (BidKind(datas.Datas[i].Pricing) == EPlanBidType.Cpa || BidKind(datas.Datas[i].Pricing) == EPlanBidType.ActiveRule)
                                    {
                                        // The same three step rules as for the first group, using
                                        // CpaBid as the current bid.
                                        if (priceItem.Value > 0)
                                        {
                                            if ((datas.Datas[i].CpaBid > priceItem.MaxValue))
                                            {
                                                bidEditor.Bid = priceItem.MaxValue;
                                            }
                                            else
                                            {
                                                if ((datas.Datas[i].CpaBid + priceItem.Value) > priceItem.MaxValue)
                                                {
                                                    bidEditor.Bid = priceItem.MaxValue;
                                                }
                                                else
                                                {
                                                    bidEditor.Bid = datas.Datas[i].CpaBid + priceItem.Value;
                                                }
                                            }
                                        }
                                        else if (priceItem.Value == 0)
                                        {

                                            // A zero step raises a CpaBid below MaxValue to
                                            // MaxValue and otherwise keeps it.
                                            if ((datas.Datas[i].CpaBid < priceItem.MaxValue))
                                            {
                                                bidEditor.Bid = priceItem.MaxValue;
                                            }
                                            else
                                            {
                                                bidEditor.Bid = datas.Datas[i].CpaBid;
                                            }
                                        }
                                        else
                                        {
                                            // A negative step never takes CpaBid below MaxValue.
                                            if ((datas.Datas[i].CpaBid < priceItem.MaxValue))
                                            {
                                                bidEditor.Bid = priceItem.MaxValue;
                                            }
                                            else
                                            {
                                                if ((datas.Datas[i].CpaBid + priceItem.Value) < priceItem.MaxValue)
                                                {
                                                    bidEditor.Bid = priceItem.MaxValue;
                                                }
                                                else
                                                {
                                                    bidEditor.Bid = datas.Datas[i].CpaBid + priceItem.Value;
                                                }
                                            }
                                        }
                                        bidEditor.Pricing = (EPlanBidType)BidKind(datas.Datas[i].Pricing);
                                        bidEditorOC.Add(bidEditor);
                                    }
                                }
                            }
                            break;
                        // Spreads bids evenly across the selected plans in key order, from Value
                        // for the first key to MaxValue for the last.
                        case EEditPriceType.EquallyStep:
                            {
                                // Worked example: Value 1 and MaxValue 3 over 5 keys give prices
                                // 2, so the step per position is 2 / 4 = 0.5.
                                var prices = priceItem.MaxValue - priceItem.Value;

                                keyCount = item.keys.Count;
                                // The step is stored in hundredths and truncated by the long cast:
                                // 0.5 becomes 50, while 1 / 3 becomes 33, so middle bids can fall
                                // slightly short of an exact even spread.
                                pricingChange = (long)(prices / (keyCount - 1) * 100);

                                // Positions are counted over all keys of the item, not just this
                                // chunk, so the spread stays continuous across chunks.
                                for (int i = 0; i < item.keys.Count; i++)
                                {
                                    // Keys outside the current chunk are skipped here and handled
                                    // by their own chunk's iteration.
                                    if (!its.Contains(item.keys[i])) continue;
                                    PlanBidEdit bidEditor = new PlanBidEdit();
                                    bidEditor.AccountId = item.accId;
                                    bidEditor.PlanId = item.keys[i];
                                    // The first and last keys get the exact end values, which
                                    // avoids the truncation in the middle formula.
                                    if (i == 0)
                                    {
                                        bidEditor.Bid = priceItem.Value;
                                    }
                                    else if (i == item.keys.Count - 1)
                                    {
                                        bidEditor.Bid = priceItem.MaxValue;
                                    }
                                    else
                                    {
                                        // With the example above, position 2 gives 50 × 2 / 100 +
                                        // 1 = 2.0.
                                        bidEditor.Bid = (pricingChange * i) / 100d + priceItem.Value;
                                    }
                                    // The pricing kind is copied from the fetched plan with the
                                    // same id; if none matches, Pricing keeps the edit's default
                                    // value.
                                    foreach (var data in datas.Datas)
                                    {
                                        if (data.PlanId == item.keys[i])
                                        {
                                            bidEditor.Pricing = (EPlanBidType)BidKind(data.Pricing);
                                        }
                                    }
                                    // Every edit goes to the first list here, so the second list
                                    // stays empty in this case.
                                    bidEditorC.Add(bidEditor);
                                }
                            }
                            break;
                    }

                    // Runs when the progress starts. It sends at most two UpdateBid requests, one
                    // per list, and only for lists that are not empty.
                    sp.StartRunFunction = (p, parent) =>
                    {
                        // An empty list means no plan of that kind was in the chunk, so no request
                        // is made.
                        if ((bidEditorC.ToArray()).Length != 0 && (bidEditorC.ToArray()) != null)
                        {
                            var result = QuaveNor.Toutiao.Plan.UpdateBid(item.accId, bidEditorC.ToArray());

                            // A non-success status means some items were rejected; success writes
                            // nothing to the log.
                            if (result.Status != EStatus.Success)
                            {
                                foreach (Fail fail in result.Fails)
                                {
                                    // Each rejected item is logged against the plan that the
                                    // failure maps to within the bids sent.
                                    p.WriteLog((EPlatform.CSJ).ToDesc(), item.accId.ToString(), fail.GetItem<PlanBidEdit>(bidEditorC)?.PlanId.ToString(), fail.Code.ToString(), fail.Message);
                                }
                            }
                        }
                        // The second group is updated independently, so failures in the first call
                        // do not stop it.
                        if ((bidEditorOC.ToArray()).Length != 0 && (bidEditorOC.ToArray()) != null)
                        {
                            var result = QuaveNor.Toutiao.Plan.UpdateBid(item.accId, bidEditorOC.ToArray());

                            if (result.Status != EStatus.Success)
                            {
                                foreach (Fail fail in result.Fails)
                                {
                                    // Failures are logged under the same platform description and
                                    // account as the first call, with the plan looked up within
                                    // the second group's bids.
                                    p.WriteLog((EPlatform.CSJ).ToDesc(), item.accId.ToString(), fail.GetItem<PlanBidEdit>(bidEditorOC)?.PlanId.ToString(), fail.Code.ToString(), fail.Message);
                                }
                            }
                        }
                        // The task reports Complete even when the platform rejected items;
                        // failures appear only in the log entries.
                        return ProgressState.Complete;
                    };

                    progressList.Add(sp);
                };
                // One progress per chunk, in chunk order; the list is empty when the item has no
                // keys.
                return progressList;
            });
        }
        #endregion
    }
}
