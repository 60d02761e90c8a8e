// Stand-in for TinyPinyin (PinyinHelper.GetPinyin), which no registry here serves. Written from its
// callers in part 017, which sort and search tree items by the pinyin of their text. The readings
// come from the served package ICU4N.Transliterator (ICU's Han-Latin transliteration, tone marks
// dropped), one reading per Chinese character; other characters are kept as they are.
using System.Collections.Generic;
using System.Text;
using ICU4N.Text;

namespace TinyPinyin.Core
{
    public static class PinyinHelper
    {
        private static readonly object Sync = new object();
        private static Transliterator hanToLatin;
        private static readonly Dictionary<char, string> Cache = new Dictionary<char, string>();

        /// <summary>
        /// The pinyin of str, each character's reading (in upper case) or the character itself,
        /// with separator between them: "中国a" with "_" gives "ZHONG_GUO_a".
        /// </summary>
        public static string GetPinyin(string str, string separator)
        {
            if (string.IsNullOrEmpty(str)) return str;
            var sb = new StringBuilder();
            for (int i = 0; i < str.Length; i++)
            {
                if (i > 0 && !string.IsNullOrEmpty(separator)) sb.Append(separator);
                char c = str[i];
                sb.Append(IsChinese(c) ? Reading(c) : c.ToString());
            }
            return sb.ToString();
        }

        private static bool IsChinese(char c)
        {
            return (c >= '\u4E00' && c <= '\u9FFF') || (c >= '\u3400' && c <= '\u4DBF') || (c >= '\uF900' && c <= '\uFAFF');
        }

        private static string Reading(char c)
        {
            lock (Sync)
            {
                if (Cache.TryGetValue(c, out string reading)) return reading;
                if (hanToLatin == null) hanToLatin = Transliterator.GetInstance("Han-Latin; Latin-ASCII");
                reading = hanToLatin.Transliterate(c.ToString()).Trim().ToUpperInvariant();
                if (reading.Length == 0) reading = c.ToString();
                Cache[c] = reading;
                return reading;
            }
        }
    }
}

namespace TinyPinyin
{
    /// <summary>The same helper as TinyPinyin.Core.PinyinHelper, under the namespace that JwTreeViewV2 uses.</summary>
    public static class PinyinHelper
    {
        public static string GetPinyin(string str, string separator)
        {
            return Core.PinyinHelper.GetPinyin(str, separator);
        }
    }
}
