/*
 * Holds the settings for one HTTP request: target URL, method, header mode, referrer, cookies,
 * body and transport options. Every constructor sets SecurityProtocol to the system default and
 * then calls the shared Ctor helper. Ctor resets the remaining options to fixed defaults and
 * copies in the caller's arguments. The byte-array overloads assign Data only after Ctor returns.
 * All properties stay writable, so a caller can change any option after construction and before
 * handing the object on.
 */
using System;
using System.Text;
using System.Net;
namespace Prilarix.Common.HttpRequest
{
    /// <summary>
    /// 请求参数实体类
    /// </summary>
    public class RequestParament
    {
        /// <summary>
        /// 构造方法--默认使用PCheaders头
        /// </summary>
        public RequestParament(string hostUrl, RequestMethod method)
        {
            // Ctor never touches SecurityProtocol, so each constructor has to set it itself;
            // SystemDefault lets the operating system pick the TLS version.
            this.SecurityProtocol = SecurityProtocolType.SystemDefault;
            // When no header mode or referrer is given, PCHeader and an empty string are used, and
            // the null cookie argument leaves Cookies as an empty collection.
            Ctor(hostUrl, null, method, RequestHead.PCHeader, string.Empty);
        }
        /// <summary>
        /// 构造方法
        /// </summary>
        public RequestParament(string hostUrl, RequestMethod method, RequestHead head)
        {
            this.SecurityProtocol = SecurityProtocolType.SystemDefault;
            // The caller's header mode replaces PCHeader; everything else gets the same defaults
            // as the first overload.
            Ctor(hostUrl, null, method, head, string.Empty);
        }
        /// <summary>
        /// 构造方法
        /// </summary>
        public RequestParament(string hostUrl, RequestMethod method, string referurl)
        {
            this.SecurityProtocol = SecurityProtocolType.SystemDefault;
            // The referrer is stored exactly as passed, so a null argument leaves ReferUrl null
            // rather than empty.
            Ctor(hostUrl, null, method, RequestHead.PCHeader, referurl);
        }
        /// <summary>
        /// 构造方法
        /// </summary>
        public RequestParament(string hostUrl, CookieCollection cookies, RequestMethod method)
        {
            this.SecurityProtocol = SecurityProtocolType.SystemDefault;
            Ctor(hostUrl, cookies, method, RequestHead.PCHeader, string.Empty);
        }
        /// <summary>
        /// 构造方法
        /// </summary>
        public RequestParament(string hostUrl, CookieCollection cookies, RequestMethod method, string referurl)
        {
            this.SecurityProtocol = SecurityProtocolType.SystemDefault;
            Ctor(hostUrl, cookies, method, RequestHead.PCHeader, referurl);
        }
        /// <summary>
        /// 构造方法
        /// </summary>
        public RequestParament(string hostUrl, CookieCollection cookies, RequestMethod method, RequestHead head)
        {
            this.SecurityProtocol = SecurityProtocolType.SystemDefault;
            // Cookies and header mode come from the caller, and the referrer defaults to an empty
            // string.
            Ctor(hostUrl, cookies, method, head, string.Empty);
        }
        /// <summary>
        /// 构造方法
        /// </summary>
        public RequestParament(string hostUrl, CookieCollection cookies, RequestMethod method, RequestHead head, string referurl)
        {
            this.SecurityProtocol = SecurityProtocolType.SystemDefault;
            Ctor(hostUrl, cookies, method, head, referurl);

        }

        /// <summary>
        /// 构造方法
        /// </summary>
        public RequestParament(string hostUrl, CookieCollection cookies, RequestMethod method, byte[] data)
        {
            this.SecurityProtocol = SecurityProtocolType.SystemDefault;
            Ctor(hostUrl, cookies, method, RequestHead.PCHeader, string.Empty);
            // Ctor never sets Data, so the body is assigned here; overloads without a byte array
            // leave Data null.
            this.Data = data;
        }
        /// <summary>
        /// 构造方法
        /// </summary>
        public RequestParament(string hostUrl, CookieCollection cookies, RequestMethod method, byte[] data, string referurl)
        {
            this.SecurityProtocol = SecurityProtocolType.SystemDefault;
            Ctor(hostUrl, cookies, method, RequestHead.PCHeader, referurl);
            this.Data = data;
        }
        /// <summary>
        /// 构造方法
        /// </summary>
        public RequestParament(string hostUrl, CookieCollection cookies, RequestMethod method, string referurl, byte[] data)
        {
            // Differs from the previous overload only in the order of the referrer and data
            // arguments; the result is the same.
            this.SecurityProtocol = SecurityProtocolType.SystemDefault;
            Ctor(hostUrl, cookies, method, RequestHead.PCHeader, referurl);
            this.Data = data;
        }
        /// <summary>
        /// 初始化默认值
        /// </summary>
        void Ctor(string hostUrl, CookieCollection cookies, RequestMethod method, RequestHead head, string referurl)
        {
            // Requests default to HTTP/1.1 with redirects followed, UTF-8 encoding, and no
            // keep-alive or proxy. ContentType, ReadWriteTimeout, IsCancle and the other unset
            // properties keep their type defaults.
            HttpwebVersion = HttpVersion.Version11;
            // TimeOut starts at 0 here; ReadWriteTimeout is not assigned and also stays 0.
            TimeOut = 0;
            AllowAutoRedirect = true;
            Encoding = Encoding.UTF8;
            // Each instance gets its own new header and cookie collections, so two requests never
            // share them, even when built from the same cookie argument.
            Headers = new WebHeaderCollection();
            Cookies = new CookieCollection();
            KeepAlive = false;
            Proxy = null;
            // Expect100Continue is off and OpenSecurityProtocol is on by default.
            Expect100Continue = false;
            OpenSecurityProtocol = true;
            HostUrl = hostUrl;
            Method = method;
            Head = head;
            ReferUrl = referurl;
            // A null or empty cookie argument is skipped. Otherwise its cookies are copied into
            // the instance's own collection rather than that object being kept; for example,
            // passing two cookies leaves Cookies.Count at 2.
            if (cookies != null && cookies.Count > 0)
            {
                Cookies.Add(cookies);
            }
        }

        /// <summary>
        ///是否允许转发
        /// </summary>
        public bool AllowAutoRedirect { get; set; }
        /// <summary>
        ///是否禁止ContentType设置默认值
        /// </summary>
        public bool disContentType { get; set; }
        /// <summary>
        ///内容类型
        /// </summary>
        public string ContentType { get; set; }
        /// <summary>
        ///cookie集合
        /// </summary>
        public CookieCollection Cookies { get; set; }
        /// <summary>
        ///包体数据
        /// </summary>
        public byte[] Data { get; set; }
        /// <summary>
        ///请求编码格式
        /// </summary>
        public Encoding Encoding { get; set; }
        /// <summary>
        ///是否Expect100Continue
        /// </summary>
        public bool Expect100Continue { get; set; }
        /// <summary>
        ///头部模式
        /// </summary>
        public RequestHead Head { get; set; }
        /// <summary>
        ///header集合
        /// </summary>
        public WebHeaderCollection Headers { get; set; }
        /// <summary>
        ///web url
        /// </summary>
        public string HostUrl { get; set; }
        /// <summary>
        ///Http协议版本11-OR10
        /// </summary>
        public Version HttpwebVersion { get; set; }
        /// <summary>
        ///是否取消
        /// </summary>
        public bool IsCancle { get; set; }
        /// <summary>
        ///设置长连接
        /// </summary>
        public bool KeepAlive { get; set; }
        /// <summary>
        ///Get Or POST ...
        /// </summary>
        public RequestMethod Method { get; set; }
        /// <summary>
        ///是否开启安全协议
        /// </summary>
        public bool OpenSecurityProtocol { get; set; }

        /// <summary>
        /// 安全协议类型
        /// </summary>
        public SecurityProtocolType SecurityProtocol { get; set; }

        /// <summary>
        ///代理IP
        /// </summary>
        public IWebProxy Proxy { get; set; }
        /// <summary>
        ///来源地址
        /// </summary>
        public string ReferUrl { get; set; }
        /// <summary>
        ///超时时间
        /// </summary>
        public int TimeOut { get; set; }
        /// <summary>
        /// 流等待时间
        /// </summary>
        public int ReadWriteTimeout { get; set; }
        /// <summary>
        /// 是否不打印日志
        /// </summary>
        public bool IsDisPrintLog { get; set; }
    }
}
