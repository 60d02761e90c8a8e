/*
 * Holds forty-six nullable numeric values of a measurement record as read-write properties. Each
 * getter returns, and each setter stores, one backing member directly, with no validation,
 * conversion or rounding. No property reads another, so they can be set in any order and any of
 * them may be left null. Whole-number values are long? and fractional ones double?, so assigning
 * 2.5 to a long? property is a compile error rather than a silent truncation.
 */
namespace App.Numerics
{
    partial class MeasurementRecord
    {
        /// <summary>
        /// Null is stored as given, so a null Metric01 means no value was set and stays distinct
        /// from a recorded 0. A read returns exactly the last value written.
        /// </summary>
        public long? Metric01
        {
            get { return metric01; }
            set { metric01 = value; }
        }

        /// <summary>
        /// As a double?, Metric02 also accepts NaN and positive or negative infinity, and stores
        /// them unchanged because the setter checks nothing. A caller that sums several double
        /// metrics must handle these itself.
        /// </summary>
        public double? Metric02
        {
            get { return metric02; }
            set { metric02 = value; }
        }

        /// <summary>
        /// As a long?, Metric03 takes any whole value from long.MinValue to long.MaxValue or null.
        /// Adding two large values in a caller can overflow, and nothing here guards against that.
        /// </summary>
        public long? Metric03
        {
            get { return metric03; }
            set { metric03 = value; }
        }

        public long? Metric04
        {
            get { return metric04; }
            set { metric04 = value; }
        }

        public long? Metric05
        {
            get { return metric05; }
            set { metric05 = value; }
        }

        public double? Metric06
        {
            get { return metric06; }
            set { metric06 = value; }
        }

        public long? Metric07
        {
            get { return metric07; }
            set { metric07 = value; }
        }

        public long? Metric08
        {
            get { return metric08; }
            set { metric08 = value; }
        }

        public long? Metric09
        {
            get { return metric09; }
            set { metric09 = value; }
        }

        public double? Metric10
        {
            get { return metric10; }
            set { metric10 = value; }
        }

        public long? Metric11
        {
            get { return metric11; }
            set { metric11 = value; }
        }

        public long? Metric12
        {
            get { return metric12; }
            set { metric12 = value; }
        }

        public long? Metric13
        {
            get { return metric13; }
            set { metric13 = value; }
        }

        /// <summary>
        /// Metric14 through Metric18 form a run of double? properties. Code that handles the
        /// metrics by type, not by name, must follow these declared types, which do not simply
        /// alternate.
        /// </summary>
        public double? Metric14
        {
            get { return metric14; }
            set { metric14 = value; }
        }

        public double? Metric15
        {
            get { return metric15; }
            set { metric15 = value; }
        }

        public double? Metric16
        {
            get { return metric16; }
            set { metric16 = value; }
        }

        public double? Metric17
        {
            get { return metric17; }
            set { metric17 = value; }
        }

        public double? Metric18
        {
            get { return metric18; }
            set { metric18 = value; }
        }

        public long? Metric19
        {
            get { return metric19; }
            set { metric19 = value; }
        }

        public long? Metric20
        {
            get { return metric20; }
            set { metric20 = value; }
        }

        public long? Metric21
        {
            get { return metric21; }
            set { metric21 = value; }
        }

        public double? Metric22
        {
            get { return metric22; }
            set { metric22 = value; }
        }

        public double? Metric23
        {
            get { return metric23; }
            set { metric23 = value; }
        }

        public double? Metric24
        {
            get { return metric24; }
            set { metric24 = value; }
        }

        public double? Metric25
        {
            get { return metric25; }
            set { metric25 = value; }
        }

        public double? Metric26
        {
            get { return metric26; }
            set { metric26 = value; }
        }

        /// <summary>
        /// Metric27 through Metric29 switch back to long?. Copying a value from a neighbouring
        /// double? property into these needs an explicit cast, which drops the fraction: 7.9
        /// becomes 7.
        /// </summary>
        public long? Metric27
        {
            get { return metric27; }
            set { metric27 = value; }
        }

        public long? Metric28
        {
            get { return metric28; }
            set { metric28 = value; }
        }

        public long? Metric29
        {
            get { return metric29; }
            set { metric29 = value; }
        }

        public double? Metric30
        {
            get { return metric30; }
            set { metric30 = value; }
        }

        public double? Metric31
        {
            get { return metric31; }
            set { metric31 = value; }
        }

        public double? Metric32
        {
            get { return metric32; }
            set { metric32 = value; }
        }

        public double? Metric33
        {
            get { return metric33; }
            set { metric33 = value; }
        }

        public double? Metric34
        {
            get { return metric34; }
            set { metric34 = value; }
        }

        /// <summary>
        /// Metric35 through Metric37 are long? like the properties around them. Each one still
        /// keeps its own backing member, so writing one leaves the others unchanged.
        /// </summary>
        public long? Metric35
        {
            get { return metric35; }
            set { metric35 = value; }
        }

        public long? Metric36
        {
            get { return metric36; }
            set { metric36 = value; }
        }

        public long? Metric37
        {
            get { return metric37; }
            set { metric37 = value; }
        }

        public double? Metric38
        {
            get { return metric38; }
            set { metric38 = value; }
        }

        public long? Metric39
        {
            get { return metric39; }
            set { metric39 = value; }
        }

        public long? Metric40
        {
            get { return metric40; }
            set { metric40 = value; }
        }

        public long? Metric41
        {
            get { return metric41; }
            set { metric41 = value; }
        }

        public double? Metric42
        {
            get { return metric42; }
            set { metric42 = value; }
        }

        public long? Metric43
        {
            get { return metric43; }
            set { metric43 = value; }
        }

        public long? Metric44
        {
            get { return metric44; }
            set { metric44 = value; }
        }

        public long? Metric45
        {
            get { return metric45; }
            set { metric45 = value; }
        }

        /// <summary>
        /// Metric46 reads and writes DoubleValue01 rather than a member named after itself. Any
        /// code that sets DoubleValue01 therefore changes Metric46, and setting Metric46 changes
        /// DoubleValue01. Renaming or retyping that member means updating this property too.
        /// </summary>
        public double? Metric46
        {
            get { return DoubleValue01; }
            set { DoubleValue01 = value; }
        }
    }
}
