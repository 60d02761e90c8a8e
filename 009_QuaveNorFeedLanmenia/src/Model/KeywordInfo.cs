namespace QuaveNor.Feed.Lanmenia.Model
{
    /// <summary>
    /// 关键词 Body
    /// </summary>
    public class KeywordInfo
    {
        /// <summary>
        /// 关键词ID 10位ID 非必须
        /// </summary>
        public long? KeywordId { set; get; }

        /// <summary>
        /// 推广组ID，可以选填：创建推广组时由APIServer返回 非必须
        /// </summary>
        public long? GroupId { set; get; }

        /// <summary>
        /// 推广计划ID，由于推广组的ID是全局唯一的，所以planId是非必须参数。如果请求带上planId，apiServer会检查该id和groupId是否匹配，如果匹配则正常执行，否则返回错误 非必须
        /// </summary>
        public long? PlanId { set; get; }

        /// <summary>
        /// 关键词词组 只支持互联网常用中英数和基础符号 关键词和创意标题之和不能超过14个中文或28个英文
        /// </summary>
        public string Keyword { set; get; }

        /// <summary>
        /// 关键词出价 单位分 非必须
        /// </summary>
        public double? Price { set; get; }

        /// <summary>
        /// 关键词落地页 关键词与创意的落地页不能同时为空
        /// </summary>
        public string DestinationUrl { set; get; }

        /// <summary>
        /// 关键词匹配模式， 1：不限（1和2的合集）2：精确匹配 3：短语匹配 4：核心词匹配
        /// </summary>
        public int? MatchType { set; get; }

        /// <summary>
        /// 暂停状态策略 true:暂停 false:开启 关键词非必须
        /// </summary>
        public bool? Pause { set; get; }

        /// <summary>
        /// 关键词审核状态：1：审核中 2：审核通过 -1：审核未通过 关键词非必须
        /// </summary>
        public int? Status { set; get; }

        /// <summary>
        /// 关键词否定理由枚举类型（0-其他 1-词表外无推广信息等等） 关键词非必须
        /// </summary>
        public string NegativeReason { set; get; }

        /// <summary>
        /// 搜索词，10位ID 非必须
        /// </summary>
        public int? ShowQ { set; get; }

        /// <summary>
        /// Converts back to an edit body. NegativeReason and ShowQ have no counterpart in
        /// KeywordEdit and are dropped, so a round trip through ToEdit and ToInfo loses them.
        /// </summary>
        public KeywordEdit ToEdit()
        {
            // PlanPrice is not set here and keeps the double default of 0, because it is not
            // nullable.
            return new KeywordEdit
            {
                GroupId = this.GroupId,
                KeywordId = this.KeywordId,
                PlanId = this.PlanId,
                Keyword = this.Keyword,
                Price = this.Price,
                DestinationUrl = this.DestinationUrl,
                MatchType = this.MatchType,
                Pause = this.Pause,
                Status = this.Status,
            };
        }

    }
}
