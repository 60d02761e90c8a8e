// MyEx: the texts the region report rows (GroupCityDayItem) show, as the sibling rows write them.
namespace Prilarix.HuiChuan.Client.Controls
{
    internal static class MyEx
    {
        // An absent value: the "--" AccountCityDayItem shows.
        internal const string NullDataString = "--";
        // The catch-all region row (RegionId -2): the "其他" GroupProvDayItem shows.
        internal const string CityOtherStatistic = "其他";
    }
}
