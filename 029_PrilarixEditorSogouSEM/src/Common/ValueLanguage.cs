// The texts BPlan.PriceRegion compares region names with (the grouping rows of the region tree) and the
// account region it writes when an account targets everywhere: a language table that no file holds,
// so each text answers the project's placeholder ("#" and its key), as the hidden-string lookups do.
namespace Prilarix.Editor.SogouSEM
{
    internal static class ValueLanguage
    {
        internal static readonly string g_Country = "#" + nameof(g_Country);
        internal static readonly string g_Province = "#" + nameof(g_Province);
        internal static readonly string g_City = "#" + nameof(g_City);
        internal static readonly string g_District = "#" + nameof(g_District);
        internal static readonly string g_MobileCarrier = "#" + nameof(g_MobileCarrier);
        internal static readonly string g_ProvinceUnderline = "#" + nameof(g_ProvinceUnderline);
        internal static readonly string g_CityUnderline = "#" + nameof(g_CityUnderline);
        internal static readonly string g_DistrictUnderline = "#" + nameof(g_DistrictUnderline);
        internal static readonly string Str_beijing = "#" + nameof(Str_beijing);
    }
}
