using System;

namespace Prilarix.Login.V3.Baidu.Model
{
    /// <summary>
    /// Holds one account's sign-in details. CanChangeAccount starts true, and LoginCallBack stays
    /// null until assigned, so callers must check it before invoking.
    /// </summary>
    public class MAccountLoginInfo
    {
        /// <summary>
        /// 2017-09-21添加
        /// </summary>
        public int EPlatform { get; set; }
        /// <summary>
        /// 账户名
        /// </summary>
        public string AccountName { get; set; }
        /// <summary>
        /// 账户密码
        /// </summary>
        public string AccountPassword { get; set; }
        /// <summary>
        /// 登录的Token信息
        /// </summary>
        public string Token { get; set; }
        /// <summary>
        /// 是否可改变账户，如果在程序中模拟登录可以设为Fasle
        /// </summary>
        public bool CanChangeAccount { get; set; } = true;
        /// <summary>
        /// 登录回调
        /// </summary>
        public Func<ResAccList[], LoginResult> LoginCallBack { get; set; }
    }
}
