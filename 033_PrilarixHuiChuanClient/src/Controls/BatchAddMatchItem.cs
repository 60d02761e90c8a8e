namespace Prilarix.HuiChuan.Client.Controls
{
    /// <summary>
    /// 手动匹配结果绑定数据
    /// </summary>
    public class BatchAddMatchItem
    {
        /// <summary>
        /// 推广组匹配结果
        /// </summary>
        public EBachAddGroupMatch GroupMatch { get; set; }
        /// <summary>
        /// 创意匹配结果
        /// </summary>
        public EBachAddIdeaMatch IdeaMatch { get; set; }
    }
}
