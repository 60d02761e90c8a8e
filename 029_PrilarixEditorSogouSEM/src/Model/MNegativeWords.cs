/*
 * Holds the settings for a negative-word edit: separate broad and phrase/exact word sets, replace
 * flags for each set, intersection lists, and deletion types and words. The constructor creates
 * both word sets, and the property initializers create every list empty, so none of them is null
 * unless a caller reassigns it. IsMulti is stored here with no logic of its own.
 */
using System.Collections.Generic;

namespace Prilarix.Editor.SogouSEM.Model
{
    /// <summary>
    /// 否定词
    /// </summary>
    public class MNegativeWords
    {
        public MNegativeWords()
        {
            NegativeWords = new MNegativeword();
            ExactNegativeWords = new MNegativeword();

        }

        public bool IsMulti { get; set; }

        public List<string> NegativeIntersection { get; set; } = new List<string>();

        public List<string> ExNegativeIntersection { get; set; } = new List<string>();

        /// <summary>
        /// 广泛否词管理
        /// </summary>
        public MNegativeword NegativeWords { get; set; }

        /// <summary>
        /// 短语和精确否词管理
        /// </summary>
        public MNegativeword ExactNegativeWords { get; set; }

        /// <summary>
        /// 是否替换否词：True: 执行替换否词 False:不执行
        /// </summary>
        public bool IsNegativeWordReplace { get; set; }

        public bool IsExactNegativeWordReplace { get; set; }

        /// <summary>
        /// 删除类型
        /// </summary>
        public List<int> DeleteType { get; set; } = new List<int>();

        /// <summary>
        /// 删除词 
        /// </summary>
        public List<string> DeleteWords { get; set; } = new List<string>();
    }
}
