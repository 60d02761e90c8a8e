namespace QuaveNor.Model
{
    /// <summary>
    /// 模板文案库列表
    /// </summary>
    public class DpaDict
    {
        /// <summary>
        /// 文案模板编号
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// 动态创意编号
        /// </summary>
        public int DpaId { get; set; }

        /// <summary>
        /// 默认文案内容
        /// </summary>
        public string DefaultWord { get; set; }

        /// <summary>
        /// 文案模板名称 最长:10
        /// </summary>
        public string Name { get; set; }
    }
}
