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

        /// <summary>
        /// 下载账户: announces the download's progress, then starts the full account download of
        /// auth.Plat's downloader into it (the clients' DownloadSingle/DownloadMulti screens call it so).
        /// The HuiChuan downloader is the one the Lanmenia feed SDK hands over (ConfigEvents.GetDownloadHuichuan);
        /// every other platform goes to MyDownload's table, which skips an empty slot.
        /// </summary>
        public static void DownloadAccount(Auth auth, AccountDown downInfo, Prilarix.Common.ProgressGroup progressGroup)
        {
            // The history task list (063 HistoryTask) lists a progress by its task tag: an account download of this account.
            progressGroup.TaskTag = progressGroup.TaskTag ?? new TaskTag { TaskType = ETaskType.Account, Plat = auth.Plat, AccountId = auth.AccountId };
            GenDownAccountEvent?.Invoke(progressGroup);
            if (auth.Plat == EPlatform.HuiChuan)
                ConfigEvents.GetDownloadHuichuan?.Invoke()?.DownloadAccountFull(auth, downInfo, progressGroup);
            else
                MyDownload.DownloadAccount(auth, downInfo, progressGroup);
        }
    }
}
