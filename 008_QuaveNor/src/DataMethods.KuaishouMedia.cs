/*
 * Maps Kuaishou media records (video info, whitelist entries, behavior and interest trees, image
 * and video MD5 records) to column/value parameter rows for FeedKuaiShou tables, and runs insert,
 * delete and select commands against them. Each Build*Parameters helper turns one model object
 * into one row, and the *_AddArrayEvent methods collect those rows and send them in a single
 * Insert. The behavior and interest paths first flatten a nested item tree into a flat row list.
 * The read methods turn returned data rows back into model objects, and the image detail read also
 * joins image metadata with the MD5 table to build a local file path.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using Prilarix.Common;
using Prilarix.Data;
using Prilarix.Data.V3;
using QuaveNor.Kuaishou.Model;

namespace QuaveNor
{
    public partial class DataMethods : IDataMethods
    {
        #region 视频信息

        /// <summary>
        /// Produces one Material_Video row from a VideoInfo, with one pair per column in a fixed
        /// order; flag is passed unchanged to every Add call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Parameter[] BuildVideoInfoParameters(VideoInfo item, bool flag = false)
        {
            var p = new ParameterArray();
            p.Add(FeedKuaiShou.Material_Video.PhotoId, item.PhotoId, flag);
            p.Add(FeedKuaiShou.Material_Video.Width, item.Width, flag);
            p.Add(FeedKuaiShou.Material_Video.Height, item.Height, flag);
            p.Add(FeedKuaiShou.Material_Video.Url, item.Url, flag);
            p.Add(FeedKuaiShou.Material_Video.CoverUrl, item.CoverUrl, flag);
            p.Add(FeedKuaiShou.Material_Video.Signature, item.Signature, flag);
            p.Add(FeedKuaiShou.Material_Video.UploadTime, item.UploadTime, flag);
            p.Add(FeedKuaiShou.Material_Video.PhotoName, item.PhotoName, flag);
            p.Add(FeedKuaiShou.Material_Video.PhotoTag, item.PhotoTag, flag);
            p.Add(FeedKuaiShou.Material_Video.NewStatus, item.NewStatus, flag);
            p.Add(FeedKuaiShou.Material_Video.Duration, item.Duration, flag);
            p.Add(FeedKuaiShou.Material_Video.Source, item.Source, flag);
            return p.ToArray();
        }

        #endregion

        #region 白名单

        /// <summary>
        /// 批量添加白名单
        /// </summary>
        /// <param name="auth">授权</param>
        /// <param name="infoArray">添加数据信息</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int WhiteListInfo_AddArrayEvent(Auth auth, WhiteListInfo[] infoArray)
        {
            // Builds one parameter row per item in input order, then sends them all in a single
            // Insert; the ExecuteNonQuery result is returned as is.
            var rows = new List<Parameter[]>();
            foreach (var item in infoArray)
                rows.Add(BuildWhiteListParameters(item));
            return FeedKuaiShou.Material_WhiteList.Insert(ToDataAuth(auth), rows.ToArray()).ExecuteNonQuery();
        }

        /// <summary>
        /// 清除白名单
        /// </summary>
        /// <param name="auth">授权</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int WhiteListInfo_DeleteArrayEvent(Auth auth)
        {
            // The condition builder is empty, so no row filter is added here; only what
            // ToDataAuth(auth) contributes scopes the delete.
            return FeedKuaiShou.Material_WhiteList.Delete(ToDataAuth(auth), new ParameterBuilder()).ExecuteNonQuery();
        }

        /// <summary>
        /// Produces one Material_WhiteList row from a WhiteListInfo; the call above leaves flag at
        /// its default false.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Parameter[] BuildWhiteListParameters(WhiteListInfo item, bool flag = false)
        {
            var p = new ParameterArray();
            p.Add(FeedKuaiShou.Material_WhiteList.AccountId, item.AccountId, flag);
            p.Add(FeedKuaiShou.Material_WhiteList.CreativeCategorySwitch, item.CreativeCategorySwitch, flag);
            p.Add(FeedKuaiShou.Material_WhiteList.AllianceAccount, item.AllianceAccount, flag);
            p.Add(FeedKuaiShou.Material_WhiteList.ActionbarClickUrlSwitch, item.ActionbarClickUrlSwitch, flag);
            p.Add(FeedKuaiShou.Material_WhiteList.AdPhotoPlayedT3sUrlSwitch, item.AdPhotoPlayedT3sUrlSwitch, flag);
            return p.ToArray();
        }

        #endregion

        #region 行为兴趣

        /// <summary>
        /// 批量添加兴趣行为
        /// </summary>
        /// <param name="auth">授权</param>
        /// <param name="infoArray">添加数据信息</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int BehaviorInfo_AddArrayEvent(Auth auth, BehaviorInterestItem[] infoArray)
        {
            // The item tree is flattened first, so parents and all their descendants go into one
            // Insert call.
            var rows = BuildBehaviorRows(infoArray);
            // When there are no rows, no database call is made and -1 is returned, which keeps
            // "nothing to insert" apart from an insert that reports 0 affected rows.
            if (rows.Length > 0)
                return FeedKuaiShou.Material_Behavior.Insert(ToDataAuth(auth), rows.ToArray()).ExecuteNonQuery();
            return -1;
        }

        /// <summary>
        /// 清除行为库
        /// </summary>
        /// <param name="auth">授权</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int BehaviorInfo_DeleteArrayEvent(Auth auth)
        {
            // As with the whitelist clear, an empty condition builder is passed, so no row filter
            // is added beyond the auth scope.
            return FeedKuaiShou.Material_Behavior.Delete(ToDataAuth(auth), new ParameterBuilder()).ExecuteNonQuery();
        }

        /// <summary>
        /// Flattens the tree depth first, writing each parent before its children. For A with
        /// children B and C, where B has child D, the rows come out as A, B, D, C. Recursion only
        /// happens when Children is non-null and non-empty, and ParentId is copied from each item
        /// rather than set from its position in the tree.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Parameter[][] BuildBehaviorRows(BehaviorInterestItem[] items, bool flag = false)
        {
            var rows = new List<Parameter[]>();
            foreach (var item in items)
            {
                // The parent row is added before recursing so that, within the single insert,
                // every parent precedes its children.
                rows.Add(BuildBehaviorParameters(item, flag));
                if (item.Children != null && item.Children.Length > 0)
                    rows.AddRange(BuildBehaviorRows(item.Children, flag));
            }
            return rows.ToArray();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private Parameter[] BuildBehaviorParameters(BehaviorInterestItem item, bool flag = false)
        {
            // Produces one Material_Behavior row; the same six fields are written for every level
            // of the tree.
            var p = new ParameterArray();
            p.Add(FeedKuaiShou.Material_Behavior.Id, item.Id, flag);
            p.Add(FeedKuaiShou.Material_Behavior.Name, item.Name, flag);
            p.Add(FeedKuaiShou.Material_Behavior.Level, item.Level, flag);
            p.Add(FeedKuaiShou.Material_Behavior.Des, item.Des, flag);
            p.Add(FeedKuaiShou.Material_Behavior.Count, item.Count, flag);
            p.Add(FeedKuaiShou.Material_Behavior.ParentId, item.ParentId, flag);
            return p.ToArray();
        }

        #endregion

        #region 行为兴趣

        /// <summary>
        /// 批量添加行为兴趣
        /// </summary>
        /// <param name="auth">授权</param>
        /// <param name="infoArray">添加数据信息</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int InterestInfo_AddArrayEvent(Auth auth, BehaviorInterestItem[] infoArray)
        {
            // Follows the same flatten-then-insert path as the behavior import, but writes to
            // Material_Interest; it returns -1 when the flattened tree has no rows.
            var rows = BuildInterestRows(infoArray);
            if (rows.Length > 0)
                return FeedKuaiShou.Material_Interest.Insert(ToDataAuth(auth), rows.ToArray()).ExecuteNonQuery();
            return -1;
        }

        /// <summary>
        /// 清除兴趣库
        /// </summary>
        /// <param name="auth">授权</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int InterestInfo_DeleteArrayEvent(Auth auth)
        {
            // An empty condition builder is passed, so only the auth scope limits which interest
            // rows are removed.
            return FeedKuaiShou.Material_Interest.Delete(ToDataAuth(auth), new ParameterBuilder()).ExecuteNonQuery();
        }

        /// <summary>
        /// Flattens the interest tree in the same parent-first, depth-first order as
        /// BuildBehaviorRows, forwarding flag to every row.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Parameter[][] BuildInterestRows(BehaviorInterestItem[] items, bool flag = false)
        {
            var rows = new List<Parameter[]>();
            foreach (var item in items)
            {
                rows.Add(BuildInterestParameters(item, flag));
                if (item.Children != null && item.Children.Length > 0)
                    rows.AddRange(BuildInterestRows(item.Children, flag));
            }
            return rows.ToArray();
        }

        /// <summary>
        /// Produces one Material_Interest row with the same field layout as the behavior row.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Parameter[] BuildInterestParameters(BehaviorInterestItem item, bool flag = false)
        {
            var p = new ParameterArray();
            p.Add(FeedKuaiShou.Material_Interest.Id, item.Id, flag);
            p.Add(FeedKuaiShou.Material_Interest.Name, item.Name, flag);
            p.Add(FeedKuaiShou.Material_Interest.Level, item.Level, flag);
            p.Add(FeedKuaiShou.Material_Interest.Des, item.Des, flag);
            p.Add(FeedKuaiShou.Material_Interest.Count, item.Count, flag);
            p.Add(FeedKuaiShou.Material_Interest.ParentId, item.ParentId, flag);
            return p.ToArray();
        }

        #endregion

        #region 图片 md5 存表

        /// <summary>
        /// 批量添加图片MD5
        /// </summary>
        /// <param name="auth">授权</param>
        /// <param name="infoArray">添加数据信息</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ImageKsMd5_AddArrayEvent(Auth auth, ImageMd5Info[] infoArray)
        {
            // Each ImageMd5Info becomes one row of ImageToken, MD5 and Extension, and all rows go
            // out in one Insert.
            var rows = new List<Parameter[]>();
            foreach (var item in infoArray)
                rows.Add(BuildImageMd5Parameters(item));
            return FeedKuaiShou.ImagesMd5.Insert(ToDataAuth(auth), rows.ToArray()).ExecuteNonQuery();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private Parameter[] BuildImageMd5Parameters(ImageMd5Info item)
        {
            // Unlike the other builders, there is no flag parameter, so Add is called with only
            // column and value.
            var p = new ParameterArray();
            p.Add(FeedKuaiShou.ImagesMd5.ImageToken, item.ImageToken);
            p.Add(FeedKuaiShou.ImagesMd5.MD5, item.Md5);
            p.Add(FeedKuaiShou.ImagesMd5.Extension, item.Extension);
            return p.ToArray();
        }

        /// <summary>
        /// 清除图片MD5 存表数据
        /// </summary>
        /// <param name="auth">授权</param>
        /// <param name="imageTokens">删除条件</param>
        /// <param name="isEqual"> imageTokens 中的内容完全相等?为 true 则仅删除等于 imageTokens 中的内容, 为 false 则删除与上述条件不同的内容.默认是完全相等 </param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ImageKsMd5_DeleteArrayEvent(Auth auth, string[] imageTokens, bool isEqual = true)
        {
            // The builder is created before the platform check, but nothing is added to it unless
            // the check passes.
            var p = new ParameterBuilder();
            // For any platform other than KuaiShou, 0 is returned without any query, which is the
            // same value as a delete that matched no rows.
            if (auth.Plat != EPlatform.KuaiShou) return 0;
            // With an empty token array, no condition is added and the delete runs with only the
            // auth scope. Otherwise isEqual chooses between an equality and an inequality
            // comparison against the whole token list, as the parameter doc describes.
            if (imageTokens.Length > 0)
                p.And(
                    isEqual ?
                    FeedKuaiShou.ImagesMd5.ImageToken == imageTokens.Select(t => (Value)t).ToArray() :
                    FeedKuaiShou.ImagesMd5.ImageToken != imageTokens.Select(t => (Value)t).ToArray());
            return FeedKuaiShou.ImagesMd5.Delete(ToDataAuth(auth), p).ExecuteNonQuery();
        }

        /// <summary>
        /// 从本地 Sql 加载图片MD5 存表 列表
        /// </summary>
        /// <param name="auth">授权</param>
        /// <param name="imageTokens">筛选条件</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<ImageMd5Info> ImageKsMd5_ListArrayEvent(Auth auth, params string[] imageTokens)
        {
            // No platform check is made here, unlike the delete. With no tokens passed, no filter
            // is added and every row under the auth scope is read.
            var p = new ParameterBuilder();
            if (imageTokens.Length > 0)
                p.And(FeedKuaiShou.ImagesMd5.ImageToken == imageTokens.Select(t => (Value)t).ToArray());
            // Only the three stored columns are selected, and each row is read back below by those
            // same column keys.
            var select = FeedKuaiShou.ImagesMd5.Select(
               ToDataAuth(auth),
               new Column[] { FeedKuaiShou.ImagesMd5.ImageToken, FeedKuaiShou.ImagesMd5.MD5, FeedKuaiShou.ImagesMd5.Extension },
               p);
            var result = select.ExecuteDataRows();
            // A null result from ExecuteDataRows is turned into an empty list, so callers never
            // receive null.
            if (result == null) return new List<ImageMd5Info>();
            var list = new List<ImageMd5Info>();
            foreach (var row in result)
            {
                // Each column value is turned into a string with ToString, so the model receives
                // text whatever type the column holds.
                list.Add(new ImageMd5Info
                {
                    ImageToken = row[FeedKuaiShou.ImagesMd5.ImageToken].ToString(),
                    Md5 = row[FeedKuaiShou.ImagesMd5.MD5].ToString(),
                    Extension = row[FeedKuaiShou.ImagesMd5.Extension].ToString(),
                });
            }
            return list;
        }

        /// <summary>
        /// 从本地 Sql 加载图片信息列表
        /// </summary>
        /// <param name="auth">授权</param>
        /// <param name="isMd5">ids 属性是否为 md5 加密</param>
        /// <param name="ids">筛选条件</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<ImageFileInfo> ImageKsMd5_DetailListArrayEvent(Auth auth, bool isMd5, params object[] ids)
        {
            // Material_Image is joined with ImagesMd5 so that image size and MD5 data come back in
            // a single row.
            var userTest = new JoinTable(FeedKuaiShou.Material_Image, FeedKuaiShou.ImagesMd5);
            var p = new ParameterBuilder();
            if (ids.Length > 0)
            {
                // isMd5 chooses which column the ids match: MD5 values when true, image tokens
                // when false. String ids are converted through the string-to-Value conversion, and
                // any other object goes through the object conversion.
                if (isMd5)
                    p.And(FeedKuaiShou.ImagesMd5.MD5 == ids.Select(t => t is string ? (Value)(string)t : (Value)t).ToArray());
                else
                    p.And(FeedKuaiShou.ImagesMd5.ImageToken == ids.Select(t => t is string ? (Value)(string)t : (Value)t).ToArray());
            }
            // The select lists columns from both joined tables and sorts by
            // Material_Image.ImageToken; no paging value is given, since the final argument is
            // null.
            var select = FeedKuaiShou.Material_Image.Select(
               ToDataAuth(auth),
               new Column[] {
                   FeedKuaiShou.Material_Image.ImageToken,
                   FeedKuaiShou.ImagesMd5.MD5,
                   FeedKuaiShou.ImagesMd5.Extension,
                   FeedKuaiShou.Material_Image.Width,
                   FeedKuaiShou.Material_Image.Height
               },
               userTest, p,
               new Sort(FeedKuaiShou.Material_Image.ImageToken, false), null
               );
            var result = select.ExecuteDataRows();
            if (result == null) return new List<ImageFileInfo>();
            // The image folder is looked up once, before the loop, and always for
            // EPlatform.KuaiShou whatever auth.Plat holds.
            var dir = GetUserMaterialPath_Event(EPlatform.KuaiShou, EForderType.Image);
            var list = new List<ImageFileInfo>();
            foreach (var row in result)
            {
                var md5 = row[FeedKuaiShou.ImagesMd5.MD5].ToString();
                var extension = row[FeedKuaiShou.ImagesMd5.Extension].ToString();
                // Width and Height go through MyConvert.ToInt with 0 as the default value.
                // FullFile joins the folder with "md5.extension", so md5 "abc" with extension
                // "jpg" gives dir/abc.jpg. Because the dot is inserted here, a stored extension is
                // expected to have no leading dot.
                list.Add(new ImageFileInfo
                {
                    ImageToken = row[FeedKuaiShou.Material_Image.ImageToken].ToString(),
                    Md5 = md5,
                    Extension = extension,
                    Height = MyConvert.ToInt(row[FeedKuaiShou.Material_Image.Height], 0),
                    Width = MyConvert.ToInt(row[FeedKuaiShou.Material_Image.Width], 0),
                    FullFile = System.IO.Path.Combine(dir, string.Format("{0}.{1}", md5, extension))
                });
            }
            return list;
        }

        #endregion

        #region 视频 md5 存表

        /// <summary>
        /// 批量添加视频MD5
        /// </summary>
        /// <param name="auth">授权</param>
        /// <param name="infoArray">添加数据信息</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int VideoKsMd5_AddArrayEvent(Auth auth, VideoMd5Info[] infoArray)
        {
            // Each VideoMd5Info becomes one row keyed by PhotoId, and all rows go out in one
            // Insert.
            var rows = new List<Parameter[]>();
            foreach (var item in infoArray)
                rows.Add(BuildVideoMd5Parameters(item));
            return FeedKuaiShou.VideosMd5.Insert(ToDataAuth(auth), rows.ToArray()).ExecuteNonQuery();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private Parameter[] BuildVideoMd5Parameters(VideoMd5Info item)
        {
            // Video rows carry CoverExtension in addition to the fields the image MD5 rows store.
            var p = new ParameterArray();
            p.Add(FeedKuaiShou.VideosMd5.PhotoId, item.PhotoId);
            p.Add(FeedKuaiShou.VideosMd5.MD5, item.Md5);
            p.Add(FeedKuaiShou.VideosMd5.Extension, item.Extension);
            p.Add(FeedKuaiShou.VideosMd5.CoverExtension, item.CoverExtension);
            return p.ToArray();
        }

        /// <summary>
        /// 清除视频MD5 存表数据
        /// </summary>
        /// <param name="auth">授权</param>
        /// <param name="ids">删除条件</param>
        /// <param name="isEqual"> ids 中的内容完全相等?为 true 则仅删除等于 ids 中的内容, 为 false 则删除与上述条件不同的内容.默认是完全相等 </param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int VideoKsMd5_DeleteArrayEvent(Auth auth, string[] ids, bool isEqual = true)
        {
            var p = new ParameterBuilder();
            // For platforms other than KuaiShou, the method returns 0 before any query runs.
            if (auth.Plat != EPlatform.KuaiShou) return 0;
            // The ids are PhotoId values. An empty array adds no condition, while isEqual chooses
            // whether rows with those ids or rows with other ids are deleted.
            if (ids.Length > 0)
                p.And(
                    isEqual ?
                    FeedKuaiShou.VideosMd5.PhotoId == ids.Select(t => (Value)t).ToArray() :
                    FeedKuaiShou.VideosMd5.PhotoId != ids.Select(t => (Value)t).ToArray());
            return FeedKuaiShou.VideosMd5.Delete(ToDataAuth(auth), p).ExecuteNonQuery();
        }

        /// <summary>
        /// 从本地 Sql 加载视频MD5 存表 列表
        /// </summary>
        /// <param name="auth">授权</param>
        /// <param name="ids">筛选条件</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<VideoMd5Info> VideoKsMd5_ListArrayEvent(Auth auth, params string[] ids)
        {
            // With no ids, no filter is added and every video MD5 row under the auth scope is
            // returned; no platform check is made here.
            var p = new ParameterBuilder();
            if (ids.Length > 0)
                p.And(FeedKuaiShou.VideosMd5.PhotoId == ids.Select(t => (Value)t).ToArray());
            var select = FeedKuaiShou.VideosMd5.Select(
               ToDataAuth(auth),
               new Column[] { FeedKuaiShou.VideosMd5.PhotoId, FeedKuaiShou.VideosMd5.MD5, FeedKuaiShou.VideosMd5.Extension, FeedKuaiShou.VideosMd5.CoverExtension },
               p);
            var result = select.ExecuteDataRows();
            // A null result from ExecuteDataRows becomes an empty list, matching the image MD5
            // read.
            if (result == null) return new List<VideoMd5Info>();
            var list = new List<VideoMd5Info>();
            foreach (var row in result)
            {
                // All four selected columns are read back as strings by the same column keys used
                // in the select.
                list.Add(new VideoMd5Info
                {
                    PhotoId = row[FeedKuaiShou.VideosMd5.PhotoId].ToString(),
                    Md5 = row[FeedKuaiShou.VideosMd5.MD5].ToString(),
                    Extension = row[FeedKuaiShou.VideosMd5.Extension].ToString(),
                    CoverExtension = row[FeedKuaiShou.VideosMd5.CoverExtension].ToString(),
                });
            }
            return list;
        }

        #endregion
    }
}
