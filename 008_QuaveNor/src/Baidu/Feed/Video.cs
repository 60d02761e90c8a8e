/*
 * Wraps the Baidu Feed video material API behind static per-account methods and keeps a local
 * record of what it uploads, lists or deletes. Each static method resolves an Auth for the account
 * and forwards to an internal instance method on the shared _this instance. The instance methods
 * call the upload service through the base Result/Results helpers and convert the response with
 * AdapterMaterial. The full upload path stores the file locally under its MD5 name, pushes it to
 * Cloud, registers it with Baidu, saves the thumbnail and records the MD5-to-video link.
 */
using System;
using System.IO;
using System.Linq;
using System.Collections.Generic;

using Prilarix.Common;
using QuaveNor.Model;
using QuaveNor.Ellanix;
using static QuaveNor.Ellanix.Cloud;
using static QuaveNor.DataManager;
using QuaveNor.Baidu.Feed.Api;
using QuaveNor.Baidu.Feed.Model;

namespace QuaveNor.Baidu.Feed
{
    public partial class Video : BasicApiBaiduFeed
    {
        /// <summary>
        /// One shared instance lets the static entry points use the instance helpers and the single
        /// VideoUploadService below.
        /// </summary>
        private static Video _this = new Video();
        private VideoUploadService service = new VideoUploadService();

        /// <summary>
        /// Builds one Progress task per path that exists on disk and leaves missing paths out with
        /// no error. The tasks are returned unstarted. Each task runs the single-file upload when
        /// started and stores its Return in Tag.
        /// </summary>
        public static List<IProgress> UploadVideo(long accountId, string[] videoPaths)
        {
            List<IProgress> tasks = new List<IProgress>();
            foreach (string videoPath in videoPaths)
            {
                if (File.Exists(videoPath))
                    tasks.Add(new Progress("上传视频" + new FileInfo(videoPath).Name, null)
                    {
                        StartRunFunction = (Progress task, IProgress parent) =>
                        {
                            var result = Video.UploadVideo(accountId, videoPath);
                            task.Tag = result;
                            // Only EStatus.Success counts as success, so the caller reads the
                            // failure details from Tag.
                            if (result.Status != EStatus.Success) return ProgressState.Fail;
                            return ProgressState.Success;
                        }
                    });
            }
            return tasks;
        }

        /// <summary>
        ///上传视频文件
        /// </summary>
        public static Return<MFileInfo> UploadVideo(long accountId, string videoPath, string videoName = "")
        {
            // Uploads one file in order: local copy, then Cloud, then Baidu registration, then the
            // thumbnail and MD5 records, which are saved only if registration returned data.
            var fileInfo = GetFileInfo(videoPath);
            var userVideoPath = DataManager.Methods.GetUserMaterialPath(EPlatform.BaiduFeed, EForderType.Video);
            // The local copy is named by content hash, so the same video uploaded twice maps to
            // one file and the copy is skipped the second time.
            var dest = Path.Combine(userVideoPath, fileInfo.MD5 + fileInfo.Extension);
            if (!File.Exists(dest))
            {
                File.Copy(fileInfo.FilePath, dest);
            }

            var result = Cloud.UploadVideo(fileInfo);
            if (result.status != ResutStatus.Success)
            {
                // A Cloud failure returns Code -8 with no Data, and the Baidu API is never called.
                return new Return<MFileInfo> { Code = -8, Status = EStatus.Fail, Message = $"上传失败{result.status}:{result?.head?.des}" };
            }

            // The video info is recorded under this Note-operation auth, while the MD5 link below
            // uses the plain account auth.
            var auth = Auth.GetAuth(EPlatform.BaiduFeed, accountId, DataOperation.Note, 0);
            // Format is the extension without its dot, so ".mp4" becomes "mp4". The video name
            // falls back to the file name when none is given. The API receives the local copy, not
            // the source path.
            var apiResult = _this.AddVideo(auth, new VideoEdit { Params = new Params { Format = fileInfo.Extension.TrimStart(new char[] { '.' }), HttpProtocol = "Https", Source = 2, VideoName = string.IsNullOrEmpty(videoName) ? fileInfo.FileName : videoName }, File = dest });
            if (apiResult.Status == EStatus.Success && apiResult.Data != null)
            {
                var data = apiResult.Data;
                string coverExt = string.Empty;
                // The cover extension is taken from the last dot of the thumbnail URL, so
                // ".../cover.jpg" becomes ".jpg" and the cover is saved as "<md5>_cover.jpg". With
                // no dot it stays empty and the file gets no extension.
                var idx = data.Thumbnail.LastIndexOf('.');
                if (idx >= 0) coverExt = data.Thumbnail.Substring(idx, data.Thumbnail.Length - idx);
                var userCoverPath = Path.Combine(userVideoPath, fileInfo.MD5 + "_cover" + coverExt);
                if (!File.Exists(userCoverPath))
                {
                    IOX.HttpM.SaveRemoteImage(data.Thumbnail, userCoverPath);
                }

                DataManager.Methods.VideoInfo_AddArray(auth, new[] { data });
                DataManager.Methods.VideoBfMd5_AddArray(Auth.GetAuth(EPlatform.BaiduFeed, accountId), new[] { new VideoMd5Info { VideoId = data.VideoId, Md5 = fileInfo.MD5, Extension = fileInfo.Extension.TrimStart('.'), CoverExtension = coverExt } });
            }

            // Code, Status and Message come from the Baidu call, but Data is always the local file
            // info, even when registration failed.
            return new Return<MFileInfo>() { Code = apiResult.Code, Status = apiResult.Status, Message = apiResult.Message, Data = fileInfo };
        }

        /// <summary>
        /// ✔【视频上传-本地上传】上传视频文件
        /// </summary>
        /// <param name="accountId">账户</param>
        /// <param name="data">请求数据</param>
        public static Return<VideoInfo> Add(long accountId, VideoEdit data)
        {
            return _this.AddVideo(Auth.GetAuth(EPlatform.BaiduFeed, accountId), data);
        }

        /// <summary>
        /// 【视频上传-URL】URL上传
        /// </summary>
        /// <param name="accountId">账户</param>
        /// <param name="datas">请求数据</param>
        public static ReturnArray<VideoInfo> Add(long accountId, VideoUploadByUrlEdit[] datas)
        {
            return _this.AddVideoByUrl(Auth.GetAuth(EPlatform.BaiduFeed, accountId), datas);
        }

        /// <summary>
        /// ✔【获取视频数据】获取账户视频数据
        /// </summary>
        /// <param name="accountId">账户</param>
        /// <param name="data">请求数据</param>
        public static ReturnArray<VideoInfo> List(long accountId, VideoList data)
        {
            return _this.ListVideo(Auth.GetAuth(EPlatform.BaiduFeed, accountId), data);
        }

        /// <summary>
        /// 【删除视频】删除账户里的视频素材
        /// </summary>
        /// <param name="accountId">账户</param>
        /// <param name="datas">请求数据</param>
        public static ReturnArray<DeleteReturnItem> Delete(long accountId, params long[] datas)
        {
            return _this.DeleteVideo(Auth.GetAuth(EPlatform.BaiduFeed, accountId), datas);
        }

        /// <summary>
        /// 【视频鉴定-文本评级】输入视频标题进行文本评级(用于决定是否可以提交该视频)
        /// 非流程性接口，用来提前检查视频命名总评级是否L1，如果是L0，该视频无法提交。故请优先调用该接口检查。总评级暂时只返回最高评级。
        /// </summary>
        /// <param name="accountId">账户</param>
        /// <param name="data">请求数据</param>
        public static Return<VideoTextInfo> ListVideoText(long accountId, string data)
        {
            return _this.GetVideoText(Auth.GetAuth(EPlatform.BaiduFeed, accountId), data);
        }

        /// <summary>
        /// 【获取视频数据】获取账户视频数据
        /// </summary>
        /// <param name="accountId">账户</param>
        /// <param name="videoIds">请求数据</param>
        public static ReturnArray<VideoFileInfo> VideoList(long accountId, List<long> videoIds = null)
        {
            // A null id list is replaced by an empty one, so the local lookup still runs with no
            // keys.
            if (videoIds == null) videoIds = new List<long>();
            return new ReturnArray<VideoFileInfo>
            {
                Code = 0,
                Datas = Methods.VideoBfMd5_DetailListArray(Auth.GetAuth(EPlatform.BaiduFeed, accountId), videoIds.Select(a => (object)a).ToArray()).ToArray(),
                Status = EStatus.Success
            };
        }

        /// <summary>
        /// 【获取视频数据】获取账户视频数据
        /// </summary>
        /// <param name="accountId">账户</param>
        /// <param name="videoMd5">请求数据</param>
        public static ReturnArray<VideoFileInfo> VideoList(long accountId, List<string> videoMd5)
        {
            var list = new List<VideoFileInfo>();
            // Unlike the id form, a null or empty MD5 list returns an empty success and skips the
            // lookup.
            if (videoMd5 != null && videoMd5.Count > 0)
                list.AddRange(Methods.VideoBfMd5_DetailListArray(Auth.GetAuth(EPlatform.BaiduFeed, accountId), videoMd5.Select(a => (object)a).ToArray()));
            return new ReturnArray<VideoFileInfo>
            {
                Code = 0,
                Datas = list.ToArray(),
                Status = EStatus.Success
            };
        }


        /// <summary>
        /// Called with the lookup column (013 FeedDataHelper): MD5 values go to the MD5 form, ids to the id form.
        /// </summary>
        public static ReturnArray<VideoFileInfo> VideoList(long accountId, QuaveNor.Feed.Baidu.EGetMaterialColumnType columnType, List<object> values)
        {
            // Any column other than Md5 is treated as an id. Values go through Convert.ToInt64,
            // which throws on values that are not numeric. A null list becomes null here, and each
            // form then handles it as above.
            if (columnType == QuaveNor.Feed.Baidu.EGetMaterialColumnType.Md5)
                return VideoList(accountId, values?.Select(a => a.ToString()).ToList());
            return VideoList(accountId, values?.Select(a => System.Convert.ToInt64(a)).ToList());
        }

        internal Return<VideoInfo> AddVideo(Auth a, VideoEdit b)
        {
            // The request is adapted to the service format and the response is adapted back. A
            // non-null result is always written to the local video table.
            var result = Result<VideoUploadService.AddVideoType, VideoInfo>(a, (head) => { return service.addVideo(head, AdapterMaterial.JwToBf_AddVideoRequests(b)); }, (data) => { return AdapterMaterial.JwFromBf_VideoInfo(data); });
            if (result.Data != null)
            {
                Methods.VideoInfo_AddArray(a, new VideoInfo[] { result.Data });
            }
            return result;
        }

        internal ReturnArray<VideoInfo> AddVideoByUrl(Auth a, VideoUploadByUrlEdit[] b)
        {
            // Each edit becomes a url/videoName item. Null items in the response stay null instead
            // of being converted.
            var result = Results<VideoUploadService.VideoType, VideoInfo>(a, (head) => { return service.uploadVideoByUrlFeed(head, b.Select((a1) => { return new VideoUploadService.VideoUrlItem { url = a1.Url, videoName = a1.VideoName }; }).ToArray()); }, (data) => { return data == null ? null : AdapterMaterial.JwFromBf_VideoInfo(data); });
            // Results are cached locally only when the auth carries a data type other than the
            // default.
            if (a.DataType != default(EDataType) && result.Datas != null && result.Datas.Length > 0)
            {
                Methods.VideoInfo_AddArray(a, result.Datas);
            }

            return result;
        }
        internal ReturnArray<VideoInfo> ListVideo(Auth a, VideoList b)
        {
            // Ids, page number and page size are passed straight through. Caching follows the same
            // data-type rule as the URL upload.
            var result = Results<VideoUploadService.VideoType, VideoInfo>(a, (head) => { return service.getVideoFeed(head, new VideoUploadService.GetVideoRequest { ids = b.Ids, pageNo = b.Page, pageSize = b.PageSize }); }, (data) => { return data == null ? null : AdapterMaterial.JwFromBf_VideoInfo(data); });
            if (a.DataType != default(EDataType) && result.Datas != null && result.Datas.Length > 0)
            {
                Methods.VideoInfo_AddArray(a, result.Datas);
            }

            return result;
        }

        internal ReturnArray<DeleteReturnItem> DeleteVideo(Auth a, params long[] datas)
        {
            // The service returns each deleted id as a boxed long, which is unboxed into a
            // DeleteReturnItem.
            var result = Results<Object, DeleteReturnItem>(a, (head) => { return service.deleteVideoFeed(head, new VideoUploadService.DeleteVideoRequest { videoids = datas }); }, (data) => { return data == null ? null : new DeleteReturnItem { id = (long)data }; });

            // Local records are removed for every id on success, and on partial failure only for
            // the ids the service returned.
            long[] deleted = result.Status == EStatus.Success ? datas : result.Datas?.Where(d => d != null).Select(d => d.id).ToArray();
            // With no Datas on failure, deleted is null. The lifted comparison is then false and
            // nothing is removed.
            if (deleted?.Length > 0)
                Methods.VideoInfo_DeleteArray(a, deleted);
            return result;
        }

        internal Return<VideoTextInfo> GetVideoText(Auth a, string b)
        {
            // Text rating is a query only, and nothing is stored locally.
            return Result<VideoUploadService.GetVideoTextResponse, VideoTextInfo>(a, (head) => { return service.getVideoTextFeed(head, b); }, (data) => { return data == null ? null : new VideoTextInfo { VideoText = data.videoText }; });
        }
    }
}
