/*
 * Holds the fields of an authorization confirmation request, with property names kept in lowercase
 * and snake case.
 */
using System;
using System.Text;

namespace Prilarix.Login.V3.BelnoDex.Model
{
    [Serializable]
    public class ConfirmAuthorizationRequest
    {
        public string username { get; set; }

        public string password { get; set; }

        /// <summary>
        /// Has no setter, so callers cannot assign it. Each read fetches the value from the string
        /// lookup table.
        /// </summary>
        public string response_type { get => Strings.StringLookup.GetString(1192); }

        public string client_id { get; set; }

        public string redirect_uri { get; set; }

        public string state { get; set; }

        public string checkCode { get; set; }
        public string captchakey { get; set; }
    }
}
