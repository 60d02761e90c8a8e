/*
 * Authorization-code token request body: grant_type is a fixed string, and the caller sets code,
 * client id, redirect URI and secret.
 */
using System;

namespace Prilarix.Login.V3.Huichuan.Model
{
    [Serializable]
    public class AccessTokenRequest
    {
        /// <summary>
        /// uth_code
        /// </summary>
        public string grant_type { get { return "uth_code"; } }
        public string code { get; set; }
        public string client_id { get; set; }
        public string redirect_uri { get; set; }
        public string client_secret { get; set; }
    }
}
