/*
 * Talks to a remote authorization service over HttpWebRequest. GetCaptchaImage downloads a captcha
 * image along with a key that the server returns in a cookie. ConfirmAuthorization then posts the
 * credentials, the OAuth parameters and the captcha answer, and sends that key back under the same
 * cookie name. RequestAccessToken exchanges an authorization code for a token. SendRequest is the
 * shared helper for the last two: it returns the response body in a RequestResult and hands it to
 * ReadGzipResponse when the response header matches. URLs, header names and header values all come
 * from string-table lookups, and the static fields hold the settings these calls read.
 */
using ICSharpCode.SharpZipLib.GZip;
using Prilarix.Common;
using Prilarix.Login.Lanmenia;
using Prilarix.Login.Lanmenia.Model;
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Web;

namespace Prilarix.Login.Lanmenia
{
    /// <summary>
    /// Holds one response. State defaults to 0, and Html receives the decoded response body that
    /// SendRequest fills in.
    /// </summary>
    public class RequestResult
    {
        private int state;
        private string html;
        private string absoluteUri;
        public int State
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return state;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                state = value;
            }
        }

        public string Html
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return html;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                html = value;
            }
        }

        public string AbsoluteUri
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return absoluteUri;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                absoluteUri = value;
            }
        }
    }
}
namespace AuthClient
{
	internal class HuichuanAuthClient
	{
		/// <summary>
		/// Builds a single query string, sends it, and judges the reply first by a regex and then
		/// as JSON, so a caller always gets a non-null response object unless SendRequest throws.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Prilarix.Login.V3.BelnoDex.Model.ConfirmAuthorizationResponse ConfirmAuthorization(Prilarix.Login.V3.BelnoDex.Model.ConfirmAuthorizationRequest request)
		{
			// The username, password, redirect_uri and state are URL-encoded as UTF-8, but
			// response_type and checkCode are appended exactly as given, so those two must already
			// be URL-safe.
			string text = string.Empty;
			text = text + StringLookup.StringTable.Get(9356) + HttpUtility.UrlEncode(request.username, Encoding.UTF8);
			text = text + StringLookup.StringTable.Get(6506) + HttpUtility.UrlEncode(request.password, Encoding.UTF8);
			text = text + StringLookup.StringTable.Get(9378) + request.response_type;
			text += StringLookup.StringTable.Get(9412);
			text = text + StringLookup.StringTable.Get(6432) + HttpUtility.UrlEncode(request.redirect_uri, Encoding.UTF8);
			text = text + StringLookup.StringTable.Get(6464) + HttpUtility.UrlEncode(request.state, Encoding.UTF8);
			text = text + StringLookup.StringTable.Get(9444) + request.checkCode;
			// The same text goes after the URL and into the body. The captcha key from
			// GetCaptchaImage goes back as a cookie under the name DownloadCaptcha read it from,
			// with the next two entries as the Cookie path and domain. Exceptions from SendRequest
			// are not caught here and reach the caller.
			RequestResult requestResult = AuthClient.HuichuanAuthClient.SendRequest(StringLookup.StringTable.Get(9470) + text, text, StringLookup.StringTable.Get(4284), cookies: new CookieCollection
			{
				new Cookie(StringLookup.StringTable.Get(9572), request.captchakey, StringLookup.StringTable.Get(9598), StringLookup.StringTable.Get(9604))
			});
			// A match anywhere in the body counts as success, and JSON parsing is only tried when
			// there is no match.
			Regex regex = new Regex(StringLookup.StringTable.Get(9622), RegexOptions.Singleline | RegexOptions.IgnorePatternWhitespace);
			if (regex.Match(requestResult.Html).Success)
			{
				return new Prilarix.Login.V3.BelnoDex.Model.ConfirmAuthorizationResponse
				{
					ret = true
				};
			}
			Prilarix.Login.V3.BelnoDex.Model.ConfirmAuthorizationResponse confirmAuthorizationResponse = null;
			if (!string.IsNullOrEmpty(requestResult.Html))
			{
				confirmAuthorizationResponse = MyJson.Deserialize<Prilarix.Login.V3.BelnoDex.Model.ConfirmAuthorizationResponse>(requestResult.Html);
			}
			// Reached when the body is empty or deserializes to null. The caller then gets ret
			// false with a fixed description rather than null.
			if (confirmAuthorizationResponse == null)
			{
				Diagnostics2.AppLog.Logger.Error(StringLookup.StringTable.Get(9668) + ((requestResult != null) ? requestResult.ToString() : null));
				confirmAuthorizationResponse = new Prilarix.Login.V3.BelnoDex.Model.ConfirmAuthorizationResponse
				{
					ret = false,
					error_description = StringLookup.StringTable.Get(9692),
					error = ""
				};
			}
			return confirmAuthorizationResponse;
		}

		/// <summary>
		/// Returns null when the download failed or no key cookie came back, so an image is never
		/// returned without its key. Only a missing key is logged here, because DownloadCaptcha
		/// logs its own download errors.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Prilarix.Login.Lanmenia.Model.CaptchaImageRespone GetCaptchaImage()
		{
			string text;
			byte[] array = AuthClient.HuichuanAuthClient.DownloadCaptcha(StringLookup.StringTable.Get(9714), out text);
			if (array == null || string.IsNullOrEmpty(text))
			{
				if (string.IsNullOrEmpty(text))
				{
					Diagnostics2.AppLog.Logger.Error(StringLookup.StringTable.Get(9806));
				}
				return null;
			}
			return new Prilarix.Login.Lanmenia.Model.CaptchaImageRespone
			{
				CaptchaKey = text,
				Image = array
			};
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static byte[] DownloadCaptcha(string url, out string captchaKey)
		{
			HttpWebRequest httpWebRequest = null;
			byte[] array = null;
			captchaKey = string.Empty;
			byte[] array2;
			try
			{
				httpWebRequest = (HttpWebRequest)WebRequest.Create(url);
				// HttpWebResponse.Cookies is only filled when the request has a CookieContainer,
				// so without this line the captcha key could never be read.
				httpWebRequest.CookieContainer = new CookieContainer();
				httpWebRequest.Method = StringLookup.StringTable.Get(2590);
				// A timeout of 0 or less keeps the HttpWebRequest default. Because useDefaultProxy
				// is false, Proxy is set from the proxy field, which is null by default, so no
				// proxy is used.
				if (AuthClient.HuichuanAuthClient.timeout > 0)
				{
					httpWebRequest.Timeout = AuthClient.HuichuanAuthClient.timeout;
				}
				if (!AuthClient.HuichuanAuthClient.useDefaultProxy)
				{
					httpWebRequest.Proxy = AuthClient.HuichuanAuthClient.proxy;
				}
				using (HttpWebResponse httpWebResponse = (HttpWebResponse)httpWebRequest.GetResponse())
				{
					if (httpWebResponse.Cookies != null)
					{
						Cookie keyCookie = httpWebResponse.Cookies[StringLookup.StringTable.Get(9572)];
						if (keyCookie != null)
						{
							captchaKey = keyCookie.Value;
						}
					}
					using (Stream responseStream = httpWebResponse.GetResponseStream())
					{
						using (MemoryStream memoryStream = new MemoryStream())
						{
							// Copies the body in 512-byte chunks until Read returns 0, so an image
							// of any size ends up whole in the MemoryStream.
							byte[] array3 = new byte[512];
							int num = 0;
							while ((num = responseStream.Read(array3, 0, array3.Length)) > 0)
							{
								memoryStream.Write(array3, 0, num);
							}
							array = memoryStream.ToArray();
						}
					}
				}
				array2 = array;
			}
			catch (Exception ex)
			{
				// Any failure, including a timeout, returns null. captchaKey keeps its value:
				// empty, unless the cookie was read before the failure.
				Diagnostics2.AppLog.Logger.Error(StringLookup.StringTable.Get(9862) + url, ex);
				array2 = null;
			}
			finally
			{
				try
				{
					if (httpWebRequest != null)
					{
						// Aborting in finally releases the connection whether or not the response
						// was read.
						httpWebRequest.Abort();
						httpWebRequest = null;
					}
				}
				catch (Exception ex2)
				{
					Diagnostics2.AppLog.Logger.Error(StringLookup.StringTable.Get(9906), ex2);
				}
			}
			return array2;
		}

		/// <summary>
		/// Sends the body as UTF-8 with a fixed content type and one fixed header, and always
		/// without a proxy. The timeout field is not applied here. Exceptions are rethrown after
		/// State is set, so any result that is returned carries State 0.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static RequestResult SendRequest(string url, string body, string requestMethod = "POST", CookieCollection cookies = null)
		{
			RequestResult requestResult = new RequestResult();
			HttpWebRequest httpWebRequest = null;
			Stream stream = null;
			try
			{
				httpWebRequest = (HttpWebRequest)WebRequest.Create(url);
				httpWebRequest.ContentType = StringLookup.StringTable.Get(9928);
				httpWebRequest.Method = requestMethod;
				httpWebRequest.Headers.Set(StringLookup.StringTable.Get(9992), StringLookup.StringTable.Get(10026));
				httpWebRequest.Proxy = null;
				if (cookies != null)
				{
					httpWebRequest.CookieContainer = new CookieContainer();
					httpWebRequest.CookieContainer.Add(cookies);
				}
				// A null or empty body, as RequestAccessToken passes, writes no request stream.
				// ContentLength has to be set before GetRequestStream is called.
				if (!string.IsNullOrEmpty(body))
				{
					byte[] bytes = Encoding.UTF8.GetBytes(body);
					httpWebRequest.ContentLength = bytes.Length;
					using (stream = httpWebRequest.GetRequestStream())
					{
						stream.Write(bytes, 0, bytes.Length);
					}
				}
				using (WebResponse response = httpWebRequest.GetResponse())
				{
					// The body is decompressed only when this response header equals, ignoring
					// case, the value the request sent in its own header; otherwise it is read as
					// plain UTF-8 text.
					if (string.Equals(response.Headers[StringLookup.StringTable.Get(10038)], StringLookup.StringTable.Get(10026), StringComparison.OrdinalIgnoreCase))
					{
						requestResult.Html = AuthClient.HuichuanAuthClient.ReadGzipResponse(response.GetResponseStream(), Encoding.UTF8);
					}
					else
					{
						using (StreamReader streamReader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
						{
							requestResult.Html = streamReader.ReadToEnd();
						}
					}
				}
			}
			catch (WebException ex)
			{
				requestResult.State = 2;
				throw ex;
			}
			catch (Exception ex2)
			{
				requestResult.State = 1;
				throw ex2;
			}
			finally
			{
				try
				{
					if (httpWebRequest != null)
					{
						httpWebRequest.Abort();
						httpWebRequest = null;
					}
					if (stream != null)
					{
						stream.Close();
						stream = null;
					}
				}
				catch (Exception ex3)
				{
					Diagnostics2.AppLog.Logger.Error(StringLookup.StringTable.Get(9906), ex3);
				}
			}
			return requestResult;
		}

		/// <summary>
		/// Takes ownership of the stream and disposes it. It buffers all compressed bytes,
		/// decompresses them with SharpZipLib's GZipInputStream and decodes the result with the
		/// given encoding. An empty body, or any logged error, returns an empty string rather than
		/// null.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ReadGzipResponse(Stream responseStream, Encoding encoding)
		{
			string text;
			try
			{
				string result = string.Empty;
				using (Stream stream = responseStream)
				{
					using (MemoryStream memoryStream = new MemoryStream())
					{
						byte[] array = new byte[2048];
						int num = 0;
						// Each Read waits at most 2000 ms. A stalled server therefore ends in an
						// exception that is caught below, and the method returns an empty string.
						stream.ReadTimeout = 2000;
						Thread.Sleep(10);
						while ((num = stream.Read(array, 0, array.Length)) > 0)
						{
							memoryStream.Write(array, 0, num);
						}
						if (memoryStream.Length <= 0L)
						{
							text = string.Empty;
						}
						else
						{
							// Decompression runs on an in-memory copy of the whole compressed
							// body, so a truncated download fails as a whole and returns an empty
							// string.
							byte[] array2 = new byte[2048];
							using (MemoryStream memoryStream2 = new MemoryStream(memoryStream.ToArray()))
							{
								using (GZipInputStream gzipInputStream = new GZipInputStream(memoryStream2))
								{
									using (MemoryStream memoryStream3 = new MemoryStream())
									{
										int num2 = gzipInputStream.Read(array2, 0, array2.Length);
										while (num2 > 0)
										{
											memoryStream3.Write(array2, 0, num2);
											num2 = gzipInputStream.Read(array2, 0, array2.Length);
										}
										result = encoding.GetString(memoryStream3.ToArray());
									}
								}
							}
							text = result;
						}
					}
				}
			}
			catch (Exception ex)
			{
				Diagnostics2.AppLog.Logger.Error(StringLookup.StringTable.Get(10074), ex);
				text = string.Empty;
			}
			return text;
		}

		/// <summary>
		/// The code fills the {0} placeholder of baseUrl plus the looked-up path through
		/// string.Format, and the request is sent with no body and no cookies. The result is null
		/// on an empty body or any exception, including the ones SendRequest rethrows, so callers
		/// need to check for null.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Prilarix.Login.Lanmenia.MHuiChuanTokenOauthRsp RequestAccessToken(string code)
		{
			Prilarix.Login.Lanmenia.MHuiChuanTokenOauthRsp result;
			try
			{
				RequestResult requestResult = AuthClient.HuichuanAuthClient.SendRequest(string.Format(AuthClient.HuichuanAuthClient.baseUrl + StringLookup.StringTable.Get(2578), code), null, StringLookup.StringTable.Get(2590), null);
				if (requestResult.State == 0 && !string.IsNullOrEmpty(requestResult.Html))
				{
					result = MyJson.Deserialize<Prilarix.Login.Lanmenia.MHuiChuanTokenOauthRsp>(requestResult.Html);
				}
				else
				{
					result = null;
				}
			}
			catch (Exception ex)
			{
				Diagnostics2.AppLog.Logger.Error(StringLookup.StringTable.Get(10126), ex);
				result = null;
			}
			return result;
		}

		internal static string baseUrl = StringLookup.StringTable.Get(10184);

		/// <summary>
		/// Timeout in milliseconds, read only by DownloadCaptcha: 30000 ms is 30 seconds.
		/// </summary>
		private static int timeout = 30000;

		/// <summary>
		/// When false, DownloadCaptcha replaces the default proxy with the proxy field below.
		/// </summary>
		private static bool useDefaultProxy = false;

		private static IWebProxy proxy = null;

		internal static string clientIdentifier = StringLookup.StringTable.Get(10268);

		/// <summary>
		/// Prefix of the OAuth state that AccountOauthLogin sends with ConfirmAuthorization and the
		/// token request; the same prefix the V3 Huichuan login builds its state key from.
		/// </summary>
		internal const string C_HUI_CHUAN_BLOCK_LEGAL_STRING = "HCH_LogonButton_Click";
	}
}
