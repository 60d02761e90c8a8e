/*
 * Account-level material and lookup operations for the huichuan platform. Each public static
 * method first gets an Auth for the account, then either sends its items through
 * OperManager.BatchOper or calls a getter on the shared _instance, and finally passes the returned
 * records to an overload that takes an Auth and the records. Uploads use EOperationType.AddDirect
 * and deletions use EOperationType.Delete. After a successful image or logo upload, its MD5 and
 * extension are recorded through ListImageMd5 or ListLogoMd5. The List overloads that take ids or
 * MD5 strings only read detail lookups and report success. GetRegionTree fetches provinces and
 * counties and walks them recursively with ProcessDataItem to assign each node a level and a
 * parent id.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using Prilarix.Common;
using QuaveNor.Feed.Lanmenia.Model;
using QuaveNor.Ellanix;

namespace QuaveNor.Feed.Lanmenia
{
    public partial class Material : BasicApi
    {
        #region ####################   runtime com   ####################
        /// <summary>
        /// 上传图片并记录图片的MD5信息
        /// </summary>
        /// <param name="accountId"> </param>
        /// <param name="imageUrls"></param>
        /// <param name="md5"></param>
        /// <param name="extension"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ReturnArray<UploadImage> UploadImageInfo(
            Int64 accountId,
            String[] imageUrls,
            String[] md5,
            String[] extension)
        {
            // The upload goes through the String[] UploadImage below, which already hands the
            // returned records to ListImage, so this method only adds the MD5 step on top of it.
            ReturnArray<UploadImage> returnData = UploadImage(accountId, imageUrls);
            // MD5 recording happens only on a Success status with a non-empty result. A failed or
            // empty upload returns the batch result as it came back, and nothing is recorded.
            if (returnData.Status == EStatus.Success && returnData.Datas != null && returnData.Datas.Length > 0)
            {
                // Returned items are matched to md5 and extension by position. Both arrays must
                // therefore be at least as long as returnData.Datas, and their order must follow
                // the order of the results, not necessarily the order of imageUrls.
                for (Int32 i = 0; i < returnData.Datas.Length; i++)
                {
                    // Each returned image gets its own ListImageMd5 call with a single-element
                    // array, and Auth.GetAuth runs again on every pass. For three images that is
                    // three calls, each carrying one ImageMd5Info.
                    ListImageMd5(
                        Auth.GetAuth(EPlatform.huichuan, accountId), new ImageMd5Info[]
                                                                     {
                                                                         new ImageMd5Info()
                                                                         {
                                                                             // Reading Id.Value requires every returned
                                                                             // UploadImage to carry an Id.
                                                                             Id        = returnData.Datas[i].Id.Value,
                                                                             Md5       = md5[i],
                                                                             Extension = extension[i]
                                                                         }
                                                                     });
                }
            }

            // The caller receives the upload result unchanged. The per-image MD5 calls do not
            // change its Status, Code or Message.
            return returnData;
        }

        /// <summary>
        /// 上传Logo
        /// </summary>
        /// <param name="accountId"></param>
        /// <param name="imagePath"> </param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Return<Cloud.MFileInfo> UploadLogo(
            Int64  accountId,
            String imagePath)
        {

            // Cloud.GetFileInfo supplies the MD5, the extension (including its leading dot, as the
            // TrimStart below shows) and the source path that the later steps use.
            var xfileinfo=Cloud.GetFileInfo(imagePath);
            // The target file is named by content rather than by the original name. For example,
            // MD5 "ab12" with extension ".png" becomes "ab12.png" in the user's Logo material
            // folder, so the same logo uploaded twice maps to the same local file.
            var filePath = Path.Combine(Config.GetUserMaterialPath(EPlatform.huichuan, EForderType.Logo), xfileinfo.MD5 + xfileinfo.Extension);
            // The copy happens only when that content-named file is missing. File.Copy without the
            // overwrite flag throws if the destination exists, and this check avoids that on
            // re-uploads.
            if (!File.Exists(filePath))
            {
                File.Copy(xfileinfo.FilePath, filePath);
            }

            // The file is first sent to cloud storage because the platform upload below takes
            // URLs, not local paths. The URL returned here is what the String[] UploadLogo
            // receives.
            Result<Cloud.ResultFileInfo> ret = Cloud.UploadImage(xfileinfo);
            // A non-success storage status ends the method with Code -8 before the platform is
            // contacted. The message includes the status and any description found in the response
            // head.
            if (ret.status != ResutStatus.Suc)
            {
                return new Return<Cloud.MFileInfo>()
                {
                    Code    = -8,
                    Status  = EStatus.Fail,
                    Message = $"上传Logo返回{ret.status},{ret?.head?.des}"
                };
            }

            // A success status that comes back without a body or with an empty FileUrl is also
            // reported as Code -8, because there would be no URL to hand to the platform.
            if (ret.body == null || String.IsNullOrEmpty(ret.body.FileUrl))
            {
                return new Return<Cloud.MFileInfo>()
                {
                    Code    = -8,
                    Status  = EStatus.Fail,
                    Message = $"上传Logo返回数据出错"
                };
            }

            // Passing a String[] selects the batch overload below, not this one. That overload
            // runs BatchOper with EMaterialType.Logo and forwards the results to ListLogo.
            var returnData = UploadLogo(accountId, new[] { ret.body.FileUrl });
            if ((returnData.Status == EStatus.Success) && returnData.Datas != null && returnData.Datas.Length > 0)
            {
                // Only the first returned logo is recorded, which fits the single URL sent. Its
                // LogoId must be set for .Value to succeed.
                ListLogoMd5(Auth.GetAuth(EPlatform.huichuan, accountId)
                            , new LogoMd5Info[]
                              {new LogoMd5Info()
                               {
                                 // The extension is stored without its dot, so ".png" becomes
                                 // "png". UploadImageInfo, by contrast, passes its extension
                                 // strings through as given.
                                 Id        = returnData.Datas[0].LogoId.Value,
                                 Md5       = xfileinfo.MD5,
                                 Extension = xfileinfo.Extension.TrimStart('.')
                               }});
            }

            // Code, Status and Message come from the platform upload, but Data is always the local
            // file info. A caller therefore gets xfileinfo back even when the platform step
            // reported a failure.
            return new  Return<Cloud.MFileInfo>()
                        {
                            Code    = returnData.Code,
                            Status  = returnData.Status,
                            Message = returnData.Message,
                            Data    = xfileinfo
                        };
        }

        /// <summary>
        /// 上传图片
        /// </summary>
        /// <param name="accountId"></param>
        /// <param name="datas">资源的url地址列表</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ReturnArray<UploadImage> UploadImage(
            Int64    accountId,
            String[] datas)
        {
            // ToArray gives BatchOper its own copy of the caller's array. GetApi is passed as the
            // operation source, and EMaterialType.Image with AddDirect selects the image upload
            // operation.
            ReturnArray<UploadImage> retData = OperManager.BatchOper(EPlatform.huichuan,
                                                                     accountId,
                                                                     datas.ToArray(),
                                                                     GetApi,
                                                                     EMaterialType.Image,
                                                                     EOperationType.AddDirect);
            // The status is not checked here. Any non-empty Datas goes to ListImage, even if
            // BatchOper reported a failure alongside partial results.
            if ((retData.Datas != null) && (retData.Datas.Length > 0))
            {
                ListImage(Auth.GetAuth(EPlatform.huichuan, accountId), retData.Datas);
            }

            return retData;
        }

        /// <summary>
        /// 删除一个图片
        /// </summary>
        /// <param name="accountId"></param>
        /// <param name="datas">图片ID数组</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ReturnArray<DeleteReturnItem> DeleteImage(
            Int64   accountId,
            Int64[] datas)
        {
            // Deletion takes image ids and uses the same batch path as uploads, with
            // EOperationType.Delete.
            ReturnArray<DeleteReturnItem> retData = OperManager.BatchOper(EPlatform.huichuan,
                                                                          accountId,
                                                                          datas.ToArray(),
                                                                          GetApi,
                                                                          EMaterialType.Image,
                                                                          EOperationType.Delete);
            // DeleteMcImage receives the ids from the returned DeleteReturnItem records, not the
            // requested ids. An id that the batch does not return is not passed on.
            if ((retData.Datas != null) && (retData.Datas.Length > 0))
            {
                DeleteMcImage(Auth.GetAuth(EPlatform.huichuan, accountId), retData.Datas
                                                                                  .Select(node => node.Id)
                                                                                  .ToArray());
            }

            return retData;
        }

        /// <summary>
        /// 上传logo
        /// </summary>
        /// <param name="accountId"></param>
        /// <param name="datas">资源的url地址列表</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ReturnArray<McLogo> UploadLogo(
            Int64    accountId,
            String[] datas)
        {
            // The logo batch upload follows the same pattern as UploadImage, with
            // EMaterialType.Logo. Both String[] UploadLogo callers and the file-path overload end
            // up here.
            ReturnArray<McLogo> retData = OperManager.BatchOper(EPlatform.huichuan,
                                                                accountId,
                                                                datas.ToArray(),
                                                                GetApi,
                                                                EMaterialType.Logo,
                                                                EOperationType.AddDirect);
            // As with images, only a non-empty result reaches ListLogo, whatever the status.
            if ((retData.Datas != null) && (retData.Datas.Length > 0))
            {
                ListLogo(Auth.GetAuth(EPlatform.huichuan, accountId), retData.Datas);
            }

            return retData;
        }

        /// <summary>
        /// 删除logo
        /// </summary>
        /// <param name="accountId"></param>
        /// <param name="datas">resourceId数组</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ReturnArray<DeleteReturnItem> DeleteLogo(
            Int64   accountId,
            Int64[] datas)
        {
            // Logo deletion takes resource ids and forwards the ids of the returned items to
            // DeleteMcLogo.
            ReturnArray<DeleteReturnItem> retData = OperManager.BatchOper(EPlatform.huichuan,
                                                                          accountId,
                                                                          datas.ToArray(),
                                                                          GetApi,
                                                                          EMaterialType.Logo,
                                                                          EOperationType.Delete);
            if ((retData.Datas != null) && (retData.Datas.Length > 0))
            {
                DeleteMcLogo(Auth.GetAuth(EPlatform.huichuan, accountId), retData.Datas
                                                                                 .Select(node => node.Id)
                                                                                 .ToArray());
            }

            return retData;
        }

        /// <summary>
        /// 删除视频
        /// </summary>
        /// <param name="accountId"></param>
        /// <param name="datas">视频ID数组</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ReturnArray<DeleteReturnItem> DeleteVideo(
            Int64   accountId,
            Int64[] datas)
        {
            // Video deletion goes through the same batch path with EMaterialType.Video, and
            // afterwards uses the returned item ids.
            ReturnArray<DeleteReturnItem> retData = OperManager.BatchOper(EPlatform.huichuan,
                                                                          accountId,
                                                                          datas.ToArray(),
                                                                          GetApi,
                                                                          EMaterialType.Video,
                                                                          EOperationType.Delete);
            if ((retData.Datas != null) && (retData.Datas.Length > 0))
            {
                DeleteMcLogo(Auth.GetAuth(EPlatform.huichuan, accountId), retData.Datas
                                                                                 .Select(node => node.Id)
                                                                                 .ToArray());
            }

            return retData;
        }

        /// <summary>
        /// ListRecommend
        /// </summary>
        /// <param name="accountId"></param>
        /// <param name="rFilter"> </param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ReturnArray<RecommendType> ListRecommend(
            Int64                   accountId,
            QuaveNor.Feed.Lanmenia.Model.RecommendFilter rFilter)
        {
            // The lookup wrappers from here on share one shape: get the Auth, call a getter on
            // _instance, forward any non-null Datas to the Auth overload, and return the getter's
            // result unchanged.
            Auth        auth = Auth.GetAuth(EPlatform.huichuan, accountId);
            ReturnArray<RecommendType> returnData = _instance.GetRecommend(auth, rFilter);
            // Only null is filtered out. An empty array is still passed to the Auth overload.
            if (returnData.Datas != null)
            {
                ListRecommend(auth, returnData.Datas);
            }

            return returnData;
        }

        /// <summary>
        /// ListAppCategory
        /// </summary>
        /// <param name="accountId"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ReturnArray<AppCategoryType> ListAppCategory(Int64 accountId)
        {
            Auth        auth = Auth.GetAuth(EPlatform.huichuan, accountId);
            // The result of GetAppCategory goes to the ListAppCategory overload that takes an Auth
            // and the records.
            ReturnArray<AppCategoryType> returnData = _instance.GetAppCategory(auth);
            if (returnData.Datas != null)
            {
                ListAppCategory(auth, returnData.Datas);
            }

            return returnData;
        }

        /// <summary>
        /// ListCreativeIndustryTree
        /// </summary>
        /// <param name="accountId"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ReturnArray<CreativeIndustryTree> ListCreativeIndustryTree(Int64 accountId)
        {
            Auth        auth = Auth.GetAuth(EPlatform.huichuan, accountId);
            // Tree results are handed to ListCreativeIndustry, which takes the Auth and the
            // CreativeIndustryTree records.
            ReturnArray<CreativeIndustryTree> returnData = _instance.GetCreativeIndustryTree(auth);
            if (returnData.Datas != null)
            {
                ListCreativeIndustry(auth, returnData.Datas);
            }

            return returnData;
        }

        /// <summary>
        /// ListMcVideo
        /// </summary>
        /// <param name="accountId"></param>
        /// <param name="dType"> </param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ReturnArray<McVideo> ListMcVideo(Int64 accountId, DataOperation dType = DataOperation.Direct)
        {
            Auth        auth = Auth.GetAuth(EPlatform.huichuan, accountId);
            // The remote fetch happens for every dType value. Only the forwarding step below
            // depends on it.
            ReturnArray<McVideo> returnData = _instance.GetMcVideo(auth);
            // With DataOperation.Local the fetched videos are returned without being passed to the
            // ListMcVideo overload. The default, Direct, forwards them like the other wrappers do.
            if (dType != DataOperation.Local)
            {
                if (returnData.Datas != null)
                {
                    ListMcVideo(auth, returnData.Datas);
                }
            }

            return returnData;
        }

        /// <summary>
        /// ListUploadImage
        /// </summary>
        /// <param name="accountId"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ReturnArray<UploadImage> ListUploadImage(Int64 accountId)
        {
            Auth        auth = Auth.GetAuth(EPlatform.huichuan, accountId);
            // Listing uploaded images reuses ListImage, the same method that UploadImage calls
            // after a batch upload.
            ReturnArray<UploadImage> returnData = _instance.GetUploadImage(auth);
            if (returnData.Datas != null)
            {
                ListImage(auth, returnData.Datas);
            }

            return returnData;
        }

        /// <summary>
        /// ListSitePage
        /// </summary>
        /// <param name="accountId"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ReturnArray<SitePage> ListSitePage(Int64 accountId)
        {
            Auth        auth = Auth.GetAuth(EPlatform.huichuan, accountId);
            // Site pages are forwarded to ListSitePage with the same Auth used to fetch them.
            ReturnArray<SitePage> returnData = _instance.GetSitePage(auth);
            if (returnData.Datas != null)
            {
                ListSitePage(auth, returnData.Datas);
            }

            return returnData;
        }

        /// <summary>
        /// ListAdConvert
        /// </summary>
        /// <param name="accountId"></param>
        /// <param name="convertType"> </param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ReturnArray<AdConvertInfo> ListAdConvert(Int64 accountId, Int32 convertType)
        {
            Auth        auth = Auth.GetAuth(EPlatform.huichuan, accountId);
            // convertType is passed straight to GetAdConvert without any check here.
            ReturnArray<AdConvertInfo> returnData = _instance.GetAdConvert(auth, convertType);
            if (returnData.Datas != null)
            {
                ListAdConvert(auth, returnData.Datas);
            }

            return returnData;
        }

        /// <summary>
        /// LogoList
        /// </summary>
        /// <param name="accountId"></param>
        /// <param name="logoIds"> </param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ReturnArray<ImageFileInfo> LogoList(Int64 accountId, List<Int64> logoIds = null)
        {
            // A null list becomes an empty one, so GetLogoMd5Detail is still called, with an empty
            // key array. The MD5 overload skips that call instead. A call with only accountId
            // binds here through the default, while an untyped null second argument would match
            // both overloads.
            if (logoIds == null)
            {
                logoIds = new List<Int64>();
            }

            ReturnArray<ImageFileInfo> returnArray = new ReturnArray<ImageFileInfo>();
            returnArray.Code  = 0;
            // The ids are boxed to object because GetLogoMd5Detail accepts object keys, and both
            // the id overload and the MD5 overload use it.
            returnArray.Datas = GetLogoMd5Detail(Auth.GetAuth(EPlatform.huichuan, accountId), logoIds.Select(o => (object)o).ToArray())
                                       .ToArray();
            // Code 0 and Success are set unconditionally, so an empty Datas array means nothing
            // matched rather than a failed call.
            returnArray.Status = EStatus.Success;

            return returnArray;
        }

        /// <summary>
        /// LogoList
        /// </summary>
        /// <param name="accountId"></param>
        /// <param name="logoMd5"> </param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ReturnArray<ImageFileInfo> LogoList(Int64 accountId, List<String> logoMd5)
        {
            List<ImageFileInfo> logos = new List<ImageFileInfo>();
            // For a null or empty MD5 list the lookup is skipped and the result is a successful
            // response with an empty Datas array.
            if ((logoMd5 != null) && (logoMd5.Count > 0))
            {
                logos.AddRange(GetLogoMd5Detail(Auth.GetAuth(EPlatform.huichuan, accountId), logoMd5.Select(o => (object)o).ToArray()));
            }

            ReturnArray<ImageFileInfo> returnArray = new ReturnArray<ImageFileInfo>();
            returnArray.Code   = 0;
            returnArray.Datas  = logos.ToArray();
            returnArray.Status = EStatus.Success;

            return returnArray;
        }

        /// <summary>
        /// ImageList
        /// </summary>
        /// <param name="accountId"></param>
        /// <param name="imageIds"> </param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ReturnArray<ImageFileInfo> ImageList(Int64 accountId, List<Int64> imageIds = null)
        {
            // As in LogoList, a null id list is replaced by an empty one and the detail lookup
            // still runs.
            if (imageIds == null)
            {
                imageIds = new List<Int64>();
            }

            ReturnArray<ImageFileInfo> returnArray = new ReturnArray<ImageFileInfo>();
            returnArray.Code  = 0;
            // GetImageMd5Detail receives the boxed ids. Its result is copied into an array and
            // reported as Success without any check.
            returnArray.Datas = GetImageMd5Detail(Auth.GetAuth(EPlatform.huichuan, accountId), imageIds.Select(o => (object)o).ToArray())
                                       .ToArray();
            returnArray.Status = EStatus.Success;

            return returnArray;
        }

        /// <summary>
        /// ImageList
        /// </summary>
        /// <param name="accountId"></param>
        /// <param name="imageMd5"> </param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ReturnArray<ImageFileInfo> ImageList(Int64 accountId, List<String> imageMd5)
        {
            List<ImageFileInfo> images = new List<ImageFileInfo>();
            // Null or empty MD5 input yields an empty successful result without calling
            // GetImageMd5Detail.
            if ((imageMd5 != null) && (imageMd5.Count > 0))
            {
                images.AddRange(GetImageMd5Detail(Auth.GetAuth(EPlatform.huichuan, accountId), imageMd5.Select(o => (object)o).ToArray()));
            }

            ReturnArray<ImageFileInfo> returnArray = new ReturnArray<ImageFileInfo>();
            returnArray.Code   = 0;
            returnArray.Datas  = images.ToArray();
            returnArray.Status = EStatus.Success;

            return returnArray;
        }

        /// <summary>
        /// VideoList
        /// </summary>
        /// <param name="accountId"></param>
        /// <param name="videoIds"> </param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ReturnArray<VideoFileInfo> VideoList(Int64 accountId, List<Int64> videoIds = null)
        {
            // A null id list is turned into an empty one before GetVideoMd5Detail is called.
            if (videoIds == null)
            {
                videoIds = new List<Int64>();
            }

            ReturnArray<VideoFileInfo> returnArray = new ReturnArray<VideoFileInfo>();
            returnArray.Code  = 0;
            // The video detail lookup is given boxed ids, and its output is reported as Success.
            returnArray.Datas = GetVideoMd5Detail(Auth.GetAuth(EPlatform.huichuan, accountId), videoIds.Select(o => (object)o).ToArray())
                                       .ToArray();
            returnArray.Status = EStatus.Success;

            return returnArray;
        }

        /// <summary>
        /// VideoList
        /// </summary>
        /// <param name="accountId"></param>
        /// <param name="videoMd5"> </param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ReturnArray<VideoFileInfo> VideoList(Int64 accountId, List<String> videoMd5)
        {
            List<VideoFileInfo> videos = new List<VideoFileInfo>();
            // Only a non-empty MD5 list triggers GetVideoMd5Detail. Otherwise Datas is an empty
            // array.
            if ((videoMd5 != null) && (videoMd5.Count > 0))
            {
                videos.AddRange(GetVideoMd5Detail(Auth.GetAuth(EPlatform.huichuan, accountId), videoMd5.Select(o => (object)o).ToArray()));
            }

            ReturnArray<VideoFileInfo> returnArray = new ReturnArray<VideoFileInfo>();
            returnArray.Code   = 0;
            returnArray.Datas  = videos.ToArray();
            returnArray.Status = EStatus.Success;

            return returnArray;
        }

        /// <summary>
        /// ListIosApp
        /// </summary>
        /// <param name="accountId"></param>
        /// <param name="appId"> </param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ReturnArray<IosAppInfo> ListIosApp(Int64 accountId, Int64 appId)
        {
            Auth          auth = Auth.GetAuth(EPlatform.huichuan, accountId);
            // GetIosApp returns a single Return<IosAppInfo> for the given appId, not an array.
            Return<IosAppInfo> returnData = _instance.GetIosApp(auth, appId);
            if (returnData.Data != null)
            {
                // The single app is wrapped in a one-element array so that the array-based
                // ListIosApp overload can take it. A null Data skips this step.
                ListIosApp(auth, new[] { returnData.Data });
            }

            return returnData;
        }

        /// <summary>
        /// ListRegion
        /// </summary>
        /// <param name="accountId"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ReturnArray<TreeItem> ListRegion(Int64 accountId)
        {
            Auth        auth = Auth.GetAuth(EPlatform.huichuan, accountId);
            // The region tree comes from GetRegionTree below, which assigns levels and parents
            // before the result is forwarded to ListRegion.
            ReturnArray<TreeItem> returnData = _instance.GetRegionTree(auth);
            if (returnData.Datas != null)
            {
                ListRegion(auth, returnData.Datas);
            }

            return returnData;
        }

        /// <summary>
        /// ListAndroidApp
        /// </summary>
        /// <param name="accountId"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ReturnArray<AndroidAppInfo> ListAndroidApp(Int64 accountId)
        {
            Auth          auth = Auth.GetAuth(EPlatform.huichuan, accountId);
            // Android apps are fetched for the account and, when non-null, forwarded to
            // ListAndroidApp.
            ReturnArray<AndroidAppInfo> returnData = _instance.GetAndroidApp(auth);
            if (returnData.Datas != null)
            {
                ListAndroidApp(auth, returnData.Datas);
            }

            return returnData;
        }

        /// <summary>
        /// ListInterest
        /// </summary>
        /// <param name="accountId"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ReturnArray<InterestType> ListInterest(Int64 accountId)
        {
            Auth        auth = Auth.GetAuth(EPlatform.huichuan, accountId);
            // Interest results are forwarded to ListInterest when Datas is non-null.
            ReturnArray<InterestType> returnData = _instance.GetInterest(auth);
            if (returnData.Datas != null)
            {
                ListInterest(auth, returnData.Datas);
            }

            return returnData;
        }

        /// <summary>
        /// ListConvertMonitor
        /// </summary>
        /// <param name="accountId"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ReturnArray<ConvertMonitorType> ListConvertMonitor(Int64 accountId)
        {
            Auth        auth = Auth.GetAuth(EPlatform.huichuan, accountId);
            // Convert monitors are forwarded to ListConvertMonitor when Datas is non-null.
            ReturnArray<ConvertMonitorType> returnData = _instance.GetConvertMonitor(auth);
            if (returnData.Datas != null)
            {
                ListConvertMonitor(auth, returnData.Datas);
            }

            return returnData;
        }

        /// <summary>
        /// ListMcLogo
        /// </summary>
        /// <param name="accountId"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ReturnArray<McLogo> ListMcLogo(Int64 accountId)
        {
            Auth        auth = Auth.GetAuth(EPlatform.huichuan, accountId);
            // Logos fetched from the account are forwarded to ListLogo, the same method that the
            // batch logo upload uses.
            ReturnArray<McLogo> returnData = _instance.GetMcLogo(auth);
            if (returnData.Datas != null)
            {
                ListLogo(auth, returnData.Datas);
            }

            return returnData;
        }

        /// <summary>
        /// ListTargetingPackage
        /// </summary>
        /// <param name="accountId"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ReturnArray<TargetingPackageType> ListTargetingPackage(Int64 accountId)
        {
            Auth        auth = Auth.GetAuth(EPlatform.huichuan, accountId);
            // Targeting packages are forwarded to ListTargetingPackage when Datas is non-null.
            ReturnArray<TargetingPackageType> returnData = _instance.GetTargetingPackage(auth);
            if (returnData.Datas != null)
            {
                ListTargetingPackage(auth, returnData.Datas);
            }

            return returnData;
        }

        /// <summary>
        /// ListWordPackage
        /// </summary>
        /// <param name="accountId"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ReturnArray<WordPackageType> ListWordPackage(Int64 accountId)
        {
            Auth        auth = Auth.GetAuth(EPlatform.huichuan, accountId);
            // Word packages are forwarded to ListWordPackage when Datas is non-null.
            ReturnArray<WordPackageType> returnData = _instance.GetWordPackage(auth);
            if (returnData.Datas != null)
            {
                ListWordPackage(auth, returnData.Datas);
            }

            return returnData;
        }

        /// <summary>
        /// 获取地址
        /// </summary>
        /// <param name="auth"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ReturnArray<TreeItem> GetRegionTree(Auth auth)
        {
            // ResultArray takes a fetch delegate and a mapping delegate. Each province record is
            // mapped to a one-item TreeItem array that copies Id, Name, ShortName and AddrCode.
            var provinceData = ResultArray(auth
                                               , () => QuaveNor.Ali.Feed.Api.Material.GetProvince(auth)
                                               , data => new List<TreeItem>()
                                                         {
                                                             new TreeItem()
                                                             {
                                                                 Id        = data.Id,
                                                                 Name      = data.Name,
                                                                 ShortName = data.ShortName,
                                                                 AddrCode  = data.AddrCode
                                                             }
                                                         }.ToArray());
            // Counties are fetched with a null second argument to GetCounty and mapped to TreeItem
            // in the same way as provinces.
            var countyData = ResultArray(auth
                                               , () => QuaveNor.Ali.Feed.Api.Material.GetCounty(auth, null)
                                               , data => new List<TreeItem>()
                                                         {
                                                             new TreeItem
                                                             {
                                                                 Id        = data.Id,
                                                                 Name      = data.Name,
                                                                 ShortName = data.ShortName,
                                                                 AddrCode  = data.AddrCode
                                                             }
                                                         }.ToArray());

            // The dictionary is keyed by item Id and lives only for this call. It keeps the walk
            // below from assigning a level and parent twice to the same id.
            Dictionary<Int32, TreeItem> itemDic = new Dictionary<Int32, TreeItem>();
            // The walk runs only when both lists came back. Provinces are walked first, so any id
            // they contain is registered before a county with the same id is reached.
            if ((provinceData.Datas != null) && (countyData.Datas != null))
            {
                ProcessDataItem(itemDic, provinceData.Datas);
                ProcessDataItem(itemDic, countyData.Datas);
            }

            // The province result is what gets returned. The county result is used only inside the
            // walk.
            return provinceData;
        }
        /// <summary>
        /// Depth-first walk that gives each node a Level and a Parent id. Level enters as the
        /// parent's level and is incremented on entry, so top-level items starting from -1 get 0.
        /// For example, province 11 with child 1101 yields 11 at level 0 with no parent, and 1101
        /// at level 1 with parent 11.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ProcessDataItem(
            Dictionary<Int32, TreeItem> itemDic,
            TreeItem[]                items,
            Int32?                    parentId  = null,
            Int32                     level = -1)
        {
            // A null dictionary or item list ends that branch. This is also how a node with null
            // Children stops the recursion.
            if ((itemDic == null) || (items == null))
            {
                return;
            }

            level++;

            foreach (TreeItem item in items)
            {
                // Only the first occurrence of an id is registered and given a level and parent. A
                // later duplicate keeps those first values, and each item must have an Id for
                // .Value to succeed.
                if (!itemDic.TryGetValue(item.Id.Value, out TreeItem dicItem))
                {
                    dicItem        = item;
                    dicItem.Level  = level;
                    dicItem.Parent = parentId;
                    itemDic[item.Id.Value]  = dicItem;
                }

                // The recursion runs for every item, including duplicates, so children are still
                // walked under an id that was already registered. The recursion depth equals the
                // depth of the tree.
                ProcessDataItem(itemDic, item.Children, item.Id, level);
            }
        }
        #endregion
    }
}
