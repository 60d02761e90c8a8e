/*
 * Holds keyword requests. KeywordEdit carries a keyword's settings along with platform and account
 * selectors, and ToInfo turns those settings into a KeywordInfo. KeywordDelete carries only the
 * IDs of the keywords to remove. Neither class checks its input, so nulls pass through as they
 * are.
 */
using System;

namespace QuaveNor.Model
{
    /// <summary>
    /// 关键词模型
    /// </summary>
    [Serializable]
    public class KeywordEdit
    {
        /// <summary>
        /// 增加查询参数（0-百度、1-360、2-搜狗、3-神马、4-巨量）
        /// </summary>
        public int? PlatId { get; set; }
        /// <summary>
        /// AccountId and PlatId select where the request goes. ToInfo does not carry either of them
        /// into KeywordInfo.
        /// </summary>
        public long? AccountId { get; set; }
        public long? PlanId { get; set; }
        public long? GroupId { get; set; }
        public long? KeywordId { get; set; }
        public string Keyword { get; set; }
        public double? Price { get; set; }
        public string MobileDestinationUrl { get; set; }
        public int? MatchType { get; set; }
        public bool? Pause { get; set; }
        public string PcDestinationUrl { get; set; }
        public int? PhraseType { get; set; }

        /// <summary>
        /// 添加【包含关键词】匹配偏好设置：
        /// </summary>
        public int? WmatchPrefer { get; set; }
        /// <summary>
        /// 如果是神马、搜狗、360写空即可
        /// </summary>
        public int[] Tabs { get; set; }
        /// <summary>
        /// 操作类型：AUDIT - 提交审核，MODIFY - 修改信息。 在有百度相关权益的推广计划里，修改关键词的出价，匹配模式，关键词出价，移动端/PC端访问URL，且关键词状态为推广中时，需要指定该参数为AUDIT时才会将关键词状态修改为审核中，关键词才会进行审核。当修改计划/单元的权益设置字段时，审核中的关键词会被驳回，取消审核。 填UPDATE_SPECIAL_AUDIT_WITH_AUDIT指定修改审核注释
        /// </summary>
        public OptType Opt { get; set; }
        /// <summary>
        /// DeepLink URL：DeepLink URL是指按s骤打开/安装app、直接打开app内页，若应用未安装则打开App下载页的智能化链接。
        /// </summary>
        public string DeeplinkUrl { get; set; }
        /// <summary>
        /// 微信小程序地址
        /// </summary>
        public string MiniProgramUrl { get; set; }
        /// <summary>
        /// 状态：0-有效
        /// </summary>
        public int? Status { get; set; }

        /// <summary>
        /// Builds a new KeywordInfo by assigning each property it shares with this object. Null
        /// values stay null. The Tabs array is assigned by reference, so later changes to it show
        /// in both objects.
        /// </summary>
        public KeywordInfo ToInfo()
        {
            return new KeywordInfo()
            {
                PlanId = this.PlanId,
                GroupId = this.GroupId,
                KeywordId = this.KeywordId,
                Keyword = this.Keyword,
                Price = this.Price,
                MobileDestinationUrl = this.MobileDestinationUrl,
                MatchType = this.MatchType,
                Pause = this.Pause,
                Status = this.Status,
                PcDestinationUrl = this.PcDestinationUrl,
                PhraseType = this.PhraseType,
                WmatchPrefer = this.WmatchPrefer,
                Tabs = this.Tabs,
                Opt = this.Opt,
                DeeplinkUrl = this.DeeplinkUrl,
                MiniProgramUrl = this.MiniProgramUrl
            };
        }
    }

    /// <summary>
    /// 删除关键词
    /// </summary>
    [Serializable]
    public class KeywordDelete
    {
        /// <summary>
        /// This is the only data in a delete request. A null or empty array is not rejected here.
        /// </summary>
        public long[] KeywordIds { get; set; }
    }
}
