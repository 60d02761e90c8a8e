/*
 * Holds a set of nullable long and double values on MeasurementRecord and exposes them through
 * paired get and set methods plus two properties, retentions and keybehavior. Each getter returns
 * one field and each setter overwrites one field, with no checks, conversions or side effects, so
 * a read returns the last value stored, null included. The numbers in a getter's and setter's
 * names often differ from each other and from the field they share, so match accessors by field,
 * not by name. Every accessor carries NoInlining, so the JIT keeps each access as a real call
 * instead of folding it into the caller.
 */
namespace App.Numerics {
    using System;
    using System.Runtime.CompilerServices;
    
    
    internal partial class MeasurementRecord {
        
        /// <summary>
        /// Stores the argument into LongValue16 without any check. None of the getters in this file
        /// returns LongValue16, so reading the value back has to go through that member directly.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public void SetLongValue012(System.Nullable<long> a) {
            this.LongValue16 = a;
        }
        
        /// <summary>
        /// Reads longValue02, the same field SetLongValue022 writes. For example,
        /// SetLongValue022(7) followed by this call returns 7, and SetLongValue022(null) makes it
        /// return null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public System.Nullable<long> GetLongValue022() {
            return this.longValue02;
        }
        
        /// <summary>
        /// Replaces longValue02 outright. There is no merge or comparison with the old value, so a
        /// null argument clears whatever was stored before.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public void SetLongValue022(System.Nullable<long> a) {
            this.longValue02 = a;
        }
        
        /// <summary>
        /// Returns longValue03 exactly as SetLongValue032 left it. No default is substituted when
        /// the field is null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public System.Nullable<long> GetLongValue032() {
            return this.longValue03;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public void SetLongValue032(System.Nullable<long> a) {
            this.longValue03 = a;
        }
        
        /// <summary>
        /// Pairs with SetDoubleValue042 on doubleValue04. A NaN or infinity stored there is handed
        /// back unchanged, so callers must do their own validation.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public System.Nullable<double> GetDoubleValue042() {
            return this.doubleValue04;
        }
        
        /// <summary>
        /// No range or NaN test is applied: any double, or null, replaces the previous content of
        /// doubleValue04.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public void SetDoubleValue042(System.Nullable<double> a) {
            this.doubleValue04 = a;
        }
        
        /// <summary>
        /// Reads longValue05, which only SetLongValue052 writes in this file.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public System.Nullable<long> GetLongValue052() {
            return this.longValue05;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public void SetLongValue052(System.Nullable<long> a) {
            this.longValue05 = a;
        }
        
        /// <summary>
        /// Reads longValue06, the field SetLongValue062 writes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public System.Nullable<long> GetLongValue062() {
            return this.longValue06;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public void SetLongValue062(System.Nullable<long> a) {
            this.longValue06 = a;
        }
        
        /// <summary>
        /// Its setter is SetLongValue07, without the trailing 2 that the neighbouring setters
        /// carry. Both methods use longValue07.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public System.Nullable<long> GetLongValue072() {
            return this.longValue07;
        }
        
        /// <summary>
        /// Writes longValue07, the field GetLongValue072 returns. Calling SetLongValue07(3) makes
        /// GetLongValue072() return 3.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public void SetLongValue07(System.Nullable<long> a) {
            this.longValue07 = a;
        }
        
        /// <summary>
        /// Reads doubleValue08, written only by SetDoubleValue082 here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public System.Nullable<double> GetDoubleValue082() {
            return this.doubleValue08;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public void SetDoubleValue082(System.Nullable<double> a) {
            this.doubleValue08 = a;
        }
        
        /// <summary>
        /// Reads doubleValue09, written only by SetDoubleValue092 here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public System.Nullable<double> GetDoubleValue092() {
            return this.doubleValue09;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public void SetDoubleValue092(System.Nullable<double> a) {
            this.doubleValue09 = a;
        }
        
        /// <summary>
        /// Reads doubleValue102, and its writer is SetDoubleValue103. For example,
        /// SetDoubleValue103(2.5) makes this method return 2.5, while GetDoubleValue113() is left
        /// untouched because it reads doubleValue112.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public System.Nullable<double> GetDoubleValue102() {
            return this.doubleValue102;
        }
        
        /// <summary>
        /// Writes doubleValue102, the field GetDoubleValue102 returns, not a field numbered 103.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public void SetDoubleValue103(System.Nullable<double> a) {
            this.doubleValue102 = a;
        }
        
        /// <summary>
        /// Both accessors end in 113, but the field they share is doubleValue112.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public System.Nullable<double> GetDoubleValue113() {
            return this.doubleValue112;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public void SetDoubleValue113(System.Nullable<double> a) {
            this.doubleValue112 = a;
        }
        
        /// <summary>
        /// GetDoubleValue123 and SetDoubleValue123 share doubleValue122.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public System.Nullable<double> GetDoubleValue123() {
            return this.doubleValue122;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public void SetDoubleValue123(System.Nullable<double> a) {
            this.doubleValue122 = a;
        }
        
        /// <summary>
        /// GetLongValue133 and SetLongValue133 work on longValue132. Storing 10 through the setter
        /// makes this getter return 10.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public System.Nullable<long> GetLongValue133() {
            return this.longValue132;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public void SetLongValue133(System.Nullable<long> a) {
            this.longValue132 = a;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public System.Nullable<long> GetLongValue143() {
            // This returns longValue142. Its setter is SetLongValue142, not a method numbered 143.
            return this.longValue142;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public void SetLongValue142(System.Nullable<long> a) {
            // This is the only writer of longValue142 here, and GetLongValue143 reads it back.
            this.longValue142 = a;
        }
        
        /// <summary>
        /// GetLongValue153 and SetLongValue153 share longValue152.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public System.Nullable<long> GetLongValue153() {
            return this.longValue152;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public void SetLongValue153(System.Nullable<long> a) {
            this.longValue152 = a;
        }
        
        /// <summary>
        /// Read side of doubleValue162. Its writer is SetDoubleValue162, one number below this
        /// getter's name.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public System.Nullable<double> GetDoubleValue163() {
            return this.doubleValue162;
        }
        
        /// <summary>
        /// Writes doubleValue162. SetDoubleValue162(1.0) makes GetDoubleValue163() return 1.0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public void SetDoubleValue162(System.Nullable<double> a) {
            this.doubleValue162 = a;
        }
        
        /// <summary>
        /// GetDoubleValue173 and SetDoubleValue173 share doubleValue172.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public System.Nullable<double> GetDoubleValue173() {
            return this.doubleValue172;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public void SetDoubleValue173(System.Nullable<double> a) {
            this.doubleValue172 = a;
        }
        
        /// <summary>
        /// Here the getter carries the field's number, 182, and the setter carries 183. The 192 and
        /// 202 pairs below use the same layout.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public System.Nullable<double> GetDoubleValue182() {
            return this.doubleValue182;
        }
        
        /// <summary>
        /// Writes doubleValue182, the field GetDoubleValue182 returns.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public void SetDoubleValue183(System.Nullable<double> a) {
            this.doubleValue182 = a;
        }
        
        /// <summary>
        /// Reads doubleValue192, which SetDoubleValue193 writes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public System.Nullable<double> GetDoubleValue192() {
            return this.doubleValue192;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public void SetDoubleValue193(System.Nullable<double> a) {
            this.doubleValue192 = a;
        }
        
        /// <summary>
        /// Reads doubleValue202, which SetDoubleValue203 writes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public System.Nullable<double> GetDoubleValue202() {
            return this.doubleValue202;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public void SetDoubleValue203(System.Nullable<double> a) {
            this.doubleValue202 = a;
        }

        /// <summary>
        /// Uses the same plain get and set pattern in property form. No SpecialName attribute is
        /// written on it, but the compiler itself flags the generated get_retentions and
        /// set_retentions accessors as special-name methods.
        /// </summary>
        public System.Nullable<long> retentions {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                // The backing field is retentionsStore. Nothing else in this file touches it, so this
                // property is its only access point here.
                return this.retentionsStore;
            }
            // Assigns any value, including null, with no validation or change notification.
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                this.retentionsStore = value;
            }
        }

        /// <summary>
        /// The long pairs 22 and 23 use the field's number unchanged in both accessor names.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public System.Nullable<long> GetLongValue22() {
            return this.longValue22;
        }
        
        /// <summary>
        /// Overwrites longValue22. A later GetLongValue22 returns this argument.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public void SetLongValue22(System.Nullable<long> a) {
            this.longValue22 = a;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public System.Nullable<long> GetLongValue23() {
            return this.longValue23;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public void SetLongValue23(System.Nullable<long> a) {
            this.longValue23 = a;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public System.Nullable<double> GetDoubleValue243() {
            // This figure is kept in doubleValue242, and SetDoubleValue243 is the only method here
            // that writes it.
            return this.doubleValue242;
        }
        
        /// <summary>
        /// Any double is accepted unchanged, including NaN and negative values.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public void SetDoubleValue243(System.Nullable<double> a) {
            this.doubleValue242 = a;
        }
        
        /// <summary>
        /// GetDoubleValue253 and SetDoubleValue253 share doubleValue252.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public System.Nullable<double> GetDoubleValue253() {
            return this.doubleValue252;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public void SetDoubleValue253(System.Nullable<double> a) {
            this.doubleValue252 = a;
        }
        
        /// <summary>
        /// GetDoubleValue263 and SetDoubleValue263 share doubleValue262.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public System.Nullable<double> GetDoubleValue263() {
            return this.doubleValue262;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public void SetDoubleValue263(System.Nullable<double> a) {
            this.doubleValue262 = a;
        }
        
        /// <summary>
        /// GetDoubleValue273 and SetDoubleValue273 share doubleValue272.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public System.Nullable<double> GetDoubleValue273() {
            return this.doubleValue272;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public void SetDoubleValue273(System.Nullable<double> a) {
            this.doubleValue272 = a;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public System.Nullable<double> GetDoubleValue283() {
            // This figure is kept in doubleValue282, and SetDoubleValue283 is the only method here
            // that writes it.
            return this.doubleValue282;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public void SetDoubleValue283(System.Nullable<double> a) {
            this.doubleValue282 = a;
        }

        /// <summary>
        /// Backed by keybehaviorStore. A read returns the last assigned long or null, with no
        /// translation into any other form.
        /// </summary>
        public System.Nullable<long> keybehavior {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return this.keybehaviorStore;
            }
            // Stores the value directly. Assigning null later clears the stored value rather than
            // keeping the old one.
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                this.keybehaviorStore = value;
            }
        }

        /// <summary>
        /// From longValue30 to the end of the class part, each accessor name carries its field's
        /// number exactly.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public System.Nullable<long> GetLongValue30() {
            return this.longValue30;
        }
        
        /// <summary>
        /// Overwrites longValue30, with no link to longValue31 or any other field.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public void SetLongValue30(System.Nullable<long> a) {
            this.longValue30 = a;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public System.Nullable<long> GetLongValue31() {
            return this.longValue31;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public void SetLongValue31(System.Nullable<long> a) {
            this.longValue31 = a;
        }
        
        /// <summary>
        /// The doubles 32 through 36 form a run of five independent pairs. A record can hold any
        /// mix of set and null values among them, because each setter touches only its own field.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public System.Nullable<double> GetDoubleValue32() {
            return this.doubleValue32;
        }
        
        /// <summary>
        /// Stores the argument in doubleValue32 unchanged. NaN written here is returned as NaN by
        /// GetDoubleValue32.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public void SetDoubleValue32(System.Nullable<double> a) {
            this.doubleValue32 = a;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public System.Nullable<double> GetDoubleValue33() {
            return this.doubleValue33;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public void SetDoubleValue33(System.Nullable<double> a) {
            this.doubleValue33 = a;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public System.Nullable<double> GetDoubleValue34() {
            return this.doubleValue34;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public void SetDoubleValue34(System.Nullable<double> a) {
            this.doubleValue34 = a;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public System.Nullable<double> GetDoubleValue35() {
            return this.doubleValue35;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public void SetDoubleValue35(System.Nullable<double> a) {
            this.doubleValue35 = a;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public System.Nullable<double> GetDoubleValue36() {
            return this.doubleValue36;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public void SetDoubleValue36(System.Nullable<double> a) {
            this.doubleValue36 = a;
        }
        
        /// <summary>
        /// The long pairs 37, 38 and 39 follow the same one-field-per-pair rule.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public System.Nullable<long> GetLongValue37() {
            return this.longValue37;
        }
        
        /// <summary>
        /// Replaces longValue37. A null argument makes GetLongValue37 return null afterwards.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public void SetLongValue37(System.Nullable<long> a) {
            this.longValue37 = a;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public System.Nullable<long> GetLongValue38() {
            return this.longValue38;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public void SetLongValue38(System.Nullable<long> a) {
            this.longValue38 = a;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public System.Nullable<long> GetLongValue39() {
            return this.longValue39;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public void SetLongValue39(System.Nullable<long> a) {
            this.longValue39 = a;
        }
        
        /// <summary>
        /// The doubles 40 through 44 are five more independent pairs, each reading and writing only
        /// its own field.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public System.Nullable<double> GetDoubleValue40() {
            return this.doubleValue40;
        }
        
        /// <summary>
        /// Writes doubleValue40. For example, SetDoubleValue40(0.5) makes GetDoubleValue40 return
        /// 0.5 until the next write.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public void SetDoubleValue40(System.Nullable<double> a) {
            this.doubleValue40 = a;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public System.Nullable<double> GetDoubleValue41() {
            return this.doubleValue41;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public void SetDoubleValue41(System.Nullable<double> a) {
            this.doubleValue41 = a;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public System.Nullable<double> GetDoubleValue42() {
            return this.doubleValue42;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public void SetDoubleValue42(System.Nullable<double> a) {
            this.doubleValue42 = a;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public System.Nullable<double> GetDoubleValue43() {
            return this.doubleValue43;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public void SetDoubleValue43(System.Nullable<double> a) {
            this.doubleValue43 = a;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public System.Nullable<double> GetDoubleValue44() {
            return this.doubleValue44;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public void SetDoubleValue44(System.Nullable<double> a) {
            this.doubleValue44 = a;
        }
        
        /// <summary>
        /// GetLongValue45 and SetLongValue45 share longValue45.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public System.Nullable<long> GetLongValue45() {
            return this.longValue45;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public void SetLongValue45(System.Nullable<long> a) {
            this.longValue45 = a;
        }
        
        /// <summary>
        /// Only reads longValue1. No method in this file assigns that field.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public System.Nullable<long> GetLongValue1() {
            return this.longValue1;
        }
    }
}
