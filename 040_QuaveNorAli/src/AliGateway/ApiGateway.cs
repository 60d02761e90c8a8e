using QuaveNor;
using Prilarix.Common;

namespace SdkGateway
{
    /// <summary>
    /// The gateway the SEM calls (QuaveNor.Ali.SEM) go through. It signs in with the account's
    /// Velsalix credentials, as ApiControllers does, and sends through AliGateway.ApiClient.
    /// </summary>
    internal static class ApiGateway
    {
        internal static QuaveNor.Ali.Result<T> PostJsonWithAuth<T>(Auth auth, string url, object data) where T : class, new()
        {
            AuthVelsalix header = null;
            if (auth.TryAuthVelsalix(out header))
            {
                return PostJson<T>(header, url, data);
            }
            return QuaveNor.Ali.Config.AuthTokenFail<T>();
        }

        internal static QuaveNor.Ali.Result<T> PostJson<T>(AuthVelsalix header, string url, object data) where T : class, new()
        {
            return AliGateway.ApiClient.PostJsonCore<T>(header, url, data);
        }

        internal static QuaveNor.Ali.Result<object> PostRawWithAuth(Auth auth, string url, object data)
        {
            AuthVelsalix header = null;
            if (auth.TryAuthVelsalix(out header))
            {
                return PostRaw(header, url, data);
            }
            return QuaveNor.Ali.Config.AuthTokenFail<object>();
        }

        internal static QuaveNor.Ali.Result<object> PostRaw(AuthVelsalix header, string url, object data)
        {
            return AliGateway.ApiClient.PostUntypedCore(header, url, data);
        }

        internal static ProgressState PostDownloadWithAuth(Progress task, Auth auth, string url, object data, string saveFile)
        {
            AuthVelsalix header = null;
            if (auth.TryAuthVelsalix(out header))
            {
                return PostDownload(task, header, url, data, saveFile);
            }
            return ProgressState.CompleteFail;
        }

        internal static ProgressState PostDownload(Progress task, AuthVelsalix header, string url, object data, string saveFile)
        {
            return AliGateway.ApiClient.DownloadFileCore(task, header, url, data, saveFile);
        }
    }
}
