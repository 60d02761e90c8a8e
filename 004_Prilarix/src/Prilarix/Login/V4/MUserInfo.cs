using Prilarix.Login.V4.Xiaolu.Enum;
using System;

namespace Prilarix.Login.V4
{
    /// <summary>
    /// 用户信息
    /// </summary>
    [Serializable]
    public class MUserInfo
    {
        /// <summary>
        /// 	组织标识
        /// </summary>
        public long OrgId { get; set; }

        /// <summary>
        /// 	用户ID
        /// </summary>
        public long UserId { get; set; }

        /// <summary>
        /// 	手机号
        /// </summary>
        public long Uid { get; set; }

        /// <summary>
        /// 	组织名称
        /// </summary>
        public string OrgName { get; set; }

        /// <summary>
        /// 	登录名(个人账号)
        /// </summary>
        public string LoginName { get; set; }

        /// <summary>
        /// 登录密码(个人账号)
        /// </summary>
        public string LoginPwd { get; set; }

        /// <summary>
        /// 	会话ID
        /// </summary>
        public string SessionID { get; set; }

        /// <summary>
        /// 	token
        /// </summary>
        public string AccessToken { get; set; }


        /// <summary>
        /// 	账户ID
        /// </summary>
        public long DefaultUid { get; set; }

        /// <summary>
        /// 标识是否为自动登录
        /// </summary>
        public bool IsAutoLogin { get; set; }

        /// <summary>
        /// 是否记住登录密码
        /// </summary>
        public bool IsRemeberPwd { get; set; }

        /// <summary>
        /// 登录日期
        /// </summary>
        public DateTime LoginDate { get; set; }

        /// <summary>
        /// 标识用户是否删除
        /// </summary>
        public bool IsUserDelete { get; set; }

        /// <summary>
        /// Mobile is a separate property from Uid and is never derived from it here; both must be
        /// set by whoever fills this object.
        /// </summary>
        public string Mobile { get; set; }


    }
}
