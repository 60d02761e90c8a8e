/*
 * Converts the campaign-side and material-side data between Ali.Feed SDK types and local Lanmenia
 * models. The campaign side covers objectives, bids, targetings, audiences and weekly schedules.
 * The material side covers lookups such as interests, apps, categories, logos, sites, videos,
 * images, targeting packages, word packages and recommendations. Plan conversion in the same class
 * calls the campaign helpers here for its nested parts. Tree-shaped material is converted by
 * methods that call themselves on each node's children. Nearly every converter returns null for
 * null input and keeps array order and length. The schedule pair reverses each day's hour array in
 * both directions, so a day read in and written back keeps its original order, padded to 24
 * digits.
 */
using QuaveNor;
using QuaveNor.Feed;
using QuaveNor.Feed.Lanmenia;
using static QuaveNor.Feed.Lanmenia.Account;
using static QuaveNor.Feed.Lanmenia.Audience;
using static QuaveNor.Feed.Lanmenia.Idea;
using QuaveNor.Feed.Lanmenia.Model;
using static QuaveNor.Feed.Lanmenia.Plan;
using QuaveNor.Model;
using Prilarix.Common;
using EGender = QuaveNor.Feed.Lanmenia.EGender;
using System;
using System.Linq;

namespace Prilarix.SDKV3.Huichuan
{
    partial class HuichuanConverter
    {
        /// <summary>
        /// Both region helpers forward to RegionManager with a fixed member of
        /// Prilarix.Common.EPlatform cast by number into QuaveNor.EPlatform, so the two enums must
        /// keep the same underlying value for that member. This one also passes true as the third
        /// argument to ToCodeArray.
        /// </summary>
        internal static int[] ToRegionCodes(int[] i) => QuaveNor.RegionManager.ToCodeArray((QuaveNor.EPlatform)Prilarix.Common.EPlatform.Wechat, i, true);
        /// <summary>
        /// Uses the same platform value as ToRegionCodes, but calls GetCodeArray and passes no
        /// extra flag.
        /// </summary>
        internal static int[] GetRegionCodes(int[] i) => QuaveNor.RegionManager.GetCodeArray((QuaveNor.EPlatform)Prilarix.Common.EPlatform.Wechat, i);
        /// <summary>
        /// Copies all seventeen objective fields one to one, in source order. ToAliObjectives
        /// writes the same seventeen fields back, so an objective passed through both converters
        /// comes back with the same values.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static QuaveNor.Feed.Lanmenia.Model.Objective[] ToObjectives(QuaveNor.Ali.Feed.Campaign.Objective[] i)
        {
            if (i == null) return null;
            return i.Select(m => new QuaveNor.Feed.Lanmenia.Model.Objective
            {
                TargetUrl = m.targetUrl,
                SchemeUrl = m.schemeUrl,
                SiteId = m.siteId,
                AppKey = m.appKey,
                PackageKey = m.packageKey,
                AppName = m.appName,
                ConvertType = m.convertType,
                AdConvertId = m.adConvertId,
                DeepConvertType = m.deepConvertType,
                DownloadUrl = m.downloadUrl,
                PackageName = m.packageName,
                AppLogo = m.appLogo,
                Developer = m.developer,
                Permission = m.permission,
                Privacy = m.privacy,
                UpdateTime = m.updateTime,
                VersionName = m.versionName
            }).ToArray();
        }

        /// <summary>
        /// Bid, OptBid and DeepBid are parsed from SDK values with ToNullableDouble. The other six
        /// fields are copied straight across. ToAliBids turns the three doubles back with
        /// TrimDecimalString2.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static QuaveNor.Feed.Lanmenia.Model.BidType[] ToBids(QuaveNor.Ali.Feed.Campaign.BidType[] i)
        {
            if (i == null) return null;
            return i.Select(m => new QuaveNor.Feed.Lanmenia.Model.BidType
            {
                Bid = m.bid.ToNullableDouble(),
                OptBid = m.optBid.ToNullableDouble(),
                BidStage = m.bidStage,
                OperateNum = m.operateNum,
                Percentage = m.percentage,
                SlotBidding = m.slotBidding,
                DeepBid = m.deepBid.ToNullableDouble(),
                DeepConvertStrategy = m.deepConvertStrategy,
                SkipFirstStage = m.skipFirstStage
            }).ToArray();
        }

        /// <summary>
        /// audienceTargeting and gender go through EnumHelper.ToInt before the cast to their
        /// nullable enums. allRegion goes through ToInt(0) and is cast to the non-nullable
        /// ERegionType, so AllRegion is never null here. The nested audience list uses ToAudiences.
        /// IntelliTargeting, ConvertFilter and AutoExpand are direct casts of nullable ints with no
        /// range check.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static QuaveNor.Feed.Lanmenia.Model.Targeting[] ToTargetings(QuaveNor.Ali.Feed.Campaign.Targeting[] i)
        {
            if (i == null) return null;
            return i.Select(m => new QuaveNor.Feed.Lanmenia.Model.Targeting
            {
                TargetingPackageId = m.targetingPackageId,
                Audiences = HuichuanConverter.ToAudiences(m.audiences),
                AudienceTargeting = (EAudienceTargeting?)QuaveNor.EnumHelper.ToInt(m.audienceTargeting),
                RegionPeople = m.regionPeople,
                AllRegion = (QuaveNor.Feed.Lanmenia.ERegionType)m.allRegion.ToInt(0),
                Region = m.region,
                Gender = (EGender?)QuaveNor.EnumHelper.ToInt(m.gender),
                Age = m.age,
                Interest = m.interest,
                Word = m.word,
                Url = m.url,
                App = m.app,
                Appcategory = m.appcategory,
                NetworkEnv = m.networkEnv,
                IntelliTargeting = (EIntelliTargeting?)m.intelliTargeting,
                Platform = m.platform,
                ConvertFilter = (EConvertFilter?)m.convertFilter,
                AutoExpand = (EAutoExpand?)m.autoExpand,
                AutoTargeting = m.autoTargeting
            }).ToArray();
        }

        /// <summary>
        /// Copies Audience and Mode for each entry. ToAliAudiences is the exact reverse.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static QuaveNor.Feed.Lanmenia.Model.AudienceType[] ToAudiences(QuaveNor.Ali.Feed.Campaign.AudienceType[] i)
        {
            if (i == null) return null;
            return i.Select(m => new QuaveNor.Feed.Lanmenia.Model.AudienceType
            {
                Audience = m.audience,
                Mode = m.mode
            }).ToArray();
        }

        /// <summary>
        /// Builds seven PlanSchedule entries, Week 1 from monday through Week 7 from sunday.
        /// ParseHours turns each day's string into a 24-slot array. ToAliSchedule later reads these
        /// entries by position, not by Week.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static QuaveNor.Feed.Lanmenia.Model.ScheduleType ToSchedule(QuaveNor.Ali.Feed.Campaign.ScheduleType i)
        {
            // Null in, null out. A non-null schedule always yields all seven days, even when the
            // day strings are empty.
            if (i == null) return null;
            var schedule = new PlanSchedule[] {
                new PlanSchedule { Week=1, Hour = ParseHours(i.monday) },
                new PlanSchedule { Week=2, Hour = ParseHours(i.tuesday) },
                new PlanSchedule { Week=3, Hour = ParseHours(i.wednesday) },
                new PlanSchedule { Week=4, Hour = ParseHours(i.thursday) },
                new PlanSchedule { Week=5, Hour = ParseHours(i.friday) },
                new PlanSchedule { Week=6, Hour = ParseHours(i.saturday) },
                new PlanSchedule { Week=7, Hour = ParseHours(i.sunday) },
            };
            // startDate's text is parsed against the exact yyyyMMdd pattern. When it does not
            // match, TryParseExact leaves the out value at DateTime.MinValue, and StartDate
            // receives that value. No null is produced here.
            System.DateTime.TryParseExact(i.startDate.ToString(), "yyyyMMdd", null, System.Globalization.DateTimeStyles.None, out System.DateTime startDate);
            // endDate follows the same rule, so a value that cannot be parsed becomes
            // DateTime.MinValue.
            System.DateTime.TryParseExact(i.endDate.ToString(), "yyyyMMdd", null, System.Globalization.DateTimeStyles.None, out System.DateTime endDate);
            return new QuaveNor.Feed.Lanmenia.Model.ScheduleType
            {
                StartDate = startDate,
                EndDate = endDate,
                Schedule = schedule
            };
        }

        /// <summary>
        /// Turns one day's hour string into a fixed 24-slot int array. Each of the first 24
        /// characters is converted with ToInt(0), and the array is then reversed, so the value from
        /// character 0 ends in slot 23.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static int[] ParseHours(string i)
        {
            // A null or empty string gives 24 zeros, the same as a day whose slots are all 0.
            if (string.IsNullOrEmpty(i)) return new int[24];
            var week = new int[24];
            // len is capped at 24. A 30-character string uses only its first 24 characters. A
            // 5-character string fills slots 0 to 4 and leaves the other slots at 0.
            int len = i.Length > week.Length ? week.Length : i.Length;
            for (int k = 0; k < len; k++)
            {
                week[k] = i[k].ToInt(0);
            }
            // After reversal, character k sits in slot 23 - k. For a 5-character string the five
            // values land in slots 23 down to 19. ToAliSchedule reverses again before joining,
            // which restores the original order.
            System.Array.Reverse(week);
            return week;
        }

        /// <summary>
        /// Reverses ToSchedule. For a non-null i, StartDate and EndDate must have values because
        /// their Value is read. Schedule must be non-null with at least seven entries, read as
        /// index 0 for monday through index 6 for sunday regardless of their Week numbers.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static QuaveNor.Ali.Feed.Campaign.ScheduleType ToAliSchedule(QuaveNor.Feed.Lanmenia.Model.ScheduleType i)
        {
            if (i == null) return null;
            // Array.Reverse works in place, so the reversal is applied to the object returned by
            // Copy instead of to i directly.
            var _i = i.Copy();
            if (_i.Schedule != null)
            {
                foreach (var j in _i.Schedule)
                {
                    // Every Hour array must be non-null here. Reversing undoes ParseHours, so slot
                    // 23 becomes the first character again.
                    System.Array.Reverse(j.Hour);
                }
            }
            // Dates become yyyyMMdd integers through ToInt(0). Each day's ints are joined with no
            // separator, so a 24-slot array of single-digit values gives 24 characters. If ToInt
            // maps each digit character to its digit, a day read as "11" by ToSchedule comes back
            // as "11" followed by 22 zeros.
            return new QuaveNor.Ali.Feed.Campaign.ScheduleType
            {
                startDate = _i.StartDate.Value.ToString("yyyyMMdd").ToInt(0),
                endDate = _i.EndDate.Value.ToString("yyyyMMdd").ToInt(0),
                monday = string.Join("", _i.Schedule[0].Hour),
                tuesday = string.Join("", _i.Schedule[1].Hour),
                wednesday = string.Join("", _i.Schedule[2].Hour),
                thursday = string.Join("", _i.Schedule[3].Hour),
                friday = string.Join("", _i.Schedule[4].Hour),
                saturday = string.Join("", _i.Schedule[5].Hour),
                sunday = string.Join("", _i.Schedule[6].Hour)
            };
        }

        /// <summary>
        /// Inverse of ToObjectives, covering the same seventeen fields.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static QuaveNor.Ali.Feed.Campaign.Objective[] ToAliObjectives(QuaveNor.Feed.Lanmenia.Model.Objective[] i)
        {
            // Null in, null out.
            if (i == null) return null;
            return i.Select(m => new QuaveNor.Ali.Feed.Campaign.Objective
            {
                targetUrl = m.TargetUrl,
                schemeUrl = m.SchemeUrl,
                siteId = m.SiteId,
                appKey = m.AppKey,
                packageKey = m.PackageKey,
                appName = m.AppName,
                convertType = m.ConvertType,
                adConvertId = m.AdConvertId,
                deepConvertType = m.DeepConvertType,
                downloadUrl = m.DownloadUrl,
                packageName = m.PackageName,
                appLogo = m.AppLogo,
                developer = m.Developer,
                permission = m.Permission,
                privacy = m.Privacy,
                updateTime = m.UpdateTime,
                versionName = m.VersionName
            }).ToArray();
        }

        /// <summary>
        /// Inverse of ToBids. The three amounts are written as text with TrimDecimalString2, and
        /// the other six fields are copied unchanged.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static QuaveNor.Ali.Feed.Campaign.BidType[] ToAliBids(QuaveNor.Feed.Lanmenia.Model.BidType[] i)
        {
            if (i == null) return null;
            return i.Select(m => new QuaveNor.Ali.Feed.Campaign.BidType
            {
                bid = m.Bid.TrimDecimalString2(),
                optBid = m.OptBid.TrimDecimalString2(),
                bidStage = m.BidStage,
                operateNum = m.OperateNum,
                percentage = m.Percentage,
                slotBidding = m.SlotBidding,
                deepBid = m.DeepBid.TrimDecimalString2(),
                deepConvertStrategy = m.DeepConvertStrategy,
                skipFirstStage = m.SkipFirstStage
            }).ToArray();
        }

        /// <summary>
        /// Fills SDK defaults wherever the local value is absent. TargetingPackageId 0 becomes
        /// null. Missing audience, region, interest, word, url, app and appcategory arrays become
        /// empty arrays. AudienceTargeting, Gender and Age default to "1", and when set the two
        /// enums are sent as their int text. NetworkEnv defaults to "1,2,3,4,5" and Platform to
        /// "1,2". AllRegion defaults to 1, and IntelliTargeting and ConvertFilter default to 0.
        /// AutoExpand stays null when unset. So a Targeting whose Gender holds enum value 2 is sent
        /// as gender "2", with every unset field at its default.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static QuaveNor.Ali.Feed.Campaign.Targeting[] ToAliTargetings(QuaveNor.Feed.Lanmenia.Model.Targeting[] i)
        {
            // Null in, null out.
            if (i == null) return null;
            return i.Select(m => new QuaveNor.Ali.Feed.Campaign.Targeting
            {
                targetingPackageId = m.TargetingPackageId == 0 ? null : m.TargetingPackageId,
                audiences = HuichuanConverter.ToAliAudiences(m.Audiences) ?? new QuaveNor.Ali.Feed.Campaign.AudienceType[0],
                audienceTargeting = m.AudienceTargeting == null ? "1" : ((int)m.AudienceTargeting).ToString(),
                regionPeople = m.RegionPeople,
                allRegion = ((int?)m.AllRegion) ?? 1,
                region = m.Region ?? new int[0],
                gender = m.Gender == null ? "1" : ((int)m.Gender).ToString(),
                age = m.Age == null ? "1" : m.Age,
                interest = m.Interest ?? new int[0],
                word = m.Word ?? new string[0],
                url = m.Url ?? new string[0],
                app = m.App ?? new string[0],
                appcategory = m.Appcategory ?? new long[0],
                networkEnv = m.NetworkEnv == null ? "1,2,3,4,5" : m.NetworkEnv,
                intelliTargeting = (int?)m.IntelliTargeting ?? 0,
                platform = m.Platform == null ? "1,2" : m.Platform,
                convertFilter = ((int?)m.ConvertFilter) ?? 0,
                autoExpand = ((int?)m.AutoExpand),
                autoTargeting = m.AutoTargeting
            }).ToArray();
        }

        /// <summary>
        /// Returns null for null input. ToAliTargetings replaces that null with an empty array.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static QuaveNor.Ali.Feed.Campaign.AudienceType[] ToAliAudiences(QuaveNor.Feed.Lanmenia.Model.AudienceType[] i)
        {
            if (i == null) return null;
            return i.Select(m => new QuaveNor.Ali.Feed.Campaign.AudienceType
            {
                audience = m.Audience,
                mode = m.Mode
            }).ToArray();
        }

        /// <summary>
        /// Converts a tree by calling itself on each node's children, passing nodeId one higher at
        /// each level. A null children array ends that branch with null. Each node's value becomes
        /// its Id.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static QuaveNor.Feed.Lanmenia.Model.TreeItem[] ToTreeItems(QuaveNor.Ali.Feed.Material.TreeItem[] i, int nodeId = 0)
        {
            if (i == null) return null;
            // Same length and order as the source at every level of the tree.
            QuaveNor.Feed.Lanmenia.Model.TreeItem[] childs = new QuaveNor.Feed.Lanmenia.Model.TreeItem[i.Length];
            for (int k = 0; k < i.Length; k++)
            {
                childs[k] = new QuaveNor.Feed.Lanmenia.Model.TreeItem
                {
                    Id = i[k].value,
                    Name = i[k].name,
                    Children = ToTreeItems(i[k].children, nodeId: nodeId + 1),
                };
            }
            return childs;
        }

        /// <summary>
        /// Builds a reduced AdConvertInfo from the material lookup item. Only Id, Name, Platform,
        /// ConvertType and DeepConvertType are set. Platform is assigned as it is, whereas
        /// ToAdConvertInfos converts its platform with Convert.ToInt32.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        /// <summary>
        /// GetConvert
        /// </summary>
        internal static QuaveNor.Feed.Lanmenia.Model.AdConvertInfo[] ToAdConverts(QuaveNor.Ali.Feed.Material.GetAdConvert.Item[] i)
        {
            if (i == null) return null;
            QuaveNor.Feed.Lanmenia.Model.AdConvertInfo[] list = new QuaveNor.Feed.Lanmenia.Model.AdConvertInfo[i.Length];
            for (int k = 0; k < i.Length; k++)
            {
                list[k] = new QuaveNor.Feed.Lanmenia.Model.AdConvertInfo
                {
                    Id = i[k].id,
                    Name = i[k].name,
                    Platform = i[k].platform,
                    ConvertType = i[k].convertType,
                    DeepConvertType = i[k].deepConvertType
                };
            }
            return list;
        }

        /// <summary>
        /// Converts the interest tree recursively. Value and Name are copied at each level, and a
        /// null children array ends that branch with null.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        /// <summary>
        /// GetInterest
        /// </summary>
        internal static QuaveNor.Feed.Lanmenia.Model.InterestType[] ToInterests(QuaveNor.Ali.Feed.Material.InterestType[] i)
        {
            if (i == null) return null;
            QuaveNor.Feed.Lanmenia.Model.InterestType[] list = new QuaveNor.Feed.Lanmenia.Model.InterestType[i.Length];
            for (int k = 0; k < i.Length; k++)
            {
                list[k] = new QuaveNor.Feed.Lanmenia.Model.InterestType
                {
                    Value = i[k].value,
                    Name = i[k].name,
                    Children = ToInterests(i[k].children),
                };
            }
            return list;
        }

        /// <summary>
        /// Converts each Android app. Its channel packages go through ToChannelPackages, so a null
        /// package list stays null.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        /// <summary>
        /// GetAndroidApp
        /// </summary>
        internal static QuaveNor.Feed.Lanmenia.Model.AndroidAppInfo[] ToAndroidApps(QuaveNor.Ali.Feed.Material.GetAndroidApps.Item[] i)
        {
            if (i == null) return null;
            QuaveNor.Feed.Lanmenia.Model.AndroidAppInfo[] list = new QuaveNor.Feed.Lanmenia.Model.AndroidAppInfo[i.Length];
            for (int k = 0; k < i.Length; k++)
            {
                list[k] = new QuaveNor.Feed.Lanmenia.Model.AndroidAppInfo
                {
                    AppId = i[k].appId,
                    AppName = i[k].appName,
                    AppIcon = i[k].appIcon,
                    MaxVersionCode = i[k].maxVersionCode,
                    AppType = i[k].appType,
                    AppStoreMsg = i[k].appStoreMsg,
                    AppStoreSelectable = i[k].appStoreSelectable,
                    ChannelPackages = ToChannelPackages(i[k].channelPackages),
                    PpState = i[k].ppState
                };
            }
            return list;
        }

        /// <summary>
        /// Copies the nine iOS app fields one to one. ToAliIosApp is the exact reverse.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        /// <summary>
        /// GetIosAppByAppId
        /// </summary>
        internal static QuaveNor.Feed.Lanmenia.Model.IosAppInfo ToIosApp(QuaveNor.Ali.Feed.Material.GetIosAppByAppId.Item i)
        {
            if (i == null) return null;
            return new QuaveNor.Feed.Lanmenia.Model.IosAppInfo
            {
                AppId = i.appId,
                AppName = i.appName,
                AppIcon = i.appIcon,
                TargetUrl = i.targetUrl,
                IosTargetUrl = i.iosTargetUrl,
                IosDownloadUrl = i.iosDownloadUrl,
                PpIosDetailUrl = i.ppIosDetailUrl,
                State = i.state,
                OffReason = i.offReason
            };
        }

        /// <summary>
        /// Inverse of ToIosApp, covering the same nine fields.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        /// <summary>
        /// GetIosAppByAppId
        /// </summary>
        internal static QuaveNor.Ali.Feed.Material.GetIosAppByAppId.Item ToAliIosApp(QuaveNor.Feed.Lanmenia.Model.IosAppInfo i)
        {
            if (i == null) return null;
            return new QuaveNor.Ali.Feed.Material.GetIosAppByAppId.Item
            {
                appId = i.AppId,
                appName = i.AppName,
                appIcon = i.AppIcon,
                targetUrl = i.TargetUrl,
                iosTargetUrl = i.IosTargetUrl,
                iosDownloadUrl = i.IosDownloadUrl,
                ppIosDetailUrl = i.PpIosDetailUrl,
                state = i.State,
                offReason = i.OffReason
            };
        }

        /// <summary>
        /// Copies the ten channel package fields by index. ToAliChannelPackages writes the same ten
        /// fields back.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static QuaveNor.Feed.Lanmenia.Model.ChannelPackage[] ToChannelPackages(QuaveNor.Ali.Feed.Material.GetAndroidApps.ChannelPackage[] i)
        {
            if (i == null) return null;
            QuaveNor.Feed.Lanmenia.Model.ChannelPackage[] list = new QuaveNor.Feed.Lanmenia.Model.ChannelPackage[i.Length];
            for (int k = 0; k < i.Length; k++)
            {
                list[k] = new QuaveNor.Feed.Lanmenia.Model.ChannelPackage
                {
                    ChannelApkId = i[k].channelApkId,
                    PackageKey = i[k].packageKey,
                    PackageVersion = i[k].packageVersion,
                    ChannelName = i[k].channelName,
                    ChannelId = i[k].channelId,
                    TargetUrl = i[k].targetUrl,
                    AndroidTargetUrl = i[k].androidTargetUrl,
                    AndroidDownloadUrl = i[k].androidDownloadUrl,
                    ApkVersionCode = i[k].apkVersionCode,
                    CpType = i[k].cpType
                };
            }
            return list;
        }

        /// <summary>
        /// Inverse of ToChannelPackages, covering the same ten fields.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static QuaveNor.Ali.Feed.Material.GetAndroidApps.ChannelPackage[] ToAliChannelPackages(QuaveNor.Feed.Lanmenia.Model.ChannelPackage[] i)
        {
            if (i == null) return null;
            QuaveNor.Ali.Feed.Material.GetAndroidApps.ChannelPackage[] list = new QuaveNor.Ali.Feed.Material.GetAndroidApps.ChannelPackage[i.Length];
            for (int k = 0; k < i.Length; k++)
            {
                list[k] = new QuaveNor.Ali.Feed.Material.GetAndroidApps.ChannelPackage
                {
                    channelApkId = i[k].ChannelApkId,
                    packageKey = i[k].PackageKey,
                    packageVersion = i[k].PackageVersion,
                    channelName = i[k].ChannelName,
                    channelId = i[k].ChannelId,
                    targetUrl = i[k].TargetUrl,
                    androidTargetUrl = i[k].AndroidTargetUrl,
                    androidDownloadUrl = i[k].AndroidDownloadUrl,
                    apkVersionCode = i[k].ApkVersionCode,
                    cpType = i[k].CpType
                };
            }
            return list;
        }

        /// <summary>
        /// Converts the app category tree recursively. ToAliAppCategories walks it the same way in
        /// the other direction.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        /// <summary>
        /// GetAppCategory
        /// </summary>
        internal static QuaveNor.Feed.Lanmenia.Model.AppCategoryType[] ToAppCategories(QuaveNor.Ali.Feed.Material.AppCategoryType[] i)
        {
            if (i == null) return null;
            QuaveNor.Feed.Lanmenia.Model.AppCategoryType[] list = new QuaveNor.Feed.Lanmenia.Model.AppCategoryType[i.Length];
            for (int k = 0; k < i.Length; k++)
            {
                list[k] = new QuaveNor.Feed.Lanmenia.Model.AppCategoryType
                {
                    Value = i[k].value,
                    Name = i[k].name,
                    Children = ToAppCategories(i[k].children)
                };
            }
            return list;
        }

        /// <summary>
        /// Inverse of ToAppCategories. The recursion stops where a local Children array is null.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static QuaveNor.Ali.Feed.Material.AppCategoryType[] ToAliAppCategories(QuaveNor.Feed.Lanmenia.Model.AppCategoryType[] i)
        {
            if (i == null) return null;
            QuaveNor.Ali.Feed.Material.AppCategoryType[] list = new QuaveNor.Ali.Feed.Material.AppCategoryType[i.Length];
            for (int k = 0; k < i.Length; k++)
            {
                list[k] = new QuaveNor.Ali.Feed.Material.AppCategoryType
                {
                    value = i[k].Value,
                    name = i[k].Name,
                    children = ToAliAppCategories(i[k].Children)
                };
            }
            return list;
        }

        /// <summary>
        /// Copies Id, Name, ObjType and LanKey for each convert type. ToAliConvertTypes is the
        /// mirror.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        /// <summary>
        /// GetConvertType
        /// </summary>
        internal static QuaveNor.Feed.Lanmenia.Model.ConvertMonitorType[] ToConvertMonitorTypes(QuaveNor.Ali.Feed.Material.GetConvertType.Item[] i)
        {
            if (i == null) return null;
            QuaveNor.Feed.Lanmenia.Model.ConvertMonitorType[] list = new QuaveNor.Feed.Lanmenia.Model.ConvertMonitorType[i.Length];
            for (int k = 0; k < i.Length; k++)
            {
                list[k] = new QuaveNor.Feed.Lanmenia.Model.ConvertMonitorType
                {
                    Id = i[k].id,
                    Name = i[k].name,
                    ObjType = i[k].objType,
                    LanKey = i[k].lanKey
                };
            }
            return list;
        }

        /// <summary>
        /// Inverse of ToConvertMonitorTypes, covering the same four fields.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static QuaveNor.Ali.Feed.Material.GetConvertType.Item[] ToAliConvertTypes(QuaveNor.Feed.Lanmenia.Model.ConvertMonitorType[] i)
        {
            if (i == null) return null;
            QuaveNor.Ali.Feed.Material.GetConvertType.Item[] list = new QuaveNor.Ali.Feed.Material.GetConvertType.Item[i.Length];
            for (int k = 0; k < i.Length; k++)
            {
                list[k] = new QuaveNor.Ali.Feed.Material.GetConvertType.Item
                {
                    id = i[k].Id,
                    name = i[k].Name,
                    objType = i[k].ObjType,
                    lanKey = i[k].LanKey
                };
            }
            return list;
        }

        /// <summary>
        /// Converts the creative industry tree recursively and keeps ParentId on each node
        /// alongside its children. ToAliCreativeIndustries reverses it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        /// <summary>
        /// GetCreativeColumn
        /// </summary>
        internal static QuaveNor.Feed.Lanmenia.Model.CreativeIndustryTree[] ToCreativeIndustries(QuaveNor.Ali.Feed.Material.CreativeIndustryTree[] i)
        {
            if (i == null) return null;
            QuaveNor.Feed.Lanmenia.Model.CreativeIndustryTree[] list = new QuaveNor.Feed.Lanmenia.Model.CreativeIndustryTree[i.Length];
            for (int k = 0; k < i.Length; k++)
            {
                list[k] = new QuaveNor.Feed.Lanmenia.Model.CreativeIndustryTree
                {
                    Value = i[k].value,
                    Name = i[k].name,
                    Children = ToCreativeIndustries(i[k].children),
                    ParentId = i[k].parentId
                };
            }
            return list;
        }

        /// <summary>
        /// Inverse of ToCreativeIndustries, recursing through Children and carrying ParentId back.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static QuaveNor.Ali.Feed.Material.CreativeIndustryTree[] ToAliCreativeIndustries(QuaveNor.Feed.Lanmenia.Model.CreativeIndustryTree[] i)
        {
            if (i == null) return null;
            QuaveNor.Ali.Feed.Material.CreativeIndustryTree[] list = new QuaveNor.Ali.Feed.Material.CreativeIndustryTree[i.Length];
            for (int k = 0; k < i.Length; k++)
            {
                list[k] = new QuaveNor.Ali.Feed.Material.CreativeIndustryTree
                {
                    value = i[k].Value,
                    name = i[k].Name,
                    children = ToAliCreativeIndustries(i[k].Children),
                    parentId = i[k].ParentId
                };
            }
            return list;
        }

        /// <summary>
        /// auditState is cast from a nullable int to EAuditStatus? with no range check, and null
        /// stays null.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        /// <summary>
        /// GetLogo
        /// </summary>
        internal static QuaveNor.Feed.Lanmenia.Model.McLogo[] ToLogos(QuaveNor.Ali.Feed.Material.GetLogo.Item[] i)
        {
            if (i == null) return null;
            QuaveNor.Feed.Lanmenia.Model.McLogo[] list = new QuaveNor.Feed.Lanmenia.Model.McLogo[i.Length];
            for (int k = 0; k < i.Length; k++)
            {
                list[k] = new QuaveNor.Feed.Lanmenia.Model.McLogo
                {
                    LogoId = i[k].logoId,
                    LogoName = i[k].logoName,
                    AuditState = (QuaveNor.Feed.Lanmenia.EAuditStatus?)i[k].auditState,
                    LogoUrl = i[k].logoUrl
                };
            }
            return list;
        }

        /// <summary>
        /// Presents uploaded images as logos. The image id, name and hcImageUrl fill LogoId,
        /// LogoName and LogoUrl, and AuditState is not set.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static QuaveNor.Feed.Lanmenia.Model.McLogo[] ImagesToLogos(QuaveNor.Ali.Feed.Material.McImage[] i)
        {
            if (i == null) return null;
            QuaveNor.Feed.Lanmenia.Model.McLogo[] list = new QuaveNor.Feed.Lanmenia.Model.McLogo[i.Length];
            for (int k = 0; k < i.Length; k++)
            {
                list[k] = new QuaveNor.Feed.Lanmenia.Model.McLogo
                {
                    LogoId = i[k].id,
                    LogoName = i[k].name,
                    LogoUrl = i[k].hcImageUrl
                };
            }
            return list;
        }

        /// <summary>
        /// Inverse of ToLogos, sending AuditState back as its int value or null.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static QuaveNor.Ali.Feed.Material.GetLogo.Item[] ToAliLogos(QuaveNor.Feed.Lanmenia.Model.McLogo[] i)
        {
            if (i == null) return null;
            QuaveNor.Ali.Feed.Material.GetLogo.Item[] list = new QuaveNor.Ali.Feed.Material.GetLogo.Item[i.Length];
            for (int k = 0; k < i.Length; k++)
            {
                list[k] = new QuaveNor.Ali.Feed.Material.GetLogo.Item
                {
                    logoId = i[k].LogoId,
                    logoName = i[k].LogoName,
                    auditState = (int?)i[k].AuditState,
                    logoUrl = i[k].LogoUrl
                };
            }
            return list;
        }

        /// <summary>
        /// Copies Id, Name, PublicUrl, Snapshot and IndustryDesc for each site page. ToAliSites is
        /// the mirror.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        /// <summary>
        /// GetSite
        /// </summary>
        internal static QuaveNor.Feed.Lanmenia.Model.SitePage[] ToSitePages(QuaveNor.Ali.Feed.Material.GetSite.Item[] i)
        {
            if (i == null) return null;
            QuaveNor.Feed.Lanmenia.Model.SitePage[] list = new QuaveNor.Feed.Lanmenia.Model.SitePage[i.Length];
            for (int k = 0; k < i.Length; k++)
            {
                list[k] = new QuaveNor.Feed.Lanmenia.Model.SitePage
                {
                    Id = i[k].id,
                    Name = i[k].name,
                    PublicUrl = i[k].publicUrl,
                    Snapshot = i[k].snapshot,
                    IndustryDesc = i[k].industryDesc,
                };
            }
            return list;
        }

        /// <summary>
        /// Inverse of ToSitePages, covering the same five fields.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static QuaveNor.Ali.Feed.Material.GetSite.Item[] ToAliSites(QuaveNor.Feed.Lanmenia.Model.SitePage[] i)
        {
            if (i == null) return null;
            QuaveNor.Ali.Feed.Material.GetSite.Item[] list = new QuaveNor.Ali.Feed.Material.GetSite.Item[i.Length];
            for (int k = 0; k < i.Length; k++)
            {
                list[k] = new QuaveNor.Ali.Feed.Material.GetSite.Item
                {
                    id = i[k].Id,
                    name = i[k].Name,
                    publicUrl = i[k].PublicUrl,
                    snapshot = i[k].Snapshot,
                    industryDesc = i[k].IndustryDesc
                };
            }
            return list;
        }

        /// <summary>
        /// AuditState is cast from a nullable int to EAuditStatus?. Width, Height and Signature are
        /// carried over as well.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        /// <summary>
        /// GetVideo
        /// </summary>
        internal static QuaveNor.Feed.Lanmenia.Model.McVideo[] ToVideos(QuaveNor.Ali.Feed.Material.McVideo[] i)
        {
            if (i == null) return null;
            return i.Select(m => new QuaveNor.Feed.Lanmenia.Model.McVideo
            {
                HcVideoId = m.hcVideoId,
                VideoName = m.videoName,
                VideoUrl = m.videoUrl,
                Duration = m.duration,
                AuditState = (EAuditStatus?)m.auditState,
                Width = m.width,
                Height = m.height,
                Signature = m.signature
            }).ToArray();
        }

        /// <summary>
        /// Writes back only hcVideoId, videoName, videoUrl, duration and auditState. Width, Height
        /// and Signature are not sent.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static QuaveNor.Ali.Feed.Material.McVideo[] ToAliVideos(QuaveNor.Feed.Lanmenia.Model.McVideo[] i)
        {
            if (i == null) return null;
            QuaveNor.Ali.Feed.Material.McVideo[] list = new QuaveNor.Ali.Feed.Material.McVideo[i.Length];
            for (int k = 0; k < i.Length; k++)
            {
                list[k] = new QuaveNor.Ali.Feed.Material.McVideo
                {
                    hcVideoId = i[k].HcVideoId,
                    videoName = i[k].VideoName,
                    videoUrl = i[k].VideoUrl,
                    duration = i[k].Duration,
                    auditState = (int?)i[k].AuditState
                };
            }
            return list;
        }

        /// <summary>
        /// Each package's targeting Content goes through ToTargeting, and the other seven fields
        /// are copied unchanged.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        /// <summary>
        /// GetTargetingPackage
        /// </summary>
        internal static QuaveNor.Feed.Lanmenia.Model.TargetingPackageType[] ToTargetingPackages(QuaveNor.Ali.Feed.Material.GetAllTargetingPackage.Item[] i)
        {
            if (i == null) return null;
            QuaveNor.Feed.Lanmenia.Model.TargetingPackageType[] list = new QuaveNor.Feed.Lanmenia.Model.TargetingPackageType[i.Length];
            for (int k = 0; k < i.Length; k++)
            {
                list[k] = new QuaveNor.Feed.Lanmenia.Model.TargetingPackageType
                {
                    Id = i[k].id,
                    Name = i[k].name,
                    ObjectiveType = i[k].objectiveType,
                    OptTarget = i[k].optTarget,
                    Content = HuichuanConverter.ToTargeting(i[k].content),
                    TargetingGroupName = i[k].targetingGroupName,
                    CoverageSize = i[k].coverageSize,
                    CampaignNum = i[k].campaignNum,
                };
            }
            return list;
        }

        /// <summary>
        /// Mirrors ToTargetingPackages for the seven plain fields. Content is not written back.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static QuaveNor.Ali.Feed.Material.GetAllTargetingPackage.Item[] ToAliTargetingPackages(QuaveNor.Feed.Lanmenia.Model.TargetingPackageType[] i)
        {
            if (i == null) return null;
            QuaveNor.Ali.Feed.Material.GetAllTargetingPackage.Item[] list = new QuaveNor.Ali.Feed.Material.GetAllTargetingPackage.Item[i.Length];
            for (int k = 0; k < i.Length; k++)
            {
                list[k] = new QuaveNor.Ali.Feed.Material.GetAllTargetingPackage.Item
                {
                    id = i[k].Id,
                    name = i[k].Name,
                    objectiveType = i[k].ObjectiveType,
                    optTarget = i[k].OptTarget,
                    targetingGroupName = i[k].TargetingGroupName,
                    coverageSize = i[k].CoverageSize,
                    campaignNum = i[k].CampaignNum,
                };
            }
            return list;
        }

        /// <summary>
        /// Single-object form of the targeting conversion, used for package content. Audiences are
        /// mapped inline with the same two fields as ToAudiences. AllRegion reads all_region
        /// through ToInt(0), so it is never null. AutoTargeting is not set.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static QuaveNor.Feed.Lanmenia.Model.Targeting ToTargeting(QuaveNor.Ali.Feed.Campaign.Targeting i)
        {
            if (i == null) return null;
            return new QuaveNor.Feed.Lanmenia.Model.Targeting
            {
                TargetingPackageId = i.targetingPackageId,
                Audiences = i.audiences?.Select(a => new QuaveNor.Feed.Lanmenia.Model.AudienceType
                {
                    Audience = a.audience,
                    Mode = a.mode,
                }).ToArray(),
                AudienceTargeting = (EAudienceTargeting?)QuaveNor.EnumHelper.ToInt(i.audienceTargeting),
                AllRegion = (ERegionType)i.all_region.ToInt(0),
                RegionPeople = i.regionPeople,
                Region = i.region,
                Gender = (EGender?)QuaveNor.EnumHelper.ToInt(i.gender),
                Age = i.age,
                Interest = i.interest,
                Word = i.word,
                Url = i.url,
                App = i.app,
                Appcategory = i.appcategory,
                NetworkEnv = i.networkEnv,
                IntelliTargeting = (EIntelliTargeting?)i.intelliTargeting,
                Platform = i.platform,
                ConvertFilter = (EConvertFilter?)i.convertFilter,
                AutoExpand = (EAutoExpand?)i.autoExpand
            };
        }

        /// <summary>
        /// Copies the seven image fields one to one. ToAliImages is the exact reverse.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static QuaveNor.Feed.Lanmenia.Model.UploadImage[] ToUploadImages(QuaveNor.Ali.Feed.Material.McImage[] i)
        {
            if (i == null) return null;
            QuaveNor.Feed.Lanmenia.Model.UploadImage[] list = new QuaveNor.Feed.Lanmenia.Model.UploadImage[i.Length];
            for (int k = 0; k < i.Length; k++)
            {
                list[k] = new QuaveNor.Feed.Lanmenia.Model.UploadImage
                {
                    Id = i[k].id,
                    SrcImageUrl = i[k].srcImageUrl,
                    Name = i[k].name,
                    Width = i[k].width,
                    Height = i[k].height,
                    Size = i[k].size,
                    HcImageUrl = i[k].hcImageUrl
                };
            }
            return list;
        }

        /// <summary>
        /// Inverse of ToUploadImages, covering the same seven fields.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static QuaveNor.Ali.Feed.Material.McImage[] ToAliImages(QuaveNor.Feed.Lanmenia.Model.UploadImage[] i)
        {
            if (i == null) return null;
            QuaveNor.Ali.Feed.Material.McImage[] list = new QuaveNor.Ali.Feed.Material.McImage[i.Length];
            for (int k = 0; k < i.Length; k++)
            {
                list[k] = new QuaveNor.Ali.Feed.Material.McImage
                {
                    id = i[k].Id,
                    srcImageUrl = i[k].SrcImageUrl,
                    name = i[k].Name,
                    width = i[k].Width,
                    height = i[k].Height,
                    size = i[k].Size,
                    hcImageUrl = i[k].HcImageUrl
                };
            }
            return list;
        }

        /// <summary>
        /// Copies the eight word package fields, including the DetailWords list, as they are.
        /// ToAliWordPackages is the mirror.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static QuaveNor.Feed.Lanmenia.Model.WordPackageType[] ToWordPackages(QuaveNor.Ali.Feed.Material.GetWordPackage.Item[] i)
        {
            if (i == null) return null;
            QuaveNor.Feed.Lanmenia.Model.WordPackageType[] list = new QuaveNor.Feed.Lanmenia.Model.WordPackageType[i.Length];
            for (int k = 0; k < i.Length; k++)
            {
                list[k] = new QuaveNor.Feed.Lanmenia.Model.WordPackageType
                {
                    Id = i[k].id,
                    PackageName = i[k].packageName,
                    PackageType = i[k].packageType,
                    PackageTypeDesc = i[k].packageTypeDesc,
                    DefaultWord = i[k].defaultWord,
                    PackageSize = i[k].packageSize,
                    ConverageRate = i[k].converageRate,
                    DetailWords = i[k].detailWords
                };
            }
            return list;
        }

        /// <summary>
        /// Inverse of ToWordPackages, covering the same eight fields.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static QuaveNor.Ali.Feed.Material.GetWordPackage.Item[] ToAliWordPackages(QuaveNor.Feed.Lanmenia.Model.WordPackageType[] i)
        {
            if (i == null) return null;
            QuaveNor.Ali.Feed.Material.GetWordPackage.Item[] list = new QuaveNor.Ali.Feed.Material.GetWordPackage.Item[i.Length];
            for (int k = 0; k < i.Length; k++)
            {
                list[k] = new QuaveNor.Ali.Feed.Material.GetWordPackage.Item
                {
                    id = i[k].Id,
                    packageName = i[k].PackageName,
                    packageType = i[k].PackageType,
                    packageTypeDesc = i[k].PackageTypeDesc,
                    defaultWord = i[k].DefaultWord,
                    packageSize = i[k].PackageSize,
                    converageRate = i[k].ConverageRate,
                    detailWords = i[k].DetailWords
                };
            }
            return list;
        }

        /// <summary>
        /// Copies Id, Name, Uv and Pv for each recommendation.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        /// <summary>
        /// Recommend
        /// </summary>
        internal static QuaveNor.Feed.Lanmenia.Model.RecommendType[] ToRecommends(QuaveNor.Ali.Feed.Material.Recommend.Item[] i)
        {
            if (i == null) return null;
            QuaveNor.Feed.Lanmenia.Model.RecommendType[] list = new QuaveNor.Feed.Lanmenia.Model.RecommendType[i.Length];
            for (int k = 0; k < i.Length; k++)
            {
                list[k] = new QuaveNor.Feed.Lanmenia.Model.RecommendType
                {
                    Id = i[k].id,
                    Name = i[k].name,
                    Uv = i[k].uv,
                    Pv = i[k].pv
                };
            }
            return list;
        }

        /// <summary>
        /// MaxNum, Excludes and Seeds are copied unchanged. Type, when set, is sent as its ToString
        /// text, and null stays null.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        /// <summary>
        /// RecommendFilter
        /// </summary>
        internal static QuaveNor.Ali.Feed.Material.Recommend.RecommendFilter ToAliRecommendFilter(QuaveNor.Feed.Lanmenia.Model.RecommendFilter i)
        {
            if (i == null) return null;
            return new QuaveNor.Ali.Feed.Material.Recommend.RecommendFilter
            {
                maxNum = i.MaxNum,
                excludes = i.Excludes,
                seeds = i.Seeds,
                type = i.Type?.ToString()
            };
        }
    }
}
