namespace Prilarix.Login.Sogou.Model
{
    /// <summary>
    /// 账号登录信息。
    /// </summary>
    public class MAccountLoginInfo
    {
        /// <summary>
        /// 账号名称。
        /// </summary>
        public string AccountName { get; set; }
        /// <summary>
        /// 账号口令。
        /// </summary>
        public string AccountPassword { get; set; }
        /// <summary>
        /// 可能修改账号。
        /// </summary>
        public bool CanChangeAccount { get; set; }

        public MAccountLoginInfo()
        {
            // Defaults to true; the login panel locks the account name only when this is false.
            CanChangeAccount = true;
        }
    }
}
