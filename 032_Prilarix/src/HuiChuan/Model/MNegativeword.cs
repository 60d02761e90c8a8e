/*
 * Holds a negative-word mode code and its word list. The constructor creates an empty list, so
 * NegativeWords starts out non-null.
 */
using System.Collections.Generic;

namespace Prilarix.HuiChuan.Model
{
    public class MNegativeword
    {
        /// <summary>
        /// 否词模式 101精确 102短语
        /// </summary>
        public int NegativeWordsType { get; set; }
        /// <summary>
        /// 否词列表
        /// </summary>
        public List<string> NegativeWords { get; set; }

        public MNegativeword()
        {
            NegativeWords=new List<string>();
        }

    }
}
