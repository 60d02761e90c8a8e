/*
 * Copies image and video materials from a source QianChuan account into a target account and
 * returns the identifiers the material has in the target account. Each copy first looks for the
 * material already in the target account. If it is not there, it falls back to the source
 * account's local file or a fresh download, then uploads under an optional new name. For videos, a
 * per-user table of past uploads maps a source MD5 to the MD5 the video got in the target, and
 * each new upload adds such a record so a later copy can reuse it. VideoSimpleInfo carries the
 * video result, IsSameSubject compares the company names of two accounts, and TipBox shows a
 * single-button message.
 */
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.QianChuan.Bll;
using Prilarix.QianChuan.Helper;
using QuaveNor;
using QuaveNor.Feed.Qianchuan;
using VideoFileInfo = QuaveNor.Toutiao.Model.VideoFileInfo;
using ImageFileInfo = QuaveNor.Toutiao.Model.ImageFileInfo;
using BrilaViaKeyType = QuaveNor.Toutiao.BrilaViaKeyType;
using QuaveNor.Ellanix.V4;
using System;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows;
using EPlatform = Prilarix.Common.EPlatform;
// The per-user database that keeps the video upload records (its UploadVideoItem table), and the Ellanix
// call that stores a record through the data layer's event.
using XiaoLu = Prilarix.Data.V3.MainDatabase;
using UploadVideo = QuaveNor.Ellanix.UploadVideo;
using UploadVideoMaterial = QuaveNor.Ellanix.UploadVideoMaterial;
namespace Prilarix.QianChuan.Client.Common
{
  /// <summary>
  /// All members are static; sAccountId is the account the material comes from and tAccountId the
  /// account it is copied into.
  /// </summary>
  public class MaterialStyleHelper
  {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static string SmartCropImage(
      long sAccountId,
      long tAccountId,
      string imageId,
      string rName = null)
    {
      // Forwards unchanged to SmartCropImage1, which does all the work.
      return MaterialStyleHelper.SmartCropImage1(sAccountId, tAccountId, imageId, rName);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static string SmartCropImage1(
      long sAccountId,
      long tAccountId,
      string imageId,
      string rName = null)
    {
      string file1 = null;

            // An empty id ends the copy at once with null, before any remote query.
            if (string.IsNullOrEmpty(imageId))
                return null;

            //获取目标账户下的
            var imgMd5List = QuaveNor.Feed.Qianchuan.File.GetImageMd5Detail(QuaveNor.Auth.GetAuth(EPlatform.QianChuan, tAccountId, DataOperation.Query, 0), BrilaViaKeyType.ImageId, imageId);
            var tImage = imgMd5List?.FirstOrDefault();

            ImageFileInfo imageFileInfo;

            // An image with this id already known to the target account is reused as is, so rName
            // is ignored and nothing is uploaded in that case.
            if (tImage != null)
                return tImage.Id;

            //获取操作账户下的           
            var imgTList = QuaveNor.Feed.Qianchuan.File.GetImageMd5Detail(QuaveNor.Auth.GetAuth(EPlatform.QianChuan, sAccountId, DataOperation.Query, 0), BrilaViaKeyType.ImageId, imageId);
            imageFileInfo = imgTList?.FirstOrDefault();

            if (imageFileInfo != null)
            {
                // The source account already has a local file for the image, so it is uploaded
                // without downloading.
                file1 = imageFileInfo.FullFile;
            }
            else
            {
                // With no local record, the image is downloaded for the source account and the
                // detail query is repeated to pick up the new file path; if that still finds
                // nothing, file1 stays null.
                QuaveNor.Feed.Qianchuan.File.DownloadImage(sAccountId, imageId);
                var imgDerTList = QuaveNor.Feed.Qianchuan.File.GetImageMd5Detail(QuaveNor.Auth.GetAuth(EPlatform.QianChuan, sAccountId, DataOperation.Query, 0), BrilaViaKeyType.ImageId, imageId);
                file1 = imgDerTList?.FirstOrDefault()?.FullFile;
            }

            // Catches both a missing path and a recorded path whose file is no longer on disk.
            if (string.IsNullOrEmpty(file1) || !System.IO.File.Exists(file1))
                return null;
            //上传并返回
            var image = QuaveNor.Feed.Qianchuan.File.UploadImage(tAccountId, file1, rName);

            // A null response also returns here, because null compared with 0 is not equal; the
            // short-circuit keeps image.Data from being read on null.
            if (image?.Status != 0 || image.Data == null)
                return null;

            return image.Data.Id;
        }

      [MethodImpl(MethodImplOptions.NoInlining)]
    public static VideoSimpleInfo SmartCropVideoNew(
      long sAccountId,
      long tAccountId,
      string videoId,
      string rName = null,
      string url = null)
    {
      // Without an id, the first source-account video matching the url supplies it; if none
      // matches, the id stays null and SmartCropVideo1 returns an empty result.
      if (string.IsNullOrEmpty(videoId))
        videoId = QuaveNor.Feed.Qianchuan.File.GetVideoMd5Detail(QuaveNor.Auth.GetAuth(EPlatform.QianChuan, sAccountId, DataOperation.Query, 0), BrilaViaKeyType.Url, new object[] { url })?.FirstOrDefault<VideoFileInfo>()?.Id;
      return MaterialStyleHelper.SmartCropVideo1(sAccountId, tAccountId, videoId, rName);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static VideoSimpleInfo SmartCropVideo1(
      long sAccountId,
      long tAccountId,
      string videoId,
      string rName = null)
    {
      string path = null;
      VideoFileInfo sVideo = null;

            // An all-null VideoSimpleInfo is the failure value for every early exit of this
            // method.
            if (string.IsNullOrEmpty(videoId))
                return new VideoSimpleInfo();
            //获取目标账户下的
            var videoTs = QuaveNor.Feed.Qianchuan.File.GetVideoMd5Detail(QuaveNor.Auth.GetAuth(EPlatform.QianChuan, tAccountId, DataOperation.Query, 0), BrilaViaKeyType.VideoId, videoId);

            var su = videoTs?.FirstOrDefault();

            // su holds a video usable in the target account, while sVideo is the source-account
            // copy, kept so its MD5 can go into the upload record.
            if (su == null)
            {
                //获取操作账户下的
                var videoSs = QuaveNor.Feed.Qianchuan.File.GetVideoMd5Detail(QuaveNor.Auth.GetAuth(EPlatform.QianChuan, sAccountId, DataOperation.Query, 0), BrilaViaKeyType.VideoId, videoId);

                sVideo = videoSs?.FirstOrDefault();

                if (sVideo != null)
                {
                    // With source and target the same account, the source video is already in the
                    // target and is reused directly.
                    if (sAccountId == tAccountId)
                        su = sVideo;
                    else
                    {
                        try
                        {

                            // Looks up earlier uploads of this source MD5 from this source account
                            // on QianChuan; each row records the MD5 the video got in the target
                            // account.
                            var file = XiaoLu.UploadVideoItem.Select();
                            file.WhereBuilder = XiaoLu.UploadVideoItem.AccountId == sAccountId;
                            file.WhereBuilder.And(XiaoLu.UploadVideoItem.SMd5 == sVideo.Md5);
                            file.WhereBuilder.And(XiaoLu.UploadVideoItem.Plat == (int)EPlatform.QianChuan);
                            var result = file.ExecuteDataReader(XiaoLu.GetDBIndex());

                            string sql = file.GetSqlText(DBKeyHelper.GetDBIndex(sAccountId));
                            if (result.Count > 0)
                            {
                                var uploadVideoMaterial = new UploadVideoMaterial();
                                uploadVideoMaterial.AccountId = (long)result.Read().First()[XiaoLu.UploadVideoItem.AccountId];
                                uploadVideoMaterial.SMd5 = (string)result.Read().First()[XiaoLu.UploadVideoItem.SMd5];
                                uploadVideoMaterial.TMd5 = (string)result.Read().First()[XiaoLu.UploadVideoItem.TMd5];
                                // Example: a row with SMd5 A and TMd5 B means the target account
                                // should hold a video with MD5 B; if it does, that video is reused
                                // and nothing is transferred.
                                var videosT = QuaveNor.Feed.Qianchuan.File.GetVideoMd5Detail(QuaveNor.Auth.GetAuth(EPlatform.QianChuan, tAccountId, DataOperation.Query, 0), BrilaViaKeyType.Md5, uploadVideoMaterial.TMd5);
                                if (videosT != null && videosT.Count > 0)
                                    su = videosT.First();
                                else
                                {
                                    // The earlier target copy is gone, so the source video is
                                    // fetched by its MD5 rather than by id.
                                    path = DownloadVideo(sAccountId, null, uploadVideoMaterial.SMd5);
                                }
                            }

                        }
                        catch (Exception ex)
                        {

                            // A failed lookup is only logged; control still reaches the download
                            // by id below.
                            TraceLogHelper.Log.Error(LanguageHelper.GetText(49546), ex);
                        }

                        // When no target copy was found, the video is downloaded by id unless the
                        // MD5 download already left a file on disk.
                        if (su == null)
                        {
                            if (string.IsNullOrEmpty(path) || !System.IO.File.Exists(path))
                            {
                                path = DownloadVideo(sAccountId, videoId);
                            }
                        }

                    }
                }

            }
            // From here on either su is set or path names an existing file; with neither there is
            // nothing to copy.
            if (su == null)
            {
                if (string.IsNullOrEmpty(path) || !System.IO.File.Exists(path))
                    return new VideoSimpleInfo();
            }

            // A reusable video with no new name is returned with its id, url, local file and
            // thumbnail and is not uploaded; with a name, its local file is re-uploaded under that
            // name.
            if (su != null)
            {
                //不切割
                if (string.IsNullOrEmpty(rName))
                    return new VideoSimpleInfo(su.Id, su.VideoUrl, su.FullFile, su.ThumbnailImagePath);

                path = su.FullFile;
            }

            // Covers a su whose FullFile is missing as well as a downloaded path.
            if (!System.IO.File.Exists(path))
                return new VideoSimpleInfo();

            //上传并返回
            var video = QuaveNor.Feed.Qianchuan.File.UploadVideo(tAccountId, path, rName);

            // Same check as for images: a null response or a non-zero status gives the empty
            // result.
            if (video?.Status != 0 || video.Data == null)
                return new VideoSimpleInfo();
            #region 添加到小鹿上传记录表
            // Stores the source MD5 against the new target MD5 so the table lookup above finds
            // this copy next time; when su came straight from the target lookup, sVideo is null
            // and su's MD5 is stored.
            UploadVideo.List(new UploadVideoMaterial
            {
                AccountId = sAccountId,
                Plat = (int)EPlatform.QianChuan,
                SMd5 = (sVideo ?? su).Md5,
                TMd5 = video.Data.Md5,
            });
            #endregion
            // Only the new id is filled in; url, path and thumbnail stay null.
            return new VideoSimpleInfo(video.Data.Id);
        }

                [MethodImpl(MethodImplOptions.NoInlining)]
        private static string DownloadVideo(long sAccountId, string videoId, string fileMd5 = null)
        {
            var accountId = sAccountId;
            // An empty argument leaves its filter null; the calls here pass either a video id or
            // an MD5.
            var r = new QuaveNor.Feed.Qianchuan.FileVideoGet()
            {
                Filtering = new QuaveNor.Feed.Qianchuan.FileVideoGetFilter()
                {
                    video_ids = string.IsNullOrEmpty(videoId) ? null : new[] { videoId },
                    md5 = string.IsNullOrEmpty(fileMd5) ? null : new[] { fileMd5 },
                }
            };

            var videos = QuaveNor.Feed.Qianchuan.File.ListVideo(accountId ,r);

            if (videos.Datas.Length == 0)
            {
                return null;
            }

            //每次只处理一条
            var video = videos.Datas[0];
            // Only the first listed video is used; a null entry, or a url containing the text of
            // resource 49616, gives null.
            if (video == null || video.VideoUrl.Contains(LanguageHelper.GetText(49616)))
            {
                return null;
            }

            // The file is first written under a GUID name in the download material folder, so
            // downloads do not overwrite each other; format is empty when the video reports none.
            var path = QuaveNor.Config.GetDownMaterialFilePath(LanguageHelper.GetText(49664));
            var format = string.IsNullOrEmpty(video.Format) ? "" : LanguageHelper.GetText(20748) + video.Format;
            //文件先下载到基础素材
            var fpath = System.IO.Path.Combine(path, MyGuid.NewGuid() + format);

            // On success the user-folder name is the file's content MD5, so downloading the same
            // video twice maps to one file.
            if (QuaveNor.MyRequest.GetDown(new Prilarix.Common.Progress(LanguageHelper.GetText(49686) + video.VideoUrl), video.VideoUrl, Encoding.UTF8, fpath) == ProgressState.Success)
            {
                //下载成功移动到用户素材。基础素材不能移动。因为多个账户不是同一个
                var uPath = System.IO.Path.Combine(QuaveNor.Config.GetUserMaterialPath(EPlatform.QianChuan), MyMD5.GetFileMD5(fpath) + format);

                // A file with that name already has the same content, so it is kept and its path
                // is still returned.
                if (!System.IO.File.Exists(uPath))
                {
                    System.IO.File.Copy(fpath, uPath);
                }

                // The temporary file is deleted in the background; the caller works with the
                // user-folder copy.
                FileManager.AsynDeleteFile(new string[] { fpath });

                return uPath;
            }

            return null;
        }

          [MethodImpl(MethodImplOptions.NoInlining)]
    public static bool IsSameSubject(long sAccountId, long tAccountId)
    {
      // Reads each account's company name from the locally stored account record.
      string t1 = BAccount.GetAccount(sAccountId, new Prilarix.Data.V3.SqlColumn[1]
      {
        (Prilarix.Data.V3.SqlColumn) Prilarix.Data.V3.QianChuan.Account.CompanyName
      })?.ToString();
      string t2 = BAccount.GetAccount(tAccountId, new Prilarix.Data.V3.SqlColumn[1]
      {
        (Prilarix.Data.V3.SqlColumn) Prilarix.Data.V3.QianChuan.Account.CompanyName
      })?.ToString();
      // A missing local name is filled from the remote account info, taking the company of its
      // first entry.
      if (string.IsNullOrEmpty(t1) && QuaveNor.Feed.Qianchuan.Account.Info(sAccountId, new long[0])?.Datas != null)
        t1 = QuaveNor.Feed.Qianchuan.Account.Info(sAccountId, new long[0])?.Datas[0]?.Company;
      if (string.IsNullOrEmpty(t2) && QuaveNor.Feed.Qianchuan.Account.Info(tAccountId, new long[0]).Datas != null)
        t2 = QuaveNor.Feed.Qianchuan.Account.Info(tAccountId, new long[0])?.Datas[0]?.Company;
      // Plain string equality, so two accounts whose names both stay null count as the same
      // subject.
      return t1 == t2;
    }
  }
}

namespace Prilarix.QianChuan.Client.Common
{
  /// <summary>
  /// Result of a video copy; a default-constructed instance with every field null means the copy
  /// produced nothing.
  /// </summary>
  public class VideoSimpleInfo
  {
    private string _videoId;
    private string _url;
    private string _locPath;
    private string _thumbnailPath;
    /// <summary>
    /// Not set by the constructor; it stays null unless assigned through md5.
    /// </summary>
    private string _md5;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public VideoSimpleInfo(
      string videoId = null,
      string url = null,
      string locPath = null,
      string thumbnailPath = null)
    {
      this.VideoId = videoId;
      this.Url = url;
      this.LocPath = locPath;
      this.ThumbnailPath = thumbnailPath;
    }

        public string VideoId
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._videoId;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._videoId = value;
            }
        }
    
         public string Url
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._url;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._url = value;
            }
        }
    
            public string LocPath
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._locPath;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._locPath = value;
            }
        }
    
           public string ThumbnailPath
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._thumbnailPath;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._thumbnailPath = value;
            }
        }

           public string md5
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._md5;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._md5 = value;
            }
        }
    }
}

namespace Prilarix.QianChuan.Client.Tips
{
  internal class TipBox
  {
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static bool? ShowTip(string message, string caption = "提示", bool option = false)
    {
      // Shows the message with a single OK button and returns true only when the box reports OK.
      return new bool?(JwMessageBox.Show(message, caption, JwMessageBoxButton.OK) == MessageBoxResult.OK);
    }
  }
}
