/*
 * Gives the class 71 parameterless string accessors. Each accessor passes a fixed integer to
 * j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP, then hands that result and the member
 * Y4wYj7bevlI to dQX9tHtGpw9.GetString, and returns what GetString gives back. The integers start
 * at 226764 and rise by exactly 16 from each method to the next, ending at 227884, so accessor k
 * uses 226764 + 16 × k. None of these methods store anything or depend on one another, and no
 * order of calls is required. Every call runs both lookups again, so the result depends only on
 * jQN5T3xqjFP, GetString and the value Y4wYj7bevlI holds at the moment of the call.
 */
namespace KyYwtLXZTWJZ3mGBxWS {
    internal partial class sfkG7TXJ1SepoVyb1Ur {

        /// <summary>
        /// Accessor 0, whose constant 226764 is the base of the 16-step sequence. NoInlining keeps
        /// the JIT from copying this body into callers, so every use goes through this method.
        /// SpecialName sets the metadata flag that marks the method's name as special to tools that
        /// read it.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string d3y9UmxOjuq() {
            // Runs in two steps. jQN5T3xqjFP maps 226764 to an intermediate value, and GetString
            // combines that value with Y4wYj7bevlI to build the string. Nothing is cached, so a
            // repeated call repeats both steps.
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(226764), Y4wYj7bevlI);
        }

        /// <summary>
        /// Accessor 1: 226764 + 16 × 1 = 226780. Apart from the constant, the body is the same as
        /// d3y9UmxOjuq's.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string omU9UjeCguU() {
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(226780), Y4wYj7bevlI);
        }

        /// <summary>
        /// Accessor 2: 226764 + 16 × 2 = 226796, passed through the same two lookups.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string xUF9Ud6GxVa() {
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(226796), Y4wYj7bevlI);
        }

        /// <summary>
        /// Accessor 3 uses 226812, which is 226764 + 48.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string OM29ULkq34M() {
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(226812), Y4wYj7bevlI);
        }

        /// <summary>
        /// Accessor 4: 226764 + 16 × 4 = 226828.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string T2p9U2yGscF() {
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(226828), Y4wYj7bevlI);
        }

        /// <summary>
        /// Accessor 5 uses 226844. That is the constant of the method above plus 16.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string KD69UtNESyx() {
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(226844), Y4wYj7bevlI);
        }

        /// <summary>
        /// Accessor 6: 226764 + 96 = 226860.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string f2P9URCJtfC() {
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(226860), Y4wYj7bevlI);
        }

        /// <summary>
        /// Accessor 7: 226764 + 16 × 7 = 226876, combined with Y4wYj7bevlI as above.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string Y289UJdRyn0() {
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(226876), Y4wYj7bevlI);
        }

        /// <summary>
        /// Accessor 8 uses 226892, which is 226764 + 128.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string XJe9UVOXbvA() {
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(226892), Y4wYj7bevlI);
        }

        /// <summary>
        /// Accessor 9: 226764 + 16 × 9 = 226908.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string R7v9U43pmgF() {
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(226908), Y4wYj7bevlI);
        }

        /// <summary>
        /// Accessor 10 uses 226924, which is 226764 + 160.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string CJx9Use2qur() {
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(226924), Y4wYj7bevlI);
        }

        /// <summary>
        /// Accessor 11: 226764 + 16 × 11 = 226940.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string qWQ9UwCHeZN() {
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(226940), Y4wYj7bevlI);
        }

        /// <summary>
        /// Accessor 12 uses 226956. That is the previous constant, 226940, plus 16.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string lEB9UZWuQm0() {
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(226956), Y4wYj7bevlI);
        }

        /// <summary>
        /// Accessor 13: 226764 + 208 = 226972.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string GIN9Up6AT7J() {
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(226972), Y4wYj7bevlI);
        }

        /// <summary>
        /// Accessor 14: 226764 + 16 × 14 = 226988.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string z179UWeol6u() {
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(226988), Y4wYj7bevlI);
        }

        /// <summary>
        /// Accessor 15 uses 227004, which is 226764 + 240.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string uWN9UaC1o0s() {
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(227004), Y4wYj7bevlI);
        }

        /// <summary>
        /// Accessor 16: 226764 + 16 × 16 = 227020. This is the same jQN5T3xqjFP then GetString path
        /// with a new constant.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string KmB9UEVT3NS() {
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(227020), Y4wYj7bevlI);
        }

        /// <summary>
        /// Accessor 17 uses 227036, which is 226764 + 272.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string hTZ9w0olxOe() {
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(227036), Y4wYj7bevlI);
        }

        /// <summary>
        /// Accessor 18: 226764 + 16 × 18 = 227052.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string kxA9wH7arHF() {
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(227052), Y4wYj7bevlI);
        }

        /// <summary>
        /// Accessor 19 uses 227068, the previous 227052 plus 16.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string mDB9wFF3BL3() {
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(227068), Y4wYj7bevlI);
        }

        /// <summary>
        /// Accessor 20: 226764 + 320 = 227084.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string DAw9w9vnBof() {
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(227084), Y4wYj7bevlI);
        }

        /// <summary>
        /// Accessor 21: 226764 + 16 × 21 = 227100.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string kDY9wbBEWk6() {
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(227100), Y4wYj7bevlI);
        }

        /// <summary>
        /// Accessor 22 uses 227116, which is 226764 + 352.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string ID09w5kmaab() {
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(227116), Y4wYj7bevlI);
        }

        /// <summary>
        /// Accessor 23: 226764 + 16 × 23 = 227132.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string V7u9wGYZPlx() {
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(227132), Y4wYj7bevlI);
        }

        /// <summary>
        /// Accessor 24 uses 227148, which is 226764 + 384.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string Jtg9wAu2W6F() {
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(227148), Y4wYj7bevlI);
        }

        /// <summary>
        /// Accessor 25: 226764 + 16 × 25 = 227164.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string Jfo9wMio544() {
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(227164), Y4wYj7bevlI);
        }

        /// <summary>
        /// Accessor 26 uses 227180, which is 227164 plus 16.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string gQx9wqPN6oQ() {
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(227180), Y4wYj7bevlI);
        }

        /// <summary>
        /// Accessor 27: 226764 + 432 = 227196.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string Jn39wukAUKP() {
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(227196), Y4wYj7bevlI);
        }

        /// <summary>
        /// Accessor 28: 226764 + 16 × 28 = 227212.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string mWV9wC9C59p() {
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(227212), Y4wYj7bevlI);
        }

        /// <summary>
        /// Accessor 29 uses 227228, which is 226764 + 464.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string td39wSh7k8n() {
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(227228), Y4wYj7bevlI);
        }

        /// <summary>
        /// Accessor 30: 226764 + 16 × 30 = 227244.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string aVq9wIqFX8L() {
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(227244), Y4wYj7bevlI);
        }

        /// <summary>
        /// Accessor 31 uses 227260, which is 226764 + 496.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string Ank9wmvWFMN() {
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(227260), Y4wYj7bevlI);
        }

        /// <summary>
        /// Accessor 32: 226764 + 16 × 32 = 227276.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string pKV9wjKpUle() {
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(227276), Y4wYj7bevlI);
        }

        /// <summary>
        /// Accessor 33 uses 227292, the previous 227276 plus 16.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string NS49wdEheWa() {
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(227292), Y4wYj7bevlI);
        }

        /// <summary>
        /// Accessor 34: 226764 + 544 = 227308.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string z2Q9wLjBM5D() {
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(227308), Y4wYj7bevlI);
        }

        /// <summary>
        /// Accessor 35, near the middle of the sequence: 226764 + 16 × 35 = 227324.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string Wuu9w24M5N7() {
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(227324), Y4wYj7bevlI);
        }

        /// <summary>
        /// Accessor 36 uses 227340, which is 226764 + 576.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string zI49wtNRdHe() {
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(227340), Y4wYj7bevlI);
        }

        /// <summary>
        /// Accessor 37: 226764 + 16 × 37 = 227356.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string Ygo9wRDqUS4() {
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(227356), Y4wYj7bevlI);
        }

        /// <summary>
        /// Accessor 38 uses 227372, which is 226764 + 608.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string Dje9wJ2l1XX() {
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(227372), Y4wYj7bevlI);
        }

        /// <summary>
        /// Accessor 39: 226764 + 16 × 39 = 227388.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string O2p9wVvQ50s() {
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(227388), Y4wYj7bevlI);
        }

        /// <summary>
        /// Accessor 40 uses 227404, the previous 227388 plus 16.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string v929w42kKJl() {
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(227404), Y4wYj7bevlI);
        }

        /// <summary>
        /// Accessor 41: 226764 + 656 = 227420.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string ywK9wsQXuJ7() {
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(227420), Y4wYj7bevlI);
        }

        /// <summary>
        /// Accessor 42: 226764 + 16 × 42 = 227436.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string UmU9wwSkIaI() {
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(227436), Y4wYj7bevlI);
        }

        /// <summary>
        /// Accessor 43 uses 227452, which is 226764 + 688.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string oYp9wZ7dkh1() {
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(227452), Y4wYj7bevlI);
        }

        /// <summary>
        /// Accessor 44: 226764 + 16 × 44 = 227468.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string PuK9wpmpSEh() {
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(227468), Y4wYj7bevlI);
        }

        /// <summary>
        /// Accessor 45 uses 227484, which is 226764 + 720.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string VGP9wWXh40i() {
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(227484), Y4wYj7bevlI);
        }

        /// <summary>
        /// Accessor 46: 226764 + 16 × 46 = 227500.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string cu79wa6IsXZ() {
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(227500), Y4wYj7bevlI);
        }

        /// <summary>
        /// Accessor 47 uses 227516, the previous 227500 plus 16.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string KQi9wEchRy8() {
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(227516), Y4wYj7bevlI);
        }

        /// <summary>
        /// Accessor 48: 226764 + 768 = 227532.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string QNT9P0GuEnV() {
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(227532), Y4wYj7bevlI);
        }

        /// <summary>
        /// Accessor 49: 226764 + 16 × 49 = 227548.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string qe69PH8a1oB() {
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(227548), Y4wYj7bevlI);
        }

        /// <summary>
        /// Accessor 50 uses 227564, which is 226764 + 800.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string TZR9PFU4i7i() {
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(227564), Y4wYj7bevlI);
        }

        /// <summary>
        /// Accessor 51: 226764 + 16 × 51 = 227580.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string G1G9P9JVvmV() {
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(227580), Y4wYj7bevlI);
        }

        /// <summary>
        /// Accessor 52 uses 227596, which is 226764 + 832.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string NOm9Pb2QWXO() {
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(227596), Y4wYj7bevlI);
        }

        /// <summary>
        /// Accessor 53: 226764 + 16 × 53 = 227612.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string Ivv9P5uRApR() {
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(227612), Y4wYj7bevlI);
        }

        /// <summary>
        /// Accessor 54 uses 227628, the previous 227612 plus 16.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string zDW9PG61rLr() {
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(227628), Y4wYj7bevlI);
        }

        /// <summary>
        /// Accessor 55: 226764 + 880 = 227644.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string Wt29PAlZuT5() {
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(227644), Y4wYj7bevlI);
        }

        /// <summary>
        /// Accessor 56: 226764 + 16 × 56 = 227660.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string dRF9PMKBK6I() {
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(227660), Y4wYj7bevlI);
        }

        /// <summary>
        /// Accessor 57 uses 227676, which is 226764 + 912.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string hlN9PqkLbX2() {
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(227676), Y4wYj7bevlI);
        }

        /// <summary>
        /// Accessor 58: 226764 + 16 × 58 = 227692.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string DjA9Pu5kAL0() {
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(227692), Y4wYj7bevlI);
        }

        /// <summary>
        /// Accessor 59 uses 227708, which is 226764 + 944.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string kDk9PCUXSom() {
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(227708), Y4wYj7bevlI);
        }

        /// <summary>
        /// Accessor 60: 226764 + 16 × 60 = 227724.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string eW69PSBMvdR() {
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(227724), Y4wYj7bevlI);
        }

        /// <summary>
        /// Accessor 61 uses 227740, the previous 227724 plus 16.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string Wui9PIrkUvp() {
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(227740), Y4wYj7bevlI);
        }

        /// <summary>
        /// Accessor 62: 226764 + 992 = 227756.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string JIX9PmpNa61() {
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(227756), Y4wYj7bevlI);
        }

        /// <summary>
        /// Accessor 63: 226764 + 16 × 63 = 227772.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string vsQ9PjXB0KA() {
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(227772), Y4wYj7bevlI);
        }

        /// <summary>
        /// Accessor 64 uses 227788, which is 226764 + 1024.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string oto9PdZ4r1y() {
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(227788), Y4wYj7bevlI);
        }

        /// <summary>
        /// Accessor 65: 226764 + 16 × 65 = 227804.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string o9K9PLJhXDl() {
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(227804), Y4wYj7bevlI);
        }

        /// <summary>
        /// Accessor 66 uses 227820, which is 226764 + 1056.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string Ym59P2gWnXQ() {
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(227820), Y4wYj7bevlI);
        }

        /// <summary>
        /// Accessor 67: 226764 + 16 × 67 = 227836.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string Qqk9PtIgrXg() {
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(227836), Y4wYj7bevlI);
        }

        /// <summary>
        /// Accessor 68 uses 227852, the previous 227836 plus 16.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string FvI9PROigHM() {
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(227852), Y4wYj7bevlI);
        }

        /// <summary>
        /// Accessor 69: 226764 + 1104 = 227868.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string KbJ9PJaUKSO() {
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(227868), Y4wYj7bevlI);
        }

        /// <summary>
        /// Accessor 70 is the last: 226764 + 16 × 70 = 227884. A following accessor that kept the
        /// same spacing would use 227900.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string myR9PVBwbBg() {
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(227884), Y4wYj7bevlI);
        }
    }
}
