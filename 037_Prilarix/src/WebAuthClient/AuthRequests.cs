/*
 * Sends login requests to a remote service over HTTP and turns the replies into response objects.
 * ConfirmAuthorization builds a form string from the request fields and hands it to PostRequest
 * along with a captcha cookie. It then reads the reply text with a regex, and falls back to JSON
 * deserialization when the regex does not match. PostRequest does the exchange, decompressing
 * bodies through ReadGzipText when a response header matches the value it sent as a request
 * header. GetAuthAccount reuses PostRequest with a token formatted into baseUrl, and
 * GetCaptchaImage wraps Auth.HuiChuanCaptcha; failures in each method are logged to
 * Diagnostics2.Loggers.PrimaryLog.
 */
using System;
using System.IO;
using System.Net;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Web;
using ICSharpCode.SharpZipLib.GZip;
using Prilarix.Common;
using Prilarix.Login.V3.BelnoDex;
using Prilarix.Login.V3.BelnoDex.Model;
using QuaveNor.Ellanix;

namespace WebAuthClient
{
	internal class AuthRequests
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static ConfirmAuthorizationResponse ConfirmAuthorization(ConfirmAuthorizationRequest request)
		{
			string text = string.Empty;
			// Username, password, redirect_uri and state are URL-encoded as UTF-8, but
			// response_type and checkCode are appended raw, so those two must already be URL-safe.
			text = text + Strings.StringLookup.Get(16412) + HttpUtility.UrlEncode(request.username, Encoding.UTF8);
			text = text + Strings.StringLookup.Get(13584) + HttpUtility.UrlEncode(request.password, Encoding.UTF8);
			text = text + Strings.StringLookup.Get(16434) + request.response_type;
			text += Strings.StringLookup.Get(17970);
			text = text + Strings.StringLookup.Get(1966) + HttpUtility.UrlEncode(request.redirect_uri, Encoding.UTF8);
			text = text + Strings.StringLookup.Get(13542) + HttpUtility.UrlEncode(request.state, Encoding.UTF8);
			text = text + Strings.StringLookup.Get(16500) + request.checkCode;
			// The same form string serves as the URL suffix and as the request body. The method
			// argument comes from the lookup, not from PostRequest's default.
			RequestResult requestResult = AuthRequests.PostRequest(Strings.StringLookup.Get(16526) + text, text, Strings.StringLookup.Get(11854), new CookieCollection
			{
				new Cookie(Strings.StringLookup.Get(16628), request.captchakey, Strings.StringLookup.Get(16654), Strings.StringLookup.Get(16660))
			});
			// A regex match on the reply text alone counts as success; the JSON is not read in
			// that case.
			Regex regex = new Regex(Strings.StringLookup.Get(16678), RegexOptions.Singleline | RegexOptions.IgnorePatternWhitespace);
			bool success = regex.Match(requestResult.Html).Success;
			ConfirmAuthorizationResponse result;
			if (success)
			{
				result = new ConfirmAuthorizationResponse
				{
					ret = true
				};
			}
			else
			{
				// An empty body, or a deserialization that yields null, falls through to a generic
				// failure with ret false and an empty error.
				ConfirmAuthorizationResponse confirmAuthorizationResponse = null;
				bool flag = !string.IsNullOrEmpty(requestResult.Html);
				if (flag)
				{
					confirmAuthorizationResponse = MyJson.Deserialize<ConfirmAuthorizationResponse>(requestResult.Html);
				}
				bool flag2 = confirmAuthorizationResponse == null;
				if (flag2)
				{
					// The RequestResult is concatenated into the message, so its string conversion
					// is what gets logged.
					Diagnostics2.Loggers.PrimaryLog.Error(Strings.StringLookup.Get(16724) + requestResult);
					confirmAuthorizationResponse = new ConfirmAuthorizationResponse
					{
						ret = false,
						error_description = Strings.StringLookup.Get(16748),
						error = ""
					};
				}
				result = confirmAuthorizationResponse;
			}
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Auth.MCaptchaImageRespone GetCaptchaImage()
		{
			Result<Auth.MCaptchaImageRespone> result = Auth.HuiChuanCaptcha();
			// A null result, a null body or an empty CaptchaKey all count as failure, and the
			// caller gets null.
			bool flag = result == null || result.body == null || string.IsNullOrEmpty(result.body.CaptchaKey);
			Auth.MCaptchaImageRespone result2;
			if (flag)
			{
				Diagnostics2.Loggers.PrimaryLog.Error(Strings.StringLookup.Get(16862));
				result2 = null;
			}
			else
			{
				result2 = result.body;
			}
			return result2;
		}

		/// <summary>
		/// Returns the reply text in Html. Any exception is rethrown after State is set, so callers
		/// must catch; GetAuthAccount does this with its own try/catch.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static RequestResult PostRequest(string url, string data, string method = "POST", CookieCollection cookies = null)
		{
			RequestResult requestResult = new RequestResult();
			HttpWebRequest httpWebRequest = null;
			Stream stream = null;
			try
			{
				httpWebRequest = (HttpWebRequest)WebRequest.Create(url);
				httpWebRequest.ContentType = Strings.StringLookup.Get(16962);
				httpWebRequest.Method = method;
				httpWebRequest.Headers.Set(Strings.StringLookup.Get(17026), Strings.StringLookup.Get(17060));
				// A null proxy makes the request skip the default system proxy.
				httpWebRequest.Proxy = null;
				bool flag = cookies != null;
				if (flag)
				{
					// A cookie container is created only when cookies are supplied, so calls
					// without cookies send none.
					httpWebRequest.CookieContainer = new CookieContainer();
					httpWebRequest.CookieContainer.Add(cookies);
				}
				// Null or empty data sends no body and sets no ContentLength; GetAuthAccount
				// relies on this by passing null.
				bool flag2 = !string.IsNullOrEmpty(data);
				if (flag2)
				{
					byte[] bytes = Encoding.UTF8.GetBytes(data);
					// ContentLength is the UTF-8 byte count, not the character count; for example,
					// "é" counts as 2.
					httpWebRequest.ContentLength = bytes.Length;
					using (stream = httpWebRequest.GetRequestStream())
					{
						stream.Write(bytes, 0, bytes.Length);
					}
				}
				using (WebResponse response = httpWebRequest.GetResponse())
				{
					// The header value is compared case-insensitively against the same lookup
					// value used as the request header above.
					bool flag4 = string.Equals(response.Headers[Strings.StringLookup.Get(17072)], Strings.StringLookup.Get(17060), StringComparison.OrdinalIgnoreCase);
					if (flag4)
					{
						requestResult.Html = AuthRequests.ReadGzipText(response.GetResponseStream(), Encoding.UTF8);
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
				// Cleanup errors are logged and swallowed, so they cannot replace an exception
				// already in flight from the try block.
				try
				{
					bool flag6 = httpWebRequest != null;
					if (flag6)
					{
						httpWebRequest.Abort();
						httpWebRequest = null;
					}
					bool flag7 = stream != null;
					if (flag7)
					{
						stream.Close();
						stream = null;
					}
				}
				catch (Exception ex3)
				{
					Diagnostics2.Loggers.PrimaryLog.Error(Strings.StringLookup.Get(3384), ex3);
				}
			}
			return requestResult;
		}

		/// <summary>
		/// Buffers the whole compressed stream in memory and then decompresses a copy of it. The
		/// source stream is disposed here. An empty input gives string.Empty, and any exception,
		/// such as a read timeout or invalid gzip data, is logged and also gives string.Empty.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ReadGzipText(Stream source, Encoding encoding)
		{
			string result;
			try
			{
				string text = string.Empty;
				using (Stream stream = source)
				{
					using (MemoryStream memoryStream = new MemoryStream())
					{
						byte[] array = new byte[2048];
						int num = 0;
						// Each Read waits at most 2000 ms. A stream without timeout support throws
						// here, which the catch turns into an empty result.
						stream.ReadTimeout = 2000;
						Thread.Sleep(10);
						while ((num = stream.Read(array, 0, array.Length)) > 0)
						{
							memoryStream.Write(array, 0, num);
						}
						bool flag2 = memoryStream.Length <= 0L;
						if (flag2)
						{
							return string.Empty;
						}
						byte[] buffer = new byte[2048];
						using (Stream stream2 = new MemoryStream(memoryStream.ToArray()))
						{
							using (GZipInputStream gzipInputStream = new GZipInputStream(stream2))
							{
								using (MemoryStream memoryStream2 = new MemoryStream())
								{
									int num2 = gzipInputStream.Read(buffer, 0, buffer.Length);
									while (num2 > 0)
									{
										memoryStream2.Write(buffer, 0, num2);
										num2 = gzipInputStream.Read(buffer, 0, buffer.Length);
									}
									// Decoding the full decompressed buffer at once keeps
									// multibyte characters intact even where they straddle a
									// 2048-byte chunk boundary.
									text = encoding.GetString(memoryStream2.ToArray());
								}
							}
						}
					}
				}
				result = text;
			}
			catch (Exception ex)
			{
				Diagnostics2.Loggers.PrimaryLog.Error(Strings.StringLookup.Get(17108), ex);
				result = string.Empty;
			}
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static MAuthAccountResponse GetAuthAccount(string token)
		{
			MAuthAccountResponse result;
			try
			{
				// The token is passed as the format argument for the combined base URL and path.
				RequestResult requestResult = AuthRequests.PostRequest(string.Format(AuthRequests.baseUrl + Strings.StringLookup.Get(1620), token), null, Strings.StringLookup.Get(1632), null);
				// Only State 0 with a non-empty body is deserialized; everything else, including a
				// thrown exception, yields null.
				bool flag = requestResult.State == 0 && !string.IsNullOrEmpty(requestResult.Html);
				if (flag)
				{
					result = MyJson.Deserialize<MAuthAccountResponse>(requestResult.Html);
				}
				else
				{
					result = null;
				}
			}
			catch (Exception ex)
			{
				Diagnostics2.Loggers.PrimaryLog.Error(Strings.StringLookup.Get(17160), ex);
				result = null;
			}
			return result;
		}

		/// <summary>
		/// Static and not readonly, so assigning it changes the URL used by every later
		/// GetAuthAccount call.
		/// </summary>
		internal static string baseUrl = Strings.StringLookup.Get(18002);

		internal static string defaultText = Strings.StringLookup.Get(18088);
	}
}
