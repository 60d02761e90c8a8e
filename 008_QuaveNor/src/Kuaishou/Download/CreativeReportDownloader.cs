/*
 * Downloads a creative report by sending an authenticated GET to the report host, with the account
 * id and creative id in the query string, and streams the response body into the file at filePath.
 * The running byte count goes to the Progress object as the data arrives. On failure it sets a
 * retry message on that same Progress, logs the exception and returns Error; otherwise it returns
 * Success.
 */
using Prilarix.Common;
using log4net;
using System;
using System.IO;
using System.Net;
using System.Text;
using QuaveNor;
using QuaveNor.Kuaishou;

namespace QuaveNor.Kuaishou
{
	internal class CreativeReportDownloader
	{
		private static readonly ILog Log = LogManager.GetLogger(typeof(CreativeReportDownloader));

		internal static ProgressState DownloadCreativeReport(Auth auth, long? creativeId, string accessToken, Progress progress, string filePath)
		{
			WebRequest webRequest = null;
			try
			{
				FileInfo fileInfo = new FileInfo(filePath);
				// The directory is created only when the file is absent and its folder is missing;
				// an existing file is overwritten by FileMode.Create below.
				if (!fileInfo.Exists && !Directory.Exists(fileInfo.DirectoryName))
				{
					Directory.CreateDirectory(fileInfo.DirectoryName);
				}
				StringBuilder stringBuilder = new StringBuilder();
				stringBuilder.Append(QuaveNor.Config.KuaishouReportHost + "/data/v20160101/report/creative/downloadurl");
				stringBuilder.Append("?accountId=" + auth.AccountId.ToString());
				string creativeParam = "&creativeid=";
				long? creativeIdValue = creativeId;
				// A null creativeId appends an empty value, because ToString on a Nullable without
				// a value returns an empty string.
				stringBuilder.Append(creativeParam + creativeIdValue.ToString());
				webRequest = WebRequest.Create(stringBuilder.ToString());
				webRequest.Headers.Add("access_token", accessToken);
				webRequest.Method = "GET";
				// Config.Proxy replaces the request's proxy only when the system proxy is not
				// selected.
				if (!Config.IsSysProxy)
				{
					webRequest.Proxy = Config.Proxy;
				}
				long downloaded = 0L;
				using (HttpWebResponse httpWebResponse = (HttpWebResponse)webRequest.GetResponse())
				{
					using (Stream responseStream = httpWebResponse.GetResponseStream())
					{
						using (FileStream fileStream = new FileStream(filePath, FileMode.Create, FileAccess.Write))
						{
							byte[] buffer = new byte[102400];
							while (true)
							{
								int read = responseStream.Read(buffer, 0, buffer.Length);
								if (read <= 0)
								{
									break;
								}
								// The running total is reported after every chunk, up to 102400
								// bytes each, and once more after the streams close.
								downloaded += read;
								fileStream.Write(buffer, 0, read);
								progress.SetValue(downloaded);
							}
						}
					}
				}
				progress.SetValue(downloaded);
			}
			catch (WebException ex)
			{
				// The message includes the WebException status so that network failures can be
				// told apart.
				progress.SetText("下载失败，错误：" + ex.Status.ToString() + "，请重试！");
				Log.Error("DownloadReportByRealTimeLinkStepByStep", ex);
				return ProgressState.Error;
			}
			catch (Exception ex2)
			{
				progress.SetText("下载失败，请重试！");
				Log.Error("DownloadReportByRealTimeLink", ex2);
				return ProgressState.Error;
			}
			finally
			{
				try
				{
					if (webRequest != null)
					{
						// Abort runs after success and failure alike; an exception from it is only
						// logged and leaves the return value unchanged.
						webRequest.Abort();
						webRequest = null;
					}
				}
				catch (Exception ex3)
				{
					Log.Error("DownloadReportByRealTimeLinkStepByStep", ex3);
				}
			}
			return ProgressState.Success;
		}
	}
}
