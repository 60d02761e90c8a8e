namespace App.Resources2
{
    internal partial class ResourceStrings
    {

        internal static string LocalizedText01() {
            return ResourceManager.GetString(((string)(null)), resourceCulture);
        }
        internal static string LocalizedText022() {
            return ResourceManager.GetString(((string)(null)), resourceCulture);
        }
        internal static string LocalizedText03() {
            return ResourceManager.GetString(((string)(null)), resourceCulture);
        }
        internal static string LocalizedText04() {
            return ResourceManager.GetString(((string)(null)), resourceCulture);
        }
        internal static string LocalizedText052() {
            return ResourceManager.GetString(((string)(null)), resourceCulture);
        }
        internal static string LocalizedText062() {
            return ResourceManager.GetString(((string)(null)), resourceCulture);
        }
        internal static string LocalizedText074() {
            return ResourceManager.GetString(((string)(null)), resourceCulture);
        }
        internal static string LocalizedText08() {
            return ResourceManager.GetString(((string)(null)), resourceCulture);
        }
        internal static string LocalizedText09() {
            return ResourceManager.GetString(((string)(null)), resourceCulture);
        }
        internal static string LocalizedText102() {
            return ResourceManager.GetString(((string)(null)), resourceCulture);
        }
        internal static string LocalizedText112() {
            return ResourceManager.GetString(((string)(null)), resourceCulture);
        }
        internal static string LocalizedText122() {
            return ResourceManager.GetString(((string)(null)), resourceCulture);
        }
        internal static string LocalizedText132() {
            return ResourceManager.GetString(((string)(null)), resourceCulture);
        }
        internal static string LocalizedText142() {
            return ResourceManager.GetString(((string)(null)), resourceCulture);
        }
        internal static string LocalizedText15() {
            return ResourceManager.GetString(((string)(null)), resourceCulture);
        }
        internal static string LocalizedText16() {
            return ResourceManager.GetString(((string)(null)), resourceCulture);
        }
        internal static string LocalizedText173() {
            return ResourceManager.GetString(((string)(null)), resourceCulture);
        }
        internal static string LocalizedText18() {
            return ResourceManager.GetString(((string)(null)), resourceCulture);
        }
        internal static string LocalizedText192() {
            return ResourceManager.GetString(((string)(null)), resourceCulture);
        }
        internal static string LocalizedText20() {
            return ResourceManager.GetString(((string)(null)), resourceCulture);
        }
        internal static string LocalizedText214() {
            return ResourceManager.GetString(((string)(null)), resourceCulture);
        }
        internal static string LocalizedText22() {
            return ResourceManager.GetString(((string)(null)), resourceCulture);
        }
        internal static string LocalizedText23() {
            return ResourceManager.GetString(((string)(null)), resourceCulture);
        }
        internal static string LocalizedText242() {
            return ResourceManager.GetString(((string)(null)), resourceCulture);
        }
        internal static string LocalizedText25() {
            return ResourceManager.GetString(((string)(null)), resourceCulture);
        }
        internal static string LocalizedText263() {
            return ResourceManager.GetString(((string)(null)), resourceCulture);
        }
        internal static string LocalizedText27() {
            return ResourceManager.GetString(((string)(null)), resourceCulture);
        }
        internal static string LocalizedText282() {
            return ResourceManager.GetString(((string)(null)), resourceCulture);
        }
        internal static string LocalizedText294() {
            return ResourceManager.GetString(((string)(null)), resourceCulture);
        }
        internal static string LocalizedText30() {
            return ResourceManager.GetString(((string)(null)), resourceCulture);
        }
        internal static string LocalizedText313() {
            return ResourceManager.GetString(((string)(null)), resourceCulture);
        }
        internal static string LocalizedText324() {
            return ResourceManager.GetString(((string)(null)), resourceCulture);
        }
        internal static string LocalizedText333() {
            return ResourceManager.GetString(((string)(null)), resourceCulture);
        }
        internal static string LocalizedText342() {
            return ResourceManager.GetString(((string)(null)), resourceCulture);
        }
        internal static string LocalizedText354() {
            return ResourceManager.GetString(((string)(null)), resourceCulture);
        }
        internal static string LocalizedText362() {
            return ResourceManager.GetString(((string)(null)), resourceCulture);
        }
        internal static string LocalizedText373() {
            return ResourceManager.GetString(((string)(null)), resourceCulture);
        }
        internal static string LocalizedText382() {
            return ResourceManager.GetString(((string)(null)), resourceCulture);
        }
        internal static string LocalizedText39() {
            return ResourceManager.GetString(((string)(null)), resourceCulture);
        }
        internal static string LocalizedText402() {
            return ResourceManager.GetString(((string)(null)), resourceCulture);
        }
        internal static string LocalizedText412() {
            return ResourceManager.GetString(((string)(null)), resourceCulture);
        }
        internal static string LocalizedText42() {
            return ResourceManager.GetString(((string)(null)), resourceCulture);
        }
        internal static string LocalizedText432() {
            return ResourceManager.GetString(((string)(null)), resourceCulture);
        }
        internal static string LocalizedText44() {
            return ResourceManager.GetString(((string)(null)), resourceCulture);
        }
        internal static string LocalizedText452() {
            return ResourceManager.GetString(((string)(null)), resourceCulture);
        }
        internal static string LocalizedText46() {
            return ResourceManager.GetString(((string)(null)), resourceCulture);
        }
        internal static string LocalizedText472() {
            return ResourceManager.GetString(((string)(null)), resourceCulture);
        }
        internal static string LocalizedText48() {
            return ResourceManager.GetString(((string)(null)), resourceCulture);
        }
        internal static string LocalizedText494() {
            return ResourceManager.GetString(((string)(null)), resourceCulture);
        }
        internal static string LocalizedText502() {
            return ResourceManager.GetString(((string)(null)), resourceCulture);
        }
        internal static string LocalizedText51() {
            return ResourceManager.GetString(((string)(null)), resourceCulture);
        }
        internal static string LocalizedText523() {
            return ResourceManager.GetString(((string)(null)), resourceCulture);
        }
        internal static string LocalizedText53() {
            return ResourceManager.GetString(((string)(null)), resourceCulture);
        }
        internal static string LocalizedText54() {
            return ResourceManager.GetString(((string)(null)), resourceCulture);
        }
        internal static string LocalizedText55() {
            return ResourceManager.GetString(((string)(null)), resourceCulture);
        }
        internal static string LocalizedText562() {
            return ResourceManager.GetString(((string)(null)), resourceCulture);
        }
        internal static string LocalizedText57() {
            return ResourceManager.GetString(((string)(null)), resourceCulture);
        }
        internal static string LocalizedText584() {
            return ResourceManager.GetString(((string)(null)), resourceCulture);
        }
        internal static string LocalizedText593() {
            return ResourceManager.GetString(((string)(null)), resourceCulture);
        }
        internal static string LocalizedText603() {
            return ResourceManager.GetString(((string)(null)), resourceCulture);
        }
        internal static string LocalizedText613() {
            return ResourceManager.GetString(((string)(null)), resourceCulture);
        }
        internal static string LocalizedText624() {
            return ResourceManager.GetString(((string)(null)), resourceCulture);
        }
        internal static string LocalizedText634() {
            return ResourceManager.GetString(((string)(null)), resourceCulture);
        }
        internal static string LocalizedText643() {
            return ResourceManager.GetString(((string)(null)), resourceCulture);
        }
        internal static string LocalizedText652() {
            return ResourceManager.GetString(((string)(null)), resourceCulture);
        }
        internal static string LocalizedText66() {
            return ResourceManager.GetString(((string)(null)), resourceCulture);
        }
        internal static string LocalizedText67() {
            return ResourceManager.GetString(((string)(null)), resourceCulture);
        }
        internal static string LocalizedText68() {
            return ResourceManager.GetString(((string)(null)), resourceCulture);
        }
        internal static string LocalizedText693() {
            return ResourceManager.GetString(((string)(null)), resourceCulture);
        }
        internal static string LocalizedText70() {
            return ResourceManager.GetString(((string)(null)), resourceCulture);
        }
        internal static string LocalizedText71() {
            return ResourceManager.GetString(((string)(null)), resourceCulture);
        }
        internal static string LocalizedText72() {
            return ResourceManager.GetString(((string)(null)), resourceCulture);
        }
    }
}
