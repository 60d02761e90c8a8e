/*
 * Exposes a numbered series of parameterless static methods, LocalizedMessage01 through
 * LocalizedMessage73, each of which returns a string looked up through Manager.GetString under
 * resourceCulture. Every method first turns a fixed integer into a key by calling
 * ResourceIds.IdConverter.iZ3h5YqUORG, then hands that key to Manager.GetString, so the two calls
 * always run in that order. The integer is the only thing that differs between methods; it starts
 * at 108730 and rises by 16 from each method to the next. Nothing is kept here between calls, so
 * every lookup repeats both steps and uses whatever resourceCulture holds at that moment.
 */
using System.Text;
namespace App.Resources {
    /// <summary>
    ///   一个强类型的资源类，用于查找本地化的字符串等。
    /// </summary>
    // 此类是由 StronglyTypedResourceBuilder
    // 类通过类似于 ResGen 或 Visual Studio 的工具自动生成的。
    // 若要添加或移除成员，请编辑 .ResX 文件，然后重新运行 ResGen
    // (以 /str 作为命令选项)，或重新生成 VS 项目。
    internal partial class LocalizedStrings {
    #region Auto-generated 
 /// <summary>
 /// Takes the first integer of the series, 108730. The key that iZ3h5YqUORG returns goes straight
 /// into Manager.GetString with no check in between, and no try/catch surrounds either call, so an
 /// exception from either one reaches the caller unchanged. NoInlining stops the JIT from folding
 /// this body into its callers, so each call stays a separate frame on the stack.
 /// </summary>
 [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static string LocalizedMessage01() { return Manager.GetString(ResourceIds.IdConverter.iZ3h5YqUORG(108730), resourceCulture); } 

 /// <summary>
 /// The spacing holds for all 73 methods: the argument of LocalizedMessageN equals 108730 + (N − 1)
 /// × 16. Here N is 2, so 108730 + 16 = 108746.
 /// </summary>
 [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static string LocalizedMessage02() { return Manager.GetString(ResourceIds.IdConverter.iZ3h5YqUORG(108746), resourceCulture); } 

 /// <summary>
 /// Whatever Manager.GetString returns is passed back as it is, with no default value or formatting
 /// applied. A caller therefore gets exactly what the lookup produced for this key and culture.
 /// </summary>
 [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static string LocalizedMessage03() { return Manager.GetString(ResourceIds.IdConverter.iZ3h5YqUORG(108762), resourceCulture); } 

 [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static string LocalizedMessage04() { return Manager.GetString(ResourceIds.IdConverter.iZ3h5YqUORG(108778), resourceCulture); } 

 /// <summary>
 /// Worked check for N = 5: 108730 + 4 × 16 = 108730 + 64 = 108794, the value passed here.
 /// </summary>
 [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static string LocalizedMessage05() { return Manager.GetString(ResourceIds.IdConverter.iZ3h5YqUORG(108794), resourceCulture); } 

 [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static string LocalizedMessage06() { return Manager.GetString(ResourceIds.IdConverter.iZ3h5YqUORG(108810), resourceCulture); } 

 /// <summary>
 /// The method takes no parameters and the integer is a constant, so what changes its result
 /// between calls can only come from iZ3h5YqUORG, from Manager or from the value of
 /// resourceCulture.
 /// </summary>
 [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static string LocalizedMessage07() { return Manager.GetString(ResourceIds.IdConverter.iZ3h5YqUORG(108826), resourceCulture); } 

 [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static string LocalizedMessage08() { return Manager.GetString(ResourceIds.IdConverter.iZ3h5YqUORG(108842), resourceCulture); } 

 [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static string LocalizedMessage09() { return Manager.GetString(ResourceIds.IdConverter.iZ3h5YqUORG(108858), resourceCulture); } 

 /// <summary>
 /// The suffixes are zero-padded to two digits, so LocalizedMessage10 sorts after
 /// LocalizedMessage09 rather than after LocalizedMessage1. Its argument is 108730 + 9 × 16 =
 /// 108730 + 144 = 108874.
 /// </summary>
 [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static string LocalizedMessage10() { return Manager.GetString(ResourceIds.IdConverter.iZ3h5YqUORG(108874), resourceCulture); } 

 [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static string LocalizedMessage11() { return Manager.GetString(ResourceIds.IdConverter.iZ3h5YqUORG(108890), resourceCulture); } 

 [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static string LocalizedMessage12() { return Manager.GetString(ResourceIds.IdConverter.iZ3h5YqUORG(108906), resourceCulture); } 

 [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static string LocalizedMessage13() { return Manager.GetString(ResourceIds.IdConverter.iZ3h5YqUORG(108922), resourceCulture); } 

 [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static string LocalizedMessage14() { return Manager.GetString(ResourceIds.IdConverter.iZ3h5YqUORG(108938), resourceCulture); } 

 /// <summary>
 /// resourceCulture is read each time the method runs, not captured once. If it is changed between
 /// two calls to this method, the second call passes the new value to Manager.GetString even though
 /// the key argument stays 108954.
 /// </summary>
 [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static string LocalizedMessage15() { return Manager.GetString(ResourceIds.IdConverter.iZ3h5YqUORG(108954), resourceCulture); } 

 [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static string LocalizedMessage16() { return Manager.GetString(ResourceIds.IdConverter.iZ3h5YqUORG(108970), resourceCulture); } 

 [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static string LocalizedMessage17() { return Manager.GetString(ResourceIds.IdConverter.iZ3h5YqUORG(108986), resourceCulture); } 

 [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static string LocalizedMessage18() { return Manager.GetString(ResourceIds.IdConverter.iZ3h5YqUORG(109002), resourceCulture); } 

 [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static string LocalizedMessage19() { return Manager.GetString(ResourceIds.IdConverter.iZ3h5YqUORG(109018), resourceCulture); } 

 /// <summary>
 /// For N = 20: 108730 + 19 × 16 = 108730 + 304 = 109034, matching the argument here.
 /// </summary>
 [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static string LocalizedMessage20() { return Manager.GetString(ResourceIds.IdConverter.iZ3h5YqUORG(109034), resourceCulture); } 

 [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static string LocalizedMessage21() { return Manager.GetString(ResourceIds.IdConverter.iZ3h5YqUORG(109050), resourceCulture); } 

 [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static string LocalizedMessage22() { return Manager.GetString(ResourceIds.IdConverter.iZ3h5YqUORG(109066), resourceCulture); } 

 [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static string LocalizedMessage23() { return Manager.GetString(ResourceIds.IdConverter.iZ3h5YqUORG(109082), resourceCulture); } 

 [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static string LocalizedMessage24() { return Manager.GetString(ResourceIds.IdConverter.iZ3h5YqUORG(109098), resourceCulture); } 

 /// <summary>
 /// Being internal static, this method and its neighbours can be called from anywhere in the same
 /// assembly without creating an instance of LocalizedStrings. Code outside the assembly cannot
 /// reach them.
 /// </summary>
 [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static string LocalizedMessage25() { return Manager.GetString(ResourceIds.IdConverter.iZ3h5YqUORG(109114), resourceCulture); } 

 [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static string LocalizedMessage26() { return Manager.GetString(ResourceIds.IdConverter.iZ3h5YqUORG(109130), resourceCulture); } 

 [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static string LocalizedMessage27() { return Manager.GetString(ResourceIds.IdConverter.iZ3h5YqUORG(109146), resourceCulture); } 

 [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static string LocalizedMessage28() { return Manager.GetString(ResourceIds.IdConverter.iZ3h5YqUORG(109162), resourceCulture); } 

 [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static string LocalizedMessage29() { return Manager.GetString(ResourceIds.IdConverter.iZ3h5YqUORG(109178), resourceCulture); } 

 /// <summary>
 /// For N = 30: 108730 + 29 × 16 = 108730 + 464 = 109194. Every argument therefore has the same
 /// remainder as 108730 when divided by 16.
 /// </summary>
 [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static string LocalizedMessage30() { return Manager.GetString(ResourceIds.IdConverter.iZ3h5YqUORG(109194), resourceCulture); } 

 [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static string LocalizedMessage31() { return Manager.GetString(ResourceIds.IdConverter.iZ3h5YqUORG(109210), resourceCulture); } 

 [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static string LocalizedMessage32() { return Manager.GetString(ResourceIds.IdConverter.iZ3h5YqUORG(109226), resourceCulture); } 

 [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static string LocalizedMessage33() { return Manager.GetString(ResourceIds.IdConverter.iZ3h5YqUORG(109242), resourceCulture); } 

 [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static string LocalizedMessage34() { return Manager.GetString(ResourceIds.IdConverter.iZ3h5YqUORG(109258), resourceCulture); } 

 /// <summary>
 /// Each integer in the series appears in exactly one method, so no two methods pass the same input
 /// to iZ3h5YqUORG. Whether the resulting keys are also distinct depends on that converter.
 /// </summary>
 [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static string LocalizedMessage35() { return Manager.GetString(ResourceIds.IdConverter.iZ3h5YqUORG(109274), resourceCulture); } 

 [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static string LocalizedMessage36() { return Manager.GetString(ResourceIds.IdConverter.iZ3h5YqUORG(109290), resourceCulture); } 

 [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static string LocalizedMessage37() { return Manager.GetString(ResourceIds.IdConverter.iZ3h5YqUORG(109306), resourceCulture); } 

 [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static string LocalizedMessage38() { return Manager.GetString(ResourceIds.IdConverter.iZ3h5YqUORG(109322), resourceCulture); } 

 [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static string LocalizedMessage39() { return Manager.GetString(ResourceIds.IdConverter.iZ3h5YqUORG(109338), resourceCulture); } 

 /// <summary>
 /// For N = 40: 108730 + 39 × 16 = 108730 + 624 = 109354.
 /// </summary>
 [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static string LocalizedMessage40() { return Manager.GetString(ResourceIds.IdConverter.iZ3h5YqUORG(109354), resourceCulture); } 

 [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static string LocalizedMessage41() { return Manager.GetString(ResourceIds.IdConverter.iZ3h5YqUORG(109370), resourceCulture); } 

 [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static string LocalizedMessage42() { return Manager.GetString(ResourceIds.IdConverter.iZ3h5YqUORG(109386), resourceCulture); } 

 [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static string LocalizedMessage43() { return Manager.GetString(ResourceIds.IdConverter.iZ3h5YqUORG(109402), resourceCulture); } 

 [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static string LocalizedMessage44() { return Manager.GetString(ResourceIds.IdConverter.iZ3h5YqUORG(109418), resourceCulture); } 

 /// <summary>
 /// For N = 45: 108730 + 44 × 16 = 108730 + 704 = 109434. Reordering or renumbering these methods
 /// without also moving their arguments would change which string a given name returns, because the
 /// name-to-string link rests only on this argument.
 /// </summary>
 [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static string LocalizedMessage45() { return Manager.GetString(ResourceIds.IdConverter.iZ3h5YqUORG(109434), resourceCulture); } 

 [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static string LocalizedMessage46() { return Manager.GetString(ResourceIds.IdConverter.iZ3h5YqUORG(109450), resourceCulture); } 

 [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static string LocalizedMessage47() { return Manager.GetString(ResourceIds.IdConverter.iZ3h5YqUORG(109466), resourceCulture); } 

 [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static string LocalizedMessage48() { return Manager.GetString(ResourceIds.IdConverter.iZ3h5YqUORG(109482), resourceCulture); } 

 [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static string LocalizedMessage49() { return Manager.GetString(ResourceIds.IdConverter.iZ3h5YqUORG(109498), resourceCulture); } 

 /// <summary>
 /// For N = 50: 108730 + 49 × 16 = 108730 + 784 = 109514.
 /// </summary>
 [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static string LocalizedMessage50() { return Manager.GetString(ResourceIds.IdConverter.iZ3h5YqUORG(109514), resourceCulture); } 

 [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static string LocalizedMessage51() { return Manager.GetString(ResourceIds.IdConverter.iZ3h5YqUORG(109530), resourceCulture); } 

 [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static string LocalizedMessage52() { return Manager.GetString(ResourceIds.IdConverter.iZ3h5YqUORG(109546), resourceCulture); } 

 [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static string LocalizedMessage53() { return Manager.GetString(ResourceIds.IdConverter.iZ3h5YqUORG(109562), resourceCulture); } 

 [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static string LocalizedMessage54() { return Manager.GetString(ResourceIds.IdConverter.iZ3h5YqUORG(109578), resourceCulture); } 

 /// <summary>
 /// For N = 55: 108730 + 54 × 16 = 108730 + 864 = 109594. As in every method here, the key is
 /// computed inside the call and is never stored, so repeated calls repeat the conversion.
 /// </summary>
 [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static string LocalizedMessage55() { return Manager.GetString(ResourceIds.IdConverter.iZ3h5YqUORG(109594), resourceCulture); } 

 [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static string LocalizedMessage56() { return Manager.GetString(ResourceIds.IdConverter.iZ3h5YqUORG(109610), resourceCulture); } 

 [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static string LocalizedMessage57() { return Manager.GetString(ResourceIds.IdConverter.iZ3h5YqUORG(109626), resourceCulture); } 

 [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static string LocalizedMessage58() { return Manager.GetString(ResourceIds.IdConverter.iZ3h5YqUORG(109642), resourceCulture); } 

 [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static string LocalizedMessage59() { return Manager.GetString(ResourceIds.IdConverter.iZ3h5YqUORG(109658), resourceCulture); } 

 /// <summary>
 /// For N = 60: 108730 + 59 × 16 = 108730 + 944 = 109674.
 /// </summary>
 [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static string LocalizedMessage60() { return Manager.GetString(ResourceIds.IdConverter.iZ3h5YqUORG(109674), resourceCulture); } 

 [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static string LocalizedMessage61() { return Manager.GetString(ResourceIds.IdConverter.iZ3h5YqUORG(109690), resourceCulture); } 

 [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static string LocalizedMessage62() { return Manager.GetString(ResourceIds.IdConverter.iZ3h5YqUORG(109706), resourceCulture); } 

 [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static string LocalizedMessage63() { return Manager.GetString(ResourceIds.IdConverter.iZ3h5YqUORG(109722), resourceCulture); } 

 [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static string LocalizedMessage64() { return Manager.GetString(ResourceIds.IdConverter.iZ3h5YqUORG(109738), resourceCulture); } 

 /// <summary>
 /// For N = 65: 108730 + 64 × 16 = 108730 + 1024 = 109754.
 /// </summary>
 [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static string LocalizedMessage65() { return Manager.GetString(ResourceIds.IdConverter.iZ3h5YqUORG(109754), resourceCulture); } 

 [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static string LocalizedMessage66() { return Manager.GetString(ResourceIds.IdConverter.iZ3h5YqUORG(109770), resourceCulture); } 

 [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static string LocalizedMessage67() { return Manager.GetString(ResourceIds.IdConverter.iZ3h5YqUORG(109786), resourceCulture); } 

 [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static string LocalizedMessage68() { return Manager.GetString(ResourceIds.IdConverter.iZ3h5YqUORG(109802), resourceCulture); } 

 [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static string LocalizedMessage69() { return Manager.GetString(ResourceIds.IdConverter.iZ3h5YqUORG(109818), resourceCulture); } 

 /// <summary>
 /// For N = 70: 108730 + 69 × 16 = 108730 + 1104 = 109834.
 /// </summary>
 [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static string LocalizedMessage70() { return Manager.GetString(ResourceIds.IdConverter.iZ3h5YqUORG(109834), resourceCulture); } 

 [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static string LocalizedMessage71() { return Manager.GetString(ResourceIds.IdConverter.iZ3h5YqUORG(109850), resourceCulture); } 

 /// <summary>
 /// Like the rest, this method has NoInlining, so a stack trace taken inside Manager.GetString
 /// during this call shows LocalizedMessage72 as its own frame.
 /// </summary>
 [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static string LocalizedMessage72() { return Manager.GetString(ResourceIds.IdConverter.iZ3h5YqUORG(109866), resourceCulture); } 

 /// <summary>
 /// Last method of the series. For N = 73: 108730 + 72 × 16 = 108730 + 1152 = 109882, the highest
 /// argument used. The series covers 73 values from 108730 to 109882, each 16 apart.
 /// </summary>
 [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static string LocalizedMessage73() { return Manager.GetString(ResourceIds.IdConverter.iZ3h5YqUORG(109882), resourceCulture); } 
    #endregion
    }
}
