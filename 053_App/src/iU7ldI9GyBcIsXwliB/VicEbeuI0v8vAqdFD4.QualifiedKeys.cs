/*
 * Defines 72 parameterless internal static string accessors on the partial class
 * VicEbeuI0v8vAqdFD4, and each one builds its value the same way. It passes one fixed integer
 * literal to iU7ldI9GyBcIsXwliB.LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10, hands that
 * result together with TUaIpiGdQfV to OaDkG8yD0od.GetString, and returns what comes back. The
 * literals run from 112704 to 113840 in steps of 16, one per accessor in declaration order. The
 * accessors hold no state of their own and do not depend on each other, so they may be called in
 * any order; any caching, checking or failure behaviour comes from jVlIDdbTh10, OaDkG8yD0od and
 * TUaIpiGdQfV rather than from these methods.
 */
namespace iU7ldI9GyBcIsXwliB {
    internal partial class VicEbeuI0v8vAqdFD4 {

        /// <summary>
        /// NoInlining stops the JIT from copying this body into its callers, so every use stays a
        /// real call to this method and shows up as its own frame in stack traces. SpecialName sets
        /// the metadata specialname flag on the method. All 72 accessors carry this same pair of
        /// attributes, so removing them from one accessor changes only that method.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string uYwIhX7qiUl() {
            // C# evaluates arguments left to right, so jVlIDdbTh10(112704) runs before TUaIpiGdQfV
            // is read. If jVlIDdbTh10 throws, TUaIpiGdQfV is not read and GetString is not called,
            // and the exception reaches the caller unchanged because nothing here catches it. The
            // value is computed again on every call, because this method stores nothing, so
            // repeated calls repeat the work in jVlIDdbTh10 and GetString.
            return OaDkG8yD0od.GetString(iU7ldI9GyBcIsXwliB.LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(112704), TUaIpiGdQfV);
        }

        /// <summary>
        /// Apart from its name, this accessor differs from the one above only in its literal. The
        /// literal 112720 is 16 more than 112704, which is the step kept between every neighbouring
        /// pair of accessors in this class.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string hD7Ih1OD1bC() {
            // Whatever GetString returns, including null, is passed straight back to the caller
            // with no check, trim or fallback on the way out, so callers must handle the same
            // cases GetString can produce.
            return OaDkG8yD0od.GetString(iU7ldI9GyBcIsXwliB.LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(112720), TUaIpiGdQfV);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string BtIIhUBs2mm() {
            // The literal is the only thing that decides which value jVlIDdbTh10 is asked for,
            // since the second argument is the same in every accessor. Changing 112736 here
            // changes this accessor's result and leaves every other accessor alone.
            return OaDkG8yD0od.GetString(iU7ldI9GyBcIsXwliB.LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(112736), TUaIpiGdQfV);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string NA9IhRYMkCl() {
            return OaDkG8yD0od.GetString(iU7ldI9GyBcIsXwliB.LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(112752), TUaIpiGdQfV);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string aHMIhNV5BYR() {
            return OaDkG8yD0od.GetString(iU7ldI9GyBcIsXwliB.LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(112768), TUaIpiGdQfV);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string lUbIhy0hiK6() {
            return OaDkG8yD0od.GetString(iU7ldI9GyBcIsXwliB.LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(112784), TUaIpiGdQfV);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string qQIIhz1ARm2() {
            return OaDkG8yD0od.GetString(iU7ldI9GyBcIsXwliB.LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(112800), TUaIpiGdQfV);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string zSnIJYdhuIs() {
            // Each literal follows 112704 + 16 × k, where k is the accessor's position counting
            // from zero. Here 112816 − 112704 = 112, and 112 / 16 = 7, so this is the eighth
            // accessor, which matches its place in the class.
            return OaDkG8yD0od.GetString(iU7ldI9GyBcIsXwliB.LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(112816), TUaIpiGdQfV);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string QYjIJk3JKPH() {
            return OaDkG8yD0od.GetString(iU7ldI9GyBcIsXwliB.LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(112832), TUaIpiGdQfV);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string G7OIJrio6WY() {
            return OaDkG8yD0od.GetString(iU7ldI9GyBcIsXwliB.LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(112848), TUaIpiGdQfV);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string XXCIJ4bNO17() {
            return OaDkG8yD0od.GetString(iU7ldI9GyBcIsXwliB.LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(112864), TUaIpiGdQfV);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string RYFIJCrvdgM() {
            // Callers bind to the method name, not to the literal, so renaming an accessor breaks
            // its callers. Moving methods around inside the class changes no result, because each
            // literal is written into its own body and does not depend on order.
            return OaDkG8yD0od.GetString(iU7ldI9GyBcIsXwliB.LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(112880), TUaIpiGdQfV);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string dhCIJ6NFiaX() {
            return OaDkG8yD0od.GetString(iU7ldI9GyBcIsXwliB.LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(112896), TUaIpiGdQfV);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string UcIIJ9PKqiy() {
            return OaDkG8yD0od.GetString(iU7ldI9GyBcIsXwliB.LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(112912), TUaIpiGdQfV);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string GDhIJmHvSUx() {
            return OaDkG8yD0od.GetString(iU7ldI9GyBcIsXwliB.LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(112928), TUaIpiGdQfV);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string oZPIJuB5J2U() {
            return OaDkG8yD0od.GetString(iU7ldI9GyBcIsXwliB.LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(112944), TUaIpiGdQfV);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string TILIJW0WMVI() {
            // Every accessor passes the same TUaIpiGdQfV as the second argument. A change to what
            // TUaIpiGdQfV holds therefore affects the results of all 72 accessors at once, while
            // the first argument only ever affects the accessor it is written in.
            return OaDkG8yD0od.GetString(iU7ldI9GyBcIsXwliB.LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(112960), TUaIpiGdQfV);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string tjIIJniveOO() {
            return OaDkG8yD0od.GetString(iU7ldI9GyBcIsXwliB.LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(112976), TUaIpiGdQfV);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string arsIJ0C22PJ() {
            return OaDkG8yD0od.GetString(iU7ldI9GyBcIsXwliB.LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(112992), TUaIpiGdQfV);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string LDhIJ8GLFRA() {
            // For a worked check of the numbering, 113008 − 112704 = 304 and 304 / 16 = 19, so
            // this is the accessor at position 19 counting from zero, the twentieth in the class.
            return OaDkG8yD0od.GetString(iU7ldI9GyBcIsXwliB.LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(113008), TUaIpiGdQfV);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string BRGIJd6BmYH() {
            return OaDkG8yD0od.GetString(iU7ldI9GyBcIsXwliB.LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(113024), TUaIpiGdQfV);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string rSfIJVymqLP() {
            return OaDkG8yD0od.GetString(iU7ldI9GyBcIsXwliB.LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(113040), TUaIpiGdQfV);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string b2eIJJDlHYq() {
            return OaDkG8yD0od.GetString(iU7ldI9GyBcIsXwliB.LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(113056), TUaIpiGdQfV);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string EffIJ7tBTZQ() {
            return OaDkG8yD0od.GetString(iU7ldI9GyBcIsXwliB.LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(113072), TUaIpiGdQfV);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string JupIJ5lQc5J() {
            return OaDkG8yD0od.GetString(iU7ldI9GyBcIsXwliB.LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(113088), TUaIpiGdQfV);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string foLIJgkI9iZ() {
            return OaDkG8yD0od.GetString(iU7ldI9GyBcIsXwliB.LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(113104), TUaIpiGdQfV);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string tmeIJSoFr3x() {
            // These methods keep no shared mutable state, so calling them from several threads
            // adds no coordination needs of its own. Whether concurrent calls are sound depends
            // only on jVlIDdbTh10, OaDkG8yD0od.GetString and TUaIpiGdQfV.
            return OaDkG8yD0od.GetString(iU7ldI9GyBcIsXwliB.LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(113120), TUaIpiGdQfV);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string MLKIJHQH47C() {
            return OaDkG8yD0od.GetString(iU7ldI9GyBcIsXwliB.LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(113136), TUaIpiGdQfV);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string KKwIJDmyEwm() {
            return OaDkG8yD0od.GetString(iU7ldI9GyBcIsXwliB.LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(113152), TUaIpiGdQfV);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string VpXIJvBiXbE() {
            return OaDkG8yD0od.GetString(iU7ldI9GyBcIsXwliB.LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(113168), TUaIpiGdQfV);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string FkcIJE2KJWM() {
            return OaDkG8yD0od.GetString(iU7ldI9GyBcIsXwliB.LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(113184), TUaIpiGdQfV);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string HWSIJXwO8PP() {
            return OaDkG8yD0od.GetString(iU7ldI9GyBcIsXwliB.LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(113200), TUaIpiGdQfV);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string SMXIJ1qc9J2() {
            return OaDkG8yD0od.GetString(iU7ldI9GyBcIsXwliB.LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(113216), TUaIpiGdQfV);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string StYIJUWPBXh() {
            return OaDkG8yD0od.GetString(iU7ldI9GyBcIsXwliB.LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(113232), TUaIpiGdQfV);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string eNEIJRBvZ3h() {
            // The first argument is an int literal, so it is fixed when the code is compiled. No
            // runtime input reaches this accessor, and the only way its result can vary between
            // calls is through jVlIDdbTh10, TUaIpiGdQfV or GetString.
            return OaDkG8yD0od.GetString(iU7ldI9GyBcIsXwliB.LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(113248), TUaIpiGdQfV);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string YerIJNPYTyU() {
            return OaDkG8yD0od.GetString(iU7ldI9GyBcIsXwliB.LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(113264), TUaIpiGdQfV);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string CkMIJyo8hcp() {
            return OaDkG8yD0od.GetString(iU7ldI9GyBcIsXwliB.LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(113280), TUaIpiGdQfV);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string hORIJz4jW7E() {
            return OaDkG8yD0od.GetString(iU7ldI9GyBcIsXwliB.LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(113296), TUaIpiGdQfV);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string TEBIlY58ovy() {
            return OaDkG8yD0od.GetString(iU7ldI9GyBcIsXwliB.LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(113312), TUaIpiGdQfV);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string pXqIlkWnx34() {
            return OaDkG8yD0od.GetString(iU7ldI9GyBcIsXwliB.LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(113328), TUaIpiGdQfV);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string LhQIlrftX1Y() {
            return OaDkG8yD0od.GetString(iU7ldI9GyBcIsXwliB.LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(113344), TUaIpiGdQfV);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string BrxIl4DSDQb() {
            return OaDkG8yD0od.GetString(iU7ldI9GyBcIsXwliB.LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(113360), TUaIpiGdQfV);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string zyYIlCeqOlv() {
            // Each accessor spends its whole body on this one return expression, with no locals
            // and no branches. That means an exception from either call here, or a null
            // OaDkG8yD0od, surfaces directly at the caller of this accessor.
            return OaDkG8yD0od.GetString(iU7ldI9GyBcIsXwliB.LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(113376), TUaIpiGdQfV);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string menIl6e8xgh() {
            return OaDkG8yD0od.GetString(iU7ldI9GyBcIsXwliB.LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(113392), TUaIpiGdQfV);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string EO2Il9YFRUC() {
            return OaDkG8yD0od.GetString(iU7ldI9GyBcIsXwliB.LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(113408), TUaIpiGdQfV);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string LVyIlmAqFum() {
            return OaDkG8yD0od.GetString(iU7ldI9GyBcIsXwliB.LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(113424), TUaIpiGdQfV);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string RftIlu9gfUT() {
            return OaDkG8yD0od.GetString(iU7ldI9GyBcIsXwliB.LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(113440), TUaIpiGdQfV);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string PdiIlWEGlwv() {
            return OaDkG8yD0od.GetString(iU7ldI9GyBcIsXwliB.LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(113456), TUaIpiGdQfV);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string VNiIlnIEZPK() {
            return OaDkG8yD0od.GetString(iU7ldI9GyBcIsXwliB.LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(113472), TUaIpiGdQfV);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string admIl0Z2AQS() {
            return OaDkG8yD0od.GetString(iU7ldI9GyBcIsXwliB.LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(113488), TUaIpiGdQfV);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string NC7Il82rJ5I() {
            // As in every other accessor, the result of jVlIDdbTh10(113504) is never stored. It
            // goes straight into GetString, so any value jVlIDdbTh10 produces here lives only for
            // the length of this call.
            return OaDkG8yD0od.GetString(iU7ldI9GyBcIsXwliB.LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(113504), TUaIpiGdQfV);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string Tw2IldXttju() {
            return OaDkG8yD0od.GetString(iU7ldI9GyBcIsXwliB.LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(113520), TUaIpiGdQfV);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string gwIIlVyNQVg() {
            return OaDkG8yD0od.GetString(iU7ldI9GyBcIsXwliB.LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(113536), TUaIpiGdQfV);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string hmJIlJWF3iW() {
            return OaDkG8yD0od.GetString(iU7ldI9GyBcIsXwliB.LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(113552), TUaIpiGdQfV);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string bLKIl757EQY() {
            return OaDkG8yD0od.GetString(iU7ldI9GyBcIsXwliB.LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(113568), TUaIpiGdQfV);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string iDfIl5s8wd7() {
            return OaDkG8yD0od.GetString(iU7ldI9GyBcIsXwliB.LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(113584), TUaIpiGdQfV);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string wF1Ilgxk5rj() {
            return OaDkG8yD0od.GetString(iU7ldI9GyBcIsXwliB.LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(113600), TUaIpiGdQfV);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string AQlIlSNeKYp() {
            return OaDkG8yD0od.GetString(iU7ldI9GyBcIsXwliB.LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(113616), TUaIpiGdQfV);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string rrkIlHf1ojF() {
            // The literal 113632 sits at position 58 counting from zero, because 113632 − 112704 =
            // 928 and 928 / 16 = 58. Keeping the 16-step spacing intact lets a maintainer recover
            // an accessor's position from its literal alone.
            return OaDkG8yD0od.GetString(iU7ldI9GyBcIsXwliB.LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(113632), TUaIpiGdQfV);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string NNgIlD9bPFL() {
            return OaDkG8yD0od.GetString(iU7ldI9GyBcIsXwliB.LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(113648), TUaIpiGdQfV);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string bsHIlvfwJpi() {
            return OaDkG8yD0od.GetString(iU7ldI9GyBcIsXwliB.LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(113664), TUaIpiGdQfV);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string yOLIlE5Q3Kw() {
            return OaDkG8yD0od.GetString(iU7ldI9GyBcIsXwliB.LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(113680), TUaIpiGdQfV);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string ANXIlXrNsnD() {
            return OaDkG8yD0od.GetString(iU7ldI9GyBcIsXwliB.LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(113696), TUaIpiGdQfV);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string VLkIl1Y2LIe() {
            return OaDkG8yD0od.GetString(iU7ldI9GyBcIsXwliB.LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(113712), TUaIpiGdQfV);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string jCPIlUxeoXp() {
            return OaDkG8yD0od.GetString(iU7ldI9GyBcIsXwliB.LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(113728), TUaIpiGdQfV);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string kg5IlRXLERV() {
            return OaDkG8yD0od.GetString(iU7ldI9GyBcIsXwliB.LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(113744), TUaIpiGdQfV);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string kT6IlNB1UL9() {
            // This accessor is one of several whose method names differ by only a few characters,
            // so a mistake in copying a name at a call site can silently pick a neighbour that
            // returns a different value without any compile error.
            return OaDkG8yD0od.GetString(iU7ldI9GyBcIsXwliB.LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(113760), TUaIpiGdQfV);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string AxTIlySkeIZ() {
            return OaDkG8yD0od.GetString(iU7ldI9GyBcIsXwliB.LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(113776), TUaIpiGdQfV);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string S2qIlzOSPXn() {
            return OaDkG8yD0od.GetString(iU7ldI9GyBcIsXwliB.LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(113792), TUaIpiGdQfV);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string UtwI7Y0yRe8() {
            return OaDkG8yD0od.GetString(iU7ldI9GyBcIsXwliB.LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(113808), TUaIpiGdQfV);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string hMII7kxqx1I() {
            return OaDkG8yD0od.GetString(iU7ldI9GyBcIsXwliB.LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(113824), TUaIpiGdQfV);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string dmUI7rfGn2J() {
            // This final accessor passes 113840, the highest literal in the class. Since 113840 −
            // 112704 = 1136 and 1136 / 16 = 71, the sequence from 112704 to here covers 72
            // accessors, with no gaps and no repeated literal anywhere in the class.
            return OaDkG8yD0od.GetString(iU7ldI9GyBcIsXwliB.LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(113840), TUaIpiGdQfV);
        }
    }
}
