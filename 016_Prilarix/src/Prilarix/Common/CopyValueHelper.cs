/*
 * Returns a new array holding the same elements as the given long, int, double or string array, so
 * that writing to the copy's slots leaves the source unchanged. Each overload builds a temporary
 * List of the element type and turns it back into an array.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace Prilarix.Common
{
    /// <summary>
    /// CopyValueHelper.CopyValue(testAttributeInfo.TestValues);
    /// </summary>
    public class CopyValueHelper
    {
        /// <summary>
        /// 值深拷贝
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static long[] CopyValue(long[] aValue)
        {
            if (aValue != null)
                return new List<long>(aValue).ToArray();
            // A null source yields null, not an empty array.
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int[] CopyValue(int[] aValue)
        {
            if (aValue != null)
                return new List<int>(aValue).ToArray();
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double[] CopyValue(double[] aValue)
        {
            if (aValue != null)
                return new List<double>(aValue).ToArray();
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string[] CopyValue(string[] aValue)
        {
            if (aValue != null)
                return new List<string>(aValue).ToArray();
            return null;
        }
    }
}
