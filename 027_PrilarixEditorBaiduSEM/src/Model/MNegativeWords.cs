/*
 * Holds the settings of a negative-keyword edit for other code to fill and read: plain and exact
 * negative word sets, their intersection lists, a replace flag for each set, and delete types and
 * delete words.
 */
using System.Collections.Generic;


namespace Prilarix.Editor.BaiduSEM.Model
{
    public partial class MNegativeWords
    {
        /// <summary>
        /// Every list and both word sets start empty rather than null, so callers can add to them
        /// at once; the bool flags start as false.
        /// </summary>
        public MNegativeWords()
        {
            NegativeIntersection = new List<string>();
            ExNegativeIntersection = new List<string>();
            NegativeWords = new MNegativeword();
            ExactNegativeWords = new MNegativeword();
            DeleteType = new List<int>();
            DeleteWords = new List<string>();
        }

        public bool IsMulti { get; set; }

        /// <summary>
        /// 否定关键词交集
        /// </summary>
        public List<string> NegativeIntersection { get; set; }

        /// <summary>
        /// 精确否定关键词交集
        /// </summary>
        public List<string> ExNegativeIntersection { get; set; }

        public MNegativeword NegativeWords { get; set; }

        public MNegativeword ExactNegativeWords { get; set; }

        /// <summary>
        /// 是否替换
        /// </summary>
        public bool IsNegativeWordReplace { get; set; }

        /// <summary>
        /// 是否替换
        /// </summary>
        public bool IsExactNegativeWordReplace { get; set; }
        public List<int> DeleteType { get; set; }
        public List<string> DeleteWords { get; set; }
    }
}
