using Prilarix.Common;
using System;

namespace Prilarix.Login.V3.Huichuan.Model
{
    /// <summary>
    /// 2017-09-21添加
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
        /// 关键字（验证码时需要）
        /// </summary>
        public string imageCodeKey { get; set; }

        /// <summary>
        /// 验证码（验证码时需要）
        /// </summary>
        public string imageCode { get; set; }

        /// <summary>
        /// 是否取消了弹窗
        /// </summary>
        public bool isCancle { get; set; } = false;

        /// <summary>
        /// 2018-07-03增加
        /// 账户角色，
        /// 2：为管理员。
        /// 100：为普通子账号（非管理员）
        /// </summary>
        public int AccRole { get; set; }

        /// <summary>
        /// 登录回调
        /// </summary>
        public Func<ResAccList[], LoginResult> LoginCallBack { get; set; }
    }
}
