using System.Net;

namespace Prilarix.Common
{
    /// <summary>
    /// Outcome of a SimpleHttpClient request: the status, the response text, and the error text
    /// of a failed call.
    /// </summary>
    public class HttpResult
    {
        public HttpStatusCode StatusCode { get; set; }

        public string Content { get; set; }

        public string ErrorMessage { get; set; }
    }
}
