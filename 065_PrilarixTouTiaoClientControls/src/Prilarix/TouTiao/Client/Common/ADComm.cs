/*
 * Makes an image or video known under the sAccountId account usable under the tAccountId account,
 * and returns its id there. Each path first looks the id up under tAccountId and reuses any hit.
 * If there is none, it falls back to the sAccountId record, fetches the file when no usable local
 * path exists, and uploads that local file to tAccountId. For videos, accounts with matching
 * company names (IsSameSubject) try MaterialBind before any download, and DownloadVideoFile stores
 * downloads under an MD5-based file name. Images report failure as null, videos as an empty
 * VideoSimpleInfo.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;

using Prilarix.Common;
using QuaveNor;
using QuaveNor.Toutiao;
using Prilarix.TouTiao.Bll;

using File = QuaveNor.Toutiao.Material;

namespace Prilarix.TouTiao.Client.Common
{
    using QuaveNor.Toutiao;
    // The file's File alias again, beside QuaveNor.Toutiao (whose File class would hide it), and the
    // platform and model types by their own namespaces.
    using File = QuaveNor.Toutiao.Material;
    using EPlatform = QuaveNor.EPlatform;
    using FileMaterialInfo = QuaveNor.Toutiao.Model.FileMaterialInfo;
    using FileVideoGet = QuaveNor.Toutiao.Model.FileVideoGet;
    using FileVideoGetFilter = QuaveNor.Toutiao.Api.ToolsService.FileVideoGetFilter;
    /// <summary>
    /// 素材样式辅助
    /// </summary>
    public class MaterialStyleHelper
    {
        /// <summary>
        /// 视频相关的子类
        /// </summary>
        private static HashSet<EMaterialType1> VideoStyles = new HashSet<EMaterialType1>()
        {
            {EMaterialType1.IMAGE_VIDEO},
            {EMaterialType1.LARGE_IMAGE_VIDEO},
            {EMaterialType1.VIDEO_PORTRAIT},

        };
     
        /// <summary>
        /// 生成一张满足要求的关联图片
        /// </summary>
        /// <param name="sAccountId"></param>
        /// <param name="tAccountId"></param>
        /// <param name="imageId"></param>
        /// <param name="rName"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string SmartCropImage(long sAccountId, long tAccountId, string imageId, string rName = null)
        {
            // Forwards unchanged to SmartCropImage1; the result is an image id valid under
            // tAccountId, or null.
            return SmartCropImage1(sAccountId, tAccountId, imageId,  rName);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string SmartCropImage1(long sAccountId, long tAccountId, string imageId, string rName = null)
        {

            string sFile = null;
            QuaveNor.Toutiao.Model.ImageFileInfo imageFileInfo = null;
            // An empty imageId returns null before any auth call or lookup is made.
            if (string.IsNullOrEmpty(imageId)) { return null; }

            //先看TAccountId下有没有
            var targetFile =QuaveNor.Toutiao.Material.GetImageMd5Detail(QuaveNor.Auth.GetAuth(EPlatform.TouTiao, tAccountId, DataOperation.Select), BrilaViaKeyType.FileId, imageId)?.FirstOrDefault();
            // A record already under tAccountId is returned as is, so nothing is uploaded and
            // rName has no effect in that case.
            if (targetFile == null)
            {
                // Otherwise the same id is looked up under sAccountId, and that record's FullFile
                // becomes the file to upload.
                imageFileInfo = QuaveNor.Toutiao.Material.GetImageMd5Detail(QuaveNor.Auth.GetAuth(EPlatform.TouTiao, sAccountId, DataOperation.Select), BrilaViaKeyType.FileId, imageId)?.FirstOrDefault();
                if (imageFileInfo != null)
                {
                    sFile = imageFileInfo.FullFile;
                }
                else
                {
                    // With no sAccountId record, Material.DownloadImage (File is an alias for
                    // Material here) is called and the lookup is repeated; sFile stays null if the
                    // download leaves no record.
                    File.DownloadImage(sAccountId, imageId);
                    sFile = QuaveNor.Toutiao.Material.GetImageMd5Detail(QuaveNor.Auth.GetAuth(EPlatform.TouTiao, sAccountId, DataOperation.Select), BrilaViaKeyType.FileId, imageId)?.FirstOrDefault()?.FullFile;
                }
            }
            else
            {
                return targetFile.Id;
            }
            // System.IO.File is written out because File is aliased to Material; a null path or a
            // path whose file is gone returns null instead of uploading.
            if (string.IsNullOrEmpty(sFile) || !System.IO.File.Exists(sFile))
            {
                return null;
            }
            // Uploads the local file to tAccountId under rName; the id of the new upload is the
            // result.
            var ret = QuaveNor.Toutiao.Material.UploadImage(tAccountId, sFile, rName);
            // A null result, a status other than OK, or missing Data all count as failure.
            if (ret == null || ret.Status != QuaveNor.EStatus.OK || ret.Data == null)
            {
                return null;
            }

            return ret.Data.Id;

        }
        /// <summary>
        /// 是否是组图类型
        /// </summary>
        /// <param name="mType"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsGroupImageStyle(EMaterialType1 mType)
        {
            return mType == EMaterialType1.IMAGES;
        }


        /// <summary>
        /// 是否是视频类型
        /// </summary>
        /// <param name="mType"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsVideoStyle(EMaterialType1 mType)
        {
            // Membership in VideoStyles decides this, so adding a style to that set changes every
            // caller's answer.
            return VideoStyles.Contains(mType);
        }
        /// <summary>
        /// 快捷创建V8广告：查找视频
        /// </summary>
        /// <param name="sAccountId"></param>
        /// <param name="tAccountId"></param>
        /// <param name="videoId"></param>
        /// <param name="rName"></param>
        /// <param name="url"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static VideoSimpleInfo SmartCropVideoNew(long sAccountId, long tAccountId, string videoId, string rName = null, string url=null)
        {
            // With no videoId, the id comes from the record found under sAccountId whose VideoUrl
            // matches url; if none matches, videoId stays null and the result is empty.
            if (string.IsNullOrEmpty(videoId))
            {
                videoId = File.GetVideoMd5Detail(QuaveNor.Auth.GetAuth(EPlatform.TouTiao, sAccountId, DataOperation.Select)
                    , BrilaViaKeyType.VideoUrl, url)?.FirstOrDefault()?.Id;
            }
            return SmartCropVideo1(sAccountId, tAccountId, videoId, rName);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static VideoSimpleInfo SmartCropVideo1(long sAccountId, long tAccountId, string videoId, string rName = null)
        {
            string sFile = null;
            QuaveNor.Toutiao.Model.VideoFileInfo videoFileInfo = null;

            // An empty VideoSimpleInfo, with all properties null, is the failure value at every
            // exit of this method.
            if (string.IsNullOrEmpty(videoId))
            {
                return new VideoSimpleInfo();
            }
            //先看TAccountId下有没有
            var targetFile = QuaveNor.Toutiao.Material.GetVideoMd5Detail(QuaveNor.Auth.GetAuth(EPlatform.TouTiao, tAccountId, DataOperation.Select), BrilaViaKeyType.FileId, videoId)?.FirstOrDefault();
            // With nothing under tAccountId, the sAccountId record decides the outcome; if that
            // lookup also fails, targetFile and sFile both stay null and the empty result is
            // returned below.
            if (targetFile == null)
            {
                videoFileInfo = QuaveNor.Toutiao.Material.GetVideoMd5Detail(QuaveNor.Auth.GetAuth(EPlatform.TouTiao, sAccountId, DataOperation.Select), BrilaViaKeyType.FileId, videoId)?.FirstOrDefault();
                if (videoFileInfo != null)
                {
                    // When both ids name one account, the sAccountId record is itself the answer.
                    if (sAccountId == tAccountId)
                    {
                        targetFile = videoFileInfo;
                    }
                    else
                    {
                        //相同广告主下：通素材绑定
                        if (IsSameSubject(sAccountId, tAccountId))
                        {
                            // For different accounts with matching company names, the video is
                            // bound from sAccountId to tAccountId. A bind that returns OK with at
                            // least one entry refreshes the tAccountId video list, then retries
                            // GetVideoMd5Detail and finally GetVideoFileInfo.
                            var bindRet = File.MaterialBind(sAccountId, new FileMaterialInfo[]
                            {
                                 new FileMaterialInfo()
                               {
                                   AccountId= sAccountId,
                                   TargetAdvertiserIds=new List<long> { tAccountId },
                                   VideoIds=new List<string>{  videoFileInfo.Id},
                               }
                            });
                            if (bindRet.Status == QuaveNor.EStatus.OK && bindRet.Datas != null && bindRet.Datas.Length > 0)
                            {
                                //从接口获取
                                File.ListVideo(tAccountId, new FileVideoGet
                                {
                                    AccountId = tAccountId,
                                    Filtering = new FileVideoGetFilter
                                    {
                                        video_ids = new List<string> { videoId }
                                    }
                                });
                                targetFile = QuaveNor.Toutiao.Material.GetVideoMd5Detail(QuaveNor.Auth.GetAuth(EPlatform.TouTiao, tAccountId, DataOperation.Select), BrilaViaKeyType.FileId, videoId)?.FirstOrDefault();
                                if (targetFile == null)
                                {
                                    //从接口获取
                                    targetFile = File.GetVideoFileInfo(QuaveNor.Auth.GetAuth(EPlatform.TouTiao, tAccountId, DataOperation.Select), BrilaViaKeyType.FileId, videoId)?.FirstOrDefault();
                                }
                            }
                        }
                        // If binding was skipped or found nothing, the video is downloaded from
                        // sAccountId; sFile is still null here, so this always leads to
                        // DownloadVideoFile.
                        if (targetFile == null)
                        {
                            if (string.IsNullOrEmpty(sFile) || !System.IO.File.Exists(sFile))
                            {
                                sFile = DownloadVideoFile(sAccountId, videoId);
                            }

                        }
                    }
                }

            }
            // From here on, either targetFile is set or a downloaded sFile is the only way
            // forward; with neither, the empty result is returned.
            if (targetFile == null)
            {

                if (string.IsNullOrEmpty(sFile) || !System.IO.File.Exists(sFile))
                {
                    return new VideoSimpleInfo();
                }

            }
            else
            {
                // Without rName, the found record is returned with its id, URL, local path and
                // thumbnail, and nothing is uploaded. With rName, its local file is uploaded again
                // under that name.
                if (string.IsNullOrEmpty(rName))
                {
                    return new VideoSimpleInfo(targetFile.Id, targetFile.VideoUrl, targetFile.FullFile, targetFile.ThumbnailImagePath);


                }
                else
                {
                    sFile = targetFile.FullFile;
                }
            }

            // This also catches a found record whose FullFile is null or no longer on disk.
            if (!System.IO.File.Exists(sFile))
            {
                return new VideoSimpleInfo();
            }
            // Uploads to tAccountId; a null result, a status other than OK or missing Data gives
            // the empty result.
            var ret = QuaveNor.Toutiao.Material.UploadVideo(tAccountId, sFile, rName);
            if (ret == null || ret.Status != QuaveNor.EStatus.OK || ret.Data == null)
            {
                return new VideoSimpleInfo();
            }

            // After an upload only VideoId is filled; Url, LocPath and ThumbnailPath stay null.
            return new VideoSimpleInfo(ret.Data.Id);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string DownloadVideoFile(long accountId, string videoId)
        {
            long sAccountId = accountId;
            // Material.ListVideo is asked under accountId for this one videoId, and only the first
            // returned entry is used.
            var detail = File.ListVideo(sAccountId, new FileVideoGet
            {
                Filtering = new FileVideoGetFilter
                {
                    video_ids = new List<string> { videoId }
                }
            });
            if (detail?.Datas == null || detail.Datas.Length == 0)
            {
                return null;
            }
            var VideoInfo = detail.Datas[0];
            if (VideoInfo == null) { return null; }
            // A VideoUrl containing this path segment is not downloaded, and the method returns
            // null.
            if (VideoInfo.VideoUrl.Contains("web/api/file/download")) { return null; }
            var path = QuaveNor.Config.GetDownMaterialFilePath(EPlatform.TouTiao);
            // A Format of "mp4" gives ".mp4"; an empty Format gives a file name with no extension.
            var extend = string.IsNullOrEmpty(VideoInfo.Format) ? "" : "." + VideoInfo.Format;
            // The download first lands in the configured download folder under a new MyGuid name.
            path = Path.Combine(path, Prilarix.Common.MyGuid.NewGuid() + extend);
            var state = QuaveNor.MyRequest.GetDown(new Prilarix.Common.Progress("下载视频：" + VideoInfo.VideoUrl), VideoInfo.VideoUrl, Encoding.UTF8, path);
            if (state == Prilarix.Common.ProgressState.Complete)
            {
                // On completion the file is renamed by the MD5 of its content into the user video
                // folder, so repeated downloads of the same video map to one file. An existing
                // copy is kept, and the temporary file is deleted asynchronously.
                var md5path = Path.Combine(QuaveNor.Config.GetUserMaterialPath(EPlatform.TouTiao, QuaveNor.EForderType.Video),
                    Prilarix.Common.MyMD5.GetFileMD5(path) + extend);
                if (!System.IO.File.Exists(md5path))
                {
                    System.IO.File.Copy(path, md5path);
                }
                QuaveNor.FileManager.AsynDeleteFile(path);
                return md5path;
            }
            // Any other progress state returns null.
            return null;
        }

        /// <summary>
        /// 是否为相同主体
        /// </summary>
        /// <param name="sAccountId"></param>
        /// <param name="tAccountId"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsSameSubject(long sAccountId, long tAccountId)
        {
            // Company names are read from BAccount first and fall back to Account.Info when empty.
            var sCompanyName = BAccount.GetAccount(sAccountId, Prilarix.Data.V3.TouTiao.Account.CompanyName)?.ToString();
            var tCompanyName = BAccount.GetAccount(tAccountId, Prilarix.Data.V3.TouTiao.Account.CompanyName)?.ToString();
            if (string.IsNullOrEmpty(sCompanyName) && string.IsNullOrEmpty(sCompanyName))
            {
                sCompanyName = QuaveNor.Toutiao.Account.Info(sAccountId)?.Data?.Company;
            }
            if (string.IsNullOrEmpty(tCompanyName) && string.IsNullOrEmpty(tCompanyName))
            {
                tCompanyName = QuaveNor.Toutiao.Account.Info(tAccountId)?.Data?.Company;
            }

            // This is plain string equality, so case and spacing must match exactly; two null
            // names also compare equal and count as the same.
            if (sCompanyName == tCompanyName) { return true; }
            return false;
        }
    }
    /// <summary>
    /// Result type of the video paths: all properties null means nothing was found, and after an
    /// upload only VideoId is set.
    /// </summary>
    public class VideoSimpleInfo
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public VideoSimpleInfo(string videoId = null, string url = null,string locPath=null,string thumbnailPath=null)
        {
            this.VideoId = videoId;
            this.Url = url;
            this.LocPath = locPath;
            this.ThumbnailPath = thumbnailPath;
        }
        public string VideoId { get; set; }
        public string Url { get; set; }
        public string LocPath { get; set; }
        public string ThumbnailPath { get; set; }
    }
}
