/*
 * Gives zYQf63XkMdcl4te7wf8 a set of parameterless static accessors. Each one returns a string by
 * passing two values to IeEb2A8HRxH.GetString: a key that Xr9N663SsakeEXj8hwu.jQN5T3xqjFP produces
 * from an integer literal, and the shared member M7BNFOkODyJ. The 71 accessors differ only in that
 * literal, which rises by exactly 20 from one method to the next, from 282964 in the first to
 * 284364 in the last. No accessor stores its result or calls another accessor, so every call
 * repeats both the key computation and the lookup. They share only IeEb2A8HRxH and M7BNFOkODyJ as
 * they stand when a call runs, and no call order among them is required.
 */
namespace TDOPOKXQexNqsNdCELK {
    /// <summary>
    ///   一个强类型的资源类，用于查找本地化的字符串等。
    /// </summary>
    internal partial class zYQf63XkMdcl4te7wf8 {
        
        /// <summary>
        /// NoInlining tells the JIT to keep this method as a real call rather than copying its body
        /// into callers, so each accessor stays its own frame in stack traces and profilers.
        /// SpecialName sets the metadata flag the runtime and tools use to mark members with
        /// special meaning, such as property accessors. Every accessor below carries this same pair
        /// of attributes.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string eKmbR4BslRU() {
            // C# evaluates arguments left to right, so jQN5T3xqjFP(282964) runs first and
            // M7BNFOkODyJ is read afterwards, both before GetString starts. Nothing here catches
            // or checks anything, so an exception from either call reaches the caller unchanged.
            // 282964 is the base of the sequence: the accessor at position k, counting from 0,
            // passes 282964 + 20 × k.
            return IeEb2A8HRxH.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(282964), M7BNFOkODyJ);
        }
        
        /// <summary>
        /// Position k = 1: 282964 + 20 × 1 = 282984. The literal decides which key is looked up,
        /// not the method name or where it sits in the class. Moving this method elsewhere in the
        /// file leaves its result unchanged, but editing the literal does change it.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ts1bRslERUD() {
            // Position k = 2: 282964 + 40 = 283004. GetString's result is returned directly, with
            // no trimming, formatting or null handling. Callers receive exactly what GetString
            // produced for this key and M7BNFOkODyJ.
            return IeEb2A8HRxH.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(282984), M7BNFOkODyJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string UgYbRwQhvQT() {
            // Position k = 3: 283024 − 282964 = 60, and 60 / 20 = 3. Each call runs jQN5T3xqjFP
            // again, because no value is kept in a field between calls. A caller that needs the
            // string many times in a loop pays for the key computation and the lookup on every
            // call.
            return IeEb2A8HRxH.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(283004), M7BNFOkODyJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string HOEbRZyUatD() {
            return IeEb2A8HRxH.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(283024), M7BNFOkODyJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string JIGbRpImnc2() {
            return IeEb2A8HRxH.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(283044), M7BNFOkODyJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string VpfbRWfV1sd() {
            // Position k = 5: 282964 + 20 × 5 = 283064. The method is static and takes no
            // parameters, so it needs no instance of zYQf63XkMdcl4te7wf8. The only inputs that can
            // change its result are the literal and whatever M7BNFOkODyJ and IeEb2A8HRxH hold at
            // the moment of the call.
            return IeEb2A8HRxH.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(283064), M7BNFOkODyJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string eblbRadZF4w() {
            return IeEb2A8HRxH.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(283084), M7BNFOkODyJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string FMcbREAglwB() {
            return IeEb2A8HRxH.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(283104), M7BNFOkODyJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string p8XbQ0YqngI() {
            return IeEb2A8HRxH.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(283124), M7BNFOkODyJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string PnQbQHq6TYK() {
            // Position k = 9: 283144 − 282964 = 180, and 180 / 20 = 9. Because both the method and
            // its class are internal, only code in the same assembly can call it. Renaming it
            // affects only those callers; what it returns stays the same.
            return IeEb2A8HRxH.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(283144), M7BNFOkODyJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string mGObQF6qsqr() {
            return IeEb2A8HRxH.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(283164), M7BNFOkODyJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string fnhbQ9Xbkhp() {
            return IeEb2A8HRxH.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(283184), M7BNFOkODyJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string JnIbQb3iZ9i() {
            return IeEb2A8HRxH.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(283204), M7BNFOkODyJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string OFmbQ5Mskku() {
            // Position k = 13: 282964 + 260 = 283224. M7BNFOkODyJ is read without any lock. If
            // another thread assigns it while this call runs, the call may see either the old or
            // the new value, and two back-to-back accessor calls can end up passing different
            // values.
            return IeEb2A8HRxH.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(283224), M7BNFOkODyJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string WojbQGZklDT() {
            return IeEb2A8HRxH.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(283244), M7BNFOkODyJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string SY3bQAIBfyS() {
            // Position k = 15: 283264 − 282964 = 300, and 300 / 20 = 15. The literals strictly
            // increase down the file, so no two accessors pass the same integer. Giving two
            // accessors the same literal would make them request the same key.
            return IeEb2A8HRxH.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(283264), M7BNFOkODyJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string XASbQMZqLk0() {
            return IeEb2A8HRxH.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(283284), M7BNFOkODyJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string dYNbQqnsEjQ() {
            return IeEb2A8HRxH.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(283304), M7BNFOkODyJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string WUKbQus555j() {
            return IeEb2A8HRxH.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(283324), M7BNFOkODyJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string AcjbQCcrx69() {
            return IeEb2A8HRxH.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(283344), M7BNFOkODyJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string G76bQSbWO8U() {
            // Position k = 20: 282964 + 20 × 20 = 283364, so this is the 21st accessor. Like every
            // accessor, it passes M7BNFOkODyJ as the second argument. Changing that one member is
            // the only way to affect what all 71 return without editing them one by one.
            return IeEb2A8HRxH.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(283364), M7BNFOkODyJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ytBbQIU152Q() {
            return IeEb2A8HRxH.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(283384), M7BNFOkODyJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string qhkbQmWmDds() {
            return IeEb2A8HRxH.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(283404), M7BNFOkODyJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LllbQjSOYod() {
            return IeEb2A8HRxH.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(283424), M7BNFOkODyJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string tCRbQd9w6eF() {
            // Position k = 24: 283444 − 282964 = 480, and 480 / 20 = 24. The key is created fresh
            // on each call and handed straight to GetString without being stored. Nothing else in
            // this class sees the key.
            return IeEb2A8HRxH.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(283444), M7BNFOkODyJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string K62bQLVg8vX() {
            return IeEb2A8HRxH.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(283464), M7BNFOkODyJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ayIbQ2tjP8g() {
            return IeEb2A8HRxH.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(283484), M7BNFOkODyJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string EPEbQtdTvPB() {
            // Position k = 27: 282964 + 540 = 283504. With NoInlining, a call from a hot path
            // still costs a full method call, even though the body is a single return statement.
            return IeEb2A8HRxH.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(283504), M7BNFOkODyJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string E4obQRHGYX3() {
            return IeEb2A8HRxH.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(283524), M7BNFOkODyJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LY9bQJGQuxk() {
            return IeEb2A8HRxH.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(283544), M7BNFOkODyJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string rfFbQVTrNSe() {
            return IeEb2A8HRxH.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(283564), M7BNFOkODyJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string QvlbQ4IZGIL() {
            // Position k = 31: 283584 − 282964 = 620, and 620 / 20 = 31. Whatever jQN5T3xqjFP does
            // with its argument happens inside that call. This method only supplies the fixed
            // literal and forwards the result.
            return IeEb2A8HRxH.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(283584), M7BNFOkODyJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string vn7bQsF528J() {
            return IeEb2A8HRxH.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(283604), M7BNFOkODyJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string nVZbQwJ3yhs() {
            return IeEb2A8HRxH.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(283624), M7BNFOkODyJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string hB3bQZyqaF0() {
            // Position k = 34: 282964 + 20 × 34 = 283644. If GetString throws, for example because
            // it cannot find a value, the exception passes straight through this method. There is
            // no fallback string here.
            return IeEb2A8HRxH.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(283644), M7BNFOkODyJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string nAJbQpKUAw8() {
            // Position k = 35: 283664 − 282964 = 700, and 700 / 20 = 35. This is the middle
            // accessor, with 35 before it and 35 after it among the 71.
            return IeEb2A8HRxH.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(283664), M7BNFOkODyJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string V15bQWY0YoD() {
            return IeEb2A8HRxH.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(283684), M7BNFOkODyJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string GPjbQacNNMC() {
            return IeEb2A8HRxH.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(283704), M7BNFOkODyJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string fTcbQEo2Akk() {
            return IeEb2A8HRxH.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(283724), M7BNFOkODyJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string a59bJ0FnDcY() {
            // Position k = 39: 282964 + 780 = 283744. The class keeps the same steps in the same
            // order in every accessor: compute the key, read M7BNFOkODyJ, call GetString, return.
            // A change made to one accessor applies to that accessor alone.
            return IeEb2A8HRxH.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(283744), M7BNFOkODyJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string oGVbJHn4R8i() {
            return IeEb2A8HRxH.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(283764), M7BNFOkODyJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string Cf4bJFsHbii() {
            // Position k = 41: 283784 − 282964 = 820, and 820 / 20 = 41. Because the method is
            // parameterless, a caller cannot pass its own key or second argument. The pairing of
            // this literal with M7BNFOkODyJ is fixed by this method.
            return IeEb2A8HRxH.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(283784), M7BNFOkODyJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string WkVbJ95i8DS() {
            return IeEb2A8HRxH.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(283804), M7BNFOkODyJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string gcMbJbcnGyy() {
            return IeEb2A8HRxH.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(283824), M7BNFOkODyJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string T82bJ5Lcr9W() {
            // Position k = 44: 282964 + 20 × 44 = 283844. Two calls made with the same M7BNFOkODyJ
            // differ only if jQN5T3xqjFP or GetString themselves give different results, since
            // this body adds no state of its own.
            return IeEb2A8HRxH.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(283844), M7BNFOkODyJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string oPXbJGcP8IG() {
            return IeEb2A8HRxH.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(283864), M7BNFOkODyJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string zvJbJAja3Ug() {
            return IeEb2A8HRxH.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(283884), M7BNFOkODyJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string SWubJMoW1Z1() {
            return IeEb2A8HRxH.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(283904), M7BNFOkODyJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string o65bJqa7oCb() {
            return IeEb2A8HRxH.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(283924), M7BNFOkODyJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string j0ObJuFpMNq() {
            // Position k = 49: 283944 − 282964 = 980, and 980 / 20 = 49, so this is the 50th
            // accessor.
            return IeEb2A8HRxH.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(283944), M7BNFOkODyJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string vMpbJC72p7P() {
            return IeEb2A8HRxH.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(283964), M7BNFOkODyJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string f9hbJShWUTv() {
            return IeEb2A8HRxH.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(283984), M7BNFOkODyJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string wq4bJIGU9bO() {
            // Position k = 52: 282964 + 1040 = 284004. From here on the literals pass 284000 while
            // still keeping the 20-step spacing. Subtracting 282964 and dividing by 20 still gives
            // a whole number, so the method's position can always be recovered from its literal.
            return IeEb2A8HRxH.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(284004), M7BNFOkODyJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string rIybJmCd2Ni() {
            return IeEb2A8HRxH.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(284024), M7BNFOkODyJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string SdPbJjEkE7R() {
            // Position k = 54: 284044 − 282964 = 1080, and 1080 / 20 = 54.
            return IeEb2A8HRxH.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(284044), M7BNFOkODyJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string yjhbJdkuIsm() {
            return IeEb2A8HRxH.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(284064), M7BNFOkODyJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string NO4bJLR5hh2() {
            return IeEb2A8HRxH.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(284084), M7BNFOkODyJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string pMqbJ2dbMqI() {
            return IeEb2A8HRxH.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(284104), M7BNFOkODyJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string GhYbJtfrU1k() {
            return IeEb2A8HRxH.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(284124), M7BNFOkODyJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string d1LbJRBCtO4() {
            // Position k = 59: 282964 + 20 × 59 = 284144. All literals lie between 282964 and
            // 284364, far below int.MaxValue (2,147,483,647), so continuing the sequence for many
            // more accessors stays well within int range.
            return IeEb2A8HRxH.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(284144), M7BNFOkODyJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string t7sbJJZ85r8() {
            return IeEb2A8HRxH.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(284164), M7BNFOkODyJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ta0bJVXoRbS() {
            return IeEb2A8HRxH.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(284184), M7BNFOkODyJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string AvwbJ4fTpVn() {
            // Position k = 62: 284204 − 282964 = 1240, and 1240 / 20 = 62.
            return IeEb2A8HRxH.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(284204), M7BNFOkODyJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string T2LbJsVmnQu() {
            return IeEb2A8HRxH.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(284224), M7BNFOkODyJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string VaAbJwHQcU4() {
            return IeEb2A8HRxH.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(284244), M7BNFOkODyJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ET1bJZvTOeI() {
            // Position k = 65: 282964 + 1300 = 284264. Each accessor runs independently of the
            // others, so callers may use any subset of them in any order.
            return IeEb2A8HRxH.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(284264), M7BNFOkODyJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string DDVbJpUoBjo() {
            return IeEb2A8HRxH.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(284284), M7BNFOkODyJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string FONbJWL5q0x() {
            return IeEb2A8HRxH.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(284304), M7BNFOkODyJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string SgibJaX2FIW() {
            // Position k = 68: 284324 − 282964 = 1360, and 1360 / 20 = 68, so this is the third
            // from last accessor.
            return IeEb2A8HRxH.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(284324), M7BNFOkODyJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string MUSbJEM86ch() {
            return IeEb2A8HRxH.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(284344), M7BNFOkODyJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string hd5bK0ZJY7r() {
            // Last accessor, position k = 70: 282964 + 20 × 70 = 284364. That makes 71 accessors
            // in total, counting positions 0 to 70. The next value in the same sequence would be
            // 282964 + 20 × 71 = 284384.
            return IeEb2A8HRxH.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(284364), M7BNFOkODyJ);
        }
    }
}
