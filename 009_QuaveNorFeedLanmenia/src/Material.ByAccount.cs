/*
 * Account-level static wrappers for material uploads, deletions and queries. Most methods get an
 * Auth for the account from Auth.GetAuth, call a method on instance or OperManager.BatchOper, and,
 * when data comes back, pass the returned items to an Auth-taking method of the same name in this
 * partial class before returning. The single-file uploads first copy the local file into the user
 * material folder, named by fileInfo.MD5 plus its extension, so the same content maps to one
 * stored file. On success they record the id, MD5 and extension through ListVideoMd5, ListImageMd5
 * or ListLogoMd5. Video uploads also save a resized PNG thumbnail next to the stored video.
 */
using Prilarix.Common;
using QuaveNor.Feed.Lanmenia.Model;
using log4net;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;

namespace QuaveNor.Feed.Lanmenia
{
    /// <summary>
    /// 媒体
    /// </summary>
    public partial class Material : BasicApi
    {

        #region 视频

        /// <summary>
        /// 视频文件最大100M
        /// </summary>
        /// <param name="accountId"></param>
        /// <param name="videoPath"></param>
        /// <param name="fileName">素材名称上限为：256个字符（包含中英文、数字、下划线和中划线的组合）</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Return<MFileInfo> UploadVideo(long accountId, string videoPath, string fileName = null)
                {
            // Steps run in a fixed order. The file is stored under its MD5 name, uploaded with a
            // DataOperation.No auth, and renamed. Only when the status is 正常 and at least one item
            // came back does it then save the thumbnail, hand the items to ListMcVideo and record
            // the MD5 with an Edit auth. The upload's Code, Status and Message are returned with
            // fileInfo as Data.
            List<long> videoIds = new List<long>();
            // Precondition: GetFileInfo must return a non-null value, because MD5, Extension and
            // FilePath are read from it directly below.
            var fileInfo = FileManager.GetFileInfo(videoPath);
            var userPath = Config.GetUserMaterialPath(EPlatform.TencentSpace, EForderType.video);
            // The stored name is the MD5 plus the original extension. For example, MD5 "ab12" with
            // ".mp4" gives "ab12.mp4" in the user video folder, and the thumbnail later reuses
            // "ab12" with ".png".
            var path = Path.Combine(userPath, fileInfo.MD5 + fileInfo.Extension);

            // The copy is made only when the target is missing, so repeated uploads of the same
            // content reuse the stored file. File.Copy without overwrite would throw on an
            // existing target.
            if (!File.Exists(path))
                File.Copy(fileInfo.FilePath, path);
            Auth auth = Auth.GetAuth(EPlatform.TencentSpace, accountId, DataOperation.No);
            // The request points at the stored copy in the user folder, not at the caller's
            // original videoPath.
            var rtn = instance.UploadVideo(auth, new UploadVideo[] {
                new UploadVideo(){
                    VideoName=string.IsNullOrEmpty(fileName)?fileInfo.FileName:fileName,
                    VideoPath=path
                }
            });
            // Ids are gathered only when the upload returned data; on a failed upload the list
            // stays empty and the follow-up rename gets an empty id array.
            if (rtn.Datas != null)
            {
                foreach (var item in rtn.Datas)
                {
                    // HcVideoId is nullable and read with .Value. An item without an id throws
                    // InvalidOperationException before the rename and every later step.
                    videoIds.Add(item.HcVideoId.Value);
                }
            }
            // The uploaded videos are renamed to fileName (the instance method of that signature);
            // this runs whether or not the upload succeeded, and no result comes back.
            instance.ModifyVideoName(auth, videoIds.ToArray(), fileName);
            // Only the first returned item drives the thumbnail orientation and the MD5 record, so
            // this guard requires at least one item as well as the 正常 status.
            if (rtn.Status == EStatus.正常 && rtn.Datas != null && rtn.Datas.Length > 0)
            {
                // GetThumbnail reads the stored copy. A null thumbnail skips only the PNG; the
                // listing and the MD5 record below still run.
                var img = MaterialHelper.GetThumbnail(path);
                if (img != null)
                {
                    Bitmap img2 = null;
                    // The thumbnail size follows the first item's VideoFromat: 横屏 gives 640×360
                    // and 竖屏 gives 720×1280, both resized with high-quality bicubic interpolation.
                    // Any other value leaves img2 null.
                    if (rtn.Datas[0].VideoFromat == EVideoFormat.横屏)
                        img2 = MaterialHelper.ResizeImage(img, 640, 360, InterpolationMode.HighQualityBicubic);
                    else if (rtn.Datas[0].VideoFromat == EVideoFormat.竖屏)
                        img2 = MaterialHelper.ResizeImage(img, 720, 1280, InterpolationMode.HighQualityBicubic);
                    // The fallback keeps the thumbnail at its original size, for example when the
                    // format is neither 横屏 nor 竖屏, or when ResizeImage returns null.
                    if (img2 == null) img2 = img;
                    // The PNG sits beside the video under the same MD5, e.g. "ab12.png", which
                    // matches the CoverExtension "png" recorded below.
                    MaterialHelper.SaveBitmap(img2, Path.Combine(userPath, fileInfo.MD5 + ".png"), ImageFormat.Png);
                }
                foreach (var item in rtn.Datas)
                {
                    // The caller's fileName overwrites each item's name, falling back to the
                    // file's own name like the upload request above.
                    item.VideoName = string.IsNullOrEmpty(fileName) ? fileInfo.FileName : fileName;
                    ListMcVideo(auth,rtn.Datas);
                }
                
                // The MD5 record uses its own DataOperation.Edit auth, separate from the
                // DataOperation.No auth used for the upload and rename.
                Auth authCommon = Auth.GetAuth(EPlatform.TencentSpace, accountId, DataOperation.Edit);
                //记录MD5
                ListVideoMd5(authCommon, new VideoMd5Info[] {
                      new VideoMd5Info()
                      {
                        // Only the first video is recorded. Extension drops the leading dot, so
                        // ".mp4" is stored as "mp4", and CoverExtension names the PNG saved above.
                        Id=rtn.Datas[0].HcVideoId.Value,
                        Md5=fileInfo.MD5,
                        Extension=fileInfo.Extension.TrimStart(new char[]{'.'}),//.mp4
                        CoverExtension="png"//.png
                      }
                });
            };
            // Data is the local file info in every case, including when the upload failed.
            return new Return<MFileInfo>() { Code = rtn.Code, Status = rtn.Status, Message = rtn.Message, Data = fileInfo };
        }

        #endregion

        /// <summary>
        /// 上传图片
        /// </summary>
        /// <param name="accountId"></param>
        /// <param name="imagePath">本地文件路径</param>
        /// <param name="name">名称</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Return<MFileInfo> UploadImage(long accountId, string imagePath, string name = null)
        {
            // Returns fileInfo with FileUrl and Tag taken from the first uploaded item on success.
            // A null from GetFileInfo returns at once with Status 其他类型错误, before any copy or
            // upload.
            var fileInfo = FileManager.GetFileInfo(imagePath);
            if (fileInfo == null) return new Return<MFileInfo>() { Message = "文件不存在", Status = EStatus.其他类型错误 };

            var userPath = Config.GetUserMaterialPath(EPlatform.TencentSpace, EForderType.image);
            // The same storage rule as videos applies: the copy goes to the user image folder as
            // MD5 plus extension and is skipped when that file already exists.
            var path = Path.Combine(userPath, fileInfo.MD5 + fileInfo.Extension);
            if (!File.Exists(path))
                File.Copy(fileInfo.FilePath, path);

            var rtn = new ReturnArray<UploadImage>();
            // The batch UploadImageByFile overload is given a one-element array holding the
            // original imagePath, not the stored copy. That overload itself passes any returned
            // items to ListImage.
            rtn = UploadImageByFile(accountId, new string[] { imagePath });
            // On 正常 with at least one item, the first item's Id is recorded with the MD5 and the
            // dot-less extension (".png" becomes "png"). The item's HcImageUrl and the item itself
            // are then attached to fileInfo.
            if (rtn.Status == EStatus.正常 && rtn.Datas != null && rtn.Datas.Length > 0)
            {
                Auth authCommon = Auth.GetAuth(EPlatform.TencentSpace, accountId, DataOperation.Edit);
                //记录MD5
                ListImageMd5(authCommon, new ImageMd5Info[] {
                       new ImageMd5Info()
                       {
                           // Id is nullable; .Value throws InvalidOperationException when the
                           // first item has no Id.
                           Id=rtn.Datas[0].Id.Value,
                           Md5=fileInfo.MD5,
                           Extension=fileInfo.Extension.TrimStart(new char[]{'.'}),//.png
                       }

               });
                fileInfo.FileUrl = rtn.Datas[0].HcImageUrl;
                fileInfo.Tag = rtn.Datas[0];
            };
            // Any status other than 正常 logs the whole result, serialized through MyJson, before
            // the return.
            if (rtn.Status != EStatus.正常) Logger.Log.Error("上传图片,返回数据:" + MyJson.SerializeObject(rtn, ""));

            // When the upload failed or returned no items, FileUrl and Tag stay as GetFileInfo
            // left them.
            return new Return<MFileInfo>() { Code = rtn.Code, Status = rtn.Status, Message = rtn.Message, Data = fileInfo };
        }
        /// <summary>
        /// 上传图片
        /// </summary>
        /// <param name="accountId"></param>
        /// <param name="imagePath">本地文件路径</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Return<MFileInfo> UploadImageByFile(long accountId, string imagePath)
        {
            // Takes the same steps as the single-file UploadImage: null check, MD5-named copy,
            // upload of the original path, then the MD5 record and FileUrl/Tag on success or an
            // error log otherwise. The UploadImageByFile call below resolves to the string[]
            // overload, not to this method.
            var fileInfo = FileManager.GetFileInfo(imagePath);
            if (fileInfo == null) return new Return<MFileInfo>() { Message = "文件不存在", Status = EStatus.其他类型错误 };

            var userPath = Config.GetUserMaterialPath(EPlatform.TencentSpace, EForderType.image);
            var path = Path.Combine(userPath, fileInfo.MD5 + fileInfo.Extension);
            if (!File.Exists(path))
                File.Copy(fileInfo.FilePath, path);

            var rtn = UploadImageByFile(accountId, new string[] { imagePath });
            if (rtn.Status == EStatus.正常 && rtn.Datas != null && rtn.Datas.Length > 0)
            {
                Auth authCommon = Auth.GetAuth(EPlatform.TencentSpace, accountId, DataOperation.Edit);
                //记录MD5
                ListImageMd5(authCommon, new ImageMd5Info[] {
                       new ImageMd5Info()
                       {
                           Id=rtn.Datas[0].Id.Value,
                           Md5=fileInfo.MD5,
                           Extension=fileInfo.Extension.TrimStart(new char[]{'.'}),//.png
                       }

               });
                fileInfo.FileUrl = rtn.Datas[0].HcImageUrl;
                fileInfo.Tag = rtn.Datas[0];
            };
            if (rtn.Status != EStatus.正常) Logger.Log.Error("上传图片,返回数据:" + MyJson.SerializeObject(rtn, ""));
            return new Return<MFileInfo>() { Code = rtn.Code, Status = rtn.Status, Message = rtn.Message, Data = fileInfo };
        }
        /// <summary>
        /// 上传LOGO
        /// </summary>
        /// <param name="accountId"></param>
        /// <param name="imagePath">本地文件路径</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Return<MFileInfo> UploadLogo(long accountId, string imagePath)
        {
            // Uploads one local logo through UploadLogoFile and, on success, records the first
            // returned LogoId with the MD5 and extension. GetFileInfo must return a value here,
            // because no null check precedes its use. Unlike the image path, nothing is set on
            // fileInfo and nothing is logged on failure.
            var fileInfo = FileManager.GetFileInfo(imagePath);
            var userPath = Config.GetUserMaterialPath(EPlatform.TencentSpace, EForderType.image);
            var path = Path.Combine(userPath, fileInfo.MD5 + fileInfo.Extension);
            if (!File.Exists(path))
                File.Copy(fileInfo.FilePath, path);
            // UploadLogoFile is given the original path in a one-element array, and it passes any
            // returned items to ListLogo itself.
            var rtn = UploadLogoFile(accountId, new string[] { imagePath });
            if (rtn.Status == EStatus.正常 && rtn.Datas != null && rtn.Datas.Length > 0)
            {
                Auth authCommon = Auth.GetAuth(EPlatform.TencentSpace, accountId, DataOperation.Edit);
                //记录MD5
                ListLogoMd5(authCommon, new LogoMd5Info[] {
                       new LogoMd5Info()
                       {
                           // LogoId.Value requires the first item to carry an id. Recording
                           // happens only on 正常 status with a non-empty result.
                           Id=rtn.Datas[0].LogoId.Value,
                           Md5=fileInfo.MD5,
                           Extension=fileInfo.Extension.TrimStart(new char[]{'.'}),//.png
                       }

               });
            };
            return new Return<MFileInfo>() { Code = rtn.Code, Status = rtn.Status, Message = rtn.Message, Data = fileInfo };
        }

        #region 增

        /// <summary>
        /// 上传图片素材
        /// </summary>
        /// <param name="accountId"></param>
        /// <param name="datas"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ReturnArray<UploadImage> UploadImage(long accountId, string[] datas)
        {
            // datas.ToArray() hands BatchOper a new array rather than the caller's own, and a null
            // datas throws ArgumentNullException from ToArray. instance.UploadImageUrls is passed
            // as the operation delegate, tagged as Image material and an Edit operation.
            var res = OperManager.BatchOper<string, UploadImage>(EPlatform.TencentSpace, accountId, datas.ToArray(), instance.UploadImageUrls, EMaterialType.Image, EOperationType.Edit);

            // Returned items reach ListImage with an Edit auth only when at least one came back.
            // The BatchOper result itself is returned unchanged.
            if (res.Datas != null && res.Datas.Length > 0)
                ListImage(Auth.GetAuth(EPlatform.TencentSpace, accountId, DataOperation.Edit), res.Datas);

            return res;
        }
        /// <summary>
        /// 上传图片素材
        /// </summary>
        /// <param name="accountId"></param>
        /// <param name="userImageReqs"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ReturnArray<UploadImage> UploadImages(long accountId, QuaveNor.BelnoDex.Material.UserImageReqs[] userImageReqs)
        {
            // Follows the same flow as the string[] overload, but with UserImageReqs items and
            // instance.UploadUserImages as the delegate.
            var res = OperManager.BatchOper<QuaveNor.BelnoDex.Material.UserImageReqs, UploadImage>(EPlatform.TencentSpace, accountId, userImageReqs.ToArray(), instance.UploadUserImages, EMaterialType.Image, EOperationType.Edit);

            if (res.Datas != null && res.Datas.Length > 0)
                ListImage(Auth.GetAuth(EPlatform.TencentSpace, accountId, DataOperation.Edit), res.Datas);

            return res;
        }
        /// <summary>
        /// 上传图片素材文件
        /// </summary>
        /// <param name="accountId"></param>
        /// <param name="datas"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ReturnArray<UploadImage> UploadImageByFile(long accountId, string[] datas)
        {
            // Both single-file image uploads call this with one local path. It matches
            // UploadImage(long, string[]) except that instance.UploadImageFile is the delegate.
            var res = OperManager.BatchOper<string, UploadImage>(EPlatform.TencentSpace, accountId, datas.ToArray(), instance.UploadImageFile, EMaterialType.Image, EOperationType.Edit);

            if (res.Datas != null && res.Datas.Length > 0)
                ListImage(Auth.GetAuth(EPlatform.TencentSpace, accountId, DataOperation.Edit), res.Datas);

            return res;
        }

        #endregion 增

        #region 删
        /// <summary>
        /// 删除图片素材。
        /// </summary>
        /// <param name="accountId"></param>
        /// <param name="datas"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ReturnArray<DeleteReturnItem> DeleteImage(long accountId, long[] datas)
        {
            // Deletes through BatchOper with the Del operation type. Only the Ids of the items in
            // the result, not the requested ids, are then passed to DeleteMcImage.
            var res = OperManager.BatchOper<long, DeleteReturnItem>(EPlatform.TencentSpace, accountId, datas.ToArray(), instance.DeleteImage, EMaterialType.Image, EOperationType.Del);

            if (res.Datas != null && res.Datas.Length > 0)
                DeleteMcImage(Auth.GetAuth(EPlatform.TencentSpace, accountId, DataOperation.Edit), res.Datas.Select(a => a.Id).ToArray());
            return res;
        }

        #endregion 删

        #region 查
        /// <summary>
        /// 上传logo图片素材
        /// </summary>
        /// <param name="accountId"></param>
        /// <param name="datas"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ReturnArray<McLogo> UploadLogo(long accountId, string[] datas)
        {
            // Logo counterpart of UploadImage(long, string[]): it uses instance.UploadLogo with
            // EMaterialType.Logo and passes returned McLogo items to ListLogo.
            var res = OperManager.BatchOper<string, McLogo>(EPlatform.TencentSpace, accountId, datas.ToArray(), instance.UploadLogo, EMaterialType.Logo, EOperationType.Edit);

            if (res.Datas != null && res.Datas.Length > 0)
                ListLogo(Auth.GetAuth(EPlatform.TencentSpace, accountId, DataOperation.Edit), res.Datas);

            return res;
        }
        /// <summary>
        ///  上传logo图片文件
        /// </summary>
        /// <param name="accountId"></param>
        /// <param name="datas"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ReturnArray<McLogo> UploadLogoFile(long accountId, string[] datas)
        {
            // Same as UploadLogo(long, string[]) but with instance.UploadLogoFile as the delegate.
            // The single-file UploadLogo calls this with one path.
            var res = OperManager.BatchOper<string, McLogo>(EPlatform.TencentSpace, accountId, datas.ToArray(), instance.UploadLogoFile, EMaterialType.Logo, EOperationType.Edit);

            if (res.Datas != null && res.Datas.Length > 0)
                ListLogo(Auth.GetAuth(EPlatform.TencentSpace, accountId, DataOperation.Edit), res.Datas);

            return res;
        }
        /// <summary>
        /// 直接转发视频
        /// </summary>
        /// <param name="accountId"></param>
        /// <param name="metadatas"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ReturnArray<AssetShareFeedInfo> SharVideo(long accountId, CopyVideoModel metadatas)
        {
            // CopyVideo is called directly with an Edit auth rather than through BatchOper.
            Auth auth = Auth.GetAuth(EPlatform.TencentSpace, accountId, DataOperation.Edit);

            var res = instance.CopyVideo(auth, metadatas);

            // Any returned item triggers ListMcVideo with only the auth; the returned items
            // themselves are not passed to it.
            if (res.Datas != null && res.Datas.Length > 0)
            {
                ListMcVideo(auth);
            }

            return res;
        }

        #endregion

        #region 删
        /// <summary>
        /// 删除logo图片素材。
        /// </summary>
        /// <param name="accountId"></param>
        /// <param name="datas"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ReturnArray<DeleteReturnItem> DeleteLogo(long accountId, long[] datas)
        {
            // Same delete flow as DeleteImage, with instance.DeleteLogo, the Logo material type
            // and DeleteMcLogo for the returned Ids.
            var res = OperManager.BatchOper<long, DeleteReturnItem>(EPlatform.TencentSpace, accountId, datas.ToArray(), instance.DeleteLogo, EMaterialType.Logo, EOperationType.Del);

            if (res.Datas != null && res.Datas.Length > 0)
                DeleteMcLogo(Auth.GetAuth(EPlatform.TencentSpace, accountId, DataOperation.Edit), res.Datas.Select(a => a.Id).ToArray());
            return res;
        }

        #endregion

        #region 删
        /// <summary>
        /// 删除视屏素材。
        /// </summary>
        /// <param name="accountId"></param>
        /// <param name="datas"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ReturnArray<DeleteReturnItem> DeleteVideo(long accountId, long[] datas)
        {
            // Same delete flow for videos: instance.DeleteVideo, the Video material type, and
            // DeleteMcVideo for the returned Ids.
            var res = OperManager.BatchOper<long, DeleteReturnItem>(EPlatform.TencentSpace, accountId, datas.ToArray(), instance.DeleteVideo, EMaterialType.Video, EOperationType.Del);

            if (res.Datas != null && res.Datas.Length > 0)
                DeleteMcVideo(Auth.GetAuth(EPlatform.TencentSpace, accountId, DataOperation.Edit), res.Datas.Select(a => a.Id).ToArray());
            return res;
        }

        #endregion

        #region 查

        #region 腾讯空间推荐页查询
        /// <summary>
        /// 获取腾讯空间推荐页类型
        /// </summary>
        /// <param name="accountId"></param>
        /// <param name="rFilter"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ReturnArray<RecommendType> ListRecommend(long accountId, RecommendFilter rFilter)
        {
            // The query methods share one shape: an Edit auth, one instance call, and the Datas
            // passed to an Auth-taking method when non-null. An empty but non-null array is still
            // passed on, whereas the upload methods require at least one item.
            Auth auth = Auth.GetAuth(EPlatform.TencentSpace, accountId, DataOperation.Edit);

            var res = instance.GetRecommend(auth, rFilter);
            if (res.Datas != null)
                ListRecommend(auth, res.Datas);
            return res;
        }

        /// <summary>
        /// 获取应用分类类型
        /// </summary>
        /// <param name="accountId"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ReturnArray<AppCategoryType> ListAppCategory(long accountId)
        {
            // Same shape as ListRecommend but without a filter; non-null Datas go to
            // ListAppCategory(auth, datas).
            Auth auth = Auth.GetAuth(EPlatform.TencentSpace, accountId, DataOperation.Edit);

            var res = instance.GetAppCategory(auth);
            if (res.Datas != null)
                ListAppCategory(auth, res.Datas);
            return res;
        }

        /// <summary>
        /// 腾讯行业列表
        /// </summary>
        /// <param name="accountId"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ReturnArray<CreativeIndustryTree> ListCreativeIndustryTree(long accountId)
        {
            // Results from GetCreativeIndustry go to ListCreativeIndustry(auth, datas); the
            // follow-up's name differs from this method's.
            Auth auth = Auth.GetAuth(EPlatform.TencentSpace, accountId, DataOperation.Edit);

            var res = instance.GetCreativeIndustry(auth);
            if (res.Datas != null)
                ListCreativeIndustry(auth, res.Datas);
            return res;
        }


        #endregion

        #region 视频查询

        /// <summary>
        /// 如果没有查询到信息，返回Code=209
        /// </summary>
        /// <param name="accountId"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ReturnArray<McVideo> ListMcVideo(long accountId, DataOperation dType = DataOperation.Edit)
        {
            // The auth is always created with DataOperation.Edit. dType only decides whether the
            // fetched list is passed to ListMcVideo(auth, datas); for example, DataOperation.No
            // returns the fetch result without that step.
            Auth auth = Auth.GetAuth(EPlatform.TencentSpace, accountId, DataOperation.Edit);

            var res = instance.GetVideo(auth);

            if (dType != DataOperation.No && res.Datas != null) ListMcVideo(auth, res.Datas);
            return res;
        }

        /// <summary>
        /// 获取视频封面地址
        /// 腾讯不是获取地址，是上传图片直接更换
        /// </summary>
        /// <param name="accid"></param>
        /// <param name="videoId"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Return<McVideoCover> GetFirstVideoCover(long accid, long videoId)
        {
            // A negative videoId returns null before any auth or call; zero and positive ids go
            // through.
            if (videoId < 0) return null;
            Auth auth = Auth.GetAuth(EPlatform.TencentSpace, accid, DataOperation.Edit);

            // Whatever GetVideoFirstCover returns is passed back, so callers receive null from
            // either this path or the negative-id check.
            var rtn = instance.GetVideoFirstCover(auth, videoId);
            if (rtn != null)
            {
                return rtn;
            }
            return null;
        }

        /// <summary>
        /// 首帧默认封面记录表
        /// </summary>
        /// <param name="accountId"></param>
        /// <param name="videoIds"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ReturnArray<McVideoCover> GetVideoCovers(long accountId, long[] videoIds)
        {
            // Null or empty ids return a new ReturnArray without an auth or request. Otherwise the
            // GetVideoCovers result is returned as is, with no follow-up call.
            if (videoIds == null || videoIds.Length == 0) return new ReturnArray<McVideoCover>();
            Auth auth = Auth.GetAuth(EPlatform.TencentSpace, accountId, DataOperation.Edit);
            var rtn = instance.GetVideoCovers(auth, videoIds);
            return rtn;
        }

        #endregion

        #region 图片列表查询
        /// <summary>
        ///   获取图片素材列表
        /// </summary>
        /// <param name="accountId"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ReturnArray<UploadImage> ListUploadImage(long accountId)
        {
            // Fetched images go to ListImage(auth, datas) whenever Datas is non-null, the same
            // follow-up the image uploads use.
            Auth auth = Auth.GetAuth(EPlatform.TencentSpace, accountId, DataOperation.Edit);

            var res = instance.GetImage(auth);
            if (res.Datas != null)
                ListImage(auth, res.Datas);
            return res;
        }

        #endregion

        #region 腾讯4要素查询
        /// <summary>
        /// 页面
        /// </summary>
        /// <param name="accountId"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ReturnArray<SitePage> ListSitePage(long accountId)
        {
            // Site pages go to ListSitePage(auth, datas) whenever Datas is non-null.
            Auth auth = Auth.GetAuth(EPlatform.TencentSpace, accountId, DataOperation.Edit);

            var res = instance.GetSite(auth);
            if (res.Datas != null)
                ListSitePage(auth, res.Datas);
            return res;
        }
        /// <summary>
        ///  转化目标
        /// </summary>
        /// <param name="accountId"></param>
        /// <param name="convertType">转化目标类型</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ReturnArray<AdConvertInfo> ListAdConvert(long accountId, int convertType)
        {
            // convertType is passed unchanged to GetAdConvert, and non-null results go to
            // ListAdConvert(auth, datas).
            Auth auth = Auth.GetAuth(EPlatform.TencentSpace, accountId, DataOperation.Edit);

            var res = instance.GetAdConvert(auth, convertType);
            if (res.Datas != null)
                ListAdConvert(auth, res.Datas);
            return res;
        }

        /// <summary>
        /// 查询logo素材
        /// </summary>
        /// <param name="accountId"></param>
        /// <param name="logoIds">LOGO Id列表</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ReturnArray<ImageFileInfo> LogoList(long accountId, List<long> logoIds = null)
        {
            // A null list becomes empty, so GetLogoMd5Detail is still called, with an empty object
            // array. Ids are boxed to object so both LogoList overloads share the
            // GetLogoMd5Detail(Auth, object[]) call. Code 0 and Status 正常 are set whatever the
            // lookup returns.
            if (logoIds == null) logoIds = new List<long>();
            var res = new ReturnArray<ImageFileInfo>
            {
                Code = 0,
                Datas = GetLogoMd5Detail(Auth.GetAuth(EPlatform.TencentSpace, accountId, DataOperation.Edit), logoIds.Select(a => (object)a).ToArray()).ToArray(),
                Status = EStatus.正常
            };
            return res;
        }
        /// <summary>
        /// 查询logo素材
        /// </summary>
        /// <param name="accountId"></param>
        /// <param name="logoMd5">Logo MD5列表</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ReturnArray<ImageFileInfo> LogoList(long accountId, List<string> logoMd5)
        {
            // Unlike the id overload, a null or empty MD5 list skips the lookup entirely and
            // yields an empty Datas array. The result carries Code 0 and Status 正常 either way.
            List<ImageFileInfo> imgs = new List<ImageFileInfo>();
            if (logoMd5 != null && logoMd5.Count > 0)
                imgs.AddRange(GetLogoMd5Detail(Auth.GetAuth(EPlatform.TencentSpace, accountId, DataOperation.Edit), logoMd5.Select(a => (object)a).ToArray()));
            var res = new ReturnArray<ImageFileInfo>
            {
                Code = 0,
                Datas = imgs.ToArray(),
                Status = EStatus.正常
            };
            return res;
        }
        #endregion

        #endregion

    }
}
