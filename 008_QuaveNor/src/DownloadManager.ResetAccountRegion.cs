namespace QuaveNor
{
    public static partial class DownloadManager
    {
        /// <summary>
        /// Raised before an account's region reports are downloaded again: the data store
        /// (014 Prilarix.BllSEM.DataManager) clears the account's stored regions.
        /// </summary>
        public static event System.Action<Auth> ResetAccountRegionEvent;
        public static void ResetAccountRegion(Auth auth)
        {
            ResetAccountRegionEvent?.Invoke(auth);
        }
    }
}
