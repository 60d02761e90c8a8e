/*
 * Defines a Table subclass that holds one Column per plan attribute, each kept in a private field
 * and handed out through a property. Most fields are readonly, so those columns stay fixed once
 * construction finishes. The negative-word columns and their counts, the three ratio columns, the
 * component flag, the Chengxt switch, the negative reason, show mode and match factor have public
 * setters, so outside code can swap those Column references on a live instance. Every accessor
 * carries NoInlining, so the JIT keeps each get and set as a real call rather than folding it into
 * the caller.
 */
using System.Runtime.CompilerServices;

namespace Prilarix.Data.V3.Huichuan
{
    /// <summary>
    /// Each property hands back its field reference directly, so two reads on the same instance
    /// give the same Column unless a setter ran in between.
    /// </summary>
    public class PlanEditor : Table
    {
        /// <summary>
        /// Readonly, so only a constructor or initializer of this class can assign it, and PlanId
        /// returns the same reference for the object's whole lifetime.
        /// </summary>
        private readonly Column planId;

        public Column PlanId
        {
            // NoInlining makes this getter a real method call. The same attribute sits on every
            // accessor below, so a new column property should carry it too to match the rest.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => planId;
        }

        private readonly Column planName;

        public Column PlanName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => planName;
        }

        private readonly Column localStatus;

        public Column LocalStatus
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => localStatus;
        }

        private readonly Column editorTag;

        public Column EditorTag
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => editorTag;
        }

        private readonly Column repeatTag;

        public Column RepeatTag
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => repeatTag;
        }

        private readonly Column repeat;

        public Column Repeat
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => repeat;
        }

        /// <summary>
        /// ErroInfo keeps this spelling in both the field and the property. Renaming it changes the
        /// public member name that callers bind to.
        /// </summary>
        private readonly Column erroInfo;

        public Column ErroInfo
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => erroInfo;
        }

        private readonly Column type;

        public Column Type
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => type;
        }

        private readonly Column pause;

        public Column Pause
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => pause;
        }

        private readonly Column state;

        public Column State
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => state;
        }

        private readonly Column optTarget;

        public Column OptTarget
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => optTarget;
        }

        private readonly Column delivery;

        public Column Delivery
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => delivery;
        }

        private readonly Column objectives;

        public Column Objectives
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => objectives;
        }

        private readonly Column trackArgs;

        public Column TrackArgs
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => trackArgs;
        }

        private readonly Column targetings;

        public Column Targetings
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => targetings;
        }

        private readonly Column budget;

        public Column Budget
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => budget;
        }

        /// <summary>
        /// Schedule, StartDate and EndDate are separate readonly columns. Nothing here ties the
        /// date columns to the schedule column.
        /// </summary>
        private readonly Column schedule;

        public Column Schedule
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => schedule;
        }

        private readonly Column startDate;

        public Column StartDate
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => startDate;
        }

        private readonly Column endDate;

        public Column EndDate
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => endDate;
        }

        private readonly Column chargeType;

        public Column ChargeType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => chargeType;
        }

        /// <summary>
        /// Bids is readonly, unlike the bid-related MatchFactor further down, which can be replaced
        /// after construction.
        /// </summary>
        private readonly Column bids;

        public Column Bids
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => bids;
        }

        private readonly Column anxtStatus;

        public Column AnxtStatus
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => anxtStatus;
        }

        private readonly Column enableAnxt;

        public Column EnableAnxt
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => enableAnxt;
        }

        private readonly Column deliveryMode;

        public Column DeliveryMode
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => deliveryMode;
        }

        /// <summary>
        /// This is the first mutable column. The field has no readonly modifier and its property
        /// has a setter, so any caller may replace the reference after construction.
        /// </summary>
        private Column componentFlag;

        public Column ComponentFlag
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => componentFlag;

            // The setter stores value as given. No check or side effect runs, and no other column
            // is updated along with it.
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => componentFlag = value;
        }

        /// <summary>
        /// NegativeWords and its count column below are independent properties. Replacing this
        /// column leaves NegativeWordsCount as it was, because nothing here links the pair.
        /// </summary>
        private Column negativeWords;

        public Column NegativeWords
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => negativeWords;

            [MethodImpl(MethodImplOptions.NoInlining)]
            set => negativeWords = value;
        }

        /// <summary>
        /// ExactNegativeWords pairs with ExactNegativeWordsCount in the same loose way. Each can be
        /// reassigned without the other.
        /// </summary>
        private Column exactNegativeWords;

        public Column ExactNegativeWords
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => exactNegativeWords;

            [MethodImpl(MethodImplOptions.NoInlining)]
            set => exactNegativeWords = value;
        }

        /// <summary>
        /// The standard-delivery copy of the negative words (032 BPlan.AddAuto writes both stored word
        /// lists joined into it for plans in standard delivery mode).
        /// </summary>
        private Column standardNegativeWords;

        /// <summary>
        /// Unlike its settable neighbours, this property has no setter, although the field is not
        /// readonly. Only code inside PlanEditor can reassign this column.
        /// </summary>
        public Column StandardNegativeWords
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => standardNegativeWords;
        }

        /// <summary>
        /// This is a count column for the negative-word list. Its setter, like the others, accepts
        /// any Column reference without comparing it to the list column.
        /// </summary>
        private Column negativeWordsCount;

        public Column NegativeWordsCount
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => negativeWordsCount;

            [MethodImpl(MethodImplOptions.NoInlining)]
            set => negativeWordsCount = value;
        }

        private Column exactNegativeWordsCount;

        public Column ExactNegativeWordsCount
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => exactNegativeWordsCount;

            [MethodImpl(MethodImplOptions.NoInlining)]
            set => exactNegativeWordsCount = value;
        }

        /// <summary>
        /// ExactRatio, PhraseRatio and AbroadRatio are three settable columns with no shared state.
        /// Changing one never affects the other two.
        /// </summary>
        private Column exactRatio;

        public Column ExactRatio
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => exactRatio;

            [MethodImpl(MethodImplOptions.NoInlining)]
            set => exactRatio = value;
        }

        private Column phraseRatio;

        public Column PhraseRatio
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => phraseRatio;

            [MethodImpl(MethodImplOptions.NoInlining)]
            set => phraseRatio = value;
        }

        private Column abroadRatio;

        public Column AbroadRatio
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => abroadRatio;

            [MethodImpl(MethodImplOptions.NoInlining)]
            set => abroadRatio = value;
        }

        /// <summary>
        /// EnableChengxt is settable, while EnableAnxt and AnxtStatus above are readonly. Replacing
        /// the Chengxt switch after construction is allowed, but the Anxt pair stays fixed.
        /// </summary>
        private Column enableChengxt;

        public Column EnableChengxt
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => enableChengxt;

            [MethodImpl(MethodImplOptions.NoInlining)]
            set => enableChengxt = value;
        }

        private Column negativeReason;

        public Column NegativeReason
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => negativeReason;

            [MethodImpl(MethodImplOptions.NoInlining)]
            set => negativeReason = value;
        }

        /// <summary>
        /// ShowMode is the last settable column in the negative-word group. Reads after a set
        /// return the new reference.
        /// </summary>
        private Column showMode;

        public Column ShowMode
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => showMode;

            [MethodImpl(MethodImplOptions.NoInlining)]
            set => showMode = value;
        }

        /// <summary>
        /// This returns to readonly fields: CpcBid and ConvertInfoType are fixed after
        /// construction, while MatchFactor just below is settable again.
        /// </summary>
        private readonly Column cpcBid;

        public Column CpcBid
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => cpcBid;
        }

        private readonly Column convertInfoType;

        public Column ConvertInfoType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => convertInfoType;
        }

        private Column matchFactor;

        public Column MatchFactor
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => matchFactor;

            [MethodImpl(MethodImplOptions.NoInlining)]
            set => matchFactor = value;
        }

        /// <summary>
        /// The first and second convert pairs each match a type column with a bid column. All four
        /// are readonly, so no caller outside the class can replace one side of a pair.
        /// </summary>
        private readonly Column firstConvertType;

        public Column FirstConvertType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => firstConvertType;
        }

        private readonly Column firstConvertBid;

        public Column FirstConvertBid
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => firstConvertBid;
        }

        private readonly Column secondConvertType;

        public Column SecondConvertType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => secondConvertType;
        }

        /// <summary>
        /// SecondConvertBid is the last column in the class. Like every accessor here, its getter
        /// only returns the field.
        /// </summary>
        private readonly Column secondConvertBid;

        public Column SecondConvertBid
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => secondConvertBid;
        }
    }
}
