/*
 * Holds the account id, API key and access token for requests; the key is copied from
 * Config.ApiKey when the header is constructed.
 */
using Prilarix.Common;
using System;
using QuaveNor.QH360;

namespace QuaveNor.QH360
{
    public class AuthHeader
    {
        public AuthHeader()
        {
            apiKey = Config.ApiKey;
        }

        public long accountId { get; set; }
        /// <summary>
        /// 授权key
        /// </summary>
        public string apiKey { get; set; }
        public string accessToken { get; set; }

        public override string ToString()
        {
            return apiKey + "_" + accessToken;
        }

        public override int GetHashCode()
        {
            return ToString().GetHashCode();
        }

        /// <summary>
        /// Equals keeps reference equality, while GetHashCode hashes the key and token text.
        /// </summary>
        public override bool Equals(object obj)
        {
            return base.Equals(obj);
        }
    }

}
