namespace QuaveNor
{
    /// <summary>
    /// One node of a category tree, where pId points to the parent node's id.
    /// </summary>
    public class ClassifyItem
    {
        /// <summary>
        /// 分类编号
        /// </summary>
        public int id { get; set; }
        /// <summary>
        /// 分类级别
        /// </summary>
        public int level { get; set; }
        /// <summary>
        /// 描述
        /// </summary>
        public string desc { get; set; }
        /// <summary>
        /// 上级Id
        /// </summary>
        public int pId { get; set; }
    }
}
