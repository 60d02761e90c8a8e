/*
 * Holds the per-row state and reader callbacks that copy, move and batch-edit groups between
 * accounts and plans while a data reader streams source rows. The copy and move callbacks build
 * insert, tag and group-list commands for the target index. Moves also build delete or
 * mark-deleted commands for the source index. These lists go to BTag.ExequteCommand with 10000
 * while reading and with 0 in the flushes after reading. A separate callback updates one column on
 * each row instead. Scope objects chain back to their owners, so per-plan work reaches the shared
 * progress, accounts, plan lists and command lists. Once a group's commands are handed over, its
 * keywords and ideas are copied or moved on two parallel actions, and Parallel.Invoke returns only
 * when both finish.
 */
using Prilarix.Data.V3;
using Prilarix.Editor.BaiduSEM.Common;
using Prilarix.Editor.BaiduSEM.Model;
using Prilarix.ExControl;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Prilarix.Editor.BaiduSEM.Bll
{

    public partial class BGroup
    {
        private sealed partial class bs
        {
            /// <summary>
            /// Reader callback for copying a source group into every plan in targetPlans. It
            /// increments the shared counter i once per row and reports with 10000, returning false
            /// to stop the reader when BTag.Report returns false. Otherwise each target plan gets
            /// its own new group, so one source row with three target plans yields three separate
            /// groups.
            /// </summary>
            internal bool na(Prilarix.Data.V3.DataReaderItem item)
            {
                CopyItemScope e = new CopyItemScope();
                e.Owner = this;
                e.item = item;
                i++;
                if (!BTag.Report(mz.mx._Progress, BGroup.TfAj54JJAy, ref i, 10000))
                {
                    return false;
                }
                // For each plan, the group's insert, tag and list commands are handed to
                // ExequteCommand before that plan's keyword and idea copies start.
                foreach (long planId in mz.mx.targetPlans)
                {
                    CopyPlanScope s = new CopyPlanScope();
                    s.Item = e;
                    s._NewPlanId = planId;
                    // Drawn once per target plan, unlike MoveReaderScope.OnRead, which draws one
                    // id per source row.
                    s._NewGroupId = Common.AddMaterialID.GetAddID(mz.mx.aTargetAcc, Prilarix.Editor.BaiduSEM.Model.ELocalMateriayType.Group);
                    // The insert, the Add tag and the group-list row all use the same new id; the
                    // list row is what links it to planId.
                    mz.mx.commands.Add(Prilarix.Data.V3.Sem.GroupEditor.Insert(BGroupEditor.GetInsertParameter(s.Item.item, s._NewGroupId)));
                    mz.mx.commands.Add(BTag.TagCommand(BGroupEditor.GetEditorTagParameter(s.Item.item, s._NewGroupId, s._NewPlanId, Prilarix.Editor.BaiduSEM.ETagType.Add)));

                    mz.mx.commands.Add(BGroupList.InsertCommand(s._NewGroupId, s._NewPlanId, (string)s.Item.item[Prilarix.Data.V3.Sem.GroupEditor.GroupName]));
                    BTag.ExequteCommand(mz.mx.commands, mz.mx._TargetIndex, 10000);
                    // Blocks until both the keyword copy and the idea copy for this plan have
                    // finished, then moves on to the next plan.
                    Parallel.Invoke(s.CopyKeywords, s.CopyIdeas);
                }
                return true;
            }
        }

        /// <summary>
        /// Per-row closure state: the reader row plus its bs owner, shared by every CopyPlanScope
        /// created for that row.
        /// </summary>
        private sealed class CopyItemScope
        {
            public Prilarix.Data.V3.DataReaderItem item;
            public BGroup.bs Owner;
        }

        /// <summary>
        /// Per-target-plan state for one copied row; its two methods are the actions run by
        /// Parallel.Invoke.
        /// </summary>
        private sealed class CopyPlanScope
        {
            public long _NewPlanId;
            public long _NewGroupId;
            public CopyItemScope Item;
            /// <summary>
            /// Copies keywords from the source group (the row's GroupEditor.GroupId in the source
            /// account) into the new group under _NewPlanId in the target account.
            /// </summary>
            internal void CopyKeywords()
            {
                BKeyword.dvNsNKwqnV(this.Item.Owner.mz.mx._Progress, this.Item.Owner.mz._sourceAcc, (long)this.Item.item[Prilarix.Data.V3.Sem.GroupEditor.GroupId], this.Item.Owner.mz.mx.aTargetAcc, this._NewPlanId, this._NewGroupId);
            }

            /// <summary>
            /// Takes the same arguments as CopyKeywords, but for ideas, and runs concurrently with
            /// it.
            /// </summary>
            internal void CopyIdeas()
            {
                BIdea.YERjRMOC13(this.Item.Owner.mz.mx._Progress, this.Item.Owner.mz._sourceAcc, (long)this.Item.item[Prilarix.Data.V3.Sem.GroupEditor.GroupId], this.Item.Owner.mz.mx.aTargetAcc, this._NewPlanId, this._NewGroupId);
            }
        }

        /// <summary>
        /// Settings shared by a move run: the progress sink, the target account, the plans to move
        /// into, the columns the reader selects and the target database index.
        /// </summary>
        private sealed class bv
        {
            public Prilarix.Common.Progress _Progress;
            public long aTargetAcc;
            public List<long> targetPlans;
            public List<SqlColumn> _NeedColumns;
            public DBIndex _TargetIndex;
        }

        /// <summary>
        /// Source side of a move, with a link (nf) to the shared settings. _SourcePlanIds is a
        /// ConcurrentBag, so rows can add the plan id they came from without locking.
        /// </summary>
        private sealed class bw
        {
            public long _sourceAcc;
            public DBIndex _SourceIndex;
            public ConcurrentBag<long> _SourcePlanIds;
            public BGroup.bv nf;
            /// <summary>
            /// Moves the groups whose ids are in ids. A fresh MoveReaderScope receives each joined
            /// row, then leftover target and source commands are executed with 0 and a last report
            /// is made. Returns before building any command if progress is already cancelled.
            /// </summary>
            internal void ng(List<long> ids)
            {
                MoveReaderScope e = new MoveReaderScope();
                e.Owner = this;
                e._sourcecommands = new List<Command>();
                e._targetcommands = new List<Command>();
                if (this.nf._Progress != null && this.nf._Progress.IsCancel)
                {
                    return;
                }
                Command _Command = BGroupEditor.GetJoinCommand(this.nf._NeedColumns);
                // The inner join on PlanEditor supplies PlanEditor.BidPrefer, which OnRead reads
                // to choose the price ratios.
                _Command.InnerJoin(Prilarix.Data.V3.Sem.PlanEditor, new ColumnPair[]
                {
                    new ColumnPair(Prilarix.Data.V3.Sem.PlanEditor.PlanId, Prilarix.Data.V3.Sem.GroupList.PlanId)
                });
                // All listed ids go into one where condition, so the whole batch is read in a
                // single reader pass.
                _Command.WhereBuilder = Prilarix.Data.V3.Sem.GroupEditor.GroupId == ids.ToArray();
                e.i = 0;
                // After the reader returns, whether it finished or OnRead stopped it, the flushes
                // below still run.
                _Command.ExecuteDataReader(this._SourceIndex, new Func<Prilarix.Data.V3.DataReaderItem, bool>(e.OnRead), 10000, true);
                // Target inserts are executed before source removals, the same order OnRead uses
                // for its mid-run flush.
                BTag.ExequteCommand(e._targetcommands, this.nf._TargetIndex, 0);
                BTag.ExequteCommand(e._sourcecommands, this._SourceIndex, 0);
                // The final report passes 0 together with the count OnRead left in e.i.
                BTag.Report(this.nf._Progress, BGroup.TfAj54JJAy, ref e.i, 0);
            }
        }

        /// <summary>
        /// Per-batch state for bw.ng: a row counter plus two command lists that collect work for
        /// the target and source indexes until they are flushed.
        /// </summary>
        private sealed class MoveReaderScope
        {
            public int i;
            public List<Command> _sourcecommands;
            public List<Command> _targetcommands;
            public BGroup.bw Owner;
            /// <summary>
            /// Handles one source row of a move. It marks or removes the row at the source, then
            /// builds a copy under every target plan and moves the row's keywords and ideas there.
            /// Returns false to stop the reader when progress reporting returns false.
            /// </summary>
            internal bool OnRead(Prilarix.Data.V3.DataReaderItem item)
            {
                MoveItemScope e = new MoveItemScope();
                e.Owner = this;
                e.item = item;
                i++;
                if (!BTag.Report(Owner.nf._Progress, BGroup.TfAj54JJAy, ref i, 10000))
                {
                    return false;
                }
                // One id is drawn per source row, before the plan loop, so the insert for this row
                // under every target plan uses the same _NewGroupId.
                e._NewGroupId = Common.AddMaterialID.GetAddID(this.Owner.nf.aTargetAcc, Prilarix.Editor.BaiduSEM.Model.ELocalMateriayType.Group);
                // Records the plan this row came from in the bag shared across batches.
                this.Owner._SourcePlanIds.Add((long)item[Prilarix.Data.V3.Sem.GroupList.PlanId]);
                // A row whose Tag is neither 1 nor 7 is kept and switched to a delete state, with
                // a Delete tag carrying its LocalStatus and RepeatTag. A row tagged 1 or 7 is
                // removed outright from GroupEditor, GroupList and the tag records.
                if (!item[Prilarix.Data.V3.Sem.GroupEditor.Tag].Equals(1) && !item[Prilarix.Data.V3.Sem.GroupEditor.Tag].Equals(7))
                {
                    this._sourcecommands.Add(BGroupEditor.UpdateToDeleteCommand(new List<long>()
        {
            (long)item[Prilarix.Data.V3.Sem.GroupEditor.GroupId]
        }));
                    this._sourcecommands.Add(BTag.InsertTagCommand((long)item[Prilarix.Data.V3.Sem.GroupEditor.GroupId], 0L, (long)item[Prilarix.Data.V3.Sem.GroupList.PlanId], Prilarix.Editor.BaiduSEM.ETagType.Delete, Prilarix.Editor.BaiduSEM.Model.ELocalMateriayType.Group, 
                        (string)item[Prilarix.Data.V3.Sem.GroupEditor.LocalStatus], (string)item[Prilarix.Data.V3.Sem.GroupEditor.RepeatTag]));
                }
                else
                {
                    this._sourcecommands.Add(BGroupEditor.DeleteCommand(new List<long>()
	{
		(long)item[Prilarix.Data.V3.Sem.GroupEditor.GroupId]
	}));
                    this._sourcecommands.Add(BGroupList.DeleteCommand(new List<long>()
	{
		(long)item[Prilarix.Data.V3.Sem.GroupEditor.GroupId]
	}));
                    this._sourcecommands.Add(BTag.DeleteTagCommand(new List<long>()
	{
		(long)item[Prilarix.Data.V3.Sem.GroupEditor.GroupId]
	}, Prilarix.Editor.BaiduSEM.Model.ELocalMateriayType.Group, true, null));
                }
                // Each iteration reports against the same counter with a different message key,
                // without incrementing it.
                foreach (long planId in this.Owner.nf.targetPlans)
                {
                    MovePlanScope s = new MovePlanScope();
                    s.Item = e;
                    s._NewPlanId = planId;
                    if (!BTag.Report(this.Owner.nf._Progress, BGroup.dlZjWgFNsk, ref i, 10000))
                    {
                        return false;
                    }
                    // Both ratios default to 0.0, and only the PC and Mobile preferences set them.
                    // For PC, PriceRatio becomes 0.1 and PcPriceRatio keeps the source value (1.5
                    // stays 1.5). For Mobile, PriceRatio keeps the source value and PcPriceRatio
                    // becomes 0.1. Any other parsed value leaves both at 0.0.
                    double x = 0.0;
                    double y = 0.0;
                    switch (QuaveNor.EnumHelper.Parse<EBidPrefer>((string)((s.Item.item[Prilarix.Data.V3.Sem.PlanEditor.BidPrefer]))))
                    {
                        case Common.EBidPrefer.PC:
                            x = 0.1;
                            // This unboxing cast needs the column value to be a boxed double; any
                            // other boxed numeric type throws InvalidCastException.
                            y = (double) (s.Item.item[Prilarix.Data.V3.Sem.GroupEditor.PcPriceRatio]);
                            break;
                        case Common.EBidPrefer.Mobile:
                            x = (double) (s.Item.item[Prilarix.Data.V3.Sem.GroupEditor.PriceRatio]);
                            y = 0.1;
                            break;
                    }
                    // The insert is built field by field, with Tag fixed at 1 and Status taken
                    // from GetEffectStatus(Task), so that the recomputed ratios replace the source
                    // ones.
                    this._targetcommands.Add(Prilarix.Data.V3.Sem.GroupEditor.Insert(new Prilarix.Data.V3.Parameter[]
                    {
                        Prilarix.Data.V3.Sem.GroupEditor.GroupId == s.Item._NewGroupId,
                        Prilarix.Data.V3.Sem.GroupEditor.GroupName == (string)s.Item.item[Prilarix.Data.V3.Sem.GroupEditor.GroupName],
                        Prilarix.Data.V3.Sem.GroupEditor.MaxPrice == (string)s.Item.item[Prilarix.Data.V3.Sem.GroupEditor.MaxPrice],
                        Prilarix.Data.V3.Sem.GroupEditor.NegativeWords == (string)s.Item.item[Prilarix.Data.V3.Sem.GroupEditor.NegativeWords],
                        Prilarix.Data.V3.Sem.GroupEditor.NegativeWordsCount == (string)s.Item.item[Prilarix.Data.V3.Sem.GroupEditor.NegativeWordsCount],
                        Prilarix.Data.V3.Sem.GroupEditor.ExactNegativeWords == (string)s.Item.item[Prilarix.Data.V3.Sem.GroupEditor.ExactNegativeWords],
                        Prilarix.Data.V3.Sem.GroupEditor.ExactNegativeWordsCount == (string)s.Item.item[Prilarix.Data.V3.Sem.GroupEditor.ExactNegativeWordsCount],
                        Prilarix.Data.V3.Sem.GroupEditor.Pause == (string)s.Item.item[Prilarix.Data.V3.Sem.GroupEditor.Pause],
                        Prilarix.Data.V3.Sem.GroupEditor.RepeatTag == (string)s.Item.item[Prilarix.Data.V3.Sem.GroupEditor.RepeatTag],
                        Prilarix.Data.V3.Sem.GroupEditor.Repeat == (string)s.Item.item[Prilarix.Data.V3.Sem.GroupEditor.Repeat],
                        Prilarix.Data.V3.Sem.GroupEditor.Tag == 1,
                        Prilarix.Data.V3.Sem.GroupEditor.Status == BTag.GetEffectStatus(QuaveNor.EMaterialType.Task),
                        Prilarix.Data.V3.Sem.GroupEditor.PcPriceRatio == y,
                        Prilarix.Data.V3.Sem.GroupEditor.PriceRatio == x,
                        Prilarix.Data.V3.Sem.GroupEditor.PcFinalUrl == (string)s.Item.item[Prilarix.Data.V3.Sem.GroupEditor.PcFinalUrl],
                        Prilarix.Data.V3.Sem.GroupEditor.PcTrackParam == (string)s.Item.item[Prilarix.Data.V3.Sem.GroupEditor.PcTrackParam],
                        Prilarix.Data.V3.Sem.GroupEditor.MobileFinalUrl == (string)s.Item.item[Prilarix.Data.V3.Sem.GroupEditor.MobileFinalUrl],
                        Prilarix.Data.V3.Sem.GroupEditor.MobileTrackParam == (string)s.Item.item[Prilarix.Data.V3.Sem.GroupEditor.MobileTrackParam],
                        Prilarix.Data.V3.Sem.GroupEditor.SegmentRecommendStatus == (string)s.Item.item[Prilarix.Data.V3.Sem.GroupEditor.SegmentRecommendStatus]
                    }));
                    this._targetcommands.Add(BGroupList.InsertCommand(s.Item._NewGroupId, s._NewPlanId, (string)s.Item.item[Prilarix.Data.V3.Sem.GroupEditor.GroupName]));


                    var dBRecord2 = BGroupEditor.GetEditorTagParameter(s.Item.item, s.Item._NewGroupId, s._NewPlanId, Prilarix.Editor.BaiduSEM.ETagType.Add);


                    this._targetcommands.Add(BTag.TagCommand(dBRecord2));
                    // The target list is handed over with 10000 for each plan, before that plan's
                    // keyword and idea moves start.
                    BTag.ExequteCommand(this._targetcommands, this.Owner.nf._TargetIndex, 10000);
                    // Blocks until both the keyword move and the idea move have finished.
                    Parallel.Invoke(s.MoveKeywords, s.MoveIdeas);
                }
                // Source commands run here only once 10000 or more have built up, and the target
                // list runs first so inserts come before source removals. Smaller remainders wait
                // for the flush in bw.ng.
                if (this._sourcecommands.Count >= 10000)
                {
                    BTag.ExequteCommand(this._targetcommands, this.Owner.nf._TargetIndex, 0);
                    BTag.ExequteCommand(this._sourcecommands, this.Owner._SourceIndex, 0);
                }
                return true;
            }
        }

        /// <summary>
        /// Per-row move state, shared by every MovePlanScope created for that row.
        /// </summary>
        private sealed class MoveItemScope
        {
            public Prilarix.Data.V3.DataReaderItem item;
            public long _NewGroupId;
            public MoveReaderScope Owner;
        }

        /// <summary>
        /// Per-target-plan state for one moved row; its two methods run in parallel.
        /// </summary>
        private sealed class MovePlanScope
        {
            public long _NewPlanId;
            public MoveItemScope Item;
            /// <summary>
            /// Passes the row's own source plan and group ids (GroupList.PlanId and
            /// GroupEditor.GroupId), plus the target account, the target plan and the row's new
            /// group id.
            /// </summary>
            internal void MoveKeywords()
            {
                BKeyword.Vrms4K7Jgy(this.Item.Owner.Owner.nf._Progress, this.Item.Owner.Owner._sourceAcc, (long)this.Item.item[Prilarix.Data.V3.Sem.GroupList.PlanId], (long)this.Item.item[Prilarix.Data.V3.Sem.GroupEditor.GroupId], this.Item.Owner.Owner.nf.aTargetAcc, this._NewPlanId, this.Item._NewGroupId);
            }

            /// <summary>
            /// Takes the same arguments as MoveKeywords, but for ideas.
            /// </summary>
            internal void MoveIdeas()
            {
                BIdea.r4SjAlZ14p(this.Item.Owner.Owner.nf._Progress, this.Item.Owner.Owner._sourceAcc, (long)this.Item.item[Prilarix.Data.V3.Sem.GroupList.PlanId], (long)this.Item.item[Prilarix.Data.V3.Sem.GroupEditor.GroupId], this.Item.Owner.Owner.nf.aTargetAcc, this._NewPlanId, this.Item._NewGroupId);
            }
        }

        /// <summary>
        /// State for copying groups into a single plan (newPlanId) of the target account, using one
        /// command list.
        /// </summary>
        private sealed class cb
        {
            public Prilarix.Common.Progress _Progress;
            public long aTargetAcc;
            public long newPlanId;
            public long aSourceAccount;
            public List<Command> commands;
            public DBIndex _TargetIndex;
            /// <summary>
            /// Reader callback for one row. It stops the reader only on cancellation, with no row
            /// counting or periodic report. It then queues the insert, Add tag and group-list
            /// commands under a fresh id, and copies keywords and ideas in parallel before
            /// returning true.
            /// </summary>
            internal bool nn(Prilarix.Data.V3.DataReaderItem item)
            {
                CopyToPlanItemScope e = new CopyToPlanItemScope();
                e.Owner = this;
                e.item = item;
                if (this._Progress != null && this._Progress.IsCancel)
                {
                    return false;
                }
                e._NewGroupId = Common.AddMaterialID.GetAddID(this.aTargetAcc, Prilarix.Editor.BaiduSEM.Model.ELocalMateriayType.Group);
                this.commands.Add(Prilarix.Data.V3.Sem.GroupEditor.Insert(BGroupEditor.GetInsertParameter(e.item, e._NewGroupId)));
                this.commands.Add(BTag.TagCommand(BGroupEditor.GetEditorTagParameter(e.item, e._NewGroupId, this.newPlanId, Common.ETagType.Add)));
                this.commands.Add(BGroupList.InsertCommand(e._NewGroupId, this.newPlanId, (string)e.item[Prilarix.Data.V3.Sem.GroupEditor.GroupName]));
                BTag.ExequteCommand(this.commands, this._TargetIndex, 10000);
                Parallel.Invoke(e.CopyKeywords, e.CopyIdeas);
                return true;
            }
        }

        /// <summary>
        /// Per-row state for cb; its keyword and idea copies read the accounts and the target plan
        /// from the owner.
        /// </summary>
        private sealed class CopyToPlanItemScope
        {
            public Prilarix.Data.V3.DataReaderItem item;
            public long _NewGroupId;
            public BGroup.cb Owner;
            /// <summary>
            /// The source group id comes from the row, and the source account from
            /// cb.aSourceAccount.
            /// </summary>
            internal void CopyKeywords()
            {
                BKeyword.dvNsNKwqnV(this.Owner._Progress, this.Owner.aSourceAccount, (long)this.item[Prilarix.Data.V3.Sem.GroupEditor.GroupId], this.Owner.aTargetAcc, this.Owner.newPlanId, this._NewGroupId);
            }

            internal void CopyIdeas()
            {
                BIdea.YERjRMOC13(this.Owner._Progress, this.Owner.aSourceAccount, (long)this.item[Prilarix.Data.V3.Sem.GroupEditor.GroupId], this.Owner.aTargetAcc, this.Owner.newPlanId, this._NewGroupId);
            }
        }

        /// <summary>
        /// State for moving groups from one source plan into one target plan, with separate command
        /// lists for the target and source indexes.
        /// </summary>
        private sealed class cd
        {
            public Prilarix.Common.Progress _Progress;
            public long aTargetAcc;
            public long newPlanId;
            public long aSourceAccount;
            public long aSourcePlanId;
            public int i;
            public List<Command> _sorucecommands;
            public List<Command> _targetcommands;
            public DBIndex _TargetIndex;
            public DBIndex _SourceIndex;
            /// <summary>
            /// Works like MoveReaderScope.OnRead, but for one target plan, and uses the same Tag
            /// 1/7 rule to choose removal or delete-marking. A kept row gets a Delete tag built by
            /// GetEditorTagParameter through TagCommand. Both lists go to ExequteCommand with 10000
            /// on every row, target first.
            /// </summary>
            internal bool nr(Prilarix.Data.V3.DataReaderItem item)
            {
                MoveToPlanItemScope e = new MoveToPlanItemScope();
                e.Owner = this;
                e.item = item;
                this.i++;
                if (!BTag.Report(this._Progress, BGroup.TfAj54JJAy, ref this.i, 10000))
                {
                    return false;
                }
                e._newGroupId = Common.AddMaterialID.GetAddID(this.aTargetAcc, Prilarix.Editor.BaiduSEM.Model.ELocalMateriayType.Group);
                if (!item[Prilarix.Data.V3.Sem.GroupEditor.Tag].Equals(1) && !item[Prilarix.Data.V3.Sem.GroupEditor.Tag].Equals(7))
                {
                    this._sorucecommands.Add(BGroupEditor.UpdateToDeleteCommand(new List<long>()
        {
            (long)item[Prilarix.Data.V3.Sem.GroupEditor.GroupId]
        }));
                    this._sorucecommands.Add(BTag.TagCommand(BGroupEditor.GetEditorTagParameter(e.item, (long)item[Prilarix.Data.V3.Sem.GroupEditor.GroupId], (long)item[Prilarix.Data.V3.Sem.GroupList.PlanId], Prilarix.Editor.BaiduSEM.ETagType.Delete)));
                }
                else
                {
                    this._sorucecommands.Add(BGroupEditor.DeleteCommand(new List<long>()
	{
		(long)item[Prilarix.Data.V3.Sem.GroupEditor.GroupId]
	}));
                    this._sorucecommands.Add(BGroupList.DeleteCommand(new List<long>()
	{
		(long)item[Prilarix.Data.V3.Sem.GroupEditor.GroupId]
	}));
                    this._sorucecommands.Add(BTag.DeleteTagCommand(new List<long>()
	{
		(long)item[Prilarix.Data.V3.Sem.GroupEditor.GroupId]
	}, Prilarix.Editor.BaiduSEM.Model.ELocalMateriayType.Group, true, null));
                }
                this._targetcommands.Add(Prilarix.Data.V3.Sem.GroupEditor.Insert(BGroupEditor.GetInsertParameter(e.item, e._newGroupId)));
                this._targetcommands.Add(BTag.TagCommand(BGroupEditor.GetEditorTagParameter(e.item, e._newGroupId, this.newPlanId, Prilarix.Editor.BaiduSEM.ETagType.Add)));
                this._targetcommands.Add(BGroupList.InsertCommand(e._newGroupId, this.newPlanId, (string)e.item[Prilarix.Data.V3.Sem.GroupEditor.GroupName]));
                BTag.ExequteCommand(this._targetcommands, this._TargetIndex, 10000);
                BTag.ExequteCommand(this._sorucecommands, this._SourceIndex, 10000);
                // Runs after both lists are handed over, and blocks until both moves finish.
                Parallel.Invoke(e.MoveKeywords, e.MoveIdeas);
                return true;
            }
        }

        /// <summary>
        /// Per-row state for cd, pairing the row with its new group id.
        /// </summary>
        private sealed class MoveToPlanItemScope
        {
            public Prilarix.Data.V3.DataReaderItem item;
            public long _newGroupId;
            public BGroup.cd Owner;
            /// <summary>
            /// The source plan is the fixed cd.aSourcePlanId rather than a value read from the row,
            /// and the source group id comes from GroupList.GroupId.
            /// </summary>
            internal void MoveKeywords()
            {
                BKeyword.Vrms4K7Jgy(this.Owner._Progress, this.Owner.aSourceAccount, this.Owner.aSourcePlanId, (long)this.item[Prilarix.Data.V3.Sem.GroupList.GroupId], this.Owner.aTargetAcc, this.Owner.newPlanId, this._newGroupId);
            }

            internal void MoveIdeas()
            {
                BIdea.r4SjAlZ14p(this.Owner._Progress, this.Owner.aSourceAccount, this.Owner.aSourcePlanId, (long)this.item[Prilarix.Data.V3.Sem.GroupList.GroupId], this.Owner.aTargetAcc, this.Owner.newPlanId, this._newGroupId);
            }
        }

        /// <summary>
        /// State for setting one column (aColumn) to aValue on each group the reader returns. It
        /// counts rows that already hold the value and collects plan ids for later use.
        /// </summary>
        private sealed class cf
        {
            public Prilarix.Common.Progress aProgress;
            public Prilarix.Data.V3.Column aColumn;
            public object aValue;
            public int i;
            public int _SuccessCount;
            public ConcurrentBag<long> _PlanIds;
            public Prilarix.Editor.BaiduSEM.Common.ValidResult _Valid;
            public Prilarix.Data.V3.DBIndex _Index;
            public List<long> _plan;
            public List<Command> commands;
            public int? _Status;
            /// <summary>
            /// For each row, it reports progress through i every 10000 rows and skips rows whose
            /// current value already matches. Otherwise it queues an Update of the column, carrying
            /// a computed tag and a validation message, together with the matching tag command.
            /// </summary>
            internal bool nv(Prilarix.Data.V3.DataReaderItem item)
            {
                List<Prilarix.Editor.BaiduSEM.Common.LocalStatusModel> list;
                string _Message;
                bool flag;
                int tag;
                this.i++;
                if (!BTag.Report(this.aProgress, BGroup.TfAj54JJAy, ref this.i, 10000))
                {
                    return false;
                }
                object currentValue = item[this.aColumn];
                object newValue = this.aValue;
                // The comparison runs only when both the current value and the new value are
                // non-null; otherwise the row is always updated.
                if (currentValue != null && this.aValue != null)
                {
                    string low = this.aColumn.Name.ToLower();
                    // For two specific column names, compared in lowercase, the new value may be
                    // prefixed with a fixed string before the comparison, and the later Update
                    // writes that prefixed value. A match here returns true without incrementing
                    // _SuccessCount, unlike the branch for other columns.
                    if (low == ee9r0G0KFRl0DChvf8.F508WFeyQ0E2wn7Gqe.KCgWg1B6xJ(9360) || low == ee9r0G0KFRl0DChvf8.F508WFeyQ0E2wn7Gqe.KCgWg1B6xJ(9328))
                    {
                        string text = currentValue.ToString();
                        // The prefix is added only when aValue is non-empty and contains neither
                        // fixed substring; one of those substrings is the prefix itself, so a
                        // value is never prefixed twice.
                        if (!string.IsNullOrEmpty(this.aValue.ToString()) && !this.aValue.ToString().Contains(ee9r0G0KFRl0DChvf8.F508WFeyQ0E2wn7Gqe.KCgWg1B6xJ(3934)) && !this.aValue.ToString().Contains(ee9r0G0KFRl0DChvf8.F508WFeyQ0E2wn7Gqe.KCgWg1B6xJ(3952)))
                        {
                            newValue = ee9r0G0KFRl0DChvf8.F508WFeyQ0E2wn7Gqe.KCgWg1B6xJ(3934) + this.aValue;
                        }
                        if (BTag.CheckPara(this.aColumn, newValue, text))
                        {
                            return true;
                        }
                    }
                    else if (BTag.CheckPara(this.aColumn, this.aValue, currentValue))
                    {
                        // Interlocked keeps this count correct if rows are handled on several
                        // threads.
                        Interlocked.Increment(ref this._SuccessCount);
                        return true;
                    }
                }
                // When the edited column is GroupName, the row's plan id is recorded in _PlanIds.
                if (Prilarix.Data.V3.Sem.GroupEditor.GroupName.Name.Equals(this.aColumn.Name))
                {
                    this._PlanIds.Add((Int64)item[Prilarix.Data.V3.Sem.GroupList.PlanId]);
                }
                // LocalStatus is stored as JSON, and its deserialized list feeds the validation
                // message for this column.
                list = Prilarix.Common.MyJson.Deserialize<List<Prilarix.Editor.BaiduSEM.Common.LocalStatusModel>>((string)item[Prilarix.Data.V3.Sem.GroupEditor.LocalStatus]);
                _Message = Prilarix.Editor.BaiduSEM.Bll.BGroup.PnljnH44DO(this._Valid, list, this.aColumn.Name);
                flag = Prilarix.Editor.BaiduSEM.Bll.BGroup.lCijJBk0qH(this._Index, item);
                // tag starts from the row's Tag and becomes 2 when the check on _Index returns
                // false. A row whose Tag is 4 always ends at 5, whatever that check gives; for
                // example, Tag 4 with a false check goes 4 → 2 → 5.
                tag = (int)item[Prilarix.Data.V3.Sem.GroupEditor.Tag];
                if (!flag)
                {
                    tag = 2;
                }
                if ((int)item[Prilarix.Data.V3.Sem.GroupEditor.Tag] == 4)
                {
                    tag = 5;
                }
                // Plan ids are appended for every row, and deduplicated only after an
                // ExequteCommand call returns true.
                this._plan.Add((Int64)item[Prilarix.Data.V3.Sem.GroupList.PlanId]);
                this.commands.Add(BTag.TagCommand(BGroupEditor.GetEditorTagParameter((Int64)item[Prilarix.Data.V3.Sem.GroupEditor.GroupId], (Int64)item[Prilarix.Data.V3.Sem.GroupList.PlanId], (Prilarix.Editor.BaiduSEM.ETagType)tag, _Message, 0L)));
                // The Update targets the row's GroupList.GroupId. It is built from the column, the
                // possibly prefixed newValue, the computed tag, the message and _Status.
                this.commands.Add(Prilarix.Data.V3.Sem.GroupEditor.Update(Prilarix.Editor.BaiduSEM.Bll.BGroup.QNXj64uyyC(this.aColumn, newValue, tag, _Message, this._Status), Prilarix.Data.V3.Sem.GroupEditor.GroupId == (string)item[Prilarix.Data.V3.Sem.GroupList.GroupId]));
                if (BTag.ExequteCommand(this.commands, this._Index, 10000))
                {
                    // Distinct keeps the first occurrence of each id, in its original order.
                    this._plan = this._plan.Distinct<long>().ToList<long>();
                }
                return true;
            }
        }

        private sealed partial class cg
        {
            /// <summary>
            /// Fields for an edit driven by a WordCommonEditModel on account acc; _ParentIds is a
            /// ConcurrentBag, so several threads can add to it.
            /// </summary>
            public Prilarix.Common.Progress aProgress;
            public WordCommonEditModel wordCommonEditModel;
            public long acc;
            public int i;
            public ConcurrentBag<long> _ParentIds;
            public DBIndex _Index;
            public List<Command> commands;
        }
    }
}
