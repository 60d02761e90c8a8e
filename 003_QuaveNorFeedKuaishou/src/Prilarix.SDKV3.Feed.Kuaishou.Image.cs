/*
 * Uploads images to Kuaishou ad accounts and fetches their metadata, and hands persistence to
 * whoever subscribes to the static events. UploadImage copies the file into the material folder,
 * uploads it through Add, and then records the image token against the file's MD5. The static
 * wrappers get an Auth and call the shared instance. That instance wraps the Get, List and Upload
 * endpoints with BasicApi's Result helpers, and then hands any returned ImageInfo to List so the
 * ListEvent handler can store it. Every event-backed method returns 0 or an empty list when no
 * handler is attached. When several handlers are attached, the caller gets only the last one's
 * result.
 */
using Prilarix.Common;
using QuaveNor.Feed.Kuaishou.Model;
using GetApi = QuaveNor.Kuaishou.File.Ad.Image.Get;
using ListApi = QuaveNor.Kuaishou.File.Ad.Image.List;
using UploadApi = QuaveNor.Kuaishou.File.Ad.Image.Upload;
// The image md5 models stand in 008's QuaveNor.Kuaishou.Model (the types 022's DataMethods read).
using ImageFileInfo = QuaveNor.Kuaishou.Model.ImageFileInfo;
using ImageMd5Info = QuaveNor.Kuaishou.Model.ImageMd5Info;
using System;
using System.Collections.Generic;
using System.Linq;

namespace QuaveNor.Feed.Kuaishou
{
    public class Image : BasicApi
    {
        /// <summary>
        /// The single instance through which the static wrappers reach the internal methods that
        /// use BasicApi's Result and ResultArray helpers.
        /// </summary>
        static Image instance = new Image();
        public static Return<MFileInfo> UploadImage(long accountId, EUploadImageType imageType, string imagePath)
        {
            MFileInfo file_data = FileManager.GetFileInfo(imagePath);
            // The copy is named by content, e.g. MD5 "ab12" with Extension ".jpg" gives
            // "ab12.jpg", so identical images share one file in the material folder.
            string file = System.IO.Path.Combine(Config.GetUserMaterialPath(EPlatform.Kuaishou, EForderType.IMAGE), file_data.MD5 + file_data.Extension);
            // File.Copy without overwrite throws if the target exists, so content that was already
            // copied is not copied again.
            if (!System.IO.File.Exists(file))
            {
                System.IO.File.Copy(file_data.FilePath, file);
            }
            // The upload uses the copy in the material folder, not the caller's path.
            Return<ImageInfo> imgRes = Add(accountId, new ImageEdit() { UploadType = EUploadType.AdopFile, Type = imageType, File = file });
            if (imgRes.Status == EStatus.Successful && imgRes.Data != null)
            {
                var auth = Auth.GetAuth(EPlatform.Kuaishou, accountId, DataOperation.Add);
                // Stores the MD5 → token mapping, with the extension saved without its dot
                // ("jpg"), so later lookups by MD5 can find the uploaded image.
                ListImageMd5(auth,new ImageMd5Info[] { new ImageMd5Info() {
                    ImageToken = imgRes.Data.ImageToken,
                    Md5 = file_data.MD5,
                    Extension = file_data.Extension.TrimStart('.')
                } });
                file_data.Id = imgRes.Data.ImageToken;
            }
            // Data is always the local file info, even on failure. Its Id is set to the image
            // token only after a successful upload.
            return new Return<MFileInfo>() { Code = imgRes.Code, Status = imgRes.Status, Message = imgRes.Message, Data = file_data };

        }
        public static event DataRoutedEventHandler<ImageInfo> ListEvent;
        /// <summary>
        /// An empty or null batch returns 0 before any handler is invoked.
        /// </summary>
        public static int List(Auth auth, params ImageInfo[] datas)
        {
            if (datas == null || datas.Length == 0)
            {
                return 0;
            }
            if (ListEvent != null)
            {
                return ListEvent(auth, datas);
            }
            return 0;
        }
        public static event Func<Auth, string[], int> DeleteEvent;
        /// <summary>
        /// Only null is rejected here. An empty array is still passed to the handler.
        /// </summary>
        public static int DeleteImage(Auth auth, string[] datas)
        {
            if (datas == null)
            {
                return 0;
            }

            if (DeleteEvent != null)
            {
                return DeleteEvent(auth, datas);
            }
            return 0;
        }
        public static Return<ImageInfo> Add(long accountId, ImageEdit data)
        {
            Auth auth = Auth.GetAuth(EPlatform.Kuaishou, accountId, DataOperation.Add);
            // The upload uses a freshly fetched Auth, while the separate auth variable is only
            // used to pass the result to the ListEvent handler.
            var ret = instance.Add(Auth.GetAuth(EPlatform.Kuaishou, accountId, DataOperation.Add), data);
            if (ret.Data != null)
            {
                List(auth, ret.Data);
            }
            return ret;
        }
        internal Return<ImageInfo> Add(Auth auth, ImageEdit edata)
        {
           
            // The first delegate performs the request, and the second maps the response data to
            // ImageInfo, returning null if no data came back.
            return Result<UploadApi.Data, ImageInfo>(auth,
                 () =>
                 {
                     return (Return<UploadApi.Data>)UploadApi.Post(auth, new UploadApi.Model
                     {
                         advertiser_id = auth.AccountId,
                         file = edata.File,
                         signature = string.IsNullOrEmpty(edata.File) ? null : MyMD5.GetFileMD5(edata.File),
                         type = (int?)edata.Type,
                         upload_type = (int)edata.UploadType,
                         url = edata.Url
                     }
                      );
                 },
                 (data) =>
                 {
                     if (data == null) { return null; }
                     return new ImageInfo
                     {
                         Url = data.url,
                         Width = data.width,
                         Height = data.height,
                         Size = data.size,
                         Format = data.format,
                         Signature = data.signature,
                         ImageToken = data.image_token,
                     };
                 }
            );
        }
        /// <summary>
        /// Fetches a single image by its token, and forwards a non-null result to the ListEvent
        /// handler like Add does.
        /// </summary>
        public static Return<ImageInfo> List(long accountId, string imgToken)
        {
            Auth auth = Auth.GetAuth(EPlatform.Kuaishou, accountId, DataOperation.Add);
            var ret = instance.List(Auth.GetAuth(EPlatform.Kuaishou, accountId, DataOperation.Add), imgToken);
            if (ret.Data != null)
            {
                List(auth, ret.Data);
            }
            return ret;
        }
        internal Return<ImageInfo> List(Auth auth, string imgToken)
        {
           
            return Result<GetApi.Data, ImageInfo>(auth,
                () =>
                {
                    return (Return<GetApi.Data>)GetApi.Post(auth, new GetApi.Model
                    {
                        advertiser_id = auth.AccountId,
                        image_token = imgToken
                    });
                },
                (data) =>
                {
                    if (data == null) { return null; }
                    return new ImageInfo
                    {
                        Url = data.url,
                        Width = data.width,
                        Height = data.height,
                        Size = data.size,
                        Format = data.format,
                        Signature = data.signature,
                        ImageToken = data.image_token,
                    };
                }
           );
        }
        /// <summary>
        /// Fetches one page of the account's images, 200 per page by default. A non-null array is
        /// forwarded to ListEvent. An empty array is dropped there by the length check.
        /// </summary>
        public static ReturnArray<ImageInfo> List(long accountId, int page = 1, int pageSize = 200)
        {
            Auth auth = Auth.GetAuth(EPlatform.Kuaishou, accountId, DataOperation.Add);
            var ret = instance.List(Auth.GetAuth(EPlatform.Kuaishou, accountId, DataOperation.Add),page,pageSize);
            if (ret.Datas != null)
            {
                List(auth, ret.Datas);
            }
            return ret;
        }
        internal ReturnArray<ImageInfo> List(Auth auth, int page = 1, int pageSize = 200)
        {
            return ResultArray<ListApi.Data, ImageInfo>(auth,
               () =>
               {
                   return (Return<ListApi.Data>)ListApi.Post(auth, new QuaveNor.Kuaishou.BaseGet
                   {
                       advertiser_id = auth.AccountId,
                       page = page,
                       page_size = pageSize
                   });
               },
               (data) =>
               {
                   // A response without a details list maps to null rather than to an empty array.
                   if (data == null || data.details == null) { return null; }
                   return data.details.Select(o => new ImageInfo
                   {
                       Url = o.url,
                       Width = o.width,
                       Height = o.height,
                       Size = o.size,
                       Format = o.format,
                       Signature = o.signature,
                       ImageToken = o.image_token,
                   }).ToArray();
               }
          );
        }
        public static event Func<Auth, ImageMd5Info[], int> ListImageMd5Event;
        public static int ListImageMd5(Auth auth, ImageMd5Info[] datas)
        {
            if (datas == null)
            {
                return 0;
            }
            if (ListImageMd5Event != null)
            {
                return ListImageMd5Event(auth, datas);
            }
            return 0;
        }
        public static event Func<Auth, object[], List<ImageFileInfo>> GetImageMd5DetailEvent;
        /// <summary>
        /// The payload shape is left to the handler. ImageList passes image ids flat, and
        /// ImageListByMd5 passes a flag plus a nested array.
        /// </summary>
        public static List<ImageFileInfo> GetImageMd5Detail(Auth auth, params object[] datas)
        {
            if (datas == null)
            {
                return new List<ImageFileInfo>();
            }
            if (GetImageMd5DetailEvent != null)
            {
                return GetImageMd5DetailEvent(auth, datas);
            }
            return new List<ImageFileInfo>();
        }
        public static ReturnArray<ImageFileInfo> ImageList(long accountId, List<String> imageIds = null)
        {
            // A null id list becomes empty. The handler is still called with an empty array,
            // because only null is rejected below.
            if (imageIds == null) { imageIds = new List<string>(); }
            // Status and Code are always success here. An unhandled lookup just yields no items.
            return new ReturnArray<ImageFileInfo>() { Code = 0, Datas = GetImageMd5Detail(Auth.GetAuth(EPlatform.Kuaishou, accountId, DataOperation.Add), imageIds.Select(o => (object)o).ToArray()).ToArray(), Status = EStatus.Successful };
           
        }
        public static ReturnArray<ImageFileInfo> ImageListByMd5(long accountId, List<String> imageMd5)
        {
            List<ImageFileInfo> imageFileInfos = new List<ImageFileInfo>();
            // With no MD5 values, the handler is skipped entirely and an empty successful result
            // is returned.
            if (imageMd5 != null && imageMd5.Count > 0)
            {
                // The payload is a two-element array: true, followed by the MD5 values as one
                // nested object array.
                imageFileInfos.AddRange(GetImageMd5Detail(Auth.GetAuth(EPlatform.Kuaishou, accountId, DataOperation.Add), new object[] { true,imageMd5.Select(o=>(object)o).ToArray()}));
            }
            return new ReturnArray<ImageFileInfo>() { Code = 0, Datas = imageFileInfos.ToArray(), Status = EStatus.Successful };
        }
        public static event Func<Auth, string[], bool, int> DeleteImageMd5Event;
        /// <summary>
        /// isEq defaults to true and is passed to the handler unchanged.
        /// </summary>
        public static int DeleteImageMd5(Auth auth, string[] datas,bool isEq = true)
        {
            if (datas == null)
            {
                return 0;
            }
            if (DeleteImageMd5Event != null)
            {
                return DeleteImageMd5Event(auth, datas,isEq);
            }
            return 0;
        }
        public static event Func<Auth, string[], List<ImageMd5Info>> GetImageMd5ByImageIdEvent;
        /// <summary>
        /// 根据ImageToken获取MD5
        /// </summary>
        public static List<ImageMd5Info> GetImageMd5ByImageId(Auth auth, params string[] datas)
        {
            // A null token list yields an empty list without calling the handler.
            if (datas == null)
            {
                return new List<ImageMd5Info>();
            }
            if (GetImageMd5ByImageIdEvent != null)
            {
                return GetImageMd5ByImageIdEvent(auth, datas);
            }
            return new List<ImageMd5Info>();
        }
    }
}
