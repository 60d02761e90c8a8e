using QuaveNor.Model;
using QuaveNor.Toutiao;
using System.Collections.Generic;

namespace QuaveNor.Model
{
    /// <summary>
    /// 定时定向-行为关键词
    /// </summary>
    public class ToolsInterestActionActionKeyword
    {
        /// <summary>
        /// 账户ID
        /// </summary>
        public long AccountId { get; set; }
        /// <summary>
        /// 需要匹配的查询词
        /// </summary>
        public string QueryWords { get; set; }
        /// <summary>
        /// 用户用前所选的行为场景
        /// </summary>
        public List<EActionScene> ActionScene { get; set; }
        /// <summary>
        /// 近期 行为天数
        /// </summary>
        public int ActionDays { get; set; }
    }
    /// <summary>
    /// 定时定向-通过id列表获取对应文字
    /// </summary>
    public class ToolsInterestActionId2word
    {
        /// <summary>
        /// 账户ID
        /// </summary>
        public long AccountId { get; set; }
        /// <summary>
        /// 关键词id列表，当tag_type为KEYWORD/INTEREST_CATEGORY/ACTION_CATEGORY时，不能为空
        /// </summary>
        public List<long> Ids { get; set; }
        /// <summary>
        /// 标签类型
        /// </summary>
        public ETagType TagType { get; set; }
        /// <summary>
        /// 服务类型
        /// </summary>
        public ETargetingType TargetingType { get; set; }
        /// <summary>
        /// 用户用前所选的行为场景
        /// </summary>
        public List<EActionScene> ActionScene { get; set; }
        /// <summary>
        /// 近期 行为天数
        /// </summary>
        public int? ActionDays { get; set; }
    }

    /// <summary>
    /// 定时定向-通过id列表获取对应文字
    /// </summary>
    public class ToolsInterestActionId2wordInfo
    {
        /// <summary>
        /// 类目信息列表
        /// </summary>
        public List<Categorie> Categories { get; set; }
        /// <summary>
        /// 关键词信息列表
        /// </summary>
        public List<Keywrod> Keywords { get; set; }
    }
    /// <summary>
    /// 类目信息
    /// </summary>
    public class Categorie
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
    /// <summary>
    /// 定时定向-搜索输入词的联想推荐关键词列表
    /// </summary>
    public class ToolsInterestActionKeywordSuggest
    {
        /// <summary>
        /// 账户ID
        /// </summary>
        public long AccountId { get; set; }
        /// <summary>
        /// id代表搜索输入词的ID:1）979305567403688（app接口 类目、兴趣词和搜索词）；2）1165704641027085（app接口 行为类目和搜索词）
        /// </summary>
        public long Id { get; set; }
        /// <summary>
        /// 标签类型
        /// </summary>
        public ETagType TagType { get; set; }
        /// <summary>
        /// 定向类型
        /// </summary>
        public ETargetingType TargetingType { get; set; }
        /// <summary>
        /// 用户用前所选的行为场景
        /// </summary>
        public List<EActionScene> ActionScene { get; set; }
        /// <summary>
        /// 近期 行为天数
        /// </summary>
        public int? ActionDays { get; set; }
    }
}
