using Prilarix.HuiChuan.Common;

namespace Prilarix.HuiChuan.Model
{
    /// <summary>
    /// 关键词批量新增实体类
    /// </summary>
    public class KeywordBatchAddModel
    {
        /// <summary>
        /// 账户ID
        /// </summary>
        public long AccountId { get; set; }

        /// <summary>
        /// 计划ID
        /// </summary>
        public long PlanId { get; set; }

        /// <summary>
        /// 单元ID
        /// </summary>
        public long GroupId { get; set; }

        /// <summary>
        /// 关键词
        /// </summary>
        public string Keyword { get; set; }

        /// <summary>
        /// 关键词ID
        /// </summary>
        public long KeywordId { get; set; }

        /// <summary>
        /// 匹配方式
        /// </summary>
        public int MatchType { get; set; }

        /// <summary>
        /// 出价
        /// </summary>
        public double Price { get; set; }

        /// <summary>
        /// 落地页
        /// </summary>
        public string DestinationUrl { get; set; }

        /// <summary>
        /// 启停状态
        /// </summary>
        public Common.EPause Pause { get; set; }

        /// <summary>
        /// 标签
        /// </summary>
        public ETagType Tag { get; set; }

        /// <summary>
        /// 本地推12修改
        /// </summary>
        public string LocalStatus { get; set; }
    }
}
