/*
 * Copies local image and video files into the account's material folders under a name built from
 * the file's MD5, uploads them and records the results. Each entry point resolves the file through
 * Cloud.GetFileInfo and copies it to Config.GetUserMaterialPath(EPlatform.Huichuan, ...) as MD5
 * plus extension, unless a file of that name already exists. Depending on the method, it then
 * writes a video thumbnail, uploads to the cloud and then to the account, and stores an MD5 or
 * material record through the List* helpers. CheckSaveThumbnail and the Add* methods catch
 * exceptions, log them and return an empty string or a Failed Return. The Upload* methods have no
 * try block of their own, so their exceptions reach the caller.
 */
using Prilarix.Common;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.RegularExpressions;
using QuaveNor.Feed.Lanmenia.Model;
using QuaveNor.Thumbnail;
using QuaveNor.Ellanix;
using static QuaveNor.Ellanix.Cloud;

namespace QuaveNor.Feed.Lanmenia
{
    public partial class Material : BasicApi
    {
        /// <summary>
        /// Shared instance that the static UploadVideo overloads use to call UploadVideos. It must
        /// be set before either overload runs, because the single-file overload dereferences it
        /// outside any try block.
        /// </summary>
        private static Material _instance;
        /// <summary>
        /// Static handlers and query delegates, one or two per model type. The delete handlers take
        /// a long id, except the targeting package one, which takes a string. The logo, video and
        /// upload-image deletes are Funcs over an Auth and a long[] that return an int. None of the
        /// methods below reads these fields directly.
        /// </summary>
        private static DataRoutedEventHandler<TreeItem> _treeItemHandler;
        private static Func<Auth, TreeItem[]> _getTreeItems;
        private static DataRoutedEventHandler<AdConvertInfo> _adConvertHandler;
        private static DataRoutedEventHandler<long> _adConvertDeleteHandler;
        private static DataRoutedEventHandler<AndroidAppInfo> _androidAppHandler;
        private static DataRoutedEventHandler<long> _androidAppDeleteHandler;
        private static DataRoutedEventHandler<IosAppInfo> _iosAppHandler;
        private static DataRoutedEventHandler<long> _iosAppDeleteHandler;
        private static DataRoutedEventHandler<InterestType> _interestTypeHandler;
        private static DataRoutedEventHandler<long> _interestTypeDeleteHandler;
        private static DataRoutedEventHandler<AppCategoryType> _appCategoryTypeHandler;
        private static DataRoutedEventHandler<long> _appCategoryTypeDeleteHandler;
        private static DataRoutedEventHandler<ConvertMonitorType> _convertMonitorTypeHandler;
        private static DataRoutedEventHandler<long> _convertMonitorTypeDeleteHandler;
        private static DataRoutedEventHandler<CreativeIndustryTree> _creativeIndustryTreeHandler;
        private static DataRoutedEventHandler<long> _creativeIndustryTreeDeleteHandler;
        private static DataRoutedEventHandler<McLogo> _mcLogoHandler;
        private static Func<Auth, long[], int> _mcLogoDelete;
        private static DataRoutedEventHandler<McVideo> _mcVideoHandler;
        private static Func<Auth, long[], int> _mcVideoDelete;
        private static DataRoutedEventHandler<SitePage> _sitePageHandler;
        private static DataRoutedEventHandler<long> _sitePageDeleteHandler;
        private static DataRoutedEventHandler<TargetingPackageType> _targetingPackageTypeHandler;
        private static DataRoutedEventHandler<string> _targetingPackageTypeDeleteHandler;
        private static DataRoutedEventHandler<UploadImage> _uploadImageHandler;
        private static Func<Auth, long[], int> _uploadImageDelete;
        private static DataRoutedEventHandler<WordPackageType> _wordPackageTypeHandler;
        private static DataRoutedEventHandler<long> _wordPackageTypeDeleteHandler;
        private static DataRoutedEventHandler<RecommendType> _recommendTypeHandler;
        private static DataRoutedEventHandler<long> _recommendTypeDeleteHandler;
        /// <summary>
        /// Signatures only: each List* delegate takes an Auth and an array of MD5 records and
        /// returns an int, and each Get* delegate maps an Auth and ids to a list of records.
        /// </summary>
        private static Func<Auth, ImageMd5Info[], int> _listImageMd5;
        private static Func<Auth, VideoMd5Info[], int> _listVideoMd5;
        private static Func<Auth, LogoMd5Info[], int> _listLogoMd5;
        private static Func<Auth, object[], List<ImageFileInfo>> _firstImageFileInfoQuery;
        private static Func<Auth, object[], List<ImageFileInfo>> _secondImageFileInfoQuery;
        private static Func<Auth, object[], List<VideoFileInfo>> _videoFileInfoQuery;
        private static Func<Auth, long[], List<LogoMd5Info>> _getLogoMd5s;
        private static Func<Auth, long[], List<ImageMd5Info>> _getImageMd5s;
        private static Func<Auth, long[], List<VideoMd5Info>> _getVideoMd5s;
        /// <summary>
        /// Three update delegates with the same shape: an Auth, a set of ids and one bool applied
        /// to them, returning an int.
        /// </summary>
        private static Func<Auth, long[], bool, int> _firstFlagUpdate;
        private static Func<Auth, long[], bool, int> _secondFlagUpdate;
        private static Func<Auth, long[], bool, int> _thirdFlagUpdate;
        private static Func<Auth, string[], Dictionary<string, DeletedImageInfo>> _getDeletedImages;
        private static Func<Auth, DeletedImageInfo[], int> _listDeletedImage;

        #region Methods

        /// <summary>
        /// NoInlining keeps each of these public methods as its own stack frame, so it shows up as
        /// such in logged exceptions.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string CheckSaveThumbnail(
            string locPath)
        {
            // Callers ignore the returned path, so a failed thumbnail never stops an import or
            // upload.
            try
            {
                // Used only for its MD5, which names the thumbnail. If the lookup returns null,
                // reading info.MD5 below throws, the catch logs it and the method returns an empty
                // string.
                MFileInfo info = Cloud.GetFileInfo(locPath);

                // No bitmap means there is no thumbnail to save, and the method returns an empty
                // string.
                Bitmap gBitmap = MaterialHelper.GetThumbnail(locPath);
                if (gBitmap != null)
                {
                    Bitmap cropBitmap = null;
                    // Only two formats are resized: _2_1 to 640 by 360 and _9_16 to 720 by 1280.
                    // Any other format, or a resize that returns null, falls back to the frame at
                    // its own size.
                    EVideoFormat format = MaterialHelper.GetVideoFormat(gBitmap.Width, gBitmap.Height);
                    if (format == EVideoFormat._2_1)
                    {
                        cropBitmap = MaterialHelper.ResizeImage(gBitmap, 640, 360, InterpolationMode.HighQualityBicubic);
                    }
                    else if (format == EVideoFormat._9_16)
                    {
                        cropBitmap = MaterialHelper.ResizeImage(gBitmap, 720, 1280, InterpolationMode.HighQualityBicubic);
                    }
                    if (cropBitmap == null)
                    {
                        cropBitmap = gBitmap;
                    }
                    // The thumbnail sits beside the videos, named from the MD5, so importing the
                    // same content again writes to the same path.
                    string thumbnailFileName = Path.Combine(Config.GetUserMaterialPath(EPlatform.Huichuan, EForderType.Video),
                        info.MD5 + Define.DefaultThumbnailSuffix);

                    // Always written as PNG, whatever DefaultThumbnailSuffix holds.
                    MaterialHelper.SaveBitmap(cropBitmap, thumbnailFileName, ImageFormat.Png);

                    return thumbnailFileName;
                }
                return string.Empty;
            }
            catch (Exception e)
            {
                LogHelper.Error("Material-CheckSaveThumbnail " + locPath, e);
                return string.Empty;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Return<DeletedImageInfo> AddDeleteImage(
            long accountId,
            string imgUrl)
        {
            // Any exception is logged and falls through to the Failed return at the end of the
            // method.
            try
            {
                // Each call downloads to a fresh GUID-named .temp file, so concurrent calls do not
                // share a download target.
                string fileName = Path.Combine(Config.GetDownMaterialFilePath("temporder"), MyGuid.NewGuid() + ".temp");
                // Anything but Succeeded skips the whole block and reaches the Failed return.
                if (MyRequest.PostDown(new Progress("Down " + imgUrl, null), imgUrl, Encoding.UTF8, null, null, fileName, null) ==
                    ProgressState.Succeeded)
                {
                    // The pattern is case-sensitive and takes the first hit anywhere in the URL.
                    // For example, "x/a.jpg?v=1" gives ".jpg", "x/a.JPG" gives no match and an
                    // empty extension, and "a.png.host/b.gif" gives ".png".
                    Match match = Regex.Match(imgUrl, @"\.(png|jpg|jpeg|bitmap|gif)");
                    string extension = string.Empty;
                    if (match != null && match.Success)
                    {
                        // Group "0" is the whole match, so the extension keeps its leading dot.
                        // Unlike the Md5Info records below, DeletedImageInfo.Extension is stored
                        // with the dot.
                        extension = match.Groups["0"].Value;
                    }
                    // The MD5 comes from the downloaded bytes, so two URLs serving identical
                    // content map to the same local file.
                    string md5 = MyMD5.GetFileMD5(fileName);
                    string locImagePath = Path.Combine(
                        Config.GetUserMaterialPath(EPlatform.Huichuan, EForderType.Image),
                        md5 + "" + extension);
                    if (!File.Exists(locImagePath))
                    {
                        File.Copy(fileName, locImagePath);
                    }
                    QuaveNor.Thumbnail.Size size = MaterialHelper.GetImageSize(locImagePath);
                    DeletedImageInfo imageInfo = new DeletedImageInfo
                    {
                        HcImageUrl = imgUrl,
                        Md5 = md5,
                        Extension = extension,
                        Width = size.Width,
                        Height = size.Height
                    };

                    // The record is stored under a default Auth for the account before success is
                    // returned. An exception here is caught, so the method then returns Failed
                    // even though the local file was already copied.
                    ListDeletedImage(Auth.GetAuth(EPlatform.Huichuan, accountId), new[] { imageInfo });

                    return new Return<DeletedImageInfo>
                    {
                        Status = EStatus.Success,
                        Data = imageInfo
                    };
                }
            }
            catch (Exception e)
            {
                LogHelper.Error("huichuan Material-AddDeleteImage " + imgUrl, e);
            }
            return new Return<DeletedImageInfo>
            {
                Status = EStatus.Failed,
                Message = "huichuan Material-AddDeleteImage " + imgUrl
            };
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Return<MFileInfo> AddImageToLocalResources(
            long accountId,
            string path)
        {
            // Every exception, whatever its cause, is reported as FileNotExistError in the catch
            // below.
            try
            {
                var info = Cloud.GetFileInfo(path);
                // A null lookup returns Failed at once, without logging.
                if (info == null)
                {
                    return new Return<MFileInfo>
                    {
                        Code = (long)ESystemError.FileNotExistError,
                        Message = "路径错误,获取文件信息为空!",
                        Status = EStatus.Failed
                    };
                }
                // Named MD5 plus the extension as GetFileInfo reports it, for example "<md5>.png"
                // when Extension is ".png". An existing file of that name is reused and left as it
                // is.
                string locImagePath = Path.Combine(
                    Config.GetUserMaterialPath(EPlatform.Huichuan, EForderType.Image),
                    info.MD5 + info.Extension);
                if (!File.Exists(locImagePath))
                {
                    File.Copy(info.FilePath, locImagePath);
                }
                Auth common = Auth.GetAuth(EPlatform.Huichuan, accountId);

                // Id is 0 here, whereas UploadImage passes the id returned by the upload.
                // TrimStart turns ".png" into "png" for the stored record.
                ListImageMd5(common, new[]
                {
                    new ImageMd5Info
                    {
                        Id = 0,
                        Md5 = info.MD5,
                        Extension = info.Extension.TrimStart('.')
                    }
                });
                return new Return<MFileInfo>
                {
                    Status = EStatus.Success,
                    Data = info
                };
            }
            catch (Exception e)
            {
                LogHelper.Error("添加图片到素材库" + path + "-" + Enum.GetName(typeof(EForderType), EForderType.Image), e);
                return new Return<MFileInfo>
                {
                    Status = EStatus.Failed,
                    Data = null,
                    Code = (long)ESystemError.FileNotExistError,
                    Message = "文件不存在" + EnumExtensions.ToDesc(ESystemError.FileNotExistError)
                };
            }
        }

        /// <summary>
        /// Same flow as the image import, but targets the video folder and also writes a thumbnail.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Return<MFileInfo> AddVideoToLocalResources(
            long accountId,
            string path)
        {
            try
            {
                var info = Cloud.GetFileInfo(path);
                if (info == null)
                {
                    return new Return<MFileInfo>
                    {
                        Code = (long)ESystemError.FileNotExistError,
                        Message = "路径错误,获取文件信息为空!",
                        Status = EStatus.Failed
                    };
                }
                string locImagePath = Path.Combine(
                    Config.GetUserMaterialPath(EPlatform.Huichuan, EForderType.Video),
                    info.MD5 + info.Extension);
                if (!File.Exists(locImagePath))
                {
                    File.Copy(info.FilePath, locImagePath);
                }
                // Reads the copied file, not the source path, so the thumbnail MD5 matches the
                // stored file's name.
                CheckSaveThumbnail(locImagePath);
                Auth common = Auth.GetAuth(EPlatform.Huichuan, accountId);

                // As with images, the record carries Id 0 and the extension without its dot.
                ListVideoMd5(common, new[]
                {
                    new VideoMd5Info
                    {
                        Id = 0,
                        Md5 = info.MD5,
                        Extension = info.Extension.TrimStart('.')
                    }
                });
                return new Return<MFileInfo>
                {
                    Status = EStatus.Success,
                    Data = info
                };
            }
            catch (Exception e)
            {
                LogHelper.Error("添加图片到素材库" + path + "-" + Enum.GetName(typeof(EForderType), EForderType.Video),
                    e);
                return new Return<MFileInfo>
                {
                    Status = EStatus.Failed,
                    Data = null,
                    Code = (long)ESystemError.FileNotExistError,
                    Message = "文件不存在:" + EnumExtensions.ToDesc(ESystemError.FileNotExistError)
                };
            }
        }

        /// <summary>
        /// Copies and makes a thumbnail only. It needs no account and writes no MD5 record.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Return<MFileInfo> AddVideoToLocalResources(
            string path)
        {
            try
            {
                var info = Cloud.GetFileInfo(path);
                if (info == null)
                {
                    return new Return<MFileInfo>
                    {
                        Code = (long)ESystemError.FileNotExistError,
                        Message = "路径错误,获取文件信息为空!",
                        Status = EStatus.Failed
                    };
                }
                string locImagePath = Path.Combine(
                    Config.GetUserMaterialPath(EPlatform.Huichuan, EForderType.Video),
                    info.MD5 + info.Extension);
                if (!File.Exists(locImagePath))
                {
                    File.Copy(info.FilePath, locImagePath);
                }
                CheckSaveThumbnail(locImagePath);
                return new Return<MFileInfo>
                {
                    Status = EStatus.Success,
                    Data = info
                };
            }
            catch (Exception e)
            {
                LogHelper.Error("添加图片到素材库" + path + "-" + Enum.GetName(typeof(EForderType), EForderType.Video),
                    e);
                return new Return<MFileInfo>
                {
                    Status = EStatus.Failed,
                    Data = null,
                    Code = (long)ESystemError.FileNotExistError,
                    Message = "文件不存在:" + EnumExtensions.ToDesc(ESystemError.FileNotExistError)
                };
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ReturnArray<McVideo> UploadVideo(long accountId, UploadVideo[] datas)
        {
            // BatchOper drives UploadVideos for the whole array through _instance. Its result is
            // returned unchanged after the follow-up below.
            var result = OperManager.BatchOper(EPlatform.Huichuan, accountId, datas, (auth, items) => _instance.UploadVideos(auth, items), EMaterialType.Unknown, EOperationType.Upload, null);
            // McVideo records are stored only when at least one item came back, using a default
            // Auth for the account.
            if (result.Datas != null && result.Datas.Length > 0)
            {
                ListMcVideo(Auth.GetAuth(EPlatform.Huichuan, accountId), result.Datas);
            }
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Return<MFileInfo> UploadVideo(
            long accountId,
            string videoPath,
            string fileName = null)
        {
            // No try block: a failing copy or upload throws straight to the caller, unlike the
            // Add* methods.
            var localInfo = Cloud.GetFileInfo(videoPath);
            if (localInfo == null)
            {
                return new Return<MFileInfo>
                {
                    Code = (long)ESystemError.FileNotExistError,
                    Message = "路径错误,获取文件信息为空!",
                    Status = EStatus.Failed
                };
            }
            string locImagePath = Path.Combine(
                Config.GetUserMaterialPath(EPlatform.Huichuan, EForderType.Video),
                localInfo.MD5 + localInfo.Extension);
            if (!File.Exists(locImagePath))
            {
                File.Copy(localInfo.FilePath, locImagePath);
            }

            // The cloud upload must succeed before the account upload is tried. On failure the
            // method returns UploadFileError and the local copy stays in place.
            QuaveNor.Ellanix.Result<ResultFileInfo> result = Cloud.UploadVideo(localInfo);
            if (result.status != ResutStatus.Success)
            {
                return new Return<MFileInfo>
                {
                    Code = (long)ESystemError.UploadFileError,
                    Status = EStatus.Failed,
                    Message = $"Query UploadVideo error:{result.status} {result?.head?.des}"
                };
            }
            // NoSaveSystemLog applies to the upload and the McVideo listing. The MD5 record
            // further down uses a separate default Auth.
            Auth common = Auth.GetAuth(EPlatform.Huichuan, accountId, DataOperation.NoSaveSystemLog);
            var upload = _instance.UploadVideos(common, new[]
            {
                new UploadVideo
                {
                    // An empty or null fileName falls back to the name GetFileInfo reported.
                    // VideoPath is the local copy, not the cloud result.
                    VideoName = string.IsNullOrEmpty(fileName) ? localInfo.FileName : fileName,
                    VideoPath = locImagePath
                }
            });
            // The thumbnail and both records are written only when the upload succeeded and
            // returned at least one item.
            if (upload.Status == EStatus.Success && upload.Datas != null && upload.Datas.Length > 0)
            {
                CheckSaveThumbnail(locImagePath);
                ListMcVideo(common, upload.Datas);
                Auth common2 = Auth.GetAuth(EPlatform.Huichuan, accountId);
                ListVideoMd5(common2, new[]
                {
                    new VideoMd5Info
                    {
                        // Only the first returned item's id is recorded. If HcVideoId is null,
                        // Value throws InvalidOperationException.
                        Id = upload.Datas[0].HcVideoId.Value,
                        Md5 = localInfo.MD5,
                        Extension = localInfo.Extension.TrimStart('.')
                    }
                });
            }
            // Code, Status and Message come from the account upload, but Data is localInfo even
            // when that upload failed.
            return new Return<MFileInfo>()
            {
                Code = upload.Code,
                Status = upload.Status,
                Message = upload.Message,
                Data = localInfo
            };
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Return<MFileInfo> UploadImage(
            long accountId,
            string imagePath)
        {
            var localInfo = Cloud.GetFileInfo(imagePath);
            if (localInfo == null)
            {
                return new Return<MFileInfo>
                {
                    Code = (long)ESystemError.FileNotExistError,
                    Message = "路径错误,获取文件信息为空!",
                    Status = EStatus.Failed
                };
            }
            string locImagePath = Path.Combine(
                Config.GetUserMaterialPath(EPlatform.Huichuan, EForderType.Image),
                localInfo.MD5 + localInfo.Extension);
            if (!File.Exists(locImagePath))
            {
                File.Copy(localInfo.FilePath, locImagePath);
            }

            // Unlike the video path, the account upload below is given the cloud URL rather than a
            // local path, so a missing URL stops the method.
            QuaveNor.Ellanix.Result<ResultFileInfo> result = Cloud.UploadImage(localInfo);
            if (result.status != ResutStatus.Success)
            {
                return new Return<MFileInfo>
                {
                    Code = (long)ESystemError.UploadFileError,
                    Status = EStatus.Failed,
                    Message = $"Query UploadVideo error:{result.status} {result?.head?.des}"
                };
            }
            if (result.body == null || string.IsNullOrEmpty(result.body.FileUrl))
            {
                return new Return<MFileInfo>
                {
                    Code = (long)ESystemError.UploadFileError,
                    Status = EStatus.Failed,
                    Message = $"上传图片失败。"
                };
            }
            // Calls the string-array overload of UploadImage with the single cloud URL.
            var upload = UploadImage(accountId, new[]
            {
                result.body.FileUrl
            });
            if (upload.Status == EStatus.Success && upload.Datas != null && upload.Datas.Length > 0)
            {
                Auth common = Auth.GetAuth(EPlatform.Huichuan, accountId);
                ListImageMd5(common, new[]
                {
                    new ImageMd5Info
                    {
                        // Uses the first returned item's Id. If it is null, Value throws
                        // InvalidOperationException.
                        Id = upload.Datas[0].Id.Value,
                        Md5 = localInfo.MD5,
                        Extension = localInfo.Extension.TrimStart('.')
                    }
                });
                // On success the caller's MFileInfo is updated with the returned image URL, and
                // Tag carries the whole returned record.
                localInfo.FileUrl = upload.Datas[0].HcImageUrl;
                localInfo.Tag = upload.Datas[0];
            }
            // Data is localInfo whether or not the account upload succeeded, so callers must check
            // Status.
            return new Return<MFileInfo>()
            {
                Code = upload.Code,
                Status = upload.Status,
                Message = upload.Message,
                Data = localInfo
            };
        }
        #endregion
    }
}
