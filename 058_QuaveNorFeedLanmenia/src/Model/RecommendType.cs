namespace QuaveNor.Feed.Lanmenia.Model
{
    /// <summary>
    /// story类型
    /// </summary>
    public class RecommendType
    {
        /// <summary>
        /// ID
        /// </summary>
        public long? Id { get; set; }
        /// <summary>
        /// 名字
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// uv点击
        /// </summary>        
        public int? Uv { get; set; }        
        /// <summary>
        /// pv点击
        /// </summary>        
        public int? Pv { get; set; }
    }
}
