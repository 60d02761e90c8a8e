// Stand-in for the maker's Xiaolu service request and its token holder, which no part holds (XiaoluApiBase
// calls them). Like the service base FT2xLeXwUMsOLIfRAta it hands on to, no request leaves the machine,
// no token is made, and every call answers as a failed call.
using MNUJf7X1odPfJ3VdTr7;

namespace QuaveNor.Ellanix.Api
{
    internal static class Token
    {
        // The token endpoint's path is not shown anywhere: the placeholder of the project's hidden texts (a choice).
        internal const string OPENAPI_TOKEN = "#OPENAPI_TOKEN";

        internal static string ACCESS_TOKEN;
    }

    internal class XiaoluWebRequest
    {
        private readonly string action;
        private readonly EAMToken token;
        private readonly bool post;

        internal XiaoluWebRequest(string action, EAMToken token, bool isNewUrl)
        {
            this.action = action;
            this.token = token;
            this.post = isNewUrl;
        }

        internal Result Send(object param, int timeout)
        {
            return new FT2xLeXwUMsOLIfRAta().NsprtmR6m8(action, param, token, timeout, post);
        }

        internal Result<T> SendWithRetry<T>(object param, int timeout, int retry) where T : class, new()
        {
            return new FT2xLeXwUMsOLIfRAta().WUcrvDZWV2<T>(action, param, token, timeout, post);
        }
    }
}
