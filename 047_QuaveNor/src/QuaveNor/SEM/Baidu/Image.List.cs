// Stand-in for the Baidu SEM image service (the image library's list, add and delete calls): the ad platform is not
// rebuilt and no file shows its routes, so no request leaves. It keeps the images added through it per account in
// memory for the process's life: Add gives each a new id, List answers a page of them under the callers' filters and
// hands the page to ListEvent (as the SDK's lists do, Image.cs), Delete removes them and hands the ids to DeleteEvent.
using System;
using System.Collections.Generic;
using System.Linq;

namespace QuaveNor.SEM.Baidu
{
    public partial class Image
    {
        static readonly Dictionary<long, List<ImageInfo>> images = new Dictionary<long, List<ImageInfo>>();
        static long lastId;

        /// <summary>One page (pageNo from 1) of the account's images that pass every filter (028 ImageAssetsControl, UploadImageToAcc).</summary>
        public static ReturnArray<ImageInfo> List(long accountId, int pageNo, int pageSize, FilterCondition[] filters)
        {
            ImageInfo[] page;
            lock (images)
            {
                IEnumerable<ImageInfo> found = images.TryGetValue(accountId, out var kept) ? kept : Enumerable.Empty<ImageInfo>();
                foreach (var filter in filters ?? new FilterCondition[0])
                {
                    if (filter.field == Efield.imageId && filter.op == EOperationType_Image.In)
                        found = found.Where(i => (filter.values ?? new string[0]).Contains(i.ImageId.ToString()));
                }
                page = found.Skip((Math.Max(pageNo, 1) - 1) * pageSize).Take(pageSize).ToArray();
            }
            OnList(Auth.GetAuth(Prilarix.Common.EPlatform.Baidu, accountId), page);
            return new ReturnArray<ImageInfo> { Status = EStatus.Success, Datas = page };
        }

        /// <summary>Adds one Base64 image to the account (028 UploadImageToAcc): kept under a new id, its md5 as signature.</summary>
        public static ReturnArray<ImageInfo> Add(long accountId, string base64, string md5, string name)
        {
            var image = new ImageInfo
            {
                AccountId = accountId,
                ImageName = name,
                Signature = md5,
                Size = Convert.FromBase64String(base64 ?? string.Empty).LongLength,
                SourceType = 0,
                IsCollect = false,
                AddTime = DateTime.Now,
                ModTime = DateTime.Now,
            };
            lock (images)
            {
                image.ImageId = ++lastId;
                if (!images.TryGetValue(accountId, out var kept))
                    images[accountId] = kept = new List<ImageInfo>();
                kept.Add(image);
            }
            return new ReturnArray<ImageInfo> { Status = EStatus.Success, Datas = new[] { image } };
        }

        /// <summary>Deletes the account's images by id (028 ImageAssetsControl).</summary>
        public static Return Delete(long accountId, long[] imageIds)
        {
            lock (images)
            {
                if (images.TryGetValue(accountId, out var kept))
                    kept.RemoveAll(i => imageIds != null && imageIds.Contains(i.ImageId));
            }
            OnDelete(Auth.GetAuth(Prilarix.Common.EPlatform.Baidu, accountId), imageIds);
            return new Return { Status = EStatus.Success };
        }
    }

    /// <summary>A filter of Image.List: field op values (028 UploadImageToAcc: imageId In [ids]).</summary>
    public class FilterCondition
    {
        public Efield field { get; set; }
        public EOperationType_Image op { get; set; }
        public string[] values { get; set; }
    }

    /// <summary>The fields Image.List filters on.</summary>
    public enum Efield
    {
        imageId,
    }

    /// <summary>The operators of an Image.List filter.</summary>
    public enum EOperationType_Image
    {
        In,
    }
}
