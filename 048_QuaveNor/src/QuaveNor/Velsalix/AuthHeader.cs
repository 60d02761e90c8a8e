/*
 * Carries a caller's account, token and target, and turns them into a request envelope. PostHeader
 * pairs the token and target with the login pair that Config.GetClientInfo returns for the
 * header's ClientTarget. PostData<T> wraps that header together with a body object and serializes
 * both as one JSON text.
 */
using System;
using Logging;

namespace QuaveNor.Velsalix
{
    public class AuthHeader
    {
        public long AccountId { get; set; }
        public string Token { get; set; }
        public string Target { get; set; }
        public string ClientTarget { get; set; }

        // 用于幂等判断
        public override string ToString()
        {
            // The two parts are joined with a colon. For example, ClientTarget "xl_editor_en" and
            // Token "abc" give "xl_editor_en:abc". A null part concatenates as empty, so a null
            // ClientTarget gives ":abc".
            return ClientTarget +":"+ Token;
        }
        public override int GetHashCode()
        {
           // Two headers with the same ClientTarget and Token get the same hash code; AccountId
           // and Target take no part in it.
           return ToString().GetHashCode();
        }
        public override bool Equals(object obj)
        {
            return base.Equals(obj);
        }
    }

    [Serializable]
    class PostHeader
    {
        public string source { get; set; }
        public string username { get; set; }
        public string password { get; set; }
        public string token { get; set; }
        public string target { get; set; }
        internal PostHeader(AuthHeader header)
        {
            // A null or unrecognised ClientTarget falls to the default branch of GetClientInfo, so
            // the request carries the default channel's login pair.
            var cliInfo = Config.GetClientInfo(header.ClientTarget);
            this.username = cliInfo.ClientID;
            this.password = cliInfo.ClientSecret;
            this.token = header.Token;
            this.target = header.Target;
            this.source = "pdfcn_client_using";
        }
    }

    [Serializable]
    class PostData<T> where T : class, new()
    {
        public PostHeader header { get; private set; }
        public T body { get; set; }
        public PostData(AuthHeader header)
        {
            this.header = new PostHeader(header);
            // The body starts as a fresh T, which the new() constraint allows, so callers can fill
            // its properties after construction.
            this.body = new T();
        }
        public PostData(AuthHeader header, T data)
        {
            this.header = new PostHeader(header);
            this.body = data;
        }
        public string Data()
        {
            // The header and body are serialized together as one object, through
            // Prilarix.Common.MyJson.
            return Prilarix.Common.MyJson.SerializeObjectIgnoreNull(this);
        }
    }
}
