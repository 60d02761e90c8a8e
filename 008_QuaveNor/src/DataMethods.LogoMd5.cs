/*
 * Reads and writes HuiChuan material records through the Prilarix query builder: MD5 records for
 * remote videos and logos, word packages, regions and targeting packages. Every query passes
 * UserWhere(auth) as its first argument. The optional id arrays add a further filter through a
 * ParameterBuilder, and an empty array adds none. The three delete methods return 0 without
 * touching the database unless auth.Plat is HuiChuan, while adds, lists and lookups run for any
 * platform. The two detail lists join a material table to its MD5 table and build local file paths
 * from the folder returned by GetUserMaterialPath_Event plus the stored MD5 and extension.
 */
using Prilarix.Common;
using Prilarix.Data;
using Prilarix.Data.V3;
using QuaveNor.Lanmenia;
using QuaveNor.Model;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using ImageFileInfo = QuaveNor.Feed.Lanmenia.Model.ImageFileInfo;
using LogoMd5Info = QuaveNor.Feed.Lanmenia.Model.LogoMd5Info;
using TreeItem = QuaveNor.Feed.Lanmenia.Model.TreeItem;
using VideoFileInfo = QuaveNor.Feed.Lanmenia.Model.VideoFileInfo;
using VideoMd5Info = QuaveNor.Feed.Lanmenia.Model.VideoMd5Info;
using EAuditStatus = QuaveNor.Feed.Lanmenia.EAuditStatus;
using WordPackageType = QuaveNor.Feed.Lanmenia.Model.WordPackageType;

using DataRow = Prilarix.Data.V3.DataReaderItem;
namespace QuaveNor
{
    public partial class DataMethods : IDataMethods
    {
        #region 远程视频文件MD5
        /// <summary>
        /// Deletes video MD5 rows and returns the affected row count reported by ExecuteNonQuery.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int VideoMd5_DeleteArrayEvent(Auth auth, long[] ids, bool isEqual = true)
        {
            // 知了的无须删除视频文件MD5
            if (auth.Plat != EPlatform.HuiChuan)
            {
                return 0;
            }
            ParameterBuilder builder = new ParameterBuilder();
            // With an empty ids array no id condition is added, so the delete covers every row
            // selected by UserWhere(auth) alone.
            if (ids.Length > 0)
            {
                // With isEqual true, rows whose HcVideoId is among ids are removed. With false,
                // the rows whose HcVideoId is not among them are removed, so ids {1,2} with false
                // keeps only videos 1 and 2.
                builder.And(isEqual ? FeedHuiChuan.VideosMd5.HcVideoId == ids.Select(a => (Value)a).ToArray() : FeedHuiChuan.VideosMd5.HcVideoId != ids.Select(a => (Value)a).ToArray());
            }
            return FeedHuiChuan.VideosMd5.Delete(UserWhere(auth), builder).ExecuteNonQuery();
        }
        /// <summary>
        /// 获取指定视频MD5记录
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<VideoMd5Info> VideoMd5_ListArrayEvent(Auth auth, params long[] ids)
        {
            // An empty ids array leaves the builder empty, so every video MD5 row in the user
            // scope is returned.
            ParameterBuilder builder = new ParameterBuilder();
            if (ids.Length > 0)
            {
                builder.And(FeedHuiChuan.VideosMd5.HcVideoId == ids.Select(a => (Value)a).ToArray());
            }
            var dtb = FeedHuiChuan.VideosMd5.Select(UserWhere(auth),
           new Column[]{
                FeedHuiChuan.VideosMd5.HcVideoId,
                FeedHuiChuan.VideosMd5.MD5,
                FeedHuiChuan.VideosMd5.Extension,
        },
            builder
        ).ExecuteDataRows();
            // A null result set yields an empty list rather than null, so callers can iterate
            // without checking.
            if (dtb == null)
            {
                return new List<VideoMd5Info>();
            }
            List<VideoMd5Info> list = new List<VideoMd5Info>();
            foreach (DataRow row in dtb)
            {
                list.Add(new VideoMd5Info
                {
                    Id = MyConvert.ToInt(row[FeedHuiChuan.VideosMd5.HcVideoId]),
                    Md5 = row[FeedHuiChuan.VideosMd5.MD5].ToString(),
                    Extension = row[FeedHuiChuan.VideosMd5.Extension].ToString(),

                });
            }
            return list;
        }
        /// <summary>
        /// Returns video details joined with their MD5 records. The ids may be MD5 strings or long
        /// video ids, and the type of the first element decides which.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<VideoFileInfo> VideoMd5_DetailListArrayEvent(Auth auth, params object[] ids)
        {
            // The inner join means videos without a matching VideosMd5 row are left out of the
            // result.
            JoinTable[] joins = new JoinTable[]
            {
                 new JoinTable(FeedHuiChuan.Material_McVideo, FeedHuiChuan.VideosMd5, EJoin.Inner)
            };
            ParameterBuilder builder = new ParameterBuilder();
            if (ids.Length > 0)
            {
                // The first element's type picks the column for all elements: ("a1","b2") filters
                // on MD5 and (10L, 11L) filters on HcVideoId. Any other element type, such as an
                // int, adds no filter, so all of the user's joined rows come back.
                if (ids[0].GetType() == typeof(string))
                {
                    builder.And(FeedHuiChuan.VideosMd5.MD5 == ids.Select(a => Value.New(a)).ToArray());
                }
                else if (ids[0].GetType() == typeof(long))
                {
                    builder.And(FeedHuiChuan.VideosMd5.HcVideoId == ids.Select(a => Value.New(a)).ToArray());
                }

            }
            // Rows are ordered on VideosMd5.HcVideoId through Sort with false as its second
            // argument.
            var dtb = FeedHuiChuan.Material_McVideo.Select(UserWhere(auth),
                joins,
                new Column[]{
                FeedHuiChuan.Material_McVideo.HcVideoId,
                FeedHuiChuan.VideosMd5.MD5,
                FeedHuiChuan.VideosMd5.Extension,
                FeedHuiChuan.Material_McVideo.VideoName,
                FeedHuiChuan.Material_McVideo.Duration,
                FeedHuiChuan.Material_McVideo.Width,
                FeedHuiChuan.Material_McVideo.Height,
                FeedHuiChuan.Material_McVideo.AuditState,
            },
            where: builder,
            sort: new Sort(FeedHuiChuan.VideosMd5.HcVideoId, false)
        ).ExecuteDataRows();
            // No rows gives an empty list, and the material folder is then never looked up.
            if (dtb == null)
            {
                return new List<VideoFileInfo>();
            }
            // The folder is fetched once before the loop and shared by every row's paths.
            string dir = GetUserMaterialPath_Event(EPlatform.HuiChuan, EForderType.Video);
            List<VideoFileInfo> list = new List<VideoFileInfo>();
            foreach (DataRow row in dtb)
            {
                string md5 = row[FeedHuiChuan.VideosMd5.MD5].ToString();
                string extension = row[FeedHuiChuan.VideosMd5.Extension].ToString();
                // FullFile joins md5 and extension with a dot, so md5 "abc" and extension "mp4"
                // give dir/abc.mp4. The thumbnail path appends ImageExtension directly to md5,
                // with no dot added here.
                list.Add(new VideoFileInfo
                {
                    Id = MyConvert.ToLong(row[FeedHuiChuan.Material_McVideo.HcVideoId]),
                    Md5 = md5,
                    Extension = extension,
                    Duration = MyConvert.ToInt(row[FeedHuiChuan.Material_McVideo.Duration]),
                    Name = row[FeedHuiChuan.Material_McVideo.VideoName].ToString(),
                    FullFile = Path.Combine(dir, md5 + "." + extension),
                    ThumbnailImagePath = Path.Combine(dir, md5 + FeedHuiChuan.VideosMd5.ImageExtension),
                    Width = MyConvert.ToInt(row[FeedHuiChuan.Material_McVideo.Width]),
                    Height = MyConvert.ToInt(row[FeedHuiChuan.Material_McVideo.Height]),
                    AuditState = (EAuditStatus)MyConvert.ToInt(row[FeedHuiChuan.Material_McVideo.AuditState]),
                });
            }
            return list;
        }
        #endregion

        #region 远程图片文件MD5
        /// <summary>
        /// Builds one parameter row per LogoMd5Info and inserts them all in a single Insert call,
        /// returning the affected count.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int LogoMd5_AddArrayEvent(Auth auth, LogoMd5Info[] infoArray)
        {
            List<Parameter[]> parameters = new List<Parameter[]>();
            foreach (var a in infoArray)
            {
                parameters.Add(LogoMd5_A_Parameter(a));
            }
            return FeedHuiChuan.LogosMd5.Insert(
                UserWhere(auth),
                parameters.ToArray()
                ).ExecuteNonQuery();
        }
        /// <summary>
        /// Maps LogoId, MD5 and Extension from one info. These are the same three columns that
        /// LogoMd5_ListArrayEvent reads back.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Parameter[] LogoMd5_A_Parameter(LogoMd5Info a)
        {
            var parameters = new ParameterArray();
            parameters.Add(FeedHuiChuan.LogosMd5.LogoId, a.Id);
            parameters.Add(FeedHuiChuan.LogosMd5.MD5, a.Md5);
            parameters.Add(FeedHuiChuan.LogosMd5.Extension, a.Extension);
            return parameters.ToArray();
        }
        /// <summary>
        /// Deletes logo MD5 rows with the same platform guard and isEqual semantics as the video
        /// delete.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int LogoMd5_DeleteArrayEvent(Auth auth, long[] ids, bool isEqual = true)
        {
            if (auth.Plat != EPlatform.HuiChuan)
            {
                return 0;
            }
            ParameterBuilder builder = new ParameterBuilder();
            // An empty ids array adds no id condition, so every logo MD5 row in the user scope is
            // deleted.
            if (ids.Length > 0)
            {
                // A false isEqual inverts the match, so it deletes every logo outside ids rather
                // than those inside.
                builder.And(isEqual ? FeedHuiChuan.LogosMd5.LogoId == ids.Select(a => (Value)a).ToArray() : FeedHuiChuan.LogosMd5.LogoId != ids.Select(a => (Value)a).ToArray());
            }
            return FeedHuiChuan.LogosMd5.Delete(UserWhere(auth), builder).ExecuteNonQuery();
        }
        /// <summary>
        /// 获取指定图片MD5记录
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<LogoMd5Info> LogoMd5_ListArrayEvent(Auth auth, params long[] ids)
        {
            // Without ids this returns every logo MD5 row for the user.
            ParameterBuilder builder = new ParameterBuilder();
            if (ids.Length > 0)
            {
                builder.And(FeedHuiChuan.LogosMd5.LogoId == ids.Select(a => (Value)a).ToArray());
            }
            var dtb = FeedHuiChuan.LogosMd5.Select(UserWhere(auth),
           new Column[]{
                FeedHuiChuan.LogosMd5.LogoId,
                FeedHuiChuan.LogosMd5.MD5,
                FeedHuiChuan.LogosMd5.Extension,
        },
            builder
        ).ExecuteDataRows();
            // A null result set becomes an empty list.
            if (dtb == null)
            {
                return new List<LogoMd5Info>();
            }
            List<LogoMd5Info> list = new List<LogoMd5Info>();
            foreach (DataRow row in dtb)
            {
                list.Add(new LogoMd5Info
                {
                    Id = MyConvert.ToInt(row[FeedHuiChuan.LogosMd5.LogoId]),
                    Md5 = row[FeedHuiChuan.LogosMd5.MD5].ToString(),
                    Extension = row[FeedHuiChuan.LogosMd5.Extension].ToString(),

                });
            }
            return list;
        }
        /// <summary>
        /// Returns logo details with file paths. The ids are read as MD5 strings or long logo ids
        /// according to the first element's type.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<ImageFileInfo> LogoMd5_DetailListArrayEvent(Auth auth, params object[] ids)
        {
            // The left join keeps logos that have no LogosMd5 row. Their MD5 and extension come
            // from the unmatched side of the join.
            JoinTable[] joins = new JoinTable[]
            {
                 new JoinTable(FeedHuiChuan.Material_McLogo, FeedHuiChuan.LogosMd5, EJoin.Left)
            };
            ParameterBuilder builder = new ParameterBuilder();
            if (ids.Length > 0)
            {
                // Same dispatch as the video detail list: string filters on MD5, long filters on
                // LogoId, and any other first-element type applies no filter.
                if (ids[0].GetType() == typeof(string))
                {
                    builder.And(FeedHuiChuan.LogosMd5.MD5 == ids.Select(a => Value.New(a)).ToArray());
                }
                else if (ids[0].GetType() == typeof(long))
                {
                    builder.And(FeedHuiChuan.LogosMd5.LogoId == ids.Select(a => Value.New(a)).ToArray());
                }
            }
            var dtb = FeedHuiChuan.Material_McLogo.Select(UserWhere(auth),
                joins,
                new Column[]{
                FeedHuiChuan.Material_McLogo.LogoId,
                FeedHuiChuan.LogosMd5.MD5,
                FeedHuiChuan.LogosMd5.Extension,
                FeedHuiChuan.Material_McLogo.LogoName,
            },
            where: builder
        ).ExecuteDataRows();
            if (dtb == null)
            {
                return new List<ImageFileInfo>();
            }
            // The image folder is used here, where the video detail list uses the video folder.
            string dir = GetUserMaterialPath_Event(EPlatform.HuiChuan, EForderType.Image);
            List<ImageFileInfo> list = new List<ImageFileInfo>();
            foreach (DataRow row in dtb)
            {
                string md5 = row[FeedHuiChuan.LogosMd5.MD5].ToString();
                string extension = row[FeedHuiChuan.LogosMd5.Extension].ToString();
                // Width and Height are fixed at 200 for every logo rather than read from the
                // table. Md5 and Extension are read from the row again and match the locals used
                // for FullFile.
                list.Add(new ImageFileInfo
                {
                    Id = MyConvert.ToLong(row[FeedHuiChuan.Material_McLogo.LogoId]),
                    Md5 = row[FeedHuiChuan.LogosMd5.MD5].ToString(),
                    Extension = row[FeedHuiChuan.LogosMd5.Extension].ToString(),
                    Width = 200,
                    Height = 200,
                    Name = row[FeedHuiChuan.Material_McLogo.LogoName].ToString(),
                    FullFile = Path.Combine(dir, md5 + "." + extension),
                });
            }
            return list;
        }
        #endregion

        #region 文案包
        /// <summary>
        /// 添加文案包
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int WordPackageType_AddArrayEvent(Auth auth, WordPackageType[] infoArray)
        {
            // Builds one parameter row per package and sends them as one batch insert. The return
            // value is the affected row count.
            List<Parameter[]> parameters = new List<Parameter[]>();
            foreach (var a in infoArray)
            {
                parameters.Add(WordPackageType_A_Parameter(a));
            }
            return FeedHuiChuan.Material_WordPackage.Insert(
                UserWhere(auth),
                parameters.ToArray()
                ).ExecuteNonQuery();
        }
        /// <summary>
        /// Copies all eight package fields, including Id, so the key comes from the caller and not
        /// from the database.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Parameter[] WordPackageType_A_Parameter(WordPackageType a)
        {
            var parameters = new ParameterArray();
            parameters.Add(FeedHuiChuan.Material_WordPackage.Id, a.Id);
            parameters.Add(FeedHuiChuan.Material_WordPackage.PackageName, a.PackageName);
            parameters.Add(FeedHuiChuan.Material_WordPackage.PackageType, a.PackageType);
            parameters.Add(FeedHuiChuan.Material_WordPackage.PackageTypeDesc, a.PackageTypeDesc);
            parameters.Add(FeedHuiChuan.Material_WordPackage.DefaultWord, a.DefaultWord);
            parameters.Add(FeedHuiChuan.Material_WordPackage.PackageSize, a.PackageSize);
            parameters.Add(FeedHuiChuan.Material_WordPackage.ConverageRate, a.ConverageRate);
            parameters.Add(FeedHuiChuan.Material_WordPackage.DetailWords, a.DetailWords);
            return parameters.ToArray();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int WordPackageType_DeleteArrayEvent(Auth auth, params long[] ids)
        {
            // Other platforms skip the delete and report 0 rows.
            if (auth.Plat != EPlatform.HuiChuan)
            {
                return 0;
            }
            ParameterBuilder builder = new ParameterBuilder();
            // With no ids every word package in the user scope is deleted.
            if (ids.Length > 0)
            {
                builder.And(FeedHuiChuan.Material_WordPackage.Id == ids.Select(a => (Value)a).ToArray());
            }
            return FeedHuiChuan.Material_WordPackage.Delete(UserWhere(auth), builder).ExecuteNonQuery();
        }
        #endregion

        #region 远程地区数据
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TreeItem[] Region_ListEvent(Auth auth)
        {
            
            // No id filter is applied, so all region rows visible through UserWhere(auth) are
            // loaded in a single query.
            var list = FeedHuiChuan.Material_Region.Select(UserWhere(auth), new Column[]
            {
                FeedHuiChuan.Material_Region.Id,
                FeedHuiChuan.Material_Region.Name,
                FeedHuiChuan.Material_Region.ParentId,
                FeedHuiChuan.Material_Region.Level,
            }).ExecuteDataRows();
            List<TreeItem> items = new List<TreeItem>();
            // A null or empty result yields an empty array, never null.
            if (list != null && list.Count > 0)
            {
                foreach (var row in list)
                {
                    items.Add(new TreeItem
                    {
                        Id = MyConvert.ToInt(row[FeedHuiChuan.Material_Region.Id]),
                        Level = MyConvert.ToInt(row[FeedHuiChuan.Material_Region.Level]),
                        Parent = (object)row[FeedHuiChuan.Material_Region.ParentId] == null ? null : MyConvert.ToInt(row[FeedHuiChuan.Material_Region.ParentId]),
                        Name = row[FeedHuiChuan.Material_Region.Name].ToString()
                    });
                }
            }
            return items.ToArray();
            
        }
        /// <summary>
        /// 获取定向包名称
        /// </summary>
        /// <param name="packageId">定向包ID</param>
        /// <returns>定向包名称</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string Target_PackageNameEvent(Auth auth, long packageId)
        {
            // Looks up one id through the dictionary method. A missing id yields string.Empty
            // instead of null.
            Dictionary<long, string> md5Dic = Target_PackageNameDicEvent(auth, packageId);
            if (md5Dic.TryGetValue(packageId, out string value))
            {
                return value;
            }
            else
            {
                return string.Empty;
            }
        }
        /// <summary>
        /// 获取定向包名称（字典）
        /// </summary>
        /// <param name="packageIds">定向包ID集合</param>
        /// <returns>定向包字典，key：定向包ID，value：定向包名称</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Dictionary<long, string> Target_PackageNameDicEvent(Auth auth, params long[] packageIds)
        {
            // The dictionary values come from the TargetMd5 column. No separate name column is
            // read.
            Dictionary<long, string> dictionary = new Dictionary<long, string>();
            ParameterBuilder builder = new ParameterBuilder();
            // An empty packageIds array adds no filter, so every targeting package in the user
            // scope is loaded.
            if (packageIds.Length > 0)
            {
                builder.And(FeedHuiChuan.Material_TargetingPackage.PackageId == packageIds.Select(a => (Value)a).ToArray());
            }
            var list = FeedHuiChuan.Material_TargetingPackage.Select(UserWhere(auth), new Column[]
            {
                FeedHuiChuan.Material_TargetingPackage.TargetMd5,
                FeedHuiChuan.Material_TargetingPackage.PackageId,
            },
            builder
            ).ExecuteDataRows();
            if (list != null && list.Count > 0)
            {
                foreach (var row in list)
                {
                    // Indexer assignment means a duplicate PackageId keeps the last row read
                    // instead of throwing. The null-conditional call stores null when the
                    // TargetMd5 cell is null rather than failing on ToString.
                    dictionary[MyConvert.ToLong(row[FeedHuiChuan.Material_TargetingPackage.PackageId])] = ((object)row[FeedHuiChuan.Material_TargetingPackage.TargetMd5])?.ToString();
                }
            }
            return dictionary;
        }
        #endregion

    }
}
