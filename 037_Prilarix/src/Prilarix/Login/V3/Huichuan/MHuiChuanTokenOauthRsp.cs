/*
 * Holds the fields of an OAuth token reply: an integer error code, app and access-token strings,
 * scopes as integers, a token type and the issue time.
 */
using System;
using System.Collections.Generic;

namespace Prilarix.Login.V3.Huichuan
{
    public class MHuiChuanTokenOauthRsp
    {
        public int error { get; set; }

        public string AppId { get; set; }
        public string aname { get; set; }

        public string AccessToken { get; set; }

        public List<int> scope { get; set; }

        public int token_type { get; set; }

        public DateTime IssuedAt { get; set; }
    }
}
