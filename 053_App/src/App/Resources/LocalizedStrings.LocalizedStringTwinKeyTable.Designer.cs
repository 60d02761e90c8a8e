#pragma warning disable CS1591

namespace App.Resources {
    internal partial class LocalizedStrings {
        
        internal static string LocalizedString012() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(115426), resourceCulture);
        }
        
        internal static string LocalizedString024() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(115442), resourceCulture);
        }
        
        internal static string LocalizedString033() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(115458), resourceCulture);
        }
        
        internal static string LocalizedString04() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(115474), resourceCulture);
        }
        
        internal static string LocalizedString054() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(115490), resourceCulture);
        }
        
        internal static string LocalizedString064() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(115506), resourceCulture);
        }
        
        internal static string LocalizedString072() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(115522), resourceCulture);
        }
        
        internal static string LocalizedString083() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(115538), resourceCulture);
        }
        
        internal static string LocalizedString092() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(115554), resourceCulture);
        }
        
        internal static string LocalizedString102() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(115570), resourceCulture);
        }
        
        internal static string LocalizedString114() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(115586), resourceCulture);
        }
        
        internal static string LocalizedString124() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(115602), resourceCulture);
        }
        
        internal static string LocalizedString133() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(115618), resourceCulture);
        }
        
        internal static string LocalizedString142() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(115634), resourceCulture);
        }
        
        internal static string LocalizedString15() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(115650), resourceCulture);
        }
        
        internal static string LocalizedString164() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(115666), resourceCulture);
        }
        
        internal static string LocalizedString174() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(115682), resourceCulture);
        }
        
        internal static string LocalizedString18() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(115698), resourceCulture);
        }
        
        internal static string LocalizedString193() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(115714), resourceCulture);
        }
        
        internal static string LocalizedString203() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(115730), resourceCulture);
        }
        
        internal static string LocalizedString21() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(115746), resourceCulture);
        }
        
        internal static string LocalizedString222() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(115762), resourceCulture);
        }
        
        internal static string LocalizedString233() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(115778), resourceCulture);
        }
        
        internal static string LocalizedString24() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(115794), resourceCulture);
        }
        
        internal static string LocalizedString25() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(115810), resourceCulture);
        }
        
        internal static string LocalizedString26() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(115826), resourceCulture);
        }
        
        internal static string LocalizedString27() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(115842), resourceCulture);
        }
        
        internal static string LocalizedString283() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(115858), resourceCulture);
        }
        
        internal static string LocalizedString292() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(115874), resourceCulture);
        }
    }
}
