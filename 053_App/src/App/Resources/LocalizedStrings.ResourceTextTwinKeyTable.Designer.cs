namespace App.Resources {
    internal partial class LocalizedStrings {

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText012() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(113140), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText02() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(113156), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText03() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(113172), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText04() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(113188), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText05() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(113204), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText062() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(113220), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText072() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(113236), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText08() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(113252), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText09() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(113268), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText10() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(113284), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText112() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(113300), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText12() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(113316), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText132() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(113332), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText14() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(113348), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText15() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(113364), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText162() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(113380), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText172() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(113396), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText182() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(113412), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText192() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(113428), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText202() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(113444), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText212() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(113460), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText22() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(113476), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText23() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(113492), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText24() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(113508), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText25() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(113524), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText262() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(113540), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText27() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(113556), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText28() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(113572), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText29() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(113588), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText30() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(113604), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText31() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(113620), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText322() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(113636), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText332() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(113652), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText342() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(113668), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText35() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(113684), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText362() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(113700), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText372() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(113716), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText38() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(113732), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText39() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(113748), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText40() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(113764), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText41() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(113780), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText422() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(113796), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText432() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(113812), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText442() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(113828), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText452() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(113844), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText462() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(113860), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText47() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(113876), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText48() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(113892), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText49() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(113908), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText502() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(113924), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText51() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(113940), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText52() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(113956), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText53() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(113972), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText54() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(113988), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText55() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(114004), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText56() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(114020), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText572() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(114036), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText582() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(114052), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText59() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(114068), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText60() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(114084), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText61() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(114100), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText622() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(114116), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText632() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(114132), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText64() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(114148), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText652() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(114164), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText66() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(114180), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText672() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(114196), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText682() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(114212), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText69() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(114228), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText702() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(114244), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText71() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(114260), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText722() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(114276), resourceCulture);
        }
    }
}
