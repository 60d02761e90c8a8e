/*
 * Data-access helpers for Baidu feed media: video and image records, their MD5 rows, video cover
 * status, site parameters, audience package hashes and deleted image material. Write methods turn
 * each model into a ParameterArray through a private ToParameter_ helper. They then build Insert,
 * UpdateIgnoreNull or Delete commands on the BaiduFeed table descriptors and run them on the
 * connection from OpenConnection(auth). Read methods build a Select, add a WhereBuilder filter
 * only when keys are passed, and map each reader row into a model. A null reader gives an empty
 * collection. Across these methods an empty key array adds no filter, so the statement covers
 * every row of the table.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using Prilarix.Common;
using Prilarix.Data.V3;
using QuaveNor;
using QuaveNor.Feed.Baidu;
using QuaveNor.Baidu.Feed.Model;
using QuaveNor.Thumbnail;
using BribevikSiteInfo = QuaveNor.Model.BribevikSiteInfo;
using ImageFileInfoBase = QuaveNor.Baidu.Feed.Model.ImageFileInfo;

namespace Prilarix.Data.V3.Baidufeed
{
    public partial class DataMethods
    {

        
        /// <summary>
        /// 编辑 视频 信息
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int EditEvent(Auth auth, VideoInfo[] infoArray)
        {
            // Builds one update command per video and runs the whole batch in a single
            // Operation.ExecuteNonQuery call on one connection; the returned int is whatever that
            // call reports.
            List<Command> list = new List<Command>();
            foreach (VideoInfo item in infoArray)
            {
                Command command;
                // Each update is matched by VideoId, so every VideoInfo must carry the id of an
                // existing row; items sharing an id produce several updates on the same row,
                // applied in array order.
                command = BaiduFeed.Video.UpdateIgnoreNull(ToParameter_baiduVideo(item), BaiduFeed.Video.VideoId == item.VideoId);
                list.Add(command);
            }
            return Operation.ExecuteNonQuery(OpenConnection(auth), list.ToArray());
        }

        

        /// <summary>
        /// 删除 视频
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int DeleteVideoEvent(Auth auth, params long[] datas)
        {
            // The ternary passes a null condition when datas is empty, so calling with no ids
            // deletes every video row, while a list of ids becomes a single membership condition
            // on VideoId; a null array throws before any command is built.
            return BaiduFeed.Video.Delete(datas.Length == 0 ? null : BaiduFeed.Video.VideoId == datas).ExecuteNonQuery(OpenConnection(auth));
        }

        /// <summary>
        /// Maps every VideoInfo property onto the Video column of the same name, VideoId included,
        /// so the result serves both update and insert statements.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private ParameterArray ToParameter_baiduVideo(VideoInfo input)
        {
            ParameterArray param = new ParameterArray();
            param.Add(BaiduFeed.Video.AddTime, input.AddTime, false);
            param.Add(BaiduFeed.Video.AudioRate, input.AudioRate, false);
            param.Add(BaiduFeed.Video.AuditContent, input.AuditContent, false);
            param.Add(BaiduFeed.Video.BitRate, input.BitRate, false);
            param.Add(BaiduFeed.Video.Capacity, input.Capacity, false);
            param.Add(BaiduFeed.Video.Content, input.Content, false);
            param.Add(BaiduFeed.Video.Duration, input.Duration, false);
            param.Add(BaiduFeed.Video.Format, input.Format, false);
            param.Add(BaiduFeed.Video.FrameRate, input.FrameRate, false);
            param.Add(BaiduFeed.Video.Height, input.Height, false);
            param.Add(BaiduFeed.Video.ModTime, input.ModTime, false);
            param.Add(BaiduFeed.Video.Source, input.Source, false);
            param.Add(BaiduFeed.Video.Thumbnail, input.Thumbnail, false);
            param.Add(BaiduFeed.Video.Uploaded, input.Uploaded, false);
            param.Add(BaiduFeed.Video.Url, input.Url, false);
            param.Add(BaiduFeed.Video.UserId, input.UserId, false);
            param.Add(BaiduFeed.Video.VideoCodec, input.VideoCodec, false);
            param.Add(BaiduFeed.Video.VideoContentMd5, input.VideoContentMd5, false);
            param.Add(BaiduFeed.Video.VideoId, input.VideoId, false);
            param.Add(BaiduFeed.Video.VideoMd5, input.VideoMd5, false);
            param.Add(BaiduFeed.Video.VideoName, input.VideoName, false);
            param.Add(BaiduFeed.Video.VideoRate, input.VideoRate, false);
            param.Add(BaiduFeed.Video.Width, input.Width, false);
            return param;
        }


        #region 图片

        /// <summary>
        /// 设置 图片信息
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ListEvent(Auth auth, ImageInfo[] infoArray)
        {
            // All images go into one multi-row Insert on ImageManage, executed once; nothing here
            // checks for ids already present in the table.
            List<Parameters> list = new List<Parameters>();
            foreach (ImageInfo item in infoArray)
            {
                list.Add(ToParameter_baiduImage(item));
            }
            return BaiduFeed.ImageManage.Insert(list.ToArray()).ExecuteNonQuery(OpenConnection(auth));
        }


        /// <summary>
        /// 编辑图片信息
        /// </summary> 
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int EditEvent(Auth auth, ImageInfo[] infoArray)
        {
            // Same batching as the video edit: one update per image keyed on ImageId, all sent
            // together through Operation.ExecuteNonQuery.
            List<Command> list = new List<Command>();
            foreach (ImageInfo item in infoArray)
            {
                Command command;
                command = BaiduFeed.ImageManage.UpdateIgnoreNull(ToParameter_baiduImage(item), BaiduFeed.ImageManage.ImageId == item.ImageId);
                list.Add(command);
            }
            return Operation.ExecuteNonQuery(OpenConnection(auth), list.ToArray());
        }


        /// <summary>
        /// 删除 图片
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int DeleteImageEvent(Auth auth, params long[] datas)
        {
            // An empty id list gives a null condition and deletes all ImageManage rows; otherwise
            // only rows whose ImageId is in datas are removed.
            return BaiduFeed.ImageManage.Delete(datas.Length == 0 ? null : BaiduFeed.ImageManage.ImageId == datas).ExecuteNonQuery(OpenConnection(auth));
        }

        /// <summary>
        /// Several model properties land in columns with other names: Date goes to AddTime, Desc to
        /// ImageName, Source to SourceType and IsCollected to IsCollect; keep these pairs in step
        /// when renaming either side.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private ParameterArray ToParameter_baiduImage(ImageInfo input)
        {
            ParameterArray param = new ParameterArray();
            param.Add(BaiduFeed.ImageManage.ImageId, input.ImageId, false);
            param.Add(BaiduFeed.ImageManage.Url, input.Url, false);
            param.Add(BaiduFeed.ImageManage.Width, input.Width, false);
            param.Add(BaiduFeed.ImageManage.Height, input.Height, false);
            param.Add(BaiduFeed.ImageManage.Size, input.Size, false);
            param.Add(BaiduFeed.ImageManage.Format, input.Format, false);
            param.Add(BaiduFeed.ImageManage.AddTime, input.Date, false);
            param.Add(BaiduFeed.ImageManage.ModTime, input.ModTime, false);
            param.Add(BaiduFeed.ImageManage.ImageName, input.Desc, false);
            param.Add(BaiduFeed.ImageManage.Signature, input.Signature, false);
            param.Add(BaiduFeed.ImageManage.SourceType, input.Source, false);
            param.Add(BaiduFeed.ImageManage.IsCollect, input.IsCollected, false);
            return param;
        }


        /// <summary>
        /// 设置 图片md5信息
        /// </summary> 
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ListEvent(Auth auth, ImageMd5Info[] infoArray)
        {
            List<Parameters> list = new List<Parameters>();
            foreach (ImageMd5Info item in infoArray)
            {
                // ToParameter_baiduImageMd5 returns a Parameter array rather than a
                // ParameterArray, hence the explicit cast to Parameters before adding it to the
                // row list.
                list.Add((Parameters)ToParameter_baiduImageMd5(item));
            }
            return BaiduFeed.ImageManageMd5.Insert(list.ToArray()).ExecuteNonQuery(OpenConnection(auth));
        }


        /// <summary>
        /// 获取自己图片信息
        /// </summary>
        /// <param name="ids">图片的id 为空表示全部信息</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public System.Collections.Generic.List<QuaveNor.Baidu.Feed.Model.ImageMd5Info> GetImageMd5ByImageIdEvent(QuaveNor.Auth auth, params long[] ids)
        {
            // Reads only the id, MD5 and extension columns of ImageManageMd5.
            var cmd = BaiduFeed.ImageManageMd5.Select(BaiduFeed.ImageManageMd5.ImageId, BaiduFeed.ImageManageMd5.MD5, BaiduFeed.ImageManageMd5.Extension);

            // With no ids the WhereBuilder stays unset and every MD5 row is returned; a null ids
            // array would throw here, since Length is read without a null check.
            if (ids.Length != 0)
            {
                cmd.WhereBuilder = BaiduFeed.ImageManageMd5.ImageId == ids;
            }

            var read = cmd.ExecuteDataReader(OpenConnection(auth));
            // A null reader is treated as no data and yields an empty list instead of an
            // exception.
            if (read == null)
            {
                return new List<ImageMd5Info>();
            }



            var re = new
                 System.Collections.Generic.List<QuaveNor.Baidu.Feed.Model.ImageMd5Info>();

            foreach (var reader in read.Read())
            {
                re.Add(new QuaveNor.Baidu.Feed.Model.ImageMd5Info()
                {
                    ImageId = reader[BaiduFeed.ImageManageMd5.ImageId],
                    Md5 = reader[BaiduFeed.ImageManageMd5.MD5],
                    Extension = reader[BaiduFeed.ImageManageMd5.Extension]
                });
            }

            return re;
        }


        /// <summary>
        /// 获取图片详情
        /// </summary>
        /// <param name="isMd5">true id为 md5 false id为 图片id</param>
        /// <param name="ids"> 如果值为空则为全部 否则 为部分match </param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<ImageFileInfo> GetImageMd5DetailEvent(Auth auth, bool isMd5, params object[] ids)
        {
            // Selects from ImageManage while naming columns of both ImageManage and
            // ImageManageMd5, so each row combines an image's size, name, URL and times with its
            // MD5 and extension.
            Command command = BaiduFeed.ImageManage.Select(
                 BaiduFeed.ImageManageMd5.ImageId,
                 BaiduFeed.ImageManageMd5.MD5,
                 BaiduFeed.ImageManageMd5.Extension,
                 BaiduFeed.ImageManage.Width,
                 BaiduFeed.ImageManage.Height,
                 BaiduFeed.ImageManage.AddTime,
                 BaiduFeed.ImageManage.ImageName,
                 BaiduFeed.ImageManage.Url,
                 BaiduFeed.ImageManage.Size,
                 BaiduFeed.ImageManage.SourceType,
                 BaiduFeed.ImageManage.ModTime
            );

            // Unlike the MD5-by-id reader, a null ids array is accepted here and simply means no
            // filter.
            if (ids != null && ids.Length > 0)
            {
                if (isMd5)
                {
                    // Each key is cast with (string); a key of any other type throws
                    // InvalidCastException while the filter is built, before the query runs.
                    command.WhereBuilder = BaiduFeed.ImageManageMd5.MD5 == ids.Select(c => (string)c).ToArray();
                }
                else
                {
                    // Unboxing with (long) needs keys boxed exactly as long: a boxed int such as 5
                    // rather than 5L throws InvalidCastException.
                    command.WhereBuilder = BaiduFeed.ImageManageMd5.ImageId == ids.Select(c => (long)c).ToArray();
                }
            }

            var read = command.ExecuteDataReader(OpenConnection(auth));
            if (read == null)
            {
                return new List<ImageFileInfo>();
            }
            // The image folder for the Baidu feed platform is resolved once, before the loop, and
            // shared by every row's FullFile path.
            var localPath = GetUserMaterialPathEvent(Prilarix.Common.EPlatform.BaiduFeed, QuaveNor.EForderType.Image);
            List<ImageFileInfo> re = new List<ImageFileInfo>();
            foreach (var item in read.Read())
            {
                var md5 = item[BaiduFeed.ImageManageMd5.MD5];
                var extension = item[BaiduFeed.ImageManageMd5.Extension];
                // FullFile joins the folder with md5 + "." + extension; for MD5 "ab12" and
                // extension "jpg" that is Path.Combine(localPath, "ab12.jpg"), and an empty
                // extension leaves a trailing dot such as "ab12.".
                re.Add(new ImageFileInfo()
                {
                    ImageId = item[BaiduFeed.ImageManage.ImageId],
                    Md5 = md5,
                    Extension = extension,
                    Height = MyConvert.ToInt(item[BaiduFeed.ImageManage.Height]),
                    Width = MyConvert.ToInt(item[BaiduFeed.ImageManage.Width]),
                    FullFile = System.IO.Path.Combine(localPath, md5 + "." + extension),
                    ImageName = item[BaiduFeed.ImageManage.ImageName],
                    Url = item[BaiduFeed.ImageManage.Url],
                    Size = MyConvert.ToLong(item[BaiduFeed.ImageManage.Size]),
                    SourceType = item[BaiduFeed.ImageManage.SourceType],
                    ModTime = item[BaiduFeed.ImageManage.ModTime]
                });
            }
            return re;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private Parameter[] ToParameter_baiduImageMd5(ImageMd5Info input)
        {
            // Only the three MD5 columns are filled; the array form is what the MD5 ListEvent
            // casts.
            ParameterArray param = new ParameterArray();
            param.Add(BaiduFeed.ImageManageMd5.ImageId, input.ImageId, false);
            param.Add(BaiduFeed.ImageManageMd5.MD5, input.Md5, false);
            param.Add(BaiduFeed.ImageManageMd5.Extension, input.Extension, false);
            return param.ToArray();
        }

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="datas">当值为空的时候表示会删除全部</param>
        /// <param name="isE"> 为true 表示等于 否则为不等于</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int DeleteImageMd5Event(Auth auth, long[] datas, bool isE = true)
        {
            // The ternary nests as datas.Length == 0 ? null : (isE ? equal : not-equal). With isE
            // false and datas [1, 2], only rows whose ImageId is neither 1 nor 2 are deleted,
            // which keeps the listed ids.
            return BaiduFeed.ImageManageMd5.Delete(datas.Length == 0 ? null : isE ? BaiduFeed.ImageManageMd5.ImageId == datas : BaiduFeed.ImageManageMd5.ImageId != datas)
                .ExecuteNonQuery(OpenConnection(auth));
        }


        /// <summary>
        /// 获取图片尺寸
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Dictionary<string, Size> GetImageSizeEvent(Auth auth, params string[] idatas)
        {
            // Looks up stored width and height by image URL.
            var cmd = BaiduFeed.ImageManage.Select(
                    BaiduFeed.ImageManage.Width,
                    BaiduFeed.ImageManage.Height,
                    BaiduFeed.ImageManage.Url);

            if (idatas != null && idatas.Length > 0)
            {
                // Each URL string is converted to Value so the array can form a membership
                // condition on the Url column.
                cmd.WhereBuilder = BaiduFeed.ImageManage.Url == idatas.Select(c => (Value)c).ToArray();
            }

            var read = cmd.ExecuteDataReader(OpenConnection(auth));
            if (read == null)
            {
                return new Dictionary<string, Size>();
            }

            var re = new Dictionary<string, Size>();
            foreach (var item in read.Read())
            {
                // Results are keyed by URL through the indexer, so when several rows share a URL
                // the last row read overwrites earlier ones instead of throwing as Dictionary.Add
                // would.
                re[item[BaiduFeed.ImageManage.Url]] = new Size()
                {
                    Height = item[BaiduFeed.ImageManage.Height],
                    Width = item[BaiduFeed.ImageManage.Width]
                };
            }
            return re;
        }

        #endregion

        #region 视频




        /// <summary>
        /// 设置 视频md5 信息
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ListEvent(Auth auth, VideoMd5Info[] infoArray)
        {
            // Inserts all VideoMd5Info rows into VideosMd5 with one multi-row Insert.
            List<Parameters> list = new List<Parameters>();
            foreach (VideoMd5Info item in infoArray)
            {
                list.Add(ToParameter_baiduVideoMd5(item));
            }
            return BaiduFeed.VideosMd5.Insert(list.ToArray()).ExecuteNonQuery(OpenConnection(auth));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private ParameterArray ToParameter_baiduVideoMd5(VideoMd5Info input)
        {
            // Stores the cover image's extension next to the video's own extension, so one row
            // holds both file names' suffixes for an MD5.
            ParameterArray param = new ParameterArray();
            param.Add(BaiduFeed.VideosMd5.VideoId, input.VideoId, false);
            param.Add(BaiduFeed.VideosMd5.MD5, input.Md5, false);
            param.Add(BaiduFeed.VideosMd5.Extension, input.Extension, false);
            param.Add(BaiduFeed.VideosMd5.CoverExtension, input.CoverExtension, false);
            return param;
        }



        /// <summary>
        /// 获取 自己视频md5信息
        /// </summary>
        /// <param name="ids">视频的id 为空表示全部信息</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public System.Collections.Generic.List<QuaveNor.Baidu.Feed.Model.VideoMd5Info> GetVideoMd5ByVideoIdEvent(QuaveNor.Auth auth, params long[] ids)
        {
            var cmd = BaiduFeed.VideosMd5.Select(
                BaiduFeed.VideosMd5.VideoId,
                BaiduFeed.VideosMd5.MD5,
                BaiduFeed.VideosMd5.Extension,
                BaiduFeed.VideosMd5.CoverExtension
                );

            // An empty id list leaves the query unfiltered and returns every video MD5 row.
            if (ids.Length != 0)
            {
                cmd.WhereBuilder = BaiduFeed.VideosMd5.VideoId == ids;
            }

            var read = cmd.ExecuteDataReader(OpenConnection(auth));
            // The null-conditional covers a null reader; both a null reader and a null row
            // sequence lead to the empty list below.
            var readNext = read?.Read();
            if (readNext == null)
            {
                return new System.Collections.Generic.List<QuaveNor.Baidu.Feed.Model.VideoMd5Info>();
            }

            var re = new
                System.Collections.Generic.List<QuaveNor.Baidu.Feed.Model.VideoMd5Info>();

            foreach (var reader in readNext)
            {
                re.Add(new QuaveNor.Baidu.Feed.Model.VideoMd5Info()
                {

                    VideoId = MyConvert.ToLong(reader[BaiduFeed.VideosMd5.VideoId]),
                    Md5 = reader[BaiduFeed.VideosMd5.MD5].ToString(),
                    Extension = reader[BaiduFeed.VideosMd5.Extension].ToString(),
                    CoverExtension = reader[BaiduFeed.VideosMd5.CoverExtension].ToString()
                });
            }

            return re;
        }




        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<VideoFileInfo> GetVideoMd5DetailEvent(Auth auth, EGetMaterialColumnType mcType, params object[] keys)
        {
            // Selects from VideosMd5 while pulling the descriptive columns from Video, so each
            // result row pairs an MD5 record with that video's name, size, duration, times, URL
            // and capacity.
            Command command = BaiduFeed.VideosMd5.Select(
                BaiduFeed.Video.VideoId,
                BaiduFeed.VideosMd5.MD5,
                BaiduFeed.VideosMd5.Extension,
                BaiduFeed.VideosMd5.CoverExtension,
                BaiduFeed.Video.VideoName,
                BaiduFeed.Video.Duration,
                BaiduFeed.Video.Width,
                BaiduFeed.Video.Height,
                BaiduFeed.Video.AddTime,
                BaiduFeed.Video.ModTime,
                BaiduFeed.Video.Url,
                BaiduFeed.Video.Capacity
                );

            // Filtering happens only when keys are given and mcType is MD5, ID or Url; any other
            // mcType leaves the query unfiltered and returns all rows.
            if (keys != null && keys.Length > 0)
            {
                if (mcType == EGetMaterialColumnType.MD5)
                {
                    // Keys are converted to Value one by one, so their runtime type must be one
                    // that Value accepts for the chosen column.
                    command.WhereBuilder = BaiduFeed.VideosMd5.MD5 == keys.Select(c => (Value)c).ToArray();
                }
                else if (mcType == EGetMaterialColumnType.ID)
                {
                    command.WhereBuilder = BaiduFeed.VideosMd5.VideoId == keys.Select(c => (Value)c).ToArray();
                }
                else if (mcType == EGetMaterialColumnType.Url)
                {
                    // Filtering by URL uses the Video table's Url column, not a column of
                    // VideosMd5.
                    command.WhereBuilder = BaiduFeed.Video.Url == keys.Select(c => (Value)c).ToArray();
                }
            }


            var read = command.ExecuteDataReader(OpenConnection(auth));
            if (read == null) return new List<VideoFileInfo>();
            GetUserMaterialPathEvent(Prilarix.Common.EPlatform.BaiduFeed, QuaveNor.EForderType.Video);

            List<VideoFileInfo> re = new List<VideoFileInfo>();
            foreach (var item in read.Read())
            {
                var md5 = item[BaiduFeed.VideosMd5.MD5];
                var extension = item[BaiduFeed.VideosMd5.Extension];
                var coverExtension = item[BaiduFeed.VideosMd5.CoverExtension];
                // Plat and AccountId come from the auth argument rather than the database, so
                // every returned item carries the caller's platform and account.
                re.Add(new VideoFileInfo()
                {
                    Plat = auth.Plat,
                    AccountId = auth.AccountId,
                    VideoId = MyConvert.ToLong(item[BaiduFeed.Video.VideoId]),
                    Md5 = md5,
                    Extension = extension,
                    CoverExtension = coverExtension,
                    Duration = item[BaiduFeed.Video.Duration],
                    Name = item[BaiduFeed.Video.VideoName],
                    Width = item[BaiduFeed.Video.Width],
                    Height = item[BaiduFeed.Video.Height],
                    AddTime = item[BaiduFeed.Video.AddTime],
                    Capacity = item[BaiduFeed.Video.Capacity],
                    ModTime = item[BaiduFeed.Video.ModTime],
                    Url = item[BaiduFeed.Video.Url]
                });
            }
            return re;
        }



        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="datas">当值为空的时候表示会删除全部</param>
        /// <param name="isE"> 为true 表示等于 否则为不等于</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int DeleteVideoMd5Event(Auth auth, long[] datas, bool isE = true)
        {
            // Same rule as the image MD5 delete: empty datas deletes all rows, isE true deletes
            // the listed VideoIds, and isE false deletes every row except those listed.
            return BaiduFeed.VideosMd5.Delete(datas.Length == 0 ? null : isE ? BaiduFeed.VideosMd5.VideoId == datas : BaiduFeed.VideosMd5.VideoId != datas)
                .ExecuteNonQuery(OpenConnection(auth));
        }
        #endregion

        #region 视频封面

        /// <summary>
        /// 设置 视频封面 获取状态信息
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ListEvent(Auth auth, VideoCoverImage[] infoArray)
        {
            // Inserts one cover-status row per VideoCoverImage in a single statement.
            List<Parameters> list = new List<Parameters>();
            foreach (VideoCoverImage item in infoArray)
            {
                list.Add(ToParameter_baiduVideoCoverFeed(item));
            }
            return BaiduFeed.VideoCoverFeed.Insert(list.ToArray()).ExecuteNonQuery(OpenConnection(auth));
        }



        /// <summary>
        /// 删除
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int DeleteVideoCoverEvent(Auth auth, params long[] datas)
        {
            // An empty id list deletes every cover-status row; otherwise only rows whose VideoId
            // is listed are deleted.
            return BaiduFeed.VideoCoverFeed.Delete(datas.Length == 0 ? null : BaiduFeed.VideoCoverFeed.VideoId == datas)
                .ExecuteNonQuery(OpenConnection(auth));
        }


        /// <summary>
        /// Single-id wrapper around the dictionary overload below; an id with no stored row yields
        /// string.Empty instead of null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string GetMaterialAudiencePackageHash(Auth auth, long id)
        {
            string hash;
            if (GetMaterialAudiencePackageHash(auth, new long[] { id }).TryGetValue(id, out hash))
            {
                return hash;
            }

            return string.Empty;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        private Dictionary<long, string> GetMaterialAudiencePackageHash(Auth auth, params long[] packageIds)
        {
            // Builds a map from AtpFeedId to TargetMd5 for the given package ids, or for every
            // package when none are passed.
            Dictionary<long, string> re = new Dictionary<long, string>();
            Command command = BaiduFeed.MaterialAudiencePackage.Select(
                BaiduFeed.MaterialAudiencePackage.TargetMd5,
                BaiduFeed.MaterialAudiencePackage.AtpFeedId
                );

            // Passing no ids adds no filter; the single-id wrapper always passes one id, so it
            // never reads the whole table.
            if (packageIds.Length > 0)
            {
                command.WhereBuilder = BaiduFeed.MaterialAudiencePackage.AtpFeedId == packageIds;
            }

            var readNext = command.ExecuteDataReader(OpenConnection(auth))?.Read();
            // Count() walks the row sequence once before the foreach walks it again; a null
            // sequence or zero rows leaves the dictionary empty.
            if (readNext != null && readNext.Count() > 0)
            {
                foreach (DataReaderItem item in readNext)
                {
                    // Rows are written by indexer, so if several rows share an AtpFeedId the
                    // TargetMd5 of the last one read is kept.
                    re[MyConvert.ToLong(item[BaiduFeed.MaterialAudiencePackage.AtpFeedId])] = item[BaiduFeed.MaterialAudiencePackage.TargetMd5];
                }
            }

            return re;

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private ParameterArray ToParameter_baiduVideoCoverFeed(VideoCoverImage input)
        {
            // Copies status, vertical and horizontal cover, failure reason and the VideoId key
            // into cover-status columns.
            ParameterArray param = new ParameterArray();
            param.Add(BaiduFeed.VideoCoverFeed.Status, input.Status, false);
            param.Add(BaiduFeed.VideoCoverFeed.VerticalCover, input.VerticalCover, false);
            param.Add(BaiduFeed.VideoCoverFeed.HorizontalCover, input.HorizontalCover, false);
            param.Add(BaiduFeed.VideoCoverFeed.FailReason, input.FailReason, false);
            param.Add(BaiduFeed.VideoCoverFeed.VideoId, input.VideoId, false);
            return param;
        }


        #endregion

        #region Jmy站点参数

        /// <summary>
        /// 设置 Jmy站点详情
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ListEvent(Auth auth, BribevikSiteInfo[] infoArray)
        {
            // All site parameter rows are inserted together with one Insert on BribevikSite.
            List<Parameters> list = new List<Parameters>();
            foreach (BribevikSiteInfo item in infoArray)
            {
                list.Add(ToParameter_baiduBribevikSiteParams(item));
            }
            return BaiduFeed.BribevikSite.Insert(list.ToArray()).ExecuteNonQuery(OpenConnection(auth));
        }


        /// <summary>
        ///删除Jmy站点参数
        /// </summary>
        /// <param name="datas">pageid</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int DeleteBribevikSiteEvent(Auth auth, params long[] datas)
        {
            // The ids are page ids; an empty list deletes every site row.
            return BaiduFeed.BribevikSite.Delete(datas.Length == 0 ? null : BaiduFeed.BribevikSite.PageId == datas)
                .ExecuteNonQuery(OpenConnection(auth));
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        private ParameterArray ToParameter_baiduBribevikSiteParams(BribevikSiteInfo input)
        {
            // The collection initializer calls the three-argument ParameterArray.Add for each
            // entry; TransTypes is left out here because it may still gain a value below.
            var param = new ParameterArray
            {
                { BaiduFeed.BribevikSite.PageId, input.PageId, false },
                { BaiduFeed.BribevikSite.PageName, input.PageName, false },
                { BaiduFeed.BribevikSite.SiteId,input.SiteId,false},
                { BaiduFeed.BribevikSite.SiteName,input.SiteName,false},
                { BaiduFeed.BribevikSite.OnlineUrl,input.OnlineUrl,false},
                { BaiduFeed.BribevikSite.XcxAppKey,input.XcxAppKey,false},
                { BaiduFeed.BribevikSite.XcxPagePath,input.XcxPagePath,false},
                { BaiduFeed.BribevikSite.ShowType,input.ShowType,false}
            };
            // Copies TransTypes into a new list, so appending does not change the input; a null
            // TransTypes makes ToList throw ArgumentNullException.
            var list = input.TransTypes.ToList();
            // When OnlineUrl contains the given host substring, 90 is appended to the copy; for
            // TransTypes [1, 2] that stores [1, 2, 90], and 90 is added again even if already
            // present. A null OnlineUrl throws NullReferenceException here.
            if (input.OnlineUrl.Contains("qitian.com.cn"))
            {
                list.Add(90);
            }
            // The finished list is stored as an array in the TransTypes column.
            param.Add(BaiduFeed.BribevikSite.TransTypes, list.ToArray(), false);

            return param;
        }
        #endregion

        #region 素材deletedImage


        /// <summary>
        ///添加已删除的图片素材
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ListEvent(Auth auth, ImageFileInfoBase[] datas)
        {
            // Each deleted image is mapped by GetDeletedImageParameters, and all rows go into
            // MaterialDeletedImage in one Insert on the caller's connection.
            var rows = new List<Parameters>();
            foreach (var info in datas)
            {
                rows.Add(GetDeletedImageParameters(info));
            }

            return BaiduFeed.MaterialDeletedImage.Insert(rows.ToArray())
                .ExecuteNonQuery(OpenConnection(auth));
        }

        #endregion
    }
}
