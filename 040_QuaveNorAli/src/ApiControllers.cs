using System;
using System.Runtime.CompilerServices;

namespace QuaveNor.Ali
{
    /// <summary>
    /// Thin entry point that sends a signed-in JSON POST for a caller-supplied Auth.
    /// </summary>
    public class ApiControllers
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Result<Object> Post(Auth auth, string url, Object data)
        {
            AuthVelsalix authVelsalix = default(AuthVelsalix);

            // If the Auth cannot produce an AuthVelsalix, nothing is sent and the caller gets the
            // shared auth-token failure instead.
            if (auth.TryAuthVelsalix(out authVelsalix))
            {
                return AliGateway.ApiClient.PostJsonCore<Object>(authVelsalix, url, data);
            }

            return Config.AuthTokenFail<Object>();
        }
    }
}
