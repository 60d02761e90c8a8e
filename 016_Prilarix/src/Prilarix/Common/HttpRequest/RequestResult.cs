using System.Text;
using System.Net;

namespace Prilarix.Common.HttpRequest
{
    /// <summary>
    /// 网页请求结果
    /// </summary>
    public class RequestResult
    {
        /// <summary>
        /// 构造方法
        /// </summary>
        public RequestResult()
        {
            // Both cookie members start non-null, so readers can enumerate them even when a
            // request fills in nothing.
            Cookies = new CookieContainer();
            SetCookies = new CookieCollection();
            // State starts as UnknownError, so a result that is never updated reads as a failure
            // rather than a success.
            State = EWebStatus.UnknownError;
        }

        /// <summary>
        ///状态码
        /// </summary>
        public EWebStatus State { get; set; }

        /// <summary>
        ///错误信息
        /// </summary>
        public string ErrorMessage { get; set; }

        /// <summary>
        ///请求Cookie集合
        /// </summary>
        public CookieContainer Cookies { get; set; }

        /// <summary>
        /// SetCookies is a separate CookieCollection from the Cookies container, so the two can be
        /// filled independently.
        /// </summary>
        public CookieCollection SetCookies { get; set; }
        /// <summary>
        ///访问Html
        /// </summary>
        public string Html { get; set; }
        /// <summary>
        ///头部地址
        /// </summary>
        public string Location { get; set; }

        /// <summary>
        /// Html, Location, AbsoluteUri, Encode, Data and HeaderCollection are not set here and stay
        /// null until filled in.
        /// </summary>
        public string AbsoluteUri { get; set; }
        /// <summary>
        ///编码格式
        /// </summary>
        public Encoding Encode { get; set; }
        /// <summary>
        ///头部Cookie
        /// </summary>
        public string HeaderCookie { get; set; }
        /// <summary>
        ///响应数据
        /// </summary>
        public byte[] Data { get; set; }
        /// <summary>
        ///响应状态
        /// </summary>
        public HttpStatusCode StatusCode { get; set; }
        /// <summary>
        ///响应描述 
        /// </summary>
        public string StatusDescript { get; set; }
        /// <summary>
        ///响应头部
        /// </summary>
        public System.Net.WebHeaderCollection HeaderCollection { get; set; }
    }
}
