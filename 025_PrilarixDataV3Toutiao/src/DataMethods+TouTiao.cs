/*
 * Reads and writes Toutiao material data through a query builder, and every query runs on the
 * connection that ConnectionInfoStat returns for the caller's Auth. The video lookup selects video
 * rows left-joined to their MD5 records, filters them by the kind of key given, and turns each row
 * into a VideoFileInfo whose local file paths are built from the configured material folder. The
 * targeting-package lookups map package ids to the MD5 stored with them. The write methods all
 * follow one pattern: each input item becomes a ParameterArray, and all of them go into a single
 * Insert whose ExecuteNonQuery result is returned. Every method is marked NoInlining, so the JIT
 * keeps it as its own stack frame.
 */
using QuaveNor.Toutiao;
using QuaveNor.Toutiao.Model;
using QuaveNor.Model;
using QuaveNor;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using Prilarix.Common;
using EPlatform = Prilarix.Common.EPlatform;

namespace Prilarix.Data.V3.Toutiao
{
    // Inside the namespace, so that it comes before the namespace Prilarix.Data.V3.Log (033 ReportAnxinControl's log).
    using Log = QuaveNor.Model.Log;

    public partial class DataMethods
    {
        #region 列出指定素材的基础信息(专有方法)
        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<VideoFileInfo> ListVideoTtFileInfoEvent(Auth auth, BrilaViaKeyType sKeyType, params object[] ids)
        {
            // The Select lists every column that the row loop below reads back by the same column
            // key, so a column mapped into VideoFileInfo must also be selected here.
            var comm = TouTiao.MaterialVideo.Select(
                TouTiao.MaterialVideo.MaterialId,
                TouTiao.MaterialVideo.Id,
                TouTiao.VideosMd5.MD5,
                TouTiao.VideosMd5.Extension,
                TouTiao.VideosMd5.CoverExtension,
                TouTiao.MaterialVideo.Filename,
                TouTiao.MaterialVideo.Duration,
                TouTiao.MaterialVideo.Width,
                TouTiao.MaterialVideo.Height,
                TouTiao.MaterialVideo.Format,
                TouTiao.MaterialVideo.BitRate,
                TouTiao.MaterialVideo.CreateTime,
                TouTiao.MaterialVideo.Source,
                TouTiao.MaterialVideo.Size,
                TouTiao.MaterialVideo.Url);
            // A left join keeps video rows that have no matching VideosMd5 row; for those rows the
            // MD5 and extension columns come back without a joined value.
            comm.LeftJoin(TouTiao.VideosMd5, new ColumnPair(TouTiao.MaterialVideo.Id, TouTiao.VideosMd5.Id));

            // With an empty ids array no WhereBuilder is set here, so the query is not narrowed by
            // any key.
            if (ids.Length > 0)
            {
                // Only the first element's runtime type picks the branch, and every element is
                // then turned into a string with ToString. A first element of another type, such
                // as int, sets no filter.
                if (ids[0].GetType() == typeof(string))
                {
                    // For string ids the key type chooses the column. Any key type other than
                    // these three sets no filter.
                    if (sKeyType == BrilaViaKeyType.md5_string)
                        comm.WhereBuilder = TouTiao.VideosMd5.MD5 == ids.Select(p => p.ToString()).ToArray();
                    else if (sKeyType == BrilaViaKeyType.vid_string)
                        comm.WhereBuilder = TouTiao.MaterialVideo.Id == ids.Select(p => p.ToString()).ToArray();
                    else if (sKeyType == BrilaViaKeyType.url_string)
                        comm.WhereBuilder = TouTiao.MaterialVideo.Url == ids.Select(p => p.ToString()).ToArray();
                }
                else if (ids[0].GetType() == typeof(long))
                {
                    // A long first element always filters on MaterialVideo.MaterialId, whatever
                    // sKeyType says, and the values are compared as strings.
                    comm.WhereBuilder = TouTiao.MaterialVideo.MaterialId == ids.Select(p => p.ToString()).ToArray();
                }
            }

            // A null reader gives an empty list rather than null, so callers can always iterate
            // the result.
            var reader = comm.ExecuteDataReader(ConnectionInfoStat(auth));
            if (reader == null)
                return new List<VideoFileInfo>();

            // The material folder is looked up once per call and shared by every row's file and
            // thumbnail paths.
            var materialPath = GetUserMaterialPath_Event(EPlatform.Toutiao, EForderType.video);

            List<VideoFileInfo> result = new List<VideoFileInfo>();
            foreach (var item in reader.Read())
            {
                // The MD5 is used both as the Md5 field and as the base file name on disk.
                var name = item[TouTiao.VideosMd5.MD5].ToString();
                var extension = item[TouTiao.VideosMd5.Extension].ToString();
                var coverExtension = item[TouTiao.VideosMd5.CoverExtension].ToString();

                // FullFile adds a dot only when the extension is non-empty: MD5 "abc" with
                // extension "mp4" gives folder/abc.mp4, and with no extension it gives folder/abc.
                // ThumbnailImagePath always inserts the dot before coverExtension. The numeric
                // fields are cast to string and then parsed with MyConvert, so the reader is
                // expected to hold these columns as strings.
                result.Add(new VideoFileInfo()
                {
                    MaterialId = MyConvert.ToLong((string)item[TouTiao.MaterialVideo.MaterialId]),
                    Id = item[TouTiao.MaterialVideo.Id].ToString(),
                    Md5 = name,
                    Extension = extension,
                    CoverExtension = coverExtension,
                    Duration = MyConvert.ToInt((string)item[TouTiao.MaterialVideo.Duration]),
                    Name = item[TouTiao.MaterialVideo.Filename].ToString(),
                    FullFile = System.IO.Path.Combine(materialPath, name + (string.IsNullOrEmpty(extension) ? "" : "." + extension)),
                    ThumbnailImagePath = System.IO.Path.Combine(materialPath, name + "." + coverExtension),
                    Width = MyConvert.ToInt((string)item[TouTiao.MaterialVideo.Width]),
                    Height = MyConvert.ToInt((string)item[TouTiao.MaterialVideo.Height]),
                    Size = MyConvert.ToLong((string)item[TouTiao.MaterialVideo.Size]),
                    VideoUrl = (string)item[TouTiao.MaterialVideo.Url],
                });
            }

            return result;
        }
        #endregion

        #region 工具端：运营中心--30定向包
        #region 工具端：运营中心--30定向包--素材和定向包的外键关系表
        #region 列出指定定向包下的素材md5列表
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string MaterialTargetingPackage_ListMd5(Auth c, long o)
        {
            // Runs the multi-package query with just this id and returns its MD5, or string.Empty
            // when the package has no row.
            string s;
            if (MaterialTargetingPackage_ListMd5sBy(c, o).TryGetValue(o, out s))
            {
                return s;
            }

            return string.Empty;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private Dictionary<long, string> MaterialTargetingPackage_ListMd5sBy(Auth c, params long[] packageIds)
        {
            Dictionary<long, string> result = new Dictionary<long, string>();

            var comm = TouTiao.MaterialTargetingPackage.Select(
                TouTiao.MaterialTargetingPackage.TargetMd5,
                TouTiao.MaterialTargetingPackage.TargetingPackageId);

            // Filters on every given package id in one query rather than one query per id.
            comm.WhereBuilder = TouTiao.MaterialTargetingPackage.TargetingPackageId == packageIds;
            var reader = comm.ExecuteDataReader(ConnectionInfoStat(c));
            // A null reader or zero rows both leave the dictionary empty.
            if (reader != null && reader.Count > 0)
            {
                foreach (var item in reader.Read())
                {
                    // The dictionary keeps one MD5 per package, and a later row overwrites an
                    // earlier one. For example, rows (7,"a") then (7,"b") give {7:"b"}.
                    result[MyConvert.ToLong((string)item[TouTiao.MaterialTargetingPackage.TargetingPackageId])]
                        = item[TouTiao.MaterialTargetingPackage.TargetMd5].ToString();
                }
            }

            return result;
        }
        #endregion
        #endregion
        #endregion

        #region 工具端：综合中心
        #region 工具端：运营中心--1日志
        #region 素材工具_日志--日志列表
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ListEvent(Auth auth, Log[] infoArray)
        {
            // Builds one parameter set per log entry, in input order, so that every entry is
            // written by a single Insert.
            List<Parameters> parameters = new List<Parameters>();
            foreach (var info in infoArray)
            {
                parameters.Add(Log_ToParameters(info));
            }

            // There is no empty-array check here, so an empty infoArray still reaches Insert and
            // ExecuteNonQuery.
            return TouTiao.MaterialToolsLogSearch.Insert(parameters.ToArray()).ExecuteNonQuery(ConnectionInfoStat(auth));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private ParameterArray Log_ToParameters(Log c)
        {
            // Each Log property is written to the search-table column with the matching name.
            var pas = new ParameterArray();
            pas.Add(TouTiao.MaterialToolsLogSearch.ContentTitle, c.ContentTitle);
            pas.Add(TouTiao.MaterialToolsLogSearch.ObjectType, c.ObjectType);
            pas.Add(TouTiao.MaterialToolsLogSearch.ObjectId, c.ObjectId);
            pas.Add(TouTiao.MaterialToolsLogSearch.ObjectName, c.ObjectName);
            pas.Add(TouTiao.MaterialToolsLogSearch.CreateTime, c.CreateTime);
            pas.Add(TouTiao.MaterialToolsLogSearch.ContentLog, c.ContentLog);
            pas.Add(TouTiao.MaterialToolsLogSearch.Operator, c.Operator);
            pas.Add(TouTiao.MaterialToolsLogSearch.OptIp, c.OptIp);
            return pas;
        }
        #endregion
        #endregion

        #region 工具端：运营中心--3TD地区列表
        #region 素材工具_地区列表--按照地区列表存库(toutiao_material_tools_region_list)
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ListEvent(Auth auth, ToolsRegionGetItem[] infoArray)
        {
            // Same batching as the log insert: one Insert carrying every region item, with no
            // empty-array check.
            List<Parameters> parameters = new List<Parameters>();
            foreach (var info in infoArray)
            {
                parameters.Add(ToolsRegionGetItem_ToParameters(info));
            }

            return TouTiao.MaterialToolsRegionList.Insert(parameters.ToArray()).ExecuteNonQuery(ConnectionInfoStat(auth));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private ParameterArray ToolsRegionGetItem_ToParameters(ToolsRegionGetItem c)
        {
            var pas = new ParameterArray();
            // The region's own Id is written explicitly along with its ParentId and RegionLevel.
            pas.Add(TouTiao.MaterialToolsRegionList.Id, c.Id);
            pas.Add(TouTiao.MaterialToolsRegionList.Name, c.Name);
            pas.Add(TouTiao.MaterialToolsRegionList.ParentId, c.ParentId);
            pas.Add(TouTiao.MaterialToolsRegionList.RegionLevel, c.RegionLevel);
            return pas;
        }
        #endregion
        #endregion

        #region 工具端：运营中心--4TD 行业类别列表
        #region 素材工具_行业列表--新增行业列表数据
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ListEvent(Auth auth, ToolsAdIndustryGetItem[] infoArray)
        {
            List<Parameters> parameters = new List<Parameters>();
            foreach (var info in infoArray)
            {
                parameters.Add(ToolsAdIndustryGetItem_ToParameters(info));
            }
            // An empty input returns -1 without touching the database, which sets it apart from
            // any ExecuteNonQuery result.
            if (parameters.Count > 0)
                return TouTiao.MaterialToolsIndustry.Insert(parameters.ToArray()).ExecuteNonQuery(ConnectionInfoStat(auth));

            return -1;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private ParameterArray ToolsAdIndustryGetItem_ToParameters(ToolsAdIndustryGetItem c)
        {
            var pas = new ParameterArray();
            // Writes the item's own industry id and name plus the first, second and third level
            // ids and names as flat columns.
            pas.Add(TouTiao.MaterialToolsIndustry.IndustryId, c.IndustryId);
            pas.Add(TouTiao.MaterialToolsIndustry.IndustryName, c.IndustryName);
            pas.Add(TouTiao.MaterialToolsIndustry.Level, c.Level);
            pas.Add(TouTiao.MaterialToolsIndustry.FirstIndustryId, c.FirstIndustryId);
            pas.Add(TouTiao.MaterialToolsIndustry.FirstIndustryName, c.FirstIndustryName);
            pas.Add(TouTiao.MaterialToolsIndustry.SecondIndustryId, c.SecondIndustryId);
            pas.Add(TouTiao.MaterialToolsIndustry.SecondIndustryName, c.SecondIndustryName);
            pas.Add(TouTiao.MaterialToolsIndustry.ThirdIndustryId, c.ThirdIndustryId);
            pas.Add(TouTiao.MaterialToolsIndustry.ThirdIndustryName, c.ThirdIndustryName);
            return pas;
        }
        #endregion
        #endregion
        #endregion        

        #region 工具端：营销中心--尖川中心--1尖川基础数据
        #region 素材工具_行业列表--新增行业列表数据
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ToolsIndustryInfo_AddArrayEvent(Auth auth, ToolsAdIndustryGetItem[] infoArray)
        {
            // Writes to the same industry table as the ListEvent overload, with the same
            // empty-input return of -1, but builds rows through ToolsIndustryInfo_ToParameters.
            var parameters = new List<Parameters>();
            foreach (var info in infoArray)
            {
                parameters.Add(ToolsIndustryInfo_ToParameters(info));
            }
            if (parameters.Count > 0)
                return TouTiao.MaterialToolsIndustry.Insert(parameters.ToArray()).ExecuteNonQuery(ConnectionInfoStat(auth));

            return -1;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private ParameterArray ToolsIndustryInfo_ToParameters(ToolsAdIndustryGetItem c, bool isUpdate = false)
        {
            // isUpdate is passed unchanged as the third argument of every Add. From
            // ToolsIndustryInfo_AddArrayEvent it is always the default, false.
            var pas = new ParameterArray();
            pas.Add(TouTiao.MaterialToolsIndustry.IndustryId, c.IndustryId, isUpdate);
            pas.Add(TouTiao.MaterialToolsIndustry.Level, c.Level, isUpdate);
            pas.Add(TouTiao.MaterialToolsIndustry.IndustryName, c.IndustryName, isUpdate);
            pas.Add(TouTiao.MaterialToolsIndustry.FirstIndustryId, c.FirstIndustryId, isUpdate);
            pas.Add(TouTiao.MaterialToolsIndustry.FirstIndustryName, c.FirstIndustryName, isUpdate);
            pas.Add(TouTiao.MaterialToolsIndustry.SecondIndustryId, c.SecondIndustryId, isUpdate);
            pas.Add(TouTiao.MaterialToolsIndustry.SecondIndustryName, c.SecondIndustryName, isUpdate);
            pas.Add(TouTiao.MaterialToolsIndustry.ThirdIndustryId, c.ThirdIndustryId, isUpdate);
            pas.Add(TouTiao.MaterialToolsIndustry.ThirdIndustryName, c.ThirdIndustryName, isUpdate);
            return pas;
        }
        #endregion
        #endregion

        #region 工具端：营销中心--尖川中心--2存储素材路径
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetUserMaterialPath_Event(EPlatform plat, EForderType fType)
        {
            // The platform enum is passed to the config lookup as its integer value.
            return Prilarix.Data.Config.GetUserMaterialPath((int)plat, fType);
        }
        #endregion

        #region 工具端：运营中心--7广告组报表数据查询
        /// <summary>
        /// 新增数据
        /// </summary>
        /// <param name="auth">连接信息</param>
        /// <param name="infoArray">账户报表</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int AccountReportEvent(Auth auth, QuaveNor.Model.AccountTtReport[] infoArray)
        {
            // Each report row's parameters come from GetAccountReportParameters, and all rows go
            // into one Insert with no empty-array check.
            List<Parameters> parameters = new List<Parameters>();
            foreach (var info in infoArray)
            {
                parameters.Add(GetAccountReportParameters(info));
            }

            return TouTiao.AccountReport.Insert(parameters.ToArray()).ExecuteNonQuery(ConnectionInfoStat(auth));
        }
        #endregion
    }
}
