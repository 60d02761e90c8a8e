namespace QuaveNor
{
    public partial class DataMethods
    {
        /// <summary>
        /// Hidden-string lookup of the device roll-up statements (DataMethodsClass.cs): the texts stand
        /// in a table out of a reader's sight that is not part of these sources, so each lookup answers
        /// "#" and the number it was given; nothing is decoded here.
        /// </summary>
        private static class StringTable
        {
            internal static string Get(int aId) => "#" + aId;
        }

        /// <summary>
        /// Whether the platform keeps its rows in the shared SEM tables (Data.SEM / SEM.*), the checks
        /// the delete events branch on under the names their pieces use; written from their callers:
        /// the search platforms that share those tables and that PlatId tells apart (Baidu, Sogou,
        /// Velsalix, Qh360, as DataMethods.ReportIndex says).
        /// </summary>
        private static bool IsSearchPlatform(int plat)
        {
            return plat == (int)EPlatform.Baidu || plat == (int)EPlatform.Qh360 || plat == (int)EPlatform.Sogou || plat == (int)EPlatform.Velsalix;
        }

        private static bool IsBaiduPlatform(int plat) => IsSearchPlatform(plat);

        private static bool EnumEquals(int plat) => IsSearchPlatform(plat);

        private static bool TestPlat(int plat) => IsSearchPlatform(plat);

        /// <summary>
        /// Constants of the material paths (md5 + Consts.DOT + extension), written from their callers.
        /// </summary>
        private static class Consts
        {
            internal const string DOT = ".";
        }

        /// <summary>
        /// The report ratios of the Kuaishou programmed-creative rows (QuaveNor.Kuaishou.cs), written
        /// from their callers: a / b rounded to the given places, 0 when b is 0 (MyConvert.Division);
        /// the ratio rows and the cost rows divide alike, the callers show no scaling.
        /// </summary>
        private static class BaseApi
        {
            internal static double SafeDivideDouble(double a, double b, int digits) => Prilarix.Common.MyConvert.Division(a, b, digits);

            internal static double SafeDivideRatio(double a, double b, int digits) => Prilarix.Common.MyConvert.Division(a, b, digits);
        }
    }
}
