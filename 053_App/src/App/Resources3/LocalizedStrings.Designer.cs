namespace App.Resources3 {
    internal partial class LocalizedStrings {
        
        internal static string ResourceString01() {
            return Manager.GetString(ResourceKeys.KeyTable.GetKey(81836), resourceCulture);
        }
        
        internal static string ResourceString022() {
            return Manager.GetString(ResourceKeys.KeyTable.GetKey(81856), resourceCulture);
        }

        internal static string ResourceString03() {
            return Manager.GetString(ResourceKeys.KeyTable.GetKey(81874), resourceCulture);
        }
        
        internal static string ResourceString04() {
            return Manager.GetString(ResourceKeys.KeyTable.GetKey(81894), resourceCulture);
        }
        
        internal static string ResourceString05() {
            return Manager.GetString(ResourceKeys.KeyTable.GetKey(81912), resourceCulture);
        }

        internal static string ResourceString062() {
            return Manager.GetString(ResourceKeys.KeyTable.GetKey(81932), resourceCulture);
        }
        
        internal static string ResourceString072() {
            return Manager.GetString(ResourceKeys.KeyTable.GetKey(81952), resourceCulture);
        }
        
        internal static string ResourceString08() {
            return Manager.GetString(ResourceKeys.KeyTable.GetKey(81970), resourceCulture);
        }

        internal static string ResourceString09() {
            return Manager.GetString(ResourceKeys.KeyTable.GetKey(81988), resourceCulture);
        }
        
        internal static string ResourceString102() {
            return Manager.GetString(ResourceKeys.KeyTable.GetKey(82006), resourceCulture);
        }

        internal static string ResourceString112() {
            return Manager.GetString(ResourceKeys.KeyTable.GetKey(82026), resourceCulture);
        }
        
        internal static string ResourceString122() {
            return Manager.GetString(ResourceKeys.KeyTable.GetKey(82044), resourceCulture);
        }
        
        internal static string ResourceString13() {
            return Manager.GetString(ResourceKeys.KeyTable.GetKey(82064), resourceCulture);
        }

        internal static string ResourceString14() {
            return Manager.GetString(ResourceKeys.KeyTable.GetKey(82082), resourceCulture);
        }
        
        internal static string ResourceString152() {
            return Manager.GetString(ResourceKeys.KeyTable.GetKey(82100), resourceCulture);
        }
        
        internal static string ResourceString16() {
            return Manager.GetString(ResourceKeys.KeyTable.GetKey(82118), resourceCulture);
        }

        internal static string ResourceString172() {
            return Manager.GetString(ResourceKeys.KeyTable.GetKey(82136), resourceCulture);
        }
        
        internal static string ResourceString182() {
            return Manager.GetString(ResourceKeys.KeyTable.GetKey(82154), resourceCulture);
        }

        internal static string ResourceString192() {
            return Manager.GetString(ResourceKeys.KeyTable.GetKey(82172), resourceCulture);
        }
        
        internal static string ResourceString20() {
            return Manager.GetString(ResourceKeys.KeyTable.GetKey(82190), resourceCulture);
        }

        internal static string ResourceString212() {
            return Manager.GetString(ResourceKeys.KeyTable.GetKey(82208), resourceCulture);
        }
        
        internal static string ResourceString22() {
            return Manager.GetString(ResourceKeys.KeyTable.GetKey(82228), resourceCulture);
        }
        
        internal static string ResourceString232() {
            return Manager.GetString(ResourceKeys.KeyTable.GetKey(82246), resourceCulture);
        }
        
        internal static string ResourceString24() {
            return Manager.GetString(ResourceKeys.KeyTable.GetKey(82266), resourceCulture);
        }
        
        internal static string ResourceString252() {
            return Manager.GetString(ResourceKeys.KeyTable.GetKey(56436), resourceCulture);
        }

        internal static string ResourceString262() {
            return Manager.GetString(ResourceKeys.KeyTable.GetKey(82284), resourceCulture);
        }
        
        internal static string ResourceString27() {
            return Manager.GetString(ResourceKeys.KeyTable.GetKey(82302), resourceCulture);
        }

        internal static string ResourceString282() {
            return Manager.GetString(ResourceKeys.KeyTable.GetKey(82320), resourceCulture);
        }
        
        internal static string ResourceString29() {
            return Manager.GetString(ResourceKeys.KeyTable.GetKey(82338), resourceCulture);
        }
        
        internal static string ResourceString30() {
            return Manager.GetString(ResourceKeys.KeyTable.GetKey(82356), resourceCulture);
        }

        internal static string ResourceString31() {
            return Manager.GetString(ResourceKeys.KeyTable.GetKey(82374), resourceCulture);
        }
        
        internal static string ResourceString32() {
            return Manager.GetString(ResourceKeys.KeyTable.GetKey(82392), resourceCulture);
        }

        internal static string ResourceString33() {
            return Manager.GetString(ResourceKeys.KeyTable.GetKey(82410), resourceCulture);
        }
        
        internal static string ResourceString342() {
            return Manager.GetString(ResourceKeys.KeyTable.GetKey(82428), resourceCulture);
        }
        
        internal static string ResourceString352() {
            return Manager.GetString(ResourceKeys.KeyTable.GetKey(82446), resourceCulture);
        }

        internal static string ResourceString36() {
            return Manager.GetString(ResourceKeys.KeyTable.GetKey(82464), resourceCulture);
        }
        
        internal static string ResourceString372() {
            return Manager.GetString(ResourceKeys.KeyTable.GetKey(82482), resourceCulture);
        }

        internal static string ResourceString38() {
            return Manager.GetString(ResourceKeys.KeyTable.GetKey(82500), resourceCulture);
        }
    }
}
