/*
 * Holds the settings for one outgoing HTTP request: URL, method, header preset, body text or
 * bytes, cookies, and transport options such as protocol version, proxy, keep-alive and
 * certificate checking. Every constructor passes its arguments to Init, which first resets the
 * shared defaults and then stores those arguments. The overloads differ only in which arguments
 * they forward and whether they set BodyBytes afterwards. All properties stay settable, so callers
 * can change any default after construction.
 */
using System;
using System.Runtime.CompilerServices;
using System.Net;
using Prilarix.Common.HttpRequest;
using System.Text;

namespace App.Http
{
	internal class HttpRequestWrapper
	{
		internal bool FollowRedirects { get; set; }

		/// <summary>
		/// Accept, BufferResponse and AllowPipelining are never set by Init. They keep their type
		/// defaults, null and false, until a caller assigns them.
		/// </summary>
		internal string Accept { get; set; }

		internal CookieCollection Cookies { get; set; }

		internal byte[] BodyBytes { get; set; }

		internal Encoding Encoding { get; set; }

		internal bool KeepAlive { get; set; }

		internal RequestHead Body { get; set; }

		internal WebHeaderCollection Headers { get; set; }

		internal string Url { get; set; }

		internal Version ProtocolVersion { get; set; }

		internal bool BufferResponse { get; set; }

		internal bool AllowCookies { get; set; }

		internal RequestMethod Method { get; set; }

		internal bool VerifyCertificates { get; set; }

		internal SecurityProtocolType SecurityProtocol { get; set; }

		internal IWebProxy Proxy { get; set; }

		internal string BodyText { get; set; }

		internal int RetryCount { get; set; }

		internal bool AllowPipelining { get; set; }

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal HttpRequestWrapper(string url, RequestMethod method)
		{
			this.SecurityProtocol = SecurityProtocolType.Tls;
			// With no header preset or body text given, the request uses RequestHead.PCHeader and
			// an empty body string.
			this.Init(url, null, method, RequestHead.PCHeader, string.Empty);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal HttpRequestWrapper(string url, RequestMethod method, RequestHead body)
		{
			this.SecurityProtocol = SecurityProtocolType.Tls;
			this.Init(url, null, method, body, string.Empty);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal HttpRequestWrapper(string url, RequestMethod method, string bodyText)
		{
			this.SecurityProtocol = SecurityProtocolType.Tls;
			this.Init(url, null, method, RequestHead.PCHeader, bodyText);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal HttpRequestWrapper(string url, CookieCollection cookies, RequestMethod method)
		{
			this.SecurityProtocol = SecurityProtocolType.Tls;
			this.Init(url, cookies, method, RequestHead.PCHeader, string.Empty);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal HttpRequestWrapper(string url, CookieCollection cookies, RequestMethod method, string bodyText)
		{
			this.SecurityProtocol = SecurityProtocolType.Tls;
			this.Init(url, cookies, method, RequestHead.PCHeader, bodyText);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal HttpRequestWrapper(string url, CookieCollection cookies, RequestMethod method, RequestHead body)
		{
			this.SecurityProtocol = SecurityProtocolType.Tls;
			this.Init(url, cookies, method, body, string.Empty);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal HttpRequestWrapper(string url, CookieCollection cookies, RequestMethod method, RequestHead body, string bodyText)
		{
			this.SecurityProtocol = SecurityProtocolType.Tls;
			this.Init(url, cookies, method, body, bodyText);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal HttpRequestWrapper(string url, CookieCollection cookies, RequestMethod method, byte[] bodyBytes)
		{
			this.SecurityProtocol = SecurityProtocolType.Tls;
			this.Init(url, cookies, method, RequestHead.PCHeader, string.Empty);
			// BodyBytes is assigned after Init because Init does not set it. Overloads without a
			// byte array leave it null.
			this.BodyBytes = bodyBytes;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal HttpRequestWrapper(string url, CookieCollection cookies, RequestMethod method, byte[] bodyBytes, string bodyText)
		{
			this.SecurityProtocol = SecurityProtocolType.Tls;
			this.Init(url, cookies, method, RequestHead.PCHeader, bodyText);
			this.BodyBytes = bodyBytes;
		}

		/// <summary>
		/// This overload behaves the same as the previous one; only the order of the string and
		/// byte array parameters differs.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal HttpRequestWrapper(string url, CookieCollection cookies, RequestMethod method, string bodyText, byte[] bodyBytes)
		{
			this.SecurityProtocol = SecurityProtocolType.Tls;
			this.Init(url, cookies, method, RequestHead.PCHeader, bodyText);
			this.BodyBytes = bodyBytes;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void Init(string url, CookieCollection cookies, RequestMethod method, RequestHead body, string bodyText)
		{
			this.ProtocolVersion = HttpVersion.Version10;
			this.RetryCount = 0;
			this.FollowRedirects = true;
			this.Encoding = Encoding.UTF8;
			// Each instance gets its own empty header collection, so headers added to one request
			// do not appear on another.
			this.Headers = new WebHeaderCollection();
			this.Cookies = new CookieCollection();
			this.AllowCookies = true;
			this.Proxy = null;
			this.KeepAlive = true;
			this.VerifyCertificates = true;
			// This runs after each constructor's assignment of Tls, so a new instance ends up with
			// SystemDefault until a caller changes it.
			this.SecurityProtocol = SecurityProtocolType.SystemDefault;
			this.Url = url;
			this.Method = method;
			this.Body = body;
			this.BodyText = bodyText;
			// The caller's cookies are added to the new collection created above rather than the
			// caller's collection being kept. A null or empty argument leaves Cookies empty but
			// not null.
			if (cookies != null && cookies.Count > 0)
			{
				this.Cookies.Add(cookies);
			}
		}
	}
}
