/*
 * Downloads a URI into a local file through WebRequest, in two flavours: one returns a bool, the
 * other reports bytes written to a Progress and returns a ProgressState. Each DownloadFile creates
 * the target's folder if needed, builds the request with a fixed method and header, applies the
 * configured proxy, then hands the response to a Save helper chosen by the compress type. The Save
 * helpers copy the body into a newly created file, either as received or through GZip
 * decompression, and return the byte count. Exceptions are logged and turned into false or Failed,
 * and any created request is aborted in finally.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Runtime.CompilerServices;
using System.Threading;

namespace QuaveNor
{
	/// <summary>
	/// 基于HttpWebRequest的实现
	/// </summary>
	internal class CommonHttp
	{
		#region 下载文件

		/// <summary>
		///  下载文件
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool DownloadFile(string uri, string fileName, FkmgRayW9kybm6iVoR.BqeZ0s7fo4YNKnsBV8 compressType = FkmgRayW9kybm6iVoR.BqeZ0s7fo4YNKnsBV8.Auto)
		{
			System.Net.WebRequest webRequest = null;
			try
			{
				FileInfo fileInfo = new FileInfo(fileName);
				// The folder is created only when the file is absent and its folder is missing; an
				// existing file is later overwritten by FileMode.Create.
				if (!fileInfo.Exists && !Directory.Exists(fileInfo.DirectoryName))
				{
					Directory.CreateDirectory(fileInfo.DirectoryName);
				}
				webRequest = System.Net.WebRequest.Create(uri);
				webRequest.Method = j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(135568);
				webRequest.Headers.Set(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(135578), j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(135612));
				// When IsSysProxy is false, the configured Proxy replaces the request's default;
				// when it is true, the request keeps its default proxy.
				if (!QuaveNor.Config.IsSysProxy)
				{
					webRequest.Proxy = QuaveNor.Config.Proxy;
				}
				using (HttpWebResponse httpWebResponse = (HttpWebResponse)webRequest.GetResponse())
				{
					// The member named Gzip writes the body as received, and the one named
					// Plaintext inflates it with GZipStream. None reads no body, so no file is
					// written, yet the method still returns true.
					switch (compressType)
					{
					case FkmgRayW9kybm6iVoR.BqeZ0s7fo4YNKnsBV8.Gzip:
						SaveResponse(httpWebResponse, fileName);
						break;
					case FkmgRayW9kybm6iVoR.BqeZ0s7fo4YNKnsBV8.Plaintext:
						SaveDecompressedResponse(httpWebResponse, fileName);
						break;
					case FkmgRayW9kybm6iVoR.BqeZ0s7fo4YNKnsBV8.None:
						break;
					default:
						// Auto and any unlisted value choose by Content-Type. If it contains the
						// looked-up substring, the body is inflated; otherwise it is copied raw. A
						// null Content-Type falls to the raw copy through ?? false.
						if (httpWebResponse.ContentType?.Contains(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(135624)) ?? false)
						{
							SaveDecompressedResponse(httpWebResponse, fileName);
						}
						else
						{
							SaveResponse(httpWebResponse, fileName);
						}
						break;
					}
				}
			}
			catch (System.Net.WebException ex3)
			{
				// Both catch blocks log the URI after different looked-up prefixes and return
				// false, so callers never see the exception.
				eyJeTAnyPivby6usMP.XZFNyqDoZBBe0qPjqa.JGZ68nxSlD.Error(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(135664) + uri, ex3);
				return false;
			}
			catch (Exception ex)
			{
				eyJeTAnyPivby6usMP.XZFNyqDoZBBe0qPjqa.JGZ68nxSlD.Error(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(135744) + uri, ex);
				return false;
			}
			finally
			{
				try
				{
					if (webRequest != null)
					{
						// Abort also runs after success, once the using block has closed the
						// response. An exception it throws is logged and swallowed so the method's
						// own result stands.
						webRequest.Abort();
						webRequest = null;
					}
				}
				catch (Exception ex2)
				{
					eyJeTAnyPivby6usMP.XZFNyqDoZBBe0qPjqa.JGZ68nxSlD.Error(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(135818), ex2);
				}
			}
			return true;
		}


		/// <summary>
		/// 接受和保存文件
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static int SaveDecompressedResponse(System.Net.WebResponse webResponse, string targetFile)
		{
			// num counts decompressed bytes written, not bytes received. For example, a gzip body
			// inflating to 4,000,000 bytes returns 4,000,000.
			int num = 0;
			long contentLength = webResponse.ContentLength;
			using (Stream responseStream = webResponse.GetResponseStream())
			{
				// Disposing the GZipStream also closes responseStream, which the outer using then
				// disposes again.
				using (Stream stream = new GZipStream(responseStream, CompressionMode.Decompress))
				{
					using (FileStream fileStream = new FileStream(targetFile, FileMode.Create, FileAccess.Write))
					{
						// 524288 bytes is a 512 KiB buffer. A Read may fill less than that, so
						// only num2 bytes are written each pass.
						byte[] array = new byte[524288];
						while (true)
						{
							if (!stream.CanRead)
							{
								Thread.Sleep(10);
								continue;
							}
							int num2 = stream.Read(array, 0, array.Length);
							// Read returns 0 at end of stream, which ends the loop.
							if (num2 <= 0)
							{
								break;
							}
							num += num2;
							fileStream.Write(array, 0, num2);
						}
					}
				}
			}
			return num;
		}


		/// <summary>
		/// 接受和保存文件
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static int SaveResponse(System.Net.WebResponse webResponse, string targetFile)
		{
			// This is the same loop as SaveDecompressedResponse without the GZipStream, so the
			// returned count equals the bytes received.
			int num = 0;
			_ = webResponse.ContentLength;
			using (Stream responseStream = webResponse.GetResponseStream())
			{
				using (FileStream fileStream = new FileStream(targetFile, FileMode.Create, FileAccess.Write))
				{
					byte[] array = new byte[524288];
					while (true)
					{
						if (!responseStream.CanRead)
						{
							Thread.Sleep(10);
							continue;
						}
						int num2 = responseStream.Read(array, 0, array.Length);
						if (num2 <= 0)
						{
							break;
						}
						num += num2;
						fileStream.Write(array, 0, num2);
					}
				}
			}
			return num;
		}

		/// <summary>
		/// 下载文件并处理过程
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Prilarix.Common.ProgressState DownloadFile(Prilarix.Common.Progress progress, string uri, string fileName, FkmgRayW9kybm6iVoR.BqeZ0s7fo4YNKnsBV8 compressType, int tryNumber = 3)
		{
			System.Net.WebRequest webRequest = null;
			try
			{
				FileInfo fileInfo = new FileInfo(fileName);
				if (!fileInfo.Exists && !Directory.Exists(fileInfo.DirectoryName))
				{
					Directory.CreateDirectory(fileInfo.DirectoryName);
				}
				webRequest = WebRequest.Create(uri);
				webRequest.Method = j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(135568);
				webRequest.Headers.Set(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(135578), j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(135612));
				if (!QuaveNor.Config.IsSysProxy)
				{
					webRequest.Proxy = QuaveNor.Config.Proxy;
				}
				// num stays 0 for None, so progress is set to 0 before Completed is returned.
				int num = 0;
				using (HttpWebResponse httpWebResponse = (HttpWebResponse)webRequest.GetResponse())
				{
					switch (compressType)
					{
					case FkmgRayW9kybm6iVoR.BqeZ0s7fo4YNKnsBV8.Gzip:
						num = SaveResponse(progress, httpWebResponse, fileName);
						break;
					case FkmgRayW9kybm6iVoR.BqeZ0s7fo4YNKnsBV8.Plaintext:
						num = SaveDecompressedResponse(progress, httpWebResponse, fileName);
						break;
					case FkmgRayW9kybm6iVoR.BqeZ0s7fo4YNKnsBV8.None:
						break;
					default:
						if (httpWebResponse.ContentType?.Contains(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(135624)) ?? false)
						{
							num = SaveDecompressedResponse(progress, httpWebResponse, fileName);
						}
						else
						{
							num = SaveResponse(progress, httpWebResponse, fileName);
						}
						break;
					}
				}
				// After the per-chunk updates inside the Save helpers, this sets the final byte
				// total once more.
				progress.SetValue(num);
			}
			catch (WebException ex3)
			{
				// Only a WebException whose Message equals the looked-up text is retried. After a
				// one-second pause, this method calls itself with tryNumber lowered by one, and
				// the inner call's result is returned as is. With the default of 3, that allows up
				// to four attempts in all.
				if (ex3.Message == j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(135840) && tryNumber > 0)
				{
					Thread.Sleep(1000);
					return DownloadFile(progress, uri, fileName, compressType, --tryNumber);
				}
				// Any other WebException, or one reaching tryNumber 0, shows WebException.Status
				// between two looked-up texts on the progress. It is logged through a different
				// logger from the bool overload, and Failed is returned.
				progress.SetText(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(135886) + ex3.Status.ToString() + j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(135900));
				eyJeTAnyPivby6usMP.XZFNyqDoZBBe0qPjqa.wtf6qF7H2w.Error(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(135664) + uri, ex3);
				return Prilarix.Common.ProgressState.Failed;
			}
			catch (Exception ex)
			{
				// Any non-web exception sets a fixed progress text, is logged with the URI, and
				// returns Failed without retrying.
				progress.SetText(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(135906));
				eyJeTAnyPivby6usMP.XZFNyqDoZBBe0qPjqa.wtf6qF7H2w.Error(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(135744) + uri, ex);
				return Prilarix.Common.ProgressState.Failed;
			}
			finally
			{
				try
				{
					if (webRequest != null)
					{
						webRequest.Abort();
						webRequest = null;
					}
				}
				catch (Exception ex2)
				{
					eyJeTAnyPivby6usMP.XZFNyqDoZBBe0qPjqa.wtf6qF7H2w.Error(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(135818), ex2);
				}
			}
			return Prilarix.Common.ProgressState.Completed;
		}


		/// <summary>
		/// 接受和保存文件 进度
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static int SaveDecompressedResponse(Prilarix.Common.Progress progress, System.Net.WebResponse webResponse, string targetFile)
		{
			int num = 0;
			long contentLength = webResponse.ContentLength;
			using (Stream responseStream = webResponse.GetResponseStream())
			{
				using (Stream stream = new GZipStream(responseStream, CompressionMode.Decompress))
				{
					using (FileStream fileStream = new FileStream(targetFile, FileMode.Create, FileAccess.Write))
					{
						byte[] array = new byte[524288];
						while (true)
						{
							if (!stream.CanRead)
							{
								Thread.Sleep(10);
								continue;
							}
							int num2 = stream.Read(array, 0, array.Length);
							if (num2 <= 0)
							{
								break;
							}
							num += num2;
							fileStream.Write(array, 0, num2);
							// progress receives the running total after each chunk, for example
							// 524288, then 1048576, then the final count.
							progress.SetValue(num);
						}
					}
				}
			}
			return num;
		}


		/// <summary>
		/// 接受和保存文件 进度
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static int SaveResponse(Prilarix.Common.Progress progress, System.Net.WebResponse webResponse, string targetFile)
		{
			int num = 0;
			long contentLength = webResponse.ContentLength;
			using (Stream responseStream = webResponse.GetResponseStream())
			{
				using (FileStream fileStream = new FileStream(targetFile, FileMode.Create, FileAccess.Write))
				{
					byte[] array = new byte[524288];
					while (true)
					{
						if (!responseStream.CanRead)
						{
							Thread.Sleep(10);
							continue;
						}
						int num2 = responseStream.Read(array, 0, array.Length);
						if (num2 <= 0)
						{
							break;
						}
						num += num2;
						fileStream.Write(array, 0, num2);
						// The raw copy reports progress the same way, so totals here are bytes as
						// received rather than inflated bytes.
						progress.SetValue(num);
					}
				}
			}
			return num;
		}
		#endregion
	}
}
