/*
 * Maps creative styles to material sizes and resolves a video, given as an MD5 or a local path,
 * into a video id, URL, local file and thumbnail path for a target account. SmartCropVideo first
 * looks the video up in the target account, then in the source account, and otherwise falls back
 * to a local file, downloading it with downloadFile when needed. A new upload happens only when no
 * existing record can be reused or a new name is given. GetVideosMd5, UpdateMd5 and the IsExist
 * methods all query tables in the database chosen by account id.
 */
using Prilarix.Common;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.HuiChuan;
using QuaveNor;
using QuaveNor.Feed.Lanmenia;
using QuaveNor.Feed.Lanmenia.Model;
using QuaveNor.Thumbnail;
using static QuaveNor.Ellanix.Cloud;
using Prilarix.HuiChuan.Bll;
using Prilarix.HuiChuan.Client.Common;
using Prilarix.HuiChuan.Helper;
using log4net;
using System;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;

namespace Prilarix.HuiChuan.Client.Common
{
    /// <summary>
    /// Holds only static helpers, so no state is shared between calls.
    /// </summary>
    public class MaterialStyleHelper
    {
        /// <summary>
        /// 获取物料尺寸
        /// </summary>
        /// <param name="style"></param>
        /// <param name="delivery"></param>
        /// <param name="isVideo"></param>
        /// <returns></returns>
        public static List<Size> GetMaterialSize(EIdeaStyle style, int delivery, bool isVideo = true, bool isH = true, bool ishv = true, int _subject = 0, int types = 1)
        {
            // Styles not handled by the switch give an empty list, and each handled style adds
            // exactly one size.
            List<Size> sizes = new List<Size>();
            switch (style)
            {
                case EIdeaStyle.LargeImage:
                    sizes.Add(new Size(640, 360));
                    break;
                case EIdeaStyle.SmallImage:
                    sizes.Add(new Size(150, 100));
                    break;
                // ThreeImage uses the same single 150x100 size as SmallImage rather than adding
                // three entries.
                case EIdeaStyle.ThreeImage:
                    sizes.Add(new Size(150, 100));
                    break;
                case EIdeaStyle.VerticalImage:
                    sizes.Add(new Size(1080, 1920));
                    break;
                case EIdeaStyle.LargeVideo:
                    sizes.Add(new Size(640, 360));
                    break;
                // Both vertical video styles fall through to the same 720x1280 portrait size.
                case EIdeaStyle.VerticalVideo:
                case EIdeaStyle.VerticalLargeVideo:
                    sizes.Add(new Size(720, 1280));
                    break;
            }
            return sizes;
        }
        /// <summary>
        /// SmartCropVideo returns an instance with every field null when nothing could be resolved
        /// or uploaded.
        /// </summary>
        public class VideoSimpleInfo
        {
            public VideoSimpleInfo(long? videoId = null, string url = null, string locPath = null, string thumbnailPath = null)
            {
                VideoId = videoId;
                Url = url;
                LocPath = locPath;
                ThumbnailPath = thumbnailPath;
            }
            public long? VideoId { get; set; }
            public string Url { get; set; }
            public string LocPath { get; set; }
            public string ThumbnailPath { get; set; }
        }
        /// <summary>
        /// 智能裁剪视频
        /// </summary>
        /// <param name="uri">MD5或本地路径</param>
        /// <returns>VideoId,url</returns>
        public static VideoSimpleInfo SmartCropVideo(long sAccountId, long tAccountId, MyUri uri, string rName = null)
        {
            List<string> lisAcc = new List<string>();
            List<string> lisKey = new List<string>();
             

            //复制物理路径，后续复制上传可以不用再次下载
            string locPath = null;

            // Source-account record of the video; it is only set in the MD5 branch when the target
            // account has no match.
            VideoFileInfo videoSrc = null;

            // A uri of type None cannot be resolved, so the empty result comes back straight away.
            if (uri.Type == EMyUriType.None)
                return new VideoSimpleInfo();

            VideoFileInfo videoInfo;

            if (uri.Type == EMyUriType.Video)
            {
                //先在推广帐户查找
                videoInfo = Material.GetVideoMd5Detail(Auth.GetAuth(EPlatform.HuiChuan, tAccountId),
                    EGetMaterialColumnType.Md5, uri.Uri)?.FirstOrDefault();
                // The target account has no record with this MD5, so the source account is
                // searched next.
                if (videoInfo == null)//推广帐户中没有此物料再在代理帐户中查询
                {
                    videoSrc = Material.GetVideoMd5Detail(Auth.GetAuth(EPlatform.HuiChuan, sAccountId),
                        EGetMaterialColumnType.Md5, uri.Uri)?.FirstOrDefault();
                    if (videoSrc != null)
                    {
                        // With the same account on both sides, the source record is already usable
                        // by the target.
                        if (sAccountId == tAccountId)
                        {
                            videoInfo = videoSrc;
                        }
                        else
                        {
                            //尝试查找本地物理文件地址复制上传
                            videoInfo = Material.GetVideoMd5Detail(Auth.GetAuth(EPlatform.HuiChuan, tAccountId),
                            EGetMaterialColumnType.VideoId, GetVideosMd5(sAccountId, videoSrc.Md5))?.FirstOrDefault();

                            // The lookup above searches the target by VideoId, using the
                            // single-element MD5 array that GetVideosMd5 reads from the source
                            // database, or the input MD5 when no row exists there.
                            if (videoInfo == null)
                            {
                                if (MaterialCenterHelper.IfCanUpload(sAccountId, tAccountId))
                                {
                                    lisAcc.Add(tAccountId.ToString());
                                    List<CopyMetadata> request_copy_list = new List<CopyMetadata>();
                                    request_copy_list.Add(new CopyMetadata() { keys = lisKey.ToArray(), destUserIds = lisAcc.ToArray() });
                                }
                                // Keeping the source file's local path lets the later upload skip
                                // a download.
                                if (videoInfo == null && videoSrc.IsLocalExist)
                                {
                                    locPath = videoSrc.FullFile;
                                }
                            }

                            // A download happens only when there is no target record with a local
                            // file and no existing local path to upload from.
                            if ((videoInfo == null || !videoInfo.IsLocalExist) &&
                                (string.IsNullOrEmpty(locPath) || !File.Exists(locPath)))//复制失败则尝试直接重新下载到本地并计算文件Md5比较
                            {

                                locPath = downloadFile(videoSrc.Url);

                                var calcFileMd5 = MyMD5.GetFileMD5(locPath);
                                // If the downloaded bytes hash to a different MD5 than the source
                                // record, the recorded MD5 is inserted into the source account's
                                // VideosMd5 table.
                                if (videoSrc.Md5 != calcFileMd5)
                                {
                                    UpdateMd5(sAccountId, videoSrc.Md5);
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                //本地文件
                if (!File.Exists(uri))
                    return new VideoSimpleInfo();

                // An empty MD5 means the file could not be hashed, so nothing can be matched or
                // uploaded.
                var fileMd5 = MyMD5.GetFileMD5(uri);

                if (string.IsNullOrEmpty(fileMd5))
                    return new VideoSimpleInfo();

                videoInfo = Material.GetVideoMd5Detail(Auth.GetAuth(EPlatform.HuiChuan, tAccountId),
                   EGetMaterialColumnType.VideoId,
                   GetVideosMd5(sAccountId, (videoSrc != null ? videoSrc.Md5 : fileMd5)))?.FirstOrDefault();

                // With no matching record in the target account, the given local file itself
                // becomes the upload source.
                if (videoInfo == null)//找不到推广帐户，就使用本地
                    locPath = uri;
            }

            // Without any record, a local file that still exists is the only way forward.
            if (videoInfo == null)//代理帐户和推广帐户都没有，则使用前
            {
                if (string.IsNullOrEmpty(locPath) || !File.Exists(locPath))
                {
                    return new VideoSimpleInfo();
                }
            }

            if (videoInfo != null)
            {
                // With no new name, the existing record is returned as is. With a name, the video
                // is uploaded again from the record's local file.
                if (string.IsNullOrEmpty(rName))
                {
                    return new VideoSimpleInfo(videoInfo.Id, videoInfo.Url, videoInfo.FullFile, videoInfo.ThumbnailImagePath);//返回，不再重复上传
                }
                else
                {
                    locPath = videoInfo.FullFile;
                }
            }

            // This also catches a record whose FullFile is missing on disk.
            if (!File.Exists(locPath))
            {
                return new VideoSimpleInfo();
            }

            // The upload counts only if the status is OK and Data.Tag holds a VideoFileInfo.
            var uploadReturn = Material.UploadVideo(tAccountId, locPath, rName);
            if (uploadReturn != null && uploadReturn.Status == EStatus.OK && uploadReturn.Data != null)
            {
                var tuploadVideoInfo = uploadReturn.Data.Tag as VideoFileInfo;
                if (tuploadVideoInfo != null)
                {
                   // The thumbnail path is the thumbnail folder plus MD5 and extension, for
                   // example Md5 "abc" and Extension "mp4" give "abc.mp4".
                   return new VideoSimpleInfo(tuploadVideoInfo.Id, tuploadVideoInfo.Url, locPath, Path.Combine(
                      Config.GetUserMaterialPath(EPlatform.Xiaolu, EForderType.Thumbnail),
                      tuploadVideoInfo.Md5 + "." + tuploadVideoInfo.Extension));
                }
            }

           return new VideoSimpleInfo();

        }



        /// <summary>
        /// Joins MaterialMcVideo with VideosMd5 on HcVideoId and matches the video name in the
        /// account's database. It returns true only if the first row has an id and a non-empty URL.
        /// </summary>
        public static  bool IsExistVideo(long accountId,string vName, out long? videoId, out string thumbnailPath)
        {
            // The out values start null so that every return path leaves them assigned.
            videoId = null;
            thumbnailPath = null;
            var cmd = MaterialMcVideo.Table.Select(VideosMd5.MD5, VideosMd5.Extension, MaterialMcVideo.HcVideoId, VideosMd5.CoverExtension, MaterialMcVideo.VideoUrl);
            cmd.InnerJoin(VideosMd5.Table, new ColumnPair(MaterialMcVideo.HcVideoId, VideosMd5.HcVideoId));
            cmd.WhereBuilder = MaterialMcVideo.VideoName == vName;
            //推广帐户下
            var reader = (cmd.ExecuteDataReader(DBKeyHelper.GetDBIndex(accountId)));


            var sql = cmd.GetSqlText(DBKeyHelper.GetDBIndex(accountId));
            // Only the first row is examined, because the loop returns on its first pass.
            foreach (DataReaderItem item in reader.Read())
            {
                videoId = (long?)item[MaterialMcVideo.HcVideoId];
                return videoId != null && !string.IsNullOrEmpty(((string)item[MaterialMcVideo.VideoUrl]));
            }
            return false;
        }

        /// <summary>
        /// Same join as IsExistVideo but filtered by MD5. The first row's URL is also returned
        /// through olurl.
        /// </summary>
        public static bool IsExistVideoByMd5(long accountId, string md5, out long? videoId,out string olurl, out string thumbnailPath)
        {
            olurl = null;
            videoId = null;
            thumbnailPath = null;
            var cmd = MaterialMcVideo.Table.Select(MaterialMcVideo.VideoUrl,VideosMd5.MD5, VideosMd5.Extension, MaterialMcVideo.HcVideoId,VideosMd5.CoverExtension);
            cmd.InnerJoin(VideosMd5.Table, new ColumnPair(MaterialMcVideo.HcVideoId, VideosMd5.HcVideoId));
            cmd.WhereBuilder = VideosMd5.MD5 == md5;
            //推广帐户下
            var reader = (cmd.ExecuteDataReader(DBKeyHelper.GetDBIndex(accountId)));
            
            foreach (DataReaderItem item in reader.Read())
            {
                videoId = (long?)item[MaterialMcVideo.HcVideoId];
                if (videoId != null)
                {
                    // The assignment inside the check sets olurl even when the URL is empty and
                    // false is returned.
                    return !string.IsNullOrEmpty(olurl = (string)item[MaterialMcVideo.VideoUrl]);
                }
                // A first row with a null id gives false without looking at later rows.
                return false;
            }
            return false;
        }


 
        /// <summary>
        /// Inserts a VideosMd5 row with only the MD5 column set, and reports success when at least
        /// one row was affected.
        /// </summary>
        static bool UpdateMd5(long accountId, string md5)
        {
            return VideosMd5.Table.Insert(VideosMd5.MD5 == md5).ExecuteNonQuery(DBKeyHelper.GetDBIndex(accountId)) > 0;
        }

        /// <summary>
        /// Downloads to a GUID-named .tmp file, copies it to a file named by its MD5, and queues
        /// the temp file for deletion. It returns null if the download fails.
        /// </summary>
        static string downloadFile(string uri)
        {
            string locPath = Path.Combine(Config.GetDownMaterialFilePath(EPlatform.FaYi), MyGuid.NewGuid() + ".tmp");
            if (!MyRequest.GetDown(new Prilarix.Common.Progress($"下载文件 {uri}"), uri, System.Text.Encoding.UTF8, locPath, null).IsOK())
                return null;

            string extension = string.Empty;
            int pos = uri.LastIndexOf('.');

            if (pos >= 0)
            {
                extension = uri.Substring(pos + 1, uri.Length - pos - 1);
            }

            //根据文件Md5移动到指定地址
            var calcFileMd5 = MyMD5.GetFileMD5(locPath);
            var desFilePath = Path.Combine(Config.GetUserMaterialPath(EPlatform.HuiChuan, EForderType.Thumbnail),
                calcFileMd5 + "." + extension);

            // A file already stored under the same MD5 name is kept, so identical downloads are
            // not copied twice.
            if (!File.Exists(desFilePath))
            {
                File.Copy(locPath, desFilePath);
            }

            FileManager.AsynDeleteFile(new string[] { locPath });

            return desFilePath;
        }

        /// <summary>
        /// Always returns a single-element array: the stored MD5 when the account's VideosMd5 table
        /// has a matching row, otherwise the input MD5 unchanged.
        /// </summary>
        static string[] GetVideosMd5(long accountId, string md5)
        {
            var cmd = VideosMd5.Table.Select(VideosMd5.MD5);
            cmd.WhereBuilder = VideosMd5.MD5 == md5;
            //代理帐户下
            var reader2 = cmd.ExecuteDataReader(DBKeyHelper.GetDBIndex(accountId));
            foreach (DataReaderItem item2 in reader2.Read())
            {
                return new string[] { (string)item2[VideosMd5.MD5] };
            }

            return new string[] { md5 };
        }
    }
}
