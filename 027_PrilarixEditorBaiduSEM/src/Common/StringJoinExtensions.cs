using System.Linq;

namespace Prilarix.Editor.BaiduSEM.Common
{
    /// <summary>
    /// MyJoin, which BBatchWorkData calls to build a plan's default schedule: the text written
    /// aCount times, joined by the character aSeparator (0 joins with nothing).
    /// </summary>
    public static class StringJoinExtensions
    {
        public static string MyJoin(this string aValue, int aCount, int aSeparator)
        {
            string separator = aSeparator == 0 ? string.Empty : ((char)aSeparator).ToString();
            return string.Join(separator, Enumerable.Repeat(aValue, aCount));
        }
    }
}
