using System;
using System.Collections.Generic;

namespace Prilarix.Login.Toutiao.Model
{
    /// <summary>
    /// 广告主Access Token是oauth授权成功之后的返回值，用来调用广告中心相关的接口。
    /// access_token的有效期默认是24小时，在开发者调用Refresh Token接口时进行刷新。
    /// </summary>
    [Serializable]
    public class AccessTokenResponse
    {

        /// <summary>
        /// ret, error and error_description sit beside the token fields, so one class can be
        /// deserialized from both successful and failed replies.
        /// </summary>
        public bool ret { get; set; }
        public string error { get; set; }
        public string error_description { get; set; }
        public List<int> scope { get; set; }

        /// <summary>
        /// 广告主的Access Token，获取其他资源的必要参数。
        /// </summary>
        public string access_token { get; set; }

        /// <summary>
        /// 	固定为 1
        /// </summary>
        public int token_type { get; set; }
        /// <summary>
        /// access_token的有效期，单位：秒。 开发者可以在其失效前通过Refresh Token接口进行刷新；否则会影响正常调用。
        /// </summary>
        public long expires_in { get; set; }
        /// <summary>
        /// Send this back as AccessTokenRefreshRequest.refresh_token to get a new access_token
        /// before expires_in runs out.
        /// </summary>
        public string refresh_token { get; set; }
    }


    /// <summary>
    /// Refreh Token请求对象
    /// 周期性的调用广告中心OAuth服务，获取Refresh Token，换取最新的Access Token，可以保证接口调用的正常。
    /// </summary>
    [Serializable]
    public class AccessTokenRefreshRequest
    {
        /// <summary>
        /// refresh_token
        /// </summary>
        public string grant_type { get { return "refresh_token"; } }
        /// <summary>
        /// 由调用广告中心OAuth服务 /open_api/oauth2/access_token/ 的Response获得, 并在Request http header内传入的refresh_token。 通过refresh_token换取的Access Token的有效期事实上是发起Refresh Token请求的时间加上access_token的有效时间（文档中的场景相当于12小时之后发起Refresh Token请求，那么此次reresh得到的access_token将会在当前时间 + 10050 - 12 * 3600 秒 = 当前时间 + 3000秒之后失效）
        /// </summary>
        public string refresh_token { get; set; }
    }
}
