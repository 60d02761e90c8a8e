#pragma warning disable 1591

namespace App.Resources {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    internal partial class LocalizedStrings {
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText01() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(50238), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText023() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(50256), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText032() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(50274), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText043() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(50290), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText052() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(50308), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText063() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(50326), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText072() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(50344), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText083() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(50362), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText09() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(50380), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText103() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(50398), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText113() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(50416), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText122() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(50434), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText133() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(50452), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText14() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(50470), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText15() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(50486), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText163() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(50504), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText173() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(50522), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText183() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(50540), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText19() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(50558), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText20() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(50574), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText212() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(50592), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText222() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(50646), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText23() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(50664), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText24() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(50682), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText25() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(50698), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText26() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(50716), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText27() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(50732), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText282() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(50752), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText29() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(50772), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText302() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(50792), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText313() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(50812), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText32() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(50832), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText332() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(50852), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText343() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(50870), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText352() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(50888), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText363() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(50906), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText372() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(50924), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText383() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(50938), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText39() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(50954), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText403() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(50974), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText41() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(50994), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText423() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(51016), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText433() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(51036), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText443() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(51056), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText453() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(51074), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText463() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(51092), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText47() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(51110), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText48() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(51128), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText493() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(51146), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText502() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(51160), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText513() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(51180), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText522() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(51200), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText532() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(51220), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText542() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(51238), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText553() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(51254), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText563() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(51308), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText57() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(51326), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText58() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(51344), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText592() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(51362), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText603() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(51380), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText612() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(51398), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText623() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(51416), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText632() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(51434), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText642() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(51452), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText652() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(51470), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText663() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(80014), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText67() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(80032), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText68() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(51488), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText692() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(51506), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText702() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(51524), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText71() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(51542), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText723() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(51560), resourceCulture);
        }
    }
}
#pragma warning restore 1591
