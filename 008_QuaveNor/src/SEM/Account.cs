namespace QuaveNor.SEM
{
    /// <summary>
    /// QuaveNor.Account (the platform account API: Info, Edit) under the name the SEM editors and
    /// the Velsalix download call it by, with the events through which the account info it got is
    /// handed to the data store (014 Prilarix.BllSEM.DataManager hooks them).
    /// </summary>
    public class Account : QuaveNor.Account
    {
        /// <summary>
        /// Raised by OnInfo with the accounts' info.
        /// </summary>
        public static event DataRoutedEventHandler<QuaveNor.Model.AccountInfo> InfoEvent;
        public static int OnInfo(Auth auth, params QuaveNor.Model.AccountInfo[] datas)
        {
            // A null or empty list raises no event and counts as 0.
            if (datas == null || datas.Length == 0) return 0;
            return InfoEvent?.Invoke(auth, datas) ?? 0;
        }

        /// <summary>
        /// Raised by OnEdit with the accounts' edited info.
        /// </summary>
        public static event DataRoutedEventHandler<QuaveNor.Model.AccountInfo> EditEvent;
        public static int OnEdit(Auth auth, params QuaveNor.Model.AccountInfo[] datas)
        {
            if (datas == null || datas.Length == 0) return 0;
            return EditEvent?.Invoke(auth, datas) ?? 0;
        }
    }
}
