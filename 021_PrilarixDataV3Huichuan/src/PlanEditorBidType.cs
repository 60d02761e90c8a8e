/*
 * Describes a second table the same way, as readonly Column handles behind NoInlining getters,
 * with columns named for a plan id, a target index, bid amounts, bid stages, percentages,
 * deep-conversion settings and an ROI target. None of its properties has a setter, unlike
 * PlanEditor, so every handle is fixed once the object is built.
 */
using System.Runtime.CompilerServices;

namespace Prilarix.Data.V3.Huichuan
{
    /// <summary>
    /// Another Table subclass whose only members are its columns, so it does no reading or writing
    /// of rows itself.
    /// </summary>
    public class PlanEditorBidType : Table
    {
        /// <summary>
        /// PlanEditor and this class each hold their own PlanId Column field; holding one gives no
        /// access to the other.
        /// </summary>
        private readonly Column planId;

        public Column PlanId
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => planId;
        }

        private readonly Column targetIndex;

        public Column TargetIndex
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => targetIndex;
        }

        private readonly Column bid;

        public Column Bid
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => bid;
        }

        private readonly Column optBid;

        public Column OptBid
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => optBid;
        }

        private readonly Column bidStage;

        public Column BidStage
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => bidStage;
        }

        /// <summary>
        /// BidStage and BidStagePrice are separate handles, so a stage and its price are reached
        /// through two properties rather than one combined column.
        /// </summary>
        private readonly Column bidStagePrice;

        public Column BidStagePrice
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => bidStagePrice;
        }

        private readonly Column operateNum;

        public Column OperateNum
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => operateNum;
        }

        private readonly Column percentage;

        public Column Percentage
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => percentage;
        }

        private readonly Column slotBidding;

        public Column SlotBidding
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => slotBidding;
        }

        private readonly Column deepBid;

        public Column DeepBid
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => deepBid;
        }

        /// <summary>
        /// DeepBid, DeepConvertStrategy and the columns after them have getters only. Changing any
        /// of them means changing how the object is constructed.
        /// </summary>
        private readonly Column deepConvertStrategy;

        public Column DeepConvertStrategy
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => deepConvertStrategy;
        }

        private readonly Column skipFirstStage;

        public Column SkipFirstStage
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => skipFirstStage;
        }

        private readonly Column roiTarget;

        public Column RoiTarget
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => roiTarget;
        }
    }
}
