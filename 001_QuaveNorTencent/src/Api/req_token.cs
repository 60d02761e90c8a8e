namespace QuaveNor.Tencent.Api
{
   /// <summary>
   /// Request body for exchanging an authorization code or a refresh token for an access token;
   /// which of authorization_code and refresh_token is filled depends on grant_type.
   /// </summary>
   public class req_token
    {
        /// <summary>
        /// 开发者申请创建的应用id，不小于0的整数
        /// </summary>
        public int client_id { get; set; }
         
        /// <summary>
        /// 客户端秘钥，开发者可通过SetClientSecret方法自定义
        /// </summary>
         
        public string client_secret { get; set; }

        /// <summary>
        /// 授权类型
        /// </summary>
         
        public string grant_type { get; set; }

        /// <summary>
        /// 用来换取access_token的code， 30分钟内有效，只能使用一次
        /// </summary>
         
        public string authorization_code { get; set; }
        /// <summary>
        /// 刷新access_token的token，一般有效期14~30天，只能使用一次
        /// </summary>
         
        public string refresh_token { get; set; }

        /// <summary>
        /// 授权跳转地址，需要与当时拿code一致
        /// </summary>
         
        public string redirect_uri { get; set; }
    }
}
