/*
 * Pairs a negative-word type number with a list of words.
 */
using System.Collections.Generic;


namespace Prilarix.Editor.BaiduSEM.Model
{
    public class MNegativeword
    {
        /// <summary>
        /// 否定词类型
        /// </summary>
        public int NegativeWordsType { get; set; }

        /// <summary>
        /// 否定词列表
        /// </summary>
        public List<string> NegativeWords { get; set; }

        /// <summary>
        /// The list starts empty rather than null; the type stays 0 until it is set.
        /// </summary>
        public MNegativeword()
        {
            NegativeWords = new List<string>();

        }

    }
}
