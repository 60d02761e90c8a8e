namespace QuaveNor.SecretRes {
    using System.Text;
    
    
    /// <summary> 
    ///   一个强类型的资源类，用于查找本地化的字符串等。
    /// </summary>
    // 此类是由 StronglyTypedResourceBuilder
    // 类通过类似于 ResGen 或 Visual Studio 的工具自动生成的。
    // 若要添加或移除成员，请编辑 .ResX 文件，然后重新运行 ResGen
    // (以 /str 作为命令选项)，或重新生成 VS 项目。
    internal partial class ResWord {
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string Word01() {
                return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(106944), TUaIpiGdQfV);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string Word02() {
                return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(106960), TUaIpiGdQfV);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string Word03() {
                return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(106976), TUaIpiGdQfV);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string Word04() {
                return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(106992), TUaIpiGdQfV);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string Word05() {
                return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(107008), TUaIpiGdQfV);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string Word06() {
                return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(107024), TUaIpiGdQfV);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string Word07() {
                return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(107040), TUaIpiGdQfV);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string Word08() {
                return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(107056), TUaIpiGdQfV);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string Word09() {
                return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(107072), TUaIpiGdQfV);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string Word10() {
                return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(107088), TUaIpiGdQfV);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string Word11() {
                return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(107104), TUaIpiGdQfV);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string Word12() {
                return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(107120), TUaIpiGdQfV);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string Word13() {
                return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(107136), TUaIpiGdQfV);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string Word14() {
                return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(107152), TUaIpiGdQfV);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string Word15() {
                return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(107168), TUaIpiGdQfV);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string Word16() {
                return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(107184), TUaIpiGdQfV);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string Word17() {
                return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(107200), TUaIpiGdQfV);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string Word18() {
                return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(107216), TUaIpiGdQfV);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string Word19() {
                return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(107232), TUaIpiGdQfV);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string Word20() {
                return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(107248), TUaIpiGdQfV);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string Word21() {
                return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(107264), TUaIpiGdQfV);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string Word22() {
                return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(107280), TUaIpiGdQfV);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string Word23() {
                return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(107296), TUaIpiGdQfV);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string Word24() {
                return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(107312), TUaIpiGdQfV);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string Word25() {
                return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(107328), TUaIpiGdQfV);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string Word26() {
                return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(107344), TUaIpiGdQfV);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string Word27() {
                return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(107360), TUaIpiGdQfV);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string Word28() {
                return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(107376), TUaIpiGdQfV);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string Word29() {
                return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(107392), TUaIpiGdQfV);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string Word30() {
                return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(107408), TUaIpiGdQfV);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string Word31() {
                return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(107424), TUaIpiGdQfV);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string Word32() {
                return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(107440), TUaIpiGdQfV);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string Word33() {
                return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(107456), TUaIpiGdQfV);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string Word34() {
                return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(107472), TUaIpiGdQfV);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string Word35() {
                return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(107488), TUaIpiGdQfV);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string Word36() {
                return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(107504), TUaIpiGdQfV);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string Word37() {
                return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(107520), TUaIpiGdQfV);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string Word38() {
                return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(107536), TUaIpiGdQfV);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string Word39() {
                return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(107552), TUaIpiGdQfV);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string Word40() {
                return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(107568), TUaIpiGdQfV);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string Word41() {
                return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(107584), TUaIpiGdQfV);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string Word42() {
                return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(107600), TUaIpiGdQfV);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string Word43() {
                return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(107616), TUaIpiGdQfV);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string Word44() {
                return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(107632), TUaIpiGdQfV);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string Word45() {
                return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(107648), TUaIpiGdQfV);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string Word46() {
                return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(107664), TUaIpiGdQfV);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string Word47() {
                return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(107680), TUaIpiGdQfV);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string Word48() {
                return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(107696), TUaIpiGdQfV);  
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string Word49() {
                return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(107712), TUaIpiGdQfV);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string Word50() {
                return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(107728), TUaIpiGdQfV);

        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string Word51() {
                return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(107744), TUaIpiGdQfV);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string Word52() {
                return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(107760), TUaIpiGdQfV);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string Word53() {
                return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(107776), TUaIpiGdQfV);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string Word54() {
                return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(107792), TUaIpiGdQfV);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string Word55() {
                return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(107808), TUaIpiGdQfV);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string Word56() {
                return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(107824), TUaIpiGdQfV);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string Word57() {
                return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(107840), TUaIpiGdQfV);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string Word58() {
                return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(107856), TUaIpiGdQfV);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string Word59() {
                return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(107872), TUaIpiGdQfV);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string Word60() {
                return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(107888), TUaIpiGdQfV);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string Word61() {
                return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(107904), TUaIpiGdQfV);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string Word62() {
                return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(107920), TUaIpiGdQfV);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string Word63() {
                return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(107936), TUaIpiGdQfV);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string Word64() {
                return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(107952), TUaIpiGdQfV);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string Word65() {
                return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(107968), TUaIpiGdQfV);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string Word66() {
                return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(107984), TUaIpiGdQfV);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string Word67() {
                return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(108000), TUaIpiGdQfV);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string Word68() {
                return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(108016), TUaIpiGdQfV);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string Word69() {
                return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(108032), TUaIpiGdQfV);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string Word70() {
                return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(108048), TUaIpiGdQfV);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string Word71() {
                return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(108064), TUaIpiGdQfV);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string Word72() {
                return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(108080), TUaIpiGdQfV);
        }
    }
}
