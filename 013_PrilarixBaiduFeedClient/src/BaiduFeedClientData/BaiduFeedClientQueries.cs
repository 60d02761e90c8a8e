/*
 * Reads video, image and ad-group records for one account through the Prilarix command builder and
 * returns them in shapes the client UI uses: sizes, KeyValueItem lists whose Key is the record id,
 * Value a width-height-name label and Tag the URL, and BfImageInfo objects. Each query picks its
 * store from the user id, mostly through DBKeyHelper.GetTableIndex(9, userId), and several methods
 * return an empty result for a non-positive id before touching the store. Image helpers also call
 * the Baidu feed image API to upload images, add cropped copies and download files. CropImage
 * consumes entries from the shared SmartCropCache dictionary.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;

using QuaveNor;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Baidufeed;
using Prilarix.Baidu.Feed;
using Prilarix.Baidu.Feed.Client.Common;
using Prilarix.Common;
using Prilarix.Baidu.Feed.Client.Controls;

namespace BaiduFeedClientData
{
    using static Prilarix.Data.V3.BaiduFeed;
    internal partial class BaiduFeedClientQueries
    {
        /// <summary>
        /// Shared map keyed by image path. CropImage removes an entry when it crops that path and
        /// passes the removed value on, so each stored value is used by at most one crop call.
        /// </summary>
        public static ConcurrentDictionary<string, string> SmartCropCache
        {
            get { return smartCropCache; }
            set { smartCropCache = value; }
        }

        /// <summary>
        /// Returns the width and height of the first row matching videoId. It returns a default
        /// Size when userId is not positive, when the reader yields nothing, when no row matches,
        /// or when the query throws.
        /// </summary>
        internal static QuaveNor.Thumbnail.Size GetVideoSize(long userId, long? videoId)
        {
            try
            {
                if (userId <= 0L)
                {
                    return new QuaveNor.Thumbnail.Size();
                }
                WhereBuilder where = Video.VideoId == videoId;
                Command command = Video.Select(Video.Width, Video.Height);
                command.WhereBuilder = where;
                // The null-conditional Read makes a missing reader produce null items rather than
                // an exception.
                IEnumerable<DataReaderItem> items = command.ExecuteDataReader(DBKeyHelper.GetTableIndex(9, userId))?.Read();
                if (items == null)
                {
                    return new QuaveNor.Thumbnail.Size();
                }
                // Returns inside the loop, so only the first row is read even if several rows
                // share the id.
                foreach (DataReaderItem item in items)
                {
                    return new QuaveNor.Thumbnail.Size((int)item[Video.Width], (int)item[Video.Height]);
                }
            }
            catch (Exception ex)
            {
                // The exception is handed to the Error call and not rethrown, so control falls
                // through to the default Size below.
                LGefk00oePKIQpS1qI.srB1oQ7aPUEwbBhKCp.sd7UqScDbS.Error(lNINIlSmf7LG63EwkN.vXBmJkfBkuGwkcIqAj.m2PHFy83bwN(150488), ex);
            }
            return new QuaveNor.Thumbnail.Size();
        }

        /// <summary>
        /// Lists videos whose id is in videoIds and whose width and height equal size exactly.
        /// Returns an empty list for a non-positive userId or after a caught exception, but null
        /// when the reader yields no item sequence, so callers can receive either.
        /// </summary>
        internal static List<KeyValueItem> GetVideoItems(long userId, List<long> videoIds, QuaveNor.Thumbnail.Size size, bool shortOnly = false)
        {
            List<KeyValueItem> result = new List<KeyValueItem>();
            try
            {
                if (userId <= 0L)
                {
                    return result;
                }
                Command command = Video.Select(Video.VideoName, Video.Width, Video.Height, Video.Url, Video.VideoId, Video.Duration, Video.Capacity);
                // All three conditions are joined with &, so the size must match exactly: a
                // 640x360 request leaves out a 640x480 video even when its id is listed.
                command.WhereBuilder = Video.Width == size.Width & Video.Height == size.Height & Video.VideoId == videoIds.ToArray();
                if (shortOnly)
                {
                    // shortOnly narrows the result further to Capacity at most 20 and Duration
                    // from 3 to 5 inclusive. A video with Duration 4 and Capacity 15 stays, while
                    // one with Duration 6 is dropped.
                    WhereBuilder shortWhere = Video.Capacity <= 20 & Video.Duration >= 3 & Video.Duration <= 5;
                    command.WhereBuilder.And(shortWhere);
                }
                IEnumerable<DataReaderItem> items = command.ExecuteDataReader(DBKeyHelper.GetTableIndex(9, userId))?.Read();
                if (items == null)
                {
                    return null;
                }
                foreach (DataReaderItem item in items)
                {
                    DataReaderValue id = item[Video.VideoId];
                    DataReaderValue name = item[Video.VideoName];
                    DataReaderValue width = item[Video.Width];
                    DataReaderValue height = item[Video.Height];
                    DataReaderValue url = item[Video.Url];
                    // The label joins width, height and name with fixed text pieces between them.
                    // The id becomes Key as text, and the raw url value is kept in Tag.
                    string text = lNINIlSmf7LG63EwkN.vXBmJkfBkuGwkcIqAj.m2PHFy83bwN(150472) + (string)width + lNINIlSmf7LG63EwkN.vXBmJkfBkuGwkcIqAj.m2PHFy83bwN(47506) + (string)height + lNINIlSmf7LG63EwkN.vXBmJkfBkuGwkcIqAj.m2PHFy83bwN(150524) + (string)name;
                    result.Add(new KeyValueItem { Key = id.ToString(), Value = text, Tag = url });
                }
            }
            catch (Exception ex)
            {
                LGefk00oePKIQpS1qI.srB1oQ7aPUEwbBhKCp.sd7UqScDbS.Error(lNINIlSmf7LG63EwkN.vXBmJkfBkuGwkcIqAj.m2PHFy83bwN(150534), ex);
            }
            return result;
        }

        /// <summary>
        /// Lists every image matching any of the given sizes, with no id filter. Items have the
        /// same KeyValueItem shape as in GetVideoItems, with the same empty-list and null outcomes.
        /// </summary>
        internal static List<KeyValueItem> GetImageItemsBySizes(long userId, QuaveNor.Thumbnail.Size[] sizes)
        {
            List<KeyValueItem> result = new List<KeyValueItem>();
            try
            {
                if (userId <= 0L)
                {
                    return result;
                }
                // Starts from an empty builder and ORs in one width-and-height pair per size, so a
                // row qualifies when it exactly matches at least one pair.
                WhereBuilder where = new WhereBuilder();
                foreach (QuaveNor.Thumbnail.Size size in sizes)
                {
                    WhereBuilder sizeWhere = ImageManage.Width == size.Width & ImageManage.Height == size.Height;
                    where.Or(sizeWhere);
                }
                Command command = ImageManage.Select(ImageManage.ImageName, ImageManage.Width, ImageManage.Height, ImageManage.Url, ImageManage.ImageId);
                command.WhereBuilder = where;
                IEnumerable<DataReaderItem> items = command.ExecuteDataReader(DBKeyHelper.GetTableIndex(9, userId))?.Read();
                if (items == null)
                {
                    return null;
                }
                foreach (DataReaderItem item in items)
                {
                    DataReaderValue id = item[ImageManage.ImageId];
                    DataReaderValue name = item[ImageManage.ImageName];
                    DataReaderValue width = item[ImageManage.Width];
                    DataReaderValue height = item[ImageManage.Height];
                    DataReaderValue url = item[ImageManage.Url];
                    string text = lNINIlSmf7LG63EwkN.vXBmJkfBkuGwkcIqAj.m2PHFy83bwN(150472) + (string)width + lNINIlSmf7LG63EwkN.vXBmJkfBkuGwkcIqAj.m2PHFy83bwN(47506) + (string)height + lNINIlSmf7LG63EwkN.vXBmJkfBkuGwkcIqAj.m2PHFy83bwN(150524) + (string)name;
                    result.Add(new KeyValueItem { Key = id.ToString(), Value = text, Tag = url });
                }
            }
            catch (Exception ex)
            {
                LGefk00oePKIQpS1qI.srB1oQ7aPUEwbBhKCp.sd7UqScDbS.Error(lNINIlSmf7LG63EwkN.vXBmJkfBkuGwkcIqAj.m2PHFy83bwN(150392), ex);
            }
            return result;
        }

        /// <summary>
        /// Works like GetImageItemsBySizes but is limited to one size and to the ids in imageIds,
        /// with the conditions joined by &amp;.
        /// </summary>
        internal static List<KeyValueItem> GetImageItems(long userId, List<long> imageIds, QuaveNor.Thumbnail.Size size)
        {
            List<KeyValueItem> result = new List<KeyValueItem>();
            try
            {
                if (userId <= 0L)
                {
                    return result;
                }
                Command command = ImageManage.Select(ImageManage.ImageName, ImageManage.Width, ImageManage.Height, ImageManage.Url, ImageManage.ImageId);
                command.WhereBuilder = ImageManage.Width == size.Width & ImageManage.Height == size.Height & ImageManage.ImageId == imageIds.ToArray();
                IEnumerable<DataReaderItem> items = command.ExecuteDataReader(DBKeyHelper.GetTableIndex(9, userId))?.Read();
                if (items == null)
                {
                    return null;
                }
                foreach (DataReaderItem item in items)
                {
                    DataReaderValue id = item[ImageManage.ImageId];
                    DataReaderValue name = item[ImageManage.ImageName];
                    DataReaderValue width = item[ImageManage.Width];
                    DataReaderValue height = item[ImageManage.Height];
                    DataReaderValue url = item[ImageManage.Url];
                    string text = lNINIlSmf7LG63EwkN.vXBmJkfBkuGwkcIqAj.m2PHFy83bwN(150472) + (string)width + lNINIlSmf7LG63EwkN.vXBmJkfBkuGwkcIqAj.m2PHFy83bwN(47506) + (string)height + lNINIlSmf7LG63EwkN.vXBmJkfBkuGwkcIqAj.m2PHFy83bwN(150524) + (string)name;
                    result.Add(new KeyValueItem { Key = id.ToString(), Value = text, Tag = url });
                }
            }
            catch (Exception ex)
            {
                LGefk00oePKIQpS1qI.srB1oQ7aPUEwbBhKCp.sd7UqScDbS.Error(lNINIlSmf7LG63EwkN.vXBmJkfBkuGwkcIqAj.m2PHFy83bwN(150392), ex);
            }
            return result;
        }

        /// <summary>
        /// Gathers images of the given sizes for several users into one list, joining each image to
        /// its MD5 record to build a local file path. Users with a non-positive id are skipped. A
        /// row is added only when IsSameMd5 matches none of the entries already collected from any
        /// user, so the first row seen for a file is the one kept.
        /// </summary>
        internal static List<BfImageInfo> GetImageInfos(long[] userIds, params System.Windows.Size[] sizeArray)
        {
            List<BfImageInfo> result = new List<BfImageInfo>();
            foreach (long userId in userIds)
            {
                if (userId > 0L)
                {
                    WhereBuilder where = new WhereBuilder();
                    // Each size condition is combined with Or, so an image that matches any one of
                    // the listed sizes is returned.
                    foreach (System.Windows.Size size in sizeArray)
                    {
                        // Sizes are doubles truncated to int, so a width of 300.9 is compared as
                        // 300.
                        WhereBuilder sizeWhere = ImageManage.Width == (int)size.Width & ImageManage.Height == (int)size.Height;
                        where.Or(sizeWhere);
                    }
                    Command command = ImageManage.Select(ImageManage.ImageId, ImageManage.ImageName, ImagesMd5.MD5, ImagesMd5.Extension, ImageManage.Width, ImageManage.Height, ImageManage.Url);
                    command.WhereBuilder = where;
                    // The sort on ImageId fixes which duplicate is met first, and therefore which
                    // one is kept.
                    command.Sort = new Sort(ImageManage.ImageId, false);
                    // The inner join drops images that have no ImagesMd5 row, so such images never
                    // reach the result.
                    command.InnerJoin(ImagesMd5, new ColumnPair(ImagesMd5.ImageId, ImageManage.ImageId));
                    foreach (DataReaderItem item in command.ExecuteDataReader(DBKeyHelper.GetTableIndex(9, userId))?.Read())
                    {
                        SameMd5Filter match = new SameMd5Filter();
                        match.info = new BfImageInfo();
                        match.info.Id = (long)item[ImageManage.ImageId];
                        match.info.Title = (string)item[ImageManage.ImageName];
                        match.info.Md5 = (string)item[ImagesMd5.MD5];
                        match.info.Extension = (string)item[ImagesMd5.Extension];
                        // Path is derived from the MD5 and extension rather than read from the
                        // store.
                        match.info.Path = BfImageInfo.FilePath(match.info.Md5, match.info.Extension);
                        match.info.Width = (int)item[ImageManage.Width];
                        match.info.Height = (int)item[ImageManage.Height];
                        match.info.BfUrl = (string)item[ImageManage.Url];
                        // result.Exists runs the predicate over every collected entry, so each new
                        // row costs a scan of the list built so far.
                        if (!result.Exists(new Predicate<BfImageInfo>(match.IsSameMd5)))
                        {
                            result.Add(match.info);
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Answers whether none of the listed groups has bid type 0 or 2. A missing or zero userId,
        /// a null or empty list, or no matching rows all give true.
        /// </summary>
        internal static bool AllGroupsSupportBidType(long? userId, List<long> groupIds)
        {
            if (!userId.HasValue || userId.Value == 0L || groupIds == null || groupIds.Count == 0)
            {
                return true;
            }
            Prilarix.Data.V3.Value[] ids = new Prilarix.Data.V3.Value[groupIds.Count];
            for (int index = 0; index < groupIds.Count; index++)
            {
                ids[index] = new Prilarix.Data.V3.Value(groupIds[index]);
            }
            // Comparing GroupId against the array matches any listed id.
            WhereBuilder where = Group.GroupId == ids;
            Command command = Group.Select(Group.Bidtype);
            command.WhereBuilder = where;
            IEnumerable<DataReaderItem> items = command.ExecuteDataReader(DBKeyHelper.GetTableIndex(9, userId.Value))?.Read();
            if (items == null || items.Count() <= 0)
            {
                return true;
            }
            bool supported = true;
            foreach (DataReaderItem item in items)
            {
                // Bidtype is read as text and converted with a default of 0, so an unparsable
                // value counts as 0 and fails the check. For bid types 1 and 3 the method returns
                // true; for 1 and 2 it returns false at the second row.
                int bidType = MyConvert.ToInt((string)item[Group.Bidtype], 0);
                if (bidType == 0 || bidType == 2)
                {
                    supported = false;
                    break;
                }
            }
            return supported;
        }

        /// <summary>
        /// Returns one normalised key per group describing its flow types, with duplicates removed.
        /// Returns null when inputs are missing or no group row is found.
        /// </summary>
        internal static List<string> GetGroupFlowTypes(long? userId, List<long> groupIds)
        {
            if (!userId.HasValue || userId.Value == 0L || groupIds == null || groupIds.Count == 0)
            {
                return null;
            }
            Prilarix.Data.V3.Value[] ids = new Prilarix.Data.V3.Value[groupIds.Count];
            for (int index = 0; index < groupIds.Count; index++)
            {
                ids[index] = new Prilarix.Data.V3.Value(groupIds[index]);
            }
            WhereBuilder where = Group.GroupId == ids;
            Command command = Group.Select(Group.Ftypes);
            command.WhereBuilder = where;
            IEnumerable<DataReaderItem> items = command.ExecuteDataReader(DBKeyHelper.GetTableIndex(9, userId.Value))?.Read();
            if (items == null || items.Count() == 0)
            {
                return null;
            }
            List<string> result = new List<string>();
            foreach (DataReaderItem item in items)
            {
                // Ftypes holds a JSON array of strings. When it deserialises to null, the group
                // contributes a fixed placeholder entry instead.
                List<string> flowTypes = MyJson.Deserialize<List<string>>((string)item[Group.Ftypes]);
                if (flowTypes == null)
                {
                    result.Add(lNINIlSmf7LG63EwkN.vXBmJkfBkuGwkcIqAj.m2PHFy83bwN(5266));
                    continue;
                }
                string joined = "";
                int[] values = new int[flowTypes.Count];
                for (int index = 0; index < values.Length; index++)
                {
                    // Unparsable entries become 0 and are sorted along with the rest.
                    values[index] = MyConvert.ToInt(flowTypes[index], 0);
                }
                // Bubble sort ascending, so groups listing the same types in different orders
                // produce the same key.
                for (int pass = 0; pass < values.Length; pass++)
                {
                    for (int index = 0; index < values.Length - pass - 1; index++)
                    {
                        if (values[index] > values[index + 1])
                        {
                            int swap = values[index];
                            values[index] = values[index + 1];
                            values[index + 1] = swap;
                        }
                    }
                }
                // Digits are concatenated with no separator: 3,1,2 sorts to 1,2,3 and yields 123.
                foreach (int value in values)
                {
                    joined += value.ToString();
                }
                result.Add(joined);
            }
            // Distinct collapses groups with identical keys, so groups listing 2,1 and 1,2
            // contribute a single 12.
            return result.Distinct().ToList();
        }

        /// <summary>
        /// Reads one column value for a group as a string. Returns null when either id is missing
        /// or zero, or when the scalar query returns null.
        /// </summary>
        internal static string GetAudienceValue(long? userId, long? groupId, SqlColumn column)
        {
            if (!userId.HasValue || userId.Value == 0L || !groupId.HasValue || groupId.Value == 0L)
            {
                return null;
            }
            WhereBuilder where = GroupTargeting.GroupId == groupId.Value;
            Command command = MaterialAudience.Select(column);
            command.WhereBuilder = where;
            return command.ExecuteScalar(DBKeyHelper.GetTableIndex(9, userId.Value))?.ToString();
        }

        /// <summary>
        /// Returns the URL already recorded for the file through GetImageUrlByFile. Only when that
        /// URL is null or empty is the file uploaded, and a failed upload yields null.
        /// </summary>
        public static string GetOrUploadImageUrl(long userId, string filePath)
        {
            string url = GetImageUrlByFile(userId, filePath);
            if (!string.IsNullOrEmpty(url))
            {
                return url;
            }
            Return<QuaveNor.Ellanix.Cloud.MFileInfo> upload = QuaveNor.Baidu.Feed.Image.UploadImage(userId, filePath, null);
            if (upload.Status == EStatus.Success)
            {
                return upload.Data.FileUrl;
            }
            return null;
        }

        /// <summary>
        /// Returns the id, width and height of the first image whose Url equals url, or null when
        /// none matches. The store is picked with DBKeyHelper.GetDBIndex and userId is not checked;
        /// Url is copied from the argument.
        /// </summary>
        internal static BfImageInfo FindImageByUrl(long userId, string url)
        {
            BfImageInfo info = null;
            Command command = ImageManage.Select(ImageManage.ImageId, ImageManage.Width, ImageManage.Height);
            command.WhereBuilder = ImageManage.Url == url;
            IEnumerable<DataReaderItem> items = command.ExecuteDataReader(DBKeyHelper.GetDBIndex(userId)).Read();
            if (items != null && items.Count() > 0)
            {
                DataReaderItem first = items.First();
                info = new BfImageInfo { Id = (long)first[ImageManage.ImageId], Url = url, Width = (int)first[ImageManage.Width], Height = (int)first[ImageManage.Height] };
            }
            return info;
        }

        /// <summary>
        /// Matches on ImageName the same way FindImageByUrl matches on Url. When several images
        /// share the name, the first row returned is used.
        /// </summary>
        internal static BfImageInfo FindImageByName(long userId, string name)
        {
            BfImageInfo info = null;
            Command command = ImageManage.Select(ImageManage.ImageId, ImageManage.Url, ImageManage.Width, ImageManage.Height);
            command.WhereBuilder = ImageManage.ImageName == name;
            IEnumerable<DataReaderItem> items = command.ExecuteDataReader(DBKeyHelper.GetDBIndex(userId)).Read();
            if (items != null && items.Any())
            {
                DataReaderItem first = items.First();
                info = new BfImageInfo { Id = (long)first[ImageManage.ImageId], Url = (string)first[ImageManage.Url], Width = (int)first[ImageManage.Width], Height = (int)first[ImageManage.Height] };
            }
            return info;
        }

        /// <summary>
        /// Takes and removes the cached value for imagePath before cropping. When no entry exists,
        /// source stays null and SmartCropImage receives null.
        /// </summary>
        public static string CropImage(long userId, string imagePath, int style)
        {
            string source;
            SmartCropCache.TryRemove(imagePath, out source);
            return MaterialStyleHelper.SmartCropImage(userId, imagePath, style, source);
        }

        /// <summary>
        /// Asks the feed API to create a cropped image from srcUrl. A null width or height is sent
        /// as 0.
        /// </summary>
        public static Return<QuaveNor.Baidu.Feed.Model.ImageFileInfo> AddCroppedImage(long userId, string srcUrl, int? width, int? height)
        {
            Return<QuaveNor.Baidu.Feed.Model.ImageInfo> added = QuaveNor.Baidu.Feed.Image.Add(userId, new QuaveNor.Baidu.Feed.Model.ImageCropEdit
            {
                SrcUrl = srcUrl,
                Height = height.GetValueOrDefault(),
                Width = width.GetValueOrDefault(),
                Desc = lNINIlSmf7LG63EwkN.vXBmJkfBkuGwkcIqAj.m2PHFy83bwN(150566),
            });
            QuaveNor.Baidu.Feed.Model.ImageFileInfo fileInfo = null;
            QuaveNor.Baidu.Feed.Model.ImageInfo image = added.Data;
            // Only a successful add with a non-empty URL triggers the download. The downloaded
            // info's id, name, URL and size are then overwritten with the values the add call
            // returned.
            if (added.Status == EStatus.Success && !string.IsNullOrEmpty(image.Url))
            {
                fileInfo = QuaveNor.Baidu.Feed.Download.DownloadImageByUrl(added.Data.Url);
                fileInfo.ImageId = image.ImageId;
                fileInfo.ImageName = image.ImageName;
                fileInfo.Url = image.Url;
                fileInfo.Width = image.Width;
                fileInfo.Height = image.Height;
            }
            // Status, code, fails and message are copied from the add call, so the download's
            // outcome is not reflected in Status. Data stays null whenever the add failed or
            // returned no URL.
            return new Return<QuaveNor.Baidu.Feed.Model.ImageFileInfo>
            {
                Status = added.Status,
                Code = added.Code,
                Fails = added.Fails,
                Message = added.Message,
                Data = fileInfo
            };
        }
    }
}
