namespace QuaveNor.Feed.Kuaishou.Model
{
    /// <summary>
    /// 推荐工具相关服务
    /// </summary>
    public class ToolService
    {
    }

    /// <summary>
    /// 新兴趣、行为标签 
    /// </summary>
    public class behaviorOrInterestItem
    {
        /// <summary>
        /// 兴趣id
        /// </summary>
        public long id { get; set; }
        /// <summary>
        /// 兴趣名称
        /// </summary>
        public string name { get; set; }
        /// <summary>
        /// 标签层级，层级顺序为：0、1、2
        /// </summary>
        public int level { get; set; }
        /// <summary>
        /// 标签描述
        /// </summary>
        public string des { get; set; }
        /// <summary>
        /// 子兴趣列表
        /// </summary>
        public behaviorOrInterestItem[] children { get; set; }
        /// <summary>
        /// 该兴趣总人数
        /// </summary>
        public long count { get; set; }
    }
}
