/*
 * Keeps the nullable numeric slots of a MeasurementRecord behind paired get and set methods, with
 * long? fields named longValue and double? fields named doubleValue. Each setter overwrites one
 * field with its argument, null included, and each getter returns that field's current value with
 * no conversion, check or side effect. No accessor reads or writes any slot but its own, so the
 * calls can come in any order, and a slot reads back exactly what its last write stored. Every
 * method carries MethodImplOptions.NoInlining, which stops the JIT from folding it into its
 * caller, so each access stays a separate call that shows in stack traces and profiles. Several
 * names end in a 2 that their field does not, as SetDoubleValue102 writes doubleValue10, so the
 * field a method reaches has to be read from its body, not its name.
 */
using ICSharpCode.SharpZipLib.Zip;

namespace App.Numerics {
    internal partial class MeasurementRecord
    {
        /// <summary>
        /// SetLongValue1 stores its argument in longValue1 as given; null clears the slot, and any
        /// long from long.MinValue to long.MaxValue is kept unchanged because no range or sign
        /// check runs.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SetLongValue1(long? a)
        {
            this.longValue1 = a;
        }

        /// <summary>
        /// GetLongValue2 returns longValue2, and since long? is a value type the caller gets its
        /// own copy: after SetLongValue2(42), a result already held by a caller stays 42 even if
        /// SetLongValue2(7) runs later.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public long? GetLongValue2()
        {
            return this.longValue2;
        }

        /// <summary>
        /// SetLongValue2 replaces whatever longValue2 held without comparing or merging, so writing
        /// 42 twice leaves the slot just as one write of 42 would.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SetLongValue2(long? a)
        {
            this.longValue2 = a;
        }

        /// <summary>
        /// GetDoubleValue1 hands back doubleValue1 with no rounding or filtering; a stored 3.14159
        /// returns as the same double, and a stored NaN or infinity returns as NaN or infinity.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public double? GetDoubleValue1()
        {
            return this.doubleValue1;
        }

        /// <summary>
        /// SetDoubleValue1 accepts any double?, including null, NaN and negative zero, and keeps it
        /// as passed; any check that a measurement is valid has to happen before this call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SetDoubleValue1(double? a)
        {
            this.doubleValue1 = a;
        }

        /// <summary>
        /// GetDoubleValue2 returns null when null was the last value stored in doubleValue2, so
        /// callers test HasValue before using Value, which throws InvalidOperationException on an
        /// empty nullable.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public double? GetDoubleValue2()
        {
            return this.doubleValue2;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SetDoubleValue2(double? a)
        {
            this.doubleValue2 = a;
        }

        /// <summary>
        /// GetDoubleValue3 and SetDoubleValue3 both reach doubleValue3; nothing here derives this
        /// slot from any other, so each of the double slots changes only through its own setter.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public double? GetDoubleValue3()
        {
            return this.doubleValue3;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SetDoubleValue3(double? a)
        {
            this.doubleValue3 = a;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public double? GetDoubleValue4()
        {
            return this.doubleValue4;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SetDoubleValue4(double? a)
        {
            this.doubleValue4 = a;
        }

        /// <summary>
        /// GetDoubleValue5 and SetDoubleValue5 pair on doubleValue5 with the same plain read and
        /// write as the other double slots.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public double? GetDoubleValue5()
        {
            return this.doubleValue5;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SetDoubleValue5(double? a)
        {
            this.doubleValue5 = a;
        }

        /// <summary>
        /// GetLongValue3 returns longValue3; a long written through SetLongValue3 is never narrowed
        /// or converted to double, so 9007199254740993 reads back exactly, unlike in the double
        /// slots.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public long? GetLongValue3()
        {
            return this.longValue3;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SetLongValue3(long? a)
        {
            this.longValue3 = a;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public long? GetLongValue4()
        {
            return this.longValue4;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SetLongValue4(long? a)
        {
            this.longValue4 = a;
        }

        /// <summary>
        /// GetLongValue5 and SetLongValue5 pair on longValue5; setting null and then reading gives
        /// a long? with HasValue false.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public long? GetLongValue5()
        {
            return this.longValue5;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SetLongValue5(long? a)
        {
            this.longValue5 = a;
        }

        /// <summary>
        /// GetDoubleValue6 through GetDoubleValue9 and their setters each reach the field with the
        /// same number, so these names and fields line up one to one.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public double? GetDoubleValue6()
        {
            return this.doubleValue6;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SetDoubleValue6(double? a)
        {
            this.doubleValue6 = a;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public double? GetDoubleValue7()
        {
            return this.doubleValue7;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SetDoubleValue7(double? a)
        {
            this.doubleValue7 = a;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public double? GetDoubleValue8()
        {
            return this.doubleValue8;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SetDoubleValue8(double? a)
        {
            this.doubleValue8 = a;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public double? GetDoubleValue9()
        {
            return this.doubleValue9;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SetDoubleValue9(double? a)
        {
            this.doubleValue9 = a;
        }

        /// <summary>
        /// GetDoubleValue10 reads doubleValue10, the field that SetDoubleValue102 below writes.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public double? GetDoubleValue10()
        {
            return this.doubleValue10;
        }

        /// <summary>
        /// SetDoubleValue102 writes doubleValue10, the field GetDoubleValue10 reads, so
        /// SetDoubleValue102(1.5) followed by GetDoubleValue10() returns 1.5.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SetDoubleValue102(double? a)
        {
            this.doubleValue10 = a;
        }

        /// <summary>
        /// GetLongValue6 through GetLongValue8 and their setters match their fields by number, each
        /// a single read or write of that long? field.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public long? GetLongValue6()
        {
            return this.longValue6;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SetLongValue6(long? a)
        {
            this.longValue6 = a;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public long? GetLongValue7()
        {
            return this.longValue7;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SetLongValue7(long? a)
        {
            this.longValue7 = a;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public long? GetLongValue8()
        {
            return this.longValue8;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SetLongValue8(long? a)
        {
            this.longValue8 = a;
        }

        /// <summary>
        /// GetDoubleValue112 returns doubleValue11, the field that SetDoubleValue11 writes; the
        /// pair matches by field, not by name.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public double? GetDoubleValue112()
        {
            return this.doubleValue11;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SetDoubleValue11(double? a)
        {
            this.doubleValue11 = a;
        }

        /// <summary>
        /// GetDoubleValue122 reads doubleValue12, which SetDoubleValue12 writes, so
        /// SetDoubleValue12(0.25) then GetDoubleValue122() yields 0.25.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public double? GetDoubleValue122()
        {
            return this.doubleValue12;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SetDoubleValue12(double? a)
        {
            this.doubleValue12 = a;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public double? GetDoubleValue13()
        {
            return this.doubleValue13;
        }

        /// <summary>
        /// SetDoubleValue132 writes doubleValue13, the field that GetDoubleValue13 above reads.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SetDoubleValue132(double? a)
        {
            this.doubleValue13 = a;
        }

        /// <summary>
        /// GetDoubleValue142 and SetDoubleValue142 both reach doubleValue14, so this pair shares
        /// the trailing 2 and the same field.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public double? GetDoubleValue142()
        {
            return this.doubleValue14;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SetDoubleValue142(double? a)
        {
            this.doubleValue14 = a;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public double? GetDoubleValue15()
        {
            return this.doubleValue15;
        }

        /// <summary>
        /// SetDoubleValue152 writes doubleValue15, which GetDoubleValue15 reads.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SetDoubleValue152(double? a)
        {
            this.doubleValue15 = a;
        }

        /// <summary>
        /// GetLongValue9 and SetLongValue9 pair on longValue9, with names that match the field.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public long? GetLongValue9()
        {
            return this.longValue9;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SetLongValue9(long? a)
        {
            this.longValue9 = a;
        }

        /// <summary>
        /// GetLongValue102 returns longValue10, the field that SetLongValue10 writes;
        /// SetLongValue10(5) then GetLongValue102() gives 5.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public long? GetLongValue102()
        {
            return this.longValue10;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SetLongValue10(long? a)
        {
            this.longValue10 = a;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public long? GetLongValue11()
        {
            return this.longValue11;
        }

        /// <summary>
        /// SetLongValue112 writes longValue11, the field that GetLongValue11 reads.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SetLongValue112(long? a)
        {
            this.longValue11 = a;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public double? GetDoubleValue16()
        {
            return this.doubleValue16;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SetDoubleValue16(double? a)
        {
            this.doubleValue16 = a;
        }

        /// <summary>
        /// GetDoubleValue172 reads doubleValue17, the field written by SetDoubleValue17.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public double? GetDoubleValue172()
        {
            return this.doubleValue17;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SetDoubleValue17(double? a)
        {
            this.doubleValue17 = a;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public double? GetDoubleValue18()
        {
            return this.doubleValue18;
        }

        /// <summary>
        /// SetDoubleValue182 writes doubleValue18, which GetDoubleValue18 reads.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SetDoubleValue182(double? a)
        {
            this.doubleValue18 = a;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public double? GetDoubleValue19()
        {
            return this.doubleValue19;
        }

        /// <summary>
        /// SetDoubleValue192 writes doubleValue19, which GetDoubleValue19 reads.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SetDoubleValue192(double? a)
        {
            this.doubleValue19 = a;
        }

        /// <summary>
        /// GetDoubleValue20 and SetDoubleValue20 pair on doubleValue20 with matching names.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public double? GetDoubleValue20()
        {
            return this.doubleValue20;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SetDoubleValue20(double? a)
        {
            this.doubleValue20 = a;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public long? GetLongValue12()
        {
            return this.longValue12;
        }

        /// <summary>
        /// SetLongValue122 writes longValue12, the field that GetLongValue12 reads.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SetLongValue122(long? a)
        {
            this.longValue12 = a;
        }

        /// <summary>
        /// GetLongValue132 returns longValue13, which SetLongValue13 writes.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public long? GetLongValue132()
        {
            return this.longValue13;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SetLongValue13(long? a)
        {
            this.longValue13 = a;
        }

        /// <summary>
        /// GetLongValue142 returns longValue14, which SetLongValue14 writes; SetLongValue14(null)
        /// then GetLongValue142() returns an empty long?.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public long? GetLongValue142()
        {
            return this.longValue14;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SetLongValue14(long? a)
        {
            this.longValue14 = a;
        }

        /// <summary>
        /// GetDoubleValue212 and SetDoubleValue212 both reach doubleValue21, so this pair shares
        /// one name form and one field.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public double? GetDoubleValue212()
        {
            return this.doubleValue21;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SetDoubleValue212(double? a)
        {
            this.doubleValue21 = a;
        }

        /// <summary>
        /// GetDoubleValue222 reads doubleValue22, the field SetDoubleValue22 writes.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public double? GetDoubleValue222()
        {
            return this.doubleValue22;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SetDoubleValue22(double? a)
        {
            this.doubleValue22 = a;
        }

        /// <summary>
        /// GetDoubleValue23 and SetDoubleValue23 pair on doubleValue23 with matching names.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public double? GetDoubleValue23()
        {
            return this.doubleValue23;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SetDoubleValue23(double? a)
        {
            this.doubleValue23 = a;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public double? GetDoubleValue24()
        {
            return this.doubleValue24;
        }

        /// <summary>
        /// SetDoubleValue242 writes doubleValue24, which GetDoubleValue24 reads.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SetDoubleValue242(double? a)
        {
            this.doubleValue24 = a;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public double? GetDoubleValue25()
        {
            return this.doubleValue25;
        }

        /// <summary>
        /// SetDoubleValue252 writes doubleValue25, which GetDoubleValue25 reads.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SetDoubleValue252(double? a)
        {
            this.doubleValue25 = a;
        }

        /// <summary>
        /// GetLongValue152 returns longValue15, the field that SetLongValue15 writes.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public long? GetLongValue152()
        {
            return this.longValue15;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SetLongValue15(long? a)
        {
            this.longValue15 = a;
        }

        /// <summary>
        /// GetLongValue162 returns longValue16, the field that SetLongValue16 writes.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public long? GetLongValue162()
        {
            return this.longValue16;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SetLongValue16(long? a)
        {
            this.longValue16 = a;
        }

        /// <summary>
        /// GetLongValue17 and SetLongValue17 pair on longValue17 with matching names.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public long? GetLongValue17()
        {
            return this.longValue17;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SetLongValue17(long? a)
        {
            this.longValue17 = a;
        }

        /// <summary>
        /// GetDoubleValue262 and SetDoubleValue262 both reach doubleValue26, a pair whose names
        /// match each other.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public double? GetDoubleValue262()
        {
            return this.doubleValue26;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SetDoubleValue262(double? a)
        {
            this.doubleValue26 = a;
        }

        /// <summary>
        /// GetDoubleValue27 and SetDoubleValue27 pair on doubleValue27 with matching names.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public double? GetDoubleValue27()
        {
            return this.doubleValue27;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SetDoubleValue27(double? a)
        {
            this.doubleValue27 = a;
        }

        /// <summary>
        /// GetDoubleValue28 and SetDoubleValue28 pair on doubleValue28, the highest double slot
        /// these methods reach.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public double? GetDoubleValue28()
        {
            return this.doubleValue28;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SetDoubleValue28(double? a)
        {
            this.doubleValue28 = a;
        }
    }

}
