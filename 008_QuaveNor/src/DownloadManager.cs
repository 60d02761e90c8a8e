namespace QuaveNor
{
    /// <summary>
    /// Account downloads. Written from its callers: the history task lists (063 V4 HistoryTask,
    /// 027 and 032 HistoryTaskManager) subscribe to GenDownAccountEvent with a handler taking the
    /// download's progress. Partial, so that the download members its other callers name
    /// (DownloadAccount, ResetAccountRegionEvent) can stand beside it.
    /// </summary>
    public static partial class DownloadManager
    {
        /// <summary>
        /// Announces an account download's progress as it starts.
        /// </summary>
        public static event System.Action<Prilarix.Common.IProgress> GenDownAccountEvent;
    }
}
