/*
 * Models a table as Column objects in two groups. Most columns sit in readonly fields behind
 * get-only properties. Twelve columns, from componentFlag to matchFactor, sit in ordinary fields
 * whose properties also have setters. The class holds no logic of its own, so callers read any
 * column and may swap a settable one at any time. A set stores the given reference with no check,
 * so a null is kept exactly as passed.
 */
using System;

namespace Prilarix.Data.V3.Huichuan
{
    /// <summary>
    /// Derives from Table, unlike the report classes, which derive from TableReport. It exposes 37
    /// Column properties: 25 get-only and 12 settable.
    /// </summary>
    public class Plan : Table
    {
        /// <summary>
        /// The eighteen readonly fields from planId to deliveryMode can be assigned only in an
        /// initializer or a constructor, so their properties return the same reference for the
        /// object's whole life.
        /// </summary>
        private readonly Column planId;
        private readonly Column type;
        private readonly Column pause;
        private readonly Column state;
        private readonly Column optTarget;
        private readonly Column delivery;
        private readonly Column objectives;
        private readonly Column trackArgs;
        private readonly Column targetings;
        private readonly Column budget;
        private readonly Column schedule;
        private readonly Column startDate;
        private readonly Column endDate;
        private readonly Column chargeType;
        private readonly Column bids;
        private readonly Column anxtStatus;
        private readonly Column enableAnxt;
        private readonly Column deliveryMode;
        /// <summary>
        /// The fields from componentFlag to matchFactor are not readonly because their properties
        /// have setters that overwrite them. Each holds the default value of Column until something
        /// assigns it.
        /// </summary>
        private Column componentFlag;
        private Column negativeWords;
        private Column exactNegativeWords;
        /// <summary>
        /// The count columns are separate fields from negativeWords and exactNegativeWords, and the
        /// class stores no link between them. Setting a word column leaves its count column as it
        /// was.
        /// </summary>
        private Column negativeWordsCount;
        private Column exactNegativeWordsCount;
        /// <summary>
        /// The three ratio columns are independent fields, and the class keeps no relation among
        /// them; each setter touches only its own field.
        /// </summary>
        private Column exactRatio;
        private Column phraseRatio;
        private Column abroadRatio;
        private Column enableChengxt;
        private Column negativeReason;
        private Column showMode;
        private Column matchFactor;
        /// <summary>
        /// From cpcBid to repeat the fields are readonly again. These seven are fixed at
        /// construction, like the first eighteen.
        /// </summary>
        private readonly Column cpcBid;
        private readonly Column convertInfoType;
        private readonly Column firstConvertType;
        /// <summary>
        /// Each convert type and its bid are kept in separate fields, and nothing here derives one
        /// from the other.
        /// </summary>
        private readonly Column firstConvertBid;
        private readonly Column secondConvertType;
        private readonly Column secondConvertBid;
        private readonly Column repeat;

        /// <summary>
        /// Returns planId as stored. Like every accessor in this class, it carries NoInlining, so
        /// the JIT keeps it a distinct call instead of folding the field read into the caller.
        /// </summary>
        public Column PlanId
        { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return planId; } }



        public Column Type
        { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return type; } }



        public Column Pause
        { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return pause; } }



        public Column State
        { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return state; } }



        public Column OptTarget
        { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return optTarget; } }



        public Column Delivery
        { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return delivery; } }



        public Column Objectives
        { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return objectives; } }



        public Column TrackArgs
        { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return trackArgs; } }



        public Column Targetings
        { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return targetings; } }



        public Column Budget
        { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return budget; } }



        public Column Schedule
        { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return schedule; } }



        public Column StartDate
        { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return startDate; } }



        public Column EndDate
        { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return endDate; } }



        public Column ChargeType
        { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return chargeType; } }



        /// <summary>
        /// Bids is its own column, apart from CpcBid, FirstConvertBid and SecondConvertBid further
        /// down, and none of them is computed from another.
        /// </summary>
        public Column Bids
        { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return bids; } }



        public Column AnxtStatus
        { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return anxtStatus; } }



        /// <summary>
        /// EnableAnxt is get-only, while EnableChengxt below has a setter, so only the latter can
        /// be swapped after construction.
        /// </summary>
        public Column EnableAnxt
        { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return enableAnxt; } }



        /// <summary>
        /// DeliveryMode is the last get-only property before the settable group.
        /// </summary>
        public Column DeliveryMode
        { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return deliveryMode; } }



        /// <summary>
        /// The setter writes value straight into componentFlag with no null or type check, and a
        /// later get returns that same reference. NoInlining sits on both accessors, so both stay
        /// real calls.
        /// </summary>
        public Column ComponentFlag
        { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return componentFlag; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { componentFlag = value; } }
        /// <summary>
        /// Setting NegativeWords leaves NegativeWordsCount untouched, because each setter writes
        /// only its own field.
        /// </summary>
        public Column NegativeWords
        { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return negativeWords; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { negativeWords = value; } }
        public Column ExactNegativeWords
        { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return exactNegativeWords; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { exactNegativeWords = value; } }
        public Column NegativeWordsCount
        { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return negativeWordsCount; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { negativeWordsCount = value; } }
        public Column ExactNegativeWordsCount
        { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return exactNegativeWordsCount; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { exactNegativeWordsCount = value; } }
        /// <summary>
        /// Replacing ExactRatio changes only exactRatio, so a caller reading PhraseRatio or
        /// AbroadRatio afterwards gets the columns those fields already held.
        /// </summary>
        public Column ExactRatio
        { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return exactRatio; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { exactRatio = value; } }
        public Column PhraseRatio
        { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return phraseRatio; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { phraseRatio = value; } }
        public Column AbroadRatio
        { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return abroadRatio; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { abroadRatio = value; } }
        public Column EnableChengxt
        { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return enableChengxt; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { enableChengxt = value; } }
        /// <summary>
        /// NegativeReason is settable like its neighbours, and assigning null here stores null,
        /// which later reads return as is.
        /// </summary>
        public Column NegativeReason
        { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return negativeReason; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { negativeReason = value; } }
        public Column ShowMode
        { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return showMode; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { showMode = value; } }
        /// <summary>
        /// MatchFactor closes the settable group; from CpcBid onward the properties are get-only
        /// again.
        /// </summary>
        public Column MatchFactor
        { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return matchFactor; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { matchFactor = value; } }



        /// <summary>
        /// CpcBid has no setter, and its field is readonly, so assigning to it outside a
        /// constructor of this class would not compile.
        /// </summary>
        public Column CpcBid
        { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return cpcBid; } }



        public Column ConvertInfoType
        { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return convertInfoType; } }



        public Column FirstConvertType
        { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return firstConvertType; } }



        public Column FirstConvertBid
        { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return firstConvertBid; } }



        public Column SecondConvertType
        { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return secondConvertType; } }



        public Column SecondConvertBid
        { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return secondConvertBid; } }



        /// <summary>
        /// Repeat is the last get-only property. With it, the class exposes 37 Column properties,
        /// 12 of them settable.
        /// </summary>
        public Column Repeat
        { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return repeat; } }
    }
}
