namespace Prilarix.QianChuan.Client
{
    /// <summary>
    /// Event ids of the navigation clicks the client tracks (TrackingManager.ClickAsync, module
    /// ETrackCode.系统). Written from its callers (DownloadSelector, DownloadWorker): the part held
    /// none; the numbers are this file's own, from 1, as in 038's ETrackCode.
    /// </summary>
    public enum ENavigationId
    {
        账户报表_新建下载 = 1,
        账户报表_隐藏进度窗口 = 2,
    }

    public static class ENavigationIdExtensions
    {
        /// <summary>
        /// The event tag sent with the id: the member's own name.
        /// </summary>
        public static string ToName(this ENavigationId id)
        {
            return id.ToString();
        }
    }
}
