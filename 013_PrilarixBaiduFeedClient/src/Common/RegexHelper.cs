/*
 * Builds a Regex from a pattern, case-sensitive or case-insensitive depending on a flag.
 */
using System.Text.RegularExpressions;

namespace Prilarix.Baidu.Feed.Client.Common
{
    public class RegexHelper
    {
        #region 编译正则表达式

        /// <summary>
        /// 编译正则表达式
        /// </summary>
        /// <param name="findString"></param>
        /// <param name="isCaps"></param>
        /// <returns></returns>
        public static Regex GetRegex(string findString, bool isCaps)
        {
            // isCaps true means case-sensitive matching and false means IgnoreCase. findString is
            // used as a pattern, not escaped, so metacharacters in it take effect, and an invalid
            // pattern makes the Regex constructor throw.
            if (isCaps)
            {
                return new Regex(findString, RegexOptions.None);
            }
            else
            {
                return new Regex(findString, RegexOptions.IgnoreCase);
            }
        }

        #endregion
    }
}
