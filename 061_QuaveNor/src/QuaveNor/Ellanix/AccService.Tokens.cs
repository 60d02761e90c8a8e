using System;
using QuaveNor;

namespace QuaveNor.Ellanix
{
    public partial class AccService : ServiceBase
    {
        #region Model
        /// <summary>
        /// 获取搜狗平台对接反作弊和企业资质认证的授权码
        /// </summary>
        [Serializable]
        public class GetTokenDJRequest
        {
            /// <summary>
            /// 账户ID
            /// </summary>
            public Int64 accid { get; set; }
        }
        /// <summary>
        /// 获取搜狗平台对接反作弊和企业资质认证的授权码
        /// </summary>
        [Serializable]
        public class AccTokenDJResponse
        {
            /// <summary>
            /// 账户id
            /// </summary>
            public Int64 uid { get; set; }
            /// <summary>
            /// 授权码
            /// </summary>
            public Int32 ExpiresIn { get; set; }
            /// <summary>
            /// 接口秘钥
            /// </summary>
            public String AccessToken { get; set; }
            /// <summary>
            /// 授权时间
            /// </summary>
            public DateTime ExpireTime { get; set; }
        }

        /// <summary>
        /// 获取神马平台的签名AccessKeyId和签名AccessKeySecret
        /// </summary>
        [Serializable]
        public class GetTokenSMRequest
        {
            /// <summary>
            /// 账户ID
            /// </summary>
            public Int64 accid { get; set; }
            /// <summary>
            /// 神马账户ID
            /// </summary>
            public String AccessKey { get; set; }
        }

        /// <summary>
        /// 获取神马平台应用渠道列表
        /// </summary>
        [Serializable]
        public class GetTokenSMARequest
        {
            /// <summary>
            /// 账户ID
            /// </summary>
            public Int64 accid { get; set; }
            /// <summary>
            /// AccessKey
            /// </summary>
            public String AccessKey { get; set; }
            /// <summary>
            /// 神马用户名
            /// </summary>
            public String UserName { get; set; }
        }

        /// <summary>
        /// 获取神马平台的签名AccessKeyId和签名AccessKeySecret
        /// </summary>
        [Serializable]
        public class AccTokenSMResponse
        {
            /// <summary>
            /// AccessKey
            /// </summary>
            public String AccessKey { get; set; }
            /// <summary>
            /// 神马账户ID
            /// </summary>
            public Object uid { get; set; }
            /// <summary>
            /// 授权码
            /// </summary>
            public String AccessToken { get; set; }
            /// <summary>
            /// 授权码时间
            /// </summary>
            public DateTime ExpireTime { get; set; }
        }


        /// <summary>
        /// 授权账户信息
        /// </summary>
        [Serializable]
        public class AccToken
        {
            /// <summary>
            /// 账户ID
            /// </summary>
            public Int64 accid { get; set; }
        }

        /// <summary>
        /// 清楚搜狗平台授权账户信息
        /// </summary>
        public class DelDianjingTokenRequest
        {


            /// <summary>
            /// 账户ID
            /// </summary>
            public Int64 accid { get; set; }
            /// <summary>
            /// 授权码
            /// </summary>
            public Int32 Type3 { get; set; }
        }

        /// <summary>
        /// 头条获取授权信息请求
        /// </summary>
        [Serializable]
        public class TouTiaoTokenReq : AccToken
        {
            /// <summary>
            /// 应用厂商id
            /// </summary>
            public Int64 appid { get; set; }
        }

        /// <summary>
        /// 头条获取的授权信息返回
        /// </summary>
        [Serializable]
        public class AccTokenTouTiaoResponse
        {
            /// <summary>
            /// 授权账户id
            /// </summary>
            public Int64 AccountId { get; set; }
            /// <summary>
            /// 主账户id
            /// </summary>
            public Int64 ExpiresIn { get; set; }
            /// <summary>
            /// 头条access_token
            /// </summary>
            public String AccessToken { get; set; }
            /// <summary>
            /// 头条续期refresh_token
            /// </summary>
            public String RefreshToken { get; set; }
            /// <summary>
            /// 授权时间
            /// </summary>
            public DateTime ExpireTime { get; set; }
        }

        /// <summary>
        /// 快手获取授权信息请求
        /// </summary>
        [Serializable]
        public class KuaishouTokenReq : AccToken
        {
            /// <summary>
            /// 应用厂商id
            /// </summary>
            public Int64 appid { get; set; }
        }

        /// <summary>
        /// 快手获取的授权信息返回
        /// </summary>
        [Serializable]
        public class AccTokenKuaishouResponse
        {
            /// <summary>
            /// 授权账户id
            /// </summary>
            public Int64 AccountId { get; set; }
            /// <summary>
            /// 主账户id
            /// </summary>
            public Int64 ExpiresIn { get; set; }
            /// <summary>
            /// 快手access_token
            /// </summary>
            public String AccessToken { get; set; }
            /// <summary>
            /// 快手续期refresh_token
            /// </summary>
            public String RefreshToken { get; set; }
            /// <summary>
            /// 授权时间
            /// </summary>
            public DateTime ExpireTime { get; set; }
        }

        /// <summary>
        /// 腾讯获取授权信息请求
        /// </summary>
        [Serializable]
        public class TencentTokenReq : AccToken
        {
            /// <summary>
            /// 应用厂商id
            /// </summary>
            public Int64 appid { get; set; }
        }

        /// <summary>
        /// 腾讯获取的授权信息返回
        /// </summary>
        [Serializable]
        public partial class AccTokenTencentResponse
        {
            /// <summary>
            /// 授权账户id
            /// </summary>
            public Int64 AccountId { get; set; }
            /// <summary>
            /// 主账户id
            /// </summary>
            public Int64 ExpiresIn { get; set; }
        }
        #endregion
    }
}
