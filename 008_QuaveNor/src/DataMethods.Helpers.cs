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
