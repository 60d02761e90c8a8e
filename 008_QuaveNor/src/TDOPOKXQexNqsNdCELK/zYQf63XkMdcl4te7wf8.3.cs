#pragma warning disable 1591

namespace TDOPOKXQexNqsNdCELK {
    
    
    /// <summary>
    ///   一个强类型的资源类，用于查找本地化的字符串等。
    /// </summary>
    // 此类是由 StronglyTypedResourceBuilder
    // 类通过类似于 ResGen 或 Visual Studio 的工具自动生成的。
    // 若要添加或移除成员，请编辑 .ResX 文件，然后重新运行 ResGen
    // (以 /str 作为命令选项)，或重新生成 VS 项目。
    internal partial class zYQf63XkMdcl4te7wf8 {
        
        /// <summary>
        /// SpecialName sets the metadata flag that marks the method's name as having special
        /// meaning to tools or compilers. NoInlining stops the JIT from copying the body into
        /// callers, so each lookup remains a real call to this method and appears as its own frame
        /// in stack traces. The same pair of attributes sits on every accessor below.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName()]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string eCcbpL30SjY() {
            // Two steps run in order. First, jQN5T3xqjFP turns 252898 into the key. Then GetString
            // looks that key up with M7BNFOkODyJ. Nothing here catches exceptions, so any
            // exception from either call reaches the caller unchanged. What comes back for an
            // unknown key is decided inside GetString, not in this method.
            return IeEb2A8HRxH.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(252898), M7BNFOkODyJ);
        }
        /// <summary>
        /// Apart from its name and integer, this accessor matches the previous one exactly, so any
        /// change to the lookup pattern has to be made in every accessor to keep them consistent.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName()]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string hW9bp2xT8f8() {
            // The argument 252916 is 18 above the previous accessor's 252898. Each integer belongs
            // only to its own method: swapping two of them compiles cleanly but silently swaps the
            // strings their callers receive.
            return IeEb2A8HRxH.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(252916), M7BNFOkODyJ);
        }

        [global::System.Runtime.CompilerServices.SpecialName()]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string O4mbptmOX73() {
            // The argument 252934 continues the run of steps of 18 (252898, 252916, 252934). The
            // run does not hold for the whole class, so a neighbour's integer is no guide for
            // choosing one.
            return IeEb2A8HRxH.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(252934), M7BNFOkODyJ);
        }

        [global::System.Runtime.CompilerServices.SpecialName()]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string csGbpR8roS1() {
            // The accessor takes no parameters, so a caller cannot supply a different second
            // argument for a single lookup. The only way to change it is to change M7BNFOkODyJ,
            // and that affects every accessor at once.
            return IeEb2A8HRxH.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(252952), M7BNFOkODyJ);
        }

        [global::System.Runtime.CompilerServices.SpecialName()]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ycrbpJ7Rv2x() {
            // The argument 252968 is 16 above 252952, not 18. The gap between neighbouring
            // integers varies from place to place.
            return IeEb2A8HRxH.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(252968), M7BNFOkODyJ);
        }

        [global::System.Runtime.CompilerServices.SpecialName()]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string TI7bpV9BsWF() {
            return IeEb2A8HRxH.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(252986), M7BNFOkODyJ);
        }

        [global::System.Runtime.CompilerServices.SpecialName()]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string CEnbp4BdyST() {
            return IeEb2A8HRxH.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(253004), M7BNFOkODyJ);
        }

        [global::System.Runtime.CompilerServices.SpecialName()]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string vfUbpstCUGK() {
            // The return value is whatever GetString produces for this key. No null check or
            // fallback string is applied in between.
            return IeEb2A8HRxH.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(253022), M7BNFOkODyJ);
        }

        [global::System.Runtime.CompilerServices.SpecialName()]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string kIgbpwRP4qT() {
            return IeEb2A8HRxH.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(253040), M7BNFOkODyJ);
        }

        [global::System.Runtime.CompilerServices.SpecialName()]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string snHbpZtQX1X() {
            // The argument 253056 is 16 above the previous 253040. Together with the 16-step near
            // 252968, this shows that the integers are not evenly spaced.
            return IeEb2A8HRxH.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(253056), M7BNFOkODyJ);
        }

        [global::System.Runtime.CompilerServices.SpecialName()]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string mL0bppgGehN() {
            return IeEb2A8HRxH.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(253074), M7BNFOkODyJ);
        }

        [global::System.Runtime.CompilerServices.SpecialName()]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string Y7SbpWRrx57() {
            return IeEb2A8HRxH.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(253092), M7BNFOkODyJ);
        }

        [global::System.Runtime.CompilerServices.SpecialName()]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string nfsbpaMgvVp() {
            return IeEb2A8HRxH.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(253110), M7BNFOkODyJ);
        }

        [global::System.Runtime.CompilerServices.SpecialName()]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GvKbpEkEdYf() {
            return IeEb2A8HRxH.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(253128), M7BNFOkODyJ);
        }

        [global::System.Runtime.CompilerServices.SpecialName()]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ldkbo0H2fq6() {
            // This accessor follows the same two-step path as the first one. Only the integer
            // 253146 differs.
            return IeEb2A8HRxH.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(253146), M7BNFOkODyJ);
        }

        [global::System.Runtime.CompilerServices.SpecialName()]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string C8AboHEJbHi() {
            return IeEb2A8HRxH.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(253164), M7BNFOkODyJ);
        }

        [global::System.Runtime.CompilerServices.SpecialName()]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string DYwboF7bPU5() {
            return IeEb2A8HRxH.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(253182), M7BNFOkODyJ);
        }

        [global::System.Runtime.CompilerServices.SpecialName()]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string udtbo9jqTKg() {
            return IeEb2A8HRxH.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(253200), M7BNFOkODyJ);
        }

        [global::System.Runtime.CompilerServices.SpecialName()]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string wFabobQPO1w() {
            return IeEb2A8HRxH.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(253218), M7BNFOkODyJ);
        }

        [global::System.Runtime.CompilerServices.SpecialName()]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string b3dbo5tTR9e() {
            return IeEb2A8HRxH.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(253236), M7BNFOkODyJ);
        }

        [global::System.Runtime.CompilerServices.SpecialName()]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string icVboGHukIh() {
            // The argument 253252 is 16 above 253236, another place where the usual step of 18
            // does not apply.
            return IeEb2A8HRxH.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(253252), M7BNFOkODyJ);
        }

        [global::System.Runtime.CompilerServices.SpecialName()]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string aL8boA3Su8u() {
            return IeEb2A8HRxH.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(253270), M7BNFOkODyJ);
        }

        [global::System.Runtime.CompilerServices.SpecialName()]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string fslboMgTUlN() {
            return IeEb2A8HRxH.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(253288), M7BNFOkODyJ);
        }

        [global::System.Runtime.CompilerServices.SpecialName()]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string rm1boqAX7RE() {
            return IeEb2A8HRxH.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(253306), M7BNFOkODyJ);
        }

        [global::System.Runtime.CompilerServices.SpecialName()]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string nu1bou2lGMy() {
            return IeEb2A8HRxH.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(253324), M7BNFOkODyJ);
        }

        [global::System.Runtime.CompilerServices.SpecialName()]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string UnWboCCsMEs() {
            // The argument 253340 is 16 above 253324. Callers reach this string only through this
            // method name, so renaming the method means updating every call site.
            return IeEb2A8HRxH.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(253340), M7BNFOkODyJ);
        }

        [global::System.Runtime.CompilerServices.SpecialName()]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string pWqboSopIqQ() {
            // The argument 253358 ends a close run. The next accessor's integer is 54 higher, not
            // 16 or 18.
            return IeEb2A8HRxH.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(253358), M7BNFOkODyJ);
        }

        [global::System.Runtime.CompilerServices.SpecialName()]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string iJxboIUPDgj() {
            // The argument 253412 jumps 54 past the previous 253358, so the integers are not
            // contiguous at this point. Any new accessor must reuse an integer that is known to
            // work rather than one filled in from the gap.
            return IeEb2A8HRxH.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(253412), M7BNFOkODyJ);
        }

        [global::System.Runtime.CompilerServices.SpecialName()]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string qlvbomGHhqG() {
            return IeEb2A8HRxH.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(253430), M7BNFOkODyJ);
        }

        [global::System.Runtime.CompilerServices.SpecialName()]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string gqQboj1XNeg() {
            return IeEb2A8HRxH.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(253448), M7BNFOkODyJ);
        }

        [global::System.Runtime.CompilerServices.SpecialName()]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string kMObodAPjMh() {
            // The argument 253464 is 16 above 253448.
            return IeEb2A8HRxH.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(253464), M7BNFOkODyJ);
        }

        [global::System.Runtime.CompilerServices.SpecialName()]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ljGboL6qOKT() {
            return IeEb2A8HRxH.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(253482), M7BNFOkODyJ);
        }

        [global::System.Runtime.CompilerServices.SpecialName()]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string Eggbo2GDvGo() {
            // From here the steps change to 20: 253498, 253518, 253538, 253558, 253578, 253598,
            // 253618. After that the step returns to 18.
            return IeEb2A8HRxH.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(253498), M7BNFOkODyJ);
        }

        [global::System.Runtime.CompilerServices.SpecialName()]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string fTDbot1LDI0() {
            return IeEb2A8HRxH.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(253518), M7BNFOkODyJ);
        }

        [global::System.Runtime.CompilerServices.SpecialName()]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string PTNboRSmJXZ() {
            return IeEb2A8HRxH.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(253538), M7BNFOkODyJ);
        }

        [global::System.Runtime.CompilerServices.SpecialName()]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string qEmboJdyyFN() {
            return IeEb2A8HRxH.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(253558), M7BNFOkODyJ);
        }

        [global::System.Runtime.CompilerServices.SpecialName()]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string G15boVG4tPX() {
            return IeEb2A8HRxH.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(253578), M7BNFOkODyJ);
        }

        [global::System.Runtime.CompilerServices.SpecialName()]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string s4qbo40Lm7k() {
            return IeEb2A8HRxH.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(253598), M7BNFOkODyJ);
        }

        [global::System.Runtime.CompilerServices.SpecialName()]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string wcjbosWEs0k() {
            return IeEb2A8HRxH.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(253618), M7BNFOkODyJ);
        }

        [global::System.Runtime.CompilerServices.SpecialName()]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string MOjbowwZOog() {
            // The argument 253636 is 18 above 253618, where the run of steps of 20 ends.
            return IeEb2A8HRxH.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(253636), M7BNFOkODyJ);
        }

        [global::System.Runtime.CompilerServices.SpecialName()]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ik5boZZddPJ() {
            return IeEb2A8HRxH.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(253654), M7BNFOkODyJ);
        }

        [global::System.Runtime.CompilerServices.SpecialName()]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GJ3bopWlJYW() {
            return IeEb2A8HRxH.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(253672), M7BNFOkODyJ);
        }

        [global::System.Runtime.CompilerServices.SpecialName()]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LfUboWAx0VT() {
            // The argument 216672 lies far below its neighbours 253654 and 253690, so the integers
            // are not sorted by method position in this class. The next accessor picks up again at
            // 253690.
            return IeEb2A8HRxH.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(216672), M7BNFOkODyJ);
        }

        [global::System.Runtime.CompilerServices.SpecialName()]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string UV7boa4NnIh() {
            // The argument 253690 is 18 above 253672, the last value used before the out-of-range
            // 216672. The main run continues as if that accessor were not there.
            return IeEb2A8HRxH.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(253690), M7BNFOkODyJ);
        }

        [global::System.Runtime.CompilerServices.SpecialName()]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string O8hboEemG7h() {
            return IeEb2A8HRxH.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(253706), M7BNFOkODyJ);
        }

        [global::System.Runtime.CompilerServices.SpecialName()]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string Wj2bW0J4pjO() {
            return IeEb2A8HRxH.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(253726), M7BNFOkODyJ);
        }

        [global::System.Runtime.CompilerServices.SpecialName()]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string TUfbWH8yn6t() {
            return IeEb2A8HRxH.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(253746), M7BNFOkODyJ);
        }

        [global::System.Runtime.CompilerServices.SpecialName()]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string sIFbWFwOWSU() {
            // The argument 253768 is 22 above 253746, the only step of 22 among neighbouring
            // accessors in this part of the class.
            return IeEb2A8HRxH.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(253768), M7BNFOkODyJ);
        }

        [global::System.Runtime.CompilerServices.SpecialName()]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string OL4bW97kmte() {
            return IeEb2A8HRxH.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(253788), M7BNFOkODyJ);
        }

        [global::System.Runtime.CompilerServices.SpecialName()]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string KfebWbrh7s4() {
            return IeEb2A8HRxH.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(253808), M7BNFOkODyJ);
        }

        [global::System.Runtime.CompilerServices.SpecialName()]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string vvIbW5vjqDt() {
            // The argument 253826 is 18 above 253808. Each call re-evaluates M7BNFOkODyJ, so
            // results can differ between calls if that value changes in between.
            return IeEb2A8HRxH.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(253826), M7BNFOkODyJ);
        }

        [global::System.Runtime.CompilerServices.SpecialName()]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string QIBbWGAYjtd() {
            return IeEb2A8HRxH.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(253844), M7BNFOkODyJ);
        }

        [global::System.Runtime.CompilerServices.SpecialName()]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string T4CbWAP0h2S() {
            return IeEb2A8HRxH.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(253862), M7BNFOkODyJ);
        }

        [global::System.Runtime.CompilerServices.SpecialName()]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string SyWbWM8Gnw1() {
            return IeEb2A8HRxH.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(253880), M7BNFOkODyJ);
        }

        [global::System.Runtime.CompilerServices.SpecialName()]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string TRebWqfWfeP() {
            // This starts a run of four accessors whose integers, 216730, 216744, 216764 and
            // 216784, sit in the same low range as 216672 above. The first step in the run is 14
            // and the next two are 20.
            return IeEb2A8HRxH.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(216730), M7BNFOkODyJ);
        }

        [global::System.Runtime.CompilerServices.SpecialName()]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string NTfbWuNxUdb() {
            // The argument 216744 is 14 above 216730.
            return IeEb2A8HRxH.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(216744), M7BNFOkODyJ);
        }

        [global::System.Runtime.CompilerServices.SpecialName()]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string xNfbWCgjxuT() {
            return IeEb2A8HRxH.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(216764), M7BNFOkODyJ);
        }

        [global::System.Runtime.CompilerServices.SpecialName()]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string pHLbWSsAOLN() {
            // The argument 216784 closes the low run. The following accessor returns to the high
            // range at 253898.
            return IeEb2A8HRxH.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(216784), M7BNFOkODyJ);
        }

        [global::System.Runtime.CompilerServices.SpecialName()]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string UoSbWIJXQ0K() {
            // The argument 253898 is 18 above 253880, the last high-range value used before the
            // low run of four.
            return IeEb2A8HRxH.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(253898), M7BNFOkODyJ);
        }

        [global::System.Runtime.CompilerServices.SpecialName()]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string mexbWmX39sv() {
            return IeEb2A8HRxH.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(253916), M7BNFOkODyJ);
        }

        [global::System.Runtime.CompilerServices.SpecialName()]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string duqbWjxSIMU() {
            // The argument 253932 is 16 above 253916. The next accessor's integer is 54 higher.
            return IeEb2A8HRxH.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(253932), M7BNFOkODyJ);
        }

        [global::System.Runtime.CompilerServices.SpecialName()]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string uxCbWdt1eJy() {
            // The argument 253986 is 54 above 253932, the second gap of 54 in the class, alongside
            // the one between 253358 and 253412.
            return IeEb2A8HRxH.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(253986), M7BNFOkODyJ);
        }

        [global::System.Runtime.CompilerServices.SpecialName()]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string AoEbWLeFhV7() {
            return IeEb2A8HRxH.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(254004), M7BNFOkODyJ);
        }

        [global::System.Runtime.CompilerServices.SpecialName()]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string nCCbW2ZKmku() {
            return IeEb2A8HRxH.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(254022), M7BNFOkODyJ);
        }

        [global::System.Runtime.CompilerServices.SpecialName()]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string f4PbWtjE471() {
            // The argument 254040 continues the steps of 18 that run from 253986 to 254148.
            return IeEb2A8HRxH.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(254040), M7BNFOkODyJ);
        }

        [global::System.Runtime.CompilerServices.SpecialName()]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string eiwbWRGlN0f() {
            return IeEb2A8HRxH.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(254058), M7BNFOkODyJ);
        }

        [global::System.Runtime.CompilerServices.SpecialName()]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string cHibWJSrdPH() {
            return IeEb2A8HRxH.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(254076), M7BNFOkODyJ);
        }

        [global::System.Runtime.CompilerServices.SpecialName()]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string NLjbWVBOTt0() {
            // The argument 254094 is 18 above 254076. As with every accessor, a failure in
            // jQN5T3xqjFP or GetString is not handled here.
            return IeEb2A8HRxH.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(254094), M7BNFOkODyJ);
        }

        [global::System.Runtime.CompilerServices.SpecialName()]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string yavbW4KWdpD() {
            return IeEb2A8HRxH.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(254112), M7BNFOkODyJ);
        }

        [global::System.Runtime.CompilerServices.SpecialName()]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string n9IbWsqUiAV() {
            return IeEb2A8HRxH.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(254130), M7BNFOkODyJ);
        }

        [global::System.Runtime.CompilerServices.SpecialName()]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string YMDbWwMLZVP() {
            // The argument 254148 is the last value in the run of steps of 18.
            return IeEb2A8HRxH.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(254148), M7BNFOkODyJ);
        }

        [global::System.Runtime.CompilerServices.SpecialName()]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string JnpbWZw30rj() {
            // The argument 277642 is well above every other integer in the class and is not part
            // of any run. It is the final accessor, so the closing braces end both the class and
            // the namespace.
            return IeEb2A8HRxH.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(277642), M7BNFOkODyJ);
        }
    }
}
