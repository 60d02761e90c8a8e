/*
 * Builds a Regex from a pattern, with case sensitivity chosen by a flag.
 */
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;

namespace Prilarix.TouTiao.Client.Common
{
    public class RegexHelper
    {
        /// <summary>
        /// 
        /// </summary>
        /// <param name="findString"></param>
        /// <param name="isCaps"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Regex GetRegex(string findString, bool isCaps)
        {
            // isCaps true keeps matching case-sensitive; false adds IgnoreCase, so "abc" then also
            // matches "ABC".
            return new Regex(findString, isCaps ? RegexOptions.None : RegexOptions.IgnoreCase);
        }
    }
   
}
