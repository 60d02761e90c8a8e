/*
 * Returns text through parameterless static accessors, each built the same way: it passes one
 * fixed integer to uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb, then hands that result and
 * the member RvdtFkO0GlJ to nwiud8NcDgN.GetString and returns what comes back. Nothing is cached,
 * so every call repeats both steps and reflects whatever nwiud8NcDgN and RvdtFkO0GlJ hold at that
 * moment. The 72 accessors share no state of their own and need no call order. The digits in each
 * method name equal the literal each one passes.
 */
namespace UtHml5yCOn7V4y3Qur {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    internal partial class o3WgSETaaRsottuXkm {

        /// <summary>
        /// NoInlining stops the JIT from inlining this method into its callers, so every accessor
        /// remains a real call with its own stack frame. This first accessor spells the attribute
        /// with global:: and the full MethodImplAttribute name. The later ones use the short form.
        /// Both bind to the same attribute; global:: only protects against a nearer namespace or
        /// type named System shadowing the framework one.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
       internal static string GetText105906() {
            // C# evaluates arguments left to right, so m3rt5wNHPKb(105906) runs before RvdtFkO0GlJ
            // is read. If m3rt5wNHPKb throws, GetString is never reached and the exception leaves
            // this accessor unchanged, since nothing here catches it.
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(105906), RvdtFkO0GlJ);
        }

        /// <summary>
        /// The Attribute suffix may be dropped in C#, so MethodImpl here names the same
        /// MethodImplAttribute as the fully qualified spelling above. Behaviour is identical.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetText105922() {
            // Worked example of the numbering: this accessor passes 105922, which is 105906 + 16.
            // From 105906 up to 106146 the literals rise by 16 each time, giving 16 accessors in
            // that first run.
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(105922), RvdtFkO0GlJ);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetText105938() {
            // The method name is not read at run time; only the literal argument decides which
            // value m3rt5wNHPKb produces. Editing the literal without renaming the method, or the
            // reverse, makes name and argument disagree, and callers would still compile.
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(105938), RvdtFkO0GlJ);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetText105954() {
            // Whatever GetString returns, null included, goes straight back to the caller. No
            // fallback text, trimming or formatting is applied.
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(105954), RvdtFkO0GlJ);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetText105970() {
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(105970), RvdtFkO0GlJ);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetText105986() {
            // Each accessor is independent of its neighbours, so moving, reordering or deleting
            // one affects only the callers that bind to that method name.
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(105986), RvdtFkO0GlJ);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetText106002() {
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(106002), RvdtFkO0GlJ);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetText106018() {
            // The literal is an int constant, and every value in this class lies between 61352 and
            // 107024. That is far inside the int range, so no conversion or overflow can arise
            // before m3rt5wNHPKb receives it.
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(106018), RvdtFkO0GlJ);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetText106034() {
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(106034), RvdtFkO0GlJ);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetText106050() {
            // These methods write no state themselves; any effect of a call comes from m3rt5wNHPKb
            // and GetString, whose behaviour on concurrent use is decided by their own code.
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(106050), RvdtFkO0GlJ);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetText106066() {
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(106066), RvdtFkO0GlJ);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetText106082() {
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(106082), RvdtFkO0GlJ);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetText106098() {
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(106098), RvdtFkO0GlJ);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetText106114() {
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(106114), RvdtFkO0GlJ);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetText106130() {
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(106130), RvdtFkO0GlJ);
        }

        /// <summary>
        /// 106146 closes the first run of the sequence. The next accessor does not continue with
        /// 106162.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetText106146() {
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(106146), RvdtFkO0GlJ);
        }

        /// <summary>
        /// The step here is 14, not 16: 106160 − 106146 = 14. From 106160 a second run resumes with
        /// steps of 16 and ends at 106448, which is 19 accessors in all.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetText106160() {
            // Traced: GetText106160 passes 106160 to m3rt5wNHPKb, and the result plus RvdtFkO0GlJ
            // go to GetString. The name and literal agree, as in every other accessor.
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(106160), RvdtFkO0GlJ);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetText106176() {
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(106176), RvdtFkO0GlJ);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetText106192() {
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(106192), RvdtFkO0GlJ);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetText106208() {
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(106208), RvdtFkO0GlJ);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetText106224() {
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(106224), RvdtFkO0GlJ);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetText106240() {
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(106240), RvdtFkO0GlJ);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetText106256() {
            // A new accessor should copy this exact shape, including the NoInlining attribute, the
            // static modifier, and matching digits in the name and the literal, so that it behaves
            // like the rest of the class.
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(106256), RvdtFkO0GlJ);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetText106272() {
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(106272), RvdtFkO0GlJ);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetText106288() {
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(106288), RvdtFkO0GlJ);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetText106304() {
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(106304), RvdtFkO0GlJ);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetText106320() {
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(106320), RvdtFkO0GlJ);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetText106336() {
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(106336), RvdtFkO0GlJ);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetText106352() {
            // Every integer used in this class appears only once, so no two accessors here ask
            // m3rt5wNHPKb for the same argument.
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(106352), RvdtFkO0GlJ);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetText106368() {
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(106368), RvdtFkO0GlJ);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetText106384() {
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(106384), RvdtFkO0GlJ);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetText106400() {
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(106400), RvdtFkO0GlJ);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetText106416() {
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(106416), RvdtFkO0GlJ);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetText106432() {
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(106432), RvdtFkO0GlJ);
        }

        /// <summary>
        /// 106448 is the last value of the second run: 106160 + 18 × 16 = 106448.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetText106448() {
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(106448), RvdtFkO0GlJ);
        }

        /// <summary>
        /// This accessor sits outside the surrounding sequence. Its literal, 61352, is far below
        /// its neighbours 106448 and 106464. Its place in the file has no bearing on behaviour,
        /// because each method stands alone.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetText61352() {
            // Traced: m3rt5wNHPKb(61352) is evaluated first, then RvdtFkO0GlJ is read, then
            // GetString is called. These are the same three steps in the same order as every other
            // accessor, differing only in the literal.
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(61352), RvdtFkO0GlJ);
        }

        /// <summary>
        /// The third run starts here. 106464 is 106448 + 16, so the step of 16 carries on across
        /// the out-of-sequence accessor above, and the run continues to 107024.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetText106464() {
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(106464), RvdtFkO0GlJ);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetText106480() {
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(106480), RvdtFkO0GlJ);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetText106496() {
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(106496), RvdtFkO0GlJ);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetText106512() {
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(106512), RvdtFkO0GlJ);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetText106528() {
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(106528), RvdtFkO0GlJ);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetText106544() {
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(106544), RvdtFkO0GlJ);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetText106560() {
            // The return type is string, so callers receive exactly what GetString yields; no
            // conversion is applied between GetString and the caller.
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(106560), RvdtFkO0GlJ);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetText106576() {
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(106576), RvdtFkO0GlJ);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetText106592() {
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(106592), RvdtFkO0GlJ);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetText106608() {
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(106608), RvdtFkO0GlJ);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetText106624() {
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(106624), RvdtFkO0GlJ);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetText106640() {
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(106640), RvdtFkO0GlJ);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetText106656() {
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(106656), RvdtFkO0GlJ);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetText106672() {
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(106672), RvdtFkO0GlJ);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetText106688() {
            // Because every call repeats the m3rt5wNHPKb call and the read of RvdtFkO0GlJ, a
            // change to RvdtFkO0GlJ between two calls of this accessor can give two different
            // strings.
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(106688), RvdtFkO0GlJ);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetText106704() {
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(106704), RvdtFkO0GlJ);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetText106720() {
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(106720), RvdtFkO0GlJ);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetText106736() {
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(106736), RvdtFkO0GlJ);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetText106752() {
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(106752), RvdtFkO0GlJ);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetText106768() {
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(106768), RvdtFkO0GlJ);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetText106784() {
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(106784), RvdtFkO0GlJ);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetText106800() {
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(106800), RvdtFkO0GlJ);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetText106816() {
            // Callers that need the same text many times pay for both calls on each use. Keeping a
            // local copy is up to the caller, because nothing is stored here.
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(106816), RvdtFkO0GlJ);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetText106832() {
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(106832), RvdtFkO0GlJ);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetText106848() {
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(106848), RvdtFkO0GlJ);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetText106864() {
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(106864), RvdtFkO0GlJ);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetText106880() {
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(106880), RvdtFkO0GlJ);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetText106896() {
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(106896), RvdtFkO0GlJ);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetText106912() {
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(106912), RvdtFkO0GlJ);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetText106928() {
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(106928), RvdtFkO0GlJ);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetText106944() {
            // Internal visibility limits these accessors to the declaring assembly, unless
            // InternalsVisibleTo grants access to another assembly. Renaming one therefore breaks
            // only call sites that assembly can see.
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(106944), RvdtFkO0GlJ);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetText106960() {
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(106960), RvdtFkO0GlJ);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetText106976() {
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(106976), RvdtFkO0GlJ);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetText106992() {
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(106992), RvdtFkO0GlJ);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetText107008() {
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(107008), RvdtFkO0GlJ);
        }

        /// <summary>
        /// Final accessor. Counted from 106464 in steps of 16, 107024 is 106464 + 35 × 16, so the
        /// third run holds 36 accessors. Adding the 16 of the first run, the 19 of the second and
        /// the single 61352 accessor gives 72.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetText107024() {
            // Same evaluation order as every accessor above: the m3rt5wNHPKb call, then the read
            // of RvdtFkO0GlJ, then GetString. Its result is returned unchanged.
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(107024), RvdtFkO0GlJ);
        }
    }
}
