/*
 * Saves and deletes promoted-app reference data: conversion types, SDK entries, Android apps with
 * their channel packages, iOS apps, app category trees and interest tag trees. Each save method
 * turns every input object into a parameter row with a private builder. It then sends those rows
 * in one batch insert to the database index chosen from the caller's Auth. The tree builders
 * flatten nested children recursively, recording depth and parent id. Android apps use two tables,
 * and their channel-package rows are written and deleted before the app rows. Each delete method
 * matches rows on an id column and passes no condition when given no ids.
 */
using Prilarix.Common;
using QuaveNor;
using QuaveNor.Feed;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using QuaveNor.Feed.Lanmenia;
using QuaveNor.Feed.Lanmenia.Model;

namespace Prilarix.Data.V3.Huichuan
{
    /// <summary>
    ///     APP
    ///     推广APP数据
    /// </summary>
    public partial class DataMethods
    {
        #region API

        /// <summary>
        /// 更新应用转化类型数据
        /// </summary>
        /// <param name="datas">转化数据</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ListEvent(Auth auth, AdConvertInfo[] datas)
        {
            // One row per input item, in input order; a null datas array throws at the foreach,
            // while an empty one reaches Insert with no rows.
            var pas = new List<Parameters>();
            foreach (var item in datas)
            {
                pas.Add(CreateAdConvert(item));
            }
            // All rows go in a single batch insert, and the return value is the count that
            // ExecuteNonQuery reports on the database index picked from auth.
            return HuiChuan.MaterialAdConvert.Insert(pas.ToArray()).ExecuteNonQuery(GetAuthDBIndex(auth));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private ParameterArray CreateAdConvert(AdConvertInfo item)
        {
            // Maps the item field by field onto the conversion table; item.AppId fills the
            // IosAppId column, and the PassedConvertTypes collection is stored in
            // PassedAndOptimalConvertTypes as the JSON text from MyJson.SerializeObject.
            var item1 = new ParameterArray()
            {
                { HuiChuan.MaterialAdConvert.Id , item.Id },
                { HuiChuan.MaterialAdConvert.Name , item.Name },
                { HuiChuan.MaterialAdConvert.Platform , item.Platform },
                { HuiChuan.MaterialAdConvert.ConvertType , item.ConvertType },
                { HuiChuan.MaterialAdConvert.DeepConvertType , item.DeepConvertType },
                { HuiChuan.MaterialAdConvert.IosAppId , item.AppId },
                { HuiChuan.MaterialAdConvert.PackageName , item.PackageName },
                { HuiChuan.MaterialAdConvert.DownloadUrl , item.DownloadUrl },
                { HuiChuan.MaterialAdConvert.FeedbackUrl , item.FeedbackUrl },
                { HuiChuan.MaterialAdConvert.CallbackUrl , item.CallbackUrl },
                { HuiChuan.MaterialAdConvert.TrackMode , item.TrackMode },
                { HuiChuan.MaterialAdConvert.ConnectState , item.ConnectState },
                { HuiChuan.MaterialAdConvert.RoiAmount , item.RoiAmount },
                { HuiChuan.MaterialAdConvert.ConvertChainId , item.ConvertChainId },
                { HuiChuan.MaterialAdConvert.ConvertChainName , item.ConvertChainName },
                { HuiChuan.MaterialAdConvert.AppIdStr , item.AppIdStr },
                { HuiChuan.MaterialAdConvert.PassedAndOptimalConvertTypes , MyJson.SerializeObject(item.PassedConvertTypes) },
            };
            return item1;
        }

        /// <summary>
        ///     删除应用转化类型数据
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int DeleteAdConvertEvent(Auth auth, params long[] ids) => HuiChuan.MaterialAdConvert.Delete(ids == null || ids.Length == 0 ? null : HuiChuan.MaterialAdConvert.Id == ids).ExecuteNonQuery(GetAuthDBIndex(auth));

        /// <summary>
        ///     更新SDK列表
        /// </summary>
        /// <param name="datas">SDK数据</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ListSdkEvent(Auth auth, params QuaveNor.Feed.Lanmenia.Model.SdkInfo[] datas)
        {
            // Because datas is a params array, a call with only auth gives an empty array here
            // rather than null, so the loop runs zero times.
            var pas = new List<Parameters>();
            foreach (var item in datas)
            {
                pas.Add(CreateSdkInfo(item));
            }
            return HuiChuan.SdkInfo.Insert(pas.ToArray()).ExecuteNonQuery(GetAuthDBIndex(auth));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private ParameterArray CreateSdkInfo(QuaveNor.Feed.Lanmenia.Model.SdkInfo item)
        {
            // Copies the SDK fields one to one; Owner and AccountId are stored as given, with no
            // lookup.
            var item1 = new ParameterArray()
            {
                { HuiChuan.SdkInfo.Id , item.Id },
                { HuiChuan.SdkInfo.AppName , item.AppName },
                { HuiChuan.SdkInfo.AppNameCn , item.AppNameCn },
                { HuiChuan.SdkInfo.ConnectState , item.ConnectState },
                { HuiChuan.SdkInfo.AccountId , item.AccountId },
                { HuiChuan.SdkInfo.PackageName , item.PackageName },
                { HuiChuan.SdkInfo.Owner , item.Owner }, 
            };
            return item1;
        }

        /// <summary>
        ///     保存安卓应用数据
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ListEvent(Auth auth, AndroidAppInfo[] datas)
        {
            // The channel-package rows of every app are gathered into one list so they can go in a
            // single batch, separate from the app rows collected in pas.
            var channelPackages = new List<Parameters>();
            var pas = new List<Parameters>();
            foreach (var item in datas)
            {
                List<Parameters> channlePs;
                // CreateAndroidApp returns the app row and, through the out list, that app's
                // channel-package rows, which may be empty.
                pas.Add(CreateAndroidApp(item, out channlePs));
                channelPackages.AddRange(channlePs);
            }
            // The channel packages are inserted first, and the app rows are inserted only when
            // that insert reports more than zero affected rows; otherwise no app row is written
            // and -1 is returned.
            if (HuiChuan.MaterialAndroidAppChannelPackage.Insert(channelPackages.ToArray()).ExecuteNonQuery(GetAuthDBIndex(auth)) > 0)
            {
                // The result is the app insert's count alone, and channel-package rows already
                // written are not added to it.
                return HuiChuan.MaterialAndroidApp.Insert(pas.ToArray()).ExecuteNonQuery(GetAuthDBIndex(auth));
            }
            return -1;
        }

        /// <summary>
        /// 数据包对应渠道包
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Parameters CreateAndroidApp(AndroidAppInfo item, out List<Parameters> channelPkgs)
        {
            // Always assigned, even when ChannelPackages is null, so the caller can AddRange it
            // without a null check.
            channelPkgs = new List<Parameters>();
            if (item.ChannelPackages != null)
            {
                foreach (var chaintem in item.ChannelPackages)
                {
                    // Each channel-package row carries the parent's AppId, which links it to the
                    // app row and is the column DeleteAndroidAppEvent matches on.
                    var channelPkd = new ParameterArray()
                    {
                        { HuiChuan.MaterialAndroidAppChannelPackage.AppId , item.AppId },
                        { HuiChuan.MaterialAndroidAppChannelPackage.ChannelApkId , chaintem.ChannelApkId },
                        { HuiChuan.MaterialAndroidAppChannelPackage.PackageKey , chaintem.PackageKey },
                        { HuiChuan.MaterialAndroidAppChannelPackage.PackageVersion , chaintem.PackageVersion },
                        { HuiChuan.MaterialAndroidAppChannelPackage.ChannelName , chaintem.ChannelName },
                        { HuiChuan.MaterialAndroidAppChannelPackage.ChannelId , chaintem.ChannelId },
                        { HuiChuan.MaterialAndroidAppChannelPackage.TargetUrl , chaintem.TargetUrl },
                        { HuiChuan.MaterialAndroidAppChannelPackage.AndroidTargetUrl , chaintem.AndroidTargetUrl },
                        { HuiChuan.MaterialAndroidAppChannelPackage.AndroidDownloadUrl , chaintem.AndroidDownloadUrl },
                        { HuiChuan.MaterialAndroidAppChannelPackage.ApkVersionCode , chaintem.ApkVersionCode },
                        { HuiChuan.MaterialAndroidAppChannelPackage.CpType , chaintem.CpType },
                        { HuiChuan.MaterialAndroidAppChannelPackage.PermissionDetailUrl , chaintem.PermissionDetailUrl },
                        { HuiChuan.MaterialAndroidAppChannelPackage.OnlineTime , chaintem.OnlineTime },
                        { HuiChuan.MaterialAndroidAppChannelPackage.AppIcon , chaintem.AppIcon },
                    };
                    channelPkgs.Add(channelPkd);
                }
            }
            // PackageVersion and PermissionDetailUrl of the app row come from the first channel
            // package only; with a null or empty ChannelPackages both are null.
            var item1 = new ParameterArray()
            {
                { HuiChuan.MaterialAndroidApp.AppId , item.AppId },
                { HuiChuan.MaterialAndroidApp.AppName , item.AppName },
                { HuiChuan.MaterialAndroidApp.AppIcon , item.AppIcon },
                { HuiChuan.MaterialAndroidApp.MaxVersionCode , item.MaxVersionCode },
                { HuiChuan.MaterialAndroidApp.AppType , item.AppType },
                { HuiChuan.MaterialAndroidApp.AppStoreMsg , item.AppStoreMsg },
                { HuiChuan.MaterialAndroidApp.AppStoreSelectable , item.AppStoreSelectable },
                { HuiChuan.MaterialAndroidApp.PpState , item.PpState },
                { HuiChuan.MaterialAndroidApp.Developers , item.Developers },
                { HuiChuan.MaterialAndroidApp.PrivacyPolicyUrl , item.PrivacyPolicyUrl },
                { HuiChuan.MaterialAndroidApp.PackageName , item.PackageName },
                { HuiChuan.MaterialAndroidApp.PackageVersion , item.ChannelPackages?.FirstOrDefault()?.PackageVersion },
                { HuiChuan.MaterialAndroidApp.PermissionDetailUrl , item.ChannelPackages?.FirstOrDefault()?.PermissionDetailUrl },
            };
            return item1;
        }

        /// <summary>
        /// 删除推广安卓应用数据，和应用的渠道包数据
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int DeleteAndroidAppEvent(Auth auth, params long[] ids) => HuiChuan.MaterialAndroidAppChannelPackage.Delete(ids == null || ids.Length == 0 ? null : HuiChuan.MaterialAndroidAppChannelPackage.AppId == ids).ExecuteNonQuery(GetAuthDBIndex(auth)) < 0 ? -1 : HuiChuan.MaterialAndroidApp.Delete(ids == null || ids.Length == 0 ? null : HuiChuan.MaterialAndroidApp.AppId == ids).ExecuteNonQuery(GetAuthDBIndex(auth));

        /// <summary>
        /// 更新ios应用数据
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ListEvent(Auth auth, IosAppInfo[] datas)
        {
            var pas = new List<Parameters>();
            foreach (var item in datas)
            {
                pas.Add(CreateIosApp(item));
            }
            return HuiChuan.MaterialIosApp.Insert(pas.ToArray()).ExecuteNonQuery(GetAuthDBIndex(auth));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private Parameters CreateIosApp(IosAppInfo item)
        {
            // A flat copy of the iOS app fields, with State and OffReason stored as received.
            var item1 = new ParameterArray()
            {
                { HuiChuan.MaterialIosApp.AppId , item.AppId },
                { HuiChuan.MaterialIosApp.AppName , item.AppName },
                { HuiChuan.MaterialIosApp.AppIcon , item.AppIcon },
                { HuiChuan.MaterialIosApp.TargetUrl , item.TargetUrl },
                { HuiChuan.MaterialIosApp.IosTargetUrl , item.IosTargetUrl },
                { HuiChuan.MaterialIosApp.IosDownloadUrl , item.IosDownloadUrl },
                { HuiChuan.MaterialIosApp.PpIosDetailUrl , item.PpIosDetailUrl },
                { HuiChuan.MaterialIosApp.State , item.State },
                { HuiChuan.MaterialIosApp.OffReason , item.OffReason },
            };
            return item1;
        }

        /// <summary>
        ///     删除推广ios应用数据
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int DeleteIosAppEvent(Auth auth, params long[] ids) => HuiChuan.MaterialIosApp.Delete(ids == null || ids.Length == 0 ? null : HuiChuan.MaterialIosApp.AppId == ids).ExecuteNonQuery(GetAuthDBIndex(auth));


        /// <summary>
        ///     保存应用产品信息
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ListEvent(Auth auth, AppCategoryType[] datas) => HuiChuan.MaterialAppCategory.Insert(GetAppCategory(datas).ToArray()).ExecuteNonQuery(GetAuthDBIndex(auth));


        /// <summary>
        /// Flattens a category tree into rows in depth-first order, so a node's row is followed by
        /// all rows of its subtree before the next sibling. relation holds the caller's depth and
        /// starts at -1 so the top level is stored as Level 0, and parentId is null for top-level
        /// nodes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private List<Parameters> GetAppCategory(AppCategoryType[] datas, int? parentId = null, int relation = -1)
        {
            // A null or empty child array ends the recursion with no rows, so leaves need no
            // special handling.
            if (datas == null || datas.Length == 0)
            {
                return new List<Parameters>();
            }
            var ps = new List<Parameters>();
            // Example: a root with Value 1 and one child with Value 2 gives rows (Id 1, Level 0,
            // ParentId null) and (Id 2, Level 1, ParentId 1).
            relation++;
            foreach (var model in datas)
            {
                var item = new ParameterArray();
                item.Add(HuiChuan.MaterialAppCategory.Id, model.Value);
                item.Add(HuiChuan.MaterialAppCategory.Name, model.Name);
                item.Add(HuiChuan.MaterialAppCategory.Level, relation);
                item.Add(HuiChuan.MaterialAppCategory.ParentId, parentId);
                ps.Add(item.ToArray());

                // The child call receives this node's Value as its parent id and the current
                // depth, which it raises by one for the children.
                ps.AddRange(GetAppCategory(model.Children, model.Value, relation));
            }

            return ps;
        }

        /// <summary>
        ///     删除应用产品数据
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int DeleteAppCategoryEvent(Auth auth, params long[] ids) => HuiChuan.MaterialAppCategory.Delete(ids == null || ids.Length == 0 ? null : HuiChuan.MaterialAppCategory.Id == ids).ExecuteNonQuery(GetAuthDBIndex(auth));

        /// <summary>
        ///     更新兴趣标签数据
        /// </summary>
        /// <param name="datas">兴趣标签数据</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ListEvent(Auth auth, InterestType[] datas) => HuiChuan.MaterialInterest.Insert(GetInterestTypes(datas).ToArray()).ExecuteNonQuery(GetAuthDBIndex(auth));


        /// <summary>
        /// Same flattening as GetAppCategory, applied to interest tags: rows come depth-first,
        /// Level is counted from 0 at the top, and ParentId is set to the enclosing tag's Value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private List<Parameters> GetInterestTypes(InterestType[] datas, int? parentId = null, int relation = -1)
        {
            if (datas == null || datas.Length == 0)
            {
                return new List<Parameters>();
            }
            var ps = new List<Parameters>();
            // Raised once before the loop, so every sibling at one depth shares the same Level
            // value.
            relation++;
            foreach (var model in datas)
            {
                var item = new ParameterArray()
                {
                    {HuiChuan.MaterialInterest.Id, model.Value},
                    {HuiChuan.MaterialInterest.Name, model.Name},
                    {HuiChuan.MaterialInterest.Level, relation},
                    {HuiChuan.MaterialInterest.ParentId, parentId},
                };
                ps.Add(item);

                // Recursing on each tag's children right after its own row keeps parents ahead of
                // their descendants in the insert batch.
                ps.AddRange(GetInterestTypes(model.Children, model.Value, relation));
            }

            return ps;
        }


        /// <summary>
        ///     删除兴趣标签数据
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int DeleteInterestEvent(Auth auth, params long[] ids) => HuiChuan.MaterialInterest.Delete(ids == null || ids.Length == 0 ? null : HuiChuan.MaterialInterest.Id == ids).ExecuteNonQuery(GetAuthDBIndex(auth));

        #endregion
    }
}
