using Prilarix.Common;

namespace QuaveNor.Toutiao
{
    /// <summary>
    /// 时间统计粒度
    /// 与API可能差别
    /// </summary>
    public enum ETimeGranularity
    {
        /// <summary>
        /// 按月粒度
        /// </summary>
        [AttachBinderDataAttribute("按月粒度")]
        STAT_TIME_GRANULARITY_MONTH = 0,
        /// <summary>
        /// 按星期粒度
        /// </summary>
        [AttachBinderDataAttribute("按星期粒度")]
        STAT_TIME_GRANULARITY_WEEK = 1,
        /// <summary>
        /// 按日粒度
        /// </summary>
        [AttachBinderDataAttribute("按日粒度")]
        STAT_TIME_GRANULARITY_DAILY = 2,
        /// <summary>
        /// 按小时粒度
        /// </summary>
        [AttachBinderDataAttribute("按小时粒度")]
        STAT_TIME_GRANULARITY_HOURLY = 3
    };
}
