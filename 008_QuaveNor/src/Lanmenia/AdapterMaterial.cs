/*
 * Converts material data between the lowercase-field classes nested in the API's MaterialService
 * and CampaignService and the PascalCase classes of the Feed model, with one static method per
 * shape and direction. Methods named To build Feed model objects from API objects, and methods
 * named Get build API objects from Feed model objects. The one exception is GetRecommendFilter,
 * which reads a QuaveNor.Model object. A null input always returns null. Array and list inputs
 * yield a new array of the same length, filled in input order with new objects whose fields are
 * copied one by one, while tree types call themselves on their children and composite types call
 * sibling converters for nested parts. The class holds no fields, so its methods share no state
 * and can be called in any order.
 */
using System.Runtime.CompilerServices;
using QuaveNor.Model;
using System;
using static QuaveNor.Lanmenia.Api.CampaignService;
using static QuaveNor.Lanmenia.Api.MaterialService;
using System.Collections.Generic;

namespace QuaveNor.Lanmenia
{
    /// <summary>
    /// 信息流Api 转换
    /// </summary>
    public class AdapterMaterial
    {
        /// <summary>
        /// 转换广告主行业
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static QuaveNor.Feed.Lanmenia.Model.TreeItem[] ToTreeItem(QuaveNor.Lanmenia.Api.MaterialService.TreeItem[] datas, int? parent = null, int level = 0)
        {
            // Null in, null out. A leaf whose children list is null therefore gets null Children
            // rather than an empty array, and this check is also what ends the recursion below.
            if (datas == null)
            {
                return null;
            }
            // The result has exactly one slot per input node, so an empty input gives an empty
            // array, not null.
            QuaveNor.Feed.Lanmenia.Model.TreeItem[] reDatas = new QuaveNor.Feed.Lanmenia.Model.TreeItem[datas.Length];
            for (int i = 0; i < datas.Length; i++)
            {
                // Each node is rebuilt with its id and name, and its children are converted by a
                // recursive call. That call passes this node's value as parent and the level plus
                // one: a root visited at level 0 has its children visited at level 1 and its
                // grandchildren at level 2. Recursion goes as deep as the tree, and a null element
                // in datas throws NullReferenceException when its value is read.
                reDatas[i] = new QuaveNor.Feed.Lanmenia.Model.TreeItem()
                {
                    Id = datas[i].value,
                    Name = datas[i].name,
                    Children = ToTreeItem(datas[i].children, datas[i].value, level: level + 1)
                };
            }
            return reDatas;
        }

        // 转换广告主行业推广目的列表
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static AdConvertInfo[] ToAdConvertType(QuaveNor.Lanmenia.Api.MaterialService.AdConvertType[] datas)
        {
            // Flat list with no recursion: each advertiser conversion entry keeps its id, name,
            // platform and both conversion types.
            if (datas == null)
            {
                return null;
            }
            // Output index i always holds the conversion of input index i, so callers can pair
            // results with the source array by position.
            AdConvertInfo[] reDatas = new AdConvertInfo[datas.Length];
            for (int i = 0; i < datas.Length; i++)
            {
                reDatas[i] = new AdConvertInfo()
                {
                    Id = datas[i].id,
                    Name = datas[i].name,
                    Platform = datas[i].platform,
                    ConvertType = datas[i].convertType,
                    DeepConvertType = datas[i].deepConvertType
                };
            }
            return reDatas;
        }

        // 获取人群资产-基础信息-兴趣数据
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static QuaveNor.Feed.Lanmenia.Model.InterestType[] ToInterestType(QuaveNor.Lanmenia.Api.MaterialService.InterestType[] datas)
        {
            // Same null rule as the other converters: a missing interest list yields null, not an
            // empty array.
            if (datas == null)
            {
                return null;
            }
            QuaveNor.Feed.Lanmenia.Model.InterestType[] reDatas = new QuaveNor.Feed.Lanmenia.Model.InterestType[datas.Length];
            for (int i = 0; i < datas.Length; i++)
            {
                // Interest categories nest, and children go through this same method. A node whose
                // children is an empty array gets an empty Children array, while a node whose
                // children is null gets null Children.
                reDatas[i] = new QuaveNor.Feed.Lanmenia.Model.InterestType()
                {
                    Value = datas[i].value,
                    Name = datas[i].name,
                    Children = ToInterestType(datas[i].children)
                };
            }
            return reDatas;
        }

        // 获取app列表
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static QuaveNor.Feed.Lanmenia.Model.AndroidAppInfo[] ToAndroidApp(QuaveNor.Lanmenia.Api.MaterialService.AndroidApp[] datas)
        {
            // A null app list gives null, so callers must check the result before reading Length.
            if (datas == null)
            {
                return null;
            }
            QuaveNor.Feed.Lanmenia.Model.AndroidAppInfo[] reDatas = new QuaveNor.Feed.Lanmenia.Model.AndroidAppInfo[datas.Length];
            for (int i = 0; i < datas.Length; i++)
            {
                // Each app's channel packages go through ToChannelPackage, which returns null when
                // an app has none. ChannelPackages on a result can therefore be null even when the
                // app itself is present.
                reDatas[i] = new QuaveNor.Feed.Lanmenia.Model.AndroidAppInfo()
                {
                    AppId = datas[i].appId,
                    AppName = datas[i].appName,
                    AppIcon = datas[i].appIcon,
                    MaxVersionCode = datas[i].maxVersionCode,
                    AppType = datas[i].appType,
                    AppStoreMsg = datas[i].appStoreMsg,
                    AppStoreSelectable = datas[i].appStoreSelectable,
                    ChannelPackages = ToChannelPackage(datas[i].channelPackages),
                    PpState = datas[i].ppState
                };
            }
            return reDatas;
        }

        // 获取Ios应用
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static QuaveNor.Feed.Lanmenia.Model.IosAppInfo ToIosApp(QuaveNor.Lanmenia.Api.MaterialService.IosApp data)
        {
            // Works on a single object rather than an array; null in gives null out.
            if (data == null)
            {
                return null;
            }
            // Nine fields are copied straight across. GetIosApp below maps the same nine in the
            // opposite direction, so a field added to one side must be added to both for it to
            // survive a round trip.
            var reData = new QuaveNor.Feed.Lanmenia.Model.IosAppInfo()
            {
                AppId = data.appId,
                AppName = data.appName,
                AppIcon = data.appIcon,
                TargetUrl = data.targetUrl,
                IosTargetUrl = data.iosTargetUrl,
                IosDownloadUrl = data.iosDownloadUrl,
                PpIosDetailUrl = data.ppIosDetailUrl,
                State = data.state,
                OffReason = data.offReason,
            };
            return reData;
        }

        // 获取Ios应用
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static QuaveNor.Lanmenia.Api.MaterialService.IosApp GetIosApp(QuaveNor.Feed.Lanmenia.Model.IosAppInfo data)
        {
            // Reverse of ToIosApp, keeping the same null rule.
            if (data == null)
            {
                return null;
            }
            // Builds the API shape from the Feed model field by field, including state and
            // offReason, with no checks on the values.
            var reData = new QuaveNor.Lanmenia.Api.MaterialService.IosApp()
            {
                appId = data.AppId,
                appName = data.AppName,
                appIcon = data.AppIcon,
                targetUrl = data.TargetUrl,
                iosTargetUrl = data.IosTargetUrl,
                iosDownloadUrl = data.IosDownloadUrl,
                ppIosDetailUrl = data.PpIosDetailUrl,
                state = data.State,
                offReason = data.OffReason
            };
            return reData;
        }

        // 渠道包
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static QuaveNor.Feed.Lanmenia.Model.ChannelPackage[] ToChannelPackage(QuaveNor.Lanmenia.Api.MaterialService.ChannelPackage[] datas)
        {
            // Called from ToAndroidApp for each app, so a null here becomes a null ChannelPackages
            // there.
            if (datas == null)
            {
                return null;
            }
            QuaveNor.Feed.Lanmenia.Model.ChannelPackage[] reDatas = new QuaveNor.Feed.Lanmenia.Model.ChannelPackage[datas.Length];
            for (int i = 0; i < datas.Length; i++)
            {
                // Ten fields are copied as they are. GetChannelPackage lists the same ten in the
                // reverse direction, and the two must be kept in step.
                reDatas[i] = new QuaveNor.Feed.Lanmenia.Model.ChannelPackage()
                {
                    ChannelApkId = datas[i].channelApkId,
                    PackageKey = datas[i].packageKey,
                    PackageVersion = datas[i].packageVersion,
                    ChannelName = datas[i].channelName,
                    ChannelId = datas[i].channelId,
                    TargetUrl = datas[i].targetUrl,
                    AndroidTargetUrl = datas[i].androidTargetUrl,
                    AndroidDownloadUrl = datas[i].androidDownloadUrl,
                    ApkVersionCode = datas[i].apkVersionCode,
                    CpType = datas[i].cpType
                };
            }
            return reDatas;
        }

        // 渠道包
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static QuaveNor.Lanmenia.Api.MaterialService.ChannelPackage[] GetChannelPackage(QuaveNor.Feed.Lanmenia.Model.ChannelPackage[] datas)
        {
            // Reverse of ToChannelPackage; null input gives null output.
            if (datas == null)
            {
                return null;
            }
            QuaveNor.Lanmenia.Api.MaterialService.ChannelPackage[] reDatas = new QuaveNor.Lanmenia.Api.MaterialService.ChannelPackage[datas.Length];
            for (int i = 0; i < datas.Length; i++)
            {
                // Package identity, channel data, both URL pairs, the version code and cpType are
                // carried back to the API names one for one.
                reDatas[i] = new QuaveNor.Lanmenia.Api.MaterialService.ChannelPackage()
                {
                    channelApkId = datas[i].ChannelApkId,
                    packageKey = datas[i].PackageKey,
                    packageVersion = datas[i].PackageVersion,
                    channelName = datas[i].ChannelName,
                    channelId = datas[i].ChannelId,
                    targetUrl = datas[i].TargetUrl,
                    androidTargetUrl = datas[i].AndroidTargetUrl,
                    androidDownloadUrl = datas[i].AndroidDownloadUrl,
                    apkVersionCode = datas[i].ApkVersionCode,
                    cpType = datas[i].CpType
                };
            }
            return reDatas;
        }

        // 获取应用类型
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static QuaveNor.Feed.Lanmenia.Model.AppCategoryType[] ToAppCategoryType(QuaveNor.Lanmenia.Api.MaterialService.AppCategoryType[] datas)
        {
            // Null in, null out, at every depth of the category tree.
            if (datas == null)
            {
                return null;
            }
            QuaveNor.Feed.Lanmenia.Model.AppCategoryType[] reDatas = new QuaveNor.Feed.Lanmenia.Model.AppCategoryType[datas.Length];
            for (int i = 0; i < datas.Length; i++)
            {
                // Recursive like ToInterestType: null children stay null and empty children stay
                // empty at every level.
                reDatas[i] = new QuaveNor.Feed.Lanmenia.Model.AppCategoryType()
                {
                    Value = datas[i].value,
                    Name = datas[i].name,
                    Children = ToAppCategoryType(datas[i].children)
                };
            }
            return reDatas;
        }

        // 获取应用类型
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static QuaveNor.Lanmenia.Api.MaterialService.AppCategoryType[] GetAppCategoryType(QuaveNor.Feed.Lanmenia.Model.AppCategoryType[] datas)
        {
            // Reverse of ToAppCategoryType, keeping the same null rule.
            if (datas == null)
            {
                return null;
            }
            QuaveNor.Lanmenia.Api.MaterialService.AppCategoryType[] reDatas = new QuaveNor.Lanmenia.Api.MaterialService.AppCategoryType[datas.Length];
            for (int i = 0; i < datas.Length; i++)
            {
                // Recurses through Children, so a category tree of any depth is rebuilt in the API
                // shape with the same nesting and order.
                reDatas[i] = new QuaveNor.Lanmenia.Api.MaterialService.AppCategoryType()
                {
                    value = datas[i].Value,
                    name = datas[i].Name,
                    children = GetAppCategoryType(datas[i].Children)
                };
            }
            return reDatas;
        }

        // 优化目标类型
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static QuaveNor.Feed.Lanmenia.Model.ConvertMonitorType[] ToConvertMonitorType(QuaveNor.Lanmenia.Api.MaterialService.ConvertMonitorType[] datas)
        {
            // Flat conversion of optimization target types, with null handled as in the other
            // converters.
            if (datas == null)
            {
                return null;
            }
            QuaveNor.Feed.Lanmenia.Model.ConvertMonitorType[] reDatas = new QuaveNor.Feed.Lanmenia.Model.ConvertMonitorType[datas.Length];
            for (int i = 0; i < datas.Length; i++)
            {
                // ObjType and LanKey are copied as they are, with no lookup or translation.
                reDatas[i] = new QuaveNor.Feed.Lanmenia.Model.ConvertMonitorType()
                {
                    Id = datas[i].id,
                    Name = datas[i].name,
                    ObjType = datas[i].objType,
                    LanKey = datas[i].lanKey
                };
            }
            return reDatas;
        }

        // 优化目标类型
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static QuaveNor.Lanmenia.Api.MaterialService.ConvertMonitorType[] GetConvertMonitorType(QuaveNor.Feed.Lanmenia.Model.ConvertMonitorType[] datas)
        {
            // Reverse of ToConvertMonitorType; a null array gives null.
            if (datas == null)
            {
                return null;
            }
            QuaveNor.Lanmenia.Api.MaterialService.ConvertMonitorType[] reDatas = new QuaveNor.Lanmenia.Api.MaterialService.ConvertMonitorType[datas.Length];
            for (int i = 0; i < datas.Length; i++)
            {
                // Same four fields as ToConvertMonitorType, mapped back to the API names.
                reDatas[i] = new QuaveNor.Lanmenia.Api.MaterialService.ConvertMonitorType()
                {
                    id = datas[i].Id,
                    name = datas[i].Name,
                    objType = datas[i].ObjType,
                    lanKey = datas[i].LanKey
                };
            }
            return reDatas;
        }

        // 获取创意类目
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static QuaveNor.Feed.Lanmenia.Model.CreativeIndustryTree[] ToCreativeIndustryTree(QuaveNor.Lanmenia.Api.MaterialService.CreativeIndustryTree[] datas)
        {
            // Null input gives null, which also stops the recursion on leaf categories.
            if (datas == null)
            {
                return null;
            }
            QuaveNor.Feed.Lanmenia.Model.CreativeIndustryTree[] reDatas = new QuaveNor.Feed.Lanmenia.Model.CreativeIndustryTree[datas.Length];
            for (int i = 0; i < datas.Length; i++)
            {
                // Besides the recursive Children, each node keeps the ParentId reported by the
                // source. The method does not check that ParentId matches the node it is nested
                // under.
                reDatas[i] = new QuaveNor.Feed.Lanmenia.Model.CreativeIndustryTree()
                {
                    Value = datas[i].value,
                    Name = datas[i].name,
                    Children = ToCreativeIndustryTree(datas[i].children),
                    ParentId = datas[i].parentId
                };
            }
            return reDatas;
        }

        // 获取创意类目
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static QuaveNor.Lanmenia.Api.MaterialService.CreativeIndustryTree[] GetCreativeIndustryTree(QuaveNor.Feed.Lanmenia.Model.CreativeIndustryTree[] datas)
        {
            // Reverse of ToCreativeIndustryTree; null handling is the same.
            if (datas == null)
            {
                return null;
            }
            QuaveNor.Lanmenia.Api.MaterialService.CreativeIndustryTree[] reDatas = new QuaveNor.Lanmenia.Api.MaterialService.CreativeIndustryTree[datas.Length];
            for (int i = 0; i < datas.Length; i++)
            {
                // Children are rebuilt recursively and parentId is copied back unchanged, so the
                // nesting and the stored parent ids travel independently.
                reDatas[i] = new QuaveNor.Lanmenia.Api.MaterialService.CreativeIndustryTree()
                {
                    value = datas[i].Value,
                    name = datas[i].Name,
                    children = GetCreativeIndustryTree(datas[i].Children),
                    parentId = datas[i].ParentId
                };
            }
            return reDatas;
        }

        // 获取创意图片
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static QuaveNor.Feed.Lanmenia.Model.McLogo[] ToMcLogo(QuaveNor.Lanmenia.Api.MaterialService.McLogo[] datas)
        {
            // This overload reads logos returned by the API; the overload below reads uploaded
            // images.
            if (datas == null)
            {
                return null;
            }
            QuaveNor.Feed.Lanmenia.Model.McLogo[] reDatas = new QuaveNor.Feed.Lanmenia.Model.McLogo[datas.Length];
            for (int i = 0; i < datas.Length; i++)
            {
                // The numeric audit state is cast to the nullable EAuditStatus enum. Null stays
                // null, and a number such as 2 becomes the enum value 2, since a C# enum cast does
                // not check that the value names a member.
                reDatas[i] = new QuaveNor.Feed.Lanmenia.Model.McLogo()
                {
                    LogoId = datas[i].logoId,
                    LogoName = datas[i].logoName,
                    AuditState = (QuaveNor.Feed.Lanmenia.EAuditStatus?)datas[i].auditState,
                    LogoUrl = datas[i].logoUrl
                };
            }
            return reDatas;
        }

        // 获取创意图片
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static QuaveNor.Feed.Lanmenia.Model.McLogo[] ToMcLogo(QuaveNor.Lanmenia.Api.MaterialService.UploadImage[] datas)
        {
            // This overload builds logos from uploaded images, keeping the same null rule.
            if (datas == null)
            {
                return null;
            }
            QuaveNor.Feed.Lanmenia.Model.McLogo[] reDatas = new QuaveNor.Feed.Lanmenia.Model.McLogo[datas.Length];
            for (int i = 0; i < datas.Length; i++)
            {
                // The upload's id, name and hcImageUrl become LogoId, LogoName and LogoUrl.
                // AuditState is not assigned, so it keeps the default value of the McLogo type.
                // Source URL, width, height and size are not carried over; ToUploadImage keeps
                // those.
                reDatas[i] = new QuaveNor.Feed.Lanmenia.Model.McLogo()
                {
                    LogoId = datas[i].id,
                    LogoName = datas[i].name,
                    LogoUrl = datas[i].hcImageUrl
                };
            }
            return reDatas;
        }

        // 获取创意图片
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static QuaveNor.Lanmenia.Api.MaterialService.McLogo[] GetMcLogo(QuaveNor.Feed.Lanmenia.Model.McLogo[] datas)
        {
            // Reverse of the first ToMcLogo overload; null input gives null.
            if (datas == null)
            {
                return null;
            }
            QuaveNor.Lanmenia.Api.MaterialService.McLogo[] reDatas = new QuaveNor.Lanmenia.Api.MaterialService.McLogo[datas.Length];
            for (int i = 0; i < datas.Length; i++)
            {
                // AuditState is cast back to int?, so the enum's numeric value is sent: a value of
                // 2 goes out as 2, and null goes out as null.
                reDatas[i] = new QuaveNor.Lanmenia.Api.MaterialService.McLogo()
                {
                    logoId = datas[i].LogoId,
                    logoName = datas[i].LogoName,
                    auditState = (int?)datas[i].AuditState,
                    logoUrl = datas[i].LogoUrl
                };
            }
            return reDatas;
        }

        // 获取着陆页
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static QuaveNor.Feed.Lanmenia.Model.SitePage[] ToSitePage(QuaveNor.Lanmenia.Api.MaterialService.SitePage[] datas)
        {
            // Null landing page list gives null, consistent with the other converters.
            if (datas == null)
            {
                return null;
            }
            QuaveNor.Feed.Lanmenia.Model.SitePage[] reDatas = new QuaveNor.Feed.Lanmenia.Model.SitePage[datas.Length];
            for (int i = 0; i < datas.Length; i++)
            {
                // Id, name, public URL, snapshot and industry description are copied directly, in
                // input order.
                reDatas[i] = new QuaveNor.Feed.Lanmenia.Model.SitePage()
                {
                    Id = datas[i].id,
                    Name = datas[i].name,
                    PublicUrl = datas[i].publicUrl,
                    Snapshot = datas[i].snapshot,
                    IndustryDesc = datas[i].industryDesc
                };
            }
            return reDatas;
        }

        // 获取着陆页
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static QuaveNor.Lanmenia.Api.MaterialService.SitePage[] GetSitePage(QuaveNor.Feed.Lanmenia.Model.SitePage[] datas)
        {
            // Reverse of ToSitePage with the same five fields.
            if (datas == null)
            {
                return null;
            }
            QuaveNor.Lanmenia.Api.MaterialService.SitePage[] reDatas = new QuaveNor.Lanmenia.Api.MaterialService.SitePage[datas.Length];
            for (int i = 0; i < datas.Length; i++)
            {
                reDatas[i] = new QuaveNor.Lanmenia.Api.MaterialService.SitePage()
                {
                    id = datas[i].Id,
                    name = datas[i].Name,
                    publicUrl = datas[i].PublicUrl,
                    snapshot = datas[i].Snapshot,
                    industryDesc = datas[i].IndustryDesc
                };
            }
            return reDatas;
        }

        // 获取视频
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static QuaveNor.Feed.Lanmenia.Model.McVideo[] ToMcVideo(QuaveNor.Lanmenia.Api.MaterialService.McVideo[] datas)
        {
            // Null in, null out for video lists.
            if (datas == null)
            {
                return null;
            }
            QuaveNor.Feed.Lanmenia.Model.McVideo[] reDatas = new QuaveNor.Feed.Lanmenia.Model.McVideo[datas.Length];
            for (int i = 0; i < datas.Length; i++)
            {
                // Duration is copied unchanged, in whatever unit the source uses. AuditState uses
                // the same nullable int-to-enum cast as ToMcLogo, so null stays null and numbers
                // keep their value.
                reDatas[i] = new QuaveNor.Feed.Lanmenia.Model.McVideo()
                {
                    HcVideoId = datas[i].hcVideoId,
                    VideoName = datas[i].videoName,
                    VideoUrl = datas[i].videoUrl,
                    Duration = datas[i].duration,
                    AuditState = (QuaveNor.Feed.Lanmenia.EAuditStatus?)datas[i].auditState,
                };
            }
            return reDatas;
        }

        // 获取视频
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static QuaveNor.Lanmenia.Api.MaterialService.McVideo[] GetMcVideo(QuaveNor.Feed.Lanmenia.Model.McVideo[] datas)
        {
            // Reverse of ToMcVideo, keeping the same null rule.
            if (datas == null)
            {
                return null;
            }
            QuaveNor.Lanmenia.Api.MaterialService.McVideo[] reDatas = new QuaveNor.Lanmenia.Api.MaterialService.McVideo[datas.Length];
            for (int i = 0; i < datas.Length; i++)
            {
                // The audit state goes back to the API as its numeric value through the int? cast.
                reDatas[i] = new QuaveNor.Lanmenia.Api.MaterialService.McVideo()
                {
                    hcVideoId = datas[i].HcVideoId,
                    videoName = datas[i].VideoName,
                    videoUrl = datas[i].VideoUrl,
                    duration = datas[i].Duration,
                    auditState = (int?)datas[i].AuditState,
                };
            }
            return reDatas;
        }

        // 获取定向包
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static QuaveNor.Feed.Lanmenia.Model.TargetingPackageType[] ToTargetingPackageType(QuaveNor.Lanmenia.Api.MaterialService.TargetingPackageType[] datas)
        {
            // Null package list gives null.
            if (datas == null)
            {
                return null;
            }
            QuaveNor.Feed.Lanmenia.Model.TargetingPackageType[] reDatas = new QuaveNor.Feed.Lanmenia.Model.TargetingPackageType[datas.Length];
            for (int i = 0; i < datas.Length; i++)
            {
                // Content, the package's targeting rules, is converted through ToTargeting, which
                // in turn converts the audience list. When a package has no content, Content is
                // null. The remaining fields, including coverage size and campaign count, are
                // copied as they are.
                reDatas[i] = new QuaveNor.Feed.Lanmenia.Model.TargetingPackageType()
                {
                    Id = datas[i].id,
                    Name = datas[i].name,
                    ObjectiveType = datas[i].objectiveType,
                    OptTarget = datas[i].optTarget,
                    Content = ToTargeting(datas[i].content),
                    TargetingGroupName = datas[i].targetingGroupName,
                    CoverageSize = datas[i].coverageSize,
                    CampaignNum = datas[i].campaignNum
                };
            }
            return reDatas;
        }

        // 获取定向包
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static QuaveNor.Lanmenia.Api.MaterialService.TargetingPackageType[] GetTargetingPackageType(QuaveNor.Feed.Lanmenia.Model.TargetingPackageType[] datas)
        {
            // Converts targeting packages from the Feed model back to the API shape; null in gives
            // null out.
            if (datas == null)
            {
                return null;
            }
            QuaveNor.Lanmenia.Api.MaterialService.TargetingPackageType[] reDatas = new QuaveNor.Lanmenia.Api.MaterialService.TargetingPackageType[datas.Length];
            for (int i = 0; i < datas.Length; i++)
            {
                reDatas[i] = new QuaveNor.Lanmenia.Api.MaterialService.TargetingPackageType()
                {
                    id = datas[i].Id,
                    name = datas[i].Name,
                    objectiveType = datas[i].ObjectiveType,
                    optTarget = datas[i].OptTarget,
                    targetingGroupName = datas[i].TargetingGroupName,
                    coverageSize = datas[i].CoverageSize,
                    campaignNum = datas[i].CampaignNum,
                };
            }
            return reDatas;
        }

        // 获取定向包的定向规则
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static QuaveNor.Feed.Lanmenia.Model.Targeting ToTargeting(QuaveNor.Lanmenia.Api.CampaignService.Targeting data)
        {
            // Targeting comes from CampaignService rather than MaterialService; null input gives
            // null.
            if (data == null)
            {
                return null;
            }
            // Enum fields are set in two ways. audienceTargeting and gender first go through
            // EnumHelper.ToInt and are then cast to nullable enums, while all_Region,
            // intelliTargeting, convertFilter and autoExpand are cast to their enums directly.
            // Region, Age, Interest, Word, Url, App, Appcategory, NetworkEnv and Platform are
            // assigned as they are.
            QuaveNor.Feed.Lanmenia.Model.Targeting reData = new QuaveNor.Feed.Lanmenia.Model.Targeting()
            {
                TargetingPackageId = data.targetingPackageId,
                Audiences = ToAudienceType(data.audiences),
                AudienceTargeting = (QuaveNor.Feed.Lanmenia.EAudienceTargeting?)QuaveNor.EnumHelper.ToInt(data.audienceTargeting),
                AllRegion = (QuaveNor.Feed.Lanmenia.ERegionType?)data.all_Region,
                RegionPeople = data.regionPeople,
                Region = data.region,
                Gender = (QuaveNor.Feed.Lanmenia.EGender?)QuaveNor.EnumHelper.ToInt(data.gender),
                Age = data.age,
                Interest = data.interest,
                Word = data.word,
                Url = data.url,
                App = data.app,
                Appcategory = data.appcategory,
                NetworkEnv = data.networkEnv,
                IntelliTargeting = (QuaveNor.Feed.Lanmenia.EIntelliTargeting?)data.intelliTargeting,
                Platform = data.platform,
                ConvertFilter = (QuaveNor.Feed.Lanmenia.EConvertFilter?)data.convertFilter,
                AutoExpand = (QuaveNor.Feed.Lanmenia.EAutoExpand?)data.autoExpand,
            };
            return reData;
        }

        // 受众圈选类型
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static QuaveNor.Feed.Lanmenia.Model.AudienceType[] ToAudienceType(List<QuaveNor.Lanmenia.Api.CampaignService.AudienceType> datas)
        {
            // The source is a List rather than an array, so Count sizes the result, but the output
            // is still an array in list order.
            if (datas == null)
            {
                return null;
            }
            QuaveNor.Feed.Lanmenia.Model.AudienceType[] reDatas = new QuaveNor.Feed.Lanmenia.Model.AudienceType[datas.Count];
            for (int i = 0; i < datas.Count; i++)
            {
                // Each entry keeps its audience and mode, and neither field is interpreted here.
                reDatas[i] = new QuaveNor.Feed.Lanmenia.Model.AudienceType()
                {
                    Audience = datas[i].audience,
                    Mode = datas[i].mode
                };
            }
            return reDatas;
        }

        // 获取创意图片
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static QuaveNor.Feed.Lanmenia.Model.UploadImage[] ToUploadImage(QuaveNor.Lanmenia.Api.MaterialService.UploadImage[] datas)
        {
            // Null upload list gives null.
            if (datas == null)
            {
                return null;
            }
            QuaveNor.Feed.Lanmenia.Model.UploadImage[] reDatas = new QuaveNor.Feed.Lanmenia.Model.UploadImage[datas.Length];
            for (int i = 0; i < datas.Length; i++)
            {
                // Unlike the second ToMcLogo overload, every field of the upload is kept,
                // including the source URL, width, height and size.
                reDatas[i] = new QuaveNor.Feed.Lanmenia.Model.UploadImage()
                {
                    Id = datas[i].id,
                    SrcImageUrl = datas[i].srcImageUrl,
                    Name = datas[i].name,
                    Width = datas[i].width,
                    Height = datas[i].height,
                    Size = datas[i].size,
                    HcImageUrl = datas[i].hcImageUrl
                };
            }
            return reDatas;
        }

        // 获取创意图片
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static QuaveNor.Lanmenia.Api.MaterialService.UploadImage[] GetUploadImage(QuaveNor.Feed.Lanmenia.Model.UploadImage[] datas)
        {
            // Reverse of ToUploadImage; null handling is the same.
            if (datas == null)
            {
                return null;
            }
            QuaveNor.Lanmenia.Api.MaterialService.UploadImage[] reDatas = new QuaveNor.Lanmenia.Api.MaterialService.UploadImage[datas.Length];
            for (int i = 0; i < datas.Length; i++)
            {
                // All seven fields are mapped back, so ToUploadImage followed by this method keeps
                // every field it copies.
                reDatas[i] = new QuaveNor.Lanmenia.Api.MaterialService.UploadImage()
                {
                    id = datas[i].Id,
                    srcImageUrl = datas[i].SrcImageUrl,
                    name = datas[i].Name,
                    width = datas[i].Width,
                    height = datas[i].Height,
                    size = datas[i].Size,
                    hcImageUrl = datas[i].HcImageUrl
                };
            }
            return reDatas;
        }

        //关键词包匹配方式
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static QuaveNor.Feed.Lanmenia.Model.WordPackageType[] ToWordPackageType(QuaveNor.Lanmenia.Api.MaterialService.WordPackageType[] datas)
        {
            // Null keyword package list gives null.
            if (datas == null)
            {
                return null;
            }
            QuaveNor.Feed.Lanmenia.Model.WordPackageType[] reDatas = new QuaveNor.Feed.Lanmenia.Model.WordPackageType[datas.Length];
            for (int i = 0; i < datas.Length; i++)
            {
                // Eight fields, including DetailWords, are assigned directly. GetWordPackageType
                // performs the same mapping backward, so both must change together.
                reDatas[i] = new QuaveNor.Feed.Lanmenia.Model.WordPackageType()
                {
                    Id = datas[i].id,
                    PackageName = datas[i].packageName,
                    PackageType = datas[i].packageType,
                    PackageTypeDesc = datas[i].packageTypeDesc,
                    DefaultWord = datas[i].defaultWord,
                    PackageSize = datas[i].packageSize,
                    ConverageRate = datas[i].converageRate,
                    DetailWords = datas[i].detailWords
                };
            }
            return reDatas;
        }

        //关键词包匹配方式
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static QuaveNor.Lanmenia.Api.MaterialService.WordPackageType[] GetWordPackageType(QuaveNor.Feed.Lanmenia.Model.WordPackageType[] datas)
        {
            // Reverse of ToWordPackageType, keeping the same null rule.
            if (datas == null)
            {
                return null;
            }

            QuaveNor.Lanmenia.Api.MaterialService.WordPackageType[] reDatas = new QuaveNor.Lanmenia.Api.MaterialService.WordPackageType[datas.Length];
            for (int i = 0; i < datas.Length; i++)
            {
                // Same eight fields as ToWordPackageType, written to the API names in the same
                // order.
                reDatas[i] = new QuaveNor.Lanmenia.Api.MaterialService.WordPackageType()
                {
                    id = datas[i].Id,
                    packageName = datas[i].PackageName,
                    packageType = datas[i].PackageType,
                    packageTypeDesc = datas[i].PackageTypeDesc,
                    defaultWord = datas[i].DefaultWord,
                    packageSize = datas[i].PackageSize,
                    converageRate = datas[i].ConverageRate,
                    detailWords = datas[i].DetailWords
                };
            }
            return reDatas;
        }

        // 转换 去途人群类型
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static QuaveNor.Feed.Lanmenia.Model.RecommendType[] ToRecommendType(QuaveNor.Lanmenia.Api.MaterialService.RecommendType[] datas)
        {
            // Null in, null out; there is no method here that maps this type back to the API
            // shape.
            if (datas == null)
            {
                return null;
            }

            QuaveNor.Feed.Lanmenia.Model.RecommendType[] reDatas = new QuaveNor.Feed.Lanmenia.Model.RecommendType[datas.Length];
            for (int i = 0; i < datas.Length; i++)
            {
                // Only id, name, uv and pv are carried, in input order.
                reDatas[i] = new QuaveNor.Feed.Lanmenia.Model.RecommendType()
                {
                    Id = datas[i].id,
                    Name = datas[i].name,
                    Uv = datas[i].uv,
                    Pv = datas[i].pv
                };
            }
            return reDatas;
        }

        // 获取相关热搜词
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static QuaveNor.Lanmenia.Api.MaterialService.RecommendFilter GetRecommendFilter(QuaveNor.Model.RecommendFilter data)
        {
            // The input comes from QuaveNor.Model, not the Feed model namespace that the other Get
            // methods read. A null filter gives null.
            if (data == null)
            {
                return null;
            }

            // Type is turned into text with null-conditional access: a null Type gives a null type
            // field, otherwise its ToString form is sent. MaxNum, Excludes and Seeds are assigned
            // directly.
            var reData = new QuaveNor.Lanmenia.Api.MaterialService.RecommendFilter()
            {
                type = data.Type?.ToString(),
                maxNum = data.MaxNum,
                excludes = data.Excludes,
                seeds = data.Seeds,
            };
            return reData;
        }
    }
}
