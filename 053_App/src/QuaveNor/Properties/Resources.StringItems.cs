/*
 * Exposes seventy-two internal static string accessors on the partial Resources class, String01
 * through String72, and each one looks its string up when called instead of holding it in a field.
 * Every accessor passes one hexadecimal constant to
 * uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb. It then hands that result to
 * nwiud8NcDgN.GetString along with the shared value RvdtFkO0GlJ and returns what GetString yields.
 * The constants climb by 0x10 from one accessor to the next, starting at 0x17522. No accessor
 * keeps state of its own, so they can be called in any order, and nwiud8NcDgN and RvdtFkO0GlJ are
 * the only members of this class they read.
 */
namespace QuaveNor.Properties
{
    internal partial class Resources
    {
        /// <summary>
        /// Both attributes sit on String01 and on each later accessor. NoInlining stops the JIT
        /// from copying this body into callers, so every call really enters String01. SpecialName
        /// sets the special-name flag on the method in metadata. Removing them changes how the
        /// method is compiled and described, not the value it returns.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string String01()
        {
            // m3rt5wNHPKb receives 0x17522 (95522 in decimal), and its result becomes GetString's
            // first argument, with RvdtFkO0GlJ as the second. Whatever GetString yields, null
            // included, is returned untouched, since nothing here checks or caches it.
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(0x17522), RvdtFkO0GlJ);
        }
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string String02()
        {
            // 0x17532 is 0x17522 plus one step of 0x10 (16), the spacing every accessor keeps, so
            // String n uses 0x17522 + (n − 1) × 0x10.
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(0x17532), RvdtFkO0GlJ);
        }
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string String03()
        {
            // For String03, n − 1 = 2, so 0x17522 + 2 × 0x10 = 0x17542.
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(0x17542), RvdtFkO0GlJ);
        }
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string String04()
        {
            // Three steps past String01 gives 0x17522 + 0x30 = 0x17552, and only the constant
            // differs from the accessors around it.
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(0x17552), RvdtFkO0GlJ);
        }
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string String05()
        {
            // 0x17562 = 0x17522 + 4 × 0x10, and changing this number alone changes what
            // m3rt5wNHPKb is given and so what String05 returns.
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(0x17562), RvdtFkO0GlJ);
        }
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string String06()
        {
            // Five steps gives 0x17522 + 0x50 = 0x17572.
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(0x17572), RvdtFkO0GlJ);
        }
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string String07()
        {
            // 0x17582 = 0x17522 + 6 × 0x10, which keeps String07 sixteen above String06's 0x17572.
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(0x17582), RvdtFkO0GlJ);
        }
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string String08()
        {
            // Seven steps give 0x17592, and the low digit 2 stays the same in every constant
            // because each step adds a whole 0x10.
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(0x17592), RvdtFkO0GlJ);
        }
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string String09()
        {
            // 0x17592 + 0x10 = 0x175A2, where the second-lowest hex digit moves past 9 into the
            // letters without any carry.
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(0x175A2), RvdtFkO0GlJ);
        }
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string String10()
        {
            // String10 sits nine steps in, so 0x17522 + 0x90 = 0x175B2.
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(0x175B2), RvdtFkO0GlJ);
        }
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string String11()
        {
            // 0x175C2 = 0x17522 + 10 × 0x10 (0xA0).
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(0x175C2), RvdtFkO0GlJ);
        }
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string String12()
        {
            // Eleven steps gives 0x17522 + 0xB0 = 0x175D2.
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(0x175D2), RvdtFkO0GlJ);
        }
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string String13()
        {
            // 0x175E2 = 0x17522 + 12 × 0x10.
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(0x175E2), RvdtFkO0GlJ);
        }
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string String14()
        {
            // 0x175F2 is thirteen steps of 0x10 from 0x17522 and the last constant before the F
            // digit wraps.
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(0x175F2), RvdtFkO0GlJ);
        }
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string String15()
        {
            // Adding 0x10 to 0x175F2 wraps F to 0 and carries into the 5, making it 6, which gives
            // 0x17602 = 0x17522 + 14 × 0x10 (0xE0).
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(0x17602), RvdtFkO0GlJ);
        }
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string String16()
        {
            // 0x17612 = 0x17522 + 0xF0, fifteen steps along.
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(0x17612), RvdtFkO0GlJ);
        }
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string String17()
        {
            // Sixteen steps is 0x100, so String17's constant 0x17622 is 0x17522 with its third hex
            // digit from the right raised by one.
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(0x17622), RvdtFkO0GlJ);
        }
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string String18()
        {
            // 0x17632 = 0x17522 + 17 × 0x10 (0x110).
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(0x17632), RvdtFkO0GlJ);
        }
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string String19()
        {
            // Eighteen steps gives 0x17522 + 0x120 = 0x17642.
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(0x17642), RvdtFkO0GlJ);
        }
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string String20()
        {
            // 0x17652 = 0x17522 + 0x130. String20 shares nwiud8NcDgN and RvdtFkO0GlJ with every
            // accessor, so a change to either reaches all seventy-two results alike.
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(0x17652), RvdtFkO0GlJ);
        }
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string String21()
        {
            // Twenty steps gives 0x17522 + 0x140 = 0x17662.
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(0x17662), RvdtFkO0GlJ);
        }
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string String22()
        {
            // 0x17672 = 0x17522 + 21 × 0x10.
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(0x17672), RvdtFkO0GlJ);
        }
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string String23()
        {
            // 0x17682 = 0x17522 + 0x160, twenty-two steps along.
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(0x17682), RvdtFkO0GlJ);
        }
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string String24()
        {
            // For String24, 0x17522 + 23 × 0x10 = 0x17692.
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(0x17692), RvdtFkO0GlJ);
        }
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string String25()
        {
            // Twenty-four steps (0x180) give 0x176A2.
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(0x176A2), RvdtFkO0GlJ);
        }
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string String26()
        {
            // 0x176B2 = 0x17522 + 0x190.
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(0x176B2), RvdtFkO0GlJ);
        }
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string String27()
        {
            // 0x176C2 = 0x17522 + 26 × 0x10 (0x1A0).
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(0x176C2), RvdtFkO0GlJ);
        }
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string String28()
        {
            // Twenty-seven steps gives 0x17522 + 0x1B0 = 0x176D2.
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(0x176D2), RvdtFkO0GlJ);
        }
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string String29()
        {
            // 0x176E2 = 0x17522 + 0x1C0.
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(0x176E2), RvdtFkO0GlJ);
        }
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string String30()
        {
            // 0x176F2, twenty-nine steps along, is again the last value before a carry out of the
            // F digit.
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(0x176F2), RvdtFkO0GlJ);
        }
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string String31()
        {
            // 0x176F2 + 0x10 wraps F to 0 and carries into the 6, giving 0x17702 = 0x17522 + 30 ×
            // 0x10 (0x1E0).
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(0x17702), RvdtFkO0GlJ);
        }
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string String32()
        {
            // 0x17712 = 0x17522 + 0x1F0.
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(0x17712), RvdtFkO0GlJ);
        }
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string String33()
        {
            // Thirty-two steps make 0x200, so String33 uses 0x17722, which is exactly 0x200 above
            // String01's constant.
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(0x17722), RvdtFkO0GlJ);
        }
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string String34()
        {
            // 0x17732 = 0x17522 + 0x210.
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(0x17732), RvdtFkO0GlJ);
        }
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string String35()
        {
            // Thirty-four steps gives 0x17522 + 0x220 = 0x17742.
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(0x17742), RvdtFkO0GlJ);
        }
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string String36()
        {
            // 0x17752 = 0x17522 + 35 × 0x10.
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(0x17752), RvdtFkO0GlJ);
        }
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string String37()
        {
            // 0x17762 = 0x17522 + 0x240, thirty-six steps along.
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(0x17762), RvdtFkO0GlJ);
        }
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string String38()
        {
            // For String38, 0x17522 + 37 × 0x10 = 0x17772.
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(0x17772), RvdtFkO0GlJ);
        }
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string String39()
        {
            // 0x17782 = 0x17522 + 0x260.
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(0x17782), RvdtFkO0GlJ);
        }
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string String40()
        {
            // Thirty-nine steps gives 0x17522 + 0x270 = 0x17792.
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(0x17792), RvdtFkO0GlJ);
        }
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string String41()
        {
            // 0x177A2 = 0x17522 + 40 × 0x10 (0x280).
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(0x177A2), RvdtFkO0GlJ);
        }
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string String42()
        {
            // 0x177B2 = 0x17522 + 0x290.
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(0x177B2), RvdtFkO0GlJ);
        }
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string String43()
        {
            // Forty-two steps gives 0x17522 + 0x2A0 = 0x177C2.
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(0x177C2), RvdtFkO0GlJ);
        }
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string String44()
        {
            // 0x177D2 = 0x17522 + 43 × 0x10.
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(0x177D2), RvdtFkO0GlJ);
        }
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string String45()
        {
            // 0x177E2 = 0x17522 + 0x2C0, forty-four steps along.
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(0x177E2), RvdtFkO0GlJ);
        }
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string String46()
        {
            // 0x177F2 is forty-five steps along and comes just before another carry.
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(0x177F2), RvdtFkO0GlJ);
        }
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string String47()
        {
            // Adding 0x10 to 0x177F2 wraps F to 0 and carries into the 7, making it 8, which gives
            // 0x17802 = 0x17522 + 0x2E0.
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(0x17802), RvdtFkO0GlJ);
        }
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string String48()
        {
            // 0x17812 = 0x17522 + 47 × 0x10.
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(0x17812), RvdtFkO0GlJ);
        }
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string String49()
        {
            // Forty-eight steps equal 0x300, so String49's 0x17822 is 0x17522 with its third hex
            // digit from the right raised by three.
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(0x17822), RvdtFkO0GlJ);
        }
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string String50()
        {
            // 0x17832 = 0x17522 + 0x310.
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(0x17832), RvdtFkO0GlJ);
        }
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string String51()
        {
            // Fifty steps gives 0x17522 + 0x320 = 0x17842.
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(0x17842), RvdtFkO0GlJ);
        }
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string String52()
        {
            // 0x17852 = 0x17522 + 51 × 0x10.
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(0x17852), RvdtFkO0GlJ);
        }
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string String53()
        {
            // 0x17862 = 0x17522 + 0x340.
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(0x17862), RvdtFkO0GlJ);
        }
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string String54()
        {
            // Fifty-three steps gives 0x17522 + 0x350 = 0x17872.
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(0x17872), RvdtFkO0GlJ);
        }
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string String55()
        {
            // 0x17882 = 0x17522 + 54 × 0x10 (0x360).
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(0x17882), RvdtFkO0GlJ);
        }
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string String56()
        {
            // 0x17892 = 0x17522 + 0x370.
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(0x17892), RvdtFkO0GlJ);
        }
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string String57()
        {
            // Fifty-six steps gives 0x17522 + 0x380 = 0x178A2.
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(0x178A2), RvdtFkO0GlJ);
        }
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string String58()
        {
            // 0x178B2 = 0x17522 + 57 × 0x10.
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(0x178B2), RvdtFkO0GlJ);
        }
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string String59()
        {
            // 0x178C2 = 0x17522 + 0x3A0.
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(0x178C2), RvdtFkO0GlJ);
        }
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string String60()
        {
            // Fifty-nine steps gives 0x17522 + 0x3B0 = 0x178D2.
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(0x178D2), RvdtFkO0GlJ);
        }
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string String61()
        {
            // 0x178E2 = 0x17522 + 60 × 0x10 (0x3C0).
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(0x178E2), RvdtFkO0GlJ);
        }
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string String62()
        {
            // 0x178F2, sixty-one steps along, comes just before the carry into 0x179 values.
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(0x178F2), RvdtFkO0GlJ);
        }
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string String63()
        {
            // 0x178F2 + 0x10 wraps F to 0 and carries into the 8, giving 0x17902 = 0x17522 +
            // 0x3E0.
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(0x17902), RvdtFkO0GlJ);
        }
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string String64()
        {
            // 0x17912 = 0x17522 + 63 × 0x10.
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(0x17912), RvdtFkO0GlJ);
        }
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string String65()
        {
            // Sixty-four steps equal 0x400, so 0x17522 + 0x400 = 0x17922.
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(0x17922), RvdtFkO0GlJ);
        }
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string String66()
        {
            // 0x17932 = 0x17522 + 0x410.
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(0x17932), RvdtFkO0GlJ);
        }
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string String67()
        {
            // Sixty-six steps gives 0x17522 + 0x420 = 0x17942.
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(0x17942), RvdtFkO0GlJ);
        }
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string String68()
        {
            // 0x17952 = 0x17522 + 67 × 0x10.
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(0x17952), RvdtFkO0GlJ);
        }
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string String69()
        {
            // 0x17962 = 0x17522 + 0x440.
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(0x17962), RvdtFkO0GlJ);
        }
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string String70()
        {
            // Sixty-nine steps gives 0x17522 + 0x450 = 0x17972.
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(0x17972), RvdtFkO0GlJ);
        }
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string String71()
        {
            // 0x17982 = 0x17522 + 70 × 0x10 (0x460).
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(0x17982), RvdtFkO0GlJ);
        }
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string String72()
        {
            // String72 closes the sequence at 0x17522 + 71 × 0x10 = 0x17522 + 0x470 = 0x17992, the
            // highest constant any accessor here passes to m3rt5wNHPKb.
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(0x17992), RvdtFkO0GlJ);
        }
    }
}
