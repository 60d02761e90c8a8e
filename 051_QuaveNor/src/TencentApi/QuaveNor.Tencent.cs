/*
 * Sends authenticated GET, JSON POST and multipart upload requests to a remote API and turns each
 * reply into a typed Result<T>. GetWithAuth resolves the token and passes it to GetWithToken.
 * Every sender first checks its inputs, then appends to the URL the access token, a Unix timestamp
 * in seconds and a fresh GUID, and sends the request through MyRequest. It then deserializes the
 * reply text, returning a DataIsEmpty result when that yields null.
 */
using System;
using TencentApi;

namespace TencentApi
{
	class TencentRequests
	{

		/// <summary>
		/// Whole seconds since 1970-01-01 UTC; Convert.ToInt64 rounds the fractional total to the
		/// nearest whole number, so 90.6 elapsed seconds gives 91.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static Int64 GetTimestamp()
		{
			return Convert.ToInt64((DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0, 0)).TotalSeconds);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static QuaveNor.Tencent.Result<T> GetWithAuth<T>(QuaveNor.Auth authInfo, System.String url, System.String query) where T : class, new()
		{
			QuaveNor.AuthTencent auth;
			// When no token can be obtained from authInfo, no request is sent and the configured
			// auth-failure result comes back instead.
			if (authInfo.TryAuthTencent(out auth))
			{
				return GetWithToken<T>(auth, url, query);
			}
			return QuaveNor.Tencent.Config.AuthTokenFail<T>();
		}

		//get请求
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static QuaveNor.Tencent.Result<T> GetWithToken<T>(QuaveNor.AuthTencent auth, System.String url, System.String query) where T : class, new()
		{
			// Bad input returns SystemFail with the text in message_cn, whereas an empty reply
			// later sets message, so callers may need to check both fields.
			if (auth == null || System.String.IsNullOrEmpty(url))
			{
				return new QuaveNor.Tencent.Result<T>()
				{
					code = QuaveNor.Fail.SystemFail.Code,
					message_cn = QuaveNor.Fail.SystemFail.Message,
				};
			}

			// If the URL already contains the separator looked up at 0, the one at 6 joins the new
			// parameters; otherwise the one at 0 starts them. The token, timestamp and GUID then
			// follow, each with its own prefix.
			url = url + (url.IndexOf(KeyLookup.i6TLIpmaFq(0)) >= 0 ? KeyLookup.i6TLIpmaFq(6) : KeyLookup.i6TLIpmaFq(0)) + KeyLookup.i6TLIpmaFq(12) + auth.AccessToken + KeyLookup.i6TLIpmaFq(42) + GetTimestamp().ToString() + KeyLookup.i6TLIpmaFq(68) + Prilarix.Common.MyGuid.NewGuid();
			if (!System.String.IsNullOrEmpty(query))
			{
				// The caller's query is placed after the auth parameters and is used unchanged, so
				// it must already be in query-string form.
				url += KeyLookup.i6TLIpmaFq(6) + query;
			}
			System.String result = System.String.Empty;
			// Get fills result through the out parameter; the callback only sets the content type
			// before sending.
			QuaveNor.MyRequest.Get(url, System.Text.Encoding.UTF8, delegate (System.Net.WebRequest web)
			{
				web.ContentType = KeyLookup.i6TLIpmaFq(7428);
			}, out result);
			QuaveNor.Tencent.Result<T> ret = Prilarix.Common.MyJson.Deserialize<QuaveNor.Tencent.Result<T>>(result);
			// A null from deserialization, for example from an empty reply, becomes a DataIsEmpty
			// result, so callers never receive null.
			if (ret == null)
			{
				ret = new QuaveNor.Tencent.Result<T>();
				ret.code = QuaveNor.Fail.DataIsEmpty.Code;
				ret.message = QuaveNor.Fail.DataIsEmpty.Message;
			}
			return ret;
		}

		//post请求Json数据
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static QuaveNor.Tencent.Result<T> PostJson<T>(QuaveNor.AuthTencent auth, System.String url, System.Object data) where T : class, new() 
		{
			if (auth == null || System.String.IsNullOrEmpty(url) || data == null)
			{
				return new QuaveNor.Tencent.Result<T>()
				{
					code = QuaveNor.Fail.SystemFail.Code,
					message_cn = QuaveNor.Fail.SystemFail.Message,
				};
			}
			// Null members are left out of the JSON, and the body is sent as UTF-8 bytes.
			System.String json = Prilarix.Common.MyJson.SerializeObjectIgnoreNull(data, "");
			byte[] postData = System.Text.Encoding.UTF8.GetBytes(json);
			// Same URL suffix as in GetWithToken; this method takes no extra query string.
			url = url 
				+ (url.IndexOf(KeyLookup.i6TLIpmaFq(0)) >= 0 ? KeyLookup.i6TLIpmaFq(6) : KeyLookup.i6TLIpmaFq(0)) + KeyLookup.i6TLIpmaFq(12) 
				+ auth.AccessToken + KeyLookup.i6TLIpmaFq(42) 
				+ GetTimestamp().ToString() + KeyLookup.i6TLIpmaFq(68) 
				+ Prilarix.Common.MyGuid.NewGuid();
			System.String result = System.String.Empty;
			QuaveNor.MyRequest.Post(url, System.Text.Encoding.UTF8, postData,  delegate (System.Net.WebRequest web)
			{
				web.ContentType = KeyLookup.i6TLIpmaFq(7428);
			}, out result);
			QuaveNor.Tencent.Result<T> ret = Prilarix.Common.MyJson.Deserialize<QuaveNor.Tencent.Result<T>>(result);
			if (ret == null)
			{
				ret = new QuaveNor.Tencent.Result<T>();
				ret.code = QuaveNor.Fail.DataIsEmpty.Code;
				ret.message = QuaveNor.Fail.DataIsEmpty.Message;
			}
			return ret;
		}

		//post请求MultipartFile数据
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static QuaveNor.Tencent.Result<T> PostUpload<T>(QuaveNor.AuthTencent auth, System.String url, QuaveNor.HttpUpload upload) where T : class, new()
		{
			if(auth == null || System.String.IsNullOrEmpty(url) || upload == null)
			{
				return new QuaveNor.Tencent.Result<T>()
				{
					code = QuaveNor.Fail.SystemFail.Code,
					message_cn = QuaveNor.Fail.SystemFail.Message,
				};
			}
			url = url
				+ (url.IndexOf(KeyLookup.i6TLIpmaFq(0)) >= 0 ? KeyLookup.i6TLIpmaFq(6) : KeyLookup.i6TLIpmaFq(0)) + KeyLookup.i6TLIpmaFq(12)
				+ auth.AccessToken + KeyLookup.i6TLIpmaFq(42) 
				+ GetTimestamp().ToString() + KeyLookup.i6TLIpmaFq(68) 
				+ Prilarix.Common.MyGuid.NewGuid();

			System.String result = System.String.Empty;
			QuaveNor.MyRequest.Post
			(
				url, System.Text.Encoding.UTF8, delegate (System.Net.WebRequest web)
				{
					// The multipart content type ends with the upload's boundary, which must match
					// the one used inside the body chunks.
					web.ContentType = KeyLookup.i6TLIpmaFq(7464) + upload.Boundary;
					// ContentLength is set before GetRequestStream, because a WebRequest cannot
					// take a new length once its stream is open.
					web.ContentLength = upload.ContentLength;
					using (System.IO.Stream stream = web.GetRequestStream())
					{
						// Chunks are written in the order Content yields them, and disposing the
						// stream ends the body before the reply is read.
						foreach (Byte[] chunk in upload.Content())
						{
							stream.Write(chunk, 0, chunk.Length);
						}
					}
				},
				out result
			);
			QuaveNor.Tencent.Result<T> ret = Prilarix.Common.MyJson.Deserialize<QuaveNor.Tencent.Result<T>>(result);
			if (ret == null)
			{
				ret = new QuaveNor.Tencent.Result<T>();
				ret.code = QuaveNor.Fail.DataIsEmpty.Code;
				ret.message = QuaveNor.Fail.DataIsEmpty.Message;
			}
			return ret;
		}
	}
}

// Logging.LogHolder of these calls: built from 001_QuaveNorTencent/src/Logging/LogHolder.cs (same Log member).
