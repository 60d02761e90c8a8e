/*
 * Maps feed model objects onto the HuiChuan material tables and runs batch inserts, deletes and
 * reads against them, each through the owner that GetOwner derives from the Auth. Each ListEvent
 * overload turns its array into Parameters with a private mapper and sends them as one Insert. The
 * industry tree is flattened depth first with a computed level. A targeting package yields two
 * rows, a targeting row and a package row, joined by a hash of the serialized targeting content.
 * The logo, video and image deletes first remove the related MD5 rows and stop with -1 if that
 * step reports a negative count; the read methods return null when the reader or its rows are
 * null.
 */
using Prilarix.Common;
using QuaveNor;
using QuaveNor.Feed.Lanmenia;
using QuaveNor.Feed.Lanmenia.Model;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace Prilarix.Data.V3.Huichuan
{
    /// <summary>
    /// QuaveNor/数据操作相关
    /// </summary>
    public partial class DataMethods
    {
        #region 转化跟踪器
        /// <summary>
        /// Builds one parameter row per convert monitor through ConvertMonitorEvent and sends all
        /// rows in a single Insert; the return value is whatever ExecuteNonQuery reports for the
        /// owner of auth.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ListEvent(Auth auth, ConvertMonitorType[] datas)
        {
            List<Parameters> pas = new List<Parameters>();
            foreach (ConvertMonitorType item in datas)
            {
                pas.Add(ConvertMonitorEvent(item));
            }

            return HuiChuan.MaterialConvertMonitor.Insert(pas.ToArray()).ExecuteNonQuery(GetOwner(auth));
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        Parameters ConvertMonitorEvent(ConvertMonitorType c)
        {
            ParameterArray pa = new ParameterArray();
            pa.Add(HuiChuan.MaterialConvertMonitor.Id, c.Id);
            pa.Add(HuiChuan.MaterialConvertMonitor.Name, c.Name);
            pa.Add(HuiChuan.MaterialConvertMonitor.ObjType, c.ObjType);
            pa.Add(HuiChuan.MaterialConvertMonitor.LanKey, c.LanKey);

            return pa;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int DeleteConvertMonitorEvent(Auth auth, params long[] ids)
        {
            // A null or empty id list yields a null filter instead of a match on nothing; with
            // ids, the filter compares Id against the whole array through the WhereBuilder
            // operator.
            WhereBuilder where = ids == null || ids.Length == 0 ? null : HuiChuan.MaterialConvertMonitor.Id == ids;
            return HuiChuan.MaterialConvertMonitor.Delete(where).ExecuteNonQuery(GetOwner(auth));
        }
        #endregion


        #region 产业树
        /// <summary>
        /// 操作产业树数据
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ListEvent(Auth auth, CreativeIndustryTree[] datas)
        {
            // An empty array returns 0 before any mapping or database call is made.
            if (datas.Length == 0)
            {
                return 0;
            }

            // The tree is flattened first, so roots and all their descendants go into one Insert.
            List<Parameters> pas = CreativeIndustryTreeEvent(datas);
            return HuiChuan.MaterialCreativeIndustryTree.Insert(pas.ToArray()).ExecuteNonQuery(GetOwner(auth));
        }
        /// <summary>
        /// Walks the tree depth first, emitting each node before its children. lv arrives as the
        /// parent's level and is incremented once per call, so the default -1 gives level 0 to
        /// roots. Example: root 10 with child 11, which has child 12, yields rows in the order 10,
        /// 11, 12 with levels 0, 1, 2. A null or empty array ends the recursion with an empty list.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        List<Parameters> CreativeIndustryTreeEvent(CreativeIndustryTree[] c, int lv = -1)
        {
            if (c == null || c.Length == 0)
            {
                return new List<Parameters>();
            }

            List<Parameters> pas = new List<Parameters>();
            // lv is a local copy, so every sibling handled in this call gets the same level, and
            // the children's recursion cannot change it.
            lv++;
            foreach (var item in c)
            {
                ParameterArray pa = new ParameterArray();
                pa.Add(HuiChuan.MaterialCreativeIndustryTree.Id, item.Value);
                pa.Add(HuiChuan.MaterialCreativeIndustryTree.Name, item.Name);
                pa.Add(HuiChuan.MaterialCreativeIndustryTree.Level, lv);
                // A missing, zero or negative ParentId is stored as null, so roots carry no parent
                // value.
                pa.Add(HuiChuan.MaterialCreativeIndustryTree.ParentId, item.ParentId != null && item.ParentId > 0 ? item.ParentId : null);

                pas.Add(pa.ToArray());
                // Children are appended right after their parent, which keeps each subtree
                // contiguous in the batch.
                pas.AddRange(CreativeIndustryTreeEvent(item.Children, lv));
            }
            return pas;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int DeleteCreativeIndustryEvent(Auth auth, params long[] ids)
        {
            // Same null-filter rule as the convert monitor delete.
            WhereBuilder where = ids == null || ids.Length == 0 ? null : HuiChuan.MaterialCreativeIndustryTree.Id == ids;
            return HuiChuan.MaterialCreativeIndustryTree.Delete(where).ExecuteNonQuery(GetOwner(auth));
        }
        #endregion

        #region 物料库-账号Logo
        /// <summary>
        /// Maps each logo with McLogoEvent and inserts them all in one batch.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ListEvent(Auth auth, McLogo[] datas)
        {
            List<Parameters> pas = new List<Parameters>();
            foreach (McLogo item in datas)
            {
                pas.Add(McLogoEvent(item));
            }

            return HuiChuan.MaterialMcLogo.Insert(pas.ToArray()).ExecuteNonQuery(GetOwner(auth));
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        Parameters McLogoEvent(McLogo c)
        {
            ParameterArray pa = new ParameterArray();
            pa.Add(HuiChuan.MaterialMcLogo.LogoId, c.LogoId);
            pa.Add(HuiChuan.MaterialMcLogo.LogoName, c.LogoName);
            pa.Add(HuiChuan.MaterialMcLogo.AuditState, c.AuditState);
            pa.Add(HuiChuan.MaterialMcLogo.LogoUrl, c.LogoUrl);
            return pa;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int DeleteMcLogoEvent(Auth auth, params long[] ids)
        {
            // The logo's MD5 rows are removed first through DeleteLogoMd5Event with the equal
            // match. A negative count returns -1 and leaves the logo rows untouched, while an
            // empty id list skips this step.
            if (ids.Length != 0 && DeleteLogoMd5Event(auth, ids, true) < 0)
            {
                return -1;
            }

            // Unlike the other deletes, this filter is always built from ids, even when the array
            // is empty.
            return HuiChuan.MaterialMcLogo.Delete(HuiChuan.MaterialMcLogo.LogoId == ids).ExecuteNonQuery(GetOwner(auth));
        }
        #endregion

        #region 物料库-落地页
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ListEvent(Auth auth, SitePage[] datas)
        {
            List<Parameters> pas = new List<Parameters>();
            foreach (SitePage item in datas)
            {
                pas.Add(SitePageEvent(item));
            }

            return HuiChuan.MaterialSitePage.Insert(pas.ToArray()).ExecuteNonQuery(GetOwner(auth));
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        Parameters SitePageEvent(SitePage c)
        {
            ParameterArray pa = new ParameterArray();
            pa.Add(HuiChuan.MaterialSitePage.Id, c.Id);
            pa.Add(HuiChuan.MaterialSitePage.Name, c.Name);
            // The model's PublicUrl goes into the PublicLink column.
            pa.Add(HuiChuan.MaterialSitePage.PublicLink, c.PublicUrl);
            pa.Add(HuiChuan.MaterialSitePage.Snapshot, c.Snapshot);
            pa.Add(HuiChuan.MaterialSitePage.IndustryDesc, c.IndustryDesc);

            return pa;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int DeleteSitePageEvent(Auth auth, params long[] ids)
        {
            WhereBuilder where = ids == null || ids.Length == 0 ? null : HuiChuan.MaterialSitePage.Id == ids;
            return HuiChuan.MaterialSitePage.Delete(where).ExecuteNonQuery(GetOwner(auth));
        }
        #endregion

        #region 物料库-McVideo
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ListEvent(Auth auth, McVideo[] datas)
        {
            List<Parameters> pas = new List<Parameters>();
            foreach (McVideo item in datas)
            {
                pas.Add(McVideoEvent(item));
            }

            // The operation on auth (InsertIgnore) picks InsertOrIgnore here. Any other operation falls back to a
            // plain insert.
            if (auth.Operation == DataOperation.InsertIgnore)
            {
                return HuiChuan.MaterialMcVideo.InsertOrIgnore(pas.ToArray()).ExecuteNonQuery(GetOwner(auth));
            }
            return HuiChuan.MaterialMcVideo.Insert(pas.ToArray()).ExecuteNonQuery(GetOwner(auth));
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        Parameters McVideoEvent(McVideo c)
        {
            ParameterArray pa = new ParameterArray();
            // HcVideoId keys both this table and the VideosMd5 rows that DeleteMcVideoEvent
            // removes first.
            pa.Add(HuiChuan.MaterialMcVideo.HcVideoId, c.HcVideoId);
            pa.Add(HuiChuan.MaterialMcVideo.VideoName, c.VideoName);
            pa.Add(HuiChuan.MaterialMcVideo.VideoUrl, c.VideoUrl);
            pa.Add(HuiChuan.MaterialMcVideo.Duration, c.Duration);
            pa.Add(HuiChuan.MaterialMcVideo.AuditState, c.AuditState);
            pa.Add(HuiChuan.MaterialMcVideo.VideoFormat, c.VideoFromat);
            pa.Add(HuiChuan.MaterialMcVideo.Width, c.Width);
            pa.Add(HuiChuan.MaterialMcVideo.Height, c.Height);
            pa.Add(HuiChuan.MaterialMcVideo.Key, c.Key);
            pa.Add(HuiChuan.MaterialMcVideo.VideoSize, c.VideoSize);

            return pa;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int DeleteMcVideoEvent(Auth auth, params long[] ids)
        {
            // Same order as the logo delete: video MD5 rows go first, and a negative count from
            // that step returns -1 before MaterialMcVideo is touched.
            if (ids.Length != 0 && DeleteVideoMd5Event(auth, ids, true) < 0)
            {
                return -1;
            }

            return HuiChuan.MaterialMcVideo.Delete(HuiChuan.MaterialMcVideo.HcVideoId == ids).ExecuteNonQuery(GetOwner(auth));
        }
        /// <summary>
        /// Takes no ids. It returns -1 for a null auth; otherwise it deletes with a filter on
        /// HcVideoId alone and returns the count from ExecuteNonQuery.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int DeleteMcVideoEvent1(Auth auth)
        {
            if (auth == null)
            {
                return -1;
            }
            return HuiChuan.MaterialMcVideo.Delete(HuiChuan.MaterialMcVideo.HcVideoId != "").ExecuteNonQuery(GetOwner(auth));
        }
        #endregion


        #region 定向包
        /// <summary>
        /// 操作定向包数据
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ListEvent(Auth auth, TargetingPackageType[] datas)
        {
            // pas collects targeting rows and tagPas collects package rows. Both are filled in
            // step, so index i in each list comes from the same package.
            List<Parameters> pas = new List<Parameters>();
            List<Parameters> tagPas = new List<Parameters>();
            foreach (TargetingPackageType item in datas)
            {
                tagPas.Add(TargetingPackageEvent(item, out ParameterArray pa));
                pas.Add(pa);
            }

            // Targeting rows are inserted first. A result of zero or less returns -1, and no
            // package rows are written.
            if (HuiChuan.MaterialTargeting.Insert(pas.ToArray()).ExecuteNonQuery(GetOwner(auth)) <= 0)
            {
                return -1;
            }
            return HuiChuan.MaterialTargetingPackage.Insert(tagPas.ToArray()).ExecuteNonQuery(GetOwner(auth));
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        Parameters TargetingPackageEvent(TargetingPackageType c, out ParameterArray p)
        {
            // ObjectiveType and OptTarget from the package are cast to their enum types, with null
            // kept as null, and set on target taken from c.Content before c.Content is serialized.
            Targeting target = c.Content;
            target.ObjectiveType = c.ObjectiveType == null ? null : (EObjectiveType?)c.ObjectiveType.Value;
            target.OptTarget = c.OptTarget == null ? null : (EOptTarget?)c.OptTarget.Value;
            // Properties with null values are left out of the JSON, and the text is hashed with
            // MyMD5.Encrypt. Two packages whose content serializes to the same text get the same
            // tMd5.
            string jsonTarget = MyJson.SerializeObjectIgnoreNull(c.Content);

            string tMd5 = MyMD5.Encrypt(jsonTarget);
            //定向包
            p = new ParameterArray();
            p.Add(HuiChuan.MaterialTargeting.TargetMd5, tMd5);
            p.Add(HuiChuan.MaterialTargeting.Audiences, c.Content.Audiences);
            p.Add(HuiChuan.MaterialTargeting.ObjectiveType, c.Content.ObjectiveType);
            p.Add(HuiChuan.MaterialTargeting.OptTarget, c.Content.OptTarget);
            p.Add(HuiChuan.MaterialTargeting.AudienceTargeting, c.Content.AudienceTargeting);
            p.Add(HuiChuan.MaterialTargeting.AudiencesCount, c.Content.AudiencesCount);
            p.Add(HuiChuan.MaterialTargeting.AudiencesExceptCount, c.Content.AudiencesExceptCount);
            p.Add(HuiChuan.MaterialTargeting.AllRegion, c.Content.AllRegion);
            p.Add(HuiChuan.MaterialTargeting.RegionPeople, c.Content.RegionPeople);
            p.Add(HuiChuan.MaterialTargeting.Region, c.Content.Region);
            p.Add(HuiChuan.MaterialTargeting.Gender, c.Content.Gender);
            p.Add(HuiChuan.MaterialTargeting.Age, c.Content.Age);
            p.Add(HuiChuan.MaterialTargeting.Interest, c.Content.Interest);
            p.Add(HuiChuan.MaterialTargeting.Word, c.Content.Word);
            p.Add(HuiChuan.MaterialTargeting.Url, c.Content.Url);
            p.Add(HuiChuan.MaterialTargeting.App, c.Content.App);
            p.Add(HuiChuan.MaterialTargeting.Appcategory, c.Content.Appcategory);
            p.Add(HuiChuan.MaterialTargeting.NetworkEnv, c.Content.NetworkEnv);
            p.Add(HuiChuan.MaterialTargeting.IntelliTargeting, c.Content.IntelliTargeting);
            p.Add(HuiChuan.MaterialTargeting.Platform, c.Content.Platform);
            p.Add(HuiChuan.MaterialTargeting.ConvertFilter, c.Content.ConvertFilter);
            p.Add(HuiChuan.MaterialTargeting.AutoExpand, c.Content.AutoExpand);

            //定向包标签
            ParameterArray tp = new ParameterArray();
            tp.Add(HuiChuan.MaterialTargetingPackage.TargetMd5, tMd5);
            tp.Add(HuiChuan.MaterialTargetingPackage.PackageId, c.Id);
            tp.Add(HuiChuan.MaterialTargetingPackage.Name, c.Name);
            tp.Add(HuiChuan.MaterialTargetingPackage.TargetingGroupName, c.TargetingGroupName);
            tp.Add(HuiChuan.MaterialTargetingPackage.CoverageSize, c.CoverageSize);
            tp.Add(HuiChuan.MaterialTargetingPackage.CampaignNum, c.CampaignNum);

            return tp;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int DeleteTargetingPackageEvent(Auth auth, params string[] md5s)
        {
            // Targeting rows are deleted before package rows, using the same hash list for both
            // tables. A negative count from the first delete returns -1 and skips the second; a
            // null or empty list gives a null filter for both.
            if (HuiChuan.MaterialTargeting.Delete(md5s == null || md5s.Length == 0 ? null : HuiChuan.MaterialTargeting.TargetMd5 == md5s).ExecuteNonQuery(GetOwner(auth)) < 0)
            {
                return -1;
            }
            return HuiChuan.MaterialTargetingPackage.Delete(md5s == null || md5s.Length == 0 ? null : HuiChuan.MaterialTargetingPackage.TargetMd5 == md5s).ExecuteNonQuery(GetOwner(auth));
        }
        #endregion

        #region Image 操作
        /// <summary>
        /// Maps each uploaded image with UploadImageEvent and inserts them all in one batch.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ListEvent(Auth auth, UploadImage[] datas)
        {
            List<Parameters> pas = new List<Parameters>();
            foreach (UploadImage item in datas)
            {
                pas.Add(UploadImageEvent(item));
            }

            return HuiChuan.MaterialUploadImage.Insert(pas.ToArray()).ExecuteNonQuery(GetOwner(auth));
        }
        /// <summary>
        /// 获取UploadImage类的ParameterArray
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        Parameters UploadImageEvent(UploadImage c)
        {
            ParameterArray pa = new ParameterArray();
            pa.Add(HuiChuan.MaterialUploadImage.Id, c.Id);
            pa.Add(HuiChuan.MaterialUploadImage.SrcImageUrl, c.SrcImageUrl);
            pa.Add(HuiChuan.MaterialUploadImage.Name, c.Name);
            pa.Add(HuiChuan.MaterialUploadImage.Width, c.Width);
            pa.Add(HuiChuan.MaterialUploadImage.Height, c.Height);
            pa.Add(HuiChuan.MaterialUploadImage.Size, c.Size);
            pa.Add(HuiChuan.MaterialUploadImage.HcImageUrl, c.HcImageUrl);

            return pa;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int DeleteImageEvent(Auth auth, params long[] ids)
        {
            // Image MD5 rows for these ids are removed first; a negative count returns -1 before
            // any image row is deleted.
            if (ids.Length != 0 && DeleteImageMd5Event(auth, ids, true) < 0)
            {
                return -1;
            }

            // With an empty array, the MD5 step above is skipped and the image delete gets a null
            // filter.
            WhereBuilder where = ids == null || ids.Length == 0 ? null : HuiChuan.MaterialUploadImage.Id == ids;
            return HuiChuan.MaterialUploadImage.Delete(where).ExecuteNonQuery(GetOwner(auth));
        }
        #endregion

        #region ImageMd5 操作
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ListEvent(Auth auth, ImageMd5Info[] datas)
        {
            List<Parameters> pas = new List<Parameters>();
            foreach (ImageMd5Info item in datas)
            {
                pas.Add(ImagesMd5Event(item));
            }

            return HuiChuan.ImagesMd5.Insert(pas.ToArray()).ExecuteNonQuery(GetOwner(auth));
        }
        /// <summary>
        /// 获取ImageMd5Info的ParameterArray
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        Parameters ImagesMd5Event(ImageMd5Info c)
        {
            ParameterArray pa = new ParameterArray();
            pa.Add(HuiChuan.ImagesMd5.Id, c.Id);
            pa.Add(HuiChuan.ImagesMd5.MD5, c.Md5);
            pa.Add(HuiChuan.ImagesMd5.Extension, c.Extension);

            return pa;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int DeleteImageMd5Event(Auth auth, long[] ids, bool isEqual = true)
        {
            // isEqual picks the comparison: true compares Id with == against the list, and false
            // uses != on the same list. A null or empty list gives a null filter either way.
            WhereBuilder where = ids == null || ids.Length == 0 ? null : isEqual ? HuiChuan.ImagesMd5.Id == ids : HuiChuan.ImagesMd5.Id != ids;

            return HuiChuan.ImagesMd5.Delete(where).ExecuteNonQuery(GetOwner(auth));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<ImageMd5Info> GetImageMd5ByImageIdEvent(Auth auth, params long[] ids)
        {
            // Selects only Id, MD5 and Extension. With no ids, the WhereBuilder stays unset and no
            // id filter is applied.
            Command cmd = HuiChuan.ImagesMd5.Select(HuiChuan.ImagesMd5.Id, HuiChuan.ImagesMd5.MD5, HuiChuan.ImagesMd5.Extension);

            if (ids.Length != 0)
            {
                cmd.WhereBuilder = HuiChuan.ImagesMd5.Id == ids;
            }

            DataReader r = cmd.ExecuteDataReader(GetOwner(auth));
            // A null reader or a null row list returns null rather than an empty list, so callers
            // must check for null.
            if (r == null)
            {
                return null;
            }
            var list = r.Read();
            if (list == null)
            {
                return null;
            }

            // Each row is mapped to ImageMd5Info with GetItem; the ParameterError it reports is
            // not inspected here.
            return list
                .Select(c => c.GetItem<ImageMd5Info>(out ParameterError error))
                .ToList();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<ImageFileInfo> GetImageMd5DetailEvent(Auth auth, params object[] ids)
        {
            // The inner join on Id links uploaded images to their MD5 rows, so only images that
            // have an MD5 row come back. Each row carries the image name, width and height along
            // with the hash and extension.
            Command cmd = HuiChuan.MaterialUploadImage.Select(HuiChuan.MaterialUploadImage.Id, HuiChuan.ImagesMd5.MD5, HuiChuan.ImagesMd5.Extension, HuiChuan.MaterialUploadImage.Name, HuiChuan.MaterialUploadImage.Width, HuiChuan.MaterialUploadImage.Height);
            cmd.InnerJoin(HuiChuan.MaterialUploadImage, HuiChuan.ImagesMd5, new ColumnPair(HuiChuan.MaterialUploadImage.Id, HuiChuan.ImagesMd5.Id));
            if (ids.Length != 0)
            {
                // Only the type of the first element picks the filter: string matches MD5, long
                // matches Id, and every element is cast to that type. Any other type, such as a
                // boxed int from ids = {3, 5}, sets no filter.
                if (ids[0].GetType() == typeof(string))
                {
                    cmd.WhereBuilder = HuiChuan.ImagesMd5.MD5 == ids.Select(c => (string)c).ToArray();
                }
                else if (ids[0].GetType() == typeof(long))
                {
                    cmd.WhereBuilder = HuiChuan.ImagesMd5.Id == ids.Select(c => (long)c).ToArray();
                }
            }

            // The image material path for the Hc platform is stored in the static
            // DataMethod.materialPath before the rows are read and mapped with
            // DataMethod.ReadImageData. Because the field is static, it is shared by every caller.
            DataMethod.materialPath = QuaveNor.Config.GetUserMaterialPath((QuaveNor.EPlatform)Prilarix.Common.EPlatform.Hc, EForderType.Image);
            DataReader r = cmd.ExecuteDataReader(GetOwner(auth));
            if (r == null)
            {
                return null;
            }
            var list = r.Read();
            if (list == null)
            {
                return null;
            }

            return list
                .Select(DataMethod.ReadImageData)
                .ToList();
        }


        #endregion

        #region VideoMd5 操作
        /// <summary>
        /// Maps each entry with VideosMd5Event and inserts them all in one batch.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ListEvent(Auth auth, VideoMd5Info[] datas)
        {
            List<Parameters> pas = new List<Parameters>();
            foreach (VideoMd5Info item in datas)
            {
                pas.Add(VideosMd5Event(item));
            }

            return HuiChuan.VideosMd5.Insert(pas.ToArray()).ExecuteNonQuery(GetOwner(auth));
        }
        /// <summary>
        /// 获取VideoMd5Info的ParameterArray
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        Parameters VideosMd5Event(VideoMd5Info c)
        {
            ParameterArray pa = new ParameterArray();
            // The model's Id is stored in the HcVideoId column, the key that the video MD5 delete
            // and lookup use.
            pa.Add(HuiChuan.VideosMd5.HcVideoId, c.Id);
            pa.Add(HuiChuan.VideosMd5.MD5, c.Md5);
            pa.Add(HuiChuan.VideosMd5.Extension, c.Extension);
            pa.Add(HuiChuan.VideosMd5.CoverExtension, c.CoverExtension);
            return pa;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int DeleteVideoMd5Event(Auth auth, long[] ids, bool isEqual = true)
        {
            // Same isEqual rule as DeleteImageMd5Event, applied to HcVideoId.
            WhereBuilder where = ids == null || ids.Length == 0 ? null : isEqual ? HuiChuan.VideosMd5.HcVideoId == ids : HuiChuan.VideosMd5.HcVideoId != ids;

            return HuiChuan.VideosMd5.Delete(where).ExecuteNonQuery(GetOwner(auth));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<VideoMd5Info> GetVideoMd5ByVideoIdEvent(Auth auth, params long[] ids)
        {
            // Reads VideosMd5 rows by HcVideoId, with the same unfiltered-when-empty and
            // null-return rules as the image MD5 lookup.
            Command cmd = HuiChuan.VideosMd5.Select(HuiChuan.VideosMd5.HcVideoId, HuiChuan.VideosMd5.MD5, HuiChuan.VideosMd5.Extension, HuiChuan.VideosMd5.CoverExtension);

            if (ids.Length != 0)
            {
                cmd.WhereBuilder = HuiChuan.VideosMd5.HcVideoId == ids;
            }

            DataReader r = cmd.ExecuteDataReader(GetOwner(auth));
            if (r == null)
            {
                return null;
            }
            var list = r.Read();
            if (list == null)
            {
                return null;
            }

            return list
                .Select(c => c.GetItem<VideoMd5Info>(out ParameterError error))
                .ToList();
        }
        #endregion
    }
}
