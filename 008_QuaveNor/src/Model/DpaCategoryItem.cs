/*
 * Category node that forms a tree: each item holds its child items in Subs, which can nest to any
 * depth.
 */
using System.Collections.Generic;

namespace QuaveNor.Model
{
    /// <summary>
    /// 类目参数
    /// </summary>
    public class DpaCategoryItem
    {
        public int Id { get; set; }

        public string Name { get; set; }

        public int Parent { get; set; }

        public List<DpaCategoryItem> Subs { get; set; }
    }
}
