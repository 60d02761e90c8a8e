namespace App.Localization {
    internal partial class LocalizedStrings {
        
        internal static string LocalizedText01() {
            return Manager.GetString( ResourceIds.KeyLookup.GetKey(252104), resourceCulture);
        }
        
        internal static string LocalizedText028() {
            return Manager.GetString( ResourceIds.KeyLookup.GetKey(252122), resourceCulture);
        }
        
        internal static string LocalizedText03() {
            return Manager.GetString( ResourceIds.KeyLookup.GetKey(252140), resourceCulture);
        }
        
        internal static string LocalizedText045() {
            return Manager.GetString( ResourceIds.KeyLookup.GetKey(252156), resourceCulture);
        }
        
        internal static string LocalizedText057() {
            return Manager.GetString( ResourceIds.KeyLookup.GetKey(252336), resourceCulture);
        }
        
        internal static string LocalizedText066() {
            return Manager.GetString( ResourceIds.KeyLookup.GetKey(252354), resourceCulture);
        }
        
        internal static string LocalizedText077() {
            return Manager.GetString( ResourceIds.KeyLookup.GetKey(252372), resourceCulture);
        }
        
        internal static string LocalizedText083() {
            return Manager.GetString( ResourceIds.KeyLookup.GetKey(252390), resourceCulture);
        }
        
        internal static string LocalizedText095() {
            return Manager.GetString( ResourceIds.KeyLookup.GetKey(252408), resourceCulture);
        }
        
        internal static string LocalizedText105() {
            return Manager.GetString( ResourceIds.KeyLookup.GetKey(252426), resourceCulture);
        }
        
        internal static string LocalizedText116() {
            return Manager.GetString( ResourceIds.KeyLookup.GetKey(252446), resourceCulture);
        }
        
        internal static string LocalizedText128() {
            return Manager.GetString( ResourceIds.KeyLookup.GetKey(252464), resourceCulture);
        }
        
        internal static string LocalizedText135() {
            return Manager.GetString( ResourceIds.KeyLookup.GetKey(252482), resourceCulture);
        }
        
        internal static string LocalizedText14() {
            return Manager.GetString( ResourceIds.KeyLookup.GetKey(252500), resourceCulture);
        }
        
        internal static string LocalizedText158() {
            return Manager.GetString( ResourceIds.KeyLookup.GetKey(252518), resourceCulture);
        }
        
        internal static string LocalizedText167() {
            return Manager.GetString( ResourceIds.KeyLookup.GetKey(252534), resourceCulture);
        }
        
        internal static string LocalizedText175() {
            return Manager.GetString( ResourceIds.KeyLookup.GetKey(252552), resourceCulture);
        }
        
        internal static string LocalizedText184() {
            return Manager.GetString( ResourceIds.KeyLookup.GetKey(216374), resourceCulture);
        }
        
        internal static string LocalizedText194() {
            return Manager.GetString( ResourceIds.KeyLookup.GetKey(276272), resourceCulture);
        }
        
        internal static string LocalizedText207() {
            return Manager.GetString( ResourceIds.KeyLookup.GetKey(216408), resourceCulture);
        }
        
        internal static string LocalizedText212() {
            return Manager.GetString( ResourceIds.KeyLookup.GetKey(216428), resourceCulture);
        }
        
        internal static string LocalizedText223() {
            return Manager.GetString( ResourceIds.KeyLookup.GetKey(216448), resourceCulture);
        }
        
        internal static string LocalizedText233() {
            return Manager.GetString( ResourceIds.KeyLookup.GetKey(216468), resourceCulture);
        }
        
        internal static string LocalizedText247() {
            return Manager.GetString( ResourceIds.KeyLookup.GetKey(216488), resourceCulture);
        }
        
        internal static string LocalizedText252() {
            return Manager.GetString( ResourceIds.KeyLookup.GetKey(216508), resourceCulture);
        }
        
        internal static string LocalizedText262() {
            return Manager.GetString( ResourceIds.KeyLookup.GetKey(216528), resourceCulture);
        }
        
        internal static string LocalizedText272() {
            return Manager.GetString( ResourceIds.KeyLookup.GetKey(216548), resourceCulture);
        }
        
        internal static string LocalizedText282() {
            return Manager.GetString( ResourceIds.KeyLookup.GetKey(216568), resourceCulture);
        }
        
        internal static string LocalizedText29() {
            return Manager.GetString( ResourceIds.KeyLookup.GetKey(252570), resourceCulture);
        }
        
        internal static string LocalizedText305() {
            return Manager.GetString( ResourceIds.KeyLookup.GetKey(216588), resourceCulture);
        }
        
        internal static string LocalizedText317() {
            return Manager.GetString( ResourceIds.KeyLookup.GetKey(276290), resourceCulture);
        }
        
        internal static string LocalizedText328() {
            return Manager.GetString( ResourceIds.KeyLookup.GetKey(276310), resourceCulture);
        }
        
        internal static string LocalizedText33() {
            return Manager.GetString( ResourceIds.KeyLookup.GetKey(276330), resourceCulture);
        }
        
        internal static string LocalizedText348() {
            return Manager.GetString( ResourceIds.KeyLookup.GetKey(276350), resourceCulture);
        }
        
        internal static string LocalizedText353() {
            return Manager.GetString( ResourceIds.KeyLookup.GetKey(276370), resourceCulture);
        }
        
        internal static string LocalizedText368() {
            return Manager.GetString( ResourceIds.KeyLookup.GetKey(276390), resourceCulture);
        }
        
        internal static string LocalizedText374() {
            return Manager.GetString( ResourceIds.KeyLookup.GetKey(276410), resourceCulture);
        }
        
        internal static string LocalizedText386() {
            return Manager.GetString( ResourceIds.KeyLookup.GetKey(276430), resourceCulture);
        }
        
        internal static string LocalizedText392() {
            return Manager.GetString( ResourceIds.KeyLookup.GetKey(252588), resourceCulture);
        }
        
        internal static string LocalizedText405() {
            return Manager.GetString( ResourceIds.KeyLookup.GetKey(276450), resourceCulture);
        }
        
        internal static string LocalizedText415() {
            return Manager.GetString( ResourceIds.KeyLookup.GetKey(276470), resourceCulture);
        }
        
        internal static string LocalizedText42() {
            return Manager.GetString( ResourceIds.KeyLookup.GetKey(276490), resourceCulture);
        }
        
        internal static string LocalizedText437() {
            return Manager.GetString( ResourceIds.KeyLookup.GetKey(276510), resourceCulture);
        }
        
        internal static string LocalizedText446() {
            return Manager.GetString( ResourceIds.KeyLookup.GetKey(276530), resourceCulture);
        }
        
        internal static string LocalizedText458() {
            return Manager.GetString( ResourceIds.KeyLookup.GetKey(276550), resourceCulture);
        }
        
        internal static string LocalizedText464() {
            return Manager.GetString( ResourceIds.KeyLookup.GetKey(252606), resourceCulture);
        }
        
        internal static string LocalizedText476() {
            return Manager.GetString( ResourceIds.KeyLookup.GetKey(276570), resourceCulture);
        }
        
        internal static string LocalizedText485() {
            return Manager.GetString( ResourceIds.KeyLookup.GetKey(276590), resourceCulture);
        }
        
        internal static string LocalizedText498() {
            return Manager.GetString( ResourceIds.KeyLookup.GetKey(276610), resourceCulture);
        }
        
        internal static string LocalizedText506() {
            return Manager.GetString( ResourceIds.KeyLookup.GetKey(276630), resourceCulture);
        }
        
        internal static string LocalizedText514() {
            return Manager.GetString( ResourceIds.KeyLookup.GetKey(276650), resourceCulture);
        }
        
        internal static string LocalizedText52() {
            return Manager.GetString( ResourceIds.KeyLookup.GetKey(276670), resourceCulture);
        }
        
        internal static string LocalizedText532() {
            return Manager.GetString( ResourceIds.KeyLookup.GetKey(276692), resourceCulture);
        }
        
        internal static string LocalizedText545() {
            return Manager.GetString( ResourceIds.KeyLookup.GetKey(276712), resourceCulture);
        }
        
        internal static string LocalizedText556() {
            return Manager.GetString( ResourceIds.KeyLookup.GetKey(276734), resourceCulture);
        }
        
        internal static string LocalizedText563() {
            return Manager.GetString( ResourceIds.KeyLookup.GetKey(276754), resourceCulture);
        }
        
        internal static string LocalizedText575() {
            return Manager.GetString( ResourceIds.KeyLookup.GetKey(276776), resourceCulture);
        }
        
        internal static string LocalizedText587() {
            return Manager.GetString( ResourceIds.KeyLookup.GetKey(276798), resourceCulture);
        }
        
        internal static string LocalizedText592() {
            return Manager.GetString( ResourceIds.KeyLookup.GetKey(276818), resourceCulture);
        }
        
        internal static string LocalizedText604() {
            return Manager.GetString( ResourceIds.KeyLookup.GetKey(276840), resourceCulture);
        }
        
        internal static string LocalizedText613() {
            return Manager.GetString( ResourceIds.KeyLookup.GetKey(276862), resourceCulture);
        }
        
        internal static string LocalizedText624() {
            return Manager.GetString( ResourceIds.KeyLookup.GetKey(252624), resourceCulture);
        }
        
        internal static string LocalizedText632() {
            return Manager.GetString( ResourceIds.KeyLookup.GetKey(276882), resourceCulture);
        }
        
        internal static string LocalizedText647() {
            return Manager.GetString( ResourceIds.KeyLookup.GetKey(276902), resourceCulture);
        }
        
        internal static string LocalizedText655() {
            return Manager.GetString( ResourceIds.KeyLookup.GetKey(276922), resourceCulture);
        }
        
        internal static string LocalizedText665() {
            return Manager.GetString( ResourceIds.KeyLookup.GetKey(276942), resourceCulture);
        }
        
        internal static string LocalizedText672() {
            return Manager.GetString( ResourceIds.KeyLookup.GetKey(276962), resourceCulture);
        }
        
        internal static string LocalizedText684() {
            return Manager.GetString( ResourceIds.KeyLookup.GetKey(276982), resourceCulture);
        }
        
        internal static string LocalizedText692() {
            return Manager.GetString( ResourceIds.KeyLookup.GetKey(277002), resourceCulture);
        }
        
        internal static string LocalizedText702() {
            return Manager.GetString( ResourceIds.KeyLookup.GetKey(277022), resourceCulture);
        }
        
        internal static string LocalizedText714() {
            return Manager.GetString( ResourceIds.KeyLookup.GetKey(277042), resourceCulture);
        }
        
        internal static string LocalizedText724() {
            return Manager.GetString( ResourceIds.KeyLookup.GetKey(277062), resourceCulture);
        }
    }
}
