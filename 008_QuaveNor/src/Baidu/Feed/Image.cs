/*
 * Manages Baidu Feed images for one account at a time: uploading local files, adding, editing,
 * deleting, cropping and listing images, and reading their locally stored records. Each public
 * static method resolves the account's Auth and hands the work to one shared instance, whose
 * ImageService makes the platform calls. The instance methods run each call through the inherited
 * Result/Results helpers, convert the response with AdapterMaterial, and then copy the outcome
 * into the local store through DataManager. Add, Edit and Delete go through OperManager.BatchOper,
 * so a large input array is handled batch by batch.
 */
namespace QuaveNor.Baidu.Feed
{
    using Prilarix.Common;
    using QuaveNor.Baidu.Feed.Api;
    using QuaveNor.Baidu.Feed.Model;
    using QuaveNor.Ellanix;
    using static QuaveNor.Ellanix.Cloud;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Runtime.CompilerServices;
    using Auth = QuaveNor.Auth;
    using EPlatform = QuaveNor.EPlatform;

    public partial class Image : BasicApiBaiduFeed
    {
        /// <summary>
        /// Made in the constructor and used by every instance method to reach the platform.
        /// </summary>
        private ImageService imageService;
        /// <summary>
        /// The one shared instance, set by the static constructor; every static method works
        /// through it.
        /// </summary>
        private static Image instance;

        /// <summary>
        /// Builds a deferred task for each existing path, and paths whose files are missing are
        /// skipped without notice. For example, three paths with one missing file give two tasks.
        /// Nothing is uploaded until a task is run.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<IProgress> UploadImage(long accountId, string[] imagePaths)
        {
            List<IProgress> source = new List<IProgress>();
            foreach (string path in imagePaths)
            {
                if (System.IO.File.Exists(path))
                {
                    // The task label includes only the file name, not the full path.
                    source.Add(new Progress("上传 " + new System.IO.FileInfo(path).Name + " 图片", null) { StartRunFunction = delegate (Progress task, IProgress parent)
                    {
                        // Each task captures its own loop variable, so each one uploads its own
                        // path. The description is left empty.
                        Return<MFileInfo> @return = Image.UploadImage(accountId, path, "");
                        // The full Return is kept on the task so the caller can read the MFileInfo
                        // after the task has run.
                        task.Tag = @return;
                        return (@return.Status == EStatus.Success) ? ProgressState.Success : ProgressState.Fail;
                    } });
                }
            }
            return source;
        }

        /// <summary>
        /// Works in a fixed order: make a local copy of the file, upload it to cloud space, and
        /// then add it to the platform. A cloud failure stops the process before the platform is
        /// called.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Return<MFileInfo> UploadImage(long accountId, string imagePath, string desc = "")
        {
            MFileInfo fileInfo = Cloud.GetFileInfo(imagePath);
            // The local copy is named by content MD5 plus extension, so uploading the same bytes
            // twice reuses one file.
            string sourceFileName = System.IO.Path.Combine(DataManager.Methods.GetUserMaterialPath(EPlatform.Baidu_Feed, EForderType.Image), fileInfo.MD5 + fileInfo.Extension);
            // An existing copy is kept and not overwritten.
            if (!System.IO.File.Exists(sourceFileName))
            {
                System.IO.File.Copy(fileInfo.FilePath, sourceFileName);
            }
            QuaveNor.Ellanix.Result<ResultFileInfo> result2 = Cloud.UploadImage(fileInfo);
            // A nonzero cloud status fails with code -8. The message includes the status and any
            // description from the response head.
            if (result2.status != 0)
            {
                return new Return<MFileInfo> { Code = -8L, Status = EStatus.Fail, Message = $"上传图片到云空间失败{result2.status}" + result2?.head?.des };
            }
            // A success status without a body or file URL also counts as a failure.
            if ((result2.body == null) || string.IsNullOrEmpty(result2.body.FileUrl))
            {
                return new Return<MFileInfo> { Code = -8L, Status = EStatus.Fail, Message = "上传图片到云空间失败" };
            }
            // The image bytes are read from the local copy and sent as Base64 through Add, so the
            // batching rules apply here too.
            ReturnArray<ImageInfo> array = Add(accountId, new ImageEdit[] { new ImageEdit { Content = System.Convert.ToBase64String(System.IO.File.ReadAllBytes(sourceFileName)), Desc = desc } });
            // The MD5 record is saved only when the platform returns at least one image. Because
            // only one image was sent, only the first entry is used.
            if (((array.Status == EStatus.Success) && (array.Datas != null)) && (array.Datas.Length != 0))
            {
                // The extension is stored without its leading dot, so ".png" becomes "png".
                DataManager.Methods.ImageBfMd5_AddArray(Auth.GetAuth(EPlatform.Baidu_Feed, accountId, 0), new ImageMd5Info[] { new ImageMd5Info { ImageId = array.Datas[0].ImageId, Md5 = fileInfo.MD5, Extension = fileInfo.Extension.TrimStart(new char[] { '.' }) } });
                // On success, FileUrl is set to the URL the platform returned.
                fileInfo.FileUrl = array.Datas[0].Url;
            }
            // The code, status and message come from the platform add. Data holds fileInfo even
            // when the add failed.
            return new Return<MFileInfo> { Code = array.Code, Status = array.Status, Message = array.Message, Data = fileInfo };
        }

        /// <summary>
        /// BatchOper passes each chunk of datas to AddImages on the shared instance and combines
        /// the results.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ReturnArray<ImageInfo> Add(long accountId, params ImageEdit[] datas)
        {
            return OperManager.BatchOper<ImageEdit, ImageInfo>(EPlatform.Baidu_Feed, accountId, datas, (auth, edits) => instance.AddImages(Auth.GetAuth(EPlatform.Baidu_Feed, accountId, 0), edits), EMaterialType.Image, EOperationType.Add, null);
        }

        /// <summary>
        /// Updates go through the same batching, using UpdateImages.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ReturnArray<ImageInfo> Edit(long accountId, ImageEdit[] datas)
        {
            return OperManager.BatchOper<ImageEdit, ImageInfo>(EPlatform.Baidu_Feed, accountId, datas, (auth, edits) => instance.UpdateImages(Auth.GetAuth(EPlatform.Baidu_Feed, accountId, 0), edits), EMaterialType.Image, EOperationType.Update, null);
        }

        /// <summary>
        /// Deletes image ids in batches through DeleteImages.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ReturnArray<ImageInfo> Delete(long accountId, params string[] datas)
        {
            return OperManager.BatchOper<string, ImageInfo>(EPlatform.Baidu_Feed, accountId, datas, (auth, edits) => instance.DeleteImages(Auth.GetAuth(EPlatform.Baidu_Feed, accountId, 0), edits), EMaterialType.Image, EOperationType.Delete, null);
        }

        /// <summary>
        /// A crop adds a single image and is not batched.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Return<ImageInfo> Add(long accountId, ImageCropEdit data)
        {
            return instance.AddCropImage(Auth.GetAuth(EPlatform.Baidu_Feed, accountId, 0), data);
        }

        /// <summary>
        /// Reads one page of platform images, filtered by the fields of data. AddImages does not
        /// store them, but GetImages does.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ReturnArray<ImageInfo> List(long accountId, ImageList data)
        {
            return instance.GetImages(Auth.GetAuth(EPlatform.Baidu_Feed, accountId, 0), data);
        }

        /// <summary>
        /// Gets the default cover image for the video whose id is data.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Return<VideoCoverImage> ListVideoCover(long accountId, long data)
        {
            return instance.GetDefaultVideoCover(Auth.GetAuth(EPlatform.Baidu_Feed, accountId, 0), data);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ReturnArray<ImageFileInfo> ImageList(long accountId, List<string> imageIds = null)
        {
            // A null list is treated as an empty one.
            if (imageIds == null)
            {
                imageIds = new List<string>();
            }
            // Reads local records only, with no platform call. It passes false where
            // ImageListByMd5 passes true with MD5 values.
            return new ReturnArray<ImageFileInfo> { Code = 0L, Datas = DataManager.Methods.ImageBfMd5_DetailListArray(Auth.GetAuth(EPlatform.Baidu_Feed, accountId, 0), false, imageIds.Select(a => a).ToArray<object>()).ToArray<ImageFileInfo>(), Status = EStatus.Success };
        }

        // 013 ModuleBrand/ModuleEditIdea: the local files of the named images, as ImageList gives them.
        public static ReturnArray<ImageFileInfo> ImageListFile(long accountId, params string[] imageIds) => ImageList(accountId, imageIds?.ToList());

        // 013 ImageControl: the same, by numeric image ids (an empty list reads all, as ImageList does).
        public static ReturnArray<ImageFileInfo> ImageListFile(long accountId, List<long> imageIds) => ImageList(accountId, imageIds?.Select(id => id.ToString()).ToList());

        // 013 ImageControl: Delete by numeric image ids.
        public static ReturnArray<ImageInfo> Delete(long accountId, long[] imageIds) => Delete(accountId, imageIds.Select(id => id.ToString()).ToArray());

        /// <summary>
        /// A null or empty MD5 list returns success with an empty array and no lookup, unlike
        /// ImageList.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ReturnArray<ImageFileInfo> ImageListByMd5(long accountId, List<string> imageMd5)
        {
            List<ImageFileInfo> datas = new List<ImageFileInfo>();
            if ((imageMd5 != null) && (imageMd5.Count > 0))
            {
                datas.AddRange(DataManager.Methods.ImageBfMd5_DetailListArray(Auth.GetAuth(EPlatform.Baidu_Feed, accountId, 0), true, imageMd5.Select(a => a).ToArray<object>()));
            }
            return new ReturnArray<ImageFileInfo> { Code = 0L, Datas = datas.ToArray(), Status = EStatus.Success };
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ReturnArray<ImageInfo> AddImages(Auth a, ImageEdit[] b)
        {
            // Results makes the service call with the auth head and converts each returned item to
            // ImageInfo.
            ReturnArray<ImageInfo> infos = this.Results(a, head => this.imageService.addImage(head, new ImageService.addImageRequest { images = AdapterMaterial.JwToBf_AddImageTypes(b) }), data => AdapterMaterial.JwFromBf_ImageInfo(data));
            // Mock data is never written to the local store.
            if (((a.DataType != EDataType.Mock) && (infos.Datas != null)) && (infos.Datas.Length != 0))
            {
                DataManager.Methods.ImageInfo_AddArray(a, infos.Datas);
            }
            return infos;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ReturnArray<ImageInfo> UpdateImages(Auth a, ImageEdit[] b)
        {
            // Only ImageId and Desc are sent from each edit. Other ImageEdit fields have no effect
            // on an update.
            ReturnArray<ImageInfo> infos = this.Results(a, head => this.imageService.updateImage(head, new ImageService.updateImageRequest { imageTypes = b.Select(edit => new ImageService.ImageType { imageId = edit.ImageId, desc = edit.Desc }).ToArray() }), data => AdapterMaterial.JwFromBf_ImageInfo(data));
            if (((a.DataType != EDataType.Mock) && (infos.Datas != null)) && (infos.Datas.Length != 0))
            {
                DataManager.Methods.ImageInfo_UpdateArray(a, infos.Datas);
            }
            return infos;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ReturnArray<ImageInfo> DeleteImages(Auth a, params string[] datas)
        {
            // A deleted item is mapped to an ImageInfo that carries only its ImageId.
            ReturnArray<ImageInfo> infos = this.Results(a, head => this.imageService.deleteImage(head, datas), data => (data == null) ? null : new ImageInfo { ImageId = data.imageId });
            // Only the local records of images the platform reported as deleted are removed, and
            // this also happens for Mock data.
            if ((infos.Datas != null) && (infos.Datas.Length != 0))
            {
                // Keeps the input ids that appear among the returned ids, compared as strings. For
                // example, if datas is {"1","2","3"} and ids 1 and 3 come back, then "1" and "3"
                // are deleted locally.
                string[] deleted = datas.Where(id => infos.Datas.Any(info => (info != null) && (System.Convert.ToString(info.ImageId) == id))).ToArray();
                if (deleted.Length != 0)
                {
                    DataManager.Methods.ImageInfo_DeleteArray(a, deleted);
                }
            }
            return infos;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Return<ImageInfo> AddCropImage(Auth a, ImageCropEdit b)
        {
            // Returns a single image, which is stored locally unless the data is Mock.
            Return<ImageInfo> info = this.Result(a, head => this.imageService.addCropImage(head, AdapterMaterial.JwToBf_addCropImageRequests(b)), data => AdapterMaterial.JwFromBf_ImageInfo(data));
            if ((a.DataType != EDataType.Mock) && (info.Data != null))
            {
                DataManager.Methods.ImageInfo_AddArray(a, new ImageInfo[] { info.Data });
            }
            return info;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ReturnArray<ImageInfo> GetImages(Auth a, ImageList b)
        {
            // The response's image list is flattened into ImageInfo items, and a null response
            // gives null.
            ReturnArray<ImageInfo> infos = this.Results<ImageService.getImageResponse, ImageInfo>(a, head => this.imageService.getImage(head, new ImageService.getImageRequest { date = b.Date, format = b.Format, isCollected = b.IsCollected, page = b.Page, pageSize = b.PageSize, resolution = b.Resolution, size = b.Size }), data => (data == null) ? null : data.images.Select(image => AdapterMaterial.JwFromBf_ImageInfo(image)).ToArray());
            if (((a.DataType != EDataType.Mock) && (infos.Datas != null)) && (infos.Datas.Length != 0))
            {
                DataManager.Methods.ImageInfo_AddArray(a, infos.Datas);
            }
            return infos;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Return<VideoCoverImage> GetDefaultVideoCover(Auth a, long b)
        {
            // The converted cover is given the requested video id so the stored record can be
            // linked to that video.
            Return<VideoCoverImage> info = this.Result<ImageService.getDefaultVideoCoverFeedResponse, VideoCoverImage>(a, head => this.imageService.getDefaultVideoCoverFeed(head, b), data =>
            {
                if (data == null)
                {
                    return null;
                }
                VideoCoverImage cover = AdapterMaterial.JwFromBf_VideoCoverImage(data);
                cover.VideoId = b;
                return cover;
            });
            // Unlike the other methods, the cover is stored even for Mock data.
            if (info.Data != null)
            {
                DataManager.Methods.VideoCoverImage_AddArray(a, new VideoCoverImage[] { info.Data });
            }
            return info;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Image()
        {
            this.imageService = new ImageService();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static Image()
        {
            instance = new Image();
        }
    }
}
