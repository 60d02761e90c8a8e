/*
 * Copies image and video materials into per-account folders named by content MD5, makes PNG
 * thumbnails from video frames, and registers each material through the List* calls under the
 * BelnoDex auth from Auth.GetAuth. Local adds look up file info first, then copy the file if it is
 * not there yet, then make a thumbnail, then register. Remote paths either call the upload API or
 * download the URL first. Results are wrapped in Return objects. Most methods catch exceptions,
 * log them and return Failed rather than throwing.
 */
using Prilarix.Common;
using QuaveNor.Feed.Lanmenia.Model;
using QuaveNor.BelnoDex.Common;
using static QuaveNor.BelnoDex.Material;
using McVideo = QuaveNor.Feed.Lanmenia.Model.McVideo;
using UploadImage = QuaveNor.Feed.Lanmenia.Model.UploadImage;
using UploadVideo = QuaveNor.Feed.Lanmenia.Model.UploadVideo;
using QuaveNor.Thumbnail;
using log4net;
using Newtonsoft.Json.Linq;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;

namespace QuaveNor.Feed.Lanmenia
{
    public partial class Material : BasicApi
    {
        /// <summary>
        /// Its instance UploadVideo(auth, datas) handles each batch in the static UploadVideo
        /// below.
        /// </summary>
        private static Material instance;
        private static Dictionary<long, List<GetPhones.Item>> phoneItems;

        /// <summary>
        /// md5 and extension are read in step with the upload results, so each needs at least as
        /// many entries as rs.Datas. With three URLs and three results, md5[0..2] pair with
        /// Datas[0..2]. Nothing is caught here, so a short array or a null Id throws to the caller.
        /// </summary>
        public static ReturnArray<UploadImage> UploadImageInfo(long accountId, string[] imageUrls, string[] md5, string[] extension)
        {
            var rs = UploadImage(accountId, imageUrls);
            if (rs.Status == EStatus.Successed && rs.Datas != null && rs.Datas.Length > 0)
            {
                for (int i = 0; i < rs.Datas.Length; i++)
                {
                    var md5Info = new ImageMd5Info()
                    {
                        Id = rs.Datas[i].Id.Value,
                        Md5 = md5[i],
                        Extension = extension[i]
                    };
                    // Each result is registered with its own ListImageMd5 call rather than one
                    // batch.
                    ListImageMd5(Auth.GetAuth(EPlatform.BelnoDex, accountId, DataOperation.YES), new ImageMd5Info[] { md5Info });
                }
            }
            return rs;
        }
        /// <summary>
        /// Returns the saved PNG path, or an empty string when no frame can be read or any step
        /// throws. The PNG is named by the file's MD5 in the video folder, so calls for the same
        /// content write the same file.
        /// </summary>
        public static string CheckSaveThumbnail(string locPath, bool aIsNeedCheck = false)
        {
            try
            {
                MFileInfo fileInfo = FileManager.GetFileInfo(locPath);
                //获取视频首帧
                Bitmap bitmap = MaterialHelper.GetThumbnail(locPath);
                if (bitmap != null)
                {
                    //返回自定义大小的缩略图
                    Bitmap realBitmap = MaterialHelper.ResizeImage(bitmap, bitmap.Width, bitmap.Height, InterpolationMode.HighQualityBicubic);
                    // With the check on, HD frames become 640x360 and SD frames 720x1280. Any
                    // other format keeps the full-size copy made above.
                    if (aIsNeedCheck)
                    {
                        EVideoFormat VideoSize = MaterialHelper.GetVideoFormat(bitmap.Width, bitmap.Height);
                        if (VideoSize == EVideoFormat.HD)
                            realBitmap = MaterialHelper.ResizeImage(bitmap, 640, 360, InterpolationMode.HighQualityBicubic);
                        else if (VideoSize == EVideoFormat.SD)
                            realBitmap = MaterialHelper.ResizeImage(bitmap, 720, 1280, InterpolationMode.HighQualityBicubic);
                    }
                    // Falls back to the raw frame if resizing gives nothing.
                    if (realBitmap == null)
                        realBitmap = bitmap;
                    string nameNew = Path.Combine(Config.GetUserMaterialPath(EPlatform.BelnoDex, EForderType.VIDEO), string.Format("{0}.png", fileInfo.MD5));
                    MaterialHelper.SaveBitmap(realBitmap, nameNew, ImageFormat.Png);
                    return nameNew;
                }
                return string.Empty;
            }
            catch (System.Exception e)
            {
                Logger.Log.Error("CheckSaveThumbnail locPath:" + locPath, e);
                return string.Empty;
            }
        }
        /// <summary>
        /// Downloads the URL to a GUID-named temp file, then keeps a copy named md5.extension in
        /// the image folder and registers it as a deleted image. Any download result other than
        /// Done, and any exception, ends in the Failed return at the bottom.
        /// </summary>
        public static Return<DeletedImageInfo> AddDeleteImage(long accountId, string imgUrl)
        {
            try
            {
                var savePath = Path.Combine(Config.GetDownMaterialFilePath("SHImage"), Prilarix.Common.MyGuid.NewGuid() + ".png");
                if (MyRequest.GetDown(new Prilarix.Common.Progress("Down PicMaterial HcImgUrl:" + imgUrl), imgUrl, System.Text.Encoding.UTF8, null, savePath, null) == Prilarix.Common.ProgressState.Done)
                {
                    int indexExtension = imgUrl.LastIndexOf('.');
                    string extension = string.Empty;
                    if (indexExtension >= 0)
                        extension = imgUrl.Substring(indexExtension, imgUrl.Length - indexExtension).TrimStart('.');
                    if (extension.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0)
                    {
                        Logger.Log.Error("AddDeleteImage invalid extension imgUrl:" + imgUrl);
                        return new Return<DeletedImageInfo>()
                        {
                            Status = EStatus.Failed,
                            Message = "AddDeleteImage imgUrl:" + imgUrl
                        };
                    }
                    //计算MD5  
                    string md5 = MyMD5.GetFileMD5(savePath);
                    //拷贝至项目
                    string saveMaterialPath = Path.Combine(Config.GetUserMaterialPath(EPlatform.BelnoDex, EForderType.IMAGE), md5 + "." + extension);
                    // Files are named by content hash, so an existing file already holds the same
                    // bytes and the copy is skipped.
                    if (!File.Exists(saveMaterialPath))
                        File.Copy(savePath, saveMaterialPath);

                    // The size is read from the stored copy, so it matches the file the recorded
                    // MD5 and extension point to.
                    var size = MaterialHelper.GetImageSize(saveMaterialPath);
                    var info = new DeletedImageInfo()
                    {
                        HcImageUrl = imgUrl,
                        Md5 = md5,
                        Extension = extension,
                        Width = size.Width,
                        Height = size.Height
                    };
                    ListDeletedImage(Auth.GetAuth(EPlatform.BelnoDex, accountId, DataOperation.YES), new DeletedImageInfo[] { info });
                    return new Return<DeletedImageInfo>()
                    {
                        Status = EStatus.Successed,
                        Data = info
                    };
                }
            }
            catch (System.Exception e)
            {
                Logger.Log.Error("AddDeleteImage imgUrl:" + imgUrl, e);
            }
            return new Return<DeletedImageInfo>()
            {
                Status = EStatus.Failed,
                Message = "AddDeleteImage imgUrl:" + imgUrl
            };
        }
        /// <summary>
        /// Returns Failed with ERR_DataInvalid when the file info cannot be read. Otherwise it
        /// copies the file to MD5 plus extension in the image folder, registers it, and returns the
        /// info.
        /// </summary>
        public static Return<MFileInfo> AddImageToLocalResources(long accountId, string path)
        {
            try
            {
                MFileInfo fileInfo = FileManager.GetFileInfo(path);
                if (fileInfo == null)
                    return new Return<MFileInfo>() { Code = (long)ESystemError.ERR_DataInvalid, Message = ESystemError.ERR_DataInvalid.ToDesc(), Status = EStatus.Failed };
                string UserPath = Config.GetUserMaterialPath(EPlatform.BelnoDex, EForderType.IMAGE);
                // fileInfo.Extension carries its leading dot, so it is joined directly here and
                // trimmed only for the registered record.
                string PathNew = Path.Combine(UserPath, fileInfo.MD5 + fileInfo.Extension);
                if (!File.Exists(PathNew))
                    File.Copy(fileInfo.FilePath, PathNew);

                ListImageMd5(Auth.GetAuth(EPlatform.BelnoDex, accountId, DataOperation.YES), new ImageMd5Info[] {
                    new ImageMd5Info(){
                        // Id 0 marks a material added locally rather than one returned by an
                        // upload.
                        Id=0,
                        Md5=fileInfo.MD5,
                        Extension=fileInfo.Extension.TrimStart('.')
                    } });

                return new Return<MFileInfo>() { Status = EStatus.Successed, Data = fileInfo };
            }
            catch (System.Exception e)
            {
                Logger.Log.Error("AddImageToLocalResources path:" + path + "EForderType:" + EForderType.IMAGE, e);
                return new Return<MFileInfo>() { Status = EStatus.Failed, Data = null, Code = (long)ESystemError.ERR_DataInvalid, Message = "AddImageToLocalResources:" + ESystemError.ERR_DataInvalid.ToDesc() };
            }
        }
        /// <summary>
        /// The account overload stores the video under its MD5 name, writes a sized thumbnail, and
        /// registers the video for that account.
        /// </summary>
        public static Return<MFileInfo> AddVideoToLocalResources(long accountId, string path)
        {
            try
            {
                MFileInfo fileInfo = FileManager.GetFileInfo(path);
                if (fileInfo == null)
                    return new Return<MFileInfo>() { Code = (long)ESystemError.ERR_DataInvalid, Message = ESystemError.ERR_DataInvalid.ToDesc(), Status = EStatus.Failed };
                string UserPath = Config.GetUserMaterialPath(EPlatform.BelnoDex, EForderType.VIDEO);
                string PathNew = Path.Combine(UserPath, fileInfo.MD5 + fileInfo.Extension);
                if (!File.Exists(PathNew))
                    File.Copy(fileInfo.FilePath, PathNew);

                var bitmap = MaterialHelper.GetThumbnail(PathNew);
                if (bitmap != null)
                {
                    Bitmap toSaveBitmap = null;
                    EVideoFormat VideoSize = MaterialHelper.GetVideoFormat(bitmap.Width, bitmap.Height);
                    if (VideoSize == EVideoFormat.HD)
                        toSaveBitmap = MaterialHelper.ResizeImage(bitmap, 640, 360, InterpolationMode.HighQualityBicubic);
                    else if (VideoSize == EVideoFormat.SD)
                        toSaveBitmap = MaterialHelper.ResizeImage(bitmap, 720, 1280, InterpolationMode.HighQualityBicubic);
                    // CheckSaveThumbnail writes the full-size frame to the same md5.png in the
                    // video folder. The SaveBitmap after it then overwrites that file, so the
                    // resized image is what remains.
                    CheckSaveThumbnail(PathNew);
                    if (toSaveBitmap == null)
                        toSaveBitmap = bitmap;
                    MaterialHelper.SaveBitmap(toSaveBitmap, Path.Combine(UserPath, string.Format("{0}.png", fileInfo.MD5)), ImageFormat.Png);
                }

                ListVideoMd5(Auth.GetAuth(EPlatform.BelnoDex, accountId, DataOperation.YES), new VideoMd5Info[] {
                    new VideoMd5Info(){ Id=0,Md5=fileInfo.MD5,Extension=fileInfo.Extension.TrimStart('.')}
                });

                return new Return<MFileInfo>() { Status = EStatus.Successed, Data = fileInfo };
            }
            catch (System.Exception e)
            {
                Logger.Log.Error("AddVideoToLocalResources path:" + path + "EForderType:" + EForderType.VIDEO, e);
                return new Return<MFileInfo>() { Status = EStatus.Failed, Data = null, Code = (long)ESystemError.ERR_DataInvalid, Message = "AddVideoToLocalResources:" + ESystemError.ERR_DataInvalid.ToDesc() };
            }
        }
        /// <summary>
        /// The overload without an account stores the video under its original file name and
        /// registers nothing. Because the name is not a hash, an existing file with a different MD5
        /// is overwritten. If that file's info cannot be read, the null MD5 also forces the
        /// overwrite.
        /// </summary>
        public static Return<MFileInfo> AddVideoToLocalResources(string path)
        {
            try
            {
                MFileInfo fileInfo = FileManager.GetFileInfo(path);
                if (fileInfo == null)
                    return new Return<MFileInfo>() { Code = (long)ESystemError.ERR_DataInvalid, Message = ESystemError.ERR_DataInvalid.ToDesc(), Status = EStatus.Failed };
                string UserPath = Config.GetUserMaterialPath(EPlatform.BelnoDex, EForderType.VIDEO);
                string PathNew = Path.Combine(UserPath, fileInfo.FileName ?? "");
                if (!File.Exists(PathNew))
                    File.Copy(fileInfo.FilePath, PathNew);
                else if (FileManager.GetFileInfo(PathNew)?.MD5 != fileInfo.MD5)
                    File.Copy(fileInfo.FilePath, PathNew, true);
                // Two thumbnails can result. This one is named after the file name, for example
                // "clip.mp4" gives "clip.png". CheckSaveThumbnail below writes md5.png.
                var bitmap = MaterialHelper.GetThumbnail(PathNew);
                if (bitmap != null)
                    MaterialHelper.SaveBitmap(bitmap, Path.Combine(UserPath, fileInfo.FileName.Replace(fileInfo.Extension, "") + ".png"), ImageFormat.Png);
                CheckSaveThumbnail(PathNew);
                return new Return<MFileInfo>() { Status = EStatus.Successed, Data = fileInfo };
            }
            catch (System.Exception e)
            {
                Logger.Log.Error("AddVideoToLocalResources path:" + path + "EForderType:" + EForderType.VIDEO, e);
                return new Return<MFileInfo>() { Status = EStatus.Failed, Data = null, Code = (long)ESystemError.ERR_DataInvalid, Message = "AddVideoToLocalResources:" + ESystemError.ERR_DataInvalid.ToDesc() };
            }
        }
        public static ReturnArray<McVideo> UploadVideo(long accountId, UploadVideo[] datas)
        {
            // BatchOper splits the request by platform and account and calls the instance UploadVideo
            // for each batch.
            ReturnArray<McVideo> rs = OperManager.BatchOper(EPlatform.BelnoDex, accountId, datas, (auth, aDatas) => { return instance.UploadVideo(auth, aDatas); }, EMaterialType.VIDEO, EOperationType.Upload, null);
            // Returned videos are recorded whenever any data came back; rs.Status is not checked
            // first.
            if (rs.Datas != null && rs.Datas.Length > 0)
                ListMcVideo(Auth.GetAuth(EPlatform.BelnoDex, accountId, DataOperation.YES), rs.Datas);
            return rs;
        }
    }
}
