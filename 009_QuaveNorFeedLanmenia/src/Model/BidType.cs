/*
 * A mutable holder for ten optional bid settings, each kept in a private nullable field behind a
 * plain get/set property. Every accessor and the constructor carry MethodImplOptions.NoInlining,
 * so the JIT compiles each as a real call instead of folding it into callers. Copy builds a
 * detached duplicate by reading every property and writing it into a fresh instance.
 */
using System.Diagnostics;
using System.Runtime.CompilerServices;

namespace QuaveNor.Feed.Lanmenia.Model
{
    public class BidType
    {
        /// <summary>
        /// Sets nothing, so every field stays at its default of null. A new instance reports "no
        /// value" for all ten properties until a caller assigns them, and Copy relies on this
        /// before its initializer fills each one.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public BidType()
        {
        }

        /// <summary>
        /// The setter stores whatever it receives with no checks. Negative numbers, NaN and
        /// infinity are all kept as given, and assigning null clears the value.
        /// </summary>
        public double? Bid
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _Bid;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _Bid = value;
            }
        }

        /// <summary>
        /// Nullable int, so null ("not set") stays distinct from 0. Copy carries over either state
        /// unchanged.
        /// </summary>
        public int? BidStage
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _BidStage;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _BidStage = value;
            }
        }

        public int? OperateNum
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _OperateNum;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _OperateNum = value;
            }
        }

        /// <summary>
        /// No range is enforced here: values such as 150 or -5 are stored and returned exactly as
        /// set.
        /// </summary>
        public int? Percentage
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _Percentage;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _Percentage = value;
            }
        }

        public double? OptBid
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _OptBid;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _OptBid = value;
            }
        }

        public double? DeepBid
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _DeepBid;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _DeepBid = value;
            }
        }

        public int? DeepConvertStrategy
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _DeepConvertStrategy;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _DeepConvertStrategy = value;
            }
        }

        public int? SlotBidding
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _SlotBidding;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _SlotBidding = value;
            }
        }

        public int? SkipFirstStage
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _SkipFirstStage;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _SkipFirstStage = value;
            }
        }

        /// <summary>
        /// The only reference-typed property, stored as text. Null and an empty string are kept as
        /// two distinct values.
        /// </summary>
        public string RoiTarget
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _RoiTarget;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _RoiTarget = value;
            }
        }

        /// <summary>
        /// Assigns all ten properties through their public accessors. The nullable numbers are
        /// copied by value, and the string reference is shared, but strings are immutable, so later
        /// changes to either object never show in the other. Any new property must also be added to
        /// this initializer, or copies will silently leave it null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public BidType Copy()
        {
            return new BidType
            {
                Bid = Bid,
                BidStage = BidStage,
                DeepConvertStrategy = DeepConvertStrategy,
                DeepBid = DeepBid,
                OperateNum = OperateNum,
                OptBid = OptBid,
                Percentage = Percentage,
                SkipFirstStage = SkipFirstStage,
                SlotBidding = SlotBidding,
                RoiTarget = RoiTarget
            };
        }

        /// <summary>
        /// Never hides this backing field from debugger variable windows, so each value appears
        /// only once, under its property.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private double? _Bid;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private double? _OptBid;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _BidStage;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _OperateNum;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _Percentage;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _SlotBidding;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private double? _DeepBid;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _DeepConvertStrategy;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _SkipFirstStage;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _RoiTarget;
    }
}
