/*
 * Holds the result of an OAuth token exchange: an error code and message, two account identifiers
 * and the access token. Its snake_case property names let a serializer that binds by name fill
 * them directly from matching response fields.
 */
using System;

namespace Prilarix.Login.V3.Tencent.Model
{
    [Serializable]
    public class MOauthTokenRsponse
    {
        private long _error_code;
        private string _error;
        private long _account_uin;
        private long _account_id;
        private string _access_token;

        /// <summary>
        /// This type has no success flag, so callers must read error_code and error themselves to
        /// tell a failed exchange from a good one.
        /// </summary>
        public long error_code
        {
            get => _error_code;
            set => _error_code = value;
        }

        public string error
        {
            get => _error;
            set => _error = value;
        }

        public long account_uin
        {
            get => _account_uin;
            set => _account_uin = value;
        }

        public long account_id
        {
            get => _account_id;
            set => _account_id = value;
        }

        public string access_token
        {
            get => _access_token;
            set => _access_token = value;
        }
    }
}
