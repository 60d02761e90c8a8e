/*
 * Translates keyword match types between their numeric code and their Chinese description using a
 * fixed JSON table. The table is parsed into MMatchType objects on the first read of AllMatchTypes
 * and cached in g_matches. Each entry also carries per-platform codes and texts (bd, dj, sg, sm),
 * with -1 and null where a platform has no equivalent. The Xiaolu methods forward to the Ellanix
 * ones.
 */
using System.Collections.Generic;

namespace QuaveNor {

    public class MatchTypeManager {
        public static List<MMatchType> AllMatchTypes {
            get {
                if (g_matches == null) {
                    g_matches = Prilarix.Common.MyJson.Deserialize<List<MMatchType>>(AllMatchType_JSON);
                }
                return g_matches;
            }
        }

        public static string GetEllanixDesc(object objcode) {
            if (objcode == null)
                return "未设置";

            // Any input is converted with fallback 0, and no table entry has type 0, so that case
            // ends in "未设置"; passing 35 returns "推广关键词自动转定向".
            var mycode = Prilarix.Common.MyConvert.ToInt(objcode, 0);

            var mda = AllMatchTypes.Find(a => a.type == mycode);
            if (mda != null)
                return mda.desc;
            return "未设置";
        }

        public static int GetEllanixCode(string desc) {
            // The text must match exactly; an unknown or null text gives -1, a code that no entry
            // uses.
            var mda = AllMatchTypes.Find(a => a.desc == desc);
            if (mda != null)
                return mda.type;
            return -1;
        }

        // The SEM editors' imports ask by Ellanix's other name (Xiaolu); the same lookups.
        public static int GetXiaoluCode(object desc) {
            // A null argument becomes a null string and so yields -1.
            return GetEllanixCode(desc?.ToString());
        }

        public static string GetXiaoluDesc(object objcode) {
            return GetEllanixDesc(objcode);
        }

        static string AllMatchType_JSON = "[{\"type\":1,\"desc\":\"推广标题精确匹配\",\"bdType\":0,\"bdDesc\":\"精确匹配\",\"djType\":\"0\",\"djDesc\":\"精确匹配\",\"sgType\":1,\"sgDesc\":\"精确匹配\",\"smType\":5,\"smDesc\":\"精确匹配\"},{\"type\":2,\"desc\":\"推广标题短语匹配\",\"bdType\":1,\"bdDesc\":\"短语匹配\",\"djType\":\"5\",\"djDesc\":\"短语匹配\",\"sgType\":2,\"sgDesc\":\"短语匹配\",\"smType\":4,\"smDesc\":\"短语匹配\"},{\"type\":3,\"desc\":\"推广标题语义匹配\",\"bdType\":2,\"bdDesc\":\"语义匹配\",\"djType\":\"4\",\"djDesc\":\"语义匹配\",\"sgType\":-1,\"sgDesc\":null,\"smType\":-1,\"smDesc\":null},{\"type\":35,\"desc\":\"推广关键词自动转定向\",\"bdType\":3,\"bdDesc\":\"自动转定向\",\"djType\":\"1\",\"djDesc\":\"关键词转化定向\",\"sgType\":-1,\"sgDesc\":null,\"smType\":-1,\"smDesc\":null},{\"type\":41,\"desc\":\"推广地域定向程序化创意\",\"bdType\":20,\"bdDesc\":\"地域定向程序化创意\",\"djType\":\"6\",\"djDesc\":\"地域定向程序化创意\",\"sgType\":-1,\"sgDesc\":null,\"smType\":-1,\"smDesc\":null}]";

        static List<MMatchType> g_matches;


    }

    /// <summary>
    /// bdType, sgType and smType keep -1 unless the JSON sets them, so a missing field reads the
    /// same as the table's explicit -1; djType is a string and stays null instead.
    /// </summary>
    public class MMatchType {
        public int type { get; set; }
        public string desc { get; set; }
        int m_bdType = -1;
        public int bdType {
            get { return (m_bdType); }
            set { m_bdType = value; }
        }
        public string bdDesc { get; set; }
        public string djType { get; set; }
        public string djDesc { get; set; }
        int m_sgType = -1;
        public int sgType {
            get { return (m_sgType); }
            set { m_sgType = value; }
        }
        public string sgDesc { get; set; }
        int m_smType = -1;
        public int smType {
            get { return (m_smType); }
            set { m_smType = value; }
        }
        public string smDesc { get; set; }
    }
}
