namespace QuaveNor
{
    /// <summary>
    /// a.Div(b, digits) / a.div(b, digits) as the report code of QuaveNor.DataMethods computes its ratios (CTR, CPC, CPM):
    /// MyConvert.Division, a / b rounded to the given places, 0 when b is 0.
    /// </summary>
    public static class DivisionExtensions
    {
        public static double Div(this double a, double b, int digits) => Prilarix.Common.MyConvert.Division(a, b, digits);
        public static double Div(this long a, double b, int digits) => Prilarix.Common.MyConvert.Division(a, b, digits);
        public static double Div(this int a, double b, int digits) => Prilarix.Common.MyConvert.Division(a, b, digits);
        public static double div(this double a, double b, int digits) => Prilarix.Common.MyConvert.Division(a, b, digits);
        public static double div(this long a, double b, int digits) => Prilarix.Common.MyConvert.Division(a, b, digits);
        public static double div(this int a, double b, int digits) => Prilarix.Common.MyConvert.Division(a, b, digits);
    }
}
