/*
 * Provides 72 parameterless static accessors on the partial class. Each one returns the string
 * that OaDkG8yD0od.GetString gives for a key, and that key comes from passing a fixed integer to
 * LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10. Every accessor passes the same TUaIpiGdQfV as
 * the second GetString argument, so the accessors differ only in their integer. The integers rise
 * by 16 from one method to the next, from 105792 in the first to 106928 in the last, and no two
 * accessors share one. Nothing here writes state or needs calls in any order, and nothing is
 * cached in this code, so every call repeats both the key computation and the GetString call.
 */
namespace iU7ldI9GyBcIsXwliB {
using System.Resources;
internal partial class VicEbeuI0v8vAqdFD4 {
    
    /// <summary>
    /// NoInlining stops the JIT from folding this body into its callers, so every use stays a real
    /// call to this method. SpecialName sets the metadata flag that tools and compilers use for
    /// special-named members such as accessors. Every accessor below carries the same pair of
    /// attributes, so a new accessor added to this class should copy the pair to match the rest.
    /// </summary>
    [
        global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining),
        global::System.Runtime.CompilerServices.SpecialName()
    ]
    internal static string hDEItUPxUYj() {
        // The lookup runs in two steps. The inner call turns 105792 into a key first, and only
        // then does GetString resolve that key together with TUaIpiGdQfV. The result goes back to
        // the caller unchanged, whatever GetString gives.
        return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(105792), TUaIpiGdQfV);
    }
    
    [
        global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining),
        global::System.Runtime.CompilerServices.SpecialName()
    ]
    internal static string Mq2ItRUYp0r() {
        // This integer follows the fixed stride: 105808 is 105792 + 16, one step past the first
        // accessor. Each later method adds another 16 in the order it appears in the class.
        return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(105808), TUaIpiGdQfV);
    }
    
    [
        global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining),
        global::System.Runtime.CompilerServices.SpecialName()
    ]
    internal static string Sc9ItNrpMrS() {
        return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(105824), TUaIpiGdQfV);
    }
    
    [
        global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining),
        global::System.Runtime.CompilerServices.SpecialName()
    ]
    internal static string XvQIty9mrtC() {
        return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(105840), TUaIpiGdQfV);
    }
    
    [
        global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining),
        global::System.Runtime.CompilerServices.SpecialName()
    ]
    internal static string SreItzFuj7i() {
        return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(105856), TUaIpiGdQfV);
    }
    
    [
        global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining),
        global::System.Runtime.CompilerServices.SpecialName()
    ]
    internal static string gkJIuYvDr9V() {
        return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(105872), TUaIpiGdQfV);
    }
    
    [
        global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining),
        global::System.Runtime.CompilerServices.SpecialName()
    ]
    internal static string JDdIukhAiH7() {
        return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(105888), TUaIpiGdQfV);
    }
    
    [
        global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining),
        global::System.Runtime.CompilerServices.SpecialName()
    ]
    internal static string fj1Iurf0JM3() {
        return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(105904), TUaIpiGdQfV);
    }
    
    [
        global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining),
        global::System.Runtime.CompilerServices.SpecialName()
    ]
    internal static string BBTIu4ViHIE() {
        return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(105920), TUaIpiGdQfV);
    }
    
    [
        global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining),
        global::System.Runtime.CompilerServices.SpecialName()
    ]
    internal static string YOrIuCX9NfY() {
        return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(105936), TUaIpiGdQfV);
    }
    
    [
        global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining),
        global::System.Runtime.CompilerServices.SpecialName()
    ]
    internal static string L7xIu6aTI7o() {
        return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(105952), TUaIpiGdQfV);
    }
    
    [
        global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining),
        global::System.Runtime.CompilerServices.SpecialName()
    ]
    internal static string T4mIu9WOQeo() {
        return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(105968), TUaIpiGdQfV);
    }
    
    [
        global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining),
        global::System.Runtime.CompilerServices.SpecialName()
    ]
    internal static string FPiIumDWGJX() {
        return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(105984), TUaIpiGdQfV);
    }
    
    [
        global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining),
        global::System.Runtime.CompilerServices.SpecialName()
    ]
    internal static string lhvIuu2mIGm() {
        return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(106000), TUaIpiGdQfV);
    }
    
    [
        global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining),
        global::System.Runtime.CompilerServices.SpecialName()
    ]
    internal static string hGoIuWC5Peg() {
        return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(106016), TUaIpiGdQfV);
    }
    
    [
        global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining),
        global::System.Runtime.CompilerServices.SpecialName()
    ]
    internal static string H7PIunHJHI7() {
        return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(106032), TUaIpiGdQfV);
    }
    
    [
        global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining),
        global::System.Runtime.CompilerServices.SpecialName()
    ]
    internal static string w2BIu0MQN0S() {
        return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(106048), TUaIpiGdQfV);
    }
    
    [
        global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining),
        global::System.Runtime.CompilerServices.SpecialName()
    ]
    internal static string YLYIu8mRQ1r() {
        return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(106064), TUaIpiGdQfV);
    }
    
    [
        global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining),
        global::System.Runtime.CompilerServices.SpecialName()
    ]
    internal static string iPKIudIH8TU() {
        return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(106080), TUaIpiGdQfV);
    }
    
    [
        global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining),
        global::System.Runtime.CompilerServices.SpecialName()
    ]
    internal static string YvGIuV5yDco() {
        return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(106096), TUaIpiGdQfV);
    }
    
    [
        global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining),
        global::System.Runtime.CompilerServices.SpecialName()
    ]
    internal static string b80IuJBRMdw() {
        return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(106112), TUaIpiGdQfV);
    }
    
    [
        global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining),
        global::System.Runtime.CompilerServices.SpecialName()
    ]
    internal static string QDiIu7VABuZ() {
        return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(106128), TUaIpiGdQfV);
    }
    
    [
        global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining),
        global::System.Runtime.CompilerServices.SpecialName()
    ]
    internal static string aC3Iu5mcoBc() {
        return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(106144), TUaIpiGdQfV);
    }
    
    [
        global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining),
        global::System.Runtime.CompilerServices.SpecialName()
    ]
    internal static string XZwIug4PS4c() {
        return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(106160), TUaIpiGdQfV);
    }
    
    [
        global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining),
        global::System.Runtime.CompilerServices.SpecialName()
    ]
    internal static string WF9IuSTIEsE() {
        return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(106176), TUaIpiGdQfV);
    }
    
    [
        global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining),
        global::System.Runtime.CompilerServices.SpecialName()
    ]
    internal static string TxEIuH2UaGr() {
        return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(106192), TUaIpiGdQfV);
    }
    
    [
        global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining),
        global::System.Runtime.CompilerServices.SpecialName()
    ]
    internal static string V91IuDXxbHI() {
        return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(106208), TUaIpiGdQfV);
    }
    
    [
        global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining),
        global::System.Runtime.CompilerServices.SpecialName()
    ]
    internal static string G1aIuvoIeer() {
        return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(106224), TUaIpiGdQfV);
    }
    
    [
        global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining),
        global::System.Runtime.CompilerServices.SpecialName()
    ]
    internal static string QxGIuEnsjyn() {
        return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(106240), TUaIpiGdQfV);
    }
    
    [
        global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining),
        global::System.Runtime.CompilerServices.SpecialName()
    ]
    internal static string XakIuXKIBnx() {
        return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(106256), TUaIpiGdQfV);
    }
    
    [
        global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining),
        global::System.Runtime.CompilerServices.SpecialName()
    ]
    internal static string x7lIu12CN3a() {
        return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(106272), TUaIpiGdQfV);
    }
    
    [
        global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining),
        global::System.Runtime.CompilerServices.SpecialName()
    ]
    internal static string SPcIuUV5tY8() {
        return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(106288), TUaIpiGdQfV);
    }
    
    [
        global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining),
        global::System.Runtime.CompilerServices.SpecialName()
    ]
    internal static string Q2hIuRwn7bS() {
        return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(106304), TUaIpiGdQfV);
    }
    
    [
        global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining),
        global::System.Runtime.CompilerServices.SpecialName()
    ]
    internal static string SorIuNR1TcW() {
        return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(106320), TUaIpiGdQfV);
    }
    
    [
        global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining),
        global::System.Runtime.CompilerServices.SpecialName()
    ]
    internal static string Qi6Iuyuf3Dc() {
        return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(106336), TUaIpiGdQfV);
    }
    
    [
        global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining),
        global::System.Runtime.CompilerServices.SpecialName()
    ]
    internal static string SCfIuzXBtQE() {
        // Example of the stride further down: 106352 is 105792 + 35 × 16, so this is the 36th
        // accessor counted from the top.
        return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(106352), TUaIpiGdQfV);
    }
    
    [
        global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining),
        global::System.Runtime.CompilerServices.SpecialName()
    ]
    internal static string nlYIfYchxoj() {
        // Only the integer separates this accessor from its neighbours, since the GetString call
        // and its second argument are identical in all 72. Changing TUaIpiGdQfV therefore affects
        // every accessor at once, while changing this integer affects only this one.
        return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(106368), TUaIpiGdQfV);
    }
    
    [
        global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining),
        global::System.Runtime.CompilerServices.SpecialName()
    ]
    internal static string A4SIfkONXuw() {
        return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(106384), TUaIpiGdQfV);
    }
    
    [
        global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining),
        global::System.Runtime.CompilerServices.SpecialName()
    ]
    internal static string vleIfrruMB1() {
        return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(106400), TUaIpiGdQfV);
    }
    
    [
        global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining),
        global::System.Runtime.CompilerServices.SpecialName()
    ]
    internal static string hYuIf4NXJqV() {
        return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(106416), TUaIpiGdQfV);
    }
    
    [
        global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining),
        global::System.Runtime.CompilerServices.SpecialName()
    ]
    internal static string PqVIfCWDIVh() {
        return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(106432), TUaIpiGdQfV);
    }
    
    [
        global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining),
        global::System.Runtime.CompilerServices.SpecialName()
    ]
    internal static string MWKIf66bcew() {
        return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(106448), TUaIpiGdQfV);
    }
    
    [
        global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining),
        global::System.Runtime.CompilerServices.SpecialName()
    ]
    internal static string gUeIf9yyEQe() {
        return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(106464), TUaIpiGdQfV);
    }
    
    [
        global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining),
        global::System.Runtime.CompilerServices.SpecialName()
    ]
    internal static string zFRIfmre9Ts() {
        return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(106480), TUaIpiGdQfV);
    }
    
    [
        global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining),
        global::System.Runtime.CompilerServices.SpecialName()
    ]
    internal static string W5GIfueAL5t() {
        return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(106496), TUaIpiGdQfV);
    }
    
    [
        global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining),
        global::System.Runtime.CompilerServices.SpecialName()
    ]
    internal static string RJBIfWlX2Zj() {
        return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(106512), TUaIpiGdQfV);
    }
    
    [
        global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining),
        global::System.Runtime.CompilerServices.SpecialName()
    ]
    internal static string il3IfnmiAY1() {
        return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(106528), TUaIpiGdQfV);
    }
    
    [
        global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining),
        global::System.Runtime.CompilerServices.SpecialName()
    ]
    internal static string gg5If0L0KQT() {
        return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(106544), TUaIpiGdQfV);
    }
    
    [
        global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining),
        global::System.Runtime.CompilerServices.SpecialName()
    ]
    internal static string TG4If8rxsoQ() {
        return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(106560), TUaIpiGdQfV);
    }
    
    [
        global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining),
        global::System.Runtime.CompilerServices.SpecialName()
    ]
    internal static string NiaIfdPrN7y() {
        return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(106576), TUaIpiGdQfV);
    }
    
    [
        global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining),
        global::System.Runtime.CompilerServices.SpecialName()
    ]
    internal static string oDhIfVU7KNR() {
        return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(106592), TUaIpiGdQfV);
    }
    
    [
        global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining),
        global::System.Runtime.CompilerServices.SpecialName()
    ]
    internal static string EmOIfJCSJgW() {
        return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(106608), TUaIpiGdQfV);
    }
    
    [
        global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining),
        global::System.Runtime.CompilerServices.SpecialName()
    ]
    internal static string xLhIf7GPKdc() {
        return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(106624), TUaIpiGdQfV);
    }
    
    [
        global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining),
        global::System.Runtime.CompilerServices.SpecialName()
    ]
    internal static string OqgIf5fYqom() {
        return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(106640), TUaIpiGdQfV);
    }
    
    [
        global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining),
        global::System.Runtime.CompilerServices.SpecialName()
    ]
    internal static string CivIfgshFKq() {
        return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(106656), TUaIpiGdQfV);
    }
    
    [
        global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining),
        global::System.Runtime.CompilerServices.SpecialName()
    ]
    internal static string iAFIfSehhsf() {
        return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(106672), TUaIpiGdQfV);
    }
    
    [
        global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining),
        global::System.Runtime.CompilerServices.SpecialName()
    ]
    internal static string zWEIfHy9Hao() {
        return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(106688), TUaIpiGdQfV);
    }
    
    [
        global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining),
        global::System.Runtime.CompilerServices.SpecialName()
    ]
    internal static string uUbIfDtsajN() {
        return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(106704), TUaIpiGdQfV);
    }
    
    [
        global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining),
        global::System.Runtime.CompilerServices.SpecialName()
    ]
    internal static string BGnIfvTFc6S() {
        return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(106720), TUaIpiGdQfV);
    }
    
    [
        global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining),
        global::System.Runtime.CompilerServices.SpecialName()
    ]
    internal static string gfOIfEHideU() {
        return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(106736), TUaIpiGdQfV);
    }
    
    [
        global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining),
        global::System.Runtime.CompilerServices.SpecialName()
    ]
    internal static string P2HIfXsQmYr() {
        return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(106752), TUaIpiGdQfV);
    }
    
    [
        global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining),
        global::System.Runtime.CompilerServices.SpecialName()
    ]
    internal static string k8BIf167uv0() {
        return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(106768), TUaIpiGdQfV);
    }
    
    [
        global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining),
        global::System.Runtime.CompilerServices.SpecialName()
    ]
    internal static string ICVIfUcix69() {
        return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(106784), TUaIpiGdQfV);
    }
    
    [
        global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining),
        global::System.Runtime.CompilerServices.SpecialName()
    ]
    internal static string txgIfROLa9c() {
        return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(106800), TUaIpiGdQfV);
    }
    
    [
        global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining),
        global::System.Runtime.CompilerServices.SpecialName()
    ]
    internal static string UJ2IfNmWtXS() {
        return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(106816), TUaIpiGdQfV);
    }
    
    [
        global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining),
        global::System.Runtime.CompilerServices.SpecialName()
    ]
    internal static string VJ7Ify8tJx3() {
        return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(106832), TUaIpiGdQfV);
    }
    
    [
        global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining),
        global::System.Runtime.CompilerServices.SpecialName()
    ]
    internal static string YaXIfzi1B5j() {
        return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(106848), TUaIpiGdQfV);
    }
    
    [
        global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining),
        global::System.Runtime.CompilerServices.SpecialName()
    ]
    internal static string gRkIWYa15U7() {
        return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(106864), TUaIpiGdQfV);
    }
    
    [
        global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining),
        global::System.Runtime.CompilerServices.SpecialName()
    ]
    internal static string o1ZIWkM4OiO() {
        return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(106880), TUaIpiGdQfV);
    }
    
    [
        global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining),
        global::System.Runtime.CompilerServices.SpecialName()
    ]
    internal static string tBuIWr4ewsn() {
        return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(106896), TUaIpiGdQfV);
    }
    
    [
        global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining),
        global::System.Runtime.CompilerServices.SpecialName()
    ]
    internal static string kHuIW4d9y8I() {
        return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(106912), TUaIpiGdQfV);
    }
    
    [
        global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining),
        global::System.Runtime.CompilerServices.SpecialName()
    ]
    internal static string Xi4IWCaAGoy() {
        // The last accessor uses 106928, which is 105792 + 71 × 16, matching its place as the 72nd
        // method in the class.
        return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(106928), TUaIpiGdQfV);
    }
}
}
