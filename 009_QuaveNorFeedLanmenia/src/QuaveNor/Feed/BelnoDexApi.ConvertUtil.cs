/*
 * Translates between two model families: the BelnoDex and Ali audience wire types with lower-case
 * fields, and the Lanmenia feed model classes with Pascal-case properties. Most methods are static
 * mappers that return null for a null input and build a new object or array element by element, in
 * the same order. Tree-shaped types such as categories, interests, industries and crowd groups
 * recurse into their children. Plan and group conversion is built from smaller converters:
 * objectives, targetings (the field set depends on EDeliveryMode), bids and schedules. The
 * outbound side fills wire defaults and reformats values: bids become two-decimal strings, dates
 * become yyyyMMdd integers, and hour rows become reversed digit strings.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Prilarix.Common;
using QuaveNor.Feed.Lanmenia;

namespace QuaveNor.Feed
{
    // The Lanmenia models' enums, not QuaveNor's of the same names.
    using EGender = QuaveNor.Feed.Lanmenia.EGender;
    using EPlanStatus = QuaveNor.Feed.Lanmenia.EPlanStatus;
    using EIdeaStatus = QuaveNor.Feed.Lanmenia.EIdeaStatus;
    /// <summary>
    /// Holds no fields, so its methods share no state and can be called in any order. Every
    /// converter builds fresh result objects. The only outside work is delegated to RegionManager,
    /// MyConvert, EnumHelper and MyJson.
    /// </summary>
    internal class BelnoDexConvertUtil
    {
        #region 计划

        /// <summary>
        /// Passes a straight to RegionManager.GetCodeArray for the huichuan platform and returns
        /// its result unchanged. Any translation of the region codes is decided there, not in this
        /// class.
        /// </summary>
        internal static int[] ConvertSpecificServiceReverseBack(int[] a)
        {
            // The platform is fixed to huichuan, so callers cannot choose another platform through
            // this wrapper.
            return RegionManager.GetCodeArray(EPlatform.huichuan, a);
        }

        /// <summary>
        /// The counterpart wrapper: it passes b to RegionManager.ToCodeArray for the huichuan
        /// platform with the third argument true. It returns that result as is and adds no mapping
        /// of its own.
        /// </summary>
        internal static int[] ConvertSpecificServiceBack(int[] b)
        {
            return RegionManager.ToCodeArray(EPlatform.huichuan, b, true);
        }

        #region 计划详情

        /// <summary>
        /// Inbound objective mapping copies each BelnoDex objective into a new Lanmenia objective,
        /// field by field and in array order. The null-conditional before Select makes a null array
        /// give null rather than an empty array. A null element inside the array would throw in the
        /// lambda, so elements must be non-null.
        /// </summary>
        internal static QuaveNor.Feed.Lanmenia.Model.Objective[] ToObjective(QuaveNor.BelnoDex.Campaign.Objective[] objList)
        {
            // ToArray runs the projection at once, so the result reflects objList at call time
            // rather than being re-read lazily later.
            return objList?.Select(obj => new QuaveNor.Feed.Lanmenia.Model.Objective
            {
                TargetUrl = obj.targetUrl,
                SchemeUrl = obj.schemeUrl,
                SiteId = obj.siteId,
                AppKey = obj.appKey,
                PackageKey = obj.packageKey,
                AppName = obj.appName,
                ConvertType = obj.convertType,
                AdConvertId = obj.adConvertId,
                DeepConvertType = obj.deepConvertType,
                DownloadUrl = obj.downloadUrl,
                PackageName = obj.packageName,
                AppLogo = obj.appLogo,
                Developer = obj.developer,
                Permission = obj.permission,
                Privacy = obj.privacy,
                UpdateTime = obj.updateTime,
                VersionName = obj.versionName,
                GoodsUrl = obj.goodsUrl,
                GoodsId = obj.goodsId,
                SeriesId = obj.seriesId,
                ShopId = obj.shopId,
                TrackingparamsH1= obj.trackingparamsH1
            }).ToArray();
        }

        /// <summary>
        /// Outbound objective mapping, used when plans are sent. Most fields copy one to one.
        /// groupTargetUrl is the only field that needs a helper: ToUrlType builds it from
        /// GroupTargetUrl. Null input gives null, and elements must be non-null.
        /// </summary>
        internal static QuaveNor.BelnoDex.Campaign.Objective[] ToObjective(QuaveNor.Feed.Lanmenia.Model.Objective[] objList)
        {
            return objList?.Select(obj => new QuaveNor.BelnoDex.Campaign.Objective
            {
                targetUrl = obj.TargetUrl,
                schemeUrl = obj.SchemeUrl,
                siteId = obj.SiteId,
                appKey = obj.AppKey,
                packageKey = obj.PackageKey,
                appName = obj.AppName,
                convertType = obj.ConvertType,
                adConvertId = obj.AdConvertId,
                deepConvertType = obj.DeepConvertType,
                downloadUrl = obj.DownloadUrl,
                packageName = obj.PackageName,
                appLogo = obj.AppLogo,
                developer = obj.Developer,
                permission = obj.Permission,
                privacy = obj.Privacy,
                updateTime = obj.UpdateTime,
                versionName = obj.VersionName,
                goodsId = obj.GoodsId,
                goodsUrl = obj.GoodsUrl,
                seriesId = obj.SeriesId,
                shopId = obj.ShopId,
                trackingparamsH1 = obj.TrackingparamsH1,
                groupTargetUrl = ToUrlType(obj.GroupTargetUrl)
            }).ToArray();
        }

        /// <summary>
        /// Converts grouped target URLs element by element, copying targetUrl and siteId. A null
        /// array returns null, and an empty array returns an empty array. Elements must be
        /// non-null, because each one is dereferenced.
        /// </summary>
        private static QuaveNor.BelnoDex.Campaign.UrlType[] ToUrlType(QuaveNor.Feed.Lanmenia.Model.UrlType[] groupTargetUrl)
        {
            if (groupTargetUrl == null) return null;
            // The list is only a buffer for ToArray at the end; its final length always equals
            // groupTargetUrl.Length.
            List<QuaveNor.BelnoDex.Campaign.UrlType> list = new List<QuaveNor.BelnoDex.Campaign.UrlType>();
            for (int i = 0; i < groupTargetUrl.Length; i++)
            {
                list.Add(new QuaveNor.BelnoDex.Campaign.UrlType()
                {
                    targetUrl = groupTargetUrl[i].targetUrl,
                    siteId = groupTargetUrl[i].siteId
                });
            }
            return list.ToArray();
        }

        #endregion

        #region 出价详情

        /// <summary>
        /// Inbound bids: the outbound converter writes bid, optBid and deepBid as strings, so this
        /// direction turns them back into numbers through MyConvert.ToNullableDouble. The stage,
        /// count, percentage, strategy and skip flag are copied as they are.
        /// </summary>
        internal static QuaveNor.Feed.Lanmenia.Model.BidType[] ToBidType(QuaveNor.BelnoDex.Campaign.BidType[] objList)
        {
            return objList?.Select(obj => new QuaveNor.Feed.Lanmenia.Model.BidType
            {
                Bid = MyConvert.ToNullableDouble(obj.bid),
                OptBid = MyConvert.ToNullableDouble(obj.optBid),
                BidStage = obj.bidStage,
                OperateNum = obj.operateNum,
                Percentage = obj.percentage,
                DeepBid = MyConvert.ToNullableDouble(obj.deepBid),
                DeepConvertStrategy = obj.deepConvertStrategy,
                SkipFirstStage = obj.skipFirstStage
            }).ToArray();
        }

        /// <summary>
        /// Outbound bids: each money field is truncated toward zero to two decimals, not rounded,
        /// then formatted with "f2". For example, 12.349 becomes 1234.9, then truncates to 1234,
        /// and goes out as "12.34". Likewise 0.5 goes out as "0.50", and -0.019 goes out as
        /// "-0.01". A null bid stays null.
        /// </summary>
        internal static QuaveNor.BelnoDex.Campaign.BidType[] ToBidType(QuaveNor.Feed.Lanmenia.Model.BidType[] objList)
        {
            return objList?.Select(obj => new QuaveNor.BelnoDex.Campaign.BidType
            {
                bid = (obj.Bid == null) ? null : ((Math.Truncate((decimal)obj.Bid.Value * 100) / 100).ToString("f2")),
                optBid = (obj.OptBid == null) ? null : ((Math.Truncate((decimal)obj.OptBid.Value * 100) / 100).ToString("f2")),
                bidStage = obj.BidStage,
                operateNum = obj.OperateNum,
                percentage = obj.Percentage,
                deepBid = (obj.DeepBid == null) ? null : ((Math.Truncate((decimal)obj.DeepBid.Value * 100) / 100).ToString("f2")),
                deepConvertStrategy = obj.DeepConvertStrategy,
                skipFirstStage = obj.SkipFirstStage,
                roiTarget=obj.RoiTarget
            }).ToArray();
        }

        #endregion

        #region 定向详情

        /// <summary>
        /// Inbound targeting arrays; the field set depends on the delivery mode. Search also copies
        /// the keyword-side fields regionKeyword, allRegionKeyword and platformKeyword, which Feed
        /// leaves out. Any other mode returns null without reading objList, and a null objList
        /// gives null in both branches.
        /// </summary>
        internal static QuaveNor.Feed.Lanmenia.Model.Targeting[] ToTargeting(QuaveNor.BelnoDex.Campaign.Targeting[] objList, EDeliveryMode d)
        {
            switch (d)
            {
                case EDeliveryMode.Search:
                    return objList?.Select(obj => new QuaveNor.Feed.Lanmenia.Model.Targeting
                    {
                        TargetingPackageId = obj.targetingPackageId,
                        Audiences = ToAudienceType(obj.audiences),
                        AudienceTargeting = (EAudienceTargeting?)EnumHelper.ToInt(obj.audienceTargeting),
                        AllRegion = (ERegionType?)MyConvert.ToInt(obj.allRegion, 0),
                        RegionPeople = obj.regionPeople,
                        Region = obj.region,
                        regionKeyword = obj.regionKeyword,
                        allRegionKeyword = obj.allRegionKeyword,
                        platformKeyword = obj.platformKeyword,
                        Gender = (EGender?)EnumHelper.ToInt(obj.gender),
                        Age = obj.age,
                        Interest = obj.interest,
                        Word = obj.word,
                        Url = obj.url,
                        App = obj.app,
                        Appcategory = obj.appcategory,
                        NetworkEnv = obj.networkEnv,
                        IntelliTargeting = (EIntelliTargeting?)obj.intelliTargeting,
                        Platform = obj.platform,
                        ConvertFilter = (EConvertFilter?)obj.convertFilter,
                        AutoExpand = (EAutoExpand?)obj.autoExpand,
                        AutoTargeting = obj.autoTargeting,
                        Uminterest = obj.umInterest
                    }).ToArray();
                // The Feed branch is the Search field list without the three keyword-side fields.
                case EDeliveryMode.Feed:
                    return objList?.Select(obj => new QuaveNor.Feed.Lanmenia.Model.Targeting
                    {
                        TargetingPackageId = obj.targetingPackageId,
                        Audiences = ToAudienceType(obj.audiences),
                        AudienceTargeting = (EAudienceTargeting?)EnumHelper.ToInt(obj.audienceTargeting),
                        AllRegion = (ERegionType?)MyConvert.ToInt(obj.allRegion, 0),
                        RegionPeople = obj.regionPeople,
                        Region = obj.region,
                        Gender = (EGender?)EnumHelper.ToInt(obj.gender),
                        Age = obj.age,
                        Interest = obj.interest,
                        Word = obj.word,
                        Url = obj.url,
                        App = obj.app,
                        Appcategory = obj.appcategory,
                        NetworkEnv = obj.networkEnv,
                        IntelliTargeting = (EIntelliTargeting?)obj.intelliTargeting,
                        Platform = obj.platform,
                        ConvertFilter = (EConvertFilter?)obj.convertFilter,
                        AutoExpand = (EAutoExpand?)obj.autoExpand,
                        AutoTargeting = obj.autoTargeting,
                        Uminterest = obj.umInterest
                    }).ToArray();
            }
            // This is reached only for a delivery mode that is neither Search nor Feed.
            return null;
        }

        /// <summary>
        /// Copies each audience and mode pair in order. A null array stays null here, and the
        /// outbound targeting converter turns the matching null into an empty array.
        /// </summary>
        internal static QuaveNor.Feed.Lanmenia.Model.AudienceType[] ToAudienceType(QuaveNor.BelnoDex.Campaign.AudienceType[] objList)
        {
            return objList?.Select(obj => new QuaveNor.Feed.Lanmenia.Model.AudienceType
            {
                Audience = obj.audience,
                Mode = obj.mode
            }).ToArray();
        }

        /// <summary>
        /// Outbound targeting fills defaults so the wire object has values where the model has
        /// none. For example, a Search targeting with only Region {1,2} goes out with these values:
        /// audiences empty, audienceTargeting "0", allRegion 1, allRegionKeyword 1, regionKeyword
        /// {}, gender "0", age "0", interest, word, url, app and appcategory all empty arrays,
        /// networkEnv "0", intelliTargeting 0, platform and platformKeyword "0,1,2", convertFilter
        /// 0, and autoExpand null.
        /// </summary>
        internal static QuaveNor.BelnoDex.Campaign.Targeting[] ToTargeting(QuaveNor.Feed.Lanmenia.Model.Targeting[] objList, EDeliveryMode d)
        {
            switch (d)
            {
                case EDeliveryMode.Search:
                    return objList?.Select(obj => new QuaveNor.BelnoDex.Campaign.Targeting
                    {
                        targetingPackageId = obj.TargetingPackageId == 0 ? null : obj.TargetingPackageId,
                        audiences = ToAudienceType(obj.Audiences) ?? new QuaveNor.BelnoDex.Campaign.AudienceType[0],
                        audienceTargeting = obj.AudienceTargeting == null ? "0" : ((int)(obj.AudienceTargeting)).ToString(),
                        regionPeople = obj.RegionPeople,
                        allRegion = obj.AllRegion.HasValue ? (int)obj.AllRegion : 1,
                        allRegionKeyword = obj.allRegionKeyword.HasValue ? obj.allRegionKeyword : 1,
                        region = obj.Region ?? new int[] { },
                        regionKeyword = obj.regionKeyword ?? new int[] { },
                        gender = obj.Gender == null ? "0" : ((int)(obj.Gender)).ToString(),
                        age = obj.Age ?? "0",
                        interest = obj.Interest ?? new int[] { },
                        word = obj.Word ?? new string[] { },
                        url = obj.Url ?? new string[] { },
                        app = obj.App ?? new string[] { },
                        appcategory = obj.Appcategory ?? new long[] { },
                        networkEnv = obj.NetworkEnv ?? "0",
                        intelliTargeting = obj.IntelliTargeting.HasValue ? (int?)(obj.IntelliTargeting) : 0,
                        platform = obj.Platform ?? "0,1,2",
                        platformKeyword = obj.platformKeyword ?? "0,1,2",
                        convertFilter = obj.ConvertFilter.HasValue ? (int?)(obj.ConvertFilter) : 0,
                        autoExpand = obj.AutoExpand.HasValue ? (int?)(obj.AutoExpand) : null,
                        autoTargeting = obj.AutoTargeting
                    }).ToArray();
                // The Feed branch leaves out regionKeyword, allRegionKeyword and platformKeyword,
                // and adds umInterest from Uminterest, which the Search branch does not send.
                case EDeliveryMode.Feed:
                    return objList?.Select(obj => new QuaveNor.BelnoDex.Campaign.Targeting
                    {
                        targetingPackageId = obj.TargetingPackageId == 0 ? null : obj.TargetingPackageId,
                        audiences = ToAudienceType(obj.Audiences) ?? new QuaveNor.BelnoDex.Campaign.AudienceType[0],
                        audienceTargeting = obj.AudienceTargeting == null ? "0" : ((int)(obj.AudienceTargeting)).ToString(),
                        regionPeople = obj.RegionPeople,
                        allRegion = obj.AllRegion.HasValue ? (int?)obj.AllRegion : 1,
                        region = obj.Region ?? new int[] { },
                        gender = obj.Gender == null ? "0" : ((int)(obj.Gender)).ToString(),
                        age = obj.Age ?? "0",
                        interest = obj.Interest ?? new int[] { },
                        word = obj.Word ?? new string[] { },
                        url = obj.Url ?? new string[] { },
                        app = obj.App ?? new string[] { },
                        appcategory = obj.Appcategory ?? new long[] { },
                        networkEnv = obj.NetworkEnv ?? "0",
                        intelliTargeting = obj.IntelliTargeting.HasValue ? (int?)(obj.IntelliTargeting) : 0,
                        platform = obj.Platform ?? "0,1,2",
                        convertFilter = obj.ConvertFilter.HasValue ? (int?)(obj.ConvertFilter) : 0,
                        autoExpand = obj.AutoExpand.HasValue ? (int?)(obj.AutoExpand) : null,
                        autoTargeting = obj.AutoTargeting,
                        umInterest = obj.Uminterest
                    }).ToArray();
            }
            // Any delivery mode other than Search or Feed yields null targetings.
            return null;
        }

        /// <summary>
        /// Outbound audience pairs; null yields null, which ToTargeting then replaces with an empty
        /// array.
        /// </summary>
        internal static QuaveNor.BelnoDex.Campaign.AudienceType[] ToAudienceType(QuaveNor.Feed.Lanmenia.Model.AudienceType[] objList)
        {
            return objList?.Select(obj => new QuaveNor.BelnoDex.Campaign.AudienceType
            {
                audience = obj.Audience,
                mode = obj.Mode
            }).ToArray();
        }

        #endregion

        #region 计划日程
        /// <summary>
        /// Inbound schedule: builds seven PlanSchedule rows for Monday through Sunday, each from
        /// that day's hour string. It then parses startDate and endDate as yyyyMMdd text. A null
        /// schedule gives null.
        /// </summary>
        internal static QuaveNor.Feed.Lanmenia.Model.ScheduleType ToScheduleType(QuaveNor.BelnoDex.Campaign.ScheduleType schedule)
        {
            if (schedule == null) return null;
            // Order matters. The outbound ToScheduleType reads Schedule[0] to Schedule[6] as
            // Monday to Sunday and ignores Week, so this array must stay Monday-first.
            QuaveNor.Model.PlanSchedule[] ps = new QuaveNor.Model.PlanSchedule[]{
                    new QuaveNor.Model.PlanSchedule()
                    {
                        // Week counts 1 for Monday up to 7 for Sunday, matching the row order.
                        Week=1,
                        Hour=ScheduleTypeRowToArray(schedule.monday)
                    },
                    new QuaveNor.Model.PlanSchedule()
                    {
                        Week=2,
                        Hour=ScheduleTypeRowToArray(schedule.tuesday)
                    },
                    new QuaveNor.Model.PlanSchedule()
                    {
                        Week=3,
                        Hour=ScheduleTypeRowToArray(schedule.wednesday)
                    },
                    new QuaveNor.Model.PlanSchedule()
                    {
                        Week=4,
                        Hour=ScheduleTypeRowToArray(schedule.thursday)
                    },
                    new QuaveNor.Model.PlanSchedule()
                    {
                        Week=5,
                        Hour=ScheduleTypeRowToArray(schedule.friday)
                    },
                    new QuaveNor.Model.PlanSchedule()
                    {
                        Week=6,
                        Hour=ScheduleTypeRowToArray(schedule.saturday)
                    },
                    new QuaveNor.Model.PlanSchedule()
                    {
                        Week=7,
                        Hour=ScheduleTypeRowToArray(schedule.sunday)
                    },
                };
            // The TryParseExact results are ignored. On failure the out value is
            // DateTime.MinValue, so a wire value of -1 becomes MinValue at both ends. The outbound
            // converter turns MinValue back into -1 for both dates, so the "no range" marker
            // survives a round trip.
            DateTime a;
            DateTime.TryParseExact(schedule.startDate.ToString(), "yyyyMMdd", null, DateTimeStyles.None, out a);
            DateTime b;
            DateTime.TryParseExact(schedule.endDate.ToString(), "yyyyMMdd", null, DateTimeStyles.None, out b);
            return new QuaveNor.Feed.Lanmenia.Model.ScheduleType
            {
                StartDate = a,
                EndDate = b,
                Schedule = ps
            };  
        }

        /// <summary>
        /// Turns a day's hour string into a 24-slot array. A null or empty string gives 24 zeros,
        /// and "-1" gives the single-element array {-1}. Otherwise the first 24 characters are
        /// converted one by one and the array is reversed, so character i lands at index 23 - i.
        /// Characters past the 24th are dropped.
        /// </summary>
        private static int[] ScheduleTypeRowToArray(string a)
        {
            // A missing day becomes 24 zeros rather than null, so callers can always index Hour.
            if (string.IsNullOrEmpty(a)) return new int[24];
            // "-1" is kept as a one-element marker row instead of being spread over 24 slots. The
            // outbound join turns {-1} back into "-1".
            if (a.Equals("-1"))
            {
                return new int[] { -1 };
            }
            int[] arr = new int[24];
            // For a string shorter than 24 characters only its length is filled. For example,
            // "110" fills indexes 0 to 2, and the other 21 slots stay 0 before the reversal.
            int l = (a.Length > arr.Length) ? arr.Length : a.Length;
            for (int i = 0; i < l; i++)
                arr[i] = MyConvert.ToInt(a[i], 0);
            // After reversal the converted characters of "110" sit at indexes 23, 22 and 21, and
            // indexes 0 to 20 are zero. The last character of a full 24-character string ends up
            // at index 0.
            Array.Reverse(arr);
            return arr;
        }

        #endregion

        /// <summary>
        /// Outbound schedule: writes the date range as yyyyMMdd integers, or as -1 and -1, then
        /// turns each day's Hour array back into a string. Each array is reversed and its numbers
        /// are concatenated with no separator. A null schedule gives null.
        /// </summary>
        internal static QuaveNor.BelnoDex.Campaign.ScheduleType ToScheduleType(QuaveNor.Feed.Lanmenia.Model.ScheduleType schedule)
        {
            if (schedule == null) return null;
            QuaveNor.Feed.Lanmenia.Model.ScheduleType s = schedule.Copy();
            //翻转
            QuaveNor.BelnoDex.Campaign.ScheduleType sd = new QuaveNor.BelnoDex.Campaign.ScheduleType();

            // A start date of 1970-01-01 or DateTime.MinValue marks "no date range", and both ends
            // are then sent as -1.
            // StartDate must have a value here, or .Value throws.
            if (s.StartDate.Value.ToString("yyyyMMdd").Equals("19700101") || s.StartDate.Value == DateTime.MinValue)
            {
                sd.startDate = -1;
                sd.endDate = -1;
            }
            else
            {
                // The eight-digit date text is parsed into an int with the same digits. In this
                // branch EndDate must have a value too, or .Value throws.
                sd.startDate = MyConvert.ToInt(s.StartDate.Value.ToString("yyyyMMdd"), 0);
                sd.endDate = MyConvert.ToInt(s.EndDate.Value.ToString("yyyyMMdd"), 0);
            }

            if (s.Schedule != null)
            {
                // Array.Reverse works in place on each Hour array reached through s, and it must
                // run before the joins below. Every Hour must be non-null.
                foreach (var p in s.Schedule)
                {
                    Array.Reverse(p.Hour);
                }
            }

            // Index 0 to 6 are read as Monday to Sunday, so Schedule needs at least seven rows,
            // and any rows past the seventh are ignored. With single-digit hour values, index 0
            // becomes the last character and index 23 the first. This mirrors
            // ScheduleTypeRowToArray. A value of two or more digits adds characters and shifts
            // every later position.
            sd.monday = String.Join("", s.Schedule[0].Hour);
            sd.tuesday = String.Join("", s.Schedule[1].Hour);
            sd.wednesday = String.Join("", s.Schedule[2].Hour);
            sd.thursday = String.Join("", s.Schedule[3].Hour);
            sd.friday = String.Join("", s.Schedule[4].Hour);
            sd.saturday = String.Join("", s.Schedule[5].Hour);
            sd.sunday = String.Join("", s.Schedule[6].Hour);

            // A row that held {-1} goes out as "-1", and a row of 24 zeros goes out as 24 '0'
            // characters.
            return sd;
        }
        #endregion

        #region TreeItem
        /// <summary>
        /// 适用于3层以内的树形结构
        /// </summary>
        /// <param name="a"></param>
        /// <param name="d"></param>
        /// <returns></returns>
        internal static string ToName(string a, int d = 0)
        {
            // A null or empty input gives null instead of a segment.
            if (a == null || string.IsNullOrEmpty(a)) return null;
            // Splits on ':' only. For example, "a:b:c" becomes three segments, and a string with
            // no ':' becomes one segment holding the whole string.
            string[] s = a.Split(':');
            // d picks the segment: d = 1 on "a:b:c" returns "b". A d at or past the segment count,
            // or a negative d, throws IndexOutOfRangeException.
            return s[d];
        }

        /// <summary>
        /// Recursively converts a material tree, with value becoming Id and name becoming Name. A
        /// null children array ends the recursion with null Children, while an empty one gives an
        /// empty array. Depth is bounded only by the input and the call stack.
        /// </summary>
        internal static QuaveNor.Feed.Lanmenia.Model.TreeItem[] ToTreeItem(QuaveNor.BelnoDex.Material.TreeItem[] objList, int d = 0)
        {
            if (objList == null) return null;
            QuaveNor.Feed.Lanmenia.Model.TreeItem[] a = new QuaveNor.Feed.Lanmenia.Model.TreeItem[objList.Length];

            for (int i = 0; i < objList.Length; i++)
            {
                a[i] = new QuaveNor.Feed.Lanmenia.Model.TreeItem()
                {
                    Id = objList[i].value,
                    Name = objList[i].name,
                    Children = ToTreeItem(objList[i].children, d + 1)
                };
            }

            return a;
        }
        #endregion

        /// <summary>
        /// Maps ad-convert items into AdConvertInfo, copying id, name, platform, convertType and
        /// deepConvertType. Other AdConvertInfo properties keep their defaults.
        /// </summary>
        internal static QuaveNor.Feed.Lanmenia.Model.AdConvertInfo[] ToAndroidAppInfo(QuaveNor.BelnoDex.Material.GetAdConvert.Item[] objList)
        {
            if (objList == null) return null;
            QuaveNor.Feed.Lanmenia.Model.AdConvertInfo[] a = new QuaveNor.Feed.Lanmenia.Model.AdConvertInfo[objList.Length];

            for (int i = 0; i < objList.Length; i++)
            {
                a[i] = new QuaveNor.Feed.Lanmenia.Model.AdConvertInfo()
                {
                    Id = objList[i].id,
                    Name = objList[i].name,
                    Platform = objList[i].platform,
                    ConvertType = objList[i].convertType,
                    DeepConvertType = objList[i].deepConvertType
                };
            }
            return a;
        }

        /// <summary>
        /// Recursively converts the interest tree; null gives null and an empty array gives an
        /// empty array at every level.
        /// </summary>
        internal static QuaveNor.Feed.Lanmenia.Model.InterestType[] ToInterestType(QuaveNor.BelnoDex.Material.InterestType[] objList)
        {
            if (objList == null) return null;
            QuaveNor.Feed.Lanmenia.Model.InterestType[] a = new QuaveNor.Feed.Lanmenia.Model.InterestType[objList.Length];

            for (int i = 0; i < objList.Length; i++)
            {
                a[i] = new QuaveNor.Feed.Lanmenia.Model.InterestType()
                {
                    Value = objList[i].value,
                    Name = objList[i].name,
                    Children = ToInterestType(objList[i].children)
                };
            }
            return a;
        }

        /// <summary>
        /// Recursively converts the um-interest tree and keeps parentId. A null or empty array both
        /// give null, so leaf nodes get null Children rather than an empty array.
        /// </summary>
        internal static QuaveNor.Feed.Lanmenia.Model.UmInterestInfo[] ToUmInterestInfo(QuaveNor.BelnoDex.Dict.UmInterestType[] objList)
        {
            if (objList == null || objList.Length==0) return null;

            QuaveNor.Feed.Lanmenia.Model.UmInterestInfo[] a = new QuaveNor.Feed.Lanmenia.Model.UmInterestInfo[objList.Length];

            for (int i = 0; i < objList.Length; i++)
            {
                a[i] = new QuaveNor.Feed.Lanmenia.Model.UmInterestInfo()
                {
                    Value = objList[i].value,
                    Name = objList[i].name,
                    Children = ToUmInterestInfo(objList[i].children),
                    ParentId = objList[i].parentId
                };
            }
            return a;
        }

        /// <summary>
        /// Maps full Android app records field by field. Each app's channel packages are converted
        /// through the GetAndroidApps.ChannelPackage overload of ToChannelPackage.
        /// </summary>
        internal static QuaveNor.Feed.Lanmenia.Model.AndroidAppInfo[] ToAndroidAppInfo(QuaveNor.BelnoDex.Material.GetAndroidApps.Item[] objList)
        {
            if (objList == null) return null;
            QuaveNor.Feed.Lanmenia.Model.AndroidAppInfo[] a = new QuaveNor.Feed.Lanmenia.Model.AndroidAppInfo[objList.Length];

            for (int i = 0; i < objList.Length; i++)
            {
                a[i] = new QuaveNor.Feed.Lanmenia.Model.AndroidAppInfo()
                {
                    AppId = objList[i].appId,
                    AppName = objList[i].appName,
                    AppIcon = objList[i].appIcon,
                    MaxVersionCode = objList[i].maxVersionCode,
                    AppType = objList[i].appType,
                    AppStoreMsg = objList[i].appStoreMsg,
                    AppStoreSelectable = objList[i].appStoreSelectable,
                    ChannelPackages = ToChannelPackage(objList[i].channelPackages),
                    PpState = objList[i].ppState,
                    PrivacyPolicyUrl = objList[i].privacyPolicyUrl,
                    Developers = objList[i].developers,
                    PackageName = objList[i].packageName,
                    PackageVersion = objList[i].packageVersion
                };
            }

            return a;
        }
        /// <summary>
        /// Maps the all-apps listing, whose items carry only the app id, name and package name at
        /// the top level. The icon, privacy URL, developers and package version are taken from the
        /// first channel package type. All channel package types are still converted into
        /// ChannelPackages.
        /// </summary>
        internal static QuaveNor.Feed.Lanmenia.Model.AndroidAppInfo[] ToAndroidAppInfo(QuaveNor.BelnoDex.Material.GetAllAndroidApps.AndroidAppTypesItem[] objList)
        {
            if (objList == null) return null;
            QuaveNor.Feed.Lanmenia.Model.AndroidAppInfo[] a = new QuaveNor.Feed.Lanmenia.Model.AndroidAppInfo[objList.Length];

            for (int i = 0; i < objList.Length; i++)
            {
                a[i] = new QuaveNor.Feed.Lanmenia.Model.AndroidAppInfo()
                {
                    AppId = objList[i].appId,
                    AppName = objList[i].appName,
                    PackageName = objList[i].packageName,
                    ChannelPackages = ToChannelPackage(objList[i].channelPackageTypes)
                };

                // With a null or empty package list those four properties stay unset. With two
                // packages, only the first one's values are used.
                if (objList[i].channelPackageTypes != null && objList[i].channelPackageTypes.Length > 0)
                {
                    a[i].AppIcon = objList[i].channelPackageTypes[0].appIcon;
                    a[i].PrivacyPolicyUrl = objList[i].channelPackageTypes[0].privacyPolicyUrl;
                    a[i].Developers = objList[i].channelPackageTypes[0].developers;
                    a[i].PackageVersion = objList[i].channelPackageTypes[0].packageVersion;
                }
            }
            return a;
        }

        /// <summary>
        /// Copies phone id and number pairs in order; null gives null.
        /// </summary>
        internal static QuaveNor.Feed.Lanmenia.Model.TelPhoneInfo[] ToTelPhoneInfo(QuaveNor.BelnoDex.Material.GetPhones.Item[] objList)
        {
            if (objList == null) return null;
            QuaveNor.Feed.Lanmenia.Model.TelPhoneInfo[] a = new QuaveNor.Feed.Lanmenia.Model.TelPhoneInfo[objList.Length];

            for (int i = 0; i < objList.Length; i++)
            {
                a[i] = new QuaveNor.Feed.Lanmenia.Model.TelPhoneInfo()
                {
                    PhoneId = objList[i].phoneId,
                    Phone = objList[i].phone
                };
            }
            return a;

        }

        /// <summary>
        /// Inbound iOS app record: copies ids, name, icon, the three URLs, state and off reason one
        /// to one. Null gives null.
        /// </summary>
        internal static QuaveNor.Feed.Lanmenia.Model.IosAppInfo ToIosAppInfo(QuaveNor.BelnoDex.Material.GetIosAppByAppId.Item objList)
        {
            if (objList == null) return null;
            QuaveNor.Feed.Lanmenia.Model.IosAppInfo a = new QuaveNor.Feed.Lanmenia.Model.IosAppInfo()
            {
                AppId = objList.appId,
                AppName = objList.appName,
                AppIcon = objList.appIcon,
                TargetUrl = objList.targetUrl,
                IosTargetUrl = objList.iosTargetUrl,
                IosDownloadUrl = objList.iosDownloadUrl,
                PpIosDetailUrl = objList.ppIosDetailUrl,
                State = objList.state,
                OffReason = objList.offReason
            };

            return a;
        }

        /// <summary>
        /// Outbound iOS app record, the exact mirror of the inbound converter, with the same nine
        /// fields and null giving null.
        /// </summary>
        internal static QuaveNor.BelnoDex.Material.GetIosAppByAppId.Item ToIosAppInfo(QuaveNor.Feed.Lanmenia.Model.IosAppInfo objList)
        {
            if (objList == null) return null;
            QuaveNor.BelnoDex.Material.GetIosAppByAppId.Item a = new QuaveNor.BelnoDex.Material.GetIosAppByAppId.Item()
            {
                appId = objList.AppId,
                appName = objList.AppName,
                appIcon = objList.AppIcon,
                targetUrl = objList.TargetUrl,
                iosTargetUrl = objList.IosTargetUrl,
                iosDownloadUrl = objList.IosDownloadUrl,
                ppIosDetailUrl = objList.PpIosDetailUrl,
                state = objList.State,
                offReason = objList.OffReason
            };

            return a;
        }

        /// <summary>
        /// Inbound channel packages from the app detail call. channelApkId goes through
        /// MyConvert.ToNullableLong, because the outbound side writes it as text. Every other field
        /// is copied directly.
        /// </summary>
        internal static QuaveNor.Feed.Lanmenia.Model.ChannelPackage[] ToChannelPackage(QuaveNor.BelnoDex.Material.GetAndroidApps.ChannelPackage[] objList)
        {
            if (objList == null) return null;
            QuaveNor.Feed.Lanmenia.Model.ChannelPackage[] a = new QuaveNor.Feed.Lanmenia.Model.ChannelPackage[objList.Length];

            for (int i = 0; i < objList.Length; i++)
            {
                a[i] = new QuaveNor.Feed.Lanmenia.Model.ChannelPackage()
                {
                    ChannelApkId = MyConvert.ToNullableLong(objList[i].channelApkId),
                    PackageKey = objList[i].packageKey,
                    PackageVersion = objList[i].packageVersion,
                    ChannelName = objList[i].channelName,
                    ChannelId = objList[i].channelId,
                    TargetUrl = objList[i].targetUrl,
                    AndroidTargetUrl = objList[i].androidTargetUrl,
                    AndroidDownloadUrl = objList[i].androidDownloadUrl,
                    ApkVersionCode = objList[i].apkVersionCode,
                    CpType = objList[i].cpType,
                    PermissionDetailUrl = objList[i].permissionDetailUrl,
                    OnlineTime = objList[i].onlineTime
                };
            }
            return a;
        }

        /// <summary>
        /// Inbound channel packages from the all-apps listing. The shape differs, so fields are
        /// reused: channelId fills both ChannelApkId (through ToNullableLong) and ChannelId, and
        /// appName fills ChannelName. targetUrl fills both TargetUrl and AndroidTargetUrl, and
        /// updateTime fills OnlineTime through MyConvert.ToLong with default 0. ApkVersionCode and
        /// CpType keep their defaults.
        /// </summary>
        internal static QuaveNor.Feed.Lanmenia.Model.ChannelPackage[] ToChannelPackage(QuaveNor.BelnoDex.Material.GetAllAndroidApps.ChannelPackageTypesItem[] objList)
        {
            if (objList == null) return null;
            QuaveNor.Feed.Lanmenia.Model.ChannelPackage[] a = new QuaveNor.Feed.Lanmenia.Model.ChannelPackage[objList.Length];

            for (int i = 0; i < objList.Length; i++)
            {
                a[i] = new QuaveNor.Feed.Lanmenia.Model.ChannelPackage()
                {
                    ChannelApkId = MyConvert.ToNullableLong(objList[i].channelId),
                    PackageKey = objList[i].packageKey,
                    PackageVersion = objList[i].packageVersion,
                    ChannelName = objList[i].appName,
                    ChannelId = objList[i].channelId,
                    TargetUrl = objList[i].targetUrl,
                    AndroidTargetUrl = objList[i].targetUrl,
                    AndroidDownloadUrl = objList[i].androidDownloadUrl,
                    PermissionDetailUrl = objList[i].permissionDetailUrl,
                    OnlineTime = MyConvert.ToLong(objList[i].updateTime, 0L)
                };
            }
            return a;
        }
        /// <summary>
        /// Outbound channel packages: ChannelApkId is written as text, and ?. keeps a null id null.
        /// OnlineTime has no wire field here and is not carried.
        /// </summary>
        internal static QuaveNor.BelnoDex.Material.GetAndroidApps.ChannelPackage[] ToChannelPackage(QuaveNor.Feed.Lanmenia.Model.ChannelPackage[] objList)
        {
            if (objList == null) return null;
            QuaveNor.BelnoDex.Material.GetAndroidApps.ChannelPackage[] a = new QuaveNor.BelnoDex.Material.GetAndroidApps.ChannelPackage[objList.Length];

            for (int i = 0; i < objList.Length; i++)
            {
                a[i] = new QuaveNor.BelnoDex.Material.GetAndroidApps.ChannelPackage()
                {
                    channelApkId = objList[i].ChannelApkId?.ToString(),
                    packageKey = objList[i].PackageKey,
                    packageVersion = objList[i].PackageVersion,
                    channelName = objList[i].ChannelName,
                    channelId = objList[i].ChannelId,
                    targetUrl = objList[i].TargetUrl,
                    androidTargetUrl = objList[i].AndroidTargetUrl,
                    androidDownloadUrl = objList[i].AndroidDownloadUrl,
                    apkVersionCode = objList[i].ApkVersionCode,
                    cpType = objList[i].CpType,
                    permissionDetailUrl = objList[i].PermissionDetailUrl
                };
            }
            return a;
        }

        /// <summary>
        /// Recursively converts app category trees from the wire; value and name map to Value and
        /// Name at every level.
        /// </summary>
        internal static QuaveNor.Feed.Lanmenia.Model.AppCategoryType[] ToAppCategoryType(QuaveNor.BelnoDex.Material.AppCategoryType[] objList)
        {
            if (objList == null) return null;
            QuaveNor.Feed.Lanmenia.Model.AppCategoryType[] a = new QuaveNor.Feed.Lanmenia.Model.AppCategoryType[objList.Length];

            for (int i = 0; i < objList.Length; i++)
            {
                a[i] = new QuaveNor.Feed.Lanmenia.Model.AppCategoryType()
                {
                    Value = objList[i].value,
                    Name = objList[i].name,
                    Children = ToAppCategoryType(objList[i].children)
                };
            }
            return a;
        }

        /// <summary>
        /// Outbound mirror of the app category tree conversion, recursing through Children; null
        /// gives null at any level.
        /// </summary>
        internal static QuaveNor.BelnoDex.Material.AppCategoryType[] ToAppCategoryType(QuaveNor.Feed.Lanmenia.Model.AppCategoryType[] objList)
        {
            if (objList == null) return null;
            QuaveNor.BelnoDex.Material.AppCategoryType[] a = new QuaveNor.BelnoDex.Material.AppCategoryType[objList.Length];

            for (int i = 0; i < objList.Length; i++)
            {
                a[i] = new QuaveNor.BelnoDex.Material.AppCategoryType()
                {
                    value = objList[i].Value,
                    name = objList[i].Name,
                    children = ToAppCategoryType(objList[i].Children)
                };
            }
            return a;
        }

        /// <summary>
        /// Copies convert monitor types one to one with id, name, objType and lanKey; null gives
        /// null.
        /// </summary>
        internal static QuaveNor.Feed.Lanmenia.Model.ConvertMonitorType[] ToConvertMonitorType(QuaveNor.BelnoDex.Material.GetConvertType.Item[] objList)
        {
            if (objList == null) return null;
            QuaveNor.Feed.Lanmenia.Model.ConvertMonitorType[] a = new QuaveNor.Feed.Lanmenia.Model.ConvertMonitorType[objList.Length];

            for (int i = 0; i < objList.Length; i++)
            {
                a[i] = new QuaveNor.Feed.Lanmenia.Model.ConvertMonitorType()
                {
                    Id = objList[i].id,
                    Name = objList[i].name,
                    ObjType = objList[i].objType,
                    LanKey = objList[i].lanKey
                };
            }
            return a;
        }
        /// <summary>
        /// Outbound mirror of ToConvertMonitorType, with the same four fields.
        /// </summary>
        internal static QuaveNor.BelnoDex.Material.GetConvertType.Item[] ToConvertType(QuaveNor.Feed.Lanmenia.Model.ConvertMonitorType[] objList)
        {
            if (objList == null) return null;
            QuaveNor.BelnoDex.Material.GetConvertType.Item[] a = new QuaveNor.BelnoDex.Material.GetConvertType.Item[objList.Length];

            for (int i = 0; i < objList.Length; i++)
            {
                a[i] = new QuaveNor.BelnoDex.Material.GetConvertType.Item()
                {
                    id = objList[i].Id,
                    name = objList[i].Name,
                    objType = objList[i].ObjType,
                    lanKey = objList[i].LanKey
                };
            }
            return a;
        }

        /// <summary>
        /// Recursively converts the creative industry tree and keeps each node's parentId.
        /// </summary>
        internal static QuaveNor.Feed.Lanmenia.Model.CreativeIndustryTree[] ToCreativeIndustryTree(QuaveNor.BelnoDex.Material.CreativeIndustryTree[] objList)
        {
            if (objList == null) return null;
            QuaveNor.Feed.Lanmenia.Model.CreativeIndustryTree[] a = new QuaveNor.Feed.Lanmenia.Model.CreativeIndustryTree[objList.Length];

            for (int i = 0; i < objList.Length; i++)
            {
                a[i] = new QuaveNor.Feed.Lanmenia.Model.CreativeIndustryTree()
                {
                    Value = objList[i].value,
                    Name = objList[i].name,
                    Children = ToCreativeIndustryTree(objList[i].children),
                    ParentId = objList[i].parentId
                };
            }
            return a;
        }
        /// <summary>
        /// Outbound mirror of the industry tree conversion, recursing through Children and keeping
        /// ParentId.
        /// </summary>
        internal static QuaveNor.BelnoDex.Material.CreativeIndustryTree[] ToCreativeIndustryTree(QuaveNor.Feed.Lanmenia.Model.CreativeIndustryTree[] objList)
        {
            if (objList == null) return null;
            QuaveNor.BelnoDex.Material.CreativeIndustryTree[] a = new QuaveNor.BelnoDex.Material.CreativeIndustryTree[objList.Length];

            for (int i = 0; i < objList.Length; i++)
            {
                a[i] = new QuaveNor.BelnoDex.Material.CreativeIndustryTree()
                {
                    value = objList[i].Value,
                    name = objList[i].Name,
                    children = ToCreativeIndustryTree(objList[i].Children),
                    parentId = objList[i].ParentId
                };
            }
            return a;
        }

        /// <summary>
        /// Inbound logos: auditState, a nullable number, is cast to EAuditStatus? without a range
        /// check; null stays null.
        /// </summary>
        internal static QuaveNor.Feed.Lanmenia.Model.McLogo[] ToMcLogo(QuaveNor.BelnoDex.Material.McLogo[] objList)
        {
            if (objList == null) return null;
            QuaveNor.Feed.Lanmenia.Model.McLogo[] a = new QuaveNor.Feed.Lanmenia.Model.McLogo[objList.Length];

            for (int i = 0; i < objList.Length; i++)
            {
                a[i] = new QuaveNor.Feed.Lanmenia.Model.McLogo()
                {
                    LogoId = objList[i].logoId,
                    LogoName = objList[i].logoName,
                    AuditState = (EAuditStatus?)objList[i].auditState,
                    LogoUrl = objList[i].logoUrl
                };
            }
            return a;
        }
        /// <summary>
        /// Builds logo entries from uploaded images: id, name and hcImageUrl become LogoId,
        /// LogoName and LogoUrl. AuditState stays null because images carry no audit state here.
        /// </summary>
        internal static QuaveNor.Feed.Lanmenia.Model.McLogo[] ToMcLogo(QuaveNor.BelnoDex.Material.McImage[] objList)
        {
            if (objList == null) return null;
            QuaveNor.Feed.Lanmenia.Model.McLogo[] a = new QuaveNor.Feed.Lanmenia.Model.McLogo[objList.Length];

            for (int i = 0; i < objList.Length; i++)
            {
                a[i] = new QuaveNor.Feed.Lanmenia.Model.McLogo()
                {
                    LogoId = objList[i].id,
                    LogoName = objList[i].name,
                    LogoUrl = objList[i].hcImageUrl
                };
            }
            return a;
        }
        /// <summary>
        /// Outbound logos: AuditState goes back to its number through a nullable cast, so null
        /// stays null.
        /// </summary>
        internal static QuaveNor.BelnoDex.Material.McLogo[] ToMcLogo(QuaveNor.Feed.Lanmenia.Model.McLogo[] objList)
        {
            if (objList == null) return null;
            QuaveNor.BelnoDex.Material.McLogo[] a = new QuaveNor.BelnoDex.Material.McLogo[objList.Length];

            for (int i = 0; i < objList.Length; i++)
            {
                a[i] = new QuaveNor.BelnoDex.Material.McLogo()
                {
                    logoId = objList[i].LogoId,
                    logoName = objList[i].LogoName,
                    auditState = (int?)objList[i].AuditState,
                    logoUrl = objList[i].LogoUrl
                };
            }
            return a;
        }

        /// <summary>
        /// Copies landing site pages with id, name, public URL, snapshot and industry description;
        /// null gives null.
        /// </summary>
        internal static QuaveNor.Feed.Lanmenia.Model.SitePage[] ToSitePage(QuaveNor.BelnoDex.Material.GetSite.Item[] objList)
        {
            if (objList == null) return null;
            QuaveNor.Feed.Lanmenia.Model.SitePage[] a = new QuaveNor.Feed.Lanmenia.Model.SitePage[objList.Length];

            for (int i = 0; i < objList.Length; i++)
            {
                a[i] = new QuaveNor.Feed.Lanmenia.Model.SitePage()
                {
                    Id = objList[i].id,
                    Name = objList[i].name,
                    PublicUrl = objList[i].publicUrl,
                    Snapshot = objList[i].snapshot,
                    IndustryDesc = objList[i].industryDesc
                };
            }
            return a;
        }
        /// <summary>
        /// Outbound mirror of ToSitePage with the same five fields.
        /// </summary>
        internal static QuaveNor.BelnoDex.Material.GetSite.Item[] ToSitePage(QuaveNor.Feed.Lanmenia.Model.SitePage[] objList)
        {
            if (objList == null) return null;
            QuaveNor.BelnoDex.Material.GetSite.Item[] a = new QuaveNor.BelnoDex.Material.GetSite.Item[objList.Length];

            for (int i = 0; i < objList.Length; i++)
            {
                a[i] = new QuaveNor.BelnoDex.Material.GetSite.Item()
                {
                    id = objList[i].Id,
                    name = objList[i].Name,
                    publicUrl = objList[i].PublicUrl,
                    snapshot = objList[i].Snapshot,
                    industryDesc = objList[i].IndustryDesc
                };
            }
            return a;
        }

        /// <summary>
        /// Inbound videos: copies id, name, URL, duration, size, signature and key, and casts
        /// auditState to EAuditStatus?.
        /// </summary>
        internal static QuaveNor.Feed.Lanmenia.Model.McVideo[] ToMcVideo(QuaveNor.BelnoDex.Material.McVideo[] objList)
        {
            return objList?.Select(obj => new QuaveNor.Feed.Lanmenia.Model.McVideo
            {
                HcVideoId = obj.hcVideoId,
                VideoName = obj.videoName,
                VideoUrl = obj.videoUrl,
                Duration = obj.duration,
                AuditState = (EAuditStatus?)obj.auditState,
                Width = obj.width,
                Height = obj.height,
                Signature = obj.signature,
                Key = obj.Key
            }).ToArray();
        }
        /// <summary>
        /// Outbound videos carry only id, name, URL, duration and audit state back to the wire
        /// object.
        /// </summary>
        internal static QuaveNor.BelnoDex.Material.McVideo[] ToMcVideo(QuaveNor.Feed.Lanmenia.Model.McVideo[] objList)
        {
            return objList?.Select(obj => new QuaveNor.BelnoDex.Material.McVideo
            {
                hcVideoId = obj.HcVideoId,
                videoName = obj.VideoName,
                videoUrl = obj.VideoUrl,
                duration = obj.Duration,
                auditState = (int?)obj.AuditState
            }).ToArray();
        }

        /// <summary>
        /// Converts saved targeting packages. Each package's content is cast to Campaign.Targeting
        /// and run through the ToTargeting overload that takes no mode, so it always gets that
        /// overload's field set.
        /// </summary>
        internal static QuaveNor.Feed.Lanmenia.Model.TargetingPackageType[] ToTargetingPackageType(QuaveNor.BelnoDex.Material.GetAllTargetingPackage.Item[] objList)
        {
            if (objList == null) return null;
            QuaveNor.Feed.Lanmenia.Model.TargetingPackageType[] a = new QuaveNor.Feed.Lanmenia.Model.TargetingPackageType[objList.Length];

            for (int i = 0; i < objList.Length; i++)
            {
                a[i] = new QuaveNor.Feed.Lanmenia.Model.TargetingPackageType()
                {
                    Id = objList[i].id,
                    Name = objList[i].name,
                    ObjectiveType = objList[i].objectiveType,
                    OptTarget = objList[i].optTarget,
                    Content = ToTargeting((QuaveNor.BelnoDex.Campaign.Targeting)objList[i].content),
                    TargetingGroupName = objList[i].targetingGroupName,
                    CoverageSize = objList[i].coverageSize,
                    CampaignNum = objList[i].campaignNum
                };
            }
            return a;
        }
        /// <summary>
        /// Outbound targeting packages copy id, name, objective type, optimisation target, group
        /// name, coverage and campaign count.
        /// </summary>
        internal static QuaveNor.BelnoDex.Material.GetAllTargetingPackage.Item[] ToTargetingPackageType(QuaveNor.Feed.Lanmenia.Model.TargetingPackageType[] objList)
        {
            if (objList == null) return null;
            QuaveNor.BelnoDex.Material.GetAllTargetingPackage.Item[] a = new QuaveNor.BelnoDex.Material.GetAllTargetingPackage.Item[objList.Length];

            for (int i = 0; i < objList.Length; i++)
            {
                a[i] = new QuaveNor.BelnoDex.Material.GetAllTargetingPackage.Item()
                {
                    id = objList[i].Id,
                    name = objList[i].Name,
                    objectiveType = objList[i].ObjectiveType,
                    optTarget = objList[i].OptTarget,
                    targetingGroupName = objList[i].TargetingGroupName,
                    coverageSize = objList[i].CoverageSize,
                    campaignNum = objList[i].CampaignNum
                };
            }
            return a;
        }
        /// <summary>
        /// Converts one targeting for a given delivery mode. A null obj returns null before the
        /// mode is checked. Search includes the keyword-side region and platform fields and Feed
        /// omits them.
        /// </summary>
        internal static QuaveNor.Feed.Lanmenia.Model.Targeting ToTargeting(QuaveNor.BelnoDex.Campaign.Targeting obj, EDeliveryMode d)
        {
            if (obj == null) return null;
            switch (d)
            {
                case EDeliveryMode.Search:
                    return new QuaveNor.Feed.Lanmenia.Model.Targeting
                    {
                        TargetingPackageId = obj.targetingPackageId,
                        Audiences = ToAudienceType(obj.audiences),
                        AudienceTargeting = (EAudienceTargeting?)EnumHelper.ToInt(obj.audienceTargeting),
                        AllRegion = (ERegionType?)MyConvert.ToInt(obj.allRegion, 0),
                        allRegionKeyword = MyConvert.ToInt(obj.allRegionKeyword, 0),
                        RegionPeople = obj.regionPeople,
                        Region = obj.region,
                        regionKeyword = obj.regionKeyword,
                        Gender = (EGender?)EnumHelper.ToInt(obj.gender),
                        Age = obj.age,
                        Interest = obj.interest,
                        Word = obj.word,
                        Url = obj.url,
                        App = obj.app,
                        Appcategory = obj.appcategory,
                        NetworkEnv = obj.networkEnv,
                        IntelliTargeting = (EIntelliTargeting?)obj.intelliTargeting,
                        Platform = obj.platform,
                        platformKeyword = obj.platformKeyword,
                        ConvertFilter = (EConvertFilter?)obj.convertFilter,
                        AutoExpand = (EAutoExpand?)obj.autoExpand
                    };
                // The Feed field set matches the Search one without allRegionKeyword,
                // regionKeyword and platformKeyword.
                case EDeliveryMode.Feed:
                    return new QuaveNor.Feed.Lanmenia.Model.Targeting
                    {
                        TargetingPackageId = obj.targetingPackageId,
                        Audiences = ToAudienceType(obj.audiences),
                        AudienceTargeting = (EAudienceTargeting?)EnumHelper.ToInt(obj.audienceTargeting),
                        AllRegion = (ERegionType?)MyConvert.ToInt(obj.allRegion, 0),
                        RegionPeople = obj.regionPeople,
                        Region = obj.region,
                        Gender = (EGender?)EnumHelper.ToInt(obj.gender),
                        Age = obj.age,
                        Interest = obj.interest,
                        Word = obj.word,
                        Url = obj.url,
                        App = obj.app,
                        Appcategory = obj.appcategory,
                        NetworkEnv = obj.networkEnv,
                        IntelliTargeting = (EIntelliTargeting?)obj.intelliTargeting,
                        Platform = obj.platform,
                        ConvertFilter = (EConvertFilter?)obj.convertFilter,
                        AutoExpand = (EAutoExpand?)obj.autoExpand
                    };
            }
            // Reached only for modes other than Search and Feed.
            return null;
        }

        /// <summary>
        /// Converts one targeting with no mode. It copies the same fields as the Search branch of
        /// the mode overload, including the keyword-side region and platform fields.
        /// ToTargetingPackageType uses this overload.
        /// </summary>
        internal static QuaveNor.Feed.Lanmenia.Model.Targeting ToTargeting(QuaveNor.BelnoDex.Campaign.Targeting obj)
        {
            if (obj == null) return null;

            return new QuaveNor.Feed.Lanmenia.Model.Targeting()
            {
                TargetingPackageId = obj.targetingPackageId,
                Audiences = ToAudienceType(obj.audiences),
                AudienceTargeting = (EAudienceTargeting?)EnumHelper.ToInt(obj.audienceTargeting),
                AllRegion = (ERegionType?)MyConvert.ToInt(obj.allRegion, 0),
                allRegionKeyword = MyConvert.ToInt(obj.allRegionKeyword, 0),
                RegionPeople = obj.regionPeople,
                Region = obj.region,
                regionKeyword = obj.regionKeyword,
                Gender = (EGender?)EnumHelper.ToInt(obj.gender),
                Age = obj.age,
                Interest = obj.interest,
                Word = obj.word,
                Url = obj.url,
                App = obj.app,
                Appcategory = obj.appcategory,
                NetworkEnv = obj.networkEnv,
                IntelliTargeting = (EIntelliTargeting?)obj.intelliTargeting,
                Platform = obj.platform,
                platformKeyword = obj.platformKeyword,
                ConvertFilter = (EConvertFilter?)obj.convertFilter,
                AutoExpand = (EAutoExpand?)obj.autoExpand
            };
        }

        /// <summary>
        /// Copies uploaded image records to the model with id, source URL, name, width, height,
        /// size and hosted URL; null gives null.
        /// </summary>
        internal static QuaveNor.Feed.Lanmenia.Model.UploadImage[] ToUploadImage(QuaveNor.BelnoDex.Material.McImage[] m)
        {
            if (m == null) return null;
            QuaveNor.Feed.Lanmenia.Model.UploadImage[] n = new QuaveNor.Feed.Lanmenia.Model.UploadImage[m.Length];
            for (int i = 0; i < m.Length; i++)
            {
                n[i] = new QuaveNor.Feed.Lanmenia.Model.UploadImage()
                {
                    Id = m[i].id,
                    SrcImageUrl = m[i].srcImageUrl,
                    Name = m[i].name,
                    Width = m[i].width,
                    Height = m[i].height,
                    Size = m[i].size,
                    HcImageUrl = m[i].hcImageUrl
                };
            }
            return n;
        }

        /// <summary>
        /// Outbound mirror of ToUploadImage with the same seven fields.
        /// </summary>
        internal static QuaveNor.BelnoDex.Material.McImage[] ToUploadImage(QuaveNor.Feed.Lanmenia.Model.UploadImage[] m)
        {
            if (m == null) return null;
            QuaveNor.BelnoDex.Material.McImage[] n = new QuaveNor.BelnoDex.Material.McImage[m.Length];
            for (int i = 0; i < m.Length; i++)
            {
                n[i] = new QuaveNor.BelnoDex.Material.McImage()
                {
                    id = m[i].Id,
                    srcImageUrl = m[i].SrcImageUrl,
                    name = m[i].Name,
                    width = m[i].Width,
                    height = m[i].Height,
                    size = m[i].Size,
                    hcImageUrl = m[i].HcImageUrl
                };
            }
            return n;
        }

        /// <summary>
        /// Copies word packages one to one, including the detail word list; null gives null.
        /// </summary>
        internal static QuaveNor.Feed.Lanmenia.Model.WordPackageType[] ToWordPackageType(QuaveNor.BelnoDex.Material.GetWordPackage.Item[] objList)
        {
            if (objList == null) return null;
            QuaveNor.Feed.Lanmenia.Model.WordPackageType[] m = new QuaveNor.Feed.Lanmenia.Model.WordPackageType[objList.Length];
            for (int i = 0; i < objList.Length; i++)
            {
                m[i] = new QuaveNor.Feed.Lanmenia.Model.WordPackageType()
                {
                    Id = objList[i].id,
                    PackageName = objList[i].packageName,
                    PackageType = objList[i].packageType,
                    PackageTypeDesc = objList[i].packageTypeDesc,
                    DefaultWord = objList[i].defaultWord,
                    PackageSize = objList[i].packageSize,
                    ConverageRate = objList[i].converageRate,
                    DetailWords = objList[i].detailWords
                };
            }
            return m;
        }

        /// <summary>
        /// Outbound mirror of ToWordPackageType with the same eight fields.
        /// </summary>
        internal static QuaveNor.BelnoDex.Material.GetWordPackage.Item[] ToWordPackageType(QuaveNor.Feed.Lanmenia.Model.WordPackageType[] objList)
        {
            if (objList == null) return null;
            QuaveNor.BelnoDex.Material.GetWordPackage.Item[] m = new QuaveNor.BelnoDex.Material.GetWordPackage.Item[objList.Length];
            for (int i = 0; i < objList.Length; i++)
            {
                m[i] = new QuaveNor.BelnoDex.Material.GetWordPackage.Item()
                {
                    id = objList[i].Id,
                    packageName = objList[i].PackageName,
                    packageType = objList[i].PackageType,
                    packageTypeDesc = objList[i].PackageTypeDesc,
                    defaultWord = objList[i].DefaultWord,
                    packageSize = objList[i].PackageSize,
                    converageRate = objList[i].ConverageRate,
                    detailWords = objList[i].DetailWords
                };
            }
            return m;
        }

        /// <summary>
        /// Copies recommendation results with id, name, uv and pv; null gives null.
        /// </summary>
        internal static QuaveNor.Feed.Lanmenia.Model.RecommendType[] ToRecommendType(QuaveNor.BelnoDex.Material.Recommend.Item[] objList)
        {
            if (objList == null) return null;
            QuaveNor.Feed.Lanmenia.Model.RecommendType[] m = new QuaveNor.Feed.Lanmenia.Model.RecommendType[objList.Length];
            for (int i = 0; i < objList.Length; i++)
            {
                m[i] = new QuaveNor.Feed.Lanmenia.Model.RecommendType()
                {
                    Id=objList[i].id,
                    Name=objList[i].name,
                    Uv=objList[i].uv,
                    Pv=objList[i].pv
                };
            }
            return m;
        }
        /// <summary>
        /// Builds the wire recommendation filter. Type is sent as its ToString text, so an enum
        /// member goes out by name, and a null Type stays null.
        /// </summary>
        internal static QuaveNor.BelnoDex.Material.Recommend.RecommendFilter ToRecommendFilter(QuaveNor.Feed.Lanmenia.Model.RecommendFilter objList)
        {
            if (objList == null) return null;

            QuaveNor.BelnoDex.Material.Recommend.RecommendFilter objListN = new QuaveNor.BelnoDex.Material.Recommend.RecommendFilter()
            {
                maxNum = objList.MaxNum,
                excludes = objList.Excludes,
                seeds = objList.Seeds,
                type = objList.Type == null ? null : objList.Type.ToString()
            };
            return objListN;
        }

        /// <summary>
        /// Inbound ad-convert records. platform is converted with Convert.ToInt32 and trackMode is
        /// cast to ETrackMode? with no range check. A null array gives null.
        /// </summary>
        public static QuaveNor.Feed.Lanmenia.Model.AdConvertInfo[] ToAdConvertInfo(QuaveNor.BelnoDex.AdConvert.AdConvertType[] a)
        {
            if (a == null) return null;
            return a.Select(d => new QuaveNor.Feed.Lanmenia.Model.AdConvertInfo
            {
                Index = d.index,
                Id = d.id,
                Name = d.name,
                Platform = Convert.ToInt32(d.platform),
                AppId = d.appId,
                PackageName = d.packageName,
                DownloadUrl = d.downloadUrl,
                ConvertType = d.convertType,
                FeedbackUrl = d.feedbackUrl,
                CallbackUrl = d.callbackUrl,
                TrackMode = (ETrackMode?)d.trackMode,
                DeepConvertType = d.deepConvertType,
                ConnectState = d.connectState
            }).ToArray();
        }

        /// <summary>
        /// Inbound SDK record; accountId goes through MyConvert.ToLong with default 0.
        /// </summary>
        public static QuaveNor.Feed.Lanmenia.Model.SdkInfo ToSdkInfo(QuaveNor.BelnoDex.AdConvert.SdkType a)
        {
            if (a == null) return null;
            return new QuaveNor.Feed.Lanmenia.Model.SdkInfo
            {
                Id = a.id,
                AppName = a.appName,
                AppNameCn = a.appNameCn,
                PackageName = a.packageName,
                AccountId = MyConvert.ToLong(a.accountId,0)
            };
        }

        /// <summary>
        /// Outbound ad-convert records. The numeric Platform becomes a text name, and TrackMode
        /// goes back to a nullable number.
        /// </summary>
        public static QuaveNor.BelnoDex.AdConvert.AdConvertType[] ToAdConvertType(QuaveNor.Feed.Lanmenia.Model.AdConvertEdit[] a)
        {
            if (a == null) return null;
            return a.Select(p => new QuaveNor.BelnoDex.AdConvert.AdConvertType
            {
                index = p.Index,
                id = p.Id,
                name = p.Name,
                platform = p.Platform == null ? null : p.Platform == 0 ? "ios" : p.Platform == 1 ? "oppo" : "android",
                appId = p.AppId,
                packageName = p.PackageName,
                downloadUrl = p.DownloadUrl,
                convertType = p.ConvertType,
                feedbackUrl = p.FeedbackUrl,
                trackMode = (int?)p.TrackMode,
                deepConvertType = p.DeepConvertType
            }).ToArray();
        }

        /// <summary>
        /// Outbound SDK record, copying id, names, package name and account id.
        /// </summary>
        public static QuaveNor.BelnoDex.AdConvert.SdkType ToSdkType(QuaveNor.Feed.Lanmenia.Model.SdkEdit a)
        {
            if (a == null) return null;
            return new QuaveNor.BelnoDex.AdConvert.SdkType()
            {
                id = a.Id,
                appName = a.AppName,
                appNameCn = a.AppNameCn,
                packageName = a.PackageName,
                accountId = a.accountid
            };
        }

        #region 人群

        /// <summary>
        /// Converts audience packages recursively. The look-alike, combination and targeting
        /// sub-lists use this same method. Time fields are built from millisecond values through
        /// MyConvert.ToDateTimeByMillisecond.
        /// </summary>
        public static QuaveNor.Feed.Lanmenia.Model.AudienceInfo[] ToAudienceInfo(QuaveNor.Ali.Feed.Audience.AudienceVO[] objList)
        {
            if (objList == null) return null;
            QuaveNor.Feed.Lanmenia.Model.AudienceInfo[] a = new QuaveNor.Feed.Lanmenia.Model.AudienceInfo[objList.Length];

            for (int i = 0; i < objList.Length; i++)
            {
                a[i] = new QuaveNor.Feed.Lanmenia.Model.AudienceInfo()
                {
                    Id = objList[i].id,
                    Name = objList[i].name,
                    PackageType = objList[i].packageType,
                    PackageCustomType = objList[i].packageCustomType,
                    PackageSource = objList[i].packageSource,
                    GroupName = objList[i].groupName,
                    CreateTime = MyConvert.ToDateTimeByMillisecond(objList[i].createTime),
                    ModifyTime = MyConvert.ToDateTimeByMillisecond(objList[i].modifyTime),
                    ExpireTime = MyConvert.ToDateTimeByMillisecond(objList[i].expireTime),
                    PushTime = MyConvert.ToDateTimeByMillisecond(objList[i].pushTime),
                    PackageStatus = objList[i].packageStatus,
                    PushStatus = objList[i].pushStatus,
                    UploadSize = objList[i].uploadSize,
                    AudienceSize = objList[i].audienceSize,
                    CoverageSize = objList[i].coverageSize,
                    Tags = objList[i].tags,
                    WithCampaign = objList[i].withCampaign,
                    LookAlikeAudienceVOList = ToAudienceInfo(objList[i].lookAlikeAudienceVOList),
                    CombinationAudienceVOList = ToAudienceInfo(objList[i].combinationAudienceVOList),
                    CanPush = objList[i].canPush,
                    CanLookAlike = objList[i].canLookAlike,
                    CanCopy = objList[i].canCopy,
                    CanDelete = objList[i].canDelete,
                    CanCombine = objList[i].canCombine,
                    WithSchedule = objList[i].withSchedule,
                    ConfContent = objList[i].confContent,
                    TargetingAudienceVOList = ToAudienceInfo(objList[i].targetingAudienceVOList),
                    ShareTargetAccountIdList = objList[i].shareTargetAccountIdList,
                    CanShare = objList[i].canShare,
                    HasDataReport = objList[i].hasDataReport,
                    IosCoverageSize = objList[i].iosCoverageSize,
                    AndroidCoverageSize = objList[i].androidCoverageSize,
                    Creator = objList[i].creator,
                    CreatorRole = objList[i].creatorRole,
                    ComputeErrorCause = objList[i].computeErrorCause
                };
            }
            return a;
        }

        /// <summary>
        /// Copies an uploaded file's name and token; null gives null.
        /// </summary>
        public static QuaveNor.Feed.Lanmenia.Model.UploadFile ToUploadFile(QuaveNor.Ali.Feed.Audience.UploadFileVO a)
        {
            if (a == null) return null;
            return new QuaveNor.Feed.Lanmenia.Model.UploadFile
            {
                FileName = a.fileName,
                FileToken = a.fileToken
            };
        }

        /// <summary>
        /// Builds the add-or-update request from an edited package. PackageType goes out as a
        /// nullable number, and ConfContent goes through the overload that takes the Lanmenia
        /// model.
        /// </summary>
        public static QuaveNor.Ali.Feed.Audience.AudienceAddOrUpdateParameter ToAudienceAddOrUpdateParameter(QuaveNor.Feed.Lanmenia.Model.PackageEdit a)
        {
            if (a == null) return null;
            return new QuaveNor.Ali.Feed.Audience.AudienceAddOrUpdateParameter
            {
                packageId = a.PackageId,
                packageType = (int?)a.PackageType,
                name = a.Name,
                groupName = a.GroupName,
                tags = a.Tags,
                ConfContent = ToConfContent(a.ConfContent)
            };
        }

        /// <summary>
        /// Inbound audience configuration. Enum-like numbers are cast to nullable enums, and the
        /// start and end yyyyMMdd numbers are parsed into dates.
        /// </summary>
        public static QuaveNor.Feed.Lanmenia.Model.ConfContent ToConfContent(QuaveNor.Ali.Feed.Audience.ConfContent a)
        {
            if (a == null) return null;
            // Here a start or end that is missing or unparsable stays null, unlike the schedule
            // converter, which falls back to DateTime.MinValue.
            DateTime? start = null;
            DateTime? end = null;
            DateTime s;
            // A null start makes ?.ToString() give null, and TryParseExact returns false for null,
            // so start stays null.
            if (DateTime.TryParseExact(a.start?.ToString(), "yyyyMMdd", null, DateTimeStyles.None, out s)) start = s;
            DateTime e;
            if (DateTime.TryParseExact(a.end?.ToString(), "yyyyMMdd", null, DateTimeStyles.None, out e)) end = e;
            return new QuaveNor.Feed.Lanmenia.Model.ConfContent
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
                TargetConf = ToTargetConf(a.targetConf),
                AudienceSize = a.audienceSize,
                RecommendedCrowdIds = a.recommendedCrowdIds,
                AddType = a.addType,
                MatchType = string.IsNullOrEmpty(a.matchType) ? null : EnumHelper.Parse<EMatchType>(a.matchType),
                KeywordTimeDelta = string.IsNullOrEmpty(a.keywordTimeDelta) ? null : EnumHelper.Parse<EKeywordTimeDelta>(a.keywordTimeDelta)
            };
        }

        /// <summary>
        /// Copies the target configuration's device type and include-seed flag; null gives null.
        /// </summary>
        public static QuaveNor.Feed.Lanmenia.Model.TargetConf ToTargetConf(QuaveNor.Ali.Feed.Audience.TargetConf a)
        {
            if (a == null) return null;
            return new QuaveNor.Feed.Lanmenia.Model.TargetConf
            {
                DeviceType = a.deviceType,
                IncludeSeed = a.includeSeed
            };
        }

        /// <summary>
        /// Outbound audience configuration, mirroring the inbound converter: enums go back to
        /// nullable numbers or names, and dates go back to yyyyMMdd integers.
        /// </summary>
        public static QuaveNor.Ali.Feed.Audience.ConfContent ToConfContent(QuaveNor.Feed.Lanmenia.Model.ConfContent a)
        {
            if (a == null) return null;
            return new QuaveNor.Ali.Feed.Audience.ConfContent
            {
                version = a.Version,
                codeType = (int?)a.CodeType,
                fileName = a.FileName,
                fileToken = a.FileToken,
                uploadSize = a.UploadSize,
                campaignIds = a.CampaignIds,
                behavior = (int?)a.Behavior,
                timeRange = a.TimeRange,
                start = a.Start.HasValue ? MyConvert.ToInt(a.Start.Value.ToString("yyyyMMdd"), 0) : null,
                end = a.End.HasValue ? MyConvert.ToInt(a.End.Value.ToString("yyyyMMdd"), 0) : null,
                @operator = a.Operator,
                value = a.Value,
                industryIds = a.IndustryIds,
                precision = (int?)a.Precision,
                includeList = a.IncludeList,
                excludeList = a.ExcludeList,
                seedId = a.SeedId,
                seedType = a.SeedType,
                seedConf = a.SeedConf,
                targetConf = ToTargetConf(a.TargetConf),
                audienceSize = a.AudienceSize,
                recommendedCrowdIds = a.RecommendedCrowdIds,
                addType = a.AddType,
                matchType = a.MatchType?.ToString(),
                keywordTimeDelta = a.KeywordTimeDelta?.ToString()
            };
        }

        /// <summary>
        /// Outbound mirror of the target configuration, with the same two fields.
        /// </summary>
        public static QuaveNor.Ali.Feed.Audience.TargetConf ToTargetConf(QuaveNor.Feed.Lanmenia.Model.TargetConf a)
        {
            if (a == null) return null;
            return new QuaveNor.Ali.Feed.Audience.TargetConf
            {
                deviceType = a.DeviceType,
                includeSeed = a.IncludeSeed
            };
        }

        /// <summary>
        /// Copies recommended crowds with id, display text and coverage. The loop runs over
        /// a.Length, which equals objList.Length.
        /// </summary>
        public static QuaveNor.Feed.Lanmenia.Model.RecommendedCrowdVO[] ToRecommendedCrowdVO(QuaveNor.Ali.Feed.Audience.RecommendedCrowdVO[] objList)
        {
            if (objList == null) return null;
            QuaveNor.Feed.Lanmenia.Model.RecommendedCrowdVO[] a = new QuaveNor.Feed.Lanmenia.Model.RecommendedCrowdVO[objList.Length];
            for (int i = 0; i < a.Length; i++)
            {
                a[i] = new QuaveNor.Feed.Lanmenia.Model.RecommendedCrowdVO()
                {
                    Id = objList[i].id,
                    ShowText = objList[i].showText,
                    Coverage = objList[i].coverage
                };
            }
            return a;
        }

        /// <summary>
        /// Converts the first level of the recommended-crowd group tree. Each first-level item
        /// converts its second level through ToGroupLevel2, and each second-level item converts its
        /// third level through ToGroupLevel3.
        /// </summary>
        public static QuaveNor.Feed.Lanmenia.Model.RecommendedCrowdGroupLevel1VO[] ToRecommendedCrowdGroupLevel1VO(QuaveNor.Ali.Feed.Audience.GetSelectionRecommendedCrowdGroupList.Item[] objList)
        {
            if (objList == null) return null;
            QuaveNor.Feed.Lanmenia.Model.RecommendedCrowdGroupLevel1VO[] a = new QuaveNor.Feed.Lanmenia.Model.RecommendedCrowdGroupLevel1VO[objList.Length];
            for (int i = 0; i < objList.Length; i++)
            {
                a[i] = new QuaveNor.Feed.Lanmenia.Model.RecommendedCrowdGroupLevel1VO()
                {
                    Name1 = objList[i].name1,
                    GroupLevel2List = ToGroupLevel2(objList[i].groupLevel2List)
                };
            }
            return a;
        }

        /// <summary>
        /// Copies dedicated crowd groups with group id and name; null gives null.
        /// </summary>
        public static QuaveNor.Feed.Lanmenia.Model.DedicatedRecommendedCrowdGroupVO[] ToDedicatedRecommendedCrowdGroupVO(QuaveNor.Ali.Feed.Audience.GetDedicatedRecommendedCrowdGroupList.Item[] objList)
        {
            if (objList == null) return null;
            QuaveNor.Feed.Lanmenia.Model.DedicatedRecommendedCrowdGroupVO[] a = new QuaveNor.Feed.Lanmenia.Model.DedicatedRecommendedCrowdGroupVO[objList.Length];
            for (int i = 0; i < objList.Length; i++)
            {
                a[i] = new QuaveNor.Feed.Lanmenia.Model.DedicatedRecommendedCrowdGroupVO()
                {
                    GroupId = objList[i].groupId,
                    Name = objList[i].name
                };
            }
            return a;
        }

        /// <summary>
        /// Second level of the crowd group tree: copies name2 and converts its third-level list.
        /// </summary>
        public static QuaveNor.Feed.Lanmenia.Model.GroupLevel2[] ToGroupLevel2(QuaveNor.Ali.Feed.Audience.GetSelectionRecommendedCrowdGroupList.ItemLevel2[] objList)
        {
            if (objList == null) return null;
            QuaveNor.Feed.Lanmenia.Model.GroupLevel2[] a = new QuaveNor.Feed.Lanmenia.Model.GroupLevel2[objList.Length];
            for (int i = 0; i < objList.Length; i++)
            {
                a[i] = new QuaveNor.Feed.Lanmenia.Model.GroupLevel2()
                {
                    Name2 = objList[i].name2,
                    GroupLevel3List = ToGroupLevel3(objList[i].groupLevel3List)
                };
            }
            return a;
        }

        /// <summary>
        /// Third and last level of the crowd group tree; these are the leaves that carry the
        /// selectable group ids.
        /// </summary>
        public static QuaveNor.Feed.Lanmenia.Model.GroupLevel3[] ToGroupLevel3(QuaveNor.Ali.Feed.Audience.GetSelectionRecommendedCrowdGroupList.ItemLevel3[] objList)
        {
            if (objList == null) return null;
            QuaveNor.Feed.Lanmenia.Model.GroupLevel3[] a = new QuaveNor.Feed.Lanmenia.Model.GroupLevel3[objList.Length];
            for (int i = 0; i < objList.Length; i++)
            {
                a[i] = new QuaveNor.Feed.Lanmenia.Model.GroupLevel3()
                {
                    GroupId = objList[i].groupId,
                    Name3 = objList[i].name3
                };
            }
            return a;
        }

        #endregion

        #region 账户

        internal static QuaveNor.Feed.Lanmenia.Model.AccountInfo ToAccountInfo(QuaveNor.BelnoDex.Account.AccountInfoType obj)
        {
            return new QuaveNor.Feed.Lanmenia.Model.AccountInfo
            {
                AccountId = obj.accountId,
                UserId = obj.userId,
                UserName = obj.userName,
                Balance = obj.balance,
                CompanyName = obj.companyName,
                SiteName = obj.siteName,
                Industry1 = obj.industry1,
                Industry2 = obj.industry2,
                Industry3 = obj.industry3,
                FinanceState = obj.financeState,
                AuditState = obj.auditState,
                Budget = MyConvert.ToDouble(obj.budget, 0),
                deliveryMode = obj.deliveryMode,
                SiteUrl = obj.siteUrl
            };
        }

        #endregion

        #region 计划

        /// <summary>
        /// Converts campaigns to plans. objList is used without ?., so it must be non-null.
        /// Objectives, targetings, schedule and bids each go through their own converters.
        /// </summary>
        internal static QuaveNor.Feed.Lanmenia.Model.PlanInfo[] ToPlanInfo(QuaveNor.BelnoDex.Campaign.CampaignType[] objList)
        {
            return objList.Select(obj => new QuaveNor.Feed.Lanmenia.Model.PlanInfo
            {
                GroupId = obj.adGroupId,
                PlanId = obj.id,
                PlanName = obj.name,
                Type = (EObjectiveType?)obj.type,
                Paused = obj.paused,
                State = (EPlanStatus?)obj.state,
                OptTarget = (EOptTarget?)obj.optTarget,
                Delivery = (EDelivery?)obj.delivery,
                Objectives = ToObjective(obj.objectives),
                TrackArgs = obj.trackArgs,
                Targetings = ToTargeting(obj.targetings, (EDeliveryMode)obj.deliveryMode),
                Budget = MyConvert.ToDouble(obj.budget, 0),
                Schedule = ToScheduleType(obj.schedule),
                ChargeType = (EChargeType?)obj.chargeType,
                Bids = ToBidType(obj.bids),
                AnxtStatus = (EAnxtStatus?)obj.anxtStatus,
                EnableAnxt = obj.enableAnxt,
                AbroadRatio = obj.abroadRatio,
                ComponentFlag = obj.componentFlag,
                DeliveryMode = (EDeliveryMode?)obj.deliveryMode,
                EnableChengxt = obj.enableChengxt,
                ExactNegativeWords = obj.exactNegativeWords,
                ExactRatio = obj.exactRatio,
                NegativeWords = obj.negativeWords,
                PhraseRatio = obj.phraseRatio
            }).ToArray();
        }

        /// <summary>
        /// Converts edited plans into wire campaigns. The plan's DeliveryMode selects the targeting
        /// field set, the schedule is reversed into hour strings, and bids are truncated to two
        /// decimals.
        /// </summary>
        internal static QuaveNor.BelnoDex.Campaign.CampaignType[] ToCampaignType(QuaveNor.Feed.Lanmenia.Model.PlanEdit[] objList)
        {
            return objList?.Select(obj => new QuaveNor.BelnoDex.Campaign.CampaignType
            {
                id = obj.PlanId,
                adGroupId = obj.GroupId,
                name = obj.PlanName,
                type = (int?)obj.Type,
                paused = obj.Paused,
                optTarget = (int?)obj.OptTarget,
                delivery = (int?)obj.Delivery,
                objectives = ToObjective(obj.Objectives),
                trackArgs = obj.TrackArgs,
                targetings = ToTargeting(obj.Targetings, (EDeliveryMode)obj.DeliveryMode),
                budget = obj.Budget == 0 || obj.Budget == -1 ? "" : obj.Budget?.ToString(),
                schedule = ToScheduleType(obj.Schedule),
                chargeType = (int?)obj.ChargeType,
                bids = ToBidType(obj.Bids),
                index = obj.Index,
                enableAnxt = obj.EnableAnxt,
                abroadRatio = obj.AbroadRotio,
                componentFlag = obj.ComponentFlag,
                deliveryMode = (int?)obj.DeliveryMode,
                enableChengxt = obj.EnableChengxt,
                exactNegativeWords = obj.ExactNegativeWords,
                exactRatio = obj.ExactRotio,
                negativeWords = obj.NegativeWords,
                phraseRatio = obj.PhraseRotio
            }).ToArray();
        }

        #endregion

        #region 结构
        /// <summary>
        /// Converts ad groups. The caller's accountId is stamped on every group, because the wire
        /// groups do not carry it. The budget text is parsed with default 0.
        /// </summary>
        internal static QuaveNor.Feed.Lanmenia.Model.GroupInfo[] ToGroupInfo(long accountId, QuaveNor.BelnoDex.AdGroup.AdGroupType[] adGroupList)
        {
            return adGroupList?.Select(d => new QuaveNor.Feed.Lanmenia.Model.GroupInfo
            {
                AccountId = accountId,
                GroupId = d.id,
                GroupName = d.name,
                ObjectiveType = (EObjectiveType?)d.objectiveType,
                Pause = d.paused,
                Index = d.index,
                Budget = MyConvert.ToDouble(d.budget, 0),
                NegativeQuerys = d.negativeQuerys,
                NegativeWords = d.negativeWords,
                DeliveryMode = (EDeliveryMode?)d.deliveryMode,
                Schedule = ToScheduleType(d.schedule),
                AllRegion = (ERegionType?)d.allRegion,
                Regions = d.regions
            }).ToArray();
        }

        /// <summary>
        /// Outbound ad groups. Budget is sent as its ToString text with no special case for 0 or
        /// -1, unlike plans; null stays null.
        /// </summary>
        internal static QuaveNor.BelnoDex.AdGroup.AdGroupType[] ToAdGroupType(QuaveNor.Feed.Lanmenia.Model.GroupEdit[] objList)
        {
            return objList?.Select(obj => new QuaveNor.BelnoDex.AdGroup.AdGroupType
            {
                id = obj.GroupId,
                name = obj.GroupName,
                objectiveType = (int?)obj.ObjectiveType,
                paused = obj.Pause,
                budget = obj.Budget?.ToString(),
                index = obj.Index,
                negativeQuerys = obj.NegativeQuerys,
                negativeWords = obj.NegativeWords,
                deliveryMode = (int?)obj.DeliveryMode,
                schedule = ToScheduleType(obj.Schedule),
                allRegion = (int?)obj.AllRegion,
                regions = obj.Regions
            }).ToArray();
        }
        #endregion

        #region 创意
        /// <summary>
        /// Converts creatives. The content JSON string is deserialized into the BelnoDex
        /// ideaContent shape and passed to the IdeaContent constructor. Other fields are copied,
        /// and state is cast to EIdeaStatus?.
        /// </summary>
        internal static QuaveNor.Feed.Lanmenia.Model.IdeaInfo[] ToIdeaInfo(QuaveNor.BelnoDex.TemplateCreative.CreativeType[] objList)
        {
            return objList?.Select(obj => new QuaveNor.Feed.Lanmenia.Model.IdeaInfo
            {
                IdeaId = obj.id,
                PlanId = obj.campaignId,
                GroupId = obj.adGroupId,
                Style = obj.style,
                ShowMode = obj.showMode,
                ClickMonitorUrl = obj.clickMonitorUrl,
                ExposureMonitorUrl = obj.exposureMonitorUrl,
                RefuseReason = obj.refuseReason,
                Content = new QuaveNor.Feed.Lanmenia.Model.IdeaContent(MyJson.Deserialize<QuaveNor.BelnoDex.TemplateCreative.ideaContent>(obj.content)),
                Paused = obj.paused,
                VideoId = obj.videoId,
                Wildcards = obj.wildcards,
                State = (EIdeaStatus?)obj.state,
                InvalidReasonList = obj.invalidReasonList,
                Index = obj.index,
                Label = obj.label,
                Industry = obj.industry,
                LogoId = obj.logoId,
                CommonSource = obj.commonSource
            }).ToArray();
        }

        /// <summary>
        /// Outbound creatives, with per-creative settings copied one to one and the material
        /// library relations projected.
        /// </summary>
        internal static QuaveNor.BelnoDex.TemplateCreative.CreativeType[] ToCreativeType(QuaveNor.Feed.Lanmenia.Model.IdeaEdit[] objList)
        {
            return objList?.Select(obj => new QuaveNor.BelnoDex.TemplateCreative.CreativeType
            {
                id = obj.IdeaId,
                adGroupId = obj.GroupId,
                campaignId = obj.PlanId,
                style = obj.Style,
                showMode = obj.ShowMode,
                clickMonitorUrl = obj.ClickMonitorUrl,
                exposureMonitorUrl = obj.ExposureMonitorUrl,
                content = obj.Content == null ? obj.IdeaContent : MyJson.SerializeObjectIgnoreNull(obj.Content.ToMediaInfo(), ""),
                paused = obj.Paused,
                videoId = obj.VideoId,
                wildcards = obj.Wildcards,
                index = obj.Index,
                label = obj.Label,
                industry = obj.Industry,
                logoId = obj.LogoId,
                materialLibRelations = obj.MaterialLibRelations?.Select(m => new QuaveNor.BelnoDex.TemplateCreative.MaterialLibRelationVo() { libType = m.LibType, libId = m.LibId, indexInMaterial = m.IndexInMaterial }).ToArray(),
                commonSource = obj.CommonSource
            }).ToArray();
        }

        /// <summary>
        /// Batches ideas per group and plan pair into one wire entry each. objList is used without
        /// a null check, so it must be non-null.
        /// </summary>
        internal static QuaveNor.BelnoDex.TemplateCreative.BatchIdeaType[] ToBatchIdeaType(QuaveNor.Feed.Lanmenia.Model.IdeaEdit[] objList)
        {
            List<QuaveNor.BelnoDex.TemplateCreative.BatchIdeaType> list = new List<QuaveNor.BelnoDex.TemplateCreative.BatchIdeaType>();
            // The key joins the ids with '_': GroupId 12 and PlanId 34 give "12_34", which keeps
            // pairs like 1/23 and 12/3 apart. GroupBy keeps groups in order of first appearance.
            var group = objList.GroupBy(d => d.GroupId + "_" + d.PlanId);
            foreach (var item in group)
            {
                List<QuaveNor.Feed.Lanmenia.Model.IdeaEdit> l = item.ToList();
                // Group-level fields such as click monitor URL, common source, industry and show
                // mode come from the first idea in the group, and the other ideas' values for them
                // are dropped. GetValueOrDefault sends 0 for a null ShowMode.
                list.Add(new QuaveNor.BelnoDex.TemplateCreative.BatchIdeaType()
                {
                    adGroupId = l[0].GroupId,
                    campaignId = l[0].PlanId,
                    clickMonitorUrl = l[0].ClickMonitorUrl,
                    commonSource = l[0].CommonSource,
                    industry = l[0].Industry,
                    showMode = l[0].ShowMode.GetValueOrDefault(),
                    ideaTypes = l.Select(p => new QuaveNor.BelnoDex.IdeaType()
                    {
                        index = p.Index.GetValueOrDefault(),
                        styleType = p.Style.GetValueOrDefault(),
                        wildcards = p.Wildcards,
                        content = p.Content == null ? "" : MyJson.SerializeObject(p.Content, "")
                    }).ToArray()
                });
            }
            return list.ToArray();
        }
        #endregion

        #region 关键词
        /// <summary>
        /// Outbound keywords: the model's PlanId becomes campaignId, and the other six fields copy
        /// directly.
        /// </summary>
        internal static QuaveNor.BelnoDex.Keyword.KeywordType[] ToKeywordType(QuaveNor.Feed.Lanmenia.Model.KeywordEdit[] objList)
        {
            return objList?.Select(obj => new QuaveNor.BelnoDex.Keyword.KeywordType
            {
                campaignId = obj.PlanId,
                destinationUrl = obj.DestinationUrl,
                keyword = obj.Keyword,
                keywordId = obj.KeywordId,
                matchType = obj.MatchType,
                pause = obj.Pause,
                price = obj.Price
            }).ToArray();
        }
        /// <summary>
        /// Inbound keywords also carry the wire-only negativeReason and status, with campaignId
        /// mapped back to PlanId.
        /// </summary>
        internal static QuaveNor.Feed.Lanmenia.Model.KeywordInfo[] ToKeywordInfo(QuaveNor.BelnoDex.Keyword.KeywordType[] objList)
        {
            return objList?.Select(obj => new QuaveNor.Feed.Lanmenia.Model.KeywordInfo
            {
                DestinationUrl = obj.destinationUrl,
                Keyword = obj.keyword,
                KeywordId = obj.keywordId,
                MatchType = obj.matchType,
                NegativeReason = obj.negativeReason,
                Pause = obj.pause,
                PlanId = obj.campaignId,
                Price = obj.price,
                Status = obj.status
            }).ToArray();
        }
        #endregion
    }
}
