/*
 * Uploads images for a Kuaishou advertiser account and reads image records back, both from the
 * platform API and from a local store. UploadImage is the main path: it keeps a copy named by
 * content hash in the user's material folder, uploads the file to the Ellanix cloud, registers the
 * resulting cloud URL with the platform through Add, and records the returned image token against
 * the file's MD5. The public static methods turn an account id into an Auth and forward to
 * instance methods on one shared Image, which call FileService through the inherited Result and
 * Results helpers. Unless the Auth's data type is OnlyApi, images the platform returns are also
 * written locally through Methods.ImageInfo_AddArray.
 */
using Prilarix.Common;
using QuaveNor.Kuaishou.API;
using QuaveNor.Kuaishou.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using static QuaveNor.DataManager;
using static QuaveNor.Kuaishou.API.FileService;
using static QuaveNor.Ellanix.Cloud;

namespace QuaveNor.Kuaishou
{
    /// <summary>
    /// Static entry points take an account id, while the internal instance overloads take an
    /// already resolved Auth and do the API work.
    /// </summary>
    public class Image : BasicApiKuaishou
    {
        /// <summary>
        /// Single shared instance that every static wrapper forwards to, so all calls reuse the
        /// same FileService.
        /// </summary>
        private static readonly Image me = new Image();

        /// <summary>
        /// Client for the platform's file endpoints, used by the Add and List instance methods.
        /// </summary>
        private readonly FileService fileService = new FileService();

        /// <summary>
        /// 上传图片
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Return<MFileInfo> UploadImage(long accountId, EUploadImageType imageType, string imagePath)
        {
            // Describes the local file; its MD5 and Extension name the material copy and are
            // stored with the platform token later.
            var fileInfo = Ellanix.Cloud.GetFileInfo(imagePath);
            //素材中心存储图片，不存在素材中心则立即存储
            var path = System.IO.Path.Combine(Methods.GetUserMaterialPath(EPlatform.KuaiShou, EForderType.Image), fileInfo.MD5 + fileInfo.Extension);
            // The material copy is named by content hash, so an image already stored under the
            // same MD5 and extension is not copied again even if its source path differs;
            // File.Copy without overwrite would throw on an existing target.
            if (!System.IO.File.Exists(path))
            {
                System.IO.File.Copy(fileInfo.FilePath, path);
            }

            //上传云端
            var result = Ellanix.Cloud.UploadImage(fileInfo);
            // A cloud failure stops the upload before the platform is contacted; Code -8 is used
            // for both cloud failure cases.
            if (result.status != Ellanix.ResutStatus.Success)
            {
                return new Return<MFileInfo> { Code = -8, Status = EStatus.Fail, Message = $"上传失败，请重试。code:{result.status}, {result?.head?.des}" };
            }

            // Registration with the platform needs the cloud URL, so a successful status with no
            // body or an empty FileUrl is treated as a failure too.
            if (result.body == null || string.IsNullOrEmpty(result.body.FileUrl))
            {
                return new Return<MFileInfo> { Code = -8, Status = EStatus.Fail, Message = "上传图片失败,未获取到文件地址" };
            }

            //上传平台
            var back = Add(accountId, new ImageEdit
            {
                UploadType = EUploadType.AdopUrl,
                Type = imageType,
                Url = result.body.FileUrl
            });

            // The MD5 mapping is recorded and the token assigned only when the platform reports
            // success and returns data; otherwise fileInfo goes back without an Id.
            if (back.Status == EStatus.Success && back.Data != null)
            {
                // Writes to the same ImageKsMd5 store that ImageList and ImageListByMd5 read
                // through ImageKsMd5_DetailListArray.
                Methods.ImageKsMd5_AddArray(Auth.GetAuth(EPlatform.KuaiShou, accountId), new[]
                {
                    new ImageMd5Info
                    {
                        // The extension is stored without its leading dot, so .png becomes png,
                        // while the material file name keeps the dot.
                        ImageToken = back.Data.ImageToken,
                        Md5 = fileInfo.MD5,
                        Extension = fileInfo.Extension.TrimStart('.')
                    }
                });


                // The returned MFileInfo carries the platform image token as its Id.
                fileInfo.Id = back.Data.ImageToken;
            }

            // Code, Status and Message come from the platform call, so a failed registration still
            // returns the local file info, with a failure status.
            return new Return<MFileInfo>
            {
                Code = back.Code,
                Status = back.Status,
                Message = back.Message,
                Data = fileInfo
            };
        }

        /// <summary>
        /// 添加图片
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Return<ImageInfo> Add(long accountId, ImageEdit data)
        {
            // Resolves the account's Kuaishou Auth and delegates to the instance Add.
            return me.Add(Auth.GetAuth(EPlatform.KuaiShou, accountId), data);
        }

        /// <summary>
        /// 获取图片
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Return<ImageInfo> List(long accountId, string imgToken)
        {
            // Single image lookup by token; resolves Auth and delegates to the instance overload.
            return me.List(Auth.GetAuth(EPlatform.KuaiShou, accountId), imgToken);
        }

        /// <summary>
        /// 获取图片列表
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ReturnArray<ImageInfo> List(long accountId, int page = 1, int pageSize = 200)
        {
            // One page of the account's images from the platform; defaults are page 1 with 200 per
            // page.
            return me.List(Auth.GetAuth(EPlatform.KuaiShou, accountId), page, pageSize);
        }

        /// <summary>
        /// 获取图片列表
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ReturnArray<ImageFileInfo> ImageList(long accountId, List<string> imageIds = null)
        {
            // A null id list is replaced by an empty one so the Select below does not fail; the
            // local query then receives an empty array.
            if (imageIds == null)
            {
                imageIds = new List<string>();
            }

            // Reads from the local store, not from the platform; each id is boxed to object for
            // the query's parameter array, and the result is always reported as success with Code
            // 0.
            var rets = new ReturnArray<ImageFileInfo> { Code = 0, Datas = Methods.ImageKsMd5_DetailListArray(Auth.GetAuth(EPlatform.KuaiShou, accountId), false, imageIds.Select(t => (object)t).ToArray()).ToArray(), Status = EStatus.Success };
            return rets;
        }

        /// <summary>
        /// 获取图片列表根据md5
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ReturnArray<ImageFileInfo> ImageListByMd5(long accountId, List<string> imageMd5)
        {
            var datas = new List<ImageFileInfo>();
            // With a null or empty MD5 list the local store is not queried and an empty successful
            // result is returned.
            if (imageMd5 != null && imageMd5.Count > 0)
            {
                // Same local query as ImageList, but with the flag set to true and MD5 values in
                // place of ids.
                datas.AddRange(Methods.ImageKsMd5_DetailListArray(Auth.GetAuth(EPlatform.KuaiShou, accountId), true, imageMd5.Select(t => (object)t).ToArray()));
            }

            var rets = new ReturnArray<ImageFileInfo> { Code = 0, Datas = datas.ToArray(), Status = EStatus.Success };
            return rets;
        }

        /// <summary>
        /// 添加图片
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Return<Model.ImageInfo> Add(Auth auth, ImageEdit edata)
        {
            // Result receives a request builder that is handed the request head, and a mapper from
            // the raw response data to ImageInfo.
            var result = Result<imageUploadResponse, Model.ImageInfo>(auth,
                                                                       head =>
                                                                       {
                                                                           // advertiser_id comes from the Auth; signature is
                                                                           // the MD5 of the local file only when File is set,
                                                                           // so URL uploads such as UploadImage's send a null
                                                                           // signature.
                                                                           return fileService.imageUploadV2(head, new imageUploadV2Request
                                                                           {
                                                                               advertiser_id = auth.AccountId,
                                                                               file = edata.File,
                                                                               signature = string.IsNullOrEmpty(edata.File) ? null : MyMD5.GetFileMD5(edata.File),
                                                                               type = (int?)edata.Type,
                                                                               upload_type = (int)edata.UploadType,
                                                                               url = edata.Url
                                                                           });
                                                                       }
                                                                       , (data) =>
                                                                       {
                                                                           // A missing response body maps to null Data, which
                                                                           // also skips the local write below.
                                                                           if (data == null)
                                                                           {
                                                                               return null;
                                                                           }
                                                                           else
                                                                           {
                                                                               return new QuaveNor.Kuaishou.Model.ImageInfo
                                                                               {
                                                                                   Url = data.url,
                                                                                   Width = data.width,
                                                                                   Height = data.height,
                                                                                   Size = data.size,
                                                                                   Format = data.format,
                                                                                   Signature = data.signature,
                                                                                   ImageToken = data.image_token
                                                                               };
                                                                           }
                                                                       }
                                                                       );

            // Records are cached locally only when the data type is not OnlyApi, and only when the
            // platform returned an image.
            if (auth.DataType != EDataType.OnlyApi)
            {
                if (result.Data != null)
                {
                    Methods.ImageInfo_AddArray(auth, new[] { result.Data });
                }
            }

            return result;
        }

        /// <summary>
        /// 获取图片
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Return<Model.ImageInfo> List(Auth auth, string imgToken)
        {

            // Fetches one image by token through getImage, mapping the same fields as Add.
            var result = Result<getImageResponse, Model.ImageInfo>(auth,
                                                                   head =>
                                                                   {
                                                                       return fileService.getImage(head, new getImageRequest
                                                                       {
                                                                           advertiser_id = auth.AccountId,
                                                                           image_token = imgToken,
                                                                       });
                                                                   }
                                                                   , (data) =>
                                                                   {
                                                                       // A missing response body maps to null Data, so
                                                                       // nothing is cached for an unknown token.
                                                                       if (data == null)
                                                                       {
                                                                           return null;
                                                                       }
                                                                       else
                                                                       {
                                                                           return new QuaveNor.Kuaishou.Model.ImageInfo
                                                                           {
                                                                               Url = data.url,
                                                                               Width = data.width,
                                                                               Height = data.height,
                                                                               Size = data.size,
                                                                               Format = data.format,
                                                                               Signature = data.signature,
                                                                               ImageToken = data.image_token
                                                                           };
                                                                       }
                                                                   }
                                                                   );

            // Same caching rule as Add: skipped for OnlyApi pulls and when nothing came back.
            if (auth.DataType != EDataType.OnlyApi)
            {
                if (result.Data != null)
                {
                    Methods.ImageInfo_AddArray(auth, new[] { result.Data });
                }
            }

            return result;
        }

        /// <summary>
        /// 列表
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ReturnArray<Model.ImageInfo> List(Auth auth, int page = 1, int pageSize = 200)
        {

            // Results takes a mapper that returns an array; page and pageSize are passed through
            // unchanged.
            var result = Results<imageListResponse, Model.ImageInfo>(auth,
                                                                   head =>
                                                                   {
                                                                       return fileService.imageList(head, new serviceBasic.getRequest
                                                                       {
                                                                           advertiser_id = auth.AccountId,
                                                                           page = page,
                                                                           page_size = pageSize
                                                                       });
                                                                   }
                                                                   , (data) =>
                                                                   {
                                                                       // A missing response or missing details list yields
                                                                       // null Datas rather than an empty array.
                                                                       if (data == null || data.details == null)
                                                                       {
                                                                           return null;
                                                                       }
                                                                       else
                                                                       {
                                                                           // Each detail maps field for field to ImageInfo,
                                                                           // keeping the platform's order.
                                                                           return data.details.Select(a => new QuaveNor.Kuaishou.Model.ImageInfo
                                                                           {
                                                                               Url = a.url,
                                                                               Width = a.width,
                                                                               Height = a.height,
                                                                               Size = a.size,
                                                                               Format = a.format,
                                                                               Signature = a.signature,
                                                                               ImageToken = a.image_token
                                                                           }).ToArray();
                                                                       }
                                                                   }
                                                                   );

            // Same OnlyApi rule as the single-image methods, applied to the whole page.
            if (auth.DataType != EDataType.OnlyApi)
            {
                // Null or empty pages are not written locally; otherwise the whole page is added
                // in one call.
                if (result.Datas != null && result.Datas.Length > 0)
                {
                    Methods.ImageInfo_AddArray(auth, result.Datas);
                }
            }

            return result;
        }
    }
}
