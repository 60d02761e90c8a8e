namespace Prilarix.Editor.SogouSEM.Client.Common
{
    /// <summary>
    /// Granularity for report summaries: Day splits rows per day, All folds the whole range into
    /// one.
    /// </summary>
    public enum ESummaryLevel
    {
        /// <summary>
        /// 按天
        /// </summary>
        Day,
        /// <summary>
        /// 全部
        /// </summary>
        All
    }
}
