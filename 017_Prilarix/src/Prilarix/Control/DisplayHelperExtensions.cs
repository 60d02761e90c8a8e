// Written from its callers (065 GroupProvDayItem calls DisplayHelper's formatting on the value, as
// `value.Long()`): the extension form of DisplayHelper's Long/Double/DoublePercent, handing on to them.
namespace Prilarix.Control
{
    public static class DisplayHelperExtensions
    {
        public static string Long(this long? aValue) => DisplayHelper.Long(aValue);

        public static string Double(this double? aValue) => DisplayHelper.Double(aValue);

        public static string DoublePercent(this double? aValue) => DisplayHelper.DoublePercent(aValue);

        // 033 SEMSeniorArticleDetailsControl calls them on a double.
        public static string Double(this double aValue) => DisplayHelper.Double(aValue);

        public static string DoublePercent(this double aValue) => DisplayHelper.DoublePercent(aValue);
    }
}
