using System;
namespace QuaveNor.Ellanix
{
    /// <summary>
    /// 账户服务
    /// </summary>
    public partial class AccService : ServiceBase
    {

        #region 腾讯
        /// <summary>
        /// 获取腾讯账户授权令牌应答
        /// </summary>
        public partial class AccTokenTencentResponse
        {
            private string accessToken;
            private DateTime expireTime;

            /// <summary>
            /// 授权令牌
            /// </summary>
            public string AccessToken
            {
                // The getter hands back the stored value as it is, with no default or validation
                // applied, so a reply whose token was never set reads back unchanged.
                get { return accessToken; }
                // The setter stores whatever the caller passes, including null or an empty string.
                // Callers that need a usable token must check it themselves before sending
                // requests with it.
                set { accessToken = value; }
            }

            /// <summary>
            /// 授权过期时间
            /// </summary>
            public DateTime ExpiresAt
            {
                // The value comes back exactly as stored. No conversion to local time or UTC
                // happens here, so the reader must know which kind the sender used before
                // comparing it with the current time.
                get { return expireTime; }
                // The DateTime is kept as given, including its Kind. A value built as UTC and one
                // built as local time with the same clock reading are not equal moments, so the
                // producer and consumer of this reply must agree on one convention.
                set { expireTime = value; }
            }
        }
        #endregion

        #region 360聚效

        /// <summary>
        /// 获取360聚效账户授权令牌请求
        /// </summary>
        [Serializable]
        public class GetTokenHC : AccToken { }

        /// <summary>
        /// 获取360聚效账户授权令牌请求
        /// </summary>
        [Serializable]
        public class GetTokenHCA : AccToken {


            /// <summary>
            /// 上级账户长整型标识
            /// </summary>
            public long Parid { get; set; }
        }

        /// <summary>
        /// 获取360聚效账户授权令牌应答
        /// </summary>
        [Serializable]
        public class AccTokenHCResponse
        {
            /// <summary>
            /// 360账户类型
            /// </summary>
            public int TokenType { get; set; }
            /// <summary>
            /// 应用标识
            /// </summary>
            public long AppId { get; set; }
            /// <summary>
            /// 账户名
            /// </summary>
            public string AccountName { get; set; }
            /// <summary>
            /// 访问权限加密
            /// </summary>
            public string pwd { get; set; }
            /// <summary>
            /// 授权令牌
            /// </summary>
            public string AccessToken { get; set; }

            /// <summary>
            /// 是否为代理
            /// </summary>
            public bool isagent { get; set; }

            /// <summary>
            /// 授权过期时间
            /// </summary>
            public DateTime ExpiresAt { get; set; }
        }
        #endregion

        #region 微博

        /// <summary>
        /// 获取微博账户授权令牌请求
        /// </summary>
        [Serializable]
        public class GetTokenWB : AccToken { }

        /// <summary>
        /// 获取微博账户授权令牌请求
        /// </summary>
        [Serializable]
        public class GetTokenWBA : AccToken { }

        /// <summary>
        /// 获取微博账户授权令牌应答
        /// </summary>
        [Serializable]
        public class AccTokenWeiboResponse
        {
            /// <summary>
            /// 微博应用标识
            /// </summary>
            public long AppId { get; set; }
            /// <summary>
            /// 微博推广账户标识
            /// </summary>
            public long TargetAccountId { get; set; }
            /// <summary>
            /// 微博应用密钥
            /// </summary>
            public long AppKey { get; set; }
            /// <summary>
            /// 授权令牌
            /// </summary>
            public string AccessToken { get; set; }
            /// <summary>
            /// 微博账户登录名
            /// </summary>
            public string AccountName { get; set; }
            /// <summary>
            /// 授权过期时间
            /// </summary>
            public DateTime ExpiresAt { get; set; }
        }
        #endregion

        #region 账户登录

        /// <summary>
        /// 账户登录
        /// </summary>
        [Serializable]
        public class AccLogon
        {
            /// <summary>
            /// 用户标识
            /// </summary>
            public long userid { get; set; }

            /// <summary>
            /// 账户标识
            /// </summary>
            public long accid { get; set; }
        }
        #endregion

        #region 百度账户登录
        /// <summary>
        /// 账户登录（百度账户登录方式）
        /// </summary>
        [Serializable]
        public class AccLogonBD : AccLogon { }
        #endregion

        #region 点睛账户登录
        /// <summary>
        /// 账户登录（点睛账户登录方式）
        /// </summary>
        [Serializable]
        public class AccLogonDJ : AccLogon { }
        #endregion

        #region 神马账户登录
        /// <summary>
        /// 账户登录（神马账户登录方式）
        /// </summary>
        [Serializable]
        public class AccLogonSM : AccLogon { }
        #endregion

        #region 搜狗账户登录
        /// <summary>
        /// 账户登录（搜狗账户登录方式）
        /// </summary>
        [Serializable]
        public class AccLogonSG : AccLogon { }
        #endregion

        #region 获取百度登录账户授权令牌

        /// <summary>
        /// 获取百度登录账户授权令牌请求
        /// </summary>
        [Serializable]
        public class GetLogonBaiduRequest
        {
            /// <summary>
            /// 账户标识
            /// </summary>
            public long accid { get; set; }
        }

        /// <summary>
        /// 获取百度登录账户授权令牌应答
        /// </summary>
        [Serializable]
        public class LogonBaiduResponse
        {
            /// <summary>
            /// 百度账户标识
            /// </summary>
            public long uid { get; set; }

            /// <summary>
            /// 登录用户名
            /// </summary>
            public string LoginName { get; set; }
            /// <summary>
            /// 访问权限加密
            /// </summary>
            public string pwd { get; set; }
            /// <summary>
            /// 授权过期时间
            /// </summary>
            public DateTime ExpiresAt { get; set; }
        }

        #endregion

        #region 设置百度账户登录账户账户访问权限加密
        /// <summary>
        /// 设置百度账户登录账户账户访问权限加密请求
        /// </summary>
        [Serializable]
        public class SetBaiduLogonRequest
        {
            /// <summary>
            /// 百度账户标识
            /// </summary>
            public long uid { get; set; }
            /// <summary>
            /// 登录用户名
            /// </summary>
            public string LoginName { get; set; }
            /// <summary>
            /// 访问权限加密
            /// </summary>
            public string pwd { get; set; }
        }
        #endregion

        #region 设置神马登录账户账户访问权限加密
        /// <summary>
        /// 设置神马登录账户账户访问权限加密请求
        /// </summary>
        [Serializable]
        public class SetVelsalixLogonRequest
        {
            /// <summary>
            /// 神马账户标识
            /// </summary>
            public long uid { get; set; }

            /// <summary>
            /// 登录用户名
            /// </summary>
            public string LoginName { get; set; }
            /// <summary>
            /// 访问权限加密
            /// </summary>
            public string pwd { get; set; }
        }
        #endregion

        #region 设置搜狗登录账户账户访问权限加密
        /// <summary>
        /// 设置搜狗登录账户账户访问权限加密请求
        /// </summary>
        [Serializable]
        public class SetSogouLogonRequest
        {
            /// <summary>
            /// 搜狗账户标识
            /// </summary>
            public long uid { get; set; }
            /// <summary>
            /// 设置搜狗登录用户名
            /// </summary>
            public string LoginName { get; set; }
            /// <summary>
            /// 访问权限加密
            /// </summary>
            public string pwd { get; set; }
        }
        #endregion

        #region 设置点睛登录账户账户访问权限加密
        /// <summary>
        /// 设置点睛登录账户账户访问权限加密请求
        /// </summary>
        [Serializable]
        public class SetDianjingLogonRequest
        {
            /// <summary>
            /// 点睛账户标识
            /// </summary>
            public long uid { get; set; }
            /// <summary>
            /// 登录用户名
            /// </summary>
            public string LoginName { get; set; }
            /// <summary>
            /// 访问权限加密
            /// </summary>
            public string pwd { get; set; }
        }
        #endregion

        #region 获取搜狗登录账户授权令牌
        /// <summary>
        /// 获取搜狗登录账户授权令牌请求
        /// </summary>
        [Serializable]
        public class GetLogonSogouRequest
        {
            /// <summary>
            /// 账户标识
            /// </summary>
            public long accid { get; set; }
        }

        /// <summary>
        /// 获取搜狗登录账户授权令牌应答
        /// </summary>
        [Serializable]
        public class LogonSogouResponse
        {
            /// <summary>
            /// 搜狗账户标识
            /// </summary>
            public long uid { get; set; }
            /// <summary>
            /// 登录用户名
            /// </summary>
            public string LoginName { get; set; }
            /// <summary>
            /// 访问权限加密
            /// </summary>
            public string pwd { get; set; }
            /// <summary>
            /// 授权过期时间
            /// </summary>
            public DateTime ExpiresAt { get; set; }
        }
        #endregion

        #region 设置汇川登录账户账户访问权限加密
        /// <summary>
        /// 设置汇川登录账户账户访问权限加密请求
        /// </summary>
        [Serializable]
        public partial class SetHuichuanLogonRequest
        {
            /// <summary>
            /// The class is marked Serializable, so BinaryFormatter-style serialization writes this
            /// private field along with the auto-property backing fields. Serializers that read
            /// only public properties leave it out. Renaming the field changes the binary
            /// serialized form.
            /// </summary>
            private string password;

            /// <summary>
            /// 访问令牌
            /// </summary>
            public string AccessToken { get; set; }
            /// <summary>
            /// 汇川账户标识
            /// </summary>
            public long uid { get; set; }
            /// <summary>
            /// 汇川登录用户名
            /// </summary>
            public string LoginName { get; set; }
        }
        #endregion
    }
}
