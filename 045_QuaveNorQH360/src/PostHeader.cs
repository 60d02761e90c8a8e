/*
 * Copies the API key and access token out of an AuthHeader into a serializable object with
 * settable properties.
 */
using System;
using System.Web;

namespace QuaveNor.QH360
{
    /// <summary>
    /// 请求参数头部
    /// </summary>
    [Serializable]
    class PostHeader
    {
        internal PostHeader(AuthHeader header)
        {
            this.apiKey = header.apiKey;
            this.accessToken = header.accessToken;
        }
        public string apiKey { get; set; }
        public string accessToken { get; set; }
    }
}
