/*
 * Turns arrays of advertising reference data from the feed models into batches of parameter rows,
 * then inserts them into or deletes them from the Material_* tables for the account id resolved
 * from Auth. Each insert method calls a private Build* helper. The helper either maps one model to
 * one Parameter[] row, or walks a nested tree depth first and emits each node before its children
 * with a computed level. The method then sends the batch through Insert(...).ExecuteNonQuery() and
 * returns its count. Each delete method returns 0 without touching the database unless auth.Plat
 * is EPlatform.頭条磁力, builds one id condition, and runs Delete. Android apps and media logos touch
 * a second table first, and the main table is written only when that first step returns the
 * expected count.
 */
using Prilarix.Data;
using Prilarix.Data.V3;
using QuaveNor.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using TreeItem = QuaveNor.Feed.Lanmenia.Model.TreeItem;
using static Prilarix.Data.FeedHuiChuan;
using static Prilarix.Data.V3.HuiChuan;

namespace QuaveNor
{
    public partial class DataMethods : IDataMethods
    {
        #region Material_Region

        /// <summary>
        /// 地域字典类型 批量插入参数
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private List<Parameter[]> BuildRegionParameters(TreeItem[] items)
        {
            // A null or empty array yields an empty list instead of throwing, so a missing region
            // list simply produces no rows.
            if (items == null || items.Length == 0) { return new List<Parameter[]>(); }
            List<Parameter[]> pParametersList = new List<Parameter[]>();
            // Regions are mapped flat, one row per item with no recursion. The tree shape survives
            // only through each item's own Level and Parent values, which are copied as given
            // rather than computed.
            foreach (TreeItem item in items)
            {
                ParameterArray row = new ParameterArray();
                row.Add(Material_Region.Id, item.Id);
                row.Add(Material_Region.Name, item.Name);
                row.Add(Material_Region.Level, item.Level);
                row.Add(Material_Region.ParentId, item.Parent);
                pParametersList.Add(row.ToArray());
            }
            return pParametersList;
        }
        #endregion

        #region Material_AdConvert

        /// <summary>
        /// 转化途径 批量插入事件
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public int AdConvertType_AddArrayEvent(Auth auth, QuaveNor.Model.AdConvertInfo[] infoArray)
        {
            List<Parameter[]> pParametersList = new List<Parameter[]>();
            // infoArray must not be null, because foreach over a null array throws
            // NullReferenceException. An empty array is not checked here and still reaches Insert
            // with zero rows, unlike the tree-based inserts below, which return 0 early.
            foreach (QuaveNor.Model.AdConvertInfo info in infoArray)
            {
                pParametersList.Add(BuildAdConvertParameters(info));
            }
            // The whole batch goes out in one Insert call with the account id taken from auth, and
            // the method returns whatever ExecuteNonQuery reports.
            return Material_AdConvert.Insert(GetCurrentAccountId(auth), pParametersList.ToArray()).ExecuteNonQuery();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private Parameter[] BuildAdConvertParameters(QuaveNor.Model.AdConvertInfo info)
        {
            // Builds one row of eleven column/value pairs. The resulting array is the unit Insert
            // receives per record, so adding a column means adding a pair here.
            ParameterArray row = new ParameterArray();
            row.Add(Material_AdConvert.Id, info.Id);
            row.Add(Material_AdConvert.Name, info.Name);
            row.Add(Material_AdConvert.Platform, info.Platform);
            row.Add(Material_AdConvert.ConvertType, info.ConvertType);
            row.Add(Material_AdConvert.DeepConvertType, info.DeepConvertType);
            // The model's AppId fills the IosAppId column. It is the only pair in this row whose
            // column name differs from its property name.
            row.Add(Material_AdConvert.IosAppId, info.AppId);
            row.Add(Material_AdConvert.PackageName, info.PackageName);
            row.Add(Material_AdConvert.DownloadUrl, info.DownloadUrl);
            row.Add(Material_AdConvert.FeedbackUrl, info.FeedbackUrl);
            row.Add(Material_AdConvert.CallbackUrl, info.CallbackUrl);
            row.Add(Material_AdConvert.TrackMode, info.TrackMode);
            return row.ToArray();
        }

        /// <summary>
        /// 转化途径 批量删除
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public int AdConvertType_DeleteArrayEvent(Auth auth, params long[] ids)
        {
            // Deleting is limited to accounts on EPlatform.頭条磁力. Any other platform returns 0 here
            // without issuing a delete.
            if (auth.Plat != EPlatform.头条磁力) { return 0; }
            ParameterBuilder builder = new ParameterBuilder();
            // When ids is empty no Id condition is added, and Delete receives the builder with no
            // filter. With ids such as {3, 8}, a single condition compares Id against both values,
            // each converted to Value.
            if (ids.Length > 0)
            {
                builder.And(Material_AdConvert.Id == ids.Select(id => (Value)id).ToArray());
            }
            // Passes the same account id that the insert methods use, next to the filter.
            return Material_AdConvert.Delete(GetCurrentAccountId(auth), builder).ExecuteNonQuery();
        }

        #endregion

        #region Material_AndroidApp

        /// <summary>
        /// 安卓应用包 批量插入事件
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public int AndroidApp_AddArrayEvent(Auth auth, QuaveNor.Feed.Lanmenia.Model.AndroidAppInfo[] infoArray)
        {
            List<Parameter[]> pParametersList = new List<Parameter[]>();
            // Two batches are gathered in one pass: one app row per app, and the channel-package
            // rows of all apps flattened together in input order.
            List<Parameter[]> pParametersList_channelPackage = new List<Parameter[]>();
            foreach (QuaveNor.Feed.Lanmenia.Model.AndroidAppInfo app in infoArray)
            {
                // The helper returns each app's package rows through its out parameter. That list
                // is never null, so AddRange needs no guard.
                pParametersList.Add(BuildAndroidAppParameters(app, out var channelPackages));
                pParametersList_channelPackage.AddRange(channelPackages);
            }
            // Channel-package rows are written before the app rows, and the app rows are written
            // only when that insert reports at least one affected row. An empty channel-package
            // batch (no app carries packages) skips that insert and goes straight to the app
            // rows.
            if (pParametersList_channelPackage.Count == 0 || Material_AndroidApp_ChannelPackage.Insert(GetCurrentAccountId(auth), pParametersList_channelPackage.ToArray()).ExecuteNonQuery() > 0)
            {
                return Material_AndroidApp.Insert(GetCurrentAccountId(auth), pParametersList.ToArray()).ExecuteNonQuery();
            }
            // -1 marks the case where the channel-package insert reported no affected rows, in
            // which case the app rows are never written.
            return -1;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private Parameter[] BuildAndroidAppParameters(QuaveNor.Feed.Lanmenia.Model.AndroidAppInfo app, out List<Parameter[]> pParametersList_ChannelPackage)
        {
            // The out list is created first so it comes back empty rather than null when the app
            // has no channel packages.
            pParametersList_ChannelPackage = new List<Parameter[]>();
            if (app.ChannelPackages != null)
            {
                foreach (QuaveNor.Feed.Lanmenia.Model.ChannelPackage package in app.ChannelPackages)
                {
                    ParameterArray packageRow = new ParameterArray();
                    // Every package row carries the owning app's AppId, which is the only value
                    // tying a package to its app in the rows built here.
                    packageRow.Add(Material_AndroidApp_ChannelPackage.AppId, app.AppId);
                    packageRow.Add(Material_AndroidApp_ChannelPackage.ChannelApkId, package.ChannelApkId);
                    packageRow.Add(Material_AndroidApp_ChannelPackage.PackageKey, package.PackageKey);
                    packageRow.Add(Material_AndroidApp_ChannelPackage.PackageVersion, package.PackageVersion);
                    packageRow.Add(Material_AndroidApp_ChannelPackage.ChannelName, package.ChannelName);
                    packageRow.Add(Material_AndroidApp_ChannelPackage.ChannelId, package.ChannelId);
                    packageRow.Add(Material_AndroidApp_ChannelPackage.TargetUrl, package.TargetUrl);
                    packageRow.Add(Material_AndroidApp_ChannelPackage.AndroidTargetUrl, package.AndroidTargetUrl);
                    packageRow.Add(Material_AndroidApp_ChannelPackage.AndroidDownloadUrl, package.AndroidDownloadUrl);
                    packageRow.Add(Material_AndroidApp_ChannelPackage.ApkVersionCode, package.ApkVersionCode);
                    packageRow.Add(Material_AndroidApp_ChannelPackage.CpType, package.CpType);
                    pParametersList_ChannelPackage.Add(packageRow.ToArray());
                }
            }
            // The app row is built after its package rows and is the method's return value. It
            // holds eight columns copied from same-named properties.
            ParameterArray builder = new ParameterArray();
            builder.Add(Material_AndroidApp.AppId, app.AppId);
            builder.Add(Material_AndroidApp.AppName, app.AppName);
            builder.Add(Material_AndroidApp.AppIcon, app.AppIcon);
            builder.Add(Material_AndroidApp.MaxVersionCode, app.MaxVersionCode);
            builder.Add(Material_AndroidApp.AppType, app.AppType);
            builder.Add(Material_AndroidApp.AppStoreMsg, app.AppStoreMsg);
            builder.Add(Material_AndroidApp.AppStoreSelectable, app.AppStoreSelectable);
            builder.Add(Material_AndroidApp.PpState, app.PpState);
            return builder.ToArray();
        }

        /// <summary>
        /// 安卓应用包 批量删除
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public int AndroidApp_DeleteArrayEvent(Auth auth, params long[] ids)
        {
            // Same platform gate as the other deletes: anything but EPlatform.頭条磁力 returns 0 and
            // neither table is touched.
            if (auth.Plat != EPlatform.头条磁力) { return 0; }
            ParameterBuilder builder = new ParameterBuilder();
            // A second builder is needed because the same id list must be compared against the
            // AppId column of each table separately. With empty ids both builders stay without a
            // filter.
            var builder2 = new ParameterBuilder();
            if (ids.Length > 0)
            {
                builder.And(Material_AndroidApp.AppId == ids.Select(id => (Value)id).ToArray());
                builder2.And(Material_AndroidApp_ChannelPackage.AppId == ids.Select(id => (Value)id).ToArray());
            }
            // Channel packages are deleted before the apps, the reverse of the insert order. The
            // app delete runs only when that first call returns zero or more; otherwise the method
            // returns -1.
            if (Material_AndroidApp_ChannelPackage.Delete(GetCurrentAccountId(auth), builder2).ExecuteNonQuery() >= 0)
            {
                return Material_AndroidApp.Delete(GetCurrentAccountId(auth), builder).ExecuteNonQuery();
            }
            return -1;
        }

        #endregion

        #region Material_IosApp

        /// <summary>
        /// Ios应用包 批量插入事件
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public int IosApp_AddArrayEvent(Auth auth, QuaveNor.Feed.Lanmenia.Model.IosAppInfo[] infoArray)
        {
            List<Parameter[]> pParametersList = new List<Parameter[]>();
            // infoArray must not be null for the same foreach reason as the other flat inserts,
            // and an empty array still reaches Insert.
            foreach (QuaveNor.Feed.Lanmenia.Model.IosAppInfo app in infoArray)
            {
                pParametersList.Add(BuildIosAppParameters(app));
            }
            // One Insert call for the whole batch under the account id from auth.
            return Material_IosApp.Insert(GetCurrentAccountId(auth), pParametersList.ToArray()).ExecuteNonQuery();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private Parameter[] BuildIosAppParameters(QuaveNor.Feed.Lanmenia.Model.IosAppInfo app)
        {
            // Nine columns, each copied directly from the matching property with no defaulting, so
            // null model values go into the row as they are.
            ParameterArray ppa = new ParameterArray();
            ppa.Add(Material_IosApp.AppId, app.AppId);
            ppa.Add(Material_IosApp.AppName, app.AppName);
            ppa.Add(Material_IosApp.AppIcon, app.AppIcon);
            ppa.Add(Material_IosApp.TargetUrl, app.TargetUrl);
            ppa.Add(Material_IosApp.IosTargetUrl, app.IosTargetUrl);
            ppa.Add(Material_IosApp.IosDownloadUrl, app.IosDownloadUrl);
            ppa.Add(Material_IosApp.PpIosDetailUrl, app.PpIosDetailUrl);
            ppa.Add(Material_IosApp.State, app.State);
            ppa.Add(Material_IosApp.OffReason, app.OffReason);
            return ppa.ToArray();
        }

        /// <summary>
        /// Ios应用包 批量删除
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public int IosApp_DeleteArrayEvent(Auth auth, params long[] ids)
        {
            // Only EPlatform.頭条磁力 accounts reach the delete; others get 0.
            if (auth.Plat != EPlatform.头条磁力) { return 0; }
            ParameterBuilder builder = new ParameterBuilder();
            if (ids.Length > 0)
            {
                // iOS apps are matched on AppId, not on an Id column.
                builder.And(Material_IosApp.AppId == ids.Select(id => (Value)id).ToArray());
            }
            return Material_IosApp.Delete(GetCurrentAccountId(auth), builder).ExecuteNonQuery();
        }

        #endregion

        #region Material_AppCategory

        /// <summary>
        /// 应用分类 批量插入事件
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public int AppCategory_AddArrayEvent(Auth auth, QuaveNor.Feed.Lanmenia.Model.AppCategoryType[] infoArray)
        {
            // The entire category tree is flattened into one batch before anything is written.
            List<Parameter[]> pParametersList = this.BuildAppCategoryParameters(infoArray);
            // An empty batch, which includes a null or empty input array, returns 0 and skips
            // Insert entirely.
            if (pParametersList.Count <= 0) { return 0; }
            return Material_AppCategory.Insert(GetCurrentAccountId(auth), pParametersList.ToArray()).ExecuteNonQuery();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private List<Parameter[]> BuildAppCategoryParameters(QuaveNor.Feed.Lanmenia.Model.AppCategoryType[] categories, int? parentId = default, int level = -1)
        {
            if (categories == null || categories.Length == 0) { return new List<Parameter[]>(); }
            List<Parameter[]> pParametersList = new List<Parameter[]>();
            // level starts at -1, so this increment puts top-level categories at 0. Each recursive
            // call receives the already raised value and raises it again for the next depth.
            level++;
            foreach (QuaveNor.Feed.Lanmenia.Model.AppCategoryType category in categories)
            {
                ParameterArray row = new ParameterArray();
                row.Add(Material_AppCategory.Id, category.Value);
                row.Add(Material_AppCategory.Name, category.Name);
                row.Add(Material_AppCategory.Level, level);
                // parentId is null at the top level because of its default, and below that it is
                // the parent's Value passed down by the recursive call.
                row.Add(Material_AppCategory.ParentId, parentId);
                pParametersList.Add(row.ToArray());
                // Children are appended right after their parent, giving depth-first pre-order.
                // For A (Value 1) with child B (Value 5) and grandchild C (Value 9), rows come out
                // as A level 0 parent null, B level 1 parent 1, C level 2 parent 5.
                pParametersList.AddRange(this.BuildAppCategoryParameters(category.Children, category.Value, level));
            }
            return pParametersList;
        }

        /// <summary>
        /// 应用分类 批量删除
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public int AppCategory_DeleteArrayEvent(Auth auth, params long[] ids)
        {
            // Platform gate: non-EPlatform.頭条磁力 accounts return 0 and nothing is deleted.
            if (auth.Plat != EPlatform.头条磁力) { return 0; }
            ParameterBuilder builder = new ParameterBuilder();
            if (ids.Length > 0)
            {
                builder.And(Material_AppCategory.Id == ids.Select(id => (Value)id).ToArray());
            }
            return Material_AppCategory.Delete(GetCurrentAccountId(auth), builder).ExecuteNonQuery();
        }
        #endregion

        #region Material_Interest

        /// <summary>
        /// 定向标签 批量插入事件
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public int Interest_AddArrayEvent(Auth auth, QuaveNor.Feed.Lanmenia.Model.InterestType[] infoArray)
        {
            // Flattens the full interest tree into one batch, with levels and parent ids worked
            // out by the helper.
            List<Parameter[]> pParametersList = this.BuildInterestParameters(infoArray);
            // An empty result, including null input, returns 0 without calling Insert.
            if (pParametersList.Count <= 0) { return 0; }
            return Material_Interest.Insert(GetCurrentAccountId(auth), pParametersList.ToArray()).ExecuteNonQuery();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private List<Parameter[]> BuildInterestParameters(QuaveNor.Feed.Lanmenia.Model.InterestType[] interests, int? parentId = default, int level = -1)
        {
            if (interests == null || interests.Length == 0) { return new List<Parameter[]>(); }
            List<Parameter[]> pParametersList = new List<Parameter[]>();
            // Same level scheme as the category tree: roots get 0, and each nested call adds one
            // to the value it was handed.
            level++;
            foreach (QuaveNor.Feed.Lanmenia.Model.InterestType interest in interests)
            {
                ParameterArray row = new ParameterArray();
                row.Add(Material_Interest.Id, interest.Value);
                row.Add(Material_Interest.Name, interest.Name);
                row.Add(Material_Interest.Level, level);
                row.Add(Material_Interest.ParentId, parentId);
                pParametersList.Add(row.ToArray());
                // Each child list is recursed with the current interest's Value as its parent id,
                // so a child's ParentId always equals the Value of the row emitted just before its
                // siblings' subtree.
                pParametersList.AddRange(this.BuildInterestParameters(interest.Children, interest.Value, level));
            }
            return pParametersList;
        }

        /// <summary>
        /// 定向标签 批量删除
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public int Interest_DeleteArrayEvent(Auth auth, params long[] ids)
        {
            // Returns 0 without deleting for any platform other than EPlatform.頭条磁力.
            if (auth.Plat != EPlatform.头条磁力) { return 0; }
            ParameterBuilder builder = new ParameterBuilder();
            if (ids.Length > 0)
            {
                builder.And(Material_Interest.Id == ids.Select(id => (Value)id).ToArray());
            }
            return Material_Interest.Delete(GetCurrentAccountId(auth), builder).ExecuteNonQuery();
        }

        #endregion

        #region Material_ConvertMonitor

        /// <summary>
        /// Iso转化 批量插入事件
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public int ConvertMonitorType_AddArrayEvent(Auth auth, QuaveNor.Feed.Lanmenia.Model.ConvertMonitorType[] infoArray)
        {
            List<Parameter[]> pParametersList = new List<Parameter[]>();
            // infoArray must not be null, because the foreach would throw, and an empty array is
            // still passed on to Insert.
            foreach (QuaveNor.Feed.Lanmenia.Model.ConvertMonitorType info in infoArray)
            {
                pParametersList.Add(BuildConvertMonitorParameters(info));
            }
            return Material_ConvertMonitor.Insert(GetCurrentAccountId(auth), pParametersList.ToArray()).ExecuteNonQuery();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private Parameter[] BuildConvertMonitorParameters(QuaveNor.Feed.Lanmenia.Model.ConvertMonitorType info)
        {
            // Four columns per record, copied straight from the model with no tree handling.
            ParameterArray row = new ParameterArray();
            row.Add(Material_ConvertMonitor.Id, info.Id);
            row.Add(Material_ConvertMonitor.Name, info.Name);
            row.Add(Material_ConvertMonitor.ObjType, info.ObjType);
            row.Add(Material_ConvertMonitor.LanKey, info.LanKey);
            return row.ToArray();
        }

        /// <summary>
        /// Iso转化 批量删除
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public int ConvertMonitorType_DeleteArrayEvent(Auth auth, params long[] ids)
        {
            // Only EPlatform.頭条磁力 accounts proceed to the delete; the rest get 0.
            if (auth.Plat != EPlatform.头条磁力) { return 0; }
            ParameterBuilder builder = new ParameterBuilder();
            if (ids.Length > 0)
            {
                builder.And(Material_ConvertMonitor.Id == ids.Select(id => (Value)id).ToArray());
            }
            return Material_ConvertMonitor.Delete(GetCurrentAccountId(auth), builder).ExecuteNonQuery();
        }

        #endregion

        #region Material_CreativeIndustryTree

        /// <summary>
        /// 广告行业分类 批量插入事件
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public int CreativeIndustryTree_AddArrayEvent(Auth auth, QuaveNor.Feed.Lanmenia.Model.CreativeIndustryTree[] infoArray)
        {
            // Flattens the industry tree into one batch before the insert.
            List<Parameter[]> pParametersList = this.BuildCreativeIndustryParameters(infoArray);
            // Nothing to write, including a null input array, returns 0 and skips Insert.
            if (pParametersList.Count <= 0) { return 0; }
            return Material_CreativeIndustryTree.Insert(GetCurrentAccountId(auth), pParametersList.ToArray()).ExecuteNonQuery();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private List<Parameter[]> BuildCreativeIndustryParameters(QuaveNor.Feed.Lanmenia.Model.CreativeIndustryTree[] industries, int level = -1)
        {
            if (industries == null || industries.Length == 0) { return new List<Parameter[]>(); }
            List<Parameter[]> pParametersList = new List<Parameter[]>();
            // Level is derived from depth as in the other trees, but no parent id is passed down.
            // Each node's own ParentId is stored instead.
            level++;
            foreach (QuaveNor.Feed.Lanmenia.Model.CreativeIndustryTree industry in industries)
            {
                ParameterArray row = new ParameterArray();
                row.Add(Material_CreativeIndustryTree.Id, industry.Value);
                row.Add(Material_CreativeIndustryTree.Name, industry.Name);
                row.Add(Material_CreativeIndustryTree.Level, level);
                // Non-null ParentId values of zero or below are stored as null, so a root marked 0
                // or -1 is saved as having no parent. Null stays null, and a positive id such as
                // 12 is kept as 12.
                row.Add(Material_CreativeIndustryTree.ParentId, (industry.ParentId != null && industry.ParentId <= 0) ? null : industry.ParentId);
                pParametersList.Add(row.ToArray());
                // Children are recursed with the current level only. Their parent link comes from
                // their own ParentId field, not from this node's Value.
                pParametersList.AddRange(this.BuildCreativeIndustryParameters(industry.Children, level));
            }
            return pParametersList;
        }

        /// <summary>
        /// 广告行业分类 批量删除
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public int CreativeIndustryTree_DeleteArrayEvent(Auth auth, params long[] ids)
        {
            // Returns 0 without deleting unless the account is on EPlatform.頭条磁力.
            if (auth.Plat != EPlatform.头条磁力) { return 0; }
            ParameterBuilder builder = new ParameterBuilder();
            if (ids.Length > 0)
            {
                builder.And(Material_CreativeIndustryTree.Id == ids.Select(id => (Value)id).ToArray());
            }
            return Material_CreativeIndustryTree.Delete(GetCurrentAccountId(auth), builder).ExecuteNonQuery();
        }

        #endregion

        #region Material_McLogo

        /// <summary>
        /// 媒体LOGO 批量插入事件
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public int McLogo_AddArrayEvent(Auth auth, QuaveNor.Feed.Lanmenia.Model.McLogo[] infoArray)
        {
            List<Parameter[]> pParametersList = new List<Parameter[]>();
            // infoArray must not be null; as with the other flat inserts, an empty array still
            // reaches Insert.
            foreach (QuaveNor.Feed.Lanmenia.Model.McLogo logo in infoArray)
            {
                pParametersList.Add(BuildMcLogoParameters(logo));
            }
            return Material_McLogo.Insert(GetCurrentAccountId(auth), pParametersList.ToArray()).ExecuteNonQuery();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private Parameter[] BuildMcLogoParameters(QuaveNor.Feed.Lanmenia.Model.McLogo logo)
        {
            // Logos are keyed by LogoId. The row holds four columns copied from the model.
            ParameterArray row = new ParameterArray();
            row.Add(Material_McLogo.LogoId, logo.LogoId);
            row.Add(Material_McLogo.LogoName, logo.LogoName);
            row.Add(Material_McLogo.AuditState, logo.AuditState);
            row.Add(Material_McLogo.LogoUrl, logo.LogoUrl);
            return row.ToArray();
        }

        /// <summary>
        /// 媒体LOGO 批量删除
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public int McLogo_DeleteArrayEvent(Auth auth, params long[] ids)
        {
            // Platform gate as elsewhere: 0 for anything but EPlatform.頭条磁力, before either delete
            // step.
            if (auth.Plat != EPlatform.头条磁力) { return 0; }
            ParameterBuilder builder = new ParameterBuilder();
            if (ids.Length > 0)
            {
                // The filter targets LogoId, matching the key used when rows are inserted.
                builder.And(Material_McLogo.LogoId == ids.Select(id => (Value)id).ToArray());
            }
            // With ids present, LogoMd5_DeleteArrayEvent is called first with the same auth, the
            // ids and true, and the logo delete runs only if that call returns zero or more. With
            // no ids, that step is skipped and the unfiltered builder goes straight to Delete.
            if (ids.Length == 0 || this.LogoMd5_DeleteArrayEvent(auth, ids, true) >= 0)
            {
                return Material_McLogo.Delete(GetCurrentAccountId(auth), builder).ExecuteNonQuery();
            }
            // -1 means the LogoMd5_DeleteArrayEvent step returned a negative result, and no logo
            // rows were deleted.
            return -1;
        }

        #endregion

    }
}
