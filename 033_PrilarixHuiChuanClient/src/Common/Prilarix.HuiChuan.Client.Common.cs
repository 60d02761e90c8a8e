/*
 * Turns material fetched per group from the QuaveNor feed material API into ExImageSelectorItem
 * lists, filtering images by exact pixel size and file size and video covers by exact pixel size.
 * It also checks one item against a set of allowed sizes, fetches material names, and uploads an
 * image after making a thumbnail and looking up its MD5 in local tables. Several alias methods
 * forward to these workers so different screens share one filter implementation. Every worker
 * catches exceptions, logs them and returns null or false, so callers see a failure the same way
 * as a cancelled run or empty input.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Prilarix.ExControl.Controls.ExSelector;
using log4net;
using Prilarix.Common;
using QuaveNor;
using QuaveNor.Ellanix;
using Prilarix.Data.V3;
using Prilarix.HuiChuan.Bll;
using QuaveNor.Feed.Lanmenia.Model;
using Config = QuaveNor.Config;
using EPlatform = QuaveNor.EPlatform;

namespace Prilarix.HuiChuan.Client.Common
{
    /// <summary>
    /// Static helper with no per-instance state; the only shared member is the logger.
    /// </summary>
    public class ImageFilterHelper

    {
        /// <summary>
        /// One logger for all members, used to record the exception each worker swallows.
        /// </summary>
        static ILog log = LogManager.GetLogger(typeof(ImageFilterHelper));
        // The forms the image selectors are wired with (AutoAdd, ComponentAutoAdd, the app selectors).
        internal static List<ExImageSelectorItem> FilterImagesByAccountAndSize(List<long> ids, List<Size> sizes, int size, TaskQueueState state) => FilterImages(ids, sizes, size, state);
        /// <summary>
        /// Same worker as the alias above it; both names apply the image filter with a size limit
        /// in KB.
        /// </summary>
        internal static List<ExImageSelectorItem> QueryMaterial(List<long> ids, List<Size> sizes, int size, TaskQueueState state) => FilterImages(ids, sizes, size, state);
        /// <summary>
        /// Video-cover filter: takes no size limit and no cancellation state, unlike the image
        /// aliases.
        /// </summary>
        internal static List<ExImageSelectorItem> GetVideoConvers(List<long> ids, long TaGroupId, List<Size> sizes) => FilterMedias(ids, TaGroupId, sizes);
        internal static List<ExImageSelectorItem> QueryVideoConvers(List<long> ids, long TaGroupId, List<Size> sizes) => FilterMedias(ids, TaGroupId, sizes);
        // ModuleSeniorCreativePhoneAdd's names for the two filters above.
        internal static List<ExImageSelectorItem> GetImageListHandle(List<long> ids, List<Size> sizes, int size, TaskQueueState state) => FilterImages(ids, sizes, size, state);
        internal static List<ExImageSelectorItem> GetDialogListHandle(List<long> ids, long TaGroupId, List<Size> sizes) => FilterMedias(ids, TaGroupId, sizes);
        /// <summary>
        /// Passes straight through to GetMaterialName, which returns null if the business call
        /// throws.
        /// </summary>
        internal static List<MaterialName> GetMaterialNameByPlat(int imageVideoOrFlash, TaskQueueState taskState) => GetMaterialName(imageVideoOrFlash, taskState);
        /// <summary>
        /// Both names run CheckImageSize, so an empty size list means "not showable" here.
        /// </summary>
        internal static bool IsImageCanShow(ExImageSelectorItem item, List<Size> sizes) => CheckImageSize(item, sizes);
        internal static bool CheckImageCanShow(ExImageSelectorItem item, List<Size> sizes) => CheckImageSize(item, sizes);

        /// <summary>
        /// Lists each group's images and keeps those whose width and height equal one of the sizes
        /// (any size when the list is null or empty) and whose file is at most size KB. Returns
        /// null for empty ids, a cancelled task or any exception, and an empty list when nothing
        /// matches.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static List<ExImageSelectorItem> FilterImages(List<long> ids, List<Size> sizes, int size, TaskQueueState state)
        {
            try
            {
                if (ids == null || ids.Count == 0)
                {
                    return null;
                }

                // Cancellation is checked before the first request is made.
                if (state != null && state.TaskCancel)
                {
                    return null;
                }

                List<ExImageSelectorItem> images = new List<ExImageSelectorItem>();
                foreach (var groupid in ids)
                {
                    // Cancellation is polled again at each nesting level; a cancel in the middle
                    // returns null and drops the partial list.
                    if (state != null && state.TaskCancel)
                    {
                        return null;
                    }
                    // The null is cast so the call binds to the overload that takes a List<long>.
                    ReturnArray<ImageFileInfo> imagesData = QuaveNor.Feed.Lanmenia.Material.ImageList(groupid, (List<long>)null);
                    // A group whose request is not OK or has no data is skipped without affecting
                    // the others.
                    if (imagesData.Status == EStatus.OK && imagesData.Datas != null)
                    {
                        if (state != null && state.TaskCancel)
                        {
                            return null;
                        }

                        foreach (ImageFileInfo imageFile in imagesData.Datas)
                        {
                            if (state != null && state.TaskCancel)
                            {
                                return null;
                            }

                            if (sizes != null && sizes.Count > 0)
                            {
                                bool findSize = false;
                                // The loop does not stop at the first match, so every size is
                                // compared and cancellation is polled for each one.
                                foreach (Size sizeItem in sizes)
                                {
                                    if (state != null && state.TaskCancel)
                                    {
                                        return null;
                                    }

                                    if (imageFile.Width == sizeItem.Width && imageFile.Height == sizeItem.Height)
                                    {
                                        findSize = true;
                                    }
                                }
                                if (findSize == false)
                                {
                                    continue;
                                }
                            }
                            // The length comes from the file on disk; a missing file throws, which
                            // ends the whole call with null.
                            FileInfo fileInfo = new FileInfo(imageFile.FullFile);
                            // The limit is in KB, e.g. size 300 allows 307200 bytes, so a
                            // 310000-byte file is dropped.
                            if (fileInfo.Length <= size * 1024)
                            {
                                ExImageSelectorItem item = new ExImageSelectorItem()
                                {
                                    Image = imageFile.FullFile,
                                    Height = imageFile.Height,
                                    Md5 = imageFile.Md5,
                                    ImageName = imageFile.Name,
                                    SimpleImageName = imageFile.Name.Length > 12 ? (imageFile.Name.Substring(0, 12) + "...") : imageFile.Name,
                                    Width = imageFile.Width
                                };
                                images.Add(item);
                            }
                        }
                    }
                }
                return images;
            }
            catch (Exception ex)
            {
                // Logged and allowed to fall through to the final null.
                log.Error("FilterImages", ex);
            }
            return null;
        }


        /// <summary>
        /// only available for the videos group query
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static List<ExImageSelectorItem> FilterMedias(List<long> ids, long TaGroupId, List<Size> sizes)
        {
            try
            {
                if (ids == null || ids.Count == 0)
                {
                    return null;
                }
                List<ExImageSelectorItem> exMediaSelectorItems = new List<ExImageSelectorItem>();
                // The preview cache sits under the user's HuiChuanV2 video material folder and is
                // created on first use.
                var fileFolder = Path.Combine(Config.GetUserMaterialPath(EPlatform.HuiChuanV2, EForderType.Video), "preview/");
                if (!string.IsNullOrEmpty(fileFolder) && !Directory.Exists(fileFolder))
                {
                    Directory.CreateDirectory(fileFolder);
                }
                foreach (var groupid in ids)
                {
                    ReturnArray<McVideoCover> mediaData = QuaveNor.Feed.Lanmenia.Material.GetVideoCovers(groupid, new long[] { TaGroupId });
                    if (mediaData.Status == EStatus.OK && mediaData.Datas != null)
                    {
                        foreach (McVideoCover media in mediaData.Datas)
                        {
                            // The cache name is built from the fingerprint, so a cover that is
                            // already on disk is reused and not downloaded again.
                            var file = Path.Combine(fileFolder, media.Fingerprint + "_png" + media.Extension);
                            if (!File.Exists(file))
                            {
                                // The download happens before the size check, so covers that are
                                // filtered out are still cached.
                                MyRequest.GetDown(new Progress(), media.InnerUrl, Encoding.UTF8, file);
                            }
                            if (sizes != null && sizes.Count > 0)
                            {
                                bool findSize = false;
                                foreach (Size sizeItem in sizes)
                                {
                                    if (media.Width == sizeItem.Width && media.Height == sizeItem.Height)
                                    {
                                        findSize = true;
                                        // The first matching size is enough.
                                        break;
                                    }
                                }
                                if (findSize == false)
                                {
                                    continue;
                                }
                            }
                            ExImageSelectorItem item = new ExImageSelectorItem()
                            {
                                Image = file,
                                Height = media.Height,
                                Md5 = media.Fingerprint,
                                ImageName = media.Name,
                                SimpleImageName = media.Name.Length > 12 ? (media.Name.Substring(0, 12) + "...") : media.Name,
                                Width = media.Width
                            };
                            exMediaSelectorItems.Add(item);
                        }
                    }
                }
                return exMediaSelectorItems;
            }
            catch (Exception ex)
            {
                log.Error("FilterMedias", ex);
            }
            return null;
        }

        /// <summary>
        /// Wraps BAdmaterial.GetMaterialName and turns any exception into null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static List<MaterialName> GetMaterialName(int imageVideoOrFlash, TaskQueueState taskState)
        {
            try
            {
                return BAdmaterial.GetMaterialName(imageVideoOrFlash, taskState);
            }
            catch (Exception ex)
            {
                log.Error("GetMaterialName", ex);
            }
            return null;
        }

        /// <summary>
        /// True only when the item's width and height equal one of the sizes. A null or empty list
        /// gives false, unlike the filters above, where an empty list means no restriction.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool CheckImageSize(ExImageSelectorItem item, List<Size> sizes)
        {
            try
            {
                if (sizes == null || sizes.Count == 0)
                {
                    return false;
                }
                foreach (Size sizeItem in sizes)
                {
                    if (item.Width == sizeItem.Width && item.Height == sizeItem.Height)
                    {
                        // A 290x145 match also needs an exact ".png" extension: "a.jpg" or "a.PNG"
                        // at that size breaks out and returns false, while "a.png" returns true.
                        if (sizeItem.Width == 290 && sizeItem.Height == 145 && Path.GetExtension(item.Image) != ".png")
                            break;

                        return true;
                    }
                }
                return false;
            }
            catch (Exception ex)
            {
                // A null item throws here and is reported as false.
                log.Error("ChecKImageSize", ex);
            }
            return false;
        }

        /// <summary>
        /// 上传下载的图片到后台
        /// </summary>
        /// <returns>
        /// 请求成功返回图片地址
        /// 请求失败返回null
        /// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string UploadImg(string url, DBIndex dB)
        {
            try
            {
                if (string.IsNullOrEmpty(url))
                {
                    return null;
                }
                // The extension runs from the last '.' and keeps the dot, e.g. ".jpg"; a URL with
                // no '.' makes Substring throw, which is caught and gives null.
                string picName = url.Substring(url.LastIndexOf('.'));
                // The download target has a fixed name per extension, while the resized copy gets
                // a unique guid name.
                string filename = Config.GetDownMaterialFilePath("upload") + "\\temp" + picName;
                string guid = MyGuid.NewGuid();
                if (MyRequest.GetDown(new Progress(), url, Encoding.UTF8, filename) != ProgressState.Success)
                {
                    return null;
                }
                Dictionary<string, long> dict = new Dictionary<string, long>();
                // The using block releases the downloaded bitmap once the resized copy is saved.
                using (System.Drawing.Image sImage = new System.Drawing.Bitmap(filename))
                {
                    MaterialHelper.ResizeImage(sImage, 120, 120, System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic).Save(Config.GetDownMaterialFilePath("upload") + "\\temp_" + guid + picName);
                }
                using (var cmd = global::Prilarix.Data.V3.HuiChuan.ImagesMd5.Select())
                {
                    // The whole table is loaded; if the same MD5 appears twice, the later row's Id
                    // wins.
                    foreach (var item in cmd.ExecuteDataReader(dB).Read())
                    {
                        dict[(string)item[global::Prilarix.Data.V3.HuiChuan.ImagesMd5.MD5]] = (long)item[global::Prilarix.Data.V3.HuiChuan.ImagesMd5.Id];
                    }
                }
                var md5 = MyMD5.GetFileMD5(Config.GetDownMaterialFilePath("upload") + "\\temp_" + guid + picName);
                // The comparison is exact and case-sensitive, so the hash must match the stored
                // text form.
                if (dict.Keys.Exist(k => k.Equals(md5)))
                {
                    using (var cmd = global::Prilarix.Data.V3.HuiChuan.MaterialUploadImage.Select())
                    {
                        cmd.WhereBuilder = global::Prilarix.Data.V3.HuiChuan.MaterialUploadImage.Id == dict[md5];
                        // First throws if no row has that Id; the exception is caught and the
                        // method returns null.
                        return (string)cmd.ExecuteDataReader(dB).Read().First()[global::Prilarix.Data.V3.HuiChuan.MaterialUploadImage.HcImageUrl];
                    }
                }
                // The resized thumbnail is uploaded, not the original download.
                var returnMedia = QuaveNor.Feed.Lanmenia.Material.UploadImageByFile(dB.ID, Config.GetDownMaterialFilePath("upload") + "\\temp_" + guid + picName);
                if (returnMedia.Status != EStatus.OK)
                {
                    return null;
                }
                // The temporary files are deleted only after an upload succeeds.
                File.Delete(filename);
                File.Delete(Config.GetDownMaterialFilePath("upload") + "\\temp_" + guid + picName);
                return returnMedia.Data.FileUrl;
            }
            catch (Exception ex)
            {
                log.Error("UploadImg", ex);
            }
            return null;
        }
    }
}
