/*
 * Gathers the settings for one HTTP request: URL, method, header preset, referer, cookies, body
 * bytes, upload file, encoding, proxy and timeouts. Every constructor sets SecurityProtocol to TLS
 * 1.2 and then calls Init, which resets the defaults and copies the arguments. The constructors
 * that take a byte array set Data after Init. A body can be given as bytes through Data or as text
 * through PostData, whose setter encodes the text into Data with the current Encoding, so Encoding
 * must be chosen before PostData is assigned. Nothing here validates the URL, method or body.
 */
using System.Net;
using System.Text;

namespace QuaveNor.Kuaishou.APIWeb
{
    /// <summary>
    /// 接口请求参数
    /// </summary>
    public class RequestParament
    {
        /// <summary>
        /// Backing store for PostData; it keeps the last text assigned, while Data keeps the
        /// encoded bytes, and a later direct write to Data does not change this field.
        /// </summary>
        private string postData;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public RequestParament(string hostUrl, RequestMethod method)
        {
            // Init never touches SecurityProtocol, so the value set here is the one the object
            // keeps.
            SecurityProtocol = SecurityProtocolType.Tls12;

            // With no cookies given, Cookies stays the fresh empty collection that Init creates;
            // the header preset defaults to PCHeader and the referer to an empty string.
            Init(hostUrl, null, method, RequestHead.PCHeader, string.Empty);

        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public RequestParament(string hostUrl, RequestMethod method, RequestHead head)
        {
            SecurityProtocol = SecurityProtocolType.Tls12;

            Init(hostUrl, null, method, head, string.Empty);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public RequestParament(string hostUrl, RequestMethod method, string referurl)
        {
            SecurityProtocol = SecurityProtocolType.Tls12;

            Init(hostUrl, null, method, RequestHead.PCHeader, referurl);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public RequestParament(string hostUrl, CookieCollection cookies, RequestMethod method)
        {
            SecurityProtocol = SecurityProtocolType.Tls12;

            Init(hostUrl, cookies, method, RequestHead.PCHeader, string.Empty);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public RequestParament(string hostUrl, CookieCollection cookies, RequestMethod method, string referurl)
        {
            SecurityProtocol = SecurityProtocolType.Tls12;

            Init(hostUrl, cookies, method, RequestHead.PCHeader, referurl);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public RequestParament(string hostUrl, CookieCollection cookies, RequestMethod method, RequestHead head)
        {
            SecurityProtocol = SecurityProtocolType.Tls12;

            Init(hostUrl, cookies, method, head, string.Empty);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public RequestParament(string hostUrl, CookieCollection cookies, RequestMethod method, RequestHead head, string referurl)
        {
            SecurityProtocol = SecurityProtocolType.Tls12;

            Init(hostUrl, cookies, method, head, referurl);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public RequestParament(string hostUrl, CookieCollection cookies, RequestMethod method, byte[] data)
        {
            SecurityProtocol = SecurityProtocolType.Tls12;

            Init(hostUrl, cookies, method, RequestHead.PCHeader, string.Empty);

            // Data is assigned after Init, so the bytes passed in stand as given; postData stays
            // null because only the PostData setter fills it.
            this.Data = data;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public RequestParament(string hostUrl, CookieCollection cookies, RequestMethod method, byte[] data, string referurl)
        {
            SecurityProtocol = SecurityProtocolType.Tls12;

            Init(hostUrl, cookies, method, RequestHead.PCHeader, referurl);

            this.Data = data;
        }
        /// <summary>
        /// Gives the same result as the overload above; only the order of referurl and data in the
        /// parameter list differs.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public RequestParament(string hostUrl, CookieCollection cookies, RequestMethod method, string referurl, byte[] data)
        {
            SecurityProtocol = SecurityProtocolType.Tls12;

            Init(hostUrl, cookies, method, RequestHead.PCHeader, referurl);

            this.Data = data;
        }

        /// <summary>
        /// Resets the listed settings to their defaults and copies the arguments. It leaves
        /// SecurityProtocol, Data, ContentType, disContentType, File, ReadWriteTimeout, IsCancle
        /// and IsDisPrintLog alone, so those keep whatever the constructor or caller sets.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        void Init(string _HostUrl, CookieCollection _Cookies, RequestMethod _Method, RequestHead _Head, string _ReferUrl)
        {
            HttpwebVersion = System.Net.HttpVersion.Version11;
            TimeOut = 0;
            AllowAutoRedirect = true;

            Encoding = Encoding.UTF8;
            Headers = new System.Net.WebHeaderCollection();
            // A new collection every time, so the caller's collection object is never stored; its
            // cookies are added into this one below.
            Cookies = new System.Net.CookieCollection();
            KeepAlive = false;
            Proxy = null;
            Expect100Continue = false;
            OpenSecurityProtocol = true;

            HostUrl = _HostUrl;
            Method = _Method;
            Head = _Head;
            ReferUrl = _ReferUrl;

            // A null or empty collection skips the copy and leaves Cookies empty.
            if (_Cookies != null && _Cookies.Count > 0)
            {
                Cookies.Add(_Cookies);
            }
        }

        public bool AllowAutoRedirect { get; set; }

        public bool disContentType { get; set; }
        public string ContentType { get; set; }

        public CookieCollection Cookies { get; set; }
        public byte[] Data { get; set; }

        public string PostData
        {
            get => postData;
            // Encodes with whatever Encoding holds at the moment of assignment, UTF-8 after Init;
            // for example "a=1" becomes the three bytes 0x61 0x3D 0x31. Changing Encoding later
            // does not re-encode Data, and assigning null throws, because Encoding.GetBytes
            // rejects a null string.
            set
            {
                postData = value;
                Data = Encoding.GetBytes(postData);
            }
        }

        public UploadFile File { get; set; }
        public Encoding Encoding { get; set; }

        public bool Expect100Continue { get; set; }
        public RequestHead Head { get; set; }
        public WebHeaderCollection Headers { get; set; }

        public string HostUrl { get; set; }

        public System.Version HttpwebVersion { get; set; }

        public bool IsCancle { get; set; }

        public bool KeepAlive { get; set; }

        public RequestMethod Method { get; set; }

        /// <summary>
        /// 启用 tls1.0 或者 tls1.2
        /// </summary>
        public bool OpenSecurityProtocol { get; set; }

        public SecurityProtocolType SecurityProtocol { get; set; }

        public IWebProxy Proxy { get; set; }

        public string ReferUrl { get; set; }
        /// <summary>
        /// 超时
        /// </summary>
        public int TimeOut { get; set; }

        /// <summary>
        /// 读取超时时间
        /// </summary>
        public int ReadWriteTimeout { get; set; }

        /// <summary>
        /// <para>默认为 false ， 会打印日志</para>
        /// <para>如果请求层级很深的，很容易打印很多日志，占用过多空间</para>
        /// <para>如请求 服务器返回html 内容</para>
        /// <para>可以设置此项为true . 以后请求会打印日志。</para>
        /// </summary>
        public bool IsDisPrintLog { get; set; }
    }
}
