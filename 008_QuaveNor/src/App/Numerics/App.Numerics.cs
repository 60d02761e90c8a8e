/*
 * Declares MeasurementRecord, an internal class whose state is a flat set of private fields:
 * nullable 64-bit whole numbers, nullable double-precision values, and two strings. Nothing in
 * this declaration computes, validates or links the fields; each is a separate slot that holds
 * null until assigned. Because every numeric field is Nullable, a record can tell a measurement
 * that was never set (null) from one set to zero. The class is partial and the fields are private,
 * so any member of MeasurementRecord, in any of its partial declarations, may read or write them,
 * and nothing outside the class can.
 */
namespace App.Numerics {
    using System;
    
    
    internal partial class MeasurementRecord {
        
        /// <summary>
        /// The metricLong and metricDouble numbers count up separately for each type, so a number
        /// shows order only within its own type. For example, metricLong04 is declared after
        /// metricDouble01, and no metricLong shares a slot with the metricDouble of the same
        /// number.
        /// </summary>
        private System.Nullable<long> metricLong01;
        
        private System.Nullable<long> metricLong02;
        
        private System.Nullable<long> metricLong03;
        
        /// <summary>
        /// Arithmetic on double? values is lifted, so a null operand makes the whole result null.
        /// If metricDouble01 is 2.5 and metricDouble02 is null, their sum is null.
        /// GetValueOrDefault() would treat the missing value as 0 and give 2.5 instead, so choose
        /// deliberately which behaviour a calculation needs.
        /// </summary>
        private System.Nullable<double> metricDouble01;
        
        private System.Nullable<long> metricLong04;
        
        private System.Nullable<long> metricLong05;
        
        private System.Nullable<long> metricLong06;
        
        private System.Nullable<double> metricDouble02;
        
        private System.Nullable<double> metricDouble03;
        
        private System.Nullable<double> metricDouble04;
        
        private System.Nullable<double> metricDouble05;
        
        private System.Nullable<double> metricDouble06;
        
        private System.Nullable<double> metricDouble07;
        
        private System.Nullable<double> metricDouble08;
        
        private System.Nullable<double> metricDouble09;
        
        private System.Nullable<double> metricDouble10;
        
        private System.Nullable<double> metricDouble11;
        
        private System.Nullable<double> metricDouble12;
        
        private System.Nullable<double> metricDouble13;
        
        private System.Nullable<double> metricDouble14;
        
        private System.Nullable<double> metricDouble15;
        
        private System.Nullable<double> metricDouble16;
        
        private System.Nullable<double> metricDouble17;
        
        private System.Nullable<double> metricDouble18;
        
        /// <summary>
        /// Lifted comparisons return false when either side is null. The test metricLong07 &gt; 0
        /// is false for null, for 0 and for negatives alike, so check HasValue first when an absent
        /// value must be handled differently from a small one.
        /// </summary>
        private System.Nullable<long> metricLong07;
        
        private System.Nullable<long> metricLong08;
        
        private System.Nullable<long> metricLong09;
        
        private System.Nullable<double> metricDouble19;
        
        private System.Nullable<long> metricLong10;
        
        private System.Nullable<long> metricLong11;
        
        private System.Nullable<long> metricLong12;
        
        private System.Nullable<double> metricDouble20;
        
        private System.Nullable<long> metricLong13;
        
        private System.Nullable<long> metricLong14;
        
        private System.Nullable<long> metricLong15;
        
        private System.Nullable<double> metricDouble21;
        
        private System.Nullable<long> metricLong16;
        
        private System.Nullable<long> metricLong17;
        
        private System.Nullable<long> metricLong18;
        
        private System.Nullable<double> metricDouble22;
        
        private System.Nullable<long> metricLong19;
        
        private System.Nullable<long> metricLong20;
        
        private System.Nullable<long> metricLong21;
        
        private System.Nullable<double> metricDouble23;
        
        private System.Nullable<long> metricLong22;
        
        private System.Nullable<long> metricLong23;
        
        private System.Nullable<long> metricLong24;
        
        private System.Nullable<double> metricDouble24;
        
        /// <summary>
        /// Converting a long? to a double? is implicit, but a double holds integers exactly only up
        /// to 2^53. The value 9007199254740993 in metricLong25 becomes 9007199254740992 once
        /// converted, so comparisons after mixing these types can fail by one.
        /// </summary>
        private System.Nullable<long> metricLong25;
        
        private System.Nullable<long> metricLong26;
        
        private System.Nullable<long> metricLong27;
        
        private System.Nullable<double> metricDouble25;
        
        private System.Nullable<long> metricLong28;
        
        private System.Nullable<long> metricLong29;
        
        private System.Nullable<long> metricLong30;
        
        private System.Nullable<double> metricDouble26;
        
        private System.Nullable<long> metricLong31;
        
        private System.Nullable<long> metricLong32;
        
        private System.Nullable<long> metricLong33;
        
        private System.Nullable<double> metricDouble27;
        
        private System.Nullable<double> metricDouble28;
        
        private System.Nullable<double> metricDouble29;
        
        private System.Nullable<double> metricDouble30;
        
        private System.Nullable<double> metricDouble31;
        
        private System.Nullable<long> metricLong34;
        
        private System.Nullable<long> metricLong35;
        
        private System.Nullable<long> metricLong36;
        
        private System.Nullable<double> metricDouble32;
        
        private System.Nullable<double> metricDouble33;
        
        private System.Nullable<double> metricDouble34;
        
        private System.Nullable<double> metricDouble35;
        
        private System.Nullable<double> metricDouble36;
        
        private System.Nullable<long> metricLong37;
        
        private System.Nullable<long> metricLong38;
        
        private System.Nullable<long> metricLong39;
        
        private System.Nullable<double> metricDouble37;
        
        private System.Nullable<double> metricDouble38;
        
        private System.Nullable<double> metricDouble39;
        
        private System.Nullable<double> metricDouble40;
        
        private System.Nullable<double> metricDouble41;
        
        private System.Nullable<long> metricLong40;
        
        private System.Nullable<long> metricLong41;
        
        private System.Nullable<long> metricLong42;
        
        private System.Nullable<double> metricDouble42;
        
        private System.Nullable<long> metricLong43;
        
        private System.Nullable<long> metricLong44;
        
        private System.Nullable<long> metricLong45;
        
        private System.Nullable<double> metricDouble43;
        
        private System.Nullable<long> metricLong46;
        
        private System.Nullable<long> metricLong47;
        
        private System.Nullable<long> metricLong48;
        
        /// <summary>
        /// The DoubleValueNN and LongValueNN fields form a run separate from the metric fields,
        /// with their own counters for each type. Because the names are PascalCase, they are
        /// different identifiers from the lower-case doubleValueN and longValueN fields further
        /// down.
        /// </summary>
        private System.Nullable<double> DoubleValue01;
        
        private System.Nullable<double> DoubleValue02;
        
        private System.Nullable<double> DoubleValue03;
        
        private System.Nullable<double> DoubleValue04;
        
        private System.Nullable<double> DoubleValue05;
        
        private System.Nullable<long> LongValue01;
        
        private System.Nullable<long> LongValue02;
        
        private System.Nullable<long> LongValue03;
        
        private System.Nullable<double> DoubleValue06;
        
        private System.Nullable<double> DoubleValue07;
        
        private System.Nullable<double> DoubleValue08;
        
        private System.Nullable<double> DoubleValue09;
        
        private System.Nullable<double> DoubleValue10;
        
        /// <summary>
        /// Division of two long? values is integer division when both have values: 7 / 2 gives 3,
        /// and a divisor of 0 throws DivideByZeroException. If either operand is null, the result
        /// is null and nothing throws. For example, LongValue04 = 10 with LongValue05 null gives
        /// null.
        /// </summary>
        private System.Nullable<long> LongValue04;
        
        private System.Nullable<long> LongValue05;
        
        private System.Nullable<long> LongValue06;
        
        /// <summary>
        /// Double division by zero does not throw. 1.0 / 0.0 gives positive infinity and 0.0 / 0.0
        /// gives NaN, and either can be stored here with HasValue true. A set double field is
        /// therefore not proof that the value is finite.
        /// </summary>
        private System.Nullable<double> DoubleValue11;
        
        private System.Nullable<double> DoubleValue12;
        
        private System.Nullable<double> DoubleValue13;
        
        private System.Nullable<double> DoubleValue14;
        
        private System.Nullable<double> DoubleValue15;
        
        private System.Nullable<long> LongValue07;
        
        private System.Nullable<long> LongValue08;
        
        private System.Nullable<long> LongValue09;
        
        private System.Nullable<double> DoubleValue16;
        
        private System.Nullable<double> DoubleValue17;
        
        private System.Nullable<double> DoubleValue18;
        
        private System.Nullable<double> DoubleValue19;
        
        private System.Nullable<double> DoubleValue20;
        
        private System.Nullable<long> LongValue10;
        
        private System.Nullable<long> LongValue11;
        
        private System.Nullable<long> LongValue12;
        
        private System.Nullable<double> DoubleValue21;
        
        private System.Nullable<double> DoubleValue22;
        
        private System.Nullable<double> DoubleValue23;
        
        private System.Nullable<double> DoubleValue24;
        
        private System.Nullable<double> DoubleValue25;
        
        private System.Nullable<long> LongValue13;
        
        private System.Nullable<long> LongValue14;
        
        private System.Nullable<long> LongValue15;
        
        private System.Nullable<double> DoubleValue26;
        
        private System.Nullable<double> DoubleValue27;
        
        private System.Nullable<double> DoubleValue28;
        
        private System.Nullable<double> DoubleValue29;
        
        private System.Nullable<double> DoubleValue30;
        
        private System.Nullable<long> LongValue16;
        
        private System.Nullable<long> LongValue17;
        
        private System.Nullable<long> LongValue18;
        
        private System.Nullable<double> DoubleValue31;
        
        private System.Nullable<long> LongValue19;
        
        private System.Nullable<long> LongValue20;
        
        private System.Nullable<long> LongValue21;
        
        private System.Nullable<double> DoubleValue32;
        
        private System.Nullable<double> DoubleValue33;
        
        private System.Nullable<double> DoubleValue34;
        
        private System.Nullable<double> DoubleValue35;
        
        private System.Nullable<double> DoubleValue36;
        
        private System.Nullable<long> LongValue22;
        
        private System.Nullable<long> LongValue23;
        
        private System.Nullable<long> LongValue24;
        
        private System.Nullable<double> DoubleValue37;
        
        private System.Nullable<double> DoubleValue38;
        
        private System.Nullable<double> DoubleValue39;
        
        private System.Nullable<double> DoubleValue40;
        
        private System.Nullable<double> DoubleValue41;
        
        private System.Nullable<long> LongValue25;
        
        private System.Nullable<long> LongValue26;
        
        private System.Nullable<long> LongValue27;
        
        private System.Nullable<double> DoubleValue42;
        
        private System.Nullable<double> DoubleValue43;
        
        private System.Nullable<double> DoubleValue44;
        
        private System.Nullable<double> DoubleValue45;
        
        private System.Nullable<double> DoubleValue46;
        
        private System.Nullable<long> LongValue28;
        
        private System.Nullable<long> LongValue29;
        
        private System.Nullable<long> LongValue30;
        
        private System.Nullable<double> DoubleValue47;
        
        private System.Nullable<double> DoubleValue48;
        
        private System.Nullable<double> DoubleValue49;
        
        private System.Nullable<double> DoubleValue50;
        
        private System.Nullable<double> DoubleValue51;
        
        private System.Nullable<long> LongValue31;
        
        private System.Nullable<long> LongValue32;
        
        private System.Nullable<long> LongValue33;
        
        private System.Nullable<double> DoubleValue52;
        
        private System.Nullable<double> DoubleValue53;
        
        private System.Nullable<double> DoubleValue54;
        
        private System.Nullable<double> DoubleValue55;
        
        private System.Nullable<double> DoubleValue56;
        
        private System.Nullable<long> LongValue34;
        
        /// <summary>
        /// longValue1 and LongValue01 are distinct fields, because C# is case-sensitive and the
        /// digits differ. Assigning one leaves the other unchanged, so check the exact spelling
        /// when editing.
        /// </summary>
        private System.Nullable<long> longValue1;
        
        private System.Nullable<long> longValue2;
        
        private System.Nullable<double> doubleValue1;
        
        private System.Nullable<double> doubleValue2;
        
        private System.Nullable<double> doubleValue3;
        
        private System.Nullable<double> doubleValue4;
        
        private System.Nullable<double> doubleValue5;
        
        private System.Nullable<long> longValue3;
        
        private System.Nullable<long> longValue4;
        
        private System.Nullable<long> longValue5;
        
        private System.Nullable<double> doubleValue6;
        
        private System.Nullable<double> doubleValue7;
        
        private System.Nullable<double> doubleValue8;
        
        private System.Nullable<double> doubleValue9;
        
        private System.Nullable<double> doubleValue10;
        
        private System.Nullable<long> longValue6;
        
        private System.Nullable<long> longValue7;
        
        private System.Nullable<long> longValue8;
        
        private System.Nullable<double> doubleValue11;
        
        private System.Nullable<double> doubleValue12;
        
        private System.Nullable<double> doubleValue13;
        
        private System.Nullable<double> doubleValue14;
        
        private System.Nullable<double> doubleValue15;
        
        private System.Nullable<long> longValue9;
        
        private System.Nullable<long> longValue10;
        
        private System.Nullable<long> longValue11;
        
        private System.Nullable<double> doubleValue16;
        
        private System.Nullable<double> doubleValue17;
        
        private System.Nullable<double> doubleValue18;
        
        private System.Nullable<double> doubleValue19;
        
        private System.Nullable<double> doubleValue20;
        
        private System.Nullable<long> longValue12;
        
        private System.Nullable<long> longValue13;
        
        private System.Nullable<long> longValue14;
        
        private System.Nullable<double> doubleValue21;
        
        private System.Nullable<double> doubleValue22;
        
        private System.Nullable<double> doubleValue23;
        
        private System.Nullable<double> doubleValue24;
        
        private System.Nullable<double> doubleValue25;
        
        private System.Nullable<long> longValue15;
        
        private System.Nullable<long> longValue16;
        
        private System.Nullable<long> longValue17;
        
        private System.Nullable<double> doubleValue26;
        
        private System.Nullable<double> doubleValue27;
        
        private System.Nullable<double> doubleValue28;
        
        /// <summary>
        /// These fields have descriptive names, but the declaration gives them no link:
        /// playRatioMorning and countMorning are independent slots. Nothing here keeps any ratio
        /// consistent with its matching count or cost.
        /// </summary>
        private System.Nullable<double> playRatioMorning;
        
        private System.Nullable<double> playRatioEvening;
        
        private System.Nullable<long> countMorning;
        
        private System.Nullable<long> countEvening;
        
        private System.Nullable<long> countNight;
        
        private System.Nullable<double> costMorning;
        
        private System.Nullable<double> ratioNight;
        
        private System.Nullable<double> ratioWeekend;
        
        private System.Nullable<double> ratioWeekday;
        
        private System.Nullable<double> costEvening;
        
        private System.Nullable<long> countWeekend;
        
        private System.Nullable<long> countWeekday;
        
        /// <summary>
        /// Reading .Value on a long? that is null throws InvalidOperationException. With
        /// countYearly unset, countYearly.Value fails, while countYearly ?? 0 yields 0.
        /// </summary>
        private System.Nullable<long> countYearly;
        
        private System.Nullable<double> costNight;
        
        private System.Nullable<long> countMonthly;
        
        private System.Nullable<long> countQuarterly;
        
        private System.Nullable<long> countSeasonal;
        
        private System.Nullable<double> costWeekend;
        
        private System.Nullable<long> countPrimary;
        
        private System.Nullable<long> countSecondary;
        
        private System.Nullable<long> countTertiary;
        
        private System.Nullable<double> costWeekday;
        
        private System.Nullable<long> countArchived;
        
        private System.Nullable<long> countPending;
        
        private System.Nullable<long> countFailed;
        
        private System.Nullable<double> costYearly;
        
        /// <summary>
        /// The time fields are long?, so they hold only whole numbers. An explicit cast from
        /// double? to long? truncates toward zero: 2.9 becomes 2 and -2.9 becomes -2. A null
        /// double? casts to a null long? without error.
        /// </summary>
        private System.Nullable<long> timePrimary;
        
        private System.Nullable<long> timeMorning;
        
        private System.Nullable<long> timeEvening;
        
        private System.Nullable<double> costMonthly;
        
        private System.Nullable<double> costQuarterly;
        
        private System.Nullable<double> costSeasonal;
        
        private System.Nullable<double> costRegional;
        
        private System.Nullable<double> costSecondary;
        
        private System.Nullable<long> timeNight;
        
        private System.Nullable<long> timeWeekend;
        
        private System.Nullable<long> timeWeekday;
        
        private System.Nullable<double> ratioYearly;
        
        private System.Nullable<double> ratioMonthly;
        
        private System.Nullable<double> ratioQuarterly;
        
        private System.Nullable<double> ratioSeasonal;
        
        private System.Nullable<double> ratioRegional;
        
        /// <summary>
        /// labelPrimary is a reference-type string, so it starts as null, not as an empty string.
        /// string.IsNullOrEmpty treats both cases as missing, but calling a method such as Length
        /// on a null label throws NullReferenceException.
        /// </summary>
        private string labelPrimary;
        
        private System.Nullable<long> timeSecondary;
        
        /// <summary>
        /// labelSecondary follows the same rule as labelPrimary. It is declared between
        /// timeSecondary and timeTertiary, but for a class, declaration order does not change
        /// behaviour: these are independent fields.
        /// </summary>
        private string labelSecondary;
        
        private System.Nullable<long> timeTertiary;
        
        /// <summary>
        /// Adding long values is unchecked by default, so an overflowing total wraps around without
        /// an error. For example, long.MaxValue + 1 becomes long.MinValue. Wrap such a sum of
        /// clickCount values in a checked context if an overflow must raise OverflowException.
        /// </summary>
        private System.Nullable<long> clickCount;
        
        private System.Nullable<double> cost;
        
        /// <summary>
        /// Lifted == returns true when both sides are null, but NaN == NaN is false. Two records
        /// that both lack ctr compare as equal on that field, while two records that both hold NaN
        /// do not; use double.IsNaN on the value to detect NaN.
        /// </summary>
        private System.Nullable<double> ctr;
        
        private System.Nullable<double> cpc;
        
        private System.Nullable<double> cpm;
        
        /// <summary>
        /// completePlayRatio2 and completePlayCost2 are plain double? slots like the others. Their
        /// suffix is part of the name only, and nothing in this class ties them to any similarly
        /// named field.
        /// </summary>
        private System.Nullable<double> completePlayRatio2;
        
        private System.Nullable<double> completePlayCost2;
        
        private System.Nullable<double> retentionRate;
        
        private System.Nullable<double> keyBehavior;
        
        /// <summary>
        /// avgPlayTime2 is a double?, while the timeX fields are long?. In an expression that mixes
        /// them, the long operand is converted to double first, so the result is a double? and
        /// keeps fractions that a long field would drop.
        /// </summary>
        private System.Nullable<double> avgPlayTime2;
    }
}
