/*
 * Converts data between the platform's wire types (the BelnoDex and Ali.Feed.Audience classes,
 * with lower-case members) and the QuaveNor model types, in both directions. Most converters
 * return null for a null input and otherwise build an output array of the same length and order,
 * one element per input element. Tree-shaped data such as categories, interests, industries and
 * audience lists is converted by methods that call themselves on each child array. Plan and group
 * conversion is built from the smaller converters: Objectives, Targetings, schedule or schedule2,
 * Bids and ConvertInfoType. All members are static and keep no state, so calls can be made in any
 * order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Prilarix.Common;
using QuaveNor.Model;

namespace QuaveNor.Feed.Lanmenia
{
    using QuaveNor.Feed.Lanmenia.Model;

    /// <summary>
    /// Static-only converter class with no fields; each overload pair usually maps one wire type to
    /// one model type and back, and overload resolution by argument type selects the direction.
    /// </summary>
    internal class Mapper
    {
        /// <summary>
        /// Delegates to RegionManager with the platform value EPlatform.HcV3 fixed and the third
        /// argument set to true; the array a is passed through unchanged.
        /// </summary>
        internal static int[] ToCodeArray(int[] a)
        {
            return RegionManager.ToCodeArray(EPlatform.HcV3, a, true);
        }

        /// <summary>
        /// Delegates to RegionManager.GetCodeArray for the same fixed platform value EPlatform.HcV3
        /// as ToCodeArray, without the extra flag argument.
        /// </summary>
        internal static int[] GetCodeArray(int[] a)
        {
            return RegionManager.GetCodeArray(EPlatform.HcV3, a);
        }

        /// <summary>
        /// Maps platform objectives to model objectives field by field; a null array gives null and
        /// an empty array gives an empty array, because both the Select and the ToArray are guarded
        /// with ?.
        /// </summary>
        internal static Objective[] Objectives(BelnoDex.Campaign.Objective[] a)
        {
            // The nested group target URLs are copied inline here, and a null groupTargetUrl stays
            // null; the reverse direction uses the UrlType helper for the same field.
            return a?.Select(x => new Objective()
            {
                TargetUrl = x.targetUrl,
                SchemeUrl = x.schemeUrl,
                SiteId = x.siteId,
                AppKey = x.appKey,
                PackageKey = x.packageKey,
                AppName = x.appName,
                ConvertType = x.convertType,
                AdConvertId = x.adConvertId,
                DeepConvertType = x.deepConvertType,
                DownloadUrl = x.downloadUrl,
                PackageName = x.packageName,
                AppLogo = x.appLogo,
                Developer = x.developer,
                Permission = x.permission,
                Privacy = x.privacy,
                UpdateTime = x.updateTime,
                VersionName = x.versionName,
                GroupTargetUrl = x.groupTargetUrl?.Select(u => new UrlType()
                {
                    siteId = u.siteId,
                    targetUrl = u.targetUrl
                }).ToArray(),
                GoodsUrl=x.goodsUrl,
                GoodsId=x.goodsId,
                SeriesId=x.seriesId,
                ShopId=x.shopId,
                TrackingparamsH1=x.trackingparamsH1
            })?.ToArray();
        }

        /// <summary>
        /// Maps platform bids to model bids, turning the bid, optBid and deepBid values into
        /// nullable doubles with ToNullableDouble; a null array gives null.
        /// </summary>
        internal static BidType[] Bids(BelnoDex.Campaign.BidType[] a)
        {
            return a?.Select(x => new BidType()
            {
                Bid = x.bid.ToNullableDouble(),
                OptBid = x.optBid.ToNullableDouble(),
                BidStage = x.bidStage,
                OperateNum = x.operateNum,
                Percentage = x.percentage,
                DeepBid = x.deepBid.ToNullableDouble(),
                DeepConvertStrategy = x.deepConvertStrategy,
                SkipFirstStage = x.skipFirstStage,
            })?.ToArray();
        }

        /// <summary>
        /// Maps platform targetings to model targetings for the delivery mode c; only Search and
        /// Feed produce a result, and every other mode, or a null array, returns null.
        /// </summary>
        internal static Targeting[] Targetings(BelnoDex.Campaign.Targeting[] a, EDeliveryMode c)
        {
            switch (c)
            {
                // The Search mapping also carries the keyword-level fields regionKeyword,
                // allRegionKeyword and platformKeyword, which the Feed mapping below leaves out.
                case EDeliveryMode.Search:
                    return a?.Select(x => new Targeting()
                    {
                        TargetingPackageId = x.targetingPackageId,
                        Audiences = Audiences(x.audiences),
                        AudienceTargeting = (EAudienceTargeting?)EnumHelper.ToInt(x.audienceTargeting),
                        AllRegion = (ERegionType)MyConvert.ToInt(x.allRegion),
                        RegionPeople = x.regionPeople,
                        Region = x.region,
                        regionKeyword = x.regionKeyword,
                        allRegionKeyword = x.allRegionKeyword,
                        platformKeyword = x.platformKeyword,
                        Gender = (EGender?)EnumHelper.ToInt(x.gender),
                        Age = x.age,
                        Interest = x.interest,
                        Word = x.word,
                        Url = x.url,
                        App = x.app,
                        Appcategory = x.appcategory,
                        NetworkEnv = x.networkEnv,
                        IntelliTargeting = (EIntelliTargeting?)x.intelliTargeting,
                        Platform = x.platform,
                        ConvertFilter = (EConvertFilter?)x.convertFilter,
                        AutoExpand = (EAutoExpand?)x.autoExpand,
                        AutoTargeting = x.autoTargeting,
                        Uminterest = x.umInterest,
                    })?.ToArray();
                // Same as Search, but without regionKeyword, allRegionKeyword and platformKeyword,
                // so those stay at the model's default when the plan is in Feed mode.
                case EDeliveryMode.Feed:
                    return a?.Select(x => new Targeting()
                    {
                        TargetingPackageId = x.targetingPackageId,
                        Audiences = Audiences(x.audiences),
                        AudienceTargeting = (EAudienceTargeting?)EnumHelper.ToInt(x.audienceTargeting),
                        AllRegion = (ERegionType)MyConvert.ToInt(x.allRegion),
                        RegionPeople = x.regionPeople,
                        Region = x.region,
                        Gender = (EGender?)EnumHelper.ToInt(x.gender),
                        Age = x.age,
                        Interest = x.interest,
                        Word = x.word,
                        Url = x.url,
                        App = x.app,
                        Appcategory = x.appcategory,
                        NetworkEnv = x.networkEnv,
                        IntelliTargeting = (EIntelliTargeting?)x.intelliTargeting,
                        Platform = x.platform,
                        ConvertFilter = (EConvertFilter?)x.convertFilter,
                        AutoExpand = (EAutoExpand?)x.autoExpand,
                        AutoTargeting = x.autoTargeting,
                        Uminterest = x.umInterest,
                    })?.ToArray();
                // These modes break out of the switch and reach the final return null, so callers
                // get no targetings for them.
                case EDeliveryMode.DmoovRetargetingAuto:
                    break;
                case EDeliveryMode.DmoovContextual:
                    break;
                default:
                    break;
            }
            return null;
        }

        /// <summary>
        /// Copies each audience's id and mode into a model AudienceType; a null array gives null.
        /// </summary>
        internal static AudienceType[] Audiences(BelnoDex.Campaign.AudienceType[] a)
        {
            return a?.Select(x => new AudienceType()
            {
                Audience = x.audience,
                Mode = x.mode
            })?.ToArray();
        }

        /// <summary>
        /// Turns the platform schedule into a model schedule with seven day entries, numbered 1 for
        /// Monday through 7 for Sunday, and a start and end date; a null schedule gives null.
        /// </summary>
        internal static ScheduleType schedule(BelnoDex.Campaign.ScheduleType a)
        {
            if (a != null)
            {
                // Each day's hour string is decoded by ztest, so every entry holds either 24
                // values or the single marker value -1.
                PlanSchedule[] s = new PlanSchedule[]
                {
                    new PlanSchedule(){ Week = 1,Hour = ztest(a.monday)},
                    new PlanSchedule(){ Week = 2,Hour = ztest(a.tuesday)},
                    new PlanSchedule(){ Week = 3,Hour = ztest(a.wednesday)},
                    new PlanSchedule(){ Week = 4,Hour = ztest(a.thursday)},
                    new PlanSchedule(){ Week = 5,Hour = ztest(a.friday)},
                    new PlanSchedule(){ Week = 6,Hour = ztest(a.saturday)},
                    new PlanSchedule(){ Week = 7,Hour = ztest(a.sunday)}
                };

                // The start and end numbers are printed as text and parsed with the exact pattern
                // yyyyMMdd; when parsing fails the out variable keeps DateTime.MinValue, which is
                // why the results b and b1 are not needed here. For example, a platform startDate
                // of -1 prints as "-1", fails the pattern, and leaves MinValue, which schedule2
                // later maps back to -1.
                var b = DateTime.TryParseExact(a.startDate.ToString(), "yyyyMMdd", null, System.Globalization.DateTimeStyles.None, out DateTime startDate);
                var b1 = DateTime.TryParseExact(a.endDate.ToString(), "yyyyMMdd", null, System.Globalization.DateTimeStyles.None, out DateTime endDate);

                // StartDate and EndDate receive the parsed values, or MinValue for a date that
                // would not parse; a missing date is never stored as null.
                return new ScheduleType()
                {
                    StartDate = startDate,
                    EndDate = endDate,
                    Schedule = s
                };
            }
            return null;
        }

        /// <summary>
        /// Decodes one day's hour string into an int array. Null or empty gives 24 zeros, the exact
        /// string "-1" gives the one-element array {-1}, and anything else is converted one
        /// character per slot and then reversed.
        /// </summary>
        static int[] ztest(string a)
        {
            // An absent day is treated as a day with all 24 slots set to zero.
            if (string.IsNullOrEmpty(a))
            {
                return new int[24];
            }
            else if(a == "-1")
            {
                // The marker "-1" is kept as a single element, so callers must not assume that
                // Hour always has 24 entries.
                return new int[]  { -1 };
            }
            else 
            {
                int[] s = new int[24];
                // At most 24 characters are read: a longer string is cut off after the first 24,
                // and a shorter one leaves its remaining slots at zero.
                int length = a.Length > s.Length ? s.Length : a.Length;
                for (int i = 0; i < length; i++)
                    s[i] = a[i].ToInt();

                // After the reversal the first character sits in the last slot. For example, a
                // 3-character string fills slots 0, 1 and 2, which move to 23, 22 and 21, and
                // slots 0 to 20 end up zero. schedule2 reverses again before joining the values
                // back into a string.
                Array.Reverse(s);

                return s;
            }
        }

        /// <summary>
        /// Builds the platform schedule from a model schedule: it writes the dates as yyyyMMdd
        /// numbers (or the -1 marker) and joins each day's hour values back into one string; a null
        /// schedule gives null.
        /// </summary>
        internal static BelnoDex.Campaign.ScheduleType schedule2(ScheduleType a)
        {
            if (a != null)
            {
               // The hour arrays are reversed in place further down, so the work is done on the
               // object returned by Copy rather than on the caller's a.
               ScheduleType m = a.Copy();

                BelnoDex.Campaign.ScheduleType s = new BelnoDex.Campaign.ScheduleType();
                // A start date of 20990101, or the minimum date left by an unreadable platform
                // date, is sent as -1 for both the start and end dates.
                // StartDate and EndDate are read with .Value, so a null date throws here.
                if (m.StartDate.Value == DateTime.MinValue || m.StartDate.Value.ToString("yyyyMMdd").Equals("20990101"))
                {
                    s.startDate = -1;
                    s.endDate =  -1;
                }
                else
                {
                    // In this branch EndDate is also read with .Value, and only StartDate is
                    // checked against MinValue or the marker date, so the end date is formatted as
                    // it stands.
                    s.startDate = m.StartDate.Value.ToString("yyyyMMdd").ToInt();
                    s.endDate = m.EndDate.Value.ToString("yyyyMMdd").ToInt(); ;
                }
               
                // When Schedule is null, the seven day strings are never assigned, and only the
                // dates are sent.
                if (m.Schedule != null)
                {
                    // This reversal undoes the one applied in ztest, so a string decoded and then
                    // re-encoded keeps its original character order; a {-1} array stays {-1} and
                    // joins to "-1".
                    foreach (var pls in m.Schedule)
                        Array.Reverse(pls.Hour);

                    // Entries are read by position 0 to 6 in Monday-to-Sunday order, which matches
                    // the order schedule builds; a Schedule with fewer than seven entries throws
                    // IndexOutOfRangeException here. string.Join with an empty separator puts the
                    // int values next to each other, so 24 single-digit values give a 24-character
                    // string.
                    s.monday = string.Join("", m.Schedule[0].Hour);
                    s.tuesday = string.Join("", m.Schedule[1].Hour);
                    s.wednesday = string.Join("", m.Schedule[2].Hour);
                    s.thursday = string.Join("", m.Schedule[3].Hour);
                    s.friday = string.Join("", m.Schedule[4].Hour);
                    s.saturday = string.Join("", m.Schedule[5].Hour);
                    s.sunday = string.Join("", m.Schedule[6].Hour);
                }


                return s;
            }
            return null;
        }

        /// <summary>
        /// Maps model objectives back to platform objectives field by field; a null array gives
        /// null, and the group target URLs go through the UrlType helper.
        /// </summary>
        internal static BelnoDex.Campaign.Objective[] Objectives(Objective[] a)
        {
            return a?.Select(x => new BelnoDex.Campaign.Objective()
            {
                targetUrl = x.TargetUrl,
                schemeUrl = x.SchemeUrl,
                siteId = x.SiteId,
                appKey = x.AppKey,
                packageKey = x.PackageKey,
                appName = x.AppName,
                convertType = x.ConvertType,
                adConvertId = x.AdConvertId,
                deepConvertType = x.DeepConvertType,
                downloadUrl = x.DownloadUrl,
                packageName = x.PackageName,
                appLogo = x.AppLogo,
                developer = x.Developer,
                permission = x.Permission,
                privacy = x.Privacy,
                updateTime = x.UpdateTime,
                versionName = x.VersionName,
                groupTargetUrl = UrlType(x.GroupTargetUrl),
                goodsId = x.GoodsId,
                goodsUrl = x.GoodsUrl,
                seriesId  = x.SeriesId,
                shopId = x.ShopId,
                trackingparamsH1 = x.TrackingparamsH1
            })?.ToArray();
        }

        /// <summary>
        /// Copies each target URL and site id into a platform UrlType, keeping the order; null
        /// gives null and an empty array gives an empty array.
        /// </summary>
        static BelnoDex.Campaign.UrlType[] UrlType(UrlType[] a)
        {
            if (a == null)
                return null;

            List<BelnoDex.Campaign.UrlType> b = new List<BelnoDex.Campaign.UrlType>();
            for (int i = 0; i < a.Length; i++)
            {
                b.Add(new BelnoDex.Campaign.UrlType()
                {
                    targetUrl = a[i].targetUrl,
                    siteId = a[i].siteId
                });
            }
            return b.ToArray();
        }

        /// <summary>
        /// Maps model bids to platform bids. Each money value is cut, not rounded, to two decimals
        /// and formatted as "0.00", and a null value stays null. Example: 12.349 times 100 is
        /// 1234.9, which truncates to 1234, and dividing by 100 gives "12.34"; 5 becomes "5.00".
        /// The conversion from double to decimal throws OverflowException for NaN, infinity or
        /// values outside the decimal range. roiTarget is sent here but is not read in the opposite
        /// direction.
        /// </summary>
        internal static BelnoDex.Campaign.BidType[] Bids(BidType[] a)
        {
            return a?.Select(x => new BelnoDex.Campaign.BidType()
            {
                bid = x.Bid == null ? null : (Math.Truncate((decimal)x.Bid.Value * 100) / 100).ToString("0.00"),
                optBid = x.OptBid == null ? null : (Math.Truncate((decimal)x.OptBid.Value * 100) / 100).ToString("0.00"),
                bidStage = x.BidStage,
                operateNum = x.OperateNum,
                percentage = x.Percentage,
                deepBid = x.DeepBid == null ? null : (Math.Truncate((decimal)x.DeepBid.Value * 100) / 100).ToString("0.00"),
                deepConvertStrategy = x.DeepConvertStrategy,
                skipFirstStage = x.SkipFirstStage,
                roiTarget = x.RoiTarget
            })?.ToArray();
        }

        /// <summary>
        /// Maps model targetings to platform targetings for mode c and fills in platform defaults.
        /// A package id of 0 becomes null, a null list becomes an empty array, a null enum or text
        /// becomes "0" or 0, a null allRegion becomes 1, and a null AutoTargeting takes the
        /// caller's value d. Modes other than Search and Feed, or a null array, return null.
        /// </summary>
        internal static BelnoDex.Campaign.Targeting[] Targetings(Targeting[] a, EDeliveryMode c, int d)
        {
            switch (c)
            {
                // Search sends platformKeyword (defaulting to "0") and the keyword region fields,
                // but always sends platform as null. Uminterest is not sent in this mode.
                case EDeliveryMode.Search:
                    return a?.Select(x => new BelnoDex.Campaign.Targeting()
                    {
                        targetingPackageId = x.TargetingPackageId == 0 ? null : x.TargetingPackageId,
                        audiences = Mapper.Audiences2(x.Audiences) ?? new BelnoDex.Campaign.AudienceType[0],
                        audienceTargeting = x.AudienceTargeting == null ? "0" : ((int)x.AudienceTargeting.Value).ToString(),
                        allRegion = x.AllRegion == null ? 1 : (int)x.AllRegion,
                        allRegionKeyword = x.allRegionKeyword == null ? 1 : x.allRegionKeyword,
                        regionPeople = x.RegionPeople,
                        region = x.Region ?? new int[0],
                        regionKeyword = x.regionKeyword ?? new int[0],
                        gender = x.Gender == null ? "0" : ((int)x.Gender.Value).ToString(),
                        age = x.Age == null ? "0" : x.Age,
                        interest = x.Interest ?? new int[0],
                        word = x.Word ?? new string[0],
                        url = x.Url ?? new string[0],
                        app = x.App ?? new string[0],
                        appcategory = x.Appcategory ?? new long[0],
                        networkEnv = x.NetworkEnv == null ? "0" : x.NetworkEnv,
                        intelliTargeting = x.IntelliTargeting == null ? 0 : (int)x.IntelliTargeting,
                        platform = null,
                        platformKeyword = x.platformKeyword == null ? "0" : x.platformKeyword,
                        convertFilter = x.ConvertFilter == null ? 0 : (int)x.ConvertFilter,
                        autoExpand = (int?)x.AutoExpand,
                        autoTargeting = x.AutoTargeting == null ? d : x.AutoTargeting
                    })?.ToArray();
                // Feed sends platform (defaulting to "0") and always sends platformKeyword as
                // null. It does not assign regionKeyword or allRegionKeyword, and it is the only
                // mode that sends umInterest.
                case EDeliveryMode.Feed:
                    return a?.Select(x => new BelnoDex.Campaign.Targeting()
                    {
                        targetingPackageId = x.TargetingPackageId == 0 ? null : x.TargetingPackageId,
                        audiences = Mapper.Audiences2(x.Audiences) ?? new BelnoDex.Campaign.AudienceType[0],
                        audienceTargeting = x.AudienceTargeting == null ? "0" : ((int)x.AudienceTargeting.Value).ToString(),
                        allRegion = x.AllRegion == null ? 1 : (int)x.AllRegion,
                        regionPeople = x.RegionPeople,
                        region = x.Region ?? new int[0],
                        gender = x.Gender == null ? "0" : ((int)x.Gender.Value).ToString(),
                        age = x.Age == null ? "0" : x.Age,
                        interest = x.Interest ?? new int[0],
                        word = x.Word ?? new string[0],
                        url = x.Url ?? new string[0],
                        app = x.App ?? new string[0],
                        appcategory = x.Appcategory ?? new long[0],
                        networkEnv = x.NetworkEnv == null ? "0" : x.NetworkEnv,
                        intelliTargeting = x.IntelliTargeting == null ? 0 : (int)x.IntelliTargeting,
                        platform = x.Platform == null ? "0" : x.Platform,
                        platformKeyword = null,
                        convertFilter = x.ConvertFilter == null ? 0 : (int)x.ConvertFilter,
                        autoExpand = (int?)x.AutoExpand,
                        autoTargeting = x.AutoTargeting == null ? d : x.AutoTargeting,
                        umInterest = x.Uminterest
                    })?.ToArray();                
                // Any other delivery mode leaves the switch and reaches the null return below.
                default:
                    break;
            }
            return null;
        }

        /// <summary>
        /// Copies each model audience's id and mode into a platform AudienceType; a null array
        /// gives null, which the Targetings callers replace with an empty array.
        /// </summary>
        internal static BelnoDex.Campaign.AudienceType[] Audiences2(AudienceType[] a)
        {
            return a?.Select(x => new BelnoDex.Campaign.AudienceType()
            {
                audience = x.Audience,
                mode = x.Mode
            })?.ToArray();
        }

        /// <summary>
        /// Returns the colon-separated piece at index c of a, or null when a is null or empty.
        /// </summary>
        internal static string fix(string a, int c = 0)
        {
            if (a != null && !string.IsNullOrEmpty(a))
            {
                // Example: "x:y" with c = 1 gives "y"; a string with no colon gives the whole
                // string for c = 0.
                string[] str = a.Split(':');

                // If c is not less than the number of pieces, this index throws
                // IndexOutOfRangeException; a negative c throws as well.
                return str[c];
            }

            return null;
        }

        /// <summary>
        /// Recursively converts a platform tree into model TreeItems, mapping value to Id and name
        /// to Name; a null children array ends the recursion with a null Children.
        /// </summary>
        internal static TreeItem[] TreeItems(BelnoDex.Material.TreeItem[] a, int c = 0)
        {
            if (a != null)
            {
                TreeItem[] s = new TreeItem[a.Length];
                for (int i = 0; i < a.Length; i++)
                {
                    s[i] = new TreeItem()
                    {
                        Id = a[i].value,
                        Name=  a[i].name,
                        Children = TreeItems(a[i].children, c = c + 1)
                    };
                }
                return s;
            }

            return null;
        }

        /// <summary>
        /// Maps platform ad-convert items to AdConvertInfo, copying id, name, platform and both
        /// convert types; null gives null.
        /// </summary>
        internal static AdConvertInfo[] AdConvertInfos(BelnoDex.Material.GetAdConvert.Item[] a)
        {
            if (a != null)
            {
                AdConvertInfo[] s = new AdConvertInfo[a.Length];
                for (int i = 0; i < a.Length; i++)
                {
                    s[i] = new AdConvertInfo()
                    {
                        Id = a[i].id,
                        Name = a[i].name,
                        Platform = a[i].platform,
                        ConvertType = a[i].convertType,
                        DeepConvertType = a[i].deepConvertType,
                    };
                }
                return s;
            }
            return null;
        }

        /// <summary>
        /// Recursively converts interest trees; each node's children are converted the same way,
        /// and a null children array gives null Children.
        /// </summary>
        internal static InterestType[] Interests(BelnoDex.Material.InterestType[] a)
        {
            if (a != null)
            {
                InterestType[] s = new InterestType[a.Length];
                for (int i = 0; i < a.Length; i++)
                {
                    s[i] = new InterestType()
                    {
                        Value = a[i].value,
                        Name = a[i].name,
                        Children = Interests(a[i].children)
                    };
                }
                return s;
            }

            return null;
        }

        /// <summary>
        /// Recursively converts interest trees and keeps each node's parentId. Unlike the other
        /// tree converters here, an empty array also returns null, so a leaf's Children is null
        /// whether the source list was missing or empty.
        /// </summary>
        internal static UmInterestInfo[] UmInterests(BelnoDex.Dict.UmInterestType[] a)
        {
            if (a == null || a.Length <= 0)
            {
                return null;
            }

            UmInterestInfo[] s = new UmInterestInfo[a.Length];

            for(int i = 0; i < a.Length; i++)
            {
                s[i] = new UmInterestInfo()
                {
                    Value = a[i].value,
                    Name = a[i].name,
                    Children = UmInterests(a[i].children),
                    ParentId = a[i].parentId,
                };
            }

            return s;
        }

        /// <summary>
        /// Maps Android app items to AndroidAppInfo, including their channel packages through the
        /// GetAndroidApps ChannelPackages overload; null gives null.
        /// </summary>
        internal static AndroidAppInfo[] AndroidApps(BelnoDex.Material.GetAndroidApps.Item[] a)
        {
            if (a != null)
            {
                AndroidAppInfo[] s = new AndroidAppInfo[a.Length];
                for (int i = 0; i < a.Length; i++)
                {
                    s[i] = new AndroidAppInfo()
                    {
                        AppId = a[i].appId,
                        AppName = a[i].appName,
                        AppIcon = a[i].appIcon,
                        MaxVersionCode = a[i].maxVersionCode,
                        AppType = a[i].appType,
                        AppStoreMsg = a[i].appStoreMsg,
                        AppStoreSelectable = a[i].appStoreSelectable,
                        ChannelPackages=ChannelPackages(a[i].channelPackages),
                        PpState = a[i].ppState,
                        PrivacyPolicyUrl = a[i].privacyPolicyUrl,
                        Developers = a[i].developers,
                        PackageName = a[i].packageName,
                        PackageVersion = a[i].packageVersion
                    };
                }
                return s;
            }

            return null;
        }

        /// <summary>
        /// Maps grouped Android apps to AndroidAppInfo. Only id, name and package name come from
        /// the app itself; every channel package is converted separately.
        /// </summary>
        internal static AndroidAppInfo[] AndroidApps(BelnoDex.Material.GetAllAndroidApps.AndroidAppTypesItem[] a)
        {
            if (a == null)
                return null;

            AndroidAppInfo[] s = new AndroidAppInfo[a.Length];
            for (int i = 0; i < a.Length; i++)
            {
                s[i] = new AndroidAppInfo()
                {
                    AppId = a[i].appId,
                    AppName = a[i].appName,
                    PackageName = a[i].packageName,
                    ChannelPackages = ChannelPackages(a[i].channelPackageTypes)
                };

                // Icon, privacy policy URL, developers and package version are taken from the
                // first channel package only; with no packages these stay unset.
                if (a[i].channelPackageTypes != null && a[i].channelPackageTypes.Length > 0)
                {
                    s[i].AppIcon = a[i].channelPackageTypes[0].appIcon;
                    s[i].PrivacyPolicyUrl = a[i].channelPackageTypes[0].privacyPolicyUrl;
                    s[i].Developers = a[i].channelPackageTypes[0].developers;
                    s[i].PackageVersion = a[i].channelPackageTypes[0].packageVersion;
                }
            }
            return s;
        }

        /// <summary>
        /// Copies each phone id and number into a TelPhoneInfo; null gives null.
        /// </summary>
        internal static TelPhoneInfo[] Phones(BelnoDex.Material.GetPhones.Item[] a)
        {
            if (a == null)
                return null;

            TelPhoneInfo[] s = new TelPhoneInfo[a.Length];
            for (int i = 0; i < a.Length; i++)
            {
                s[i] = new TelPhoneInfo()
                {
                    PhoneId = a[i].phoneId,
                    Phone = a[i].phone
                };
            }
            return s;
        }

        /// <summary>
        /// Maps recommended delivery types per convert chain, with each recommendation list
        /// converted by RecommendList; null gives null.
        /// </summary>
        internal static RecommendConvertTypeInfo[] RecommendConvertTypes(BelnoDex.Campaign.RecommendDeliveryType[] a)
        {
            if (a == null)
                return null;

            RecommendConvertTypeInfo[] s = new RecommendConvertTypeInfo[a.Length];
            for (int i = 0; i < a.Length; i++)
            {
                s[i] = new RecommendConvertTypeInfo()
                {
                    ConvertChainId = a[i].convertChainId,
                    RecommendList = RecommendList(a[i].recommendList)
                };
            }
            return s;
        }

        /// <summary>
        /// Maps each recommendation's description and its items, which are converted by Items; null
        /// gives null.
        /// </summary>
        internal static RecommendConvertType[] RecommendList(BelnoDex.Campaign.RecommendType[] a)
        {
            if (a == null)
                return null;

            RecommendConvertType[] s = new RecommendConvertType[a.Length];
            for (int i = 0; i < a.Length; i++)
            {
                s[i] = new RecommendConvertType()
                {           
                    Desc = a[i].desc,
                    Items = Items(a[i].items)
                };
            }
            return s;
        }

        /// <summary>
        /// Copies each recommended item's convert, delivery, target, ratio and ROI fields into the
        /// model ItemType; null gives null.
        /// </summary>
        internal static ItemType[] Items(BelnoDex.Campaign.ItemType[] a)
        {
            if (a == null)
                return null;

            ItemType[] s = new ItemType[a.Length];
            for (int i = 0; i < a.Length; i++)
            {
                s[i] = new ItemType()
                {
                    ConvertType = a[i].convertType,
                    ConvertTypeName = a[i].convertTypeName,
                    DeliveryType = a[i].deliveryType,
                    DeliveryTypeName = a[i].deliveryTypeName,
                    OptTarget = a[i].optTarget,
                    Ratio = a[i].ratio,
                    Roi = a[i].roi
                };
            }
            return s;
        }

        /// <summary>
        /// Maps a single iOS app lookup result to IosAppInfo field by field; null gives null.
        /// </summary>
        internal static IosAppInfo IosApp(BelnoDex.Material.GetIosAppByAppId.Item a)
        {
            if (a == null)
                return null;

            return new IosAppInfo()
            {
                AppId = a.appId,
                AppName = a.appName,
                AppIcon = a.appIcon,
                TargetUrl = a.targetUrl,
                IosTargetUrl = a.iosTargetUrl,
                IosDownloadUrl = a.iosDownloadUrl,
                PpIosDetailUrl = a.ppIosDetailUrl,
                State = a.state,
                OffReason = a.offReason
            };
        }

        /// <summary>
        /// Reverse of the IosApp overload above, with the same nine fields; null gives null.
        /// </summary>
        internal static BelnoDex.Material.GetIosAppByAppId.Item IosApp(IosAppInfo a)
        {
            if (a == null)
                return null;

            return new BelnoDex.Material.GetIosAppByAppId.Item()
            {
                appId = a.AppId,
                appName = a.AppName,
                appIcon = a.AppIcon,
                targetUrl = a.TargetUrl,
                iosTargetUrl = a.IosTargetUrl,
                iosDownloadUrl = a.IosDownloadUrl,
                ppIosDetailUrl = a.PpIosDetailUrl,
                state = a.State,
                offReason = a.OffReason
            };
        }

        /// <summary>
        /// Maps Android channel packages to the model. The string channelApkId is turned into a
        /// nullable long with ToNullableLong; null gives null.
        /// </summary>
        internal static ChannelPackage[] ChannelPackages(BelnoDex.Material.GetAndroidApps.ChannelPackage[] a)
        {
            if (a == null)
                return null;

            ChannelPackage[] s = new ChannelPackage[a.Length];
            for (int i = 0; i < a.Length; i++)
            {
                s[i] = new ChannelPackage()
                {
                    ChannelApkId = a[i].channelApkId.ToNullableLong(),
                    PackageKey = a[i].packageKey,
                    PackageVersion = a[i].packageVersion,
                    ChannelName = a[i].channelName,
                    ChannelId = a[i].channelId,
                    TargetUrl = a[i].targetUrl,
                    AndroidTargetUrl = a[i].androidTargetUrl,
                    AndroidDownloadUrl = a[i].androidDownloadUrl,
                    ApkVersionCode = a[i].apkVersionCode,
                    CpType = a[i].cpType,
                    PermissionDetailUrl = a[i].permissionDetailUrl,
                    OnlineTime = a[i].onlineTime
                };
            }
            return s;
        }

        /// <summary>
        /// Maps channel package types from the full app listing to the same model ChannelPackage.
        /// ChannelApkId and ChannelId both come from channelId, ChannelName comes from appName,
        /// TargetUrl and AndroidTargetUrl both take targetUrl, and OnlineTime is updateTime
        /// converted with ToLong.
        /// </summary>
        internal static ChannelPackage[] ChannelPackages(BelnoDex.Material.GetAllAndroidApps.ChannelPackageTypesItem[] a)
        {
            if (a == null)
                return null;

            ChannelPackage[] s = new ChannelPackage[a.Length];

            for (int i = 0; i < a.Length; i++)
            {
                s[i] = new ChannelPackage()
                {
                    ChannelApkId = a[i].channelId.ToNullableLong(),
                    PackageKey = a[i].packageKey,
                    PackageVersion = a[i].packageVersion,
                    ChannelName = a[i].appName,
                    ChannelId = a[i].channelId,
                    TargetUrl = a[i].targetUrl,
                    AndroidTargetUrl = a[i].targetUrl,
                    AndroidDownloadUrl = a[i].androidDownloadUrl,
                    PermissionDetailUrl = a[i].permissionDetailUrl,
                    OnlineTime = a[i].updateTime.ToLong(),
                    AppIcon = a[i].appIcon,
                };
            }
            return s;
        }

        /// <summary>
        /// Maps model channel packages back to the platform form; ChannelApkId becomes a string, or
        /// null when it has no value. OnlineTime and AppIcon are not sent.
        /// </summary>
        internal static BelnoDex.Material.GetAndroidApps.ChannelPackage[] ChannelPackages(ChannelPackage[] a)
        {
            if (a == null)
                return null;

            BelnoDex.Material.GetAndroidApps.ChannelPackage[] s = new BelnoDex.Material.GetAndroidApps.ChannelPackage[a.Length];
            for (int i = 0; i < a.Length; i++)
            {
                s[i] = new BelnoDex.Material.GetAndroidApps.ChannelPackage()
                {
                    channelApkId = a[i].ChannelApkId?.ToString(),
                    packageKey = a[i].PackageKey,
                    packageVersion = a[i].PackageVersion,
                    channelName = a[i].ChannelName,
                    channelId = a[i].ChannelId,
                    targetUrl = a[i].TargetUrl,
                    androidTargetUrl = a[i].AndroidTargetUrl,
                    androidDownloadUrl = a[i].AndroidDownloadUrl,
                    apkVersionCode = a[i].ApkVersionCode,
                    cpType = a[i].CpType,
                    permissionDetailUrl = a[i].PermissionDetailUrl
                };
            }
            return s;
        }

        /// <summary>
        /// Recursively converts app category trees to the model; null gives null at any level.
        /// </summary>
        internal static AppCategoryType[] AppCategories(BelnoDex.Material.AppCategoryType[] a)
        {
            if (a != null)
            {
                AppCategoryType[] s = new AppCategoryType[a.Length];
                for (int i = 0; i < a.Length; i++)
                {
                    s[i] = new AppCategoryType()
                    {
                        Value = a[i].value,
                        Name = a[i].name,
                        Children = AppCategories(a[i].children)
                    };
                }
                return s;
            }

            return null;
        }

        /// <summary>
        /// Recursively converts model app category trees back to the platform form; null gives null
        /// at any level.
        /// </summary>
        internal static BelnoDex.Material.AppCategoryType[] AppCategories(AppCategoryType[] a)
        {
            if (a != null)
            {
                BelnoDex.Material.AppCategoryType[] s = new BelnoDex.Material.AppCategoryType[a.Length];
                for (int i = 0; i < a.Length; i++)
                {
                    s[i] = new BelnoDex.Material.AppCategoryType()
                    {
                        value = a[i].Value,
                        name = a[i].Name,
                        children = AppCategories(a[i].Children)
                    };
                }
                return s;
            }

            return null;
        }

        /// <summary>
        /// Copies each convert monitor type's id, name, objType and lanKey into the model; null
        /// gives null.
        /// </summary>
        internal static ConvertMonitorType[] ConvertMonitorTypes(BelnoDex.Material.GetConvertType.Item[] a)
        {
            if (a == null)
                return null;

            ConvertMonitorType[] s = new ConvertMonitorType[a.Length];
            for (int i = 0; i < a.Length; i++)
            {
                s[i] = new ConvertMonitorType()
                {
                    Id = a[i].id,
                    Name = a[i].name,
                    ObjType = a[i].objType,
                    LanKey = a[i].lanKey
                };
            }
            return s;
        }

        /// <summary>
        /// Reverse of the ConvertMonitorTypes overload above, with the same four fields; null gives
        /// null.
        /// </summary>
        internal static BelnoDex.Material.GetConvertType.Item[] ConvertMonitorTypes(ConvertMonitorType[] a)
        {
            if (a == null)
                return null;

            BelnoDex.Material.GetConvertType.Item[] s = new BelnoDex.Material.GetConvertType.Item[a.Length];
            for (int i = 0; i < a.Length; i++)
            {
                s[i] = new BelnoDex.Material.GetConvertType.Item()
                {
                    id = a[i].Id,
                    name = a[i].Name,
                    objType = a[i].ObjType,
                    lanKey = a[i].LanKey
                };
            }
            return s;
        }

        /// <summary>
        /// Recursively converts creative industry trees, keeping each node's parentId; null gives
        /// null.
        /// </summary>
        internal static CreativeIndustryTree[] CreativeIndustries(BelnoDex.Material.CreativeIndustryTree[] a)
        {
            if (a == null)
                return null;

            CreativeIndustryTree[] s = new CreativeIndustryTree[a.Length];
            for (int i = 0; i < a.Length; i++)
            {
                s[i] = new CreativeIndustryTree()
                {
                    Value = a[i].value,
                    Name = a[i].name,
                    Children = CreativeIndustries(a[i].children),
                    ParentId = a[i].parentId
                };
            }
            return s;
        }

        /// <summary>
        /// Reverse of the CreativeIndustries overload above, including parentId, recursing into
        /// children; null gives null.
        /// </summary>
        internal static BelnoDex.Material.CreativeIndustryTree[] CreativeIndustries(CreativeIndustryTree[] a)
        {
            if (a == null)
                return null;

            BelnoDex.Material.CreativeIndustryTree[] s = new BelnoDex.Material.CreativeIndustryTree[a.Length];
            for (int i = 0; i < a.Length; i++)
            {
                s[i] = new BelnoDex.Material.CreativeIndustryTree()
                {
                    value = a[i].Value,
                    name = a[i].Name,
                    children = CreativeIndustries(a[i].Children),
                    parentId = a[i].ParentId
                };
            }
            return s;
        }

        /// <summary>
        /// Maps bid update settings to the platform form. A null element stays null in the output,
        /// so the length and positions match the input.
        /// </summary>
        internal static BelnoDex.Campaign.BidUpdateType[] BidUpdateTypes(BidUpdateType[] a)
        {
            if (a == null)
            {
                return null;
            }
            return a?.Select(x => x == null ? null : new BelnoDex.Campaign.BidUpdateType()
            {
                convertType = x.ConvertType,
                percentage = x.Percentage,
                updateType = x.UpdateType,
                value = x.Value
            })?.ToArray();
        }

        /// <summary>
        /// Maps target delivery types to the platform form. A null element stays null at the same
        /// position in the output.
        /// </summary>
        internal static BelnoDex.Campaign.OptTargetDeliveryType[] OptTargetDeliveryTypes(OptTargetDeliveryType[] a)
        {
            if (a == null)
            {
                return null;
            }
            return a?.Select(x => x == null ? null : new BelnoDex.Campaign.OptTargetDeliveryType()
            {
                convertType = x.ConvertType,
                deliveryType = x.DeliveryType,
                optTarget = x.OptTarget
            })?.ToArray();
        }

        /// <summary>
        /// Maps platform logos to McLogo, casting the numeric auditState to EAuditStatus; null
        /// gives null.
        /// </summary>
        internal static McLogo[] Logos(BelnoDex.Material.McLogo[] a)
        {
            if (a != null)
            {
                McLogo[] s = new McLogo[a.Length];
                for (int i = 0; i < a.Length; i++)
                {
                    s[i] = new McLogo()
                    {
                        LogoId = a[i].logoId,
                        LogoName = a[i].logoName,
                        AuditState =(EAuditStatus?)a[i].auditState,
                        LogoUrl = a[i].logoUrl
                    };
                }
                return s;
            }
            return null;
        }

        /// <summary>
        /// Builds logo entries from uploaded images: id, name and hcImageUrl become LogoId,
        /// LogoName and LogoUrl, and AuditState is left unset.
        /// </summary>
        internal static McLogo[] ImageLogos(BelnoDex.Material.McImage[] a)
        {
            if (a != null)
            {
                McLogo[] s = new McLogo[a.Length];
                for (int i = 0; i < a.Length; i++)
                {
                    s[i] = new McLogo()
                    {
                        LogoId = a[i].id,
                        LogoName = a[i].name,
                        LogoUrl = a[i].hcImageUrl
                    };
                }
                return s;
            }
            return null;
        }

        /// <summary>
        /// Maps model logos back to the platform form, turning AuditState into a nullable int; null
        /// gives null.
        /// </summary>
        internal static BelnoDex.Material.McLogo[] Logos(McLogo[] a)
        {
            if (a != null)
            {
                BelnoDex.Material.McLogo[] s = new BelnoDex.Material.McLogo[a.Length];
                for (int i = 0; i < a.Length; i++)
                {
                    s[i] = new BelnoDex.Material.McLogo()
                    {
                        logoId = a[i].LogoId,
                        logoName = a[i].LogoName,
                        auditState =(int?)a[i].AuditState,
                        logoUrl = a[i].LogoUrl
                    };
                }
                return s;
            }
            return null;
        }

        /// <summary>
        /// Copies each site page's id, name, public URL, snapshot and industry description into a
        /// SitePage; null gives null.
        /// </summary>
        internal static SitePage[] Sites(BelnoDex.Material.GetSite.Item[] a)
        {
            if (a != null)
            {
                SitePage[] s = new SitePage[a.Length];
                for (int i = 0; i < a.Length; i++)
                {
                    s[i] = new SitePage()
                    {
                        Id = a[i].id,
                        Name = a[i].name,
                        PublicUrl = a[i].publicUrl,
                        Snapshot = a[i].snapshot,
                        IndustryDesc = a[i].industryDesc
                    };
                }
                return s;
            }
            return null;
        }

        /// <summary>
        /// Reverse of the Sites overload above, with the same five fields; null gives null.
        /// </summary>
        internal static BelnoDex.Material.GetSite.Item[] Sites(SitePage[] a)
        {
            if (a != null)
            {
                BelnoDex.Material.GetSite.Item[] s = new BelnoDex.Material.GetSite.Item[a.Length];
                for (int i = 0; i < a.Length; i++)
                {
                    s[i] = new BelnoDex.Material.GetSite.Item()
                    {
                        id = a[i].Id,
                        name = a[i].Name,
                        publicUrl = a[i].PublicUrl,
                        snapshot = a[i].Snapshot,
                        industryDesc = a[i].IndustryDesc
                    };
                }
                return s;
            }
            return null;
        }

        /// <summary>
        /// Maps platform videos to McVideo, including size, signature and Key, and casts auditState
        /// to EAuditStatus; null gives null.
        /// </summary>
        internal static McVideo[] Videos(BelnoDex.Material.McVideo[] a)
        {
            return a?.Select(x => new McVideo()
            {
                HcVideoId = x.hcVideoId,
                VideoName = x.videoName,
                VideoUrl = x.videoUrl,
                Duration = x.duration,
                AuditState = (EAuditStatus?)x.auditState,
                Width = x.width,
                Height = x.height,
                Signature = x.signature,
                Key = x.Key
            })?.ToArray();
        }

        /// <summary>
        /// Maps model videos back to the platform form with only id, name, URL, duration and audit
        /// state; width, height, signature and Key are not sent.
        /// </summary>
        internal static BelnoDex.Material.McVideo[] Videos(McVideo[] a)
        {
            if (a != null)
            {
                BelnoDex.Material.McVideo[] s = new BelnoDex.Material.McVideo[a.Length];
                for (int i = 0; i < a.Length; i++)
                {
                    s[i] = new BelnoDex.Material.McVideo()
                    {
                        hcVideoId = a[i].HcVideoId,
                        videoName = a[i].VideoName,
                        videoUrl = a[i].VideoUrl,
                        duration = a[i].Duration,
                        auditState = (int?)a[i].AuditState
                    };
                }
                return s;
            }
            return null;
        }

        /// <summary>
        /// Maps stored targeting packages to the model. Each package's content is cast to a
        /// Campaign Targeting and converted by the single-argument Targeting overload, so content
        /// of any other runtime type throws InvalidCastException. A null content gives a null
        /// Content.
        /// </summary>
        internal static TargetingPackageType[] TargetingPackages(BelnoDex.Material.GetAllTargetingPackage.Item[] a)
        {
            if (a == null)
                return null;

            TargetingPackageType[] s = new TargetingPackageType[a.Length];
            for (int i = 0; i < a.Length; i++)
            {
                s[i] = new TargetingPackageType()
                {
                    Id = a[i].id,
                    Name = a[i].name,
                    ObjectiveType = a[i].objectiveType,
                    OptTarget = a[i].optTarget,
                    Content = Targeting((BelnoDex.Campaign.Targeting)a[i].content),
                    TargetingGroupName = a[i].targetingGroupName,
                    CoverageSize = a[i].coverageSize,
                    CampaignNum = a[i].campaignNum
                };
            }
            return s;
        }

        /// <summary>
        /// Maps model targeting packages back to the platform form without their Content, so
        /// package targeting is not sent in this direction.
        /// </summary>
        internal static BelnoDex.Material.GetAllTargetingPackage.Item[] TargetingPackages(TargetingPackageType[] a)
        {
            if (a == null)
                return null;

            BelnoDex.Material.GetAllTargetingPackage.Item[] s = new BelnoDex.Material.GetAllTargetingPackage.Item[a.Length];
            for (int i = 0; i < a.Length; i++)
            {
                s[i] = new BelnoDex.Material.GetAllTargetingPackage.Item()
                {
                    id = a[i].Id,
                    name = a[i].Name,
                    objectiveType = a[i].ObjectiveType,
                    optTarget = a[i].OptTarget,
                    targetingGroupName = a[i].TargetingGroupName,
                    coverageSize = a[i].CoverageSize,
                    campaignNum = a[i].CampaignNum
                };
            }
            return s;
        }

        /// <summary>
        /// Converts one platform targeting for mode c, with the same Search and Feed field split as
        /// the array version; other modes or a null input give null. Unlike the array version,
        /// AutoTargeting and Uminterest are not mapped.
        /// </summary>
        internal static Targeting Targeting(BelnoDex.Campaign.Targeting a, EDeliveryMode c)
        {
            if (a == null)
                return null;

            switch (c)
            {
                case EDeliveryMode.Search:
                    return new Targeting()
                    {
                        TargetingPackageId = a.targetingPackageId,
                        Audiences = Audiences(a.audiences),
                        AudienceTargeting = (EAudienceTargeting?)EnumHelper.ToInt(a.audienceTargeting),
                        AllRegion = (ERegionType)MyConvert.ToInt(a.allRegion),
                        allRegionKeyword = MyConvert.ToInt(a.allRegionKeyword),
                        RegionPeople = a.regionPeople,
                        Region = a.region,
                        regionKeyword = a.regionKeyword,
                        Gender = (EGender?)EnumHelper.ToInt(a.gender),
                        Age = a.age,
                        Interest = a.interest,
                        Word = a.word,
                        Url = a.url,
                        App = a.app,
                        Appcategory = a.appcategory,
                        NetworkEnv = a.networkEnv,
                        IntelliTargeting = (EIntelliTargeting?)a.intelliTargeting,
                        Platform = a.platform,
                        platformKeyword = a.platformKeyword,
                        ConvertFilter = (EConvertFilter?)a.convertFilter,
                        AutoExpand = (EAutoExpand?)a.autoExpand,
                    };
                case EDeliveryMode.Feed:
                    return new Targeting()
                    {
                        TargetingPackageId = a.targetingPackageId,
                        Audiences = Audiences(a.audiences),
                        AudienceTargeting = (EAudienceTargeting?)EnumHelper.ToInt(a.audienceTargeting),
                        AllRegion = (ERegionType)MyConvert.ToInt(a.allRegion),
                        RegionPeople = a.regionPeople,
                        Region = a.region,
                        Gender = (EGender?)EnumHelper.ToInt(a.gender),
                        Age = a.age,
                        Interest = a.interest,
                        Word = a.word,
                        Url = a.url,
                        App = a.app,
                        Appcategory = a.appcategory,
                        NetworkEnv = a.networkEnv,
                        IntelliTargeting = (EIntelliTargeting?)a.intelliTargeting,
                        Platform = a.platform,
                        ConvertFilter = (EConvertFilter?)a.convertFilter,
                        AutoExpand = (EAutoExpand?)a.autoExpand,
                    };
                default:
                    break;
            }

            return null;
        }

        /// <summary>
        /// Converts one platform targeting with no mode. It maps the union of the Search and Feed
        /// fields, including the keyword region and platform fields, but not AutoTargeting or
        /// Uminterest.
        /// </summary>
        internal static Targeting Targeting(BelnoDex.Campaign.Targeting a)
        {
            if (a == null)
                return null;

            return new Targeting()
            {
                TargetingPackageId = a.targetingPackageId,
                Audiences = Audiences(a.audiences),
                AudienceTargeting = (EAudienceTargeting?)EnumHelper.ToInt(a.audienceTargeting),
                AllRegion = (ERegionType)MyConvert.ToInt(a.allRegion),
                allRegionKeyword = MyConvert.ToInt(a.allRegionKeyword),
                RegionPeople = a.regionPeople,
                Region = a.region,
                regionKeyword = a.regionKeyword,
                Gender = (EGender?)EnumHelper.ToInt(a.gender),
                Age = a.age,
                Interest = a.interest,
                Word = a.word,
                Url = a.url,
                App = a.app,
                Appcategory = a.appcategory,
                NetworkEnv = a.networkEnv,
                IntelliTargeting = (EIntelliTargeting?)a.intelliTargeting,
                Platform = a.platform,
                platformKeyword = a.platformKeyword,
                ConvertFilter = (EConvertFilter?)a.convertFilter,
                AutoExpand = (EAutoExpand?)a.autoExpand,
            };
        }

        /// <summary>
        /// Maps uploaded platform images to UploadImage, keeping both the source URL and the
        /// hcImageUrl; null gives null.
        /// </summary>
        internal static UploadImage[] UploadImages(BelnoDex.Material.McImage[] a)
        {
            if (a != null)
            {
                UploadImage[] s = new UploadImage[a.Length];
                for (int i = 0; i < a.Length; i++)
                {
                    s[i] = new UploadImage()
                    {
                        Id = a[i].id,
                        SrcImageUrl = a[i].srcImageUrl,
                        Name = a[i].name,
                        Width = a[i].width,
                        Height = a[i].height,
                        Size = a[i].size,
                        HcImageUrl = a[i].hcImageUrl
                    };
                }
                return s;
            }
            return null;
        }

        /// <summary>
        /// Reverse of the UploadImages overload above, with the same seven fields; null gives null.
        /// </summary>
        internal static BelnoDex.Material.McImage[] UploadImages(UploadImage[] a)
        {
            if (a != null)
            {
                BelnoDex.Material.McImage[] s = new BelnoDex.Material.McImage[a.Length];
                for (int i = 0; i < a.Length; i++)
                {
                    s[i] = new BelnoDex.Material.McImage()
                    {
                        id = a[i].Id,
                        srcImageUrl = a[i].SrcImageUrl,
                        name = a[i].Name,
                        width = a[i].Width,
                        height = a[i].Height,
                        size = a[i].Size,
                        hcImageUrl = a[i].HcImageUrl
                    };
                }
                return s;
            }
            return null;
        }

        /// <summary>
        /// Copies each word package's fields, including its default and detail words, into
        /// WordPackageType; null gives null.
        /// </summary>
        internal static WordPackageType[] WordPackages(BelnoDex.Material.GetWordPackage.Item[] a)
        {
            if (a == null)
                return null;

            WordPackageType[] s = new WordPackageType[a.Length];
            for (int i = 0; i < a.Length; i++)
            {
                s[i] = new WordPackageType()
                {
                    Id = a[i].id,
                    PackageName = a[i].packageName,
                    PackageType = a[i].packageType,
                    PackageTypeDesc = a[i].packageTypeDesc,
                    DefaultWord = a[i].defaultWord,
                    PackageSize = a[i].packageSize,
                    ConverageRate = a[i].converageRate,
                    DetailWords = a[i].detailWords
                };
            }
            return s;
        }

        /// <summary>
        /// Reverse of the WordPackages overload above, with the same eight fields; null gives null.
        /// </summary>
        internal static BelnoDex.Material.GetWordPackage.Item[] WordPackages(WordPackageType[] a)
        {
            if (a == null)
                return null;

            BelnoDex.Material.GetWordPackage.Item[] s = new BelnoDex.Material.GetWordPackage.Item[a.Length];
            for (int i = 0; i < a.Length; i++)
            {
                s[i] = new BelnoDex.Material.GetWordPackage.Item()
                {
                    id = a[i].Id,
                    packageName = a[i].PackageName,
                    packageType = a[i].PackageType,
                    packageTypeDesc = a[i].PackageTypeDesc,
                    defaultWord = a[i].DefaultWord,
                    packageSize = a[i].PackageSize,
                    converageRate = a[i].ConverageRate,
                    detailWords = a[i].DetailWords
                };
            }
            return s;
        }

        /// <summary>
        /// Copies each recommendation's id, name, uv and pv into RecommendType; null gives null.
        /// </summary>
        internal static RecommendType[] Recommends(BelnoDex.Material.Recommend.Item[] a)
        {
            if (a == null)
                return null;

            RecommendType[] s = new RecommendType[a.Length];
            for (int i = 0; i < a.Length; i++)
            {
                s[i] = new RecommendType()
                {
                    Id = a[i].id,
                    Name = a[i].name,
                    Uv = a[i].uv,
                    Pv = a[i].pv
                };
            }
            return s;
        }

        /// <summary>
        /// Builds the platform recommend filter; Type is sent as the string form of its value, or
        /// null when it has none.
        /// </summary>
        internal static BelnoDex.Material.Recommend.RecommendFilter RecommendFilter(RecommendFilter a)
        {
            if (a == null)
                return null;

            return new BelnoDex.Material.Recommend.RecommendFilter()
            {
                maxNum = a.MaxNum,
                excludes = a.Excludes,
                seeds = a.Seeds,
                type = a.Type == null ? null : a.Type.Value.ToString()
            };
        }

        /// <summary>
        /// Maps platform ad-convert records, with their allowed convert types, to AdConvertInfo.
        /// Platform is converted with Convert.ToInt32, and a null source array gives null.
        /// </summary>
        public static AdConvertInfo[] AdConverts(BelnoDex.AdConvert.AdConvertType[] a)
        {
            if (a == null) return null;

            return a.Select(m => new AdConvertInfo()
            {
                Index = m.index,
                Id = m.id,
                Name = m.name,
                Platform = Convert.ToInt32(m.platform),
                AppId = m.appId,
                PackageName = m.packageName,
                DownloadUrl = m.downloadUrl,
                ConvertType = m.convertType,
                FeedbackUrl = m.feedbackUrl,
                TrackMode = (ETrackMode?)m.trackMode,
                DeepConvertType = m.deepConvertType,
                ConnectState = m.connectState,
                ConvertChainId = m.convertChainId,
                ConvertChainName = m.convertChainName,
                AppIdStr = m.appIdStr,
                TrackTarget = m.trackTarget,
                SecondaryType = m.secondaryType,
                CallbackUrl=m.callbackUrl,
                PassedConvertTypes = m.passedConvertTypes?.Select(t => new ConvertTypeInfo()
                {
                    ConvertName = t.convertTypeName,
                    ConvertType = t.convertType,
                    Optimal = t.optimal
                }).ToArray(),
                
            }).ToArray();
        }

        /// <summary>
        /// Maps SDK details to SdkInfo, converting accountId with ToLong; null gives null.
        /// </summary>
        public static SdkInfo Sdk(BelnoDex.AdConvert.SdkType a)
        {
            if (a == null) return null;

            return new SdkInfo()
            {
                Id = a.id,
                AppName = a.appName,
                AppNameCn = a.appNameCn,
                PackageName = a.packageName,
                AccountId = a.accountId.ToLong()
            };
        }

        /// <summary>
        /// Maps edited ad-convert records to the platform form. Platform is encoded as 0 to "1", 1
        /// to "0", any other value to "3", and null to null; for example 2 is sent as "3".
        /// </summary>
        public static BelnoDex.AdConvert.AdConvertType[] AdConverts(AdConvertEdit[] a)
        {
            if (a == null) return null;

            return a.Select(m => new BelnoDex.AdConvert.AdConvertType()
            {
                index = m.Index,
                id = m.Id,
                name = m.Name,
                platform = m.Platform == null ? null : m.Platform == 0 ? "1" : m.Platform == 1 ? "0" : "3",
                appId = m.AppId,
                packageName = m.PackageName,
                downloadUrl = m.DownloadUrl,
                convertType = m.ConvertType,
                feedbackUrl = m.FeedbackUrl,
                trackMode = (int?)m.TrackMode,
                deepConvertType = m.DeepConvertType,
                trackTarget = m.TrackTarget,
                secondaryType = m.SecondaryType
            }).ToArray();
        }
        /// <summary>
        /// Maps an SDK edit to the platform SDK type, copying accountid as it is; null gives null.
        /// </summary>
        public static BelnoDex.AdConvert.SdkType Sdk(SdkEdit a)
        {
            if (a == null) return null;

            return new BelnoDex.AdConvert.SdkType()
            {
                id = a.Id,
                appName = a.AppName,
                appNameCn = a.AppNameCn,
                packageName = a.PackageName,
                accountId = a.accountid
            };
        }

        /// <summary>
        /// Recursively converts audience records. The look-alike, combination and targeting
        /// sub-lists are each converted by this same method, and the millisecond timestamps become
        /// DateTimes through MyConvert.ToDateTimeByMillisecond.
        /// </summary>
        public static AudienceInfo[] AudienceInfos(Ali.Feed.Audience.AudienceVO[] a)
        {
            if (a == null) return null;

            AudienceInfo[] s = new AudienceInfo[a.Length];
            for (int i = 0; i < a.Length; i++)
            {
                s[i] = new AudienceInfo()
                {
                    Id = a[i].id,
                    Name = a[i].name,
                    PackageType = a[i].packageType,
                    PackageCustomType = a[i].packageCustomType,
                    PackageSource = a[i].packageSource,
                    GroupName = a[i].groupName,
                    CreateTime = MyConvert.ToDateTimeByMillisecond(a[i].createTime),
                    ModifyTime = MyConvert.ToDateTimeByMillisecond(a[i].modifyTime),
                    ExpireTime = MyConvert.ToDateTimeByMillisecond(a[i].expireTime),
                    PushTime = MyConvert.ToDateTimeByMillisecond(a[i].pushTime),
                    PackageStatus = a[i].packageStatus,
                    PushStatus = a[i].pushStatus,
                    UploadSize = a[i].uploadSize,
                    AudienceSize = a[i].audienceSize,
                    CoverageSize = a[i].coverageSize,
                    Tags = a[i].tags,
                    WithCampaign = a[i].withCampaign,
                    LookAlikeAudienceVOList = AudienceInfos(a[i].lookAlikeAudienceVOList),
                    CombinationAudienceVOList = AudienceInfos(a[i].combinationAudienceVOList),
                    CanPush = a[i].canPush,
                    CanLookAlike = a[i].canLookAlike,
                    CanCopy = a[i].canCopy,
                    CanDelete = a[i].canDelete,
                    CanCombine = a[i].canCombine,
                    WithSchedule = a[i].withSchedule,
                    ConfContent = a[i].confContent,
                    TargetingAudienceVOList = AudienceInfos(a[i].targetingAudienceVOList),
                    ShareTargetAccountIdList = a[i].shareTargetAccountIdList,
                    CanShare = a[i].canShare,
                    HasDataReport = a[i].hasDataReport,
                    IosCoverageSize = a[i].iosCoverageSize,
                    AndroidCoverageSize = a[i].androidCoverageSize,
                    Creator = a[i].creator,
                    CreatorRole = a[i].creatorRole,
                    ComputeErrorCause = a[i].computeErrorCause
                };
            }
            return s;
        }

        /// <summary>
        /// Copies an uploaded file's name and token; null gives null.
        /// </summary>
        public static UploadFile UploadFile(Ali.Feed.Audience.UploadFileVO a)
        {
            if (a == null) return null;

            return new UploadFile()
            {
                FileName = a.fileName,
                FileToken = a.fileToken
            };
        }

        /// <summary>
        /// Builds the add-or-update request for an audience package from six fields. The model
        /// ConfContent goes through the overload that produces the platform ConfContent.
        /// </summary>
        public static Ali.Feed.Audience.AudienceAddOrUpdateParameter AudienceParameter(PackageEdit a)
        {
            if (a == null) return null;

            return new Ali.Feed.Audience.AudienceAddOrUpdateParameter()
            {
                packageId = a.PackageId,
                packageType = (int?)a.PackageType,
                name = a.Name,
                groupName = a.GroupName,
                tags = a.Tags,
                ConfContent = ConfContent(a.ConfContent)
            };
        }

        /// <summary>
        /// Maps the platform audience configuration to the model, decoding the yyyyMMdd start and
        /// end numbers and the matchType and keywordTimeDelta strings into enums.
        /// </summary>
        public static ConfContent ConfContent(Ali.Feed.Audience.ConfContent a)
        {
            if (a == null) return null;

            DateTime? start = null;
            // A missing start passes null to TryParseExact, which returns false, so start stays
            // null. A value that does not match yyyyMMdd also leaves it null, unlike schedule,
            // which keeps MinValue. The end date below follows the same rule.
            if (DateTime.TryParseExact(a.start.HasValue ? a.start.GetValueOrDefault().ToString() : null, "yyyyMMdd", null, System.Globalization.DateTimeStyles.None, out DateTime startDateTime)) start = startDateTime;
            DateTime? end = null;
            if (DateTime.TryParseExact(a.end.HasValue ? a.end.GetValueOrDefault().ToString() : null, "yyyyMMdd", null, System.Globalization.DateTimeStyles.None, out DateTime endDateTime)) end = endDateTime;

            return new ConfContent()
            {
                Version = a.version,
                CodeType = (ECodeType?)a.codeType,
                FileName = a.fileName,
                FileToken = a.fileToken,
                UploadSize = a.uploadSize,
                CampaignIds = a.campaignIds,
                Behavior = (EBehavior?)a.behavior,
                TimeRange = a.timeRange,
                Start = start,
                End = end,
                Operator = a.@operator,
                Value = a.value,
                IndustryIds = a.industryIds,
                Precision = (EPrecision?)a.precision,
                IncludeList = a.includeList,
                ExcludeList = a.excludeList,
                SeedId = a.seedId,
                SeedType = a.seedType,
                SeedConf = a.seedConf,
                TargetConf = TargetConf(a.targetConf),
                AudienceSize = a.audienceSize,
                RecommendedCrowdIds = a.recommendedCrowdIds,
                AddType = a.addType,
                MatchType = string.IsNullOrEmpty(a.matchType) ? null : EnumHelper.Parse<EMatchType>(a.matchType),
                KeywordTimeDelta = string.IsNullOrEmpty(a.keywordTimeDelta) ? null : EnumHelper.Parse<EKeywordTimeDelta>(a.keywordTimeDelta)
            };
        }

        /// <summary>
        /// Copies the device type and include-seed flag of a target configuration; null gives null.
        /// </summary>
        public static TargetConf TargetConf(Ali.Feed.Audience.TargetConf a)
        {
            if (a == null) return null;

            return new TargetConf()
            {
                DeviceType = a.deviceType,
                IncludeSeed = a.includeSeed
            };
        }

        /// <summary>
        /// Maps the model audience configuration back to the platform form. Dates are written as
        /// yyyyMMdd numbers and enums as their ToString text, and null dates and enums stay null.
        /// </summary>
        public static Ali.Feed.Audience.ConfContent ConfContent(ConfContent a)
        {
            if (a == null) return null;

            return new Ali.Feed.Audience.ConfContent()
            {
                version = a.Version,
                codeType = (int?)a.CodeType,
                fileName = a.FileName,
                fileToken = a.FileToken,
                uploadSize = a.UploadSize,
                campaignIds = a.CampaignIds,
                behavior = (int?)a.Behavior,
                timeRange = a.TimeRange,
                start = a.Start == null ? null : a.Start.Value.ToString("yyyyMMdd").ToInt(),
                end =  a.End == null ? null : a.End.Value.ToString("yyyyMMdd").ToInt(),
                @operator = a.Operator,
                value = a.Value,
                industryIds = a.IndustryIds,
                precision = (int?)a.Precision,
                includeList = a.IncludeList,
                excludeList = a.ExcludeList,
                seedId = a.SeedId,
                seedType = a.SeedType,
                seedConf = a.SeedConf,
                targetConf = TargetConf(a.TargetConf),
                audienceSize = a.AudienceSize,
                recommendedCrowdIds = a.RecommendedCrowdIds,
                addType = a.AddType,
                matchType = a.MatchType == null ? null : a.MatchType.ToString(),
                keywordTimeDelta = a.KeywordTimeDelta == null ? null : a.KeywordTimeDelta.ToString()
            };
        }

        /// <summary>
        /// Reverse of the TargetConf overload above; null gives null.
        /// </summary>
        public static Ali.Feed.Audience.TargetConf TargetConf(TargetConf a)
        {
            if (a == null) return null;

            return new Ali.Feed.Audience.TargetConf()
            {
                deviceType = a.DeviceType,
                includeSeed = a.IncludeSeed
            };
        }


        /// <summary>
        /// Copies each recommended crowd's id, text and coverage. The loop bound s.Length equals
        /// a.Length because s is allocated from it.
        /// </summary>
        public static RecommendedCrowdVO[] RecommendedCrowds(Ali.Feed.Audience.RecommendedCrowdVO[] a)
        {
            if (a == null) return null;

            RecommendedCrowdVO[] s = new RecommendedCrowdVO[a.Length];
            for (int i = 0; i < s.Length; i++)
            {
                s[i] = new RecommendedCrowdVO()
                {
                    Id = a[i].id,
                    ShowText = a[i].showText,
                    Coverage = a[i].coverage
                };
            }
            return s;
        }

        /// <summary>
        /// Maps the three-level recommended crowd groups, passing each level's list to GroupLevel2
        /// and then to GroupLevel3; null gives null.
        /// </summary>
        public static RecommendedCrowdGroupLevel1VO[] RecommendedCrowdGroups(Ali.Feed.Audience.GetSelectionRecommendedCrowdGroupList.Item[] a)
        {
            if (a == null) return null;

            RecommendedCrowdGroupLevel1VO[] s = new RecommendedCrowdGroupLevel1VO[a.Length];
            for (int i = 0; i < a.Length; i++)
            {
                s[i] = new RecommendedCrowdGroupLevel1VO()
                {
                    Name1 = a[i].name1,
                    GroupLevel2List = GroupLevel2(a[i].groupLevel2List)
                };
            }
            return s;
        }

        /// <summary>
        /// Copies each dedicated crowd group's id and name; null gives null.
        /// </summary>
        public static DedicatedRecommendedCrowdGroupVO[] DedicatedRecommendedCrowdGroups(Ali.Feed.Audience.GetDedicatedRecommendedCrowdGroupList.Item[] a)
        {
            if (a == null) return null;

            DedicatedRecommendedCrowdGroupVO[] s = new DedicatedRecommendedCrowdGroupVO[a.Length];
            for (int i = 0; i < a.Length; i++)
            {
                s[i] = new DedicatedRecommendedCrowdGroupVO()
                {
                    GroupId = a[i].groupId,
                    Name = a[i].name
                };
            }
            return s;
        }
        /// <summary>
        /// Second level of the crowd group tree; each entry's third-level list is converted by
        /// GroupLevel3.
        /// </summary>
        public static GroupLevel2[] GroupLevel2(Ali.Feed.Audience.GetSelectionRecommendedCrowdGroupList.ItemLevel2[] a)
        {
            if (a == null) return null;

            GroupLevel2[] s = new GroupLevel2[a.Length];
            for (int i = 0; i < a.Length; i++)
            {
                s[i] = new GroupLevel2()
                {
                    Name2 = a[i].name2,
                    GroupLevel3List = GroupLevel3(a[i].groupLevel3List)
                };
            }
            return s;
        }

        /// <summary>
        /// Leaf level of the crowd group tree, copying group id and name.
        /// </summary>
        public static GroupLevel3[] GroupLevel3(Ali.Feed.Audience.GetSelectionRecommendedCrowdGroupList.ItemLevel3[] a)
        {
            if (a == null) return null;

            GroupLevel3[] s = new GroupLevel3[a.Length];
            for (int i = 0; i < a.Length; i++)
            {
                s[i] = new GroupLevel3()
                {
                    GroupId = a[i].groupId,
                    Name3 = a[i].name3
                };
            }
            return s;
        }



        internal static AccountInfo AccountInfo(BelnoDex.Account.AccountInfoType a)
        {
            // When financeState is 2 or 3 the reported Balance is forced to 0; any other state,
            // including null, keeps the platform balance.
            var balance = a.financeState;
            return new AccountInfo()
            {
                AccountId = a.accountId,
                UserId = a.userId,
                UserName = a.userName,
                Balance = (balance == 2 || balance == 3) ? 0 : a.balance,
                CompanyName = a.companyName,
                SiteName = a.siteName,
                Industry1 = a.industry1,
                Industry2 = a.industry2,
                Industry3 = a.industry3,
                FinanceState = a.financeState,
                AuditState = a.auditState,
                Budget = a.budget.ToDouble(),
                deliveryMode = a.deliveryMode,
                SiteUrl = a.siteUrl
            };

        }

        /// <summary>
        /// Builds AccountInfo entries that hold only a user id and user name. A null array throws
        /// in the foreach.
        /// </summary>
        internal static AccountInfo[] AccountInfo(BelnoDex.Account.SimpleUserType[] a)
        {
            List<AccountInfo> list = new List<AccountInfo>();
            foreach (var item in a)
            {
                list.Add(new AccountInfo()
                {
                    UserId = item.userId,
                    UserName = item.userName
                });
            }
            return list.ToArray();
        }

        /// <summary>
        /// Maps platform campaigns to PlanInfo, combining the objective, targeting, schedule, bid
        /// and convert-info converters. A null array makes Select throw ArgumentNullException.
        /// deliveryMode is read with .Value for Targetings, so a campaign without one throws
        /// InvalidOperationException.
        /// </summary>
        internal static PlanInfo[] Plans(BelnoDex.Campaign.CampaignType[] a)
        {
            return a.Select(x => new PlanInfo()
            {
                GroupId = x.adGroupId,
                PlanId = x.id,
                PlanName = x.name,
                Type = x.type == null ? null : (EObjectiveType)x.type.Value,
                Paused = x.paused,
                State = x.state == null ? null : (EPlanStatus)x.state.Value,
                OptTarget = x.optTarget == null ? null : (EOptTarget)x.optTarget.Value,
                Delivery = x.delivery == null ? null : (EDelivery)x.delivery.Value,
                Objectives = Objectives(x.objectives),
                TrackArgs = x.trackArgs,
                Targetings = Targetings(x.targetings, (EDeliveryMode)x.deliveryMode.Value),
                Budget = x.budget.ToDouble(),
                Schedule = schedule(x.schedule),
                ChargeType = x.chargeType == null ? null : (EChargeType)x.chargeType.Value,
                Bids = Bids(x.bids),
                AnxtStatus = (EAnxtStatus?)x.anxtStatus,
                EnableAnxt = x.enableAnxt,
                AbroadRatio = x.abroadRatio,
                ComponentFlag = x.componentFlag,
                DeliveryMode = (EDeliveryMode?)x.deliveryMode,
                EnableChengxt = x.enableChengxt,
                ExactNegativeWords = x.exactNegativeWords,
                ExactRatio = x.exactRatio,
                NegativeWords = x.negativeWords,
                PhraseRatio = x.phraseRatio,
                ConvertInfoType = ConvertInfoType(x.convertInfoType),
                CpcBid = x.cpcBid
            }).ToArray();
        }

        /// <summary>
        /// Maps the convert settings and their chain types to the model; null gives null.
        /// </summary>
        private static ConvertInfoType ConvertInfoType(BelnoDex.Campaign.ConvertInfoType a)
        {
            if (a == null)
            {
                return null;
            }
            return new ConvertInfoType()
            {
                ConvertId = a.convertId,
                ConvertChainId = a.convertChainId,
                SkipFirstStage = a.skipFirstStage,
                TrackMethod = a.trackMethod,
                ConvertChainTypes = ConvertChainTypes(a.convertChainTypes)
            };

        }

        /// <summary>
        /// Maps each convert chain type, keeping a null element as null at the same position; a
        /// null array gives null.
        /// </summary>
        private static ConvertChainType[] ConvertChainTypes(BelnoDex.Campaign.ConvertChainType[] a)
        {
            return a?.Select(x => x == null ? null : new ConvertChainType()
            {
                ConvertType = x.convertType,
                CvrRatio = x.cvrRatio,
                DeliveryType = x.deliveryType,
                RoiTarget = x.roiTarget,
                TCpa = x.tcpa,
                RoiDeliveryType = x.roiDeliveryType,
            }).ToArray();
        }


        /// <summary>
        /// Maps edited plans to platform campaigns. DeliveryMode must have a value, because it is
        /// read with .Value to choose the targeting mapping, and AutoTargeting is the default for
        /// each targeting without its own. Budget 0 or -1 is sent as "0", null stays null, and
        /// other values use two decimals, for example 12.5 becomes "12.50". An empty CpcBid is sent
        /// as null.
        /// </summary>
        internal static BelnoDex.Campaign.CampaignType[] Plans(PlanEdit[] a)
        {
            return a?.Select(x => new BelnoDex.Campaign.CampaignType()
            {
                id = x.PlanId,
                adGroupId = x.GroupId,
                name = x.PlanName,
                type = x.Type == null ? null : (int)x.Type.Value,
                paused = x.Paused,
                optTarget = x.OptTarget == null ? null : (int)x.OptTarget.Value,
                delivery = x.Delivery == null ? null : (int)x.Delivery.Value,
                objectives = Objectives(x.Objectives),
                trackArgs = x.TrackArgs,
                targetings = Targetings(x.Targetings, x.DeliveryMode.Value, x.AutoTargeting),
                budget = x.Budget == 0 || x.Budget == -1 ? "0" : x.Budget?.ToString("f2"),
                schedule = schedule2(x.Schedule),
                chargeType = x.ChargeType == null ? null : (int)x.ChargeType.Value,
                bids = Bids(x.Bids),
                index = x.Index,
                enableAnxt = x.EnableAnxt,
                abroadRatio = x.AbroadRotio,
                componentFlag = x.ComponentFlag,
                deliveryMode =(int?)x.DeliveryMode,
                exactNegativeWords=x.ExactNegativeWords,
                exactRatio=x.ExactRotio,
                negativeWords=x.NegativeWords,
                phraseRatio=x.PhraseRotio,
                cpcBid = string.IsNullOrEmpty(x.CpcBid) ? null : x.CpcBid,
                convertInfoType = ConvertInfoType(x.ConvertInfoType)
            }).ToArray();
        }

        /// <summary>
        /// Maps model convert settings to the platform form. Each chain type is copied; a null
        /// element in ConvertChainTypes would throw, because it is not checked.
        /// </summary>
        private static BelnoDex.Campaign.ConvertInfoType ConvertInfoType(ConvertInfoType a)
        {
            if (a == null)
            {
                return null;
            }

            return new BelnoDex.Campaign.ConvertInfoType()
            {
                convertId = a.ConvertId,
                convertChainId = a.ConvertChainId,
                skipFirstStage = a.SkipFirstStage,
                trackMethod = a.TrackMethod,
                convertChainTypes = a.ConvertChainTypes?.Select(m => new BelnoDex.Campaign.ConvertChainType()
                {
                    convertType = m.ConvertType,
                    cvrRatio = m.CvrRatio,
                    deliveryType = m.DeliveryType,
                    roiTarget = m.RoiTarget,
                    tcpa = m.TCpa,
                    roiDeliveryType = m.RoiDeliveryType
                }).ToArray()
            };
        }

        /// <summary>
        /// Maps platform ad groups to GroupInfo and stamps each one with the given accountId.
        /// Budget is read with double.Parse, which throws for a null or non-numeric string and uses
        /// the current culture.
        /// </summary>
        internal static GroupInfo[] Groups(long accountId, BelnoDex.AdGroup.AdGroupType[] a)
        {
            return a?.Select(x => new GroupInfo()
            {
                AccountId = accountId,
                GroupId = x.id,
                GroupName = x.name,
                ObjectiveType = (EObjectiveType?)x.objectiveType,
                Pause = x.paused,
                Index = x.index,
                Budget = double.Parse(x.budget),
                NegativeQuerys = x.negativeQuerys,
                NegativeWords = x.negativeWords,
                DeliveryMode = (EDeliveryMode?)x.deliveryMode,
                Schedule = schedule(x.schedule),
                AllRegion = (ERegionType?)x.allRegion,
                Regions = x.regions
            }).ToArray();
        }

        /// <summary>
        /// Maps edited groups to the platform form. Budget is sent as its default ToString text, or
        /// null, and the schedule is encoded by schedule2.
        /// </summary>
        internal static BelnoDex.AdGroup.AdGroupType[] Groups(GroupEdit[] a)
        {
            return a?.Select(x => new BelnoDex.AdGroup.AdGroupType()
            {
                id = x.GroupId,
                objectiveType = (int?)x.ObjectiveType,
                name = x.GroupName,
                paused = x.Pause,
                budget = x.Budget?.ToString(),
                index = x.Index,
                negativeQuerys = x.NegativeQuerys,
                negativeWords = x.NegativeWords,
                deliveryMode = (int?)x.DeliveryMode,
                schedule = schedule2(x.Schedule),
                allRegion = (int?)x.AllRegion,
                regions = x.Regions
            }).ToArray();
        }

        /// <summary>
        /// Maps platform creatives to IdeaInfo. The JSON content string is deserialized with MyJson
        /// into an ideaContent and wrapped in IdeaContent.
        /// </summary>
        internal static IdeaInfo[] Ideas(BelnoDex.TemplateCreative.CreativeType[] a)
        {
            return a?.Select(x => new IdeaInfo()
            {
                IdeaId = x.id,
                PlanId = x.campaignId,
                GroupId = x.adGroupId,
                Style = x.style,
                ShowMode = x.showMode,
                ClickMonitorUrl = x.clickMonitorUrl,
                ExposureMonitorUrl = x.exposureMonitorUrl,
                RefuseReason = x.refuseReason,
                Content = new IdeaContent(MyJson.Deserialize<BelnoDex.TemplateCreative.ideaContent>(x.content)),
                Paused = x.paused,
                VideoId = x.videoId,
                Wildcards = x.wildcards,
                State = (EIdeaStatus?)x.state,
                InvalidReasonList = x.invalidReasonList,
                Index = x.index,
                Label = x.label,
                Industry = x.industry,
                LogoId = x.logoId,
                CommonSource = x.commonSource
            })?.ToArray();
        }

        /// <summary>
        /// Maps procedural creatives to the model, copying their components and taking new arrays
        /// of the industry and label values; null gives null.
        /// </summary>
        internal static ProceduralIdeaInfo[] ProceduralIdeas(BelnoDex.TemplateCreative.ProceduralCreativeType[] a)
        {
            return a?.Select(x => new ProceduralIdeaInfo()
            {
                PlanId = x.campaignId,
                GroupId = x.adGroupId,
                ClickMonitorUrl = x.clickMonitorUrl,
                ComponentTypes = x.componentTypes?.Select(c => new ComponentTypes()
                {
                    Id = c.id,
                    OperateType = (EOperateType?)c.operateType,
                    StyleType = c.styleType,
                    Content = c.content,
                }).ToArray(),
                LogoId = x.logoId,
                Industry = x.industry?.ToArray(),
                Label = x.label?.ToArray()
            })?.ToArray();
        }

        /// <summary>
        /// Maps edited ideas to platform creatives. When Content is null, the raw IdeaContent
        /// string is sent as it is; otherwise Content is converted to its media form and
        /// serialized, leaving out null members.
        /// </summary>
        internal static BelnoDex.TemplateCreative.CreativeType[] Ideas(IdeaEdit[] a)
        {
            return a?.Select(x => new BelnoDex.TemplateCreative.CreativeType()
            {
                id = x.IdeaId,
                adGroupId = x.GroupId,
                campaignId = x.PlanId,
                style = x.Style,
                showMode = x.ShowMode,
                clickMonitorUrl = x.ClickMonitorUrl,
                exposureMonitorUrl = x.ExposureMonitorUrl,
                content = x.Content == null ? x.IdeaContent : MyJson.SerializeObjectIgnoreNull(x.Content.ToMediaInfo(), ""),
                paused = x.Paused,
                videoId = x.VideoId,
                wildcards = x.Wildcards,
                index = x.Index,
                label = x.Label,
                industry = x.Industry,
                logoId = x.LogoId,
                materialLibRelations = x.MaterialLibRelations?.Select(m => new QuaveNor.BelnoDex.TemplateCreative.MaterialLibRelationVo()
                {
                    libType = m.LibType,
                    libId = m.LibId,
                    indexInMaterial = m.IndexInMaterial
                }).ToArray(),
                commonSource = x.CommonSource,
            }).ToArray();
        }

        /// <summary>
        /// Builds search-mode creatives with only ids, content, pause, index and material-library
        /// links; content uses the same raw-or-serialized rule as Ideas.
        /// </summary>
        internal static BelnoDex.TemplateCreative.SearchIdeaType[] SearchIdeas(IdeaEdit[] a)
        {
            return a?.Select(x => new BelnoDex.TemplateCreative.SearchIdeaType()
            {
                id = x.IdeaId,
                adGroupId = x.GroupId,
                campaignId = x.PlanId,
                content = x.Content == null ? x.IdeaContent : MyJson.SerializeObjectIgnoreNull(x.Content.ToMediaInfo(), ""),
                paused = x.Paused,
                index = x.Index,
                materialLibRelations = x.MaterialLibRelations?.Select(m => new QuaveNor.BelnoDex.TemplateCreative.MaterialLibRelationVo()
                {
                    libType = m.LibType,
                    libId = m.LibId,
                    indexInMaterial = m.IndexInMaterial
                }).ToArray()
            }).ToArray();
        }

        /// <summary>
        /// Maps edited procedural ideas to the platform form, converting each component's
        /// OperateType to a nullable int; null gives null.
        /// </summary>
        internal static BelnoDex.TemplateCreative.ProceduralCreativeType[] ProceduralIdeas(ProceduralIdeaEdit[] a)
        {
            return a?.Select(x => new BelnoDex.TemplateCreative.ProceduralCreativeType()
            {
                adGroupId = x.GroupId,
                campaignId = x.PlanId,
                clickMonitorUrl = x.ClickMonitorUrl,
                index = x.Index,
                label = x.Label,
                industry = x.Industry,
                logoId = x.LogoId,
                componentTypes = x.ComponentTypes?.Select(c => new BelnoDex.ComponentType()
                {
                    id = c.Id,
                    operateType = (int?)c.OperateType,
                    styleType = c.StyleType,
                    content = c.Content,
                }).ToArray()
            })?.ToArray();
        }

        /// <summary>
        /// Groups edited ideas into one batch per group and plan pair. A null input makes GroupBy
        /// throw ArgumentNullException.
        /// </summary>
        internal static BelnoDex.TemplateCreative.BatchIdeaType[] BatchIdeas(IdeaEdit[] a)
        {
            List<BelnoDex.TemplateCreative.BatchIdeaType> b = new List<BelnoDex.TemplateCreative.BatchIdeaType>();
            // The key is GroupId, an underscore and PlanId, so GroupId 5 with PlanId 7 gives
            // "5_7". GroupBy keeps the order in which keys first appear and the input order inside
            // each group.
            IEnumerable<IGrouping<string, IdeaEdit>> c = a.GroupBy(x => x.GroupId.ToString() + '_' + x.PlanId.ToString());

            foreach (var q in c)
            {
                var z = q.ToList();
                // The first idea in each group supplies the shared fields, such as monitor URL,
                // source, industry and show mode. Example: three ideas keyed "5_7", "5_7" and
                // "6_7" give two batches, the first with two ideaTypes. Missing numbers become 0
                // through GetValueOrDefault, and missing content becomes an empty string.
                b.Add(new BelnoDex.TemplateCreative.BatchIdeaType()
                {
                    adGroupId = z[0].GroupId,
                    campaignId = z[0].PlanId,
                    clickMonitorUrl = z[0].ClickMonitorUrl,
                    commonSource = z[0].CommonSource,
                    industry = z[0].Industry,
                    showMode = z[0].ShowMode.GetValueOrDefault(),
                    ideaTypes = z.Select(x => new BelnoDex.IdeaType
                    {
                        index = x.Index.GetValueOrDefault(),
                        styleType = x.Style.GetValueOrDefault(),
                        wildcards = x.Wildcards,
                        content = x.Content == null ? (x.IdeaContent ?? "") : MyJson.SerializeObjectIgnoreNull(x.Content.ToMediaInfo(), ""),
                    }).ToArray()
                });
            }

            return b.ToArray();
        }

        /// <summary>
        /// Maps edited keywords to the platform keyword type field by field; null gives null.
        /// </summary>
        internal static BelnoDex.Keyword.KeywordType[] Keywords(KeywordEdit[] a)
        {
            return a?.Select(x => new BelnoDex.Keyword.KeywordType()
            {
                campaignId = x.PlanId,
                destinationUrl = x.DestinationUrl,
                keyword = x.Keyword,
                keywordId = x.KeywordId,
                matchType = x.MatchType,
                pause = x.Pause,
                price = x.Price,
            })?.ToArray();
        }

        /// <summary>
        /// Maps platform keywords to KeywordInfo, including the status and negative reason, which
        /// are not sent in the other direction; null gives null.
        /// </summary>
        internal static KeywordInfo[] Keywords(BelnoDex.Keyword.KeywordType[] a)
        {
            return a?.Select(x => new KeywordInfo()
            {
                DestinationUrl = x.destinationUrl,
                Keyword = x.keyword,
                KeywordId = x.keywordId,
                MatchType = x.matchType,
                NegativeReason = x.negativeReason,
                Pause = x.pause,
                PlanId = x.campaignId,
                Price = x.price,
                Status = x.status
            })?.ToArray();
        }
    }
}
