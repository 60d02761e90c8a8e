/*
 * Partial DataMethods methods that insert, delete and read rows in Toutiao material tables: ad
 * conversions, app management entries, third-party sites, and image and video MD5 records. Writes
 * either turn each model object into a Parameter array through a local FillData helper and insert
 * them all at once, or build a ParameterBuilder condition and delete what it matches. Every
 * database call goes to the index returned by GetDBIndex(auth), and the write methods return the
 * count from ExecuteNonQuery. The delete methods stop with 0 unless auth.Plat is Toutiao; the add
 * and list methods do not check the platform. The read methods turn result rows into model objects
 * and return an empty list when ExecuteDataRows yields null.
 */
using Prilarix.Common;
using Prilarix.Data;
using Prilarix.Data.V3;
using QuaveNor.Model;
using QuaveNor.Toutiao;
using System;
using System.Collections.Generic;
using System.Linq;
using QuaveNor.Toutiao.Model;
using ImageMd5Info = QuaveNor.Toutiao.Model.ImageMd5Info;
using ImageFileInfo = QuaveNor.Toutiao.Model.ImageFileInfo;

namespace QuaveNor
{
    public partial class DataMethods : IDataMethods
    {

        #region 广告转化管理

        /// <summary>
        /// 删除 广告转化管理数据
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="ids">广告转化id列表</param>
        /// <returns>成功删除条数</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public int AdConvertInfo_DeleteArrayEvent(Auth auth, params long[] ids)
        {
            // Non-Toutiao callers get 0 back and no database call is made.
            if (auth.Plat != EPlatform.Toutiao)
            {
                return 0;
            }
            // The builder starts with no conditions.
            ParameterBuilder builder = new ParameterBuilder();

            // A condition on Id is added only when ids has entries; an empty ids array leaves the
            // builder with no condition.
            if (ids.Length > 0)
            {
                // 多个条件建议初始化时确定大小
                #region 条件

                builder.And(FeedToutiao.Material_ToolsAdConvert.Id == ids.Select(a => Value.New(a)).ToArray());
                #endregion
            }

            // The delete runs with the Material_ToolsAdConvert table's own Delete, and its
            // affected-row count is returned as is.
            return FeedToutiao.Material_ToolsAdConvert.Delete(GetDBIndex(auth), builder).ExecuteNonQuery();
        }

        #endregion

        #region 应用管理列表增删

        /// <summary>
        /// 添加应用管理数据
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="infoArray">应用管理信息列表</param>
        /// <returns>成功添加条数</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public int AppManagementInfo_AddArrayEvent(Auth auth, AppManagementInfo[] infoArray)
        {
            // 1.准备数据
            var all = new List<Parameter[]>();
            // Each item gives one Parameter array, so the order of rows in the insert follows
            // infoArray.
            foreach (var item in infoArray)
            {
                // FillData is called with its default isUpdate of false.
                all.Add(FillData(item));
            }

            // 2.执行插入
            if (all.Count > 0)
            {
                // All rows go in one insert call, scoped to the user's own table by GetDBIndex(auth).
                return FeedToutiao.Material_AppManagement.Insert(GetDBIndex(auth), all.ToArray()).ExecuteNonQuery();
            }

            // An empty infoArray returns -1, not 0, so callers can tell "nothing to insert" apart
            // from an insert that affected no rows.
            return -1;

            // Builds one row: ten AppManagementInfo properties are each paired with their column,
            // and isUpdate is passed to every Add call unchanged.
            Parameter[] FillData(AppManagementInfo info, bool isUpdate = false)
            {
                // ParameterArray collects the column/value pairs and ToArray turns them into the
                // Parameter[] that Insert takes.
                var array = new ParameterArray();

                array.Add(FeedToutiao.Material_AppManagement.PackageId, info.PackageId, isUpdate);
                array.Add(FeedToutiao.Material_AppManagement.PackageName, info.PackageName, isUpdate);
                array.Add(FeedToutiao.Material_AppManagement.AppCloudId, info.AppCloudId, isUpdate);
                array.Add(FeedToutiao.Material_AppManagement.AppName, info.AppName, isUpdate);
                array.Add(FeedToutiao.Material_AppManagement.Version, info.Version, isUpdate);
                array.Add(FeedToutiao.Material_AppManagement.DownloadUrl, info.DownloadUrl, isUpdate);
                array.Add(FeedToutiao.Material_AppManagement.IconUrl, info.IconUrl, isUpdate);
                array.Add(FeedToutiao.Material_AppManagement.PublishTime, info.PublishTime, isUpdate);
                array.Add(FeedToutiao.Material_AppManagement.UpdateTime, info.UpdateTime, isUpdate);
                array.Add(FeedToutiao.Material_AppManagement.CreateTime, info.CreateTime, isUpdate);
                return array.ToArray();
            }

        }

        /// <summary>
        /// 删除 应用管理数据
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="ids">应用包id列表</param>
        /// <returns>成功删除条数</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public int AppManagementInfo_DeleteArrayEvent(Auth auth, params string[] ids)
        {
            // Same platform guard as the other deletes: anything but Toutiao returns 0 at once.
            if (auth.Plat != EPlatform.Toutiao)
            {
                return 0;
            }
            ParameterBuilder builder = new ParameterBuilder();

            // Rows are matched on PackageId, a string column, which is why ids is string[] here
            // rather than long[].
            if (ids.Length > 0)
            {
                // 多个条件建议初始化时确定大小
                #region 条件

                builder.And(FeedToutiao.Material_AppManagement.PackageId == ids.Select(a => Value.New(a)).ToArray());
                #endregion
            }

            // Returns the row count from ExecuteNonQuery on Material_AppManagement.
            return FeedToutiao.Material_AppManagement.Delete(GetDBIndex(auth), builder).ExecuteNonQuery();
        }

        #endregion

        #region 站点信息
        /// <summary>
        /// Inserts third-party site rows into Material_ThirdSite, one row per SiteList, and returns
        /// the ExecuteNonQuery count.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public int SiteList_AddArrayEvent(Auth auth, SiteList[] infoArray)
        {
            // 1.准备数据
            var all = new List<Parameter[]>();
            // Unlike AppManagementInfo_AddArrayEvent there is no empty check, so an empty
            // infoArray still reaches Insert, with an empty array.
            foreach (var item in infoArray)
            {
                all.Add(FillData(item));
            }
            return FeedToutiao.Material_ThirdSite.Insert(GetDBIndex(auth), all.ToArray()).ExecuteNonQuery();

            // Maps six SiteList properties to their Material_ThirdSite columns; isUpdate stays at
            // its default false in this method.
            Parameter[] FillData(SiteList info, bool isUpdate = false)
            {
                var array = new ParameterArray();

                // SiteId is written as a column like the others; nothing here checks for a
                // duplicate before the insert.
                array.Add(FeedToutiao.Material_ThirdSite.SiteId, info.SiteId, isUpdate);
                array.Add(FeedToutiao.Material_ThirdSite.Name, info.Name, isUpdate);
                array.Add(FeedToutiao.Material_ThirdSite.AuditStatus, info.AuditStatus, isUpdate);
                array.Add(FeedToutiao.Material_ThirdSite.Thumbnail, info.Thumbnail, isUpdate);
                array.Add(FeedToutiao.Material_ThirdSite.Url, info.Url, isUpdate);
                array.Add(FeedToutiao.Material_ThirdSite.CreateTime, info.CreateTime, isUpdate);

                // The returned array is one row for the batch insert above.
                return array.ToArray();

            }

        }
        #endregion


        #region 头条Md5信息

        /// <summary>
        /// 添加 Md5信息 数据（原生头条Md5图片信息）
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="infoArray">文件信息列表</param>
        /// <returns>成功添加条数</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public int ImageTtMd5_AddArrayEvent(Auth auth, ImageMd5Info[] infoArray)
        {
            // 1.准备数据
            var all = new List<Parameter[]>();
            // Each ImageMd5Info becomes one row for the ImagesMd5 insert; an empty infoArray still
            // calls Insert.
            foreach (var item in infoArray)
            {
                all.Add(FillData(item));
            }

            // 2.执行插入
            return FeedToutiao.ImagesMd5.Insert(GetDBIndex(auth), all.ToArray()).ExecuteNonQuery();

            // This FillData has no isUpdate parameter, so Add is called with two arguments only.
            Parameter[] FillData(ImageMd5Info info)
            {
                var array = new ParameterArray();

                // MaterialId, Id, MD5 and Extension are written; ImageTtMd5_ListArrayEvent later
                // reads back all of these but Id.
                array.Add(FeedToutiao.ImagesMd5.MaterialId, info.MaterialId);
                array.Add(FeedToutiao.ImagesMd5.Id, info.Id);
                array.Add(FeedToutiao.ImagesMd5.MD5, info.Md5);
                array.Add(FeedToutiao.ImagesMd5.Extension, info.Extension);
                return array.ToArray();
            }
        }

        /// <summary>
        /// 删除 Md5信息 数据数据（原生头条Md5图片信息）
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="ids">文件id列表：支持素材id或md5数据</param>
        /// <param name="isEqual">true:=,false:!=</param>
        /// <returns>成功删除条数</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public int ImageTtMd5_DeleteArrayEvent(Auth auth, object[] ids, bool isEqual = true)
        {
            // Platform guard: non-Toutiao auth returns 0 before ids is looked at.
            if (auth.Plat != EPlatform.Toutiao)
            {
                return 0;
            }
            // The column to match depends on the runtime type of ids[0], so ids must hold at least
            // one non-null element.
            ParameterBuilder builder = new ParameterBuilder();

            // A string first element matches on Id; isEqual picks between == and != conditions,
            // both built from every element of ids.
            if (ids[0].GetType() == typeof(string))
            {
                builder.And(isEqual ? FeedToutiao.ImagesMd5.Id == ids.Select(a => Value.New(a)).ToArray() : FeedToutiao.ImagesMd5.Id != ids.Select(a => Value.New(a)).ToArray());
            }
            else if (ids[0].GetType() == typeof(long))
            {
                // A long first element matches on MaterialId; a boxed int is not typeof(long), so
                // int ids, like any other type, add no condition here.
                builder.And(isEqual ? FeedToutiao.ImagesMd5.MaterialId == ids.Select(a => Value.New(a)).ToArray() : FeedToutiao.ImagesMd5.MaterialId != ids.Select(a => Value.New(a)).ToArray());
            }

            // Only ids[0] decides the column; the rest of ids is not type-checked before Value.New
            // wraps each one.
            return FeedToutiao.ImagesMd5.Delete(GetDBIndex(auth), builder).ExecuteNonQuery();
        }

        /// <summary>
        /// 获取原生头条Md5图片数据
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="materialIds">素材id列表</param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public List<ImageMd5Info> ImageTtMd5_ListArrayEvent(Auth auth, params long[] materialIds)
        {
            // Unlike the deletes there is no platform check; any auth reads from its GetDBIndex
            // database.
            ParameterBuilder builder = new ParameterBuilder();
            // With no materialIds the select has no condition on MaterialId.
            if (materialIds.Length > 0)
            {
                builder.And(FeedToutiao.ImagesMd5.MaterialId == materialIds.Select(a => Value.New(a)).ToArray());
            }

            // Only MaterialId, MD5 and Extension are selected, so the ImageMd5Info objects built
            // below leave Id unset.
            var list = FeedToutiao.ImagesMd5.Select(GetDBIndex(auth), new Column[]
                    {
                            FeedToutiao.ImagesMd5.MaterialId,
                            FeedToutiao.ImagesMd5.MD5,
                            FeedToutiao.ImagesMd5.Extension,
                    }, where: builder).ExecuteDataRows();
            // A null result becomes an empty list, so callers never get null back.
            if (list == null)
            {
                return new List<ImageMd5Info>();
            }


            var  allInfo = new List<ImageMd5Info>();
            // Each row becomes one ImageMd5Info, in the order the rows come back.
            foreach (var item in list)
            {
                // MaterialId goes through MyConvert.ToLong, while the MD5 and Extension values are
                // turned to text with ToString.
                allInfo.Add(new ImageMd5Info()
                {
                    MaterialId = MyConvert.ToLong(item[FeedToutiao.ImagesMd5.MaterialId]),
                    Md5 = item[FeedToutiao.ImagesMd5.MD5].ToString(),
                    Extension = item[FeedToutiao.ImagesMd5.Extension].ToString(),

                });
            }
            // The list holds one entry per row returned.
            return allInfo;
        }

        /// <summary>
        /// 获取物料md5关联素材详情（图片数据）
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="ids">md5列表或@素材id列表</param>
        /// <returns>返回 图片地址列表（及后续图片数据）</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public List<ImageFileInfo> ImageTtMd5_DetailListArrayEvent(Auth auth, BrilaViaKeyType sKeyType, params object[] ids)
        {
            // Material_Image is the main table, and ImagesMd5 is left-joined to it through the
            // library's JoinTable.
            var joins = new JoinTable[]
            {
                    new JoinTable(FeedToutiao.Material_Image, FeedToutiao.ImagesMd5 , EJoin.LeftJoin),
            };

            // ids is object[], so the filter column is picked from the type of ids[0] and, for
            // strings, from sKeyType.
            ParameterBuilder builder = new ParameterBuilder();

            // Empty ids means no filter at all on the joined select.
            if (ids.Length > 0)
            {
                // For string ids, sKeyType Md5 matches the MD5 column of ImagesMd5; any other
                // sKeyType matches Material_Image.Id.
                if (ids[0].GetType() == typeof(string))
                {
                    if (sKeyType == BrilaViaKeyType.Md5)
                    {
                        // 头条md5
                        builder.And(FeedToutiao.ImagesMd5.MD5 == ids.Select(a => Value.New(a)).ToArray());
                    }
                    else
                    {
                        // 头条图片id
                        builder.And(FeedToutiao.Material_Image.Id == ids.Select(a => Value.New(a)).ToArray());
                    }
                }
                else if (ids[0].GetType() == typeof(long))
                {
                    // 素材id
                    builder.And(FeedToutiao.ImagesMd5.MaterialId == ids.Select(a => Value.New(a)).ToArray());
                }
            }

            // Selects image size and name columns from Material_Image and MD5 and Extension from
            // ImagesMd5, and sorts the rows with Sort on Material_Image.MaterialId.
            var list = FeedToutiao.Material_Image.Select(GetDBIndex(auth), new Column[]
                    {
                            FeedToutiao.Material_Image.MaterialId,
                            FeedToutiao.ImagesMd5.MD5,
                            FeedToutiao.ImagesMd5.Extension,
                            FeedToutiao.Material_Image.Width,
                            FeedToutiao.Material_Image.Height,
                            FeedToutiao.Material_Image.Id,
                            FeedToutiao.Material_Image.Size,
                            FeedToutiao.Material_Image.Filename
                    }, joins, builder, new Sort(FeedToutiao.Material_Image.MaterialId, false)).ExecuteDataRows();
            // A null result returns an empty list before the path lookup below is done.
            if (list == null)
            {
                return new List<ImageFileInfo>();
            }

            // 大图片路径：不带格式路径
            string singlePath = GetUserMaterialPath_Event(EPlatform.Toutiao, EForderType.Image);



            // Each joined row becomes one ImageFileInfo.
            var allList = new List<ImageFileInfo>();
            foreach (var item in list)
            {
                // md5 and extension are read once so they can be used both as fields and to build
                // FullFile.
                string md5 = item[FeedToutiao.ImagesMd5.MD5].ToString();
                string extension = item[FeedToutiao.ImagesMd5.Extension].ToString();

                // FullFile joins singlePath with md5 and a dot plus extension; for md5 "abc" and
                // extension "png" it is Path.Combine(singlePath, "abc.png"), and with an empty
                // extension it is Path.Combine(singlePath, "abc") with no trailing dot.
                allList.Add(new ImageFileInfo()
                {
                    MaterialId = MyConvert.ToLong(item[FeedToutiao.Material_Image.MaterialId]),
                    Id = item[FeedToutiao.Material_Image.Id].ToString(),
                    Md5 = md5,
                    Extension = extension,
                    Height = MyConvert.ToInt(item[FeedToutiao.Material_Image.Height]),
                    Width = MyConvert.ToInt(item[FeedToutiao.Material_Image.Width]),
                    FullFile = System.IO.Path.Combine(singlePath, md5 + (string.IsNullOrEmpty(extension) ? "" : "." + extension)),
                    Size = MyConvert.ToLong(item[FeedToutiao.Material_Image.Size]),
                    FileName = item[FeedToutiao.Material_Image.Filename].ToString()
                });
            }
            // The rows keep the order set by the Sort above.
            return allList;
        }
        #endregion

        #region 头条视频Md5信息

        /// <summary>
        /// 添加 Md5信息 数据（原生头条Md5视频信息）
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="infoArray">文件信息列表</param>
        /// <returns>成功添加条数</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public int VideoTtMd5_AddArrayEvent(Auth auth, VideoMd5Info[] infoArray)
        {
            // 1.准备数据
            var all = new List<Parameter[]>();
            // One VideosMd5 row per VideoMd5Info; an empty infoArray still calls Insert.
            foreach (var item in infoArray)
            {
                all.Add(FillData(item));
            }

            // 2.执行插入
            return FeedToutiao.VideosMd5.Insert(GetDBIndex(auth), all.ToArray()).ExecuteNonQuery();

            // Writes CoverExtension in addition to the four columns the image version writes.
            Parameter[] FillData(VideoMd5Info info)
            {
                var array = new ParameterArray();

                array.Add(FeedToutiao.VideosMd5.MaterialId, info.MaterialId);
                array.Add(FeedToutiao.VideosMd5.Id, info.Id);
                array.Add(FeedToutiao.VideosMd5.MD5, info.Md5);
                array.Add(FeedToutiao.VideosMd5.Extension, info.Extension);
                array.Add(FeedToutiao.VideosMd5.CoverExtension, info.CoverExtension);
                return array.ToArray();
            }
        }

        /// <summary>
        /// 删除 Md5信息 数据数据（原生头条Md5视频信息）
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="ids">文件id列表：支持素材id或md5数据</param>
        /// <param name="isEqual">true:=,false:!=</param>
        /// <returns>成功删除条数</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public int VideoTtMd5_DeleteArrayEvent(Auth auth, object[] ids, bool isEqual = true)
        {
            // Non-Toutiao auth returns 0 with no delete run.
            if (auth.Plat != EPlatform.Toutiao)
            {
                return 0;
            }
            ParameterBuilder builder = new ParameterBuilder();

            // As with images, ids[0] must exist and its type picks the column: a string matches
            // Id.
            if (ids[0].GetType() == typeof(string))
            {
                builder.And((isEqual ? FeedToutiao.VideosMd5.Id == ids.Select(a => Value.New(a)).ToArray() : FeedToutiao.VideosMd5.Id != ids.Select(a => Value.New(a)).ToArray()));
            }
            else if (ids[0].GetType() == typeof(long) || ids[0].GetType() == typeof(int))
            {
                builder.And(isEqual ? FeedToutiao.VideosMd5.MaterialId == ids.Select(a => Value.New(a)).ToArray() : FeedToutiao.VideosMd5.MaterialId != ids.Select(a => Value.New(a)).ToArray());
            }

            // Returns the ExecuteNonQuery count for the VideosMd5 delete.
            return FeedToutiao.VideosMd5.Delete(GetDBIndex(auth), builder).ExecuteNonQuery();
        }

        /// <summary>
        /// 获取原生头条Md5视频数据
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="ids">素材id列表</param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public List<VideoMd5Info> VideoTtMd5_ListArrayEvent(Auth auth, params long[] ids)
        {
            // No platform check; the filter on MaterialId is added only when ids has entries.
            ParameterBuilder builder = new ParameterBuilder();
            if (ids.Length > 0)
            {
                builder.And(FeedToutiao.VideosMd5.MaterialId == ids.Select(a => Value.New(a)).ToArray());
            }

            // Id is not selected, so the VideoMd5Info objects built below leave Id unset.
            var list = FeedToutiao.VideosMd5.Select(GetDBIndex(auth), new Column[]
                    {
                            FeedToutiao.VideosMd5.MaterialId,
                            FeedToutiao.VideosMd5.MD5,
                            FeedToutiao.VideosMd5.Extension,
                            FeedToutiao.VideosMd5.CoverExtension,
                    }, where: builder).ExecuteDataRows();
            // A null result becomes an empty list.
            if (list == null)
            {
                return new List<VideoMd5Info>();
            }


            var allInfo = new List<VideoMd5Info>();
            // Each row maps to one VideoMd5Info, with CoverExtension read as text like MD5 and
            // Extension.
            foreach (var item in list)
            {
                allInfo.Add(new VideoMd5Info()
                {
                    MaterialId = MyConvert.ToLong(item[FeedToutiao.VideosMd5.MaterialId]),
                    Md5 = item[FeedToutiao.VideosMd5.MD5].ToString(),
                    Extension = item[FeedToutiao.VideosMd5.Extension].ToString(),
                    CoverExtension = item[FeedToutiao.VideosMd5.CoverExtension].ToString(),
                });
            }
            // One entry per returned row, in result order.
            return allInfo;
        }

        #endregion
    }
}
