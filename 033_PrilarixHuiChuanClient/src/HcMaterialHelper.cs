/*
 * Resolves Huichuan material data for the client. It maps industry names to ids and back, finds
 * video and image rows by content MD5, URL or name, builds local file paths from an MD5 plus an
 * extension under the user's material folder, writes PNG thumbnails, and picks an ad idea style
 * from image dimensions. Every database lookup runs a Command against the shard chosen by
 * DBKeyHelper.GetDBIndex(dataUserId), so callers must pass the owning data user id. Helpers chain:
 * GetImageIdeaStyle and GetBannerIdeaStyle resolve URLs through GetImagePathByUrl,
 * GetImageIdeaStyle then feeds GetImageSize into GetIdeaStyle, and GetImageFullPath falls back to
 * GetImagePathByName. Many lookups report a miss as null or an empty string rather than by
 * throwing.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.IO;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;

using System.Windows;
using Prilarix.Data.V3;
using QuaveNor;
using Prilarix.Common;
using QuaveNor.Feed.Lanmenia;
using Prilarix.HuiChuan.Helper;
using static Prilarix.Data.V3.HuiChuan;
using Config = QuaveNor.Config;
using EPlatform = Prilarix.Common.EPlatform;

namespace Prilarix.HuiChuan.Client
{
    partial class HcMaterialHelper
    {
        /// <summary>
        /// 将字符串转换成枚举值
        /// </summary>
        /// <typeparam name="T">枚举类型</typeparam>
        /// <param name="strValue">字符串类型的枚举值</param>
        /// <param name="result">转换后的结果</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ParseEnum<T>(string strValue, ref T result) where T : Enum
        {
            // A failed Enum.Parse (null, empty or unknown name) is logged and swallowed, so result
            // keeps whatever value the caller passed in by ref; the caller's preset value acts as
            // the fallback.
            try
            {
                // Enum.Parse here is case-sensitive and also accepts numeric text, so "3" yields
                // the value 3 even when no member defines it.
                result = (T)Enum.Parse(typeof(T), strValue);
            }
            catch (Exception e) { AppLog.Logger.Error(AppStrings.StringPool.Get(7980), e); }
        }

        /// <summary>
        /// 获取行业
        /// </summary>
        /// <param name="dataUserId"></param>
        /// <param name="industryNames"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static List<int> GetIndustryIds(long dataUserId, string[] industryNames)
        {
            // Null or empty input returns null rather than an empty list, the same signal the
            // method gives at the end when nothing matched.
            if (industryNames == null || industryNames.Length == 0) { return null; }
            //通过二级行业查询一级行业
            Command x = MaterialCreativeIndustryTree.Select(MaterialCreativeIndustryTree.Name, MaterialCreativeIndustryTree.Id);
            // Comparing the column with the whole array selects rows whose name is any of the
            // given names, and the next line narrows this to level 2, so one query covers all
            // inputs.
            x.WhereBuilder = (MaterialCreativeIndustryTree.Name == industryNames);
            x.WhereBuilder.And(MaterialCreativeIndustryTree.Level == 2);
            // The query runs on the shard for this data user, so the same name can resolve
            // differently for users on different shards.
            Prilarix.Data.V3.DataReader rs = x.ExecuteDataReader(DBKeyHelper.GetDBIndex(dataUserId));
            List<string> bsNamesLv1 = new List<string>();
            List<int> bsIdsLv1 = new List<int>();
            // Each level-2 row adds its name to bsNamesLv1, which is used only to see which inputs
            // were found, and adds its Id column to bsIdsLv1 once; the Contains check keeps ids
            // unique, e.g. two rows both with id 12 give one entry.
            foreach (DataReaderItem item in rs.Read())
            {
                int? pid = (int?)item[MaterialCreativeIndustryTree.Id];
                var strname = (string)item[MaterialCreativeIndustryTree.Name];
                bsNamesLv1.Add(strname);
                if (!bsIdsLv1.Contains(pid.Value))
                {
                    bsIdsLv1.Add(pid.Value);
                }
            }
            //二级行业与数据库没有重复的进行下一步查找
            var bsNamesLv2 = industryNames.ToList().Except(bsNamesLv1).ToArray();
            // When every input matched at level 2 the list is returned here, and it is non-empty
            // because at least one row was read.
            if (bsNamesLv2 == null || bsNamesLv2.Length == 0) { return bsIdsLv1; }
            //检查行业是一级行业
            Command bs2 = MaterialCreativeIndustryTree.Select(MaterialCreativeIndustryTree.Id);
            // The level-1 lookup filters on the full input array, not only on the leftover names,
            // so any input that exists at level 1 contributes its id.
            bs2.WhereBuilder = (MaterialCreativeIndustryTree.Name == industryNames);
            bs2.WhereBuilder.And(MaterialCreativeIndustryTree.Level == 1);
            DataReader bsRs2 = bs2.ExecuteDataReader(DBKeyHelper.GetDBIndex(dataUserId));
            // Level-1 ids are appended after the level-2 ids and skipped when already present, so
            // the result lists level-2 matches first, then level-1 matches.
            foreach (DataReaderItem row in bsRs2.Read())
            {
                int? id = (int?)row[MaterialCreativeIndustryTree.Id];
                if (!bsIdsLv1.Contains(id.Value))
                {
                    bsIdsLv1.Add(id.Value);
                }
            }
            // An empty result becomes null so callers see the same value as for empty input.
            if (bsIdsLv1.Count == 0) { bsIdsLv1 = null; }
            return bsIdsLv1;
        }

        /// <summary>
        /// 将分号分隔的行业名称转换成行业id
        /// </summary>
        /// <param name="dataUserId"></param>
        /// <param name="strBusiness"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static int[] GetIndustryIdArray(long dataUserId, string strBusiness)
        {
            // Starts as an empty list so the early return below gives an empty array rather than
            // null.
            List<int> bsIdsLv1 = new List<int>();
            // Split keeps empty segments, so "A;;B" also passes an empty name into the queries.
            string[] vs = strBusiness.Split(';');
            if (vs == null || vs.Length == 0)
            {
                return bsIdsLv1.ToArray();
            }
            bsIdsLv1 = GetIndustryIds(dataUserId, vs);
            // Null from GetIndustryIds, meaning no name matched, is passed on as null while the
            // early return gives an empty array, so callers must handle both.
            return bsIdsLv1 == null ? null : bsIdsLv1.ToArray();
        }

        /// <summary>
        /// 获取回传产业
        /// </summary>
        /// <param name="dataUserId"></param>
        /// <param name="industryIds"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static List<string> GetIndustryNames(long dataUserId, int[] industryIds)
        {
            // Maps ids back to names with one query; names come in the order the reader yields
            // them, not the order of industryIds, and an id with no row is simply absent from the
            // list.
            if (industryIds == null || industryIds.Length == 0) { return null; }
            Command cmd = MaterialCreativeIndustryTree.Select(MaterialCreativeIndustryTree.Name);
            cmd.WhereBuilder = (MaterialCreativeIndustryTree.Id == industryIds);
            Prilarix.Data.V3.DataReader rs = cmd.ExecuteDataReader(DBKeyHelper.GetDBIndex(dataUserId));
            List<string> result = new List<string>();
            foreach (DataReaderItem item in rs.Read())
            {
                result.Add((string)item[MaterialCreativeIndustryTree.Name]);
            }
            return result;
        }

        /// <summary>
        /// 获取视频缩略图路径
        /// </summary>
        /// <param name="dataUserId"></param>
        /// <param name="hcVideoId"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetVideoCoverPath(long dataUserId, long? hcVideoId)
        {
            // A missing video id returns an empty string, not null, the same value as a missing
            // row or missing file below.
            if (hcVideoId == null) return "";
            Command cmdMd5 = VideosMd5.Select(VideosMd5.MD5, VideosMd5.CoverExtension);
            cmdMd5.WhereBuilder = (VideosMd5.HcVideoId == hcVideoId);
            Prilarix.Data.V3.DataReader rsMd5 = cmdMd5.ExecuteDataReader(DBKeyHelper.GetDBIndex(dataUserId));
            if (rsMd5 == null || rsMd5.Count == 0) { return ""; }
            // If several VideosMd5 rows share the video id, only the first row read is used.
            DataReaderItem rowMd5 = rsMd5.Read().First();
            string md5 = (string)rowMd5[VideosMd5.MD5];
            string coverExtension = (string)rowMd5[VideosMd5.CoverExtension];

            // The cover file name is the MD5 joined to the cover extension by pooled string 8006,
            // inside the user's Huichuan video material folder; GetMd5FromPath recovers the MD5 by
            // cutting at the first 8006 string.
            string path = Path.Combine(Config.GetUserMaterialPath(EPlatform.HuiChuan, EForderType.Video), md5 + AppStrings.StringPool.Get(8006) + coverExtension);
            // The path is returned only when the file is on disk, so a recorded cover whose file
            // was removed also yields an empty string.
            if (File.Exists(path)) return path;
            return "";
        }


        /// <summary>
        /// 获取回传视频信息
        /// </summary>
        /// <param name="dataUserId"></param>
        /// <param name="filePath"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static KeyValueItem GetVideoInfoByFile(long dataUserId, string filePath)
        {
            // Matching is by content: the file's MD5 is looked up in VideosMd5 and joined to
            // MaterialMcVideo for the uploaded video's URL, so a renamed copy of an uploaded file
            // still matches.
            string md5 = MyMD5.GetFileMD5(filePath);
            Command cmd = VideosMd5.Select(VideosMd5.HcVideoId, MaterialMcVideo.VideoUrl);
            cmd.WhereBuilder = (VideosMd5.MD5 == md5);
            cmd.InnerJoin(MaterialMcVideo, new ColumnPair(VideosMd5.HcVideoId, MaterialMcVideo.HcVideoId));
            Prilarix.Data.V3.DataReader rs = cmd.ExecuteDataReader(DBKeyHelper.GetDBIndex(dataUserId));
            // No matching upload gives null; the caller tells uploaded from new videos by this.
            if (rs == null || rs.Count == 0) { return null; }
            DataReaderItem row = rs.Read().First();
            // Key carries the video id and Value the remote URL, the same shape GetVideoInfoByPath
            // and GetVideoByName return.
            return new KeyValueItem()
            {
                Key = (string)row[VideosMd5.HcVideoId],
                Value = (string)row[MaterialMcVideo.VideoUrl],
            };
        }

        /// <summary>
        /// 从路径中获取md5
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static string GetMd5FromPath(string path)
        {
            // Only the empty string skips parsing. Otherwise the text after the last pooled 8012
            // string is kept, and everything from the first pooled 8006 string onward is removed,
            // leaving the MD5 stem of a file named like those built in GetVideoCoverPath.
            if (path != "")
            {
                // When the 8012 string is absent, LastIndexOf gives -1 and the +1 makes the start
                // 0, so the whole input is kept.
                path = path.Substring(path.LastIndexOf(AppStrings.StringPool.Get(8012)) + 1);
                // The remaining text must contain the 8006 string; otherwise IndexOf gives -1 and
                // Remove throws ArgumentOutOfRangeException.
                path = path.Remove(path.IndexOf(AppStrings.StringPool.Get(8006)));
                return path;
            }
            return "";
        }

        /// <summary>
        /// 获取回传视频信息
        /// </summary>
        /// <param name="dataUserId"></param>
        /// <param name="path"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static KeyValueItem GetVideoInfoByPath(long dataUserId, string path)
        {
            //获取md5
            string md5 = "";
            // For an empty path md5 stays empty and the query below still runs.
            if (path != "")
            {
                md5 = GetMd5FromPath(path);
            }
            // Same join as GetVideoInfoByFile, but the MD5 comes from the file name instead of
            // hashing the contents, so the file is not read and need not exist.
            Command cmd = VideosMd5.Select(VideosMd5.HcVideoId, MaterialMcVideo.VideoUrl);
            cmd.WhereBuilder = (VideosMd5.MD5 == md5);
            cmd.InnerJoin(MaterialMcVideo, new ColumnPair(VideosMd5.HcVideoId, MaterialMcVideo.HcVideoId));
            Prilarix.Data.V3.DataReader rs = cmd.ExecuteDataReader(DBKeyHelper.GetDBIndex(dataUserId));
            if (rs == null || rs.Count == 0) { return null; }
            DataReaderItem row = rs.Read().First();
            return new KeyValueItem
            {
                Key = (string)row[VideosMd5.HcVideoId],
                Value = (string)row[MaterialMcVideo.VideoUrl],
            };
        }

        /// <summary>
        /// 获取图片或视频第一帧图片的MD5路径
        /// </summary>
        /// <param name="path">图片或视频路径</param>
        /// <param name="format">如果路径是视频文件，则需要传入视频的尺寸比例</param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string CreateThumbnail(string path, EVideoFormat? format = null)
        {
            // Any exception from hashing, thumbnail extraction, resizing or saving is logged and
            // turned into a null return.
            try
            {
                //获取md5
                string md5 = MyMD5.GetFileMD5(path);
                //返回缩略图
                Bitmap bitmap = MaterialHelper.GetThumbnail(path);
                FileInfo info = new FileInfo(path);
                // The thumbnail is placed beside the source file and named by the source's MD5
                // plus pooled suffix 8018, so repeated calls for the same content target the same
                // file.
                string pngPath = Path.Combine(info.DirectoryName, md5 + AppStrings.StringPool.Get(8018));
                // An older thumbnail is deleted first. If GetThumbnail returned null nothing new
                // is written, yet pngPath is still returned, so callers must check that the file
                // exists.
                if (File.Exists(pngPath)) { File.Delete(pngPath); }
                if (bitmap != null)
                {
                    // Horizontal scales to 640x360 and Vertical to 720x1280 with bicubic
                    // interpolation; a null format keeps the original size.
                    Bitmap newBitmap = null;
                    //缩图
                    if (format == EVideoFormat.Horizontal) //横版                                
                    { newBitmap = MaterialHelper.ResizeImage(bitmap, 640, 360, InterpolationMode.HighQualityBicubic); }
                    else if (format == EVideoFormat.Vertical) //竖版
                    { newBitmap = MaterialHelper.ResizeImage(bitmap, 720, 1280, InterpolationMode.HighQualityBicubic); }
                    // Falls back to the unscaled bitmap when no format matched or ResizeImage
                    // returned null.
                    if (newBitmap == null) { newBitmap = bitmap; }
                    //保存
                    MaterialHelper.SaveBitmap(newBitmap, pngPath, ImageFormat.Png);
                }

                return pngPath;
            }
            catch (Exception ex)
            {
                AppLog.Logger.Error(AppStrings.StringPool.Get(8030), ex);
                return null;
            }
        }


        /// <summary>
        /// 获取回传上传图片信息
        /// </summary>
        /// <param name="dataUserId"></param>
        /// <param name="hcImageUrl"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string GetImageNameByUrl(long dataUserId, string hcImageUrl)
        {
            // Finds the stored name of the upload with this remote URL; a null scalar becomes
            // string.Empty.
            Command cmd = MaterialUploadImage.Select(MaterialUploadImage.Name);
            cmd.WhereBuilder = (MaterialUploadImage.HcImageUrl == hcImageUrl);
            object rs = cmd.ExecuteScalar(DBKeyHelper.GetDBIndex(dataUserId));
            return rs == null ? string.Empty : rs.ToString();
        }

        /// <summary>
        /// 获取回传上传图片信息
        /// </summary>
        /// <param name="dataUserId"></param>
        /// <param name="imageName"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string GetImageUrlByName(long dataUserId, string imageName)
        {
            // Reverse of GetImageNameByUrl over the same MaterialUploadImage table; if several
            // uploads share a name, which URL comes back depends on the scalar query.
            Command cmd = MaterialUploadImage.Select(MaterialUploadImage.HcImageUrl);
            cmd.WhereBuilder = (MaterialUploadImage.Name == imageName);
            object rs = cmd.ExecuteScalar(DBKeyHelper.GetDBIndex(dataUserId));
            return rs == null ? string.Empty : rs.ToString();
        }

        /// <summary>
        /// 图片名中文件路径
        /// </summary>
        /// <param name="dataUserId"></param>
        /// <param name="imageName"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string GetImagePathByName(long dataUserId, string imageName)
        {
            // The join uses the upload row's Id as the key into ImagesMd5 to fetch its MD5 and
            // extension.
            Command cmdMd5 = ImagesMd5.Select(ImagesMd5.MD5, ImagesMd5.Extension);
            cmdMd5.InnerJoin(MaterialUploadImage, new ColumnPair(ImagesMd5.Id, MaterialUploadImage.Id));
            cmdMd5.WhereBuilder = (MaterialUploadImage.Name == imageName);
            Prilarix.Data.V3.DataReader rs = cmdMd5.ExecuteDataReader(DBKeyHelper.GetDBIndex(dataUserId));
            // A missing row and a missing file both give an empty string, so callers cannot tell
            // them apart.
            if (rs == null || rs.Count == 0) { return string.Empty; }
            DataReaderItem row = rs.Read().First();
            string md5 = (string)row[ImagesMd5.MD5];
            string extension = (string)row[ImagesMd5.Extension];
            // Same naming as video covers: MD5, pooled string 8006, then the extension, in the
            // user's Huichuan image material folder.
            string path = Path.Combine(Config.GetUserMaterialPath(EPlatform.HuiChuan, EForderType.Image), md5 + AppStrings.StringPool.Get(8006) + extension);
            if (File.Exists(path)) return path;
            return "";
        }

        /// <summary>
        /// hc路径中文件路径
        /// </summary>
        /// <param name="dataUserId"></param>
        /// <param name="hcImageUrl"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string GetImagePathByUrl(long dataUserId, string hcImageUrl)
        {
            // Same lookup as GetImagePathByName, but keyed by the remote URL.
            Command cmdMd5 = ImagesMd5.Select(ImagesMd5.MD5, ImagesMd5.Extension);
            cmdMd5.InnerJoin(MaterialUploadImage, new ColumnPair(ImagesMd5.Id, MaterialUploadImage.Id));
            cmdMd5.WhereBuilder = (MaterialUploadImage.HcImageUrl == hcImageUrl);
            Prilarix.Data.V3.DataReader rs = cmdMd5.ExecuteDataReader(DBKeyHelper.GetDBIndex(dataUserId));
            // On any miss the input URL itself is returned instead of an empty string, so the
            // result is the local path when the file is cached and otherwise the original URL.
            if (rs == null || rs.Count == 0) { return hcImageUrl; }
            DataReaderItem row = rs.Read().First();
            string md5 = (string)row[ImagesMd5.MD5];
            string extension = (string)row[ImagesMd5.Extension];
            string path = Path.Combine(Config.GetUserMaterialPath(EPlatform.HuiChuan, EForderType.Image),
                md5 + AppStrings.StringPool.Get(8006) + extension);
            if (File.Exists(path)) return path;
            return hcImageUrl;
        }

        /// <summary>
        /// 根据宽高获取广告Idea样式
        /// </summary>
        /// <param name="width"></param>
        /// <param name="height"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static EIdeaStyle GetIdeaStyle(int width, int height)
        {
            // Only three exact sizes are recognised: 1080x1920, 640x360 and 150x100. Anything
            // else, including swapped sizes such as 1920x1080 or 360x640, falls through to
            // Horizontal.
            if (width == 1080 && height == 1920)
            {
                //广告图片封面，Idea3.0接口用
                return EIdeaStyle.IMAGE_1080_1920;
            }
            else if (width == 640 && height == 360)
            {
                //横版视频封面
                return EIdeaStyle.Horizontal;
            }
            else if (width == 150 && height == 100)
            {
                //竖版视频封面
                return EIdeaStyle.Vertical;
            }
            // Horizontal is also the result for 0x0, which GetImageIdeaStyle passes when parsing
            // the size text fails.
            return EIdeaStyle.Horizontal;
        }

        /// <summary>
        /// 获取图片的宽高
        /// </summary>
        /// <param name="imagePath"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static KeyValueItem GetImageSize(string imagePath)
        {
            try
            {
                // A missing file, a zero dimension or any exception returns null, which callers
                // treat as an unknown size.
                if (!File.Exists(imagePath))
                {
                    return null;
                }
                double imgWidth = 0d;  //原图宽度
                double imgHeight = 0d; //原图高度
                // The using block disposes the image before returning, releasing the file lock
                // that Image.FromFile holds until disposal.
                using (System.Drawing.Image image = System.Drawing.Image.FromFile(imagePath))
                {
                    imgWidth = image.Width;
                    imgHeight = image.Height;
                }
                if (imgWidth == 0 || imgHeight == 0)
                {
                    return null;
                }
                // Width goes in Key and height in Value as text; GetImageIdeaStyle parses them
                // back with MyConvert.ToInt.
                return new KeyValueItem()
                {
                    Key = imgWidth.ToString(),
                    Value = imgHeight.ToString(),
                };
            }
            catch (Exception ex)
            {
                AppLog.Logger.Error(AppStrings.StringPool.Get(8072), ex);
                return null;
            }
        }

        /// <summary>
        /// 获取图片的广告Idea样式
        /// </summary>
        /// <param name="filePath"></param>
        /// <param name="dataUserId"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static EIdeaStyle GetImageIdeaStyle(string filePath, long dataUserId)
        {
            if (!string.IsNullOrEmpty(filePath))
            {
                // A path starting with pooled prefix 8102 or 8122 is treated as a remote URL and
                // swapped for its cached local file through GetImagePathByUrl.
                if (filePath.StartsWith(AppStrings.StringPool.Get(8102)) ||
                    filePath.StartsWith(AppStrings.StringPool.Get(8122)))
                {
                    string datas = GetImagePathByUrl(dataUserId, filePath);
                    // GetImagePathByUrl returns the URL itself when nothing is cached, so filePath
                    // usually stays the URL and GetImageSize then returns null, also giving
                    // Horizontal.
                    if (string.IsNullOrEmpty(datas)) return EIdeaStyle.Horizontal;
                    filePath = datas;
                }
            }
            // A null size gives Horizontal; otherwise the pixel size goes to GetIdeaStyle, e.g. a
            // 1080x1920 file gives IMAGE_1080_1920.
            KeyValueItem wh = GetImageSize(filePath);
            if (wh == null)
            {
                return EIdeaStyle.Horizontal;
            }
            return GetIdeaStyle(MyConvert.ToInt(wh.Key, 0), MyConvert.ToInt(wh.Value, 0));
        }

        /// <summary>
        /// 获取图片的绝对路径
        /// </summary>
        /// <param name="dataUserId"></param>
        /// <param name="filePath"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string GetImageFullPath(long dataUserId, string filePath)
        {
            // Null or empty input returns an empty string without a lookup.
            if (string.IsNullOrEmpty(filePath)) { return ""; }
            //修改路径掐头去尾
            if (filePath.StartsWith(AppStrings.StringPool.Get(8140)))
            {
                // Exactly one leading character is removed when the path starts with the pooled
                // 8140 string; the end is trimmed the same way below.
                filePath = filePath.Substring(1);
            }

            if (filePath.EndsWith(AppStrings.StringPool.Get(8140)))
            {
                int pathLength = filePath.Length;
                filePath = filePath.Substring(0, pathLength - 1);
            }
            //如果图片本地存在则返回，不存在则按图片名查找本地路径
            if (!File.Exists(filePath))
            {
                // Text that is not an existing file is treated as an uploaded image name and
                // resolved to its cached path, which is empty when no row or file is found.
                return GetImagePathByName(dataUserId, filePath);
            }
            return filePath;
        }

        /// <summary>
        /// 获取HC视频素材列表
        /// </summary>
        /// <param name="dataUserId"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static List<KeyValueItem> GetVideoList(long dataUserId)
        {
            // The list is created before the try, so a non-positive id or a failed query still
            // returns a non-null list; errors are logged, and rows added before a failure stay in
            // it.
            List<KeyValueItem> result = new List<KeyValueItem>();
            try
            {
                if (dataUserId <= 0) { return result; }

                Command cmd = MaterialMcVideo.Select(MaterialMcVideo.HcVideoId, MaterialMcVideo.VideoName, MaterialMcVideo.Duration,
                    MaterialMcVideo.VideoUrl);
                cmd.Sort = new Sort(MaterialMcVideo.HcVideoId, false);
                Prilarix.Data.V3.DataReader rs = cmd.ExecuteDataReader(DBKeyHelper.GetDBIndex(dataUserId));
                foreach (DataReaderItem row in rs.Read())
                {
                    int videoId = (int)row[MaterialMcVideo.HcVideoId];
                    string videoName = (string)row[MaterialMcVideo.VideoName];
                    string Duration = (string)row[MaterialMcVideo.Duration];
                    string videoUrl = (string)row[MaterialMcVideo.VideoUrl];

                    // Value is a display label that puts the pooled strings 7914 and 8146 around
                    // the duration and the name, with nulls shown as empty; Key is the id as text
                    // and Tag carries the URL.
                    string dis = AppStrings.StringPool.Get(7914) + (Duration ?? string.Empty) + AppStrings.StringPool.Get(8146) + (videoName ?? string.Empty);
                    result.Add(new KeyValueItem() { Key = videoId.ToString(), Value = dis, Tag = videoUrl });
                }

            }
            catch (Exception ex)
            {
                AppLog.Logger.Error(AppStrings.StringPool.Get(7716), ex);
            }
            return result;
        }


        /// <summary>
        /// 自定义获取主图视频标题
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string GetVideoName(long dataUserId, long hcVideoId)
        {
            // Returns the name of the video with this id, or string.Empty when the scalar is null.
            Command cmd = MaterialMcVideo.Select(MaterialMcVideo.VideoName);
            cmd.WhereBuilder = (MaterialMcVideo.HcVideoId == hcVideoId);
            object rs = cmd.ExecuteScalar(DBKeyHelper.GetDBIndex(dataUserId));
            return rs == null ? string.Empty : rs.ToString();
        }

        /// <summary>
        /// 根据视频名称获取视频信息
        /// </summary>
        /// <param name="dataUserId"></param>
        /// <param name="videoName"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static KeyValueItem GetVideoByName(long dataUserId, string videoName)
        {
            List<string> catNames = new List<string>();
            // The ending is compared through ToLower against pooled string 8154, so the match
            // ignores case only as far as ToLower folds the name.
            if (videoName.ToLower().EndsWith(AppStrings.StringPool.Get(8154)))
            {
                // Exactly four characters are cut to form the stem, e.g. a 10-character name keeps
                // its first 6, and the stem is then tried with four pooled endings so one upload
                // is found under any of these variants.
                int length = videoName.Length - 4;
                string cat = videoName.Substring(0, length);
                catNames.Add(cat + AppStrings.StringPool.Get(8166));
                catNames.Add(cat + AppStrings.StringPool.Get(8154));
                catNames.Add(cat + AppStrings.StringPool.Get(8178));
                catNames.Add(cat + AppStrings.StringPool.Get(8190));
            }
            else
            {
                // Other names are matched exactly as given, with no case folding or variants.
                catNames.Add(videoName);
            }
            Command cmd = MaterialMcVideo.Select(MaterialMcVideo.HcVideoId, MaterialMcVideo.VideoUrl);
            // The array match finds rows whose name is any of the variants; if several match, only
            // the first row read is returned.
            cmd.WhereBuilder = (MaterialMcVideo.VideoName == catNames.ToArray());
            Prilarix.Data.V3.DataReader rs = cmd.ExecuteDataReader(DBKeyHelper.GetDBIndex(dataUserId));
            if (rs == null || rs.Count == 0) { return null; }
            DataReaderItem row = rs.Read().First();
            return new KeyValueItem()
            {
                Key = (string)row[MaterialMcVideo.HcVideoId],
                Value = (string)row[MaterialMcVideo.VideoUrl],
            };
        }

        /// <summary>
        /// 获取图片的广告Idea样式
        /// </summary>
        /// <param name="filePath"></param>
        /// <param name="dataUserId"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static EIdeaStyle GetBannerIdeaStyle(string filePath, long dataUserId)
        {
            try
            {
                // Empty input and any failure, such as an unreadable image, default to
                // IMAGE_BANNER_640_300.
                if (string.IsNullOrEmpty(filePath))
                {
                    return EIdeaStyle.IMAGE_BANNER_640_300;
                }
                if (!string.IsNullOrEmpty(filePath))
                {
                    if (filePath.StartsWith(AppStrings.StringPool.Get(8102)) ||
                        filePath.StartsWith(AppStrings.StringPool.Get(8122)))
                    {
                        // If no cached file exists the URL is kept, Image.FromFile below fails on
                        // it, and the catch returns the default style.
                        string datas = GetImagePathByUrl(dataUserId, filePath);
                        if (string.IsNullOrEmpty(datas)) return EIdeaStyle.IMAGE_BANNER_640_300;
                        filePath = datas;
                    }
                }
                // Orientation alone decides: width greater than height gives 640x300, while square
                // or taller images, e.g. 500x500 or 300x400, give 300x400.
                bool isRow = true;
                using (System.Drawing.Image image = System.Drawing.Image.FromFile(filePath))
                {
                    isRow = image.Width > image.Height;
                }
                return isRow ? EIdeaStyle.IMAGE_BANNER_640_300 : EIdeaStyle.IMAGE_BANNER_300_400;
            }
            catch (Exception ex)
            {
                AppLog.Logger.Error(AppStrings.StringPool.Get(8202), ex);
                return EIdeaStyle.IMAGE_BANNER_640_300;
            }
        }
    }
}
