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
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ListEvent(Auth auth, ConvertMonitorType[] datas)
        {
            List<Parameters> pas = new List<Parameters>();
            foreach (ConvertMonitorType item in datas)
            {
                pas.Add(ConvertMonitorEvent(item));
            }

            // One insert covers all items, and the affected row count is returned.
            return MaterialConvertMonitor.Insert(pas.ToArray()).ExecuteNonQuery(GetOwner(auth));
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        Parameters ConvertMonitorEvent(ConvertMonitorType c)
        {
            ParameterArray pa = new ParameterArray();
            pa.Add(MaterialConvertMonitor.Id, c.Id);
            pa.Add(MaterialConvertMonitor.Name, c.Name);
            pa.Add(MaterialConvertMonitor.ObjType, c.ObjType);
            pa.Add(MaterialConvertMonitor.LanKey, c.LanKey);

            return pa;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int DeleteConvertMonitorEvent(Auth auth, params long[] ids)
        {
            // A null or empty ids array passes no id filter to the delete.
            WhereBuilder where = ids == null || ids.Length == 0 ? null : MaterialConvertMonitor.Id == ids;
            return MaterialConvertMonitor.Delete(where).ExecuteNonQuery(GetOwner(auth));
        }
        #endregion


        #region 产业树
        /// <summary>
        /// 操作产业树数据
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ListEvent(Auth auth, CreativeIndustryTree[] datas)
        {
            // An empty array returns 0 without touching the database.
            if (datas.Length == 0)
            {
                return 0;
            }

            // The whole tree is flattened into one list and written with a single insert.
            List<Parameters> pas = CreativeIndustryTreeEvent(datas);
            return MaterialCreativeIndustryTree.Insert(pas.ToArray()).ExecuteNonQuery(GetOwner(auth));
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        List<Parameters> CreativeIndustryTreeEvent(CreativeIndustryTree[] c, int lv = -1)
        {
            // A null or empty Children array ends the recursion with no rows.
            if (c == null || c.Length == 0)
            {
                return new List<Parameters>();
            }

            List<Parameters> pas = new List<Parameters>();
            // The depth rises by one per call, so with the default -1 the top-level nodes get
            // Level 0, their children 1 and grandchildren 2.
            lv++;
            foreach (var item in c)
            {
                ParameterArray pa = new ParameterArray();
                pa.Add(MaterialCreativeIndustryTree.Id, item.Value);
                pa.Add(MaterialCreativeIndustryTree.Name, item.Name);
                pa.Add(MaterialCreativeIndustryTree.Level, lv);
                // A missing or non-positive ParentId is stored as null, so a ParentId of 0 on a
                // root node becomes null.
                pa.Add(MaterialCreativeIndustryTree.ParentId, item.ParentId != null && item.ParentId > 0 ? item.ParentId : null);

                pas.Add(pa.ToArray());
                // Rows are built depth-first, so each parent row sits in the list just before its
                // own subtree.
                pas.AddRange(CreativeIndustryTreeEvent(item.Children, lv));
            }
            return pas;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int DeleteCreativeIndustryEvent(Auth auth, params long[] ids)
        {
            // A null or empty ids array passes no id filter to the delete.
            WhereBuilder where = ids == null || ids.Length == 0 ? null : MaterialCreativeIndustryTree.Id == ids;
            return MaterialCreativeIndustryTree.Delete(where).ExecuteNonQuery(GetOwner(auth));
        }
        #endregion

        #region 物料库-账号Logo
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ListEvent(Auth auth, McLogo[] datas)
        {
            List<Parameters> pas = new List<Parameters>();
            foreach (McLogo item in datas)
            {
                pas.Add(McLogoEvent(item));
            }

            return MaterialMcLogo.Insert(pas.ToArray()).ExecuteNonQuery(GetOwner(auth));
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        Parameters McLogoEvent(McLogo c)
        {
            ParameterArray pa = new ParameterArray();
            pa.Add(MaterialMcLogo.LogoId, c.LogoId);
            pa.Add(MaterialMcLogo.LogoName, c.LogoName);
            pa.Add(MaterialMcLogo.AuditState, c.AuditState);
            pa.Add(MaterialMcLogo.LogoUrl, c.LogoUrl);
            return pa;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int DeleteMcLogoEvent(Auth auth, params long[] ids)
        {
            // The hash records for the same ids are removed first. If that returns a negative
            // result, the logo rows are kept and -1 is returned.
            if (ids.Length != 0 && DeleteLogoMd5Event(auth, ids, true) < 0)
            {
                return -1;
            }

            return MaterialMcLogo.Delete(MaterialMcLogo.LogoId == ids).ExecuteNonQuery(GetOwner(auth));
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

            return MaterialSitePage.Insert(pas.ToArray()).ExecuteNonQuery(GetOwner(auth));
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        Parameters SitePageEvent(SitePage c)
        {
            ParameterArray pa = new ParameterArray();
            pa.Add(MaterialSitePage.Id, c.Id);
            pa.Add(MaterialSitePage.Name, c.Name);
            pa.Add(MaterialSitePage.PublicLink, c.PublicUrl);
            pa.Add(MaterialSitePage.Snapshot, c.Snapshot);
            pa.Add(MaterialSitePage.IndustryDesc, c.IndustryDesc);

            return pa;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int DeleteSitePageEvent(Auth auth, params long[] ids)
        {
            // A null or empty ids array passes no id filter to the delete.
            WhereBuilder where = ids == null || ids.Length == 0 ? null : MaterialSitePage.Id == ids;
            return MaterialSitePage.Delete(where).ExecuteNonQuery(GetOwner(auth));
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

            // The operation on auth picks InsertOrIgnore here. Any other operation falls back to a
            // plain insert.
            if (auth.Operation == DataOperation.InsertOrIgnore)
            {
                return MaterialMcVideo.InsertOrIgnore(pas.ToArray()).ExecuteNonQuery(GetOwner(auth));
            }
            return MaterialMcVideo.Insert(pas.ToArray()).ExecuteNonQuery(GetOwner(auth));
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        Parameters McVideoEvent(McVideo c)
        {
            ParameterArray pa = new ParameterArray();
            pa.Add(MaterialMcVideo.HcVideoId, c.HcVideoId);
            pa.Add(MaterialMcVideo.VideoName, c.VideoName);
            pa.Add(MaterialMcVideo.VideoUrl, c.VideoUrl);
            pa.Add(MaterialMcVideo.Duration, c.Duration);
            pa.Add(MaterialMcVideo.AuditState, c.AuditState);
            pa.Add(MaterialMcVideo.VideoFormat, c.VideoFromat);
            pa.Add(MaterialMcVideo.Width, c.Width);
            pa.Add(MaterialMcVideo.Height, c.Height);
            pa.Add(MaterialMcVideo.Key, c.Key);
            pa.Add(MaterialMcVideo.VideoSize, c.VideoSize);

            return pa;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int DeleteMcVideoEvent(Auth auth, params long[] ids)
        {
            // The video hash records are removed first. A negative result stops the call before
            // the video rows are touched.
            if (ids.Length != 0 && DeleteVideoMd5Event(auth, ids, true) < 0)
            {
                return -1;
            }

            return MaterialMcVideo.Delete(MaterialMcVideo.HcVideoId == ids).ExecuteNonQuery(GetOwner(auth));
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int DeleteMcVideoEvent1(Auth auth)
        {
            if (auth == null)
            {
                return -1;
            }
            // This removes every video row whose HcVideoId differs from the empty string.
            return MaterialMcVideo.Delete(MaterialMcVideo.HcVideoId != "").ExecuteNonQuery(GetOwner(auth));
        }
        #endregion


        #region 定向包
        /// <summary>
        /// 操作定向包数据
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ListEvent(Auth auth, TargetingPackageType[] datas)
        {
            List<Parameters> pas = new List<Parameters>();
            List<Parameters> tagPas = new List<Parameters>();
            foreach (TargetingPackageType item in datas)
            {
                // Each item yields two rows: the package row is returned and the targeting row
                // comes back through the out parameter. Both lists keep the same order.
                tagPas.Add(TargetingPackageEvent(item, out ParameterArray pa));
                pas.Add(pa);
            }

            // Targeting rows are written before package rows. If that insert affects no rows or
            // fails, -1 is returned and no package rows are written.
            if (MaterialTargeting.Insert(pas.ToArray()).ExecuteNonQuery(GetOwner(auth)) <= 0)
            {
                return -1;
            }
            return MaterialTargetingPackage.Insert(tagPas.ToArray()).ExecuteNonQuery(GetOwner(auth));
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        Parameters TargetingPackageEvent(TargetingPackageType c, out ParameterArray p)
        {
            Targeting target = c.Content;
            // The objective type and optimization target are copied onto the content before it is
            // serialized, so a change to either gives a different hash.
            target.ObjectiveType = c.ObjectiveType == null ? null : (EObjectiveType?)c.ObjectiveType.Value;
            target.OptTarget = c.OptTarget == null ? null : (EOptTarget?)c.OptTarget.Value;
            string jsonTarget = MyJson.SerializeObjectIgnoreNull(c.Content);

            // This MD5 of the JSON content links a targeting row to its package row. Packages with
            // identical content get the same TargetMd5.
            string tMd5 = MyMD5.Encrypt(jsonTarget);
            //定向包
            p = new ParameterArray();
            p.Add(MaterialTargeting.TargetMd5, tMd5);
            p.Add(MaterialTargeting.Audiences, c.Content.Audiences);
            p.Add(MaterialTargeting.ObjectiveType, c.Content.ObjectiveType);
            p.Add(MaterialTargeting.OptTarget, c.Content.OptTarget);
            p.Add(MaterialTargeting.AudienceTargeting, c.Content.AudienceTargeting);
            p.Add(MaterialTargeting.AudiencesCount, c.Content.AudiencesCount);
            p.Add(MaterialTargeting.AudiencesExceptCount, c.Content.AudiencesExceptCount);
            p.Add(MaterialTargeting.AllRegion, c.Content.AllRegion);
            p.Add(MaterialTargeting.RegionPeople, c.Content.RegionPeople);
            p.Add(MaterialTargeting.Region, c.Content.Region);
            p.Add(MaterialTargeting.Gender, c.Content.Gender);
            p.Add(MaterialTargeting.Age, c.Content.Age);
            p.Add(MaterialTargeting.Interest, c.Content.Interest);
            p.Add(MaterialTargeting.Word, c.Content.Word);
            p.Add(MaterialTargeting.Url, c.Content.Url);
            p.Add(MaterialTargeting.App, c.Content.App);
            p.Add(MaterialTargeting.Appcategory, c.Content.Appcategory);
            p.Add(MaterialTargeting.NetworkEnv, c.Content.NetworkEnv);
            p.Add(MaterialTargeting.IntelliTargeting, c.Content.IntelliTargeting);
            p.Add(MaterialTargeting.Platform, c.Content.Platform);
            p.Add(MaterialTargeting.ConvertFilter, c.Content.ConvertFilter);
            p.Add(MaterialTargeting.AutoExpand, c.Content.AutoExpand);

            //定向包标签
            ParameterArray tp = new ParameterArray();
            tp.Add(MaterialTargetingPackage.TargetMd5, tMd5);
            tp.Add(MaterialTargetingPackage.PackageId, c.Id);
            tp.Add(MaterialTargetingPackage.Name, c.Name);
            tp.Add(MaterialTargetingPackage.TargetingGroupName, c.TargetingGroupName);
            tp.Add(MaterialTargetingPackage.CoverageSize, c.CoverageSize);
            tp.Add(MaterialTargetingPackage.CampaignNum, c.CampaignNum);

            return tp;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int DeleteTargetingPackageEvent(Auth auth, params string[] md5s)
        {
            // Targeting rows go first and package rows only after that succeeds. A null or empty
            // md5s passes no hash filter to either delete.
            if (MaterialTargeting.Delete(md5s == null || md5s.Length == 0 ? null : MaterialTargeting.TargetMd5 == md5s).ExecuteNonQuery(GetOwner(auth)) < 0)
            {
                return -1;
            }
            return MaterialTargetingPackage.Delete(md5s == null || md5s.Length == 0 ? null : MaterialTargetingPackage.TargetMd5 == md5s).ExecuteNonQuery(GetOwner(auth));
        }
        #endregion

        #region Image 操作
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ListEvent(Auth auth, UploadImage[] datas)
        {
            List<Parameters> pas = new List<Parameters>();
            foreach (UploadImage item in datas)
            {
                pas.Add(UploadImageEvent(item));
            }

            return MaterialUploadImage.Insert(pas.ToArray()).ExecuteNonQuery(GetOwner(auth));
        }
        /// <summary>
        /// 获取UploadImage类的ParameterArray
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        Parameters UploadImageEvent(UploadImage c)
        {
            ParameterArray pa = new ParameterArray();
            pa.Add(MaterialUploadImage.Id, c.Id);
            pa.Add(MaterialUploadImage.SrcImageUrl, c.SrcImageUrl);
            pa.Add(MaterialUploadImage.Name, c.Name);
            pa.Add(MaterialUploadImage.Width, c.Width);
            pa.Add(MaterialUploadImage.Height, c.Height);
            pa.Add(MaterialUploadImage.Size, c.Size);
            pa.Add(MaterialUploadImage.HcImageUrl, c.HcImageUrl);

            return pa;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int DeleteImageEvent(Auth auth, params long[] ids)
        {
            // The image hash records are removed before the image rows. A negative result returns
            // -1 and leaves the image rows in place.
            if (ids.Length != 0 && DeleteImageMd5Event(auth, ids, true) < 0)
            {
                return -1;
            }

            // The null check here comes after ids.Length has already been read above.
            WhereBuilder where = ids == null || ids.Length == 0 ? null : MaterialUploadImage.Id == ids;
            return MaterialUploadImage.Delete(where).ExecuteNonQuery(GetOwner(auth));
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

            return ImagesMd5.Insert(pas.ToArray()).ExecuteNonQuery(GetOwner(auth));
        }
        /// <summary>
        /// 获取ImageMd5Info的ParameterArray
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        Parameters ImagesMd5Event(ImageMd5Info c)
        {
            ParameterArray pa = new ParameterArray();
            pa.Add(ImagesMd5.Id, c.Id);
            pa.Add(ImagesMd5.MD5, c.Md5);
            pa.Add(ImagesMd5.Extension, c.Extension);

            return pa;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int DeleteImageMd5Event(Auth auth, long[] ids, bool isEqual = true)
        {
            // With isEqual false, every hash row except the given ids is removed. A null or empty
            // ids passes no filter at all.
            WhereBuilder where = ids == null || ids.Length == 0 ? null : isEqual ? ImagesMd5.Id == ids : ImagesMd5.Id != ids;

            return ImagesMd5.Delete(where).ExecuteNonQuery(GetOwner(auth));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<ImageMd5Info> GetImageMd5ByImageIdEvent(Auth auth, params long[] ids)
        {
            Command cmd = ImagesMd5.Select(ImagesMd5.Id, ImagesMd5.MD5, ImagesMd5.Extension);

            // An empty ids array leaves the query unfiltered, so every hash row is returned.
            if (ids.Length != 0)
            {
                cmd.WhereBuilder = ImagesMd5.Id == ids;
            }

            DataReader r = cmd.ExecuteDataReader(GetOwner(auth));
            // A failed read returns null rather than an empty list, so callers must check for
            // null.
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
                .Select(c => c.GetItem<ImageMd5Info>(out ParameterError error))
                .ToList();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<ImageFileInfo> GetImageMd5DetailEvent(Auth auth, params object[] ids)
        {
            Command cmd = MaterialUploadImage.Select(MaterialUploadImage.Id, ImagesMd5.MD5, ImagesMd5.Extension, MaterialUploadImage.Name, MaterialUploadImage.Width, MaterialUploadImage.Height);
            // The inner join means an image with no hash row is never returned.
            cmd.InnerJoin(MaterialUploadImage, ImagesMd5, MaterialUploadImage.Id == ImagesMd5.Id);
            if (ids.Length != 0)
            {
                // The filter type comes from the first element only. Strings match on MD5 and
                // longs on Id. Every other element must have the same type, or its cast throws.
                // Any other type leaves the query unfiltered.
                if (ids[0].GetType() == typeof(string))
                {
                    cmd.WhereBuilder = ImagesMd5.MD5 == ids.Select(c => (string)c).ToArray();
                }
                else if (ids[0].GetType() == typeof(long))
                {
                    cmd.WhereBuilder = ImagesMd5.Id == ids.Select(c => (long)c).ToArray();
                }
            }

            // The image material path is set before any rows are read by DataMethod.ReadImageData.
            DataMethod.materialPath = QuaveNor.Config.GetUserMaterialPath(EPlatform.Hc, EForderType.Image);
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
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ListEvent(Auth auth, VideoMd5Info[] datas)
        {
            List<Parameters> pas = new List<Parameters>();
            foreach (VideoMd5Info item in datas)
            {
                pas.Add(VideosMd5Event(item));
            }

            return VideosMd5.Insert(pas.ToArray()).ExecuteNonQuery(GetOwner(auth));
        }
        /// <summary>
        /// 获取VideoMd5Info的ParameterArray
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        Parameters VideosMd5Event(VideoMd5Info c)
        {
            ParameterArray pa = new ParameterArray();
            // The Id of the info object is stored in the HcVideoId column.
            pa.Add(VideosMd5.HcVideoId, c.Id);
            pa.Add(VideosMd5.MD5, c.Md5);
            pa.Add(VideosMd5.Extension, c.Extension);
            pa.Add(VideosMd5.CoverExtension, c.CoverExtension);
            return pa;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int DeleteVideoMd5Event(Auth auth, long[] ids, bool isEqual = true)
        {
            // With isEqual false, every video hash row except the given ids is removed. A null or
            // empty ids passes no filter.
            WhereBuilder where = ids == null || ids.Length == 0 ? null : isEqual ? VideosMd5.HcVideoId == ids : VideosMd5.HcVideoId != ids;

            return VideosMd5.Delete(where).ExecuteNonQuery(GetOwner(auth));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<VideoMd5Info> GetVideoMd5ByVideoIdEvent(Auth auth, params long[] ids)
        {
            Command cmd = VideosMd5.Select(VideosMd5.HcVideoId, VideosMd5.MD5, VideosMd5.Extension, VideosMd5.CoverExtension);

            // An empty ids array returns every video hash row.
            if (ids.Length != 0)
            {
                cmd.WhereBuilder = VideosMd5.HcVideoId == ids;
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
