/*
 * Manages Huichuan advertising material: local material files, uploads and deletions of images,
 * logos and videos, and lookups of reference data such as regions, interests, apps and landing
 * pages. Static entry points take an account id, resolve an Auth and delegate to instance methods
 * on the shared _instance, often through OperManager.BatchOper for batches. A single-file upload
 * copies the file into the user material folder under its MD5 name, pushes it to the cloud store,
 * registers it with the platform and then records an MD5-to-id row through Methods. Most instance
 * lookups call _service through the inherited Results or Result helper, map the response with
 * AdapterMaterial and cache any non-empty result through a Methods AddArray call.
 */
using Prilarix.Common;
using QuaveNor.Lanmenia.Api;
using QuaveNor.Model;
using QuaveNor.Ellanix;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using AppCategoryType = QuaveNor.Feed.Lanmenia.Model.AppCategoryType;
using ConvertMonitorType = QuaveNor.Feed.Lanmenia.Model.ConvertMonitorType;
using CreativeIndustryTree = QuaveNor.Feed.Lanmenia.Model.CreativeIndustryTree;
using ImageFileInfo = QuaveNor.Feed.Lanmenia.Model.ImageFileInfo;
using InterestType = QuaveNor.Feed.Lanmenia.Model.InterestType;
using McLogo = QuaveNor.Feed.Lanmenia.Model.McLogo;
using McVideo = QuaveNor.Feed.Lanmenia.Model.McVideo;
using RecommendType = QuaveNor.Feed.Lanmenia.Model.RecommendType;
using SitePage = QuaveNor.Feed.Lanmenia.Model.SitePage;
using TargetingPackageType = QuaveNor.Feed.Lanmenia.Model.TargetingPackageType;
using TreeItem = QuaveNor.Feed.Lanmenia.Model.TreeItem;
using UploadImage = QuaveNor.Feed.Lanmenia.Model.UploadImage;
using VideoFileInfo = QuaveNor.Feed.Lanmenia.Model.VideoFileInfo;
using WordPackageType = QuaveNor.Feed.Lanmenia.Model.WordPackageType;
using ImageMd5Info = QuaveNor.Feed.Lanmenia.Model.ImageMd5Info;
using LogoMd5Info = QuaveNor.Feed.Lanmenia.Model.LogoMd5Info;
using VideoMd5Info = QuaveNor.Feed.Lanmenia.Model.VideoMd5Info;
using UploadVideo = QuaveNor.Feed.Lanmenia.Model.UploadVideo;
using Log = QuaveNor.Common.Log;
using Xiaolu = QuaveNor.Ellanix;
using static QuaveNor.DataManager;
using MFileInfo = QuaveNor.Ellanix.Cloud.MFileInfo;
using AndroidApp = QuaveNor.Feed.Lanmenia.Model.AndroidAppInfo;
using IosApp = QuaveNor.Feed.Lanmenia.Model.IosAppInfo;

namespace QuaveNor.Lanmenia
{
    /// <summary>
    /// Instance members hold the service client and do the platform calls; the static members wrap
    /// them so callers need only an account id and never build an Auth themselves.
    /// </summary>
    public class Material : BasicApiHuichuan
    {
        #region 上传视频/图片
        /// <summary>
        /// 定义一个线程锁
        /// </summary>
        private static Semaphore _semaphore = new Semaphore(5, 5);
        /// <summary>
        /// Single instance behind every static entry point, so its _service client is shared by all
        /// accounts and by every thread that calls the static methods.
        /// </summary>
        private static Material _instance = new Material();
        /// <summary>
        /// Client for the material endpoints; instance methods never call it directly with an Auth,
        /// they pass a lambda that receives the request header from Results or Result.
        /// </summary>
        private MaterialService _service = new MaterialService();
        /// <summary>
        /// 添加图片到本地素材库
        /// </summary>
        /// <param name="accountId"></param>
        /// <param name="path"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Return<MFileInfo> AddImageToLocalResources(long accountId, string path)
        {
            // Any exception from the file lookup, the copy or the MD5 record is logged below and
            // turned into a -11 failure instead of reaching the caller.
            try
            {
                // GetFileInfo supplies the MD5, Extension and FilePath used below; a null result
                // stops here with code -11 before anything is copied or recorded.
                var fInfo = Xiaolu.Cloud.GetFileInfo(path);
                if (fInfo == null)
                {
                    return new Return<MFileInfo> {
                        Code = -11,
                        Message = "InvalidImageData",
                        Status = EStatus.Fail
                    };
                }

                // Files are named by content hash, so an image with MD5 value M and extension .jpg
                // becomes M.jpg; adding the same content twice maps to the same name.
                var p = System.IO.Path.Combine(Methods.GetUserMaterialPath(QuaveNor.EPlatform.Huichuan, EForderType.Image), fInfo.MD5 + fInfo.Extension);
                // File.Copy here does not overwrite, so this check keeps a second add of the same
                // content from failing with an IOException and simply reuses the existing copy.
                if (!System.IO.File.Exists(p))
                {
                    System.IO.File.Copy(fInfo.FilePath, p);
                }

                // Id 0 marks an image known only locally with no platform id yet; UploadImage
                // later records the real platform id. The extension is stored without its dot, so
                // .jpg is saved as jpg.
                Methods.ImageMd5_AddArray(Auth.GetAuth(QuaveNor.EPlatform.Huichuan, accountId), new ImageMd5Info[]{
                    new ImageMd5Info(){ Id = 0, Md5 = fInfo.MD5, Extension = fInfo.Extension.TrimStart('.')}});
                // On success the caller gets the file info, including the MD5 that names the local
                // copy.
                return new Return<MFileInfo> {
                    Status = EStatus.Success,
                    Data = fInfo
                };
            }
            catch (Exception ex)
            {
                // The log names the path and the folder type; the caller only sees the generic
                // AddLocalResourcesFail description with code -11.
                Log.Error($"添加图片[{path}]到本地素材库{System.Enum.GetName(typeof(EForderType), EForderType.Image)}", ex);
                return new Return<MFileInfo>
                {
                    Status = EStatus.Fail,
                    Data = null,
                    Code = -11,
                    Message = $"{EnumExtensions.ToDesc(ESystemError.AddLocalResourcesFail)}"
                };
            }
        }
        /// <summary>
        /// 添加视频到本地素材库
        /// </summary>
        /// <param name="accountId"></param>
        /// <param name="path"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Return<MFileInfo> AddVideoToLocalResources(long accountId, string path)
        {
            try
            {
                // Same flow as AddImageToLocalResources, using the video folder and also writing a
                // preview image.
                var fInfo = Xiaolu.Cloud.GetFileInfo(path);
                if (fInfo == null)
                {
                    return new Return<MFileInfo> {
                        Code = -11,
                        Message = "InvalidImageData",
                        Status = EStatus.Fail
                    };
                }

                // The folder is kept in fPath because both the video copy and its preview PNG are
                // written there.
                var fPath = Methods.GetUserMaterialPath(QuaveNor.EPlatform.Huichuan, EForderType.Video);
                var p = System.IO.Path.Combine(fPath, fInfo.MD5 + fInfo.Extension);
                if (!System.IO.File.Exists(p))
                {
                    System.IO.File.Copy(fInfo.FilePath, p);
                }

                // The frame is read from the copied file p rather than the original path; when no
                // frame comes back, no preview is written and the call still succeeds.
                var bp = MaterialHelper.GetThumbnail(p);
                if (bp != null)
                {
                    // The preview is saved as MD5.png beside the video, e.g. M.mp4 gets M.png;
                    // UploadVideo later writes the same name with a resized frame.
                    MaterialHelper.SaveBitmap(bp, System.IO.Path.Combine(fPath, fInfo.MD5 + ".png"), System.Drawing.Imaging.ImageFormat.Png);
                }

                // Id 0 records the video as local only; UploadVideo replaces this link with the
                // platform HcVideoId after a successful upload.
                Methods.VideoMd5_AddArray(Auth.GetAuth(QuaveNor.EPlatform.Huichuan, accountId), new VideoMd5Info[]{
                    new VideoMd5Info(){ Id = 0, Md5 = fInfo.MD5, Extension = fInfo.Extension.TrimStart('.')}});

                return new Return<MFileInfo>
                {
                    Status = EStatus.Success,
                    Data = fInfo
                };
            }
            catch (Exception ex)
            {
                Log.Error($"添加图片[{path}]到本地素材库{System.Enum.GetName(typeof(EForderType), EForderType.Video)}", ex);
                return new Return<MFileInfo>
                {
                    Status = EStatus.Fail,
                    Data = null,
                    Code = -11,
                    Message = $"{EnumExtensions.ToDesc(ESystemError.AddLocalResourcesFail)}"
                };
            }
        }

        /// <summary>
        /// 上传视频
        /// </summary>
        /// <param name="accountId"></param>
        /// <param name="datas"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ReturnArray<McVideo> UploadVideo(long accountId, UploadVideo[] datas)
        {
            // BatchOper resolves the Auth for the account and calls uploadVideo through _instance
            // with the items it passes as edits; the Video and Add tags tell it which operation it
            // is running.
            return OperManager.BatchOper<UploadVideo, McVideo>(QuaveNor.EPlatform.Huichuan, accountId, datas, (auth, edits) => _instance.uploadVideo(auth, edits), EMaterialType.Video, EOperationType.Add);
        }

        /// <summary>
        /// 创建上传视频任务
        /// </summary>
        /// <param name="accountId"></param>
        /// <param name="datas"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static IProgress UploadVideoTask(long accountId, UploadVideo[] datas)
        {
            // Builds a task that does nothing until its StartRunFunction runs; the title combines
            // the platform description, the account id and the material type description.
            return new Progress($"{Extensions.ToDesc(QuaveNor.EPlatform.Huichuan)}平台用户{accountId}{Extensions.ToDesc(EMaterialType.Video)}", null)
            {
                StartRunFunction = (task, parent) =>
                {
                    // count is captured by the lambda and grows by each batch length, so after
                    // batches of 10 and 5 items the task shows 15 processed. Each failed item
                    // writes a six-column log row: platform, account, an empty column, the video
                    // name from the failed item, the error code and the message.
                    int count = 0;
                    // The whole batch result is kept in task.Tag so whoever holds the task can
                    // read the per-item outcomes afterwards.
                    task.Tag = OperManager.BatchOper<UploadVideo, McVideo>(QuaveNor.EPlatform.Huichuan, accountId, datas, (auth, edits) =>
                    {
                        var result = _instance.uploadVideo(auth, edits);
                        count += edits.Length;
                        task.SetValue(count);
                        return result;
                    }, EMaterialType.Video, EOperationType.Add, (auth, fail, edits) => task.WriteLog(new string[] { Extensions.ToDesc(auth.Plat), auth.AccountId.ToString(), string.Empty, fail.GetItem(edits).VideoName, fail.Code.ToString(), fail.Message }));
                    // Completed is returned even when items failed; failures show only in the log
                    // rows and in task.Tag.
                    return ProgressState.Completed;
                }
            };
        }

        /// <summary>
        /// 上传视频
        /// </summary>
        /// <param name="accountId"></param>
        /// <param name="videoPath"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Return<MFileInfo> UploadVideo(long accountId, string videoPath)
        {
            try
            {
                // At most five of these uploads run at once across all callers; waiting inside try
                // lets the finally block release the slot on every return path, early failures
                // included.
                _semaphore.WaitOne();

                #region 生成文件名
                // The local copy below uses the same MD5 naming as AddVideoToLocalResources, so a
                // video already added locally is not copied again.
                var fInfo = Xiaolu.Cloud.GetFileInfo(videoPath);

                var fPath = Methods.GetUserMaterialPath(QuaveNor.EPlatform.Huichuan, EForderType.Video);
                var p = System.IO.Path.Combine(fPath, fInfo.MD5 + fInfo.Extension);
                if (!System.IO.File.Exists(p))
                {
                    System.IO.File.Copy(fInfo.FilePath, p);
                }
                #endregion

                // The file goes to the cloud store first; a non-success status returns -8 before
                // the platform is contacted, and head?.des appends the store's description when
                // present.
                var result = Xiaolu.Cloud.UploadVideo(fInfo);
                if (result.status != Xiaolu.ResutStatus.Success)
                {
                    return new Return<MFileInfo> { Code = -8, Status = EStatus.Fail, Message = $"上传图片错误[{result.status}]{result?.head?.des}" };
                }
                // Registration uses an Auth obtained with DataOperation.Note, and the McVideo
                // records are written explicitly further down once the dimensions are filled in.
                var noteAuth = Auth.GetAuth(QuaveNor.EPlatform.Huichuan, accountId, DataOperation.Note);
                // The platform gets the local material copy p as the path, not the caller's
                // original path, and the original file name as the video name.
                var returnResult = _instance.uploadVideo(noteAuth, new UploadVideo[] { new UploadVideo { VideoName = fInfo.FileName, VideoPath = p } });
                // Only a successful call with at least one returned video leads to local records;
                // otherwise the platform's code, status and message are passed back with no
                // records written.
                if (returnResult.Status == EStatus.Success && returnResult.Datas != null && returnResult.Datas.Length > 0)
                {
                    // Up to three attempts with a 500 ms pause after each miss, so a frame that
                    // never appears costs about 1.5 seconds before the preview is skipped.
                    int tryCount = 3;
                    System.Drawing.Bitmap newBit = null;
                    while (tryCount > 0)
                    {
                        newBit = MaterialHelper.GetThumbnail(p);
                        if (newBit != null)
                        {
                            break;
                        }
                        tryCount--;
                        Thread.Sleep(500);
                    }
                    if (newBit != null)
                    {
                        // Width and Height are set before the records are stored, so the saved
                        // McVideo carries the dimensions of the extracted frame.
                        returnResult.Datas[0].Width = newBit.Width;
                        returnResult.Datas[0].Height = newBit.Height;
                        // VideoFromat follows from Width and Height on the McVideo model.
                        //缩小图片
                        System.Drawing.Bitmap smallBit = null;
                        // Both targets keep their format's ratio, 640:360 being 16:9 and 720:1280
                        // being 9:16, so the smaller preview is not distorted.
                        if (returnResult.Datas[0].VideoFromat == EVideoFormat.Format_16_9)
                        {
                            smallBit = MaterialHelper.ResizeImage(newBit, 640, 360, System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic);
                        }
                        else if (returnResult.Datas[0].VideoFromat == EVideoFormat.Format_9_16)
                        {
                            smallBit = MaterialHelper.ResizeImage(newBit, 720, 1280, System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic);
                        }
                        // Any other format, or a resize that returns nothing, keeps the full-size
                        // frame as the preview.
                        if (smallBit == null)
                        {
                            smallBit = newBit;
                        }

                        // Overwrites any preview written earlier by AddVideoToLocalResources under
                        // the same MD5.png name.
                        MaterialHelper.SaveBitmap(smallBit, System.IO.Path.Combine(fPath, fInfo.MD5 + ".png"), System.Drawing.Imaging.ImageFormat.Png);
                    }

                    // All returned videos are stored, but only the first has had its dimensions
                    // filled in above.
                    Methods.McVideo_AddArray(noteAuth, returnResult.Datas);
                    // Only the first returned video is linked to the MD5; reading HcVideoId.Value
                    // throws when the id is absent, which ends in the catch below with code -4.
                    Methods.VideoMd5_AddArray(Auth.GetAuth(QuaveNor.EPlatform.Huichuan, accountId), new VideoMd5Info[] { new VideoMd5Info { Id = returnResult.Datas[0].HcVideoId.Value, Md5 = fInfo.MD5, Extension = fInfo.Extension.TrimStart('.') } });
                }
                // The platform's code, status and message are passed through unchanged, with the
                // file info attached in every case that reaches here.
                return new Return<MFileInfo>
                {
                    Code = returnResult.Code,
                    Status = returnResult.Status,
                    Message = returnResult.Message,
                    Data = fInfo
                };
            }
            catch (Exception ex)
            {
                Log.Error("上传视频失败", ex);
                // Every exception in this method, from the file lookup to the MD5 record, ends as
                // this generic -4 failure after being logged.
                return new Return<MFileInfo> { Status = EStatus.Fail, Code = -4, Message = "本地文件视频失败" };
            }
            finally
            {
                // Runs on every exit from the try block so the semaphore slot is returned.
                _semaphore.Release();
            }
        }

        /// <summary>
        /// 上传图片
        /// </summary>
        /// <param name="accountId"></param>
        /// <param name="imagePath"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Return<MFileInfo> UploadImage(long accountId, string imagePath)
        {
            // Unlike the video upload, this method has no try/catch and no semaphore, so
            // exceptions from the file lookup, copy or upload reach the caller.
            var fInfo = Xiaolu.Cloud.GetFileInfo(imagePath);

            var p = System.IO.Path.Combine(Methods.GetUserMaterialPath(QuaveNor.EPlatform.Huichuan, EForderType.Image), fInfo.MD5 + fInfo.Extension);
            if (!System.IO.File.Exists(p))
            {
                System.IO.File.Copy(fInfo.FilePath, p);
            }

            // The file goes to the cloud store first; a non-success status returns -8 before the
            // platform is contacted.
            var result = Xiaolu.Cloud.UploadImage(fInfo);
            if (result.status != Xiaolu.ResutStatus.Success)
            {
                return new Return<MFileInfo> { Code = -8, Status = EStatus.Fail, Message = $"上传图片错误[{result.status}]{result?.head?.des}" };
            }

            // The platform step needs the cloud URL, so an empty body or URL is treated as a
            // failure with the same -8 code.
            if (result.body == null || string.IsNullOrEmpty(result.body.FileUrl))
            {
                return new Return<MFileInfo> { Code = -8, Status = EStatus.Fail, Message = $"上传图片错误，返回大鱼的URL为空" };
            }

            // The platform is handed the cloud URL rather than the file, through the batch
            // overload, so BatchOper and uploadImage do the registration and the UploadImage
            // caching.
            var returnResult = UploadImage(accountId, new string[] { result.body.FileUrl });
            if (returnResult.Status == EStatus.Success && returnResult.Datas != null && returnResult.Datas.Length > 0)
            {
                // The image's platform Id from the first returned record is linked to the MD5,
                // replacing the local-only Id 0 link.
                Methods.ImageMd5_AddArray(Auth.GetAuth(QuaveNor.EPlatform.Huichuan, accountId), new ImageMd5Info[]{
                    new ImageMd5Info(){ Id = returnResult.Datas[0].Id.Value, Md5 = fInfo.MD5, Extension=fInfo.Extension.TrimStart('.') }});

                // On success the returned file info carries the platform's HcImageUrl as its
                // FileUrl.
                fInfo.FileUrl = returnResult.Datas[0].HcImageUrl;
            }

            // Status, code and message come from the platform call, so a cloud success followed by
            // a platform failure is reported as a failure.
            return new Return<MFileInfo>
            {
                Code = returnResult.Code,
                Status = returnResult.Status,
                Message = returnResult.Message,
                Data = fInfo
            };
        }

        /// <summary>
        /// 上传Logo
        /// </summary>
        /// <param name="accountId"></param>
        /// <param name="imagePath"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Return<MFileInfo> UploadLogo(long accountId, string imagePath)
        {
            // Follows UploadImage step for step but registers through the logo batch, records a
            // LogoMd5 row keyed by LogoId and leaves fInfo.FileUrl unchanged.
            var fInfo = Xiaolu.Cloud.GetFileInfo(imagePath);

            // Logos share the image folder and the same MD5 naming, so an image and a logo with
            // identical content use one local copy.
            var p = System.IO.Path.Combine(Methods.GetUserMaterialPath(QuaveNor.EPlatform.Huichuan, EForderType.Image), fInfo.MD5 + fInfo.Extension);
            if (!System.IO.File.Exists(p))
            {
                System.IO.File.Copy(fInfo.FilePath, p);
            }

            // The logo goes through the same cloud image upload as ordinary images.
            var result = Xiaolu.Cloud.UploadImage(fInfo);
            if (result.status != Xiaolu.ResutStatus.Success)
            {
                return new Return<MFileInfo> { Code = -8, Status = EStatus.Fail, Message = $"上传图片错误[{result.status}]{result?.head?.des}" };
            }

            if (result.body == null || string.IsNullOrEmpty(result.body.FileUrl))
            {
                return new Return<MFileInfo> { Code = -8, Status = EStatus.Fail, Message = $"上传图片错误，返回大鱼的URL为空" };
            }

            // The cloud URL is registered as a logo through the batch overload, which caches it
            // with McLogo_AddArray.
            var returnResult = UploadLogo(accountId, new string[] { result.body.FileUrl });
            if (returnResult.Status == EStatus.Success && returnResult.Datas != null && returnResult.Datas.Length > 0)
            {
                // Only the first returned logo is linked to the MD5; LogoId.Value throws when the
                // id is absent.
                Methods.LogoMd5_AddArray(Auth.GetAuth(QuaveNor.EPlatform.Huichuan, accountId), new LogoMd5Info[]{
                    new LogoMd5Info(){ Id = returnResult.Datas[0].LogoId.Value, Md5 = fInfo.MD5, Extension=fInfo.Extension.TrimStart('.') }});
            }

            return new Return<MFileInfo>
            {
                Code = returnResult.Code,
                Status = returnResult.Status,
                Message = returnResult.Message,
                Data = fInfo
            };
        }

        /// <summary>
        /// 上传图片
        /// </summary>
        /// <param name="accountId"></param>
        /// <param name="datas"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ReturnArray<UploadImage> UploadImage(long accountId, string[] datas)
        {
            // datas.ToArray() hands BatchOper a copy of the URL array, and a null datas throws
            // here before any call is made.
            return OperManager.BatchOper<string, UploadImage>(QuaveNor.EPlatform.Huichuan, accountId, datas.ToArray(), (auth, edits) => _instance.uploadImage(auth, edits), EMaterialType.Image, EOperationType.Add);
        }

        /// <summary>
        /// 创建Logo的任务
        /// </summary>
        /// <param name="accountId"></param>
        /// <param name="datas"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static IProgress UploadLogoTask(long accountId, string[] datas)
        {
            // Same shape as UploadVideoTask, with logo URLs as items and the URL itself written as
            // the item column of each failure row.
            return new Progress($"{Extensions.ToDesc(QuaveNor.EPlatform.Huichuan)}平台用户{accountId}{Extensions.ToDesc(EMaterialType.Logo)}", null)
            {
                StartRunFunction = (task, parent) =>
                {
                    int count = 0;
                    // count grows by each batch length and is pushed to the task after every
                    // batch; the batch result ends up in task.Tag.
                    task.Tag = OperManager.BatchOper<string, McLogo>(QuaveNor.EPlatform.Huichuan, accountId, datas.ToArray(), (auth, edits) =>
                    {
                        var result = _instance.uploadLogo(auth, edits);
                        count += edits.Length;
                        task.SetValue(count);
                        return result;
                    }, EMaterialType.Logo, EOperationType.Add, (auth, fail, edits) => task.WriteLog(new string[] { Extensions.ToDesc(auth.Plat), auth.AccountId.ToString(), string.Empty, fail.GetItem(edits), fail.Code.ToString(), fail.Message }));
                    // Completed is returned regardless of per-item failures, which are visible
                    // only in the log rows and task.Tag.
                    return ProgressState.Completed;
                }
            };
        }


        /// <summary>
        /// 创建Image的任务
        /// </summary>
        /// <param name="accountId"></param>
        /// <param name="datas"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static IProgress UploadImageTask(long accountId, string[] datas)
        {
            // Same shape as UploadLogoTask but uploads ordinary images through uploadImage with
            // the Image type in the title.
            return new Progress($"{Extensions.ToDesc(QuaveNor.EPlatform.Huichuan)}平台用户{accountId}{Extensions.ToDesc(EMaterialType.Image)}", null)
            {
                StartRunFunction = (task, parent) =>
                {
                    int count = 0;
                    // count grows by each batch length, e.g. two batches of 20 show 40, and the
                    // overall result is kept in task.Tag.
                    task.Tag = OperManager.BatchOper<string, UploadImage>(QuaveNor.EPlatform.Huichuan, accountId, datas.ToArray(), (auth, edits) =>
                    {
                        var result = _instance.uploadImage(auth, edits);
                        count += edits.Length;
                        task.SetValue(count);
                        return result;
                    }, EMaterialType.Image, EOperationType.Add, (auth, fail, edits) => task.WriteLog(new string[] { Extensions.ToDesc(auth.Plat), auth.AccountId.ToString(), string.Empty, fail.GetItem(edits), fail.Code.ToString(), fail.Message }));
                    // Completed is returned regardless of per-item failures.
                    return ProgressState.Completed;
                }
            };
        }

        /// <summary>
        /// 删除图片
        /// </summary>
        /// <param name="accountId"></param>
        /// <param name="datas"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ReturnArray<DeleteReturnItem> DeleteImage(long accountId, long[] datas)
        {
            // OperManager.Check receives the first deleteImage result, the ids of the batch and a
            // delegate that reissues deleteImage for a given subset of ids.
            return OperManager.BatchOper<long, DeleteReturnItem>(QuaveNor.EPlatform.Huichuan, accountId, datas.ToArray(), (auth, edits) => OperManager.Check(_instance.deleteImage(auth, edits), edits, _del => _instance.deleteImage(auth, _del)), EMaterialType.Image, EOperationType.Delete);
        }
        /// <summary>
        /// 上传Logo
        /// </summary>
        /// <param name="accountId"></param>
        /// <param name="datas"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ReturnArray<McLogo> UploadLogo(long accountId, string[] datas)
        {
            // Batch counterpart of UploadLogo(accountId, path); it takes already uploaded URLs,
            // not local files.
            return OperManager.BatchOper<string, McLogo>(QuaveNor.EPlatform.Huichuan, accountId, datas.ToArray(), (auth, edits) => _instance.uploadLogo(auth, edits), EMaterialType.Logo, EOperationType.Add);
        }

        /// <summary>
        /// 删除Logo
        /// </summary>
        /// <param name="accountId"></param>
        /// <param name="datas"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ReturnArray<DeleteReturnItem> DeleteLogo(long accountId, long[] datas)
        {
            // Same pattern as DeleteImage: Check gets the first deleteLogo result, the ids and a
            // delegate that reissues deleteLogo for a subset.
            return OperManager.BatchOper<long, DeleteReturnItem>(QuaveNor.EPlatform.Huichuan, accountId, datas.ToArray(), (auth, edits) => OperManager.Check(_instance.deleteLogo(auth, edits), edits, _del => _instance.deleteLogo(auth, _del)), EMaterialType.Logo, EOperationType.Delete);
        }


        /// <summary>
        /// 删除视频
        /// </summary>
        /// <param name="accountId"></param>
        /// <param name="datas"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ReturnArray<DeleteReturnItem> DeleteVideo(long accountId, long[] datas)
        {
            // Same pattern as DeleteImage for videos, with deleteVideo as both the first call and
            // the delegate handed to Check.
            return OperManager.BatchOper<long, DeleteReturnItem>(QuaveNor.EPlatform.Huichuan, accountId, datas.ToArray(), (auth, edits) => OperManager.Check(_instance.deleteVideo(auth, edits), edits, _del => _instance.deleteVideo(auth, _del)), EMaterialType.Video, EOperationType.Delete);
        }

        /// <summary>
        /// 本地Logo列表（按ID）
        /// </summary>
        /// <param name="accountId"></param>
        /// <param name="logoIds"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ReturnArray<ImageFileInfo> LogoList(long accountId, List<long> logoIds = null)
        {
            // A null list becomes an empty one, and the lookup still runs with an empty key array.
            if (logoIds == null)
            {
                logoIds = new List<long>();
            }
            // Reads only the local MD5 records, with no platform call, and always reports success
            // with code 0.
            return new ReturnArray<ImageFileInfo>
            {
                Code = 0,
                Datas = Methods.LogoMd5_DetailListArray(Auth.GetAuth(QuaveNor.EPlatform.Huichuan, accountId), logoIds.Select(id => (object)id).ToArray()).ToArray(),
                Status = EStatus.Success
            };
        }

        /// <summary>
        /// 本地Logo列表（按MD5）
        /// </summary>
        /// <param name="accountId"></param>
        /// <param name="logoMd5"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ReturnArray<ImageFileInfo> LogoList(long accountId, List<string> logoMd5)
        {
            // Unlike the id overload, null or empty input skips the query entirely and returns an
            // empty success.
            var list = new List<ImageFileInfo>();
            if (logoMd5 != null && logoMd5.Count > 0)
            {
                // MD5 strings are boxed into an object array, the same key shape the id overload
                // uses.
                list.AddRange(Methods.LogoMd5_DetailListArray(Auth.GetAuth(QuaveNor.EPlatform.Huichuan, accountId), logoMd5.Select(md5 => (object)md5).ToArray()));
            }
            return new ReturnArray<ImageFileInfo>
            {
                Code = 0,
                Datas = list.ToArray(),
                Status = EStatus.Success
            };
        }

        /// <summary>
        /// 本地图片列表（按ID）
        /// </summary>
        /// <param name="accountId"></param>
        /// <param name="imageIds"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ReturnArray<ImageFileInfo> ImageList(long accountId, List<long> imageIds = null)
        {
            // A null list becomes an empty one, and the lookup still runs with an empty key array.
            if (imageIds == null)
            {
                imageIds = new List<long>();
            }
            // Reads only the local image MD5 records and always reports success with code 0.
            return new ReturnArray<ImageFileInfo>
            {
                Code = 0,
                Datas = Methods.ImageMd5_DetailListArray(Auth.GetAuth(QuaveNor.EPlatform.Huichuan, accountId), imageIds.Select(id => (object)id).ToArray()).ToArray(),
                Status = EStatus.Success
            };
        }

        /// <summary>
        /// 本地图片列表（按MD5）
        /// </summary>
        /// <param name="accountId"></param>
        /// <param name="imageMd5"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ReturnArray<ImageFileInfo> ImageList(long accountId, List<string> imageMd5)
        {
            // Null or empty input skips the query and returns an empty success.
            var list = new List<ImageFileInfo>();
            if (imageMd5 != null && imageMd5.Count > 0)
            {
                // MD5 strings are boxed into an object array for the shared lookup.
                list.AddRange(Methods.ImageMd5_DetailListArray(Auth.GetAuth(QuaveNor.EPlatform.Huichuan, accountId), imageMd5.Select(md5 => (object)md5).ToArray()));
            }
            return new ReturnArray<ImageFileInfo>
            {
                Code = 0,
                Datas = list.ToArray(),
                Status = EStatus.Success
            };
        }

        /// <summary>
        /// 本地视频列表（按ID）
        /// </summary>
        /// <param name="accountId"></param>
        /// <param name="videoIds"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ReturnArray<VideoFileInfo> VideoList(long accountId, List<long> videoIds = null)
        {
            // A null list becomes an empty one, and the lookup still runs with an empty key array.
            if (videoIds == null)
            {
                videoIds = new List<long>();
            }
            // Reads only the local video MD5 records and always reports success with code 0.
            return new ReturnArray<VideoFileInfo>
            {
                Code = 0,
                Datas = Methods.VideoMd5_DetailListArray(Auth.GetAuth(QuaveNor.EPlatform.Huichuan, accountId), videoIds.Select(id => (object)id).ToArray()).ToArray(),
                Status = EStatus.Success
            };
        }

        /// <summary>
        /// 本地视频列表（按MD5）
        /// </summary>
        /// <param name="accountId"></param>
        /// <param name="videoMd5"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ReturnArray<VideoFileInfo> VideoList(long accountId, List<string> videoMd5)
        {
            // Null or empty input skips the query and returns an empty success.
            var list = new List<VideoFileInfo>();
            if (videoMd5 != null && videoMd5.Count > 0)
            {
                // MD5 strings are boxed into an object array for the shared lookup.
                list.AddRange(Methods.VideoMd5_DetailListArray(Auth.GetAuth(QuaveNor.EPlatform.Huichuan, accountId), videoMd5.Select(md5 => (object)md5).ToArray()));
            }
            return new ReturnArray<VideoFileInfo>
            {
                Code = 0,
                Datas = list.ToArray(),
                Status = EStatus.Success
            };
        }
        #endregion

        #region 基础数据
        /// <summary>
        /// 推荐方案列表
        /// </summary>
        /// <param name="accountId"></param>
        /// <param name="rFilter"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ReturnArray<RecommendType> ListRecommend(long accountId, RecommendFilter rFilter)
        {
            // Each static lookup below resolves the Auth per call from the account id.
            var auth = Auth.GetAuth(QuaveNor.EPlatform.Huichuan, accountId);

            // Recommendations are returned straight from the service and, unlike most lookups
            // here, are not cached through Methods.
            var result = _instance.recommend(auth, rFilter);
            return result;
        }

        /// <summary>
        /// 垂直行业分类列表
        /// </summary>
        /// <param name="accountId"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ReturnArray<AppCategoryType> ListAppCategory(long accountId)
        {
            var auth = Auth.GetAuth(QuaveNor.EPlatform.Huichuan, accountId);

            // GetAppCategory caches any non-empty result before it is returned.
            var result = _instance.GetAppCategory(auth);
            return result;
        }

        /// <summary>
        /// 创意行业分类的树形结构
        /// </summary>
        /// <param name="accountId"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ReturnArray<CreativeIndustryTree> ListCreativeIndustryTree(long accountId)
        {
            var auth = Auth.GetAuth(QuaveNor.EPlatform.Huichuan, accountId);

            // GetCreativeIndustryTree caches any non-empty result before it is returned.
            var result = _instance.GetCreativeIndustryTree(auth);
            return result;
        }

        /// <summary>
        /// 视频列表查询
        /// </summary>
        /// <param name="accountId"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ReturnArray<McVideo> ListMcVideo(long accountId)
        {
            var auth = Auth.GetAuth(QuaveNor.EPlatform.Huichuan, accountId);
            // Whether the videos are cached depends on the DataType of the resolved Auth, as
            // GetMcVideo skips caching for Note.
            return _instance.GetMcVideo(auth);
        }

        /// <summary>
        /// 图片列表查询
        /// </summary>
        /// <param name="accountId"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ReturnArray<UploadImage> ListUploadImage(long accountId)
        {
            var auth = Auth.GetAuth(QuaveNor.EPlatform.Huichuan, accountId);

            // Whether the images are cached depends on the DataType of the resolved Auth, as
            // GetUploadImage skips caching for Note.
            return _instance.GetUploadImage(auth);
        }

        /// <summary>
        /// 落地页列表
        /// </summary>
        /// <param name="accountId"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ReturnArray<SitePage> ListSitePage(long accountId)
        {
            var auth = Auth.GetAuth(QuaveNor.EPlatform.Huichuan, accountId);

            // GetSitePage caches any non-empty result before it is returned.
            return _instance.GetSitePage(auth);
        }

        /// <summary>
        /// 获取广告转化配置
        /// </summary>
        /// <param name="accountId"></param>
        /// <param name="convertType">1 下载,2 拨打电话,3 提交表单,4 落地页链接转化</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ReturnArray<AdConvertInfo> ListAdConvert(long accountId, int convertType)
        {
            var auth = Auth.GetAuth(QuaveNor.EPlatform.Huichuan, accountId);

            // convertType is passed through unchanged; its meaning is given in the parameter
            // comment above.
            return _instance.GetAdConvert(auth, convertType);
        }
        #endregion

        #region 地区、行业、兴趣等数据查询
        /// <summary>
        /// 提供大区/省/市/县/区级别的地域选项，包括支持定向的地域列表
        /// </summary>
        /// <param name="auth"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ReturnArray<TreeItem> ListRegion(Auth auth)
        {
            // Provinces and county trees come from two separate calls and are merged below into
            // one flat set of regions.
            var result = Results<MaterialService.MaterialprovincesResponse, TreeItem>(auth, head => _service.getProvince(head), data => data?.provinces == null ? null : AdapterMaterial.ToTreeItem(data.provinces));
            // A failure here does not change the returned result, which is the province call only.
            var result2 = Results<MaterialService.MaterialcountyTreesResponse, TreeItem>(auth, head => _service.getCounty(head), data => data?.countyTrees == null ? null : AdapterMaterial.ToTreeItem(data.countyTrees));
            Dictionary<int, TreeItem> dict = new Dictionary<int, TreeItem>();
            // Both trees must be present before any flattening is done; with either one missing
            // the dictionary stays empty.
            if (result.Datas != null && result2.Datas != null)
            {
                // Provinces are flattened first, so where an id appears in both trees the province
                // entry and its level and parent are kept.
                Each(dict, result.Datas);
                Each(dict, result2.Datas);
            }

            // Storage is gated on the province result alone, and what is stored is the merged set
            // from both trees.
            if (result.Datas != null && result.Datas.Length > 0)
            {
                Methods.Region_AddArray(auth, dict.Values.ToArray());
            }

            // Only the province tree is returned; the county data ends up solely in the Region
            // store.
            return result;
        }

        /// <summary>
        /// 将地域树展开到字典中，并设置层级和父级
        /// </summary>
        /// <param name="dict"></param>
        /// <param name="items"></param>
        /// <param name="parentId"></param>
        /// <param name="level"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Each(Dictionary<int, TreeItem> dict, TreeItem[] items, int? parentId = null, int level = -1)
        {
            // A null Children array ends the recursion at a leaf.
            if (dict == null || items == null)
            {
                return;
            }
            // level starts at -1, so top items get 0 and their children 1: province 11 with city
            // 1101 gives 11 level 0 parent null and 1101 level 1 parent 11.
            level++;
            foreach (var item in items)
            {
                TreeItem exist;
                // The first occurrence of an id wins; a later duplicate keeps neither its level
                // nor its parent.
                if (!dict.TryGetValue(item.Id.Value, out exist))
                {
                    // The tree item itself is stored and its Level and Parent are set on that
                    // object, not on a copy.
                    exist = item;
                    exist.Level = level;
                    exist.Parent = parentId;
                    dict[item.Id.Value] = exist;
                }
                // Children are visited even when the parent id was already present, so nodes found
                // only in the second tree are still collected.
                Each(dict, item.Children, item.Id, level);
            }
        }

        /// <summary>
        /// 获取广告转化配置
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="convertType"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ReturnArray<AdConvertInfo> GetAdConvert(Auth auth, int convertType)
        {
            // The response's adConverts list is mapped through AdapterMaterial; a missing list
            // maps to null and nothing is cached.
            var result = Results<MaterialService.MaterialadConvertsResponse, AdConvertInfo>(auth, head => _service.getAdConvert(head, convertType), data => data?.adConverts == null ? null : AdapterMaterial.ToAdConvertType(data.adConverts));
            if (result.Datas != null && result.Datas.Length > 0)
            {
                Methods.AdConvertType_AddArray(auth, result.Datas);
            }

            return result;
        }

        /// <summary>
        /// 安卓应用下载渠道配置，包括应用市场/联盟的包名等配置。
        /// </summary>
        /// <param name="auth"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ReturnArray<AndroidApp> ListAndroidApp(Auth auth)
        {
            // Same fetch, map and cache pattern, for the Android app download channel
            // configuration.
            var result = Results<MaterialService.MaterialandResponse, AndroidApp>(auth, head => _service.getAndroidApps(head), data => data?.androidApps == null ? null : AdapterMaterial.ToAndroidApp(data.androidApps));
            if (result.Datas != null && result.Datas.Length > 0)
            {
                Methods.AndroidApp_AddArray(auth, result.Datas);
            }

            return result;
        }

        /// <summary>
        /// 苹果IOS应用，通过应用AppId查询
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="appId"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Return<IosApp> GetIosApp(Auth auth, long appId)
        {
            // A single-item Result call rather than Results, because one app is looked up by its
            // AppId.
            var result = Result<MaterialService.MaterialiosAppResponse, IosApp>(auth, head => _service.getIosAppByAppId(head, appId), data => data?.iosApp == null ? null : AdapterMaterial.ToIosApp(data.iosApp));
            if (result.Data != null)
            {
                // The single app is wrapped in a one-item array to use the array store.
                Methods.IosApp_AddArray(auth, new IosApp[] { result.Data });
            }

            return result;
        }

        /// <summary>
        /// 兴趣定向
        /// </summary>
        /// <param name="auth"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ReturnArray<InterestType> ListInterest(Auth auth)
        {
            // Interest targeting types are cached whenever the call returns any.
            var result = Results<MaterialService.MaterialinterestTypesResponse, InterestType>(auth, head => _service.getInterest(head), data => data?.interestTypes == null ? null : AdapterMaterial.ToInterestType(data.interestTypes));
            if (result.Datas != null && result.Datas.Length > 0)
            {
                Methods.Interest_AddArray(auth, result.Datas);
            }

            return result;
        }

        /// <summary>
        /// 垂直行业分类列表
        /// </summary>
        /// <param name="auth"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ReturnArray<AppCategoryType> GetAppCategory(Auth auth)
        {
            // App categories are cached whenever the call returns any; ListAppCategory is the
            // static entry point for this method.
            var result = Results<MaterialService.MaterialappResponse, AppCategoryType>(auth, head => _service.getAppCategory(head), data => data?.appCategories == null ? null : AdapterMaterial.ToAppCategoryType(data.appCategories));
            if (result.Datas != null && result.Datas.Length > 0)
            {
                Methods.AppCategory_AddArray(auth, result.Datas);
            }
            return result;
        }

        /// <summary>
        /// 获取转化监测方式配置
        /// </summary>
        /// <param name="auth"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ReturnArray<ConvertMonitorType> ListConvertMonitor(Auth auth)
        {
            // The response type here is MaterialconvertInfo, whose convertMonitorTypes list is
            // mapped and cached.
            var result = Results<MaterialService.MaterialconvertInfo, ConvertMonitorType>(auth, head => _service.getConvertType(head), data => data?.convertMonitorTypes == null ? null : AdapterMaterial.ToConvertMonitorType(data.convertMonitorTypes));
            if (result.Datas != null && result.Datas.Length > 0)
            {
                Methods.ConvertMonitorType_AddArray(auth, result.Datas);
            }

            return result;
        }

        /// <summary>
        /// 创意行业分类的树形结构
        /// </summary>
        /// <param name="auth"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ReturnArray<CreativeIndustryTree> GetCreativeIndustryTree(Auth auth)
        {
            // Creative industry types are mapped to CreativeIndustryTree and cached when any come
            // back.
            var result = Results<MaterialService.MaterialcreatResponse, CreativeIndustryTree>(auth, head => _service.getCreativeIndustry(head), data => data?.creativeIndustryTypes == null ? null : AdapterMaterial.ToCreativeIndustryTree(data.creativeIndustryTypes));
            if (result.Datas != null && result.Datas.Length > 0)
            {
                Methods.CreativeIndustryTree_AddArray(auth, result.Datas);
            }
            return result;
        }

        /// <summary>
        /// 查询用户创建的所有的logo
        /// </summary>
        /// <param name="auth"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ReturnArray<McLogo> GetMcLogo(Auth auth)
        {
            var result = Results<MaterialService.MaterialmcLogosResponse, McLogo>(auth, head => _service.getLogo(head), data => data?.mcLogos == null ? null : AdapterMaterial.ToMcLogo(data.mcLogos));
            // Auths with DataType Note get the logos back without their being written to the
            // McLogo store.
            if (auth.DataType != EDataType.Note)
            {
                if (result.Datas != null && result.Datas.Length > 0)
                {
                    Methods.McLogo_AddArray(auth, result.Datas);
                }
            }
            return result;
        }

        /// <summary>
        /// 查询用户上传的所有的视频
        /// </summary>
        /// <param name="auth"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ReturnArray<McVideo> GetMcVideo(Auth auth)
        {
            // Queries all videos of the account; the cache write below is skipped for Note auths.
            var result = Results<MaterialService.MaterialResponse, McVideo>(auth, head => _service.getVideo(head), data => data?.mcVideos == null ? null : AdapterMaterial.ToMcVideo(data.mcVideos));

            // Auths with DataType Note get the videos back without their being written to the
            // McVideo store.
            if (auth.DataType != EDataType.Note)
            {
                if (result.Datas != null && result.Datas.Length > 0)
                {
                    Methods.McVideo_AddArray(auth, result.Datas);
                }
            }

            return result;
        }

        /// <summary>
        /// 查询落地页
        /// </summary>
        /// <param name="auth"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ReturnArray<SitePage> GetSitePage(Auth auth)
        {
            // Landing pages are cached whenever the call returns any.
            var result = Results<MaterialService.MaterialsitePagesResponse, SitePage>(auth, head => _service.getSite(head), data => data?.sitePages == null ? null : AdapterMaterial.ToSitePage(data.sitePages));
            if (result.Datas != null && result.Datas.Length > 0)
            {
                Methods.SitePage_AddArray(auth, result.Datas);
            }

            return result;
        }

        /// <summary>
        /// 查询预定义的定向包
        /// </summary>
        /// <param name="auth"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ReturnArray<TargetingPackageType> GetTargetingPackage(Auth auth)
        {
            // Predefined targeting packages are cached whenever the call returns any.
            var result = Results<MaterialService.MaterialtargetingResponse, TargetingPackageType>(auth, head => _service.getAllTargetingPackage(head), data => data?.targetingPackageTypes == null ? null : AdapterMaterial.ToTargetingPackageType(data.targetingPackageTypes));
            if (result.Datas != null && result.Datas.Length > 0)
            {
                Methods.TargetingPackageType_AddArray(auth, result.Datas);
            }

            return result;
        }

        /// <summary>
        /// 查询用户上传的所有的广告图片
        /// </summary>
        /// <param name="auth"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ReturnArray<UploadImage> GetUploadImage(Auth auth)
        {
            // Queries all uploaded images of the account; the cache write below is skipped for
            // Note auths.
            var result = Results<MaterialService.getImageResponse, UploadImage>(auth, head => _service.getImage(head, null), data => data?.uploadImages == null ? null : AdapterMaterial.ToUploadImage(data.uploadImages));

            if (auth.DataType != EDataType.Note)
            {
                if (result.Datas != null && result.Datas.Length > 0)
                {
                    Methods.UploadImage_AddArray(auth, result.Datas);
                }
            }

            return result;
        }

        /// <summary>
        /// 查询词包
        /// </summary>
        /// <param name="auth"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ReturnArray<WordPackageType> GetWordPackage(Auth auth)
        {
            // Word packages are fetched, mapped through AdapterMaterial and cached when any come
            // back.
            var result = Results<MaterialService.MaterialwordResponse, WordPackageType>(auth, head => _service.getWordPackage(head)
            , data => data?.wordPackages == null ? null : AdapterMaterial.ToWordPackageType(data.wordPackages));

            if (result.Datas != null && result.Datas.Length > 0)
            {
                Methods.WordPackageType_AddArray(auth, result.Datas);
            }
            return result;
        }

        #endregion


        /// <summary>
        /// 推荐方案列表
        /// </summary>
        /// <param name="a"></param>
        /// <param name="rFilter"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ReturnArray<RecommendType> recommend(Auth a, RecommendFilter rFilter)
        {
            // The caller's filter is converted by AdapterMaterial.GetRecommendFilter before the
            // call, and the mapped result is returned without caching.
            return Results<MaterialService.MaterialrecommendResponse, RecommendType>(a, head => _service.recommend(head, AdapterMaterial.GetRecommendFilter(rFilter)), data => data?.recommendTypes == null ? null : AdapterMaterial.ToRecommendType(data.recommendTypes));
        }

        /// <summary>
        /// 上传图片
        /// </summary>
        /// <param name="a"></param>
        /// <param name="imageUrls"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ReturnArray<UploadImage> uploadImage(Auth a, string[] imageUrls)
        {
            // The platform receives image URLs, not files; the response's uploadImages list is
            // mapped back to UploadImage records.
            var result = Results<MaterialService.getImageResponse, UploadImage>(a, head => _service.uploadImage(head, imageUrls)
            , data => data?.uploadImages == null ? null : AdapterMaterial.ToUploadImage(data.uploadImages));
            // Auths with DataType Note skip the UploadImage cache; other auths cache every
            // returned image.
            if (a.DataType != EDataType.Note)
            {
                if (result.Datas != null && result.Datas.Length > 0)
                {
                    Methods.UploadImage_AddArray(a, result.Datas);
                }
            }
            return result;
        }

        /// <summary>
        /// 删除图片，一次仅支持一个
        /// *imageId: 图片ID
        /// </summary>
        /// <param name="a"></param>
        /// <param name="imageIds"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ReturnArray<DeleteReturnItem> deleteImage(Auth a, params long[] imageIds)
        {
            // The response body is ignored; one DeleteReturnItem is built per requested id, so the
            // items mirror the request rather than what the platform reports.
            var result = Results<object, DeleteReturnItem>(a, head => _service.deleteImage(head, imageIds), data => imageIds.Select(_del => new DeleteReturnItem { id = _del }).ToArray());
            // Local image records are removed only when the whole call succeeds, so a failed
            // delete leaves them in place.
            if (result.Status == EStatus.Success)
            {
                Methods.UploadImage_DeleteArray(a, imageIds);
            }
            return result;
        }

        /// <summary>
        /// 上传Logo图片
        /// </summary>
        /// <param name="a"></param>
        /// <param name="logoUrls"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ReturnArray<McLogo> uploadLogo(Auth a, string[] logoUrls)
        {
            // Logo uploads reuse the image response shape, and its uploadImages list is mapped to
            // McLogo records.
            var result = Results<MaterialService.getImageResponse, McLogo>(a, head => _service.uploadLogo(head, logoUrls)
            , data => data?.uploadImages == null ? null : AdapterMaterial.ToMcLogo(data.uploadImages));
            // Auths with DataType Note skip the McLogo cache; other auths cache every returned
            // logo.
            if (a.DataType != EDataType.Note)
            {
                if (result.Datas != null && result.Datas.Length > 0)
                {
                    Methods.McLogo_AddArray(a, result.Datas);
                }
            }
            return result;
        }

        /// <summary>
        /// 删除Logo，一次仅支持一个
        /// *logoId: Logo创建接口返回的logoId
        /// </summary>
        /// <param name="a"></param>
        /// <param name="logoIds"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ReturnArray<DeleteReturnItem> deleteLogo(Auth a, params long[] logoIds)
        {
            // Items mirror the requested ids, not the response; local McLogo records are removed
            // only on success.
            var result = Results<object, DeleteReturnItem>(a, head => _service.deleteLogo(head, logoIds), data => logoIds.Select(_del => new DeleteReturnItem { id = _del }).ToArray());
            if (result.Status == EStatus.Success)
            {
                Methods.McLogo_DeleteArray(a, logoIds);
            }
            return result;
        }

        /// <summary>
        /// 上传视频
        /// </summary>
        /// <param name="a"></param>
        /// <param name="videos"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ReturnArray<McVideo> uploadVideo(Auth a, UploadVideo[] videos)
        {
            // Each UploadVideo is mapped to the service's own UploadVideo type with just its name
            // and path; the mcVideos list in the response is mapped back to McVideo.
            var result = Results<MaterialService.MaterialResponse, McVideo>(a, head => _service.uploadVideo(head, videos.Select(v => new MaterialService.UploadVideo { videoName = v.VideoName, videoPath = v.VideoPath }).ToArray())
            , data => data?.mcVideos == null ? null : AdapterMaterial.ToMcVideo(data.mcVideos));
            // Auths with DataType Note skip the McVideo cache, which lets UploadVideo(accountId,
            // path) store the records itself after adding dimensions.
            if (a.DataType != EDataType.Note)
            {
                if (result.Datas != null && result.Datas.Length > 0)
                {
                    Methods.McVideo_AddArray(a, result.Datas);
                }
            }
            return result;
        }

        /// <summary>
        /// 删除视频
        /// *videoId: 视频ID
        /// </summary>
        /// <param name="a"></param>
        /// <param name="videoIds"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ReturnArray<DeleteReturnItem> deleteVideo(Auth a, params long[] videoIds)
        {
            // Items mirror the requested ids, not the response body.
            var result = Results<object, DeleteReturnItem>(a, head => _service.deleteVideo(head, videoIds), data => videoIds.Select(_del => new DeleteReturnItem { id = _del }).ToArray());
            if (result.Status == EStatus.Success)
            {
                // Local McVideo records are removed only when the delete call succeeds.
                Methods.McVideo_DeleteArray(a, videoIds);
            }

            return result;
        }
    }
}
