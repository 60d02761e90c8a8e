using System;

namespace QuaveNor.Feed.Lanmenia.Model
{
    /// <summary>
    /// 编辑关键词 Body
    /// </summary>
    [Serializable]
    public class KeywordEdit
    {
        /// <summary>
        /// 关键词ID
        /// </summary>
        public long? KeywordId { set; get; }

        /// <summary>
        /// 推广组ID，可以选填：创建推广组时由APIServer返回
        /// </summary>
        public long? GroupId { set; get; }

        /// <summary>
        /// 推广计划ID，由于推广组的ID是全局唯一的，所以planId是非必须参数。如果请求带上planId，apiServer会检查该id和groupId是否匹配，如果匹配则正常执行，否则返回错误
        /// </summary>
        public long? PlanId { set; get; }

        /// <summary>
        /// 关键词值， 不支持特殊字符
        /// </summary>
        public string Keyword { set; get; }

        /// <summary>
        /// 关键词出价， 单位分  必须大于25
        /// </summary>
        public double? Price { set; get; }

        /// <summary>
        /// 目的地址 长度少于1024
        /// </summary>
        public string DestinationUrl { set; get; }

        /// <summary>
        /// 匹配方式, 1：不限1，2：精确，3：短语， 4：核心
        /// </summary>
        public int? MatchType { set; get; }

        /// <summary>
        /// true：暂停，false： 开启
        /// </summary>
        public bool? Pause { set; get; }

        /// <summary>
        /// 关键词状态状态：-1、审核不通过，1、审核中，2、审核通过， 传0表示查询所有， 为空表示不查询状态。
        /// </summary>
        public int? Status { set; get; }

        /// <summary>
        /// 计划出价， 单位分
        /// </summary>
        public double PlanPrice { set; get; }

        /// <summary>
        /// 转换为关键词信息。
        /// </summary>
        /// <returns></returns>
        public KeywordInfo ToInfo()
        {
            // Copies every field except PlanPrice, which KeywordInfo has no member for. The copy
            // is shallow, and a null in any nullable member stays null, so the receiving side has
            // to treat a missing value as unset.
            return new KeywordInfo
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
