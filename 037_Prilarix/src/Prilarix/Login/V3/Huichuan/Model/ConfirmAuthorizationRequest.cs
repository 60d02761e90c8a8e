/*
 * Holds login credentials, OAuth client details, and a captcha answer with its key.
 */
using System;

namespace Prilarix.Login.V3.Huichuan.Model
{
    [Serializable]
    public class ConfirmAuthorizationRequest
    {
        public string username { get; set; }
        public string password { get; set; }
        /// <summary>
        /// It has no setter and a fixed value, so every request asks for an authorization code.
        /// </summary>
        public string response_type { get { return "code"; } }
        public string client_id { get; set; }
        public string redirect_uri { get; set; }
        public string state { get; set; }
        public string checkCode { get; set; }
        public string captchakey { get; set; }
    }
}
