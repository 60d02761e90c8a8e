// QianChuan SDK file (material) calls (QuaveNor.Feed.Qianchuan.File), which no part holds: written from
// the client's callers, with only the members they call. QianChuan's materials are the Ocean Engine
// (Toutiao) ones, so the calls answer in the Toutiao models (QuaveNor.Toutiao.Model). The uploads post the
// file as a form to Config.ApiHost, as the Toutiao client's uploads; list and download are calls to the
// ad platform's web API, which is not rebuilt here: each is a plain stand-in that answers a failed call
// (EStatus.WebFail, no data), as Tools does. The MD5 detail lookups and the
// image delete are local: they are answered by the data layer through the events below (none
// registered: an empty answer).
using System;
using System.Collections.Generic;
using QuaveNor.Toutiao;
using QuaveNor.Toutiao.Model;

namespace QuaveNor.Feed.Qianchuan
{
    public static class File
    {
        /// <summary>
        /// 上传图片 (uploads an image file to the account's library)
        /// </summary>
        public static Return<ImageFileInfo> UploadImage(long accountId, string file, string name = null)
        {
            return Upload<ImageFileInfo>(accountId, "qianchuan/file/image/ad/", "image_file", file, name);
        }

        /// <summary>
        /// 上传视频 (uploads a video file or address to the account's library)
        /// </summary>
        public static Return<VideoFileInfo> UploadVideo(long accountId, string file, string name = null)
        {
            return Upload<VideoFileInfo>(accountId, "qianchuan/file/video/ad/", "video_file", file, name);
        }

        /// <summary>
        /// Posts the account id, the file name and the file as a form to Config.ApiHost + path with the
        /// account's access token (Tools.Request's token); the reply's data is the uploaded file's detail.
        /// </summary>
        static Return<T> Upload<T>(long accountId, string path, string field, string file, string name) where T : class, new()
        {
            AuthQianchuan token;
            if (!Auth.GetAuth(EPlatform.Qianchuan, accountId, DataOperation.Write, 0).TryAuthQianchuan(out token) || token == null)
            {
                return new Return<T> { Status = EStatus.AuthFail, Message = "QianChuan account is not authorised" };
            }
            var form = new QuaveNor.Toutiao.HttpUpload();
            form.SetFieldValue("advertiser_id", accountId.ToString());
            form.SetFieldValue("filename", name ?? System.IO.Path.GetFileName(file));
            form.SetFieldValue(field, file, "application/octet-stream");
            var r = global::ApiClient.HttpApiClient.UploadFile<T>(new QuaveNor.Toutiao.AuthHeader(accountId, token.AccessToken), Config.ApiHost + path, form);
            return new Return<T> { Status = r.status == QuaveNor.Toutiao.ResultStatus.Success ? EStatus.Success : EStatus.WebFail, Code = r.code, Message = r.message, Data = r.data };
        }

        /// <summary>
        /// 图片列表 (the account's images, or the one with the given id)
        /// </summary>
        public static ReturnArray<ImageFileInfo> ImageList(long accountId, string imageId = null)
        {
            return Tools.NotAvailable<ImageFileInfo>();
        }

        /// <summary>
        /// 视频列表 (the account's videos, or the one with the given id)
        /// </summary>
        public static ReturnArray<VideoFileInfo> VideoList(long accountId, string videoId)
        {
            return Tools.NotAvailable<VideoFileInfo>();
        }

        public static ReturnArray<ImageFileInfo> ImageListByImageId(long accountId, List<string> imageIds)
        {
            return Tools.NotAvailable<ImageFileInfo>();
        }

        public static ReturnArray<VideoFileInfo> VideoListByVideoId(long accountId, List<string> videoIds)
        {
            return Tools.NotAvailable<VideoFileInfo>();
        }

        /// <summary>
        /// 获取视频素材 (videos by filter: ids, MD5s)
        /// </summary>
        public static ReturnArray<VideoInfo> ListVideo(long accountId, FileVideoGet request)
        {
            return Tools.Store(Tools.NotAvailable<VideoInfo>(), accountId, ListVideoEvent);
        }

        /// <summary>
        /// 下载图片 (fetches the image file into the local material folder)
        /// </summary>
        public static Return<ImageFileInfo> DownloadImage(long accountId, string imageId)
        {
            return NotAvailable<ImageFileInfo>();
        }

        /// <summary>
        /// 下载视频 (fetches the video file into the local material folder)
        /// </summary>
        public static Return<VideoFileInfo> DownloadVideo(long accountId, string videoId)
        {
            return NotAvailable<VideoFileInfo>();
        }

        public static event Func<Auth, BrilaViaKeyType, object[], List<ImageFileInfo>> GetImageMd5DetailEvent;

        /// <summary>
        /// The local image records whose key of the given type is one of the values.
        /// </summary>
        public static List<ImageFileInfo> GetImageMd5Detail(Auth auth, BrilaViaKeyType keyType, params object[] values)
        {
            if (values == null || GetImageMd5DetailEvent == null)
            {
                return new List<ImageFileInfo>();
            }
            return GetImageMd5DetailEvent(auth, keyType, values);
        }

        public static event Func<Auth, BrilaViaKeyType, object[], List<VideoFileInfo>> GetVideoMd5DetailEvent;

        /// <summary>
        /// The local video records whose key of the given type is one of the values.
        /// </summary>
        public static List<VideoFileInfo> GetVideoMd5Detail(Auth auth, BrilaViaKeyType keyType, params object[] values)
        {
            if (values == null || GetVideoMd5DetailEvent == null)
            {
                return new List<VideoFileInfo>();
            }
            return GetVideoMd5DetailEvent(auth, keyType, values);
        }

        public static event Func<Auth, long[], int> DeleteImageEvent;

        // The material events the data layer (023 DataManager) hooks to keep the account's images,
        // videos and their MD5 records; ListVideo's answer is stored through ListVideoEvent.
        public static event Func<Auth, ImageInfo[], int> ListImageEvent;
        public static event Func<Auth, long[], bool, int> DeleteImageMd5Event;
        public static event Func<Auth, ImageMd5Info[], int> ListImageMd5Event;
        public static event Func<Auth, long[], List<ImageMd5Info>> GetImageMd5ByImageIdEvent;
        public static event Func<Auth, VideoInfo[], int> ListVideoEvent;
        public static event Func<Auth, VideoInfo[], int> EditVideoEvent;
        public static event Func<Auth, object[], int> DeleteVideoEvent;
        public static event Func<Auth, VideoMd5Info[], int> ListVideoMd5Event;
        public static event Func<Auth, long[], bool, int> DeleteVideoMd5Event;
        public static event Func<Auth, long[], List<VideoMd5Info>> GetVideoMd5ByVideoIdEvent;

        /// <summary>
        /// Deletes the local image records; the count deleted.
        /// </summary>
        public static int DeleteImage(Auth auth, long[] imageIds)
        {
            if (imageIds == null || DeleteImageEvent == null)
            {
                return 0;
            }
            return DeleteImageEvent(auth, imageIds);
        }

        static Return<T> NotAvailable<T>() where T : class, new()
        {
            return new Return<T> { Status = EStatus.WebFail, Message = "QianChuan API is not available in this build" };
        }
    }

    /// <summary>
    /// Request of the video listing.
    /// </summary>
    public class FileVideoGet
    {
        public long AccountId { get; set; }
        public FileVideoGetFilter Filtering { get; set; }
    }

    public class FileVideoGetFilter
    {
        public string[] video_ids { get; set; }
        public string[] md5 { get; set; }
    }
}
