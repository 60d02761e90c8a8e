using QuaveNor.Model;

namespace QuaveNor.Feed.Huichuan
{
    /// <summary>
    /// The Huichuan feed accounts' info handed to the SEM editor's data store.
    /// </summary>
    public partial class Account
    {
        /// <summary>
        /// Raised by OnInfo; Prilarix.BllSEM.DataManager saves the data.
        /// </summary>
        public static event DataRoutedEventHandler<AccountInfo> InfoEvent;
        public static int OnInfo(Auth auth, params AccountInfo[] datas)
        {
            // A null or empty list raises no event and counts as 0.
            if (datas == null || datas.Length == 0) return 0;
            return InfoEvent?.Invoke(auth, datas) ?? 0;
        }
    }
}
