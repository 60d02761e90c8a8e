/*
 * Holds one behaviour-targeting condition: scenes, a day count, category ids and keyword ids, plus
 * a Copy method that returns an independent instance.
 */
using System.Collections.Generic;
using System.Linq;
using QuaveNor.Toutiao;

namespace QuaveNor.Model
{
    /// <summary>
    /// 行为定向条件
    /// </summary>
    public class ActionItem
    {
        /// <summary>
        /// 行为场景
        /// </summary>
        public List<EActionScene> ActionScene { get; set; }

        /// <summary>
        /// 行为时间（最近30天传30）
        /// </summary>
        public int? ActionDays { get; set; }

        /// <summary>
        /// 包括的行为分类。取值范围参考行为分类列表
        /// </summary>
        public List<long> ActionCategories { get; set; }

        /// <summary>
        /// 包括的行为关键词。取值范围为行为关键词列表
        /// </summary>
        public List<long> ActionWords { get; set; }

        public ActionItem Copy()
        {
            ActionItem item = new ActionItem();
            // Select(x => x).ToList() builds new lists, so later edits to the copy's lists leave
            // this item untouched; a null list stays null rather than becoming empty.
            item.ActionScene = this.ActionScene?.Select(x => x).ToList();
            item.ActionCategories = this.ActionCategories?.Select(x => x).ToList();
            item.ActionWords = this.ActionWords?.Select(x => x).ToList();
            item.ActionDays = ActionDays;
            return item;
        }
    }
}
