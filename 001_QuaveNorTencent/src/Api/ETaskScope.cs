using Prilarix.Common;

namespace QuaveNor.Tencent.Api
{
    /// <summary>
    /// Task scopes with explicit values from 0 to 5. Zero is the unknown, read-only scope, which an
    /// unset field also takes.
    /// </summary>
    public enum ETaskScope
    {
        /// <summary>
        /// 未知，仅可读
        /// </summary>
        [AttachBinderData("未知，仅可读")]
        TASK_SCOPE_UNKNOWN = 0,

        /// <summary>
        /// 推广计划
        /// </summary>
        [AttachBinderData("推广计划")]
        TASK_SCOPE_CAMPAIGN = 1,

        /// <summary>
        /// 广告组
        /// </summary>
        [AttachBinderData("广告组")]
        TASK_SCOPE_ADGROUP = 2,

        /// <summary>
        /// 广告主
        /// </summary>
        [AttachBinderData("广告主")]
        TASK_SCOPE_ADVERTISER = 3,
             
        /// <summary>
        /// 预设置任务
        /// </summary>
        [AttachBinderData("预设置任务")]
        TASK_SCOPE_SCHEDULED_TASK = 4,

        /// <summary>
        /// 广告
        /// </summary>
        [AttachBinderData("广告")]
        TASK_SCOPE_AD = 5
    }
}
