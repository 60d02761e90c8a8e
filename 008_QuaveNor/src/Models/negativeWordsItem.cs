/*
 * Holds exact-match and phrase-match negative words as two string lists.
 */
using System.Collections.Generic;
namespace QuaveNor.Models
{
    #region 推广计划基础类型
    public class negativeWordsItem
    {
        /// <summary>
        /// 精确否定词
        /// </summary>
        public List<string> exact;

        /// <summary>
        /// 词组否定词
        /// </summary>
        public List<string> phrase;

        /// <summary>
        /// Starts both lists empty so callers can add to them without null checks.
        /// </summary>
        public negativeWordsItem()
        {
            this.exact = new List<string>();
            this.phrase = new List<string>();
        }
    }
    #endregion
}
