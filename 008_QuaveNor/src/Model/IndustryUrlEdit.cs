using System;

namespace QuaveNor.Model
{
    /// <summary>
    /// 定向包返回的数据
    /// </summary>
    [Serializable]
    public class IndustryUrlEdit
    {
        /// <summary>
        /// 平台ID
        /// </summary>
        public long? PlatId { get; set; }
        /// <summary>
        /// 账户ID
        /// </summary>
        public long? AccountId { get; set; }
        /// <summary>
        /// 计划ID
        /// </summary>
        public long? PlanId { get; set; }
        /// <summary>
        /// 计划名
        /// </summary>
        public string PlanName { get; set; }
        /// <summary>
        /// 组ID
        /// </summary>
        public long? GroupId { get; set; }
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
        /// <summary>
        /// 转换为目标类型
        /// </summary>
        /// <returns></returns>
        public IndustryUrlInfo ToInfo()
        {
            // Builds a new IndustryUrlInfo by copying each field one by one, so a property added
            // to both classes is only carried over once it is also added to this list. PlatId is
            // not copied: the result's PlatId stays null whatever this entry holds, and the two
            // types differ there anyway, long? here against int? on the target. The nullable
            // fields keep null as null, so an unset bid, pause flag or status remains unset rather
            // than turning into zero or false. IsDelete is a plain bool on both sides and always
            // arrives as true or false. The strings are assigned by reference, which is harmless
            // because .NET strings are immutable.
            return new IndustryUrlInfo()
            {
                AccountId = this.AccountId,
                PlanId = this.PlanId,
                GroupId = this.GroupId,
                GroupName = this.GroupName,
                PlanName = this.PlanName,
                MaxPrice = this.MaxPrice,
                UrlPrice = this.UrlPrice,
                Url = this.Url,
                UrlId = this.UrlId,
                UrlInfoId = this.UrlInfoId,
                Pause = this.Pause,
                UrlStatus = this.UrlStatus,
                IsDelete = this.IsDelete,
                TarGetUrl = this.TarGetUrl,
                MobileTarGetUrl = this.MobileTarGetUrl,
                SubmitStatus = this.SubmitStatus,
                ReasonId = this.ReasonId,
                ReasonText = this.ReasonText,
            };
        }
    }
}
