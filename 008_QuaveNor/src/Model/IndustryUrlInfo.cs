using System;

namespace QuaveNor.Model
{
    /// <summary>
    /// 定向包返回的数据
    /// </summary>
    [Serializable]
    public partial class IndustryUrlInfo
    {
        /// <summary>
        /// 平台ID
        /// </summary>
        public int? PlatId { get; set; }
        /// <summary>
        /// 账户ID
        /// </summary>
        public long? AccountId { get; set; }
        /// <summary>
        /// 组ID
        /// </summary>
        public long? GroupId { get; set; }
        /// <summary>
        /// 计划ID
        /// </summary>
        public long? PlanId { get; set; }
        /// <summary>
        /// 计划名
        /// </summary>
        public string PlanName { get; set; }
        /// <summary>
        /// 组名
        /// </summary>
        public string GroupName { get; set; }
        /// <summary>
        /// 全域出价
        /// </summary>
        public double? MaxPrice { get; set; }
        /// <summary>
        /// 单URL出价
        /// </summary>
        public double? UrlPrice { get; set; }
        /// <summary>
        /// 被推荐系统URL的ID
        /// </summary>
        public long? UrlId { get; set; }
        /// <summary>
        /// 定向包URL的唯一ID
        /// </summary>
        public long? UrlInfoId { get; set; }
        /// <summary>
        /// URL
        /// </summary>
        public string Url { get; set; }
        /// <summary>
        /// 是否暂停
        /// </summary>
        public bool? Pause { get; set; }
        /// <summary>
        /// URL状态，1：有效，3：付费(disable)，7：无效，8，审核中，9：审核失败
        /// </summary>
        public int? UrlStatus { get; set; }
        /// <summary>
        /// 是否删除
        /// </summary>
        public bool IsDelete { get; set; }

        /// <summary>
        /// 真实目标url
        /// </summary>
        public string TarGetUrl { get; set; }
        /// <summary>
        /// 移动端链接
        /// </summary>
        public string MobileTarGetUrl { get; set; }
        /// <summary>
        /// 一推审核状态，结构参考PlanAndGroupStatusEnum
        /// </summary>
        public int? SubmitStatus { get; set; }
        /// <summary>
        /// 审核不通过原因ID
        /// </summary>
        public long? ReasonId { get; set; }
        /// <summary>
        /// 审核不通过原因文本
        /// </summary>
        public string ReasonText { get; set; }
    }
}
