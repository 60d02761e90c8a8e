/*
 * Holds an integer state, an HTML body and an absolute URI from a request.
 */
namespace Prilarix.Login.V3.Huichuan
{
    public class RequestResult
    {
        public int State { get; set; }

        public string Html { get; set; }

        public string AbsoluteUri { get; set; }
    }
}
