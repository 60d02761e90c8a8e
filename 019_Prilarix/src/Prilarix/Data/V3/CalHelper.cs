/*
 * Divides two numbers and rounds the quotient to a given number of places, returning 0 instead of
 * dividing in the degenerate cases; one method gives a plain ratio, the other a percentage.
 */
using System;
using System.Runtime.CompilerServices;

namespace Prilarix.Data.V3
{
    public class CalHelper
    {
        /// <summary>
        ///  分数取值除法
        /// </summary>
        /// <param name="bdiv">被除数</param>
        /// <param name="div">除数</param>
        /// <param name="round">保留的位数</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double GetExcept(double? bdiv, double? div, int round = 4)
        {
            // Null or zero on either side short-circuits to 0, so 0/5, 5/0 and null/5 all give 0
            // and no NaN or infinity escapes.
            if ((div == null) || (div == 0) || (bdiv == null) || (bdiv == 0))
            {
                return 0;
            }
            double result = Math.Round(((double)bdiv) / ((double)div), round);
            return result;
        }

        /// <summary>
        ///  百分比取值除法
        /// </summary>
        /// <param name="bdiv">被除数</param>
        /// <param name="div">除数</param>
        /// <param name="round">保留的位数</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double GetExcepts(double bdiv, double div, int round = 4)
        {
            if (div == 0)
            {
                return 0;
            }
            // Scales by 100 before dividing: 1 and 3 give 33.3333 at four places; only a zero
            // divisor is special-cased.
            double result = Math.Round((bdiv * 100) / div, round);
            return result;
        }

    }



}
