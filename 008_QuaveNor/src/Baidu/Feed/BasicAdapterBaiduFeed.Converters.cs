/*
 * Converts Baidu feed API service types to the QuaveNor model types and back, as static helpers on
 * a generic adapter that also maps region codes through RegionManager for the BaiduFeed platform.
 * Each converter returns null for null input and otherwise builds a new object field by field.
 * Nested objects and arrays go to sibling converters: material to pictures and elements, and
 * audience to app, intent tags and custom areas. On the API side audience values are
 * comma-separated strings and JSON text, while the model side holds arrays and objects, so
 * ToStringArray, ToString and the MyJson calls convert between them. Schedules are expanded from
 * per-weekday hour ranges into a seven-day grid of per-hour flags, and compressed back into
 * ranges.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

using Prilarix.Common;
using QuaveNor.Model;
using QuaveNor.Baidu.Feed.Model;

namespace QuaveNor.Baidu.Feed
{
    using Material = QuaveNor.Baidu.Feed.Model.Material;
    using AppinfoType = QuaveNor.Baidu.Feed.Model.AppinfoType;
    using Elements = QuaveNor.Baidu.Feed.Model.Elements;
    using App = QuaveNor.Baidu.Feed.Model.App;
    using AppItem = QuaveNor.Baidu.Feed.Model.AppItem;
    using IntentTag = QuaveNor.Baidu.Feed.Model.IntentTag;
    using CustomArea = QuaveNor.Baidu.Feed.Model.CustomArea;
    /// <summary>
    /// Derives from BasicAdapter&lt;T&gt; to add BaiduFeed region mapping; every other member here
    /// is static and reads or writes no instance state, so the converters can be called without an
    /// adapter instance.
    /// </summary>
    public class BasicAdapterBaiduFeed<T> : BasicAdapter<T>
    {
        /// <summary>
        /// Passes the wrapped value straight to the base adapter; nothing BaiduFeed-specific is
        /// initialised here.
        /// </summary>
        public BasicAdapterBaiduFeed(T value)
            : base(value)
        {
        }

        /// <summary>
        /// Overrides the base adapter's region conversion by handing the whole array to
        /// RegionManager.ToCodeArray with EPlatform.BaiduFeed as the platform, so the BaiduFeed
        /// mapping is the one applied.
        /// </summary>
        protected override int[] ToRegionTarget(int[] datas)
        {
            return RegionManager.ToCodeArray(EPlatform.BaiduFeed, datas);
        }

        /// <summary>
        /// Static counterpart that calls RegionManager.GetCodeArray with the same platform, usable
        /// without an instance; how GetCodeArray differs from ToCodeArray is decided inside
        /// RegionManager.
        /// </summary>
        protected static int[] GetRegionTarget(int[] datas)
        {
            return RegionManager.GetCodeArray(EPlatform.BaiduFeed, datas);
        }

        #region BaiduFeed <--> JwData

        /// <summary>
        /// 传string 转数组
        /// </summary>
        /// <param name="a"></param>
        /// <returns></returns>
        internal static string[] ToStringArray(string a)
        {
            // Null and empty input both give null rather than an empty array, so an absent API
            // field stays absent on the model side.
            if (string.IsNullOrEmpty(a))
            {
                return null;
            }
            // RemoveEmptyEntries drops gaps: "a,,b," splits to ["a","b"], so a later ToString join
            // gives "a,b". Entries are not trimmed, so "a, b" yields "a" and " b" with the leading
            // space kept.
            return a.Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries);
        }

        /// <summary>
        /// Reverse of ToStringArray that joins with commas and keeps null as null; an empty array
        /// becomes an empty string rather than null, whereas ToStringArray turns an empty string
        /// into null.
        /// </summary>
        internal static string ToString(string[] a)
        {
            if (a == null)
            {
                return null;
            }
            return string.Join(",",a);
        }

        /// <summary>
        /// Null stays null so the API field is left unset; any other value is formatted with
        /// int.ToString(), e.g. 5 becomes "5".
        /// </summary>
        internal static string ToString(int? a)
        {
            if (a == null)
            {
                return null;
            }
            return a.Value.ToString();
        }

        /// <summary>
        /// Hands parsing to MyConvert.ToNullableDateTime with no fixed format, unlike
        /// ToNullableDateTime below, which accepts only "HH:mm:ss".
        /// </summary>
        internal static DateTime? ToNullableDate(string a)
        {
            return MyConvert.ToNullableDateTime(a);
        }

        /// <summary>
        /// When a is null, or MyConvert.ToInt with fallback 0 yields 0, the result is 1; otherwise
        /// a.Value is returned unchanged. So null gives 1, 0 gives 1 and 7 gives 7, and the result
        /// is never null.
        /// </summary>
        internal static int? ToInt(int? a)
        {
            if (a == null || MyConvert.ToInt(a,0) == 0)
            {
                return 1;
            }
            return a.Value;
        }

        /// <summary>
        /// baidu时间DateTime-->jw时间DateTime
        /// </summary>
        /// <param name="a"></param>
        /// <returns></returns>
        internal static DateTime? ToNullableDateTime(string a)
        {
            // Accepts only an exact time of day such as "08:30:00"; because the pattern has no
            // date part, DateTime.ParseExact fills in the current date, and the zh-CN culture is
            // the format provider.
            try
            {
                // Null or empty input returns null before parsing, so it is not logged as an
                // error.
                if (string.IsNullOrEmpty(a))
                {
                    return null;
                }
                return DateTime.ParseExact(a, "HH:mm:ss", new System.Globalization.CultureInfo("zh-CN"));
            }
            catch (Exception ex)
            {
                // Any parse failure, e.g. "8:30" (single-digit hour, no seconds) or "25:00:00", is
                // logged under the "BasicAdapterFeed" logger and turned into null, so callers see
                // the same null for bad input as for missing input.
                log4net.LogManager.GetLogger("BasicAdapterFeed").Error(ex);
                return null;
            }
        }
        #endregion

        #region CampaignFeedService

        /// <summary>
        /// API to model copy of app info; the six fields are copied as they are and only the casing
        /// of the property names changes.
        /// </summary>
        internal static AppinfoType ToAppinfoType(QuaveNor.Baidu.Feed.Api.CampaignFeedService.AppinfoType a)
        {
            if (a == null)
            {
                return null;
            }

            return new AppinfoType()
            {
                AppName = a.appName,
                ApkName = a.apkName,
                AppUrl = a.appUrl,
                DocId = a.docId,
                ChannelId = a.channelId,
                Openurl = a.openurl
            };
        }

        /// <summary>
        /// Model to API mirror of the converter above; the two copy the same six fields, so a round
        /// trip gives back equal values.
        /// </summary>
        internal static QuaveNor.Baidu.Feed.Api.CampaignFeedService.AppinfoType ToAppinfoType(AppinfoType a)
        {
            if (a == null)
            {
                return null;
            }

            return new QuaveNor.Baidu.Feed.Api.CampaignFeedService.AppinfoType()
            {
                appName = a.AppName,
                apkName = a.ApkName,
                appUrl = a.AppUrl,
                docId = a.DocId,
                channelId = a.ChannelId,
                openurl = a.Openurl
            };
        }


        /// <summary>
        /// Builds a seven-day grid from the API's list of hour ranges. Every hour starts at 1, and
        /// each range clears hours from startHour up to but not including endHour to 0. So 0 marks
        /// hours named by the API and 1 marks every other hour. Example: {weekDay 3, startHour 9,
        /// endHour 12} clears Hour[9], Hour[10] and Hour[11] of schedule[2].
        /// </summary>
        internal static PlanSchedule[] ToSchedule(QuaveNor.Baidu.Feed.Api.CampaignFeedService.ScheduleType[] a)
        {
            if (a == null)
            {
                return null;
            }
            // Always seven days whatever the input holds: an empty input array yields seven days
            // with every hour at 1, while only a null input yields null.
            PlanSchedule[] schedule = new PlanSchedule[7];
            for (int i = 0; i < schedule.Length; i++)
            {
                // Week is one-based, 1 to 7, matching weekDay on the API side; the inner loop
                // reads Hour.Length, so the PlanSchedule constructor must already have created the
                // Hour array.
                schedule[i] = new PlanSchedule() { Week = i+1 };

                for (int j = 0; j < schedule[i].Hour.Length; j++)
                    schedule[i].Hour[j] = 1;
            }

            foreach (var item in a)
            {
                // weekDay is treated as one-based. A weekDay outside 1 to 7, or an hour past the
                // end of Hour, throws IndexOutOfRangeException. Overlapping or duplicate ranges
                // just clear the same hours again, and a range with endHour not above startHour
                // clears nothing.
                int index = item.weekDay - 1;
                for (int i = item.startHour; i < item.endHour; i++)
                {
                    schedule[index].Hour[i] = 0;
                }
            }
            return schedule;
        }

        /// <summary>
        /// Model to API inverse of ToSchedule: each day is encoded on its own and the ranges are
        /// concatenated in the order of the input days. A day with no 0 hours adds nothing, so an
        /// all-1 grid gives an empty array.
        /// </summary>
        internal static QuaveNor.Baidu.Feed.Api.CampaignFeedService.ScheduleType[] ToScheduleType(PlanSchedule[] a)
        {
            if (a == null)
            {
                return null;
            }

            List<QuaveNor.Baidu.Feed.Api.CampaignFeedService.ScheduleType> lists = new List<QuaveNor.Baidu.Feed.Api.CampaignFeedService.ScheduleType>();
            for (int i = 0; i < a.Length; i++)
            {
                lists.AddRange(ToScheduleTypeItems(a[i]));
            }

            return lists.ToArray();
        }

        /// <summary>
        /// Compresses the runs of 0 in one day's Hour array into ranges with an exclusive endHour.
        /// item holds the range currently open: the first 0 after a 1, or at the start, opens it at
        /// that index, and the next 1 closes it there.
        /// </summary>
        private static List<QuaveNor.Baidu.Feed.Api.CampaignFeedService.ScheduleType> ToScheduleTypeItems(PlanSchedule schedule)
        {
            List<QuaveNor.Baidu.Feed.Api.CampaignFeedService.ScheduleType> lists = new List<QuaveNor.Baidu.Feed.Api.CampaignFeedService.ScheduleType>();
            QuaveNor.Baidu.Feed.Api.CampaignFeedService.ScheduleType item = null;
            for (int i = 0; i < schedule.Hour.Length; i++)
            {
                if (schedule.Hour[i] == 0)
                {
                    // Only the first 0 of a run creates a range; later zeros in the same run fall
                    // through and extend it implicitly.
                    if (item == null)
                    {
                        item = new QuaveNor.Baidu.Feed.Api.CampaignFeedService.ScheduleType()
                        {
                            startHour = i,
                            weekDay = schedule.Week
                        };
                    }
                }
                else
                {
                    // A 1 that follows a run closes it, with endHour set to the index of that 1.
                    // Example: zeros at 9, 10 and 11 followed by Hour[12] = 1 produce {startHour
                    // 9, endHour 12}, which ToSchedule expands back to the same three hours.
                    if (item != null)
                    {
                        item.endHour = i;
                        lists.Add(item);
                        item = null;
                    }
                }
            }
            
            // A run that reaches the last hour never meets a closing 1, so it is closed here at
            // Hour.Length. With 24 hours, zeros at 22 and 23 give {startHour 22, endHour 24}, and
            // ToSchedule's exclusive loop clears exactly 22 and 23 again.
            if (item != null)
            {
                item.endHour = schedule.Hour.Length;
                lists.Add(item);
            }

            return lists;
        }

        #endregion

        #region AtpFeedService

        /// <summary>
        /// Unpacks the API's flat string fields. Comma lists become arrays through ToStringArray,
        /// and numeric strings go through MyConvert.ToNullableInt. intentTag, customArea and app
        /// hold JSON text, which is first deserialized into API objects and then mapped by the
        /// matching API to model converters below.
        /// </summary>
        internal static AudienceType ToAudienceType(QuaveNor.Baidu.Feed.Api.AudienceType a)
        {
            if (a == null)
            {
                return null;
            }

            // IntentIntension is converted with a fallback of 0 instead of to a nullable value,
            // and CustomAge, DeeplinkOnly and ExcludeTrans are copied without conversion; every
            // other field goes through one of the helpers.
            return new AudienceType()
            {
                Age = ToStringArray(a.age),
                Sex = MyConvert.ToNullableInt(a.sex),
                Education = ToStringArray(a.education),
                Region = ToStringArray(a.region),
                IntentTag = ToIntentTag(MyJson.Deserialize<QuaveNor.Baidu.Feed.Api.IntentTag[]>(a.intentTag)),
                IntentIntension = MyConvert.ToInt(a.intentIntension,0),
                Keywords = ToStringArray(a.keywords),
                KeywordsExtend = MyConvert.ToNullableInt(a.keywordsExtend),
                ArticleType = ToStringArray(a.articleType),
                Place = ToStringArray(a.place),
                BizArea = ToStringArray(a.bizArea),
                CustomArea = ToCustomArea(MyJson.Deserialize<QuaveNor.Baidu.Feed.Api.CustomArea[]>(a.customArea)),
                Useractiontype = ToStringArray(a.useractiontype),
                Device = ToStringArray(a.device),
                Net = MyConvert.ToNullableInt(a.net),
                App = ToApp(MyJson.Deserialize<QuaveNor.Baidu.Feed.Api.App>(a.app)),
                Crowd = ToStringArray(a.crowd),
                ExcludeCrowd = ToStringArray(a.excludeCrowd),
                MediaBindType = MyConvert.ToNullableInt(a.mediaBindType),
                MediaCategoriesBindType = MyConvert.ToNullableInt(a.mediaCategoriesBindType),
                MediaCategories = ToStringArray(a.mediaCategories),
                MediaidsBindType = MyConvert.ToNullableInt(a.mediaidsBindType),
                MediaPackage = ToStringArray(a.mediaPackage),
                Mediaids = ToStringArray(a.mediaids),
                NewInterests = ToStringArray(a.newInterests),
                AndroidVersion = ToStringArray(a.androidVersion),
                IosVersion = ToStringArray(a.iosVersion),
                LifeStage = ToStringArray(a.lifeStage),
                CustomMediaPackage = ToStringArray(a.customMediaPackage),
                CustomAge = a.customAge,
                AutoExpansion = MyConvert.ToNullableInt(a.autoExpansion),
                DeeplinkOnly = a.deeplinkOnly,
                ExcludeTrans = a.excludeTrans
            };
        }

        /// <summary>
        /// Copies the feed fields one to one and converts only the nested audience, which goes
        /// through the string-to-array ToAudienceType above.
        /// </summary>
        internal static AtpFeedInfo ToAtpFeedInfo(QuaveNor.Baidu.Feed.Api.AtpFeedService.AtpFeedType a)
        {
            if(a == null)
            {
                return null;
            }
            return new AtpFeedInfo()
            {
                AtpFeedId = a.atpFeedId,
                AtpFeedDesc = a.atpFeedDesc,
                AtpFeedName = a.atpFeedName,
                CampaignType = a.campaignType,
                Ftypes = a.ftypes,
                Objective = a.objective,
                Producttypes = a.producttypes,
                RelatedAdgroupFeeds = a.relatedAdgroupFeeds,
                Subject = a.subject,
                Audience = ToAudienceType(a.audience)
            };
        }
        #endregion

        #region SeachFeedService
        /// <summary>
        /// Straight copy of the OCPC settings from the API model type to the local one; no value is
        /// converted or defaulted.
        /// </summary>
        internal static OCPCType ToOCPCType(QuaveNor.Baidu.Feed.Api.Model.OCPCType a)
        {
            if(a == null)
            {
                return null;
            }

            return new OCPCType()
            {
                AppTransId = a.appTransId,
                TransFrom = a.transFrom,
                OcpcBid = a.ocpcBid,
                LpUrl = a.lpUrl,
                TransType = a.transType,
                OcpcLevel = a.ocpcLevel,
                IsSkipStageOne = a.isSkipStageOne,
                PayMode = a.payMode,
                OptimizeDeepTrans = a.optimizeDeepTrans,
                DeepOcpcBid = a.deepOcpcBid,
                DeepTransType = a.deepTransType

            };
        }
        #endregion

        #region AdgroupFeedService

        /// <summary>
        /// Copies both auto-optimisation fields unchanged.
        /// </summary>
        internal static AutoOptType ToAutoOptType(QuaveNor.Baidu.Feed.Api.AdgroupFeedService.AutoOptType a)
        {
            if (a == null)
            {
                return null;
            }

            return new AutoOptType()
            {
                AutoOptStrategies = a.autoOptStrategies,
                AutoOptMaxBid = a.autoOptMaxBid,
            };
        }
        /// <summary>
        /// Copies the creative's fields and hands the two nested parts, pictures and elements, to
        /// ToPictures and ToElements. Both return null for null input, so a missing part stays null
        /// instead of throwing; video_url maps to VideoUrl.
        /// </summary>
        internal static Material ToMaterial(QuaveNor.Baidu.Feed.Api.AdgroupFeedService.Material a)
        {
            if (a == null)
            {
                return null;
            }

            return new Material()
            {
                Title = a.title,
                Brand = a.brand,
                Subtitle = a.subtitle,
                UserPortrait = a.userPortrait,
                Pictures = ToPictures(a.pictures),
                PictureWidth = a.pictureWidth,
                PictureHeight = a.pictureHeight,
                Url = a.url,
                DownloadUrl = a.downloadUrl,
                Videoid = a.videoid,
                Poster = a.poster,
                VideoText1 = a.videoText1,
                VideoText2 = a.videoText2,
                NaUrl = a.naUrl,
                MonitorUrl = a.monitorUrl,
                ExposureUrl = a.exposureUrl,
                BrandEshop = a.brandEshop,
                UserPortraitEshop = a.userPortraitEshop,
                UrlEshop = a.urlEshop,
                IsDeprecatePictureSize = a.isDeprecatePictureSize,
                IsDeleteDownloadUrl = a.isDeleteDownloadUrl,
                VideoUrl = a.video_url,
                Elements = ToElements(a.elements),
                Desc1 = a.desc1
            };
        }

        /// <summary>
        /// The result keeps the input's length and order, and an empty input gives an empty array.
        /// Each a[i] is read without a null check, so a null element throws NullReferenceException.
        /// </summary>
        internal static PictureInfo[] ToPictures(QuaveNor.Baidu.Feed.Api.AdgroupFeedService.PictureInfo[] a)
        {
            if (a == null)
            {
                return null;
            }

            PictureInfo[] picts = new PictureInfo[a.Length];
            for (int i = 0; i < a.Length; i++)
            {
                picts[i] = new PictureInfo()
                {
                    Image = a[i].image,
                    Url = a[i].url,
                    Desc1 = a[i].desc1,
                    Desc2 = a[i].desc2,
                    Width = a[i].width,
                    Height = a[i].height,
                    NaUrl = a[i].naUrl
                };
            }

            return picts;
        }

        /// <summary>
        /// Passes the six element fields across without converting them.
        /// </summary>
        internal static Elements ToElements(QuaveNor.Baidu.Feed.Api.AdgroupFeedService.Elements a)
        {
            if (a == null)
            {
                return null;
            }

            return new Elements()
            {
                Titles = a.titles,
                SinglePic = a.singlePic,
                LargePic = a.largePic,
                Package3Pic = a.package3Pic,
                HorizontalVideos = a.horizontalVideos,
                VerticalVideos = a.verticalVideos
            };
        }

        /// <summary>
        /// Model to API mirror of ToMaterial; pictures and elements are mapped through
        /// TobFeedPictureInfo and TobFeedElements, so null parts stay null here too.
        /// </summary>
        internal static QuaveNor.Baidu.Feed.Api.AdgroupFeedService.Material TobFeedMaterial(Material a)
        {
            if (a == null)
            {
                return null;
            }

            return new QuaveNor.Baidu.Feed.Api.AdgroupFeedService.Material()
            {
                title = a.Title,
                brand = a.Brand,
                subtitle = a.Subtitle,
                userPortrait = a.UserPortrait,
                pictures = TobFeedPictureInfo(a.Pictures),
                pictureWidth = a.PictureWidth,
                pictureHeight = a.PictureHeight,
                url = a.Url,
                downloadUrl = a.DownloadUrl,
                videoid = a.Videoid,
                poster = a.Poster,
                videoText1 = a.VideoText1,
                videoText2 = a.VideoText2,
                naUrl = a.NaUrl,
                monitorUrl = a.MonitorUrl,
                exposureUrl = a.ExposureUrl,
                brandEshop = a.BrandEshop,
                userPortraitEshop = a.UserPortraitEshop,
                urlEshop = a.UrlEshop,
                isDeprecatePictureSize = a.IsDeprecatePictureSize,
                isDeleteDownloadUrl = a.IsDeleteDownloadUrl,
                video_url = a.VideoUrl,
                elements = TobFeedElements(a.Elements),
                desc1 = a.Desc1
            };
        }

        /// <summary>
        /// The same length- and order-keeping loop as ToPictures in the other direction; the seven
        /// picture fields map one to one.
        /// </summary>
        internal static QuaveNor.Baidu.Feed.Api.AdgroupFeedService.PictureInfo[] TobFeedPictureInfo(QuaveNor.Baidu.Feed.Model.PictureInfo[] a)
        {
            if (a == null)
            {
                return null;
            }

            QuaveNor.Baidu.Feed.Api.AdgroupFeedService.PictureInfo[] picts = new QuaveNor.Baidu.Feed.Api.AdgroupFeedService.PictureInfo[a.Length];
            for (int i = 0; i < a.Length; i++)
            {
                picts[i] = new QuaveNor.Baidu.Feed.Api.AdgroupFeedService.PictureInfo()
                {
                    image = a[i].Image,
                    url = a[i].Url,
                    desc1 = a[i].Desc1,
                    desc2 = a[i].Desc2,
                    width = a[i].Width,
                    height = a[i].Height,
                    naUrl = a[i].NaUrl
                };
            }

            return picts;
        }

        /// <summary>
        /// 元素数组实体
        /// </summary>
        /// <param name="a"></param>
        /// <returns></returns>
        internal static QuaveNor.Baidu.Feed.Api.AdgroupFeedService.Elements TobFeedElements(QuaveNor.Baidu.Feed.Model.Elements a)
        {
            // Mirror of ToElements; the six fields pass across unchanged and null input gives
            // null.
            if (a == null)
            {
                return null;
            }

            return new QuaveNor.Baidu.Feed.Api.AdgroupFeedService.Elements()
            {
                titles = a.Titles,
                singlePic = a.SinglePic,
                largePic = a.LargePic,
                package3Pic = a.Package3Pic,
                horizontalVideos = a.HorizontalVideos,
                verticalVideos = a.VerticalVideos
            };
        }

        /// <summary>
        /// Copies Type and Behavior and maps the list through ToAppItem, so a null list stays null;
        /// used on the object deserialized from the audience's app JSON.
        /// </summary>
        internal static App ToApp(QuaveNor.Baidu.Feed.Api.App a)
        {
            if (a == null)
            {
                return null;
            }

            return new App()
            {
                Type = a.type,
                List = ToAppItem(a.list),
                Behavior = a.behavior
            };
        }

        /// <summary>
        /// Element-wise copy of id, name and osType that keeps the array's length and order.
        /// </summary>
        internal static AppItem[] ToAppItem(QuaveNor.Baidu.Feed.Api.AppItem[] a)
        {
            if (a == null)
            {
                return null;
            }

            AppItem[] items = new AppItem[a.Length];
            for (int i = 0; i < a.Length; i++)
            {
                items[i] = new AppItem()
                {
                    Id = a[i].id,
                    Name = a[i].name,
                    OsType = a[i].osType
                };
            }

            return items;
        }

        /// <summary>
        /// Copies name and industry for each tag; fed by the array deserialized from the audience's
        /// intentTag JSON.
        /// </summary>
        internal static IntentTag[] ToIntentTag(QuaveNor.Baidu.Feed.Api.IntentTag[] a)
        {
            if (a == null)
            {
                return null;
            }

            IntentTag[] items = new IntentTag[a.Length];
            for (int i = 0; i < a.Length; i++)
            {
                items[i] = new IntentTag()
                {
                    Name = a[i].name,
                    Industry = a[i].industry
                };
            }

            return items;
        }

        /// <summary>
        /// Copies x, y, r, cid, cityname and locationname for each entry of the array deserialized
        /// from the audience's customArea JSON.
        /// </summary>
        internal static CustomArea[] ToCustomArea(QuaveNor.Baidu.Feed.Api.CustomArea[] a)
        {
            if (a == null)
            {
                return null;
            }

            CustomArea[] items = new CustomArea[a.Length];
            for (int i = 0; i < a.Length; i++)
            {
                items[i] = new CustomArea()
                {
                    X = a[i].x,
                    Y = a[i].y,
                    R = a[i].r,
                    Cid = a[i].cid,
                    CityName = a[i].cityname,
                    LocationName = a[i].locationname
                };
            }

            return items;
        }
        #endregion

        #region C -  Json SDK
        /// <summary>
        /// Turns edit requests into API feed types, one per element and in input order. The
        /// audience is flattened back to strings and JSON by the model to API ToAudienceType. This
        /// overload takes and returns arrays, while the API to model overload above handles a
        /// single item.
        /// </summary>
        internal static QuaveNor.Baidu.Feed.Api.AtpFeedService.AtpFeedType[] ToAtpFeedInfo(AtpFeedEdit[] a)
        {
            if (a == null)
            {
                return null;
            }
            var AtpFeedInfo = new QuaveNor.Baidu.Feed.Api.AtpFeedService.AtpFeedType[a.Length];
            for (int i = 0; i < a.Length; i++)
            {
                AtpFeedInfo[i] = new QuaveNor.Baidu.Feed.Api.AtpFeedService.AtpFeedType()
                {
                    atpFeedId = a[i].AtpFeedId,
                    atpFeedDesc = a[i].AtpFeedDesc,
                    atpFeedName = a[i].AtpFeedName,
                    campaignType = a[i].CampaignType,
                    ftypes = a[i].Ftypes,
                    objective = a[i].Objective,
                    producttypes = a[i].Producttypes,
                    relatedAdgroupFeeds = a[i].RelatedAdgroupFeeds,
                    subject = a[i].Subject,
                    audience = ToAudienceType(a[i].Audience)
                };
            }
            return AtpFeedInfo;
        }

        /// <summary>
        /// Copies all fifteen fields one to one from the API type; no value is converted.
        /// </summary>
        internal static OcpcTransFeedInfo ToOcpcTransFeedInfo(QuaveNor.Baidu.Feed.Api.SearchFeedService.OcpcTransFeedType a)
        {
            if (a == null)
            {
                return null;
            }

            return new OcpcTransFeedInfo()
            {
                AppTransId = a.appTransId,
                TransFrom = a.transFrom,
                TransName = a.transName,
                TransTypes = a.transTypes,
                MonitorUrl = a.monitorUrl,
                AppType = a.appType,
                DownloadUrl = a.downloadUrl,
                ExposureUrl = a.exposureUrl,
                Mode = a.mode,
                TransStatus = a.transStatus,
                DeepTransTypes = a.deepTransTypes,
                Docid = a.docid,
                AppName = a.appName,
                ApkName = a.apkName,
                ChannelId = a.channelId
            };
        }

        /// <summary>
        /// Array form of the reverse copy for edit requests; the result keeps the input's length
        /// and order, and each element gets the same fifteen fields.
        /// </summary>
        internal static QuaveNor.Baidu.Feed.Api.SearchFeedService.OcpcTransFeedType[] ToOcpcTransFeedType(OcpcTransFeedEdit[] a)
        {
            if (a == null)
            {
                return null;
            }

            QuaveNor.Baidu.Feed.Api.SearchFeedService.OcpcTransFeedType[] OcpcTransFeedEdit = new QuaveNor.Baidu.Feed.Api.SearchFeedService.OcpcTransFeedType[a.Length];
            for (int i = 0; i < a.Length; i++)
            {
                OcpcTransFeedEdit[i] = new QuaveNor.Baidu.Feed.Api.SearchFeedService.OcpcTransFeedType()
                {
                    appTransId = a[i].AppTransId,
                    transFrom = a[i].TransFrom,
                    transName = a[i].TransName,
                    transTypes = a[i].TransTypes,
                    monitorUrl = a[i].MonitorUrl,
                    appType = a[i].AppType,
                    downloadUrl = a[i].DownloadUrl,
                    exposureUrl = a[i].ExposureUrl,
                    mode = a[i].Mode,
                    transStatus = a[i].TransStatus,
                    deepTransTypes = a[i].DeepTransTypes,
                    docid = a[i].Docid,
                    appName = a[i].AppName,
                    apkName = a[i].ApkName,
                    channelId = a[i].ChannelId
                };
            }

            return OcpcTransFeedEdit;
        }

        /// <summary>
        /// Model to API mirror of the OCPC copy above; the two overloads map the same eleven
        /// fields.
        /// </summary>
        internal static QuaveNor.Baidu.Feed.Api.Model.OCPCType ToOCPCType(OCPCType a)
        {
            if (a == null)
            {
                return null;
            }

            return new QuaveNor.Baidu.Feed.Api.Model.OCPCType()
            {
                appTransId = a.AppTransId,
                transFrom = a.TransFrom,
                ocpcBid = a.OcpcBid,
                lpUrl = a.LpUrl,
                transType = a.TransType,
                ocpcLevel = a.OcpcLevel,
                isSkipStageOne = a.IsSkipStageOne,
                payMode = a.PayMode,
                optimizeDeepTrans = a.OptimizeDeepTrans,
                deepOcpcBid = a.DeepOcpcBid,
                deepTransType = a.DeepTransType
            };
        }

        /// <summary>
        /// Model to API mirror of the auto-optimisation copy above.
        /// </summary>
        internal static QuaveNor.Baidu.Feed.Api.AdgroupFeedService.AutoOptType ToAutoOptType(AutoOptType a)
        {
            if (a == null)
            {
                return null;
            }

            return new QuaveNor.Baidu.Feed.Api.AdgroupFeedService.AutoOptType()
            {
                autoOptStrategies = a.AutoOptStrategies,
                autoOptMaxBid = a.AutoOptMaxBid,
            };
        }

        /// <summary>
        /// Flattens the model audience into the API's string fields. Arrays are comma-joined, and
        /// nullable ints become decimal strings. Intent tags, custom areas and app are first mapped
        /// to API objects, then serialized with MyJson.SerializeObjectIgnoreNull. Null arrays and
        /// null ints stay null. Example: Age ["1","2"] becomes "1,2", and the API to model
        /// ToAudienceType splits it back into the same two items.
        /// </summary>
        internal static QuaveNor.Baidu.Feed.Api.AudienceType ToAudienceType(AudienceType a)
        {
            if (a == null)
            {
                return null;
            }

            return new QuaveNor.Baidu.Feed.Api.AudienceType()
            {
                age = ToString(a.Age),
                sex = ToString(a.Sex),
                education = ToString(a.Education),
                region = ToString(a.Region),
                intentTag = MyJson.SerializeObjectIgnoreNull(ToIntentTag(a.IntentTag), ""),
                intentIntension = ToString(a.IntentIntension),
                keywords = ToString(a.Keywords),
                keywordsExtend = ToString(a.KeywordsExtend),
                articleType = ToString(a.ArticleType),
                place = ToString(a.Place),
                bizArea = ToString(a.BizArea),
                customArea = MyJson.SerializeObjectIgnoreNull(ToCustomArea(a.CustomArea), ""),
                useractiontype = ToString(a.Useractiontype),
                device = ToString(a.Device),
                net = ToString(a.Net),
                app = MyJson.SerializeObjectIgnoreNull(ToApp(a.App), ""),
                crowd = ToString(a.Crowd),
                excludeCrowd = ToString(a.ExcludeCrowd),
                mediaBindType = ToString(a.MediaBindType),
                mediaCategoriesBindType = ToString(a.MediaCategoriesBindType),
                mediaCategories = ToString(a.MediaCategories),
                mediaidsBindType = ToString(a.MediaidsBindType),
                mediaPackage = ToString(a.MediaPackage),
                mediaids = ToString(a.Mediaids),
                newInterests = ToString(a.NewInterests),
                androidVersion = ToString(a.AndroidVersion),
                iosVersion = ToString(a.IosVersion),
                lifeStage = ToString(a.LifeStage),
                customMediaPackage = ToString(a.CustomMediaPackage),
                customAge = a.CustomAge,
                autoExpansion = ToString(a.AutoExpansion),
                deeplinkOnly = a.DeeplinkOnly,
                excludeTrans = a.ExcludeTrans
            };
        }

        /// <summary>
        /// Mirror of the API to model ToApp; its result is serialized into the audience's app JSON
        /// by the converter above.
        /// </summary>
        internal static QuaveNor.Baidu.Feed.Api.App ToApp(QuaveNor.Baidu.Feed.Model.App a)
        {
            if (a == null)
            {
                return null;
            }

            return new QuaveNor.Baidu.Feed.Api.App()
            {
                type = a.Type,
                list = ToAppItem(a.List),
                behavior = a.Behavior
            };
        }

        /// <summary>
        /// Element-wise reverse copy of app items that keeps the array's length and order.
        /// </summary>
        internal static QuaveNor.Baidu.Feed.Api.AppItem[] ToAppItem(QuaveNor.Baidu.Feed.Model.AppItem[] a)
        {
            if (a == null)
            {
                return null;
            }

            QuaveNor.Baidu.Feed.Api.AppItem[] items = new QuaveNor.Baidu.Feed.Api.AppItem[a.Length];
            for (int i = 0; i < a.Length; i++)
            {
                items[i] = new QuaveNor.Baidu.Feed.Api.AppItem()
                {
                    id = a[i].Id,
                    name = a[i].Name,
                    osType = a[i].OsType
                };
            }

            return items;
        }

        /// <summary>
        /// Reverse tag copy whose result is serialized into the intentTag JSON.
        /// </summary>
        internal static QuaveNor.Baidu.Feed.Api.IntentTag[] ToIntentTag(QuaveNor.Baidu.Feed.Model.IntentTag[] a)
        {
            if (a == null)
            {
                return null;
            }

            QuaveNor.Baidu.Feed.Api.IntentTag[] items = new QuaveNor.Baidu.Feed.Api.IntentTag[a.Length];
            for (int i = 0; i < a.Length; i++)
            {
                items[i] = new QuaveNor.Baidu.Feed.Api.IntentTag()
                {
                    name = a[i].Name,
                    industry = a[i].Industry
                };
            }

            return items;
        }

        /// <summary>
        /// Builds the API entries that are serialized into the customArea JSON; each entry is given
        /// X, Y, R and LocationName.
        /// </summary>
        internal static QuaveNor.Baidu.Feed.Api.CustomArea[] ToCustomArea(QuaveNor.Baidu.Feed.Model.CustomArea[] a)
        {
            if (a == null)
            {
                return null;
            }

            QuaveNor.Baidu.Feed.Api.CustomArea[] items = new QuaveNor.Baidu.Feed.Api.CustomArea[a.Length];
            for (int i = 0; i < a.Length; i++)
            {
                items[i] = new QuaveNor.Baidu.Feed.Api.CustomArea()
                {
                    x = a[i].X,
                    y = a[i].Y,
                    r = a[i].R,
                    locationname = a[i].LocationName
                };
            }

            return items;
        }
        #endregion
    }
}
