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

namespace Prilarix.Editor.BaiduSEM.Common
{
    /// <summary>
    /// dic.SetDic(key, item): the item added to the list under the key, a new list when the key is
    /// new (BKeyword's de-duplication groups keywords by plan, group and repeat text so).
    /// </summary>
    public static class DictionaryListExtensions
    {
        public static void SetDic<TKey, TValue>(this System.Collections.Generic.Dictionary<TKey, System.Collections.Generic.List<TValue>> aDic, TKey aKey, TValue aValue)
        {
            if (!aDic.TryGetValue(aKey, out var list))
            {
                aDic[aKey] = list = new System.Collections.Generic.List<TValue>();
            }
            list.Add(aValue);
        }
    }
}
