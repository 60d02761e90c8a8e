using QuaveNor.Model;
using QuaveNor.Toutiao;
using System.Collections.Generic;

namespace QuaveNor.Model
{
    /// <summary>
    /// 定时定向-兴趣关键词
    /// </summary>
    public class ToolsInterestActionInterestKeyword
    {
        /// <summary>
        /// 账户ID
        /// </summary>
        public long AccountId { get; set; }
        /// <summary>
        /// 需要匹配的查询词
        /// </summary>
        public string QueryWords { get; set; }
    }
    /// <summary>
    /// 定时定向-兴趣关键词
    /// </summary>
    public class ToolsInterestActionInterestKeywordInfo
    {
        /// <summary>
        /// 查询词信息列表
        /// </summary>
        public List<Keywrod> list { get; set; }
    }
    /// <summary>
    /// 查询词信息
    /// </summary>
    public class Keywrod
    {
        /// <summary>
        /// 值
        /// </summary>
        public long Id { get; set; }
        /// <summary>
        /// 关键字名
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 关键字编号
        /// </summary>
        public string Num { get; set; }
    }
}
