namespace Prilarix.Common
{
    /// <summary>
    /// Authorization of a SimpleHttpClient request; Type tells CreateRequest which subclass it is.
    /// </summary>
    public abstract class HttpAuth
    {
        public abstract HttpAuthType Type { get; }

        public class NoAuth : HttpAuth
        {
            public override HttpAuthType Type => HttpAuthType.NoAuth;
        }

        public class APIkey : HttpAuth
        {
            public override HttpAuthType Type => HttpAuthType.APIkey;
            public string Key { get; set; }
            public string Value { get; set; }
            public APIkeyAddTo AddTo { get; set; }
        }

        public class BearerToken : HttpAuth
        {
            public override HttpAuthType Type => HttpAuthType.BearerToken;
            public string Token { get; set; }
        }

        public class BasicAuth : HttpAuth
        {
            public override HttpAuthType Type => HttpAuthType.BasicAuth;
            public string Username { get; set; }
            public string Password { get; set; }
        }

        public class OAuth20 : HttpAuth
        {
            public override HttpAuthType Type => HttpAuthType.OAuth20;
            public string Prefix { get; set; } = "Bearer";
            public string Token { get; set; }
        }
    }
}
