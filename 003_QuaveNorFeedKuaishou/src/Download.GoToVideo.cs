/*
 * Fetches the account's Kuaishou videos page by page, then handles each one: if a file for its
 * stored MD5 already exists, only its record is edited; otherwise the video is downloaded to a
 * temporary path, copied into the user material folder under its content MD5, its cover fetched,
 * and the video and MD5 records saved. Stored MD5 records for all fetched photo ids are loaded
 * once before the loop. Progress goes to the task, and the first exception stops further items and
 * makes the result Error.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using Prilarix.Common;
using QuaveNor.Interface;
using QuaveNor.Feed.Kuaishou.Model;

namespace QuaveNor.Feed.Kuaishou
{
	public partial class Download : BasicApi, IDownload
	{
		/// <summary>
		/// 开始视频任务
		/// </summary>
		/// <param name="auth"></param>
		/// <param name="task"></param>
		/// <param name="parent"></param>
		private ProgressState GoToVideo(Auth auth, Progress task, IProgress parent)
		{
			// Pages are requested 10 at a time, and each call rebuilds the auth from the account's
			// platform and id with DataOperation.Update.
			var videos = OperManager.GetByPage((page, pageSize) => videoApi.Get(Auth.GetAuth(auth.Plat, auth.AccountId, DataOperation.Update), page, pageSize), 10);
			if (videos.Status != EStatus.Success)
			{
				task.SetText("没有找到当前可以下载的视频素材");
				return ProgressState.Error;
			}
			// A successful fetch with no data counts as success with nothing to do.
			if (videos.Datas == null) return ProgressState.Success;
			int count = 0;
			var state = ProgressState.Success;
			var materialPath = Config.GetUserMaterialPath(EPlatform.Kuaishou, EForderType.Video);
			var materialTmpPath = Config.GetDownMaterialFilePath("video");

			var photoIds = videos.Datas.Select(f => f.PhotoId).ToArray();
			Video.DeleteVideoMd5(auth, photoIds, false);
			var lMd5s = Video.GetVideoMd5ByVideoId(auth, photoIds);
			// With MaxDegreeOfParallelism set to 1, items run one at a time, so the shared state
			// and count are not written concurrently.
			Parallel.ForEach(videos.Datas, new ParallelOptions { MaxDegreeOfParallelism = 1 }, video =>
			{
				// Once an item has failed, every later item returns here without work.
				if (state != ProgressState.Success) return;
				try
				{
					var videoMd5 = lMd5s.Find(o => o.PhotoId == video.PhotoId);
					if (videoMd5 == null || !File.Exists(Path.Combine(materialPath, videoMd5.Md5 + "." + videoMd5.Extension)))
					{
						var fileExtension = String.Empty;
						var matchExt = System.Text.RegularExpressions.Regex.Match(video.Url.Reverse(), @"(\w+)\.");
						if (matchExt != null && matchExt.Success)
						{
							fileExtension = matchExt.Groups["ex"].Value.Reverse();
						}

						var queuenFile = Path.Combine(materialTmpPath, MyGuid.NewGuid() + "." + fileExtension);
						if (File.Exists(queuenFile) || MyRequest.GetDown(new Progress("下载视频 " + video.Url), video.Url, Encoding.UTF8, queuenFile) == ProgressState.Success)
						{
							var fileMd5 = MyMD5.GetFileMD5(queuenFile);
							//下载文件
							var outFile = Path.Combine(materialPath, fileMd5 + "." + fileExtension);
							if (!File.Exists(outFile))
							{
								File.Copy(queuenFile, outFile);
							}
							FileManager.AsynDeleteFile(queuenFile);
							var downCoverExtension = String.Empty;
							matchExt = System.Text.RegularExpressions.Regex.Match(video.CoverUrl.Reverse(), @"(\w+)\.");
							if (matchExt != null && matchExt.Success)
							{
								downCoverExtension = matchExt.Groups["ex"].Value.Reverse();
							}
							//下载文件
							var outCoverFile = Path.Combine(materialPath, fileMd5 + "." + downCoverExtension);
							if (!File.Exists(outCoverFile))
							{
								// The cover is saved directly under the video's MD5 name, and its
								// download result is not checked.
								MyRequest.GetDown(new Progress("下载视频 " + video.CoverUrl), video.CoverUrl, Encoding.UTF8, outCoverFile);
							}
							//保存视频信息
							Video.List(auth, video);
							Video.ListMd5(auth, new VideoMd5Info { Extension = fileExtension, PhotoId = video.PhotoId, Md5 = fileMd5, CoverExtension = downCoverExtension });
						}
					}
					else
					{
						Video.Edit(auth, video);
					}
					// Every item that finishes without an exception is counted, including edited
					// ones and those whose download did not succeed.
					Interlocked.Increment(ref count);
					task.SetValue(count);
				}
				catch (Exception ex)
				{
					Logs.Logger.Error("下载视频时发生错误：" + MyJson.SerializeObjectIgnoreNull(video), ex);
					state = ProgressState.Error;
					return;
				}
			});

			if (state != ProgressState.Success)
				task.SetText("执行过程中，发生异常");
			else
				task.SetText("执行完成");
			return state;
		}
	}
}
