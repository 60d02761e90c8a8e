/*
 * Wraps one list of promotion card strings, null until something assigns it.
 */
using System.Collections.Generic;

namespace QuaveNor.Model
{
    public class ToolsPromotionCard
    {
        /// <summary>
        /// 推广卡片集合
        /// </summary>
        public List<string> list { get; set; }
    }
}
