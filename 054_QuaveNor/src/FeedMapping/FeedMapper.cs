/*
 * Converts between two families of objects for the Baidu feed advertising API: the request and
 * response types under QuaveNor.Baidu.Feed, with lower-case field names, and the program's own
 * model and edit types. Every method is static, and the class has no fields, so calls share no
 * state and need no order. Going toward the API, string arrays are joined into comma-separated
 * text and nested objects are serialized into JSON strings. Coming back, the reverse helpers split
 * that text on commas and deserialize the JSON, and both directions use the same small helpers
 * (JoinValues, SplitString, NullableIntToString, and the paired To…Feed/To…Model converters), so a
 * field added in one direction usually needs its counterpart in the other. Weekly schedules travel
 * as lists of blocked hour ranges on the API side and as seven per-day hour grids on the model
 * side. Most converters map a null input to null.
 */
namespace FeedMapping {
    using Prilarix.Common;
    using QuaveNor;
    using QuaveNor.Baidu.Feed.AccountFeed;
    using QuaveNor.Baidu.Feed.AdgroupFeed;
    using QuaveNor.Baidu.Feed.AppFeed;
    using QuaveNor.Baidu.Feed.AtpFeed;
    using QuaveNor.Baidu.Feed.CampaignFeed;
    using QuaveNor.Baidu.Feed.CreativeFeed;
    using QuaveNor.Baidu.Feed.CustomMP;
    using QuaveNor.Baidu.Feed.ExtAudience;
    using QuaveNor.Baidu.Feed.Image;
    using QuaveNor.Baidu.Feed.ImageProcessing;
    using QuaveNor.Baidu.Feed.OcpcTransFeed;
    using QuaveNor.Baidu.Feed.SearchFeed;
    using QuaveNor.Baidu.Feed.VideoFeed;
    using QuaveNor.Baidu.Feed.WtpFeed;
    using QuaveNor.Feed.Baidu;
    using QuaveNor.Feed.Baidu.Model;
    using QuaveNor.Model;
    using System;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// Holds only static conversion methods. Names ending in Feed or Feeds build API-side objects,
    /// and names ending in Model, Models or Info build program-side objects from API replies. Most
    /// methods come in mirrored pairs, so changing one field mapping usually means editing both
    /// members of the pair.
    /// </summary>
    internal class FeedMapper
    {
        /// <summary>
        /// 将字符串转换为 <see cref="AppinfoType" /> 对象
        /// </summary>
        /// <param name="o">代表来源的字符串</param>
        /// <returns>转换之后的 <see cref="AppinfoType" /> 对象</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static AppinfoType DeserializeAppInfo(string o)
        {
            // Deserializes the JSON into the API's campaign AppInfoType, then copies its six
            // fields into the model AppinfoType through ToAppInfoModel. A null result from
            // deserialization becomes null there.
            return ToAppInfoModel(Prilarix.Common.MyJson.Deserialize<QuaveNor.Baidu.Feed.CampaignFeed.AppInfoType>(o));
        }

        /// <summary>
        /// 将字符串转换为 <see cref="PlanSchedule" /> 数组
        /// <para>如果传入的字符串为空或Null, 返回空数组</para>
        /// </summary>
        /// <param name="o">代表来源的字符串</param>
        /// <returns>转换之后的 <see cref="PlanSchedule" /> 数组</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static PlanSchedule[] ParseSchedule(string o)
        {
            // Null or empty input means no schedule at all. The result is an empty array, not null
            // and not a fully open week, so callers can tell the two cases apart from
            // ToPlanSchedules, which gives seven open days for an empty range list.
            if (string.IsNullOrEmpty(o))
                return new PlanSchedule[0];
            // Starts from a fully open week: seven PlanSchedule entries with Week numbered 1 to 7
            // and every hour slot set to 1. The input string then lists only the slots to block.
            var arry = new PlanSchedule[7];
            for (var i = 0; i < arry.Length; i++)
            {
                arry[i] = new PlanSchedule
                {
                    Week = i + 1
                };
                // The number of slots per day comes from the length of PlanSchedule.Hour, so the
                // grid size is whatever that type allocates, and the string's hour numbers must
                // fall inside it.
                for (var j = 0; j < arry[i].Hour.Length; j++)
                    arry[i].Hour[j] = 1;
            }

            // Entries are separated by "-" and each has the form week.start.end. For example,
            // "1.0.8-3.2.5" blocks slots 0 to 7 of Week 1 and slots 2, 3 and 4 of Week 3.
            // RemoveEmptyEntries makes doubled dashes harmless.
            foreach (var item in o.Split(new string[] { "-" }, StringSplitOptions.RemoveEmptyEntries))
            {
                if (string.IsNullOrEmpty(item))
                    continue;
                var list = item.Split(new string[] { "." }, StringSplitOptions.RemoveEmptyEntries);
                // A piece with other than three dot-separated parts is skipped without error. A
                // piece with three parts that are not all integers makes int.Parse throw
                // FormatException, which is not caught in this method.
                if (list.Length == 3)
                {
                    var w = int.Parse(list[0]);
                    var s = int.Parse(list[1]);
                    var e = int.Parse(list[2]);
                    // Week numbers are 1-based, so week 1 lands in arry[0]. The hour range is
                    // half-open: start is included and end is excluded, the same convention
                    // MergeDaySchedule writes and ToPlanSchedules reads.
                    var index = w - 1;
                    for (var i = s; i < e; i++)
                    {
                        // A 0 marks a blocked hour. ToScheduleFeeds later merges runs of these
                        // zeros back into API ranges, so this grid is the shape the rest of the
                        // schedule code expects.
                        arry[index].Hour[i] = 0;
                    }
                }
            }
            return arry;
        }

        /// <summary>
        /// 将字符串转换为 <see cref="QuaveNor.Feed.Baidu.Model.App" /> 对象
        /// </summary>
        /// <param name="o">代表来源的字符串</param>
        /// <returns>转换之后的 <see cref="QuaveNor.Feed.Baidu.Model.App" /> 对象</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static QuaveNor.Feed.Baidu.Model.App DeserializeApp(string o)
        {
            // The exact text "null", a JSON null literal, returns null without deserializing. Any
            // other text is read as the API App and mapped by ToAppModel, which also converts the
            // nested list of app items.
            if (o == "null")
                return null;
            return ToAppModel(Prilarix.Common.MyJson.Deserialize<QuaveNor.Baidu.Feed.AdgroupFeed.App>(o));
        }

        /// <summary>
        /// 将字符串转换为 <see cref="QuaveNor.Feed.Baidu.Model.CustomArea" /> 数组
        /// </summary>
        /// <param name="o">代表来源的字符串</param>
        /// <returns>转换之后的 <see cref="QuaveNor.Feed.Baidu.Model.CustomArea" /> 数组</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static QuaveNor.Feed.Baidu.Model.CustomArea[] DeserializeCustomAreas(string o)
        {
            // The same "null"-literal short-circuit as DeserializeApp. Otherwise the JSON array is
            // read as API custom areas and each one is copied into the model type, including cid
            // and cityname.
            if (o == "null")
                return null;
            return ToCustomAreaModels(Prilarix.Common.MyJson.Deserialize<QuaveNor.Baidu.Feed.AdgroupFeed.CustomArea[]>(o));
        }

        /// <summary>
        /// 将字符串转换为 <see cref="QuaveNor.Feed.Baidu.Model.IntentTag" /> 数组
        /// </summary>
        /// <param name="o">代表来源的字符串</param>
        /// <returns>转换之后的 <see cref="QuaveNor.Feed.Baidu.Model.IntentTag" /> 数组</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static QuaveNor.Feed.Baidu.Model.IntentTag[] DeserializeIntentTags(string o)
        {
            // The same "null"-literal short-circuit. Otherwise each API intent tag in the JSON
            // array becomes a model IntentTag carrying its name and industry.
            if (o == "null")
                return null;
            return ToIntentTagModels(Prilarix.Common.MyJson.Deserialize<QuaveNor.Baidu.Feed.AdgroupFeed.IntentTag[]>(o));
        }

        /// <summary>
        /// 将字符串转换为 <see cref="QuaveNor.Feed.Baidu.Model.OCPCType" /> 对象
        /// </summary>
        /// <param name="o">代表来源的字符串</param>
        /// <returns>转换之后的 <see cref="QuaveNor.Feed.Baidu.Model.OCPCType" /> 对象</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static QuaveNor.Feed.Baidu.Model.OCPCType DeserializeOcpc(string o)
        {
            // The same "null"-literal short-circuit. Otherwise the JSON is read as the API
            // OCPCType and copied field for field by ToOcpcModel.
            if (o == "null")
                return null;
            return ToOcpcModel(Prilarix.Common.MyJson.Deserialize<QuaveNor.Baidu.Feed.AdgroupFeed.OCPCType>(o));
        }

        /// <summary>
        /// 按分隔符转换为整型数组
        /// </summary>
        /// <param name="o">代表来源的字符串</param>
        /// <param name="as">分隔符</param>
        /// <returns>转换之后的整型数组</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int[] SplitToInts(string o, string @as = ",")
        {
            // SplitString returns null for null, empty or "null" input, and that null is passed
            // through rather than turned into an empty array. Callers therefore need to handle a
            // null result.
            string[] stringArray = SplitString(o, @as);
            if (stringArray == null)
                return null;
            int[] array = new int[stringArray.Length];
            for (int i = 0; i < stringArray.Length; i++)
            {
                // Each non-empty piece goes through MyConvert.ToInt with 0 as its second argument.
                // For "3,x,5" the result has three entries, one per piece, and the array length
                // always equals the piece count after blanks are dropped.
                array[i] = MyConvert.ToInt(stringArray[i], 0);
            }
            return array;
        }

        /// <summary>
        /// 将字符串转换为 <see cref="QuaveNor.Feed.Baidu.Model.Material" /> 对象
        /// </summary>
        /// <param name="o">代表来源的字符串</param>
        /// <returns>转换之后的 <see cref="QuaveNor.Feed.Baidu.Model.Material" /> 对象</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static QuaveNor.Feed.Baidu.Model.Material DeserializeMaterial(string o)
        {
            // Deserializes creative-feed Material JSON and maps it with ToMaterialModel, which
            // also converts the nested pictures and elements. A null deserialization result yields
            // null.
            return ToMaterialModel(Prilarix.Common.MyJson.Deserialize<QuaveNor.Baidu.Feed.CreativeFeed.Material>(o));
        }

        /// <summary>
        /// 将Data对象转换成AtpFeedInfo
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static AtpFeedInfo MapAtpFeedInfo(QuaveNor.Baidu.Feed.AtpFeed.GetAtpFeed.Data o)
        {
            // Null input yields null, so a missing Data block in a reply produces no AtpFeedInfo.
            if (o == null)
                return null;
            // The ATP fields are copied one to one. Only audience needs real conversion, because
            // the API sends its lists as comma text and its nested parts as JSON strings, and
            // ToAudienceModel splits and parses them. ToAddedAtpFeedInfo, ToUpdatedAtpFeedInfo,
            // ToDeletedAtpFeedInfo and ToBoundAtpFeedInfo repeat this same mapping for their own
            // Data types.
            return new AtpFeedInfo
            {
                AtpFeedId = o.atpFeedId,
                AtpFeedDesc = o.atpFeedDesc,
                AtpFeedName = o.atpFeedName,
                CampaignType = o.campaignType,
                Ftypes = o.ftypes,
                Objective = o.objective,
                Producttypes = o.producttypes,
                RelatedAdgroupFeeds = o.relatedAdgroupFeeds,
                Subject = o.subject,
                Audience = ToAudienceModel(o.audience)
            };
        }

        /// <summary>
        /// Builds the API audience from the model. String arrays become comma-joined text through
        /// JoinValues, nullable ints become text through NullableIntToString, and intent tags,
        /// custom areas and app are serialized to JSON strings through their To…Feed converters.
        /// ToAudienceModel performs the reverse, so a field added here needs its counterpart there.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static QuaveNor.Baidu.Feed.AdgroupFeed.AudienceType ToAudienceFeed(QuaveNor.Feed.Baidu.Model.AudienceType o)
        {
            // A null audience stays null, so the adgroup or ATP object built around it carries no
            // audience at all.
            if (o == null)
                return null;
            // For keywords, crowd, excludeCrowd and newInterests, an empty array is written as ""
            // and a null array stays null. customAge, deeplinkOnly and excludeTrans pass through
            // unchanged. The nested JSON fields are built with MyJson.SerializeObjectIgnoreNull,
            // with "" as its second argument.
            return new QuaveNor.Baidu.Feed.AdgroupFeed.AudienceType
            {
                age = JoinValues(o.Age),
                sex = NullableIntToString(o.Sex),
                education = JoinValues(o.Education),
                region = JoinValues(o.Region),
                intentTag = MyJson.SerializeObjectIgnoreNull(ToIntentTagFeeds(o.IntentTag), ""),
                intentIntension = NullableIntToString(o.IntentIntension),
                keywords = o.Keywords != null && o.Keywords.Length == 0 ? "" : JoinValues(o.Keywords),
                keywordsExtend = NullableIntToString(o.KeywordsExtend),
                articleType = JoinValues(o.ArticleType),
                place = JoinValues(o.Place),
                bizArea = JoinValues(o.BizArea),
                customArea = MyJson.SerializeObjectIgnoreNull(ToCustomAreaFeeds(o.CustomArea), ""),
                useractiontype = JoinValues(o.Useractiontype),
                device = JoinValues(o.Device),
                net = NullableIntToString(o.Net),
                app = MyJson.SerializeObjectIgnoreNull(ToAppFeed(o.App), ""),
                crowd = o.Crowd != null && o.Crowd.Length == 0 ? "" : JoinValues(o.Crowd),
                excludeCrowd = o.ExcludeCrowd != null && o.ExcludeCrowd.Length == 0 ? "" : JoinValues(o.ExcludeCrowd),
                mediaBindType = NullableIntToString(o.MediaBindType),
                mediaCategoriesBindType = NullableIntToString(o.MediaCategoriesBindType),
                mediaCategories = JoinValues(o.MediaCategories),
                mediaidsBindType = NullableIntToString(o.MediaidsBindType),
                mediaPackage = JoinValues(o.MediaPackage),
                mediaids = JoinValues(o.Mediaids),
                newInterests = o.NewInterests != null && o.NewInterests.Length == 0 ? "" : JoinValues(o.NewInterests),
                androidVersion = JoinValues(o.AndroidVersion),
                iosVersion = JoinValues(o.IosVersion),
                lifeStage = JoinValues(o.LifeStage),
                customMediaPackage = JoinValues(o.CustomMediaPackage),
                customAge = o.CustomAge,
                autoExpansion = NullableIntToString(o.AutoExpansion),
                deeplinkOnly = o.DeeplinkOnly,
                excludeTrans = o.ExcludeTrans
            };
        }

        /// <summary>
        /// A field-for-field copy into the API OCPC type, with eleven fields from appTransId to
        /// deepTransType. ToOcpcModel is its exact mirror, so the two methods must change together.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static QuaveNor.Baidu.Feed.AdgroupFeed.OCPCType ToOcpcFeed(QuaveNor.Feed.Baidu.Model.OCPCType o)
        {
            if (o == null)
                return null;
            return new QuaveNor.Baidu.Feed.AdgroupFeed.OCPCType
            {
                appTransId = o.AppTransId,
                transFrom = o.TransFrom,
                ocpcBid = o.OcpcBid,
                lpUrl = o.LpUrl,
                transType = o.TransType,
                ocpcLevel = o.OcpcLevel,
                isSkipStageOne = o.IsSkipStageOne,
                payMode = o.PayMode,
                optimizeDeepTrans = o.OptimizeDeepTrans,
                deepOcpcBid = o.DeepOcpcBid,
                deepTransType = o.DeepTransType
            };
        }

        /// <summary>
        /// Copies the two auto-optimisation fields, the strategies and the maximum bid, into the
        /// API type. ToAutoOptModel mirrors this method.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static QuaveNor.Baidu.Feed.AdgroupFeed.AutoOptType ToAutoOptFeed(QuaveNor.Feed.Baidu.Model.AutoOptType o)
        {
            if (o == null)
                return null;
            return new QuaveNor.Baidu.Feed.AdgroupFeed.AutoOptType
            {
                autoOptStrategies = o.AutoOptStrategies,
                autoOptMaxBid = o.AutoOptMaxBid
            };
        }

        /// <summary>
        /// 数组转换字符串
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string JoinValues(string[] o)
        {
            // Null stays null, so an absent list stays absent in the API object. For example,
            // ["1","3"] gives "1,3" and an empty array gives "". SplitString undoes this on the
            // way back, but a value that itself contains a comma would come back as two entries.
            if (o == null)
                return null;
            return string.Join(",", o);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string NullableIntToString(int? o)
        {
            // Null passes through. Any other value is written with int.ToString, so 2 becomes "2".
            if (o == null)
                return null;
            return o.Value.ToString();
        }

        /// <summary>
        /// Maps model intent tags to the API type, copying Name and Industry. The result keeps the
        /// input's length and order.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static QuaveNor.Baidu.Feed.AdgroupFeed.IntentTag[] ToIntentTagFeeds(QuaveNor.Feed.Baidu.Model.IntentTag[] o)
        {
            if (o == null)
                return null;
            // The result array is the same length as the input and is filled by index. Each input
            // element is dereferenced, so every entry must be non-null.
            var array = new QuaveNor.Baidu.Feed.AdgroupFeed.IntentTag[o.Length];
            for (int i = 0; i < o.Length; i++)
            {
                array[i] = new QuaveNor.Baidu.Feed.AdgroupFeed.IntentTag
                {
                    name = o[i].Name,
                    industry = o[i].Industry
                };
            }
            return array;
        }

        /// <summary>
        /// Each outgoing area carries only x, y, r and locationname. cid and cityname, which
        /// ToCustomAreaModels reads from the API type, are not set on the outgoing item.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static QuaveNor.Baidu.Feed.AdgroupFeed.CustomArea[] ToCustomAreaFeeds(QuaveNor.Feed.Baidu.Model.CustomArea[] o)
        {
            if (o == null)
                return null;
            var array = new QuaveNor.Baidu.Feed.AdgroupFeed.CustomArea[o.Length];
            for (int i = 0; i < o.Length; i++)
            {
                array[i] = new QuaveNor.Baidu.Feed.AdgroupFeed.CustomArea
                {
                    x = o[i].X,
                    y = o[i].Y,
                    r = o[i].R,
                    locationname = o[i].LocationName
                };
            }
            return array;
        }

        /// <summary>
        /// Copies type and behavior and converts the nested item list through ToAppItemFeeds. A
        /// null list stays null.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static QuaveNor.Baidu.Feed.AdgroupFeed.App ToAppFeed(QuaveNor.Feed.Baidu.Model.App o)
        {
            if (o == null)
                return null;
            return new QuaveNor.Baidu.Feed.AdgroupFeed.App
            {
                type = o.Type,
                list = ToAppItemFeeds(o.List),
                behavior = o.Behavior
            };
        }

        /// <summary>
        /// Copies id, name and osType for each app item, keeping the input's order.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static QuaveNor.Baidu.Feed.AdgroupFeed.AppItem[] ToAppItemFeeds(QuaveNor.Feed.Baidu.Model.AppItem[] o)
        {
            if (o == null)
                return null;
            var array = new QuaveNor.Baidu.Feed.AdgroupFeed.AppItem[o.Length];
            for (int i = 0; i < o.Length; i++)
            {
                array[i] = new QuaveNor.Baidu.Feed.AdgroupFeed.AppItem
                {
                    id = o[i].Id,
                    name = o[i].Name,
                    osType = o[i].OsType
                };
            }

            return array;
        }

        /// <summary>
        /// 将AudienceType对象转换为模型中的AudienceType对象
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static QuaveNor.Feed.Baidu.Model.AudienceType ToAudienceModel(QuaveNor.Baidu.Feed.AdgroupFeed.AudienceType o)
        {
            // A null API audience yields a null model audience, which in turn leaves the Audience
            // property of ToGroupInfo and the ATP converters empty.
            if (o == null)
                return null;
            // Reverses ToAudienceFeed. Comma text is split with SplitString, so "" or "null"
            // becomes a null array, not an empty one, and an empty keyword list sent as "" comes
            // back as null. The JSON strings for intent tags, custom areas and app are
            // deserialized, then mapped. IntentIntension goes through MyConvert.ToInt with 0 as
            // second argument, while the other numeric fields use ToNullableInt.
            return new QuaveNor.Feed.Baidu.Model.AudienceType
            {
                Age = SplitString(o.age, ","),
                Sex = MyConvert.ToNullableInt(o.sex),
                Education = SplitString(o.education, ","),
                Region = SplitString(o.region, ","),
                IntentTag = ToIntentTagModels(MyJson.Deserialize<QuaveNor.Baidu.Feed.AdgroupFeed.IntentTag[]>(o.intentTag)),
                IntentIntension = MyConvert.ToInt(o.intentIntension, 0),
                Keywords = SplitString(o.keywords, ","),
                KeywordsExtend = MyConvert.ToNullableInt(o.keywordsExtend),
                ArticleType = SplitString(o.articleType, ","),
                Place = SplitString(o.place, ","),
                BizArea = SplitString(o.bizArea, ","),
                CustomArea = ToCustomAreaModels(MyJson.Deserialize<QuaveNor.Baidu.Feed.AdgroupFeed.CustomArea[]>(o.customArea)),
                Useractiontype = SplitString(o.useractiontype, ","),
                Device = SplitString(o.device, ","),
                Net = MyConvert.ToNullableInt(o.net),
                App = ToAppModel(MyJson.Deserialize<QuaveNor.Baidu.Feed.AdgroupFeed.App>(o.app)),
                Crowd = SplitString(o.crowd, ","),
                ExcludeCrowd = SplitString(o.excludeCrowd, ","),
                MediaBindType = MyConvert.ToNullableInt(o.mediaBindType),
                MediaCategoriesBindType = MyConvert.ToNullableInt(o.mediaCategoriesBindType),
                MediaCategories = SplitString(o.mediaCategories, ","),
                MediaidsBindType = MyConvert.ToNullableInt(o.mediaidsBindType),
                MediaPackage = SplitString(o.mediaPackage, ","),
                Mediaids = SplitString(o.mediaids, ","),
                NewInterests = SplitString(o.newInterests, ","),
                AndroidVersion = SplitString(o.androidVersion, ","),
                IosVersion = SplitString(o.iosVersion, ","),
                LifeStage = SplitString(o.lifeStage, ","),
                CustomMediaPackage = SplitString(o.customMediaPackage, ","),
                CustomAge = o.customAge,
                AutoExpansion = MyConvert.ToNullableInt(o.autoExpansion),
                DeeplinkOnly = o.deeplinkOnly,
                ExcludeTrans = o.excludeTrans
            };
        }

        /// <summary>
        /// 字符串转换成数组
        /// </summary>
        /// <param name="o"></param>
        /// <param name="as"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string[] SplitString(string o, string @as = ",")
        {
            // Null or empty input gives null rather than an empty array. JoinValues turns an empty
            // array into "", so an empty list becomes null after a round trip.
            if (string.IsNullOrEmpty(o))
                return null;
            // The literal text "null" is treated as absence, the same sentinel the Deserialize
            // helpers above check for.
            if (o.Equals("null"))
                return null;
            // RemoveEmptyEntries drops blank pieces, so "1,,2" gives ["1","2"]. Input made only of
            // separators, such as ",,", gives an empty array, not null.
            return o.Split(new string[] { @as }, StringSplitOptions.RemoveEmptyEntries);
        }

        /// <summary>
        /// 意图标签数组转换
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static QuaveNor.Feed.Baidu.Model.IntentTag[] ToIntentTagModels(QuaveNor.Baidu.Feed.AdgroupFeed.IntentTag[] o)
        {
            // Null stays null. Otherwise each API tag's name and industry are copied into a new
            // model tag at the same index.
            if (o == null)
                return null;
            var array = new QuaveNor.Feed.Baidu.Model.IntentTag[o.Length];
            for (int i = 0; i < o.Length; i++)
            {
                array[i] = new QuaveNor.Feed.Baidu.Model.IntentTag
                {
                    Name = o[i].name,
                    Industry = o[i].industry
                };
            }
            return array;
        }

        /// <summary>
        /// Maps API custom areas to model areas one to one, keeping the order.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static QuaveNor.Feed.Baidu.Model.CustomArea[] ToCustomAreaModels(QuaveNor.Baidu.Feed.AdgroupFeed.CustomArea[] o)
        {
            if (o == null)
                return null;
            QuaveNor.Feed.Baidu.Model.CustomArea[] array = new QuaveNor.Feed.Baidu.Model.CustomArea[o.Length];
            for (int i = 0; i < o.Length; i++)
            {
                // Copies all six API fields, including cid and cityname, which the outgoing
                // ToCustomAreaFeeds does not set.
                array[i] = new QuaveNor.Feed.Baidu.Model.CustomArea
                {
                    X = o[i].x,
                    Y = o[i].y,
                    R = o[i].r,
                    Cid = o[i].cid,
                    CityName = o[i].cityname,
                    LocationName = o[i].locationname
                };
            }
            return array;
        }

        /// <summary>
        /// Copies type and behavior and converts the nested list through ToAppItemModels. It
        /// mirrors ToAppFeed.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static QuaveNor.Feed.Baidu.Model.App ToAppModel(QuaveNor.Baidu.Feed.AdgroupFeed.App o)
        {
            if (o == null)
                return null;
            return new QuaveNor.Feed.Baidu.Model.App
            {
                Type = o.type,
                List = ToAppItemModels(o.list),
                Behavior = o.behavior
            };
        }

        /// <summary>
        /// Copies id, name and osType for each API app item into the model type at the same index.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static QuaveNor.Feed.Baidu.Model.AppItem[] ToAppItemModels(QuaveNor.Baidu.Feed.AdgroupFeed.AppItem[] o)
        {
            if (o == null)
                return null;
            var array = new QuaveNor.Feed.Baidu.Model.AppItem[o.Length];
            for (int i = 0; i < o.Length; i++)
            {
                array[i] = new QuaveNor.Feed.Baidu.Model.AppItem
                {
                    Id = o[i].id,
                    Name = o[i].name,
                    OsType = o[i].osType
                };
            }
            return array;
        }

        /// <summary>
        /// Mirrors ToOcpcFeed field for field, and null input gives null.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static QuaveNor.Feed.Baidu.Model.OCPCType ToOcpcModel(QuaveNor.Baidu.Feed.AdgroupFeed.OCPCType o)
        {
            if (o == null)
                return null;
            return new QuaveNor.Feed.Baidu.Model.OCPCType
            {
                AppTransId = o.appTransId,
                TransFrom = o.transFrom,
                OcpcBid = o.ocpcBid,
                LpUrl = o.lpUrl,
                TransType = o.transType,
                OcpcLevel = o.ocpcLevel,
                IsSkipStageOne = o.isSkipStageOne,
                PayMode = o.payMode,
                OptimizeDeepTrans = o.optimizeDeepTrans,
                DeepOcpcBid = o.deepOcpcBid,
                DeepTransType = o.deepTransType
            };
        }

        /// <summary>
        /// Mirrors ToAutoOptFeed, copying the strategies and the maximum bid.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static QuaveNor.Feed.Baidu.Model.AutoOptType ToAutoOptModel(QuaveNor.Baidu.Feed.AdgroupFeed.AutoOptType o)
        {
            if (o == null)
                return null;
            return new QuaveNor.Feed.Baidu.Model.AutoOptType
            {
                AutoOptStrategies = o.autoOptStrategies,
                AutoOptMaxBid = o.autoOptMaxBid
            };
        }

        /// <summary>
        /// 转换成Material对象
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static QuaveNor.Feed.Baidu.Model.Material ToMaterialModel(QuaveNor.Baidu.Feed.CreativeFeed.Material o)
        {
            // Null input yields null, which DeserializeMaterial relies on when the JSON holds
            // nothing.
            if (o == null)
                return null;
            // Most fields are copied directly. Only pictures and elements go through helper
            // converters, and video_url becomes VideoUrl. ToMaterialFeed mirrors this list, so the
            // two must change together.
            return new QuaveNor.Feed.Baidu.Model.Material
            {
                Title = o.title,
                Brand = o.brand,
                Subtitle = o.subtitle,
                UserPortrait = o.userPortrait,
                Pictures = ToPictureInfoModels(o.pictures),
                PictureWidth = o.pictureWidth,
                PictureHeight = o.pictureHeight,
                Url = o.url,
                DownloadUrl = o.downloadUrl,
                Videoid = o.videoid,
                Poster = o.poster,
                VideoText1 = o.videoText1,
                VideoText2 = o.videoText2,
                NaUrl = o.naUrl,
                MonitorUrl = o.monitorUrl,
                ExposureUrl = o.exposureUrl,
                BrandEshop = o.brandEshop,
                UserPortraitEshop = o.userPortraitEshop,
                UrlEshop = o.urlEshop,
                IsDeprecatePictureSize = o.isDeprecatePictureSize,
                IsDeleteDownloadUrl = o.isDeleteDownloadUrl,
                VideoUrl = o.video_url,
                Elements = ToElementsModel(o.elements),
                Desc1 = o.desc1
            };
        }

        /// <summary>
        /// Copies each picture's image, url, both descriptions, size and naUrl, keeping the order
        /// and the length.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static QuaveNor.Feed.Baidu.Model.PictureInfo[] ToPictureInfoModels(QuaveNor.Baidu.Feed.CreativeFeed.PictureInfo[] o)
        {
            if (o == null)
                return null;
            var array = new QuaveNor.Feed.Baidu.Model.PictureInfo[o.Length];
            for (int i = 0; i < o.Length; i++)
            {
                array[i] = new QuaveNor.Feed.Baidu.Model.PictureInfo
                {
                    Image = o[i].image,
                    Url = o[i].url,
                    Desc1 = o[i].desc1,
                    Desc2 = o[i].desc2,
                    Width = o[i].width,
                    Height = o[i].height,
                    NaUrl = o[i].naUrl
                };
            }
            return array;
        }

        /// <summary>
        /// Copies the six element collections by reference. The arrays or values themselves are
        /// assigned, not rebuilt.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static QuaveNor.Feed.Baidu.Model.Elements ToElementsModel(QuaveNor.Baidu.Feed.CreativeFeed.Elements o)
        {
            if (o == null)
                return null;
            return new QuaveNor.Feed.Baidu.Model.Elements
            {
                Titles = o.titles,
                SinglePic = o.singlePic,
                LargePic = o.largePic,
                Package3Pic = o.package3Pic,
                HorizontalVideos = o.horizontalVideos,
                VerticalVideos = o.verticalVideos
            };
        }

        /// <summary>
        /// 从Material对象创建与百度api类可用的Material对象
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static QuaveNor.Baidu.Feed.CreativeFeed.Material ToMaterialFeed(QuaveNor.Feed.Baidu.Model.Material o)
        {
            // Mirrors ToMaterialModel, with nested pictures and elements converted by
            // ToPictureInfoFeeds and ToElementsFeed. ToCreativeFeedTypes serializes the result to
            // a JSON string for the API.
            if (o == null)
                return null;
            // 构建Material对象
            return new QuaveNor.Baidu.Feed.CreativeFeed.Material
            {
                title = o.Title,
                brand = o.Brand,
                subtitle = o.Subtitle,
                userPortrait = o.UserPortrait,
                pictures = ToPictureInfoFeeds(o.Pictures),
                pictureWidth = o.PictureWidth,
                pictureHeight = o.PictureHeight,
                url = o.Url,
                downloadUrl = o.DownloadUrl,
                videoid = o.Videoid,
                poster = o.Poster,
                videoText1 = o.VideoText1,
                videoText2 = o.VideoText2,
                naUrl = o.NaUrl,
                monitorUrl = o.MonitorUrl,
                exposureUrl = o.ExposureUrl,
                brandEshop = o.BrandEshop,
                userPortraitEshop = o.UserPortraitEshop,
                urlEshop = o.UrlEshop,
                isDeprecatePictureSize = o.IsDeprecatePictureSize,
                isDeleteDownloadUrl = o.IsDeleteDownloadUrl,
                video_url = o.VideoUrl,
                elements = ToElementsFeed(o.Elements),
                desc1 = o.Desc1
            };
        }

        /// <summary>
        /// Builds API pictures from model pictures at matching indexes. It mirrors
        /// ToPictureInfoModels.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static QuaveNor.Baidu.Feed.CreativeFeed.PictureInfo[] ToPictureInfoFeeds(QuaveNor.Feed.Baidu.Model.PictureInfo[] o)
        {
            if (o == null)
                return null;
            var array = new QuaveNor.Baidu.Feed.CreativeFeed.PictureInfo[o.Length];
            for (int i = 0; i < o.Length; i++)
            {
                array[i] = new QuaveNor.Baidu.Feed.CreativeFeed.PictureInfo
                {
                    image = o[i].Image,
                    url = o[i].Url,
                    desc1 = o[i].Desc1,
                    desc2 = o[i].Desc2,
                    width = o[i].Width,
                    height = o[i].Height,
                    naUrl = o[i].NaUrl
                };
            }
            return array;
        }

        /// <summary>
        /// Mirrors ToElementsModel, assigning the six collections across unchanged.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static QuaveNor.Baidu.Feed.CreativeFeed.Elements ToElementsFeed(QuaveNor.Feed.Baidu.Model.Elements o)
        {
            if (o == null)
                return null;
            return new QuaveNor.Baidu.Feed.CreativeFeed.Elements
            {
                titles = o.Titles,
                singlePic = o.SinglePic,
                largePic = o.LargePic,
                package3Pic = o.Package3Pic,
                horizontalVideos = o.HorizontalVideos,
                verticalVideos = o.VerticalVideos
            };
        }

        /// <summary>
        /// Returns null rather than throwing for every failure path. Empty input, the "null"
        /// literal and unparsable text all end as null, the last one after being logged.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static DateTime? ParseDateTime(string o)
        {
            try
            {
                if (string.IsNullOrEmpty(o))
                    return null;
                if (o == "null")
                    return null;
                // Tries the general MyConvert.ToNullableDateTime first. Only when that yields null
                // is the compact 14-digit form, year, month, day, hour, minute and second with no
                // separators, parsed exactly.
                var ds = MyConvert.ToNullableDateTime(o);
                if (ds != null)
                    return ds;
                // ParseExact throws for any other layout, and the catch below turns that into a
                // logged error and a null result.
                return DateTime.ParseExact(o, "yyyyMMddHHmmss", new System.Globalization.CultureInfo("zh-cn"));
            }
            catch (Exception ex)
            {
                // Logs and swallows every exception, so callers such as ToIdeaInfo get a null
                // AddTime instead of a failed conversion.
                Log<string>.Logger.Error("时间协商出错", ex);
            }

            return null;
        }

        /// <summary>
        /// Copies the six app fields, including openurl, into the campaign API type. ToAppInfoModel
        /// is its mirror.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static QuaveNor.Baidu.Feed.CampaignFeed.AppInfoType ToAppInfoFeed(AppinfoType o)
        {
            if (o == null)
                return null;
            return new QuaveNor.Baidu.Feed.CampaignFeed.AppInfoType
            {
                appName = o.AppName,
                apkName = o.ApkName,
                appUrl = o.AppUrl,
                docId = o.DocId,
                channelId = o.ChannelId,
                openurl = o.Openurl
            };
        }

        /// <summary>
        /// Turns per-day hour grids into the API's list of blocked ranges, one ScheduleType per run
        /// of zeros. A fully open week gives an empty array, not null, while null input gives null.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static ScheduleType[] ToScheduleFeeds(PlanSchedule[] o)
        {
            if (o == null)
                return null;
            // Ranges from all days are appended in input order, so days follow the array order and
            // ranges within a day follow hour order.
            var list = new List<ScheduleType>();
            for (var i = 0; i < o.Length; i++)
            {
                //把相连的0合并为一项
                list.AddRange(MergeDaySchedule(o[i]));//将o[i]的相邻时间段为0的都合并成为一条ScheduleType对象
            }
            return list.ToArray();
        }

        /// <summary>
        /// Scans one day's Hour slots and emits one ScheduleType per maximal run of zeros.
        /// startHour is the first zero and endHour is the first slot after the run, so the range is
        /// half-open. For example, zeros at slots 2, 3 and 4 with a 1 at slot 5 give startHour 2
        /// and endHour 5, which ToPlanSchedules turns back into the same three zeros.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static List<ScheduleType> MergeDaySchedule(PlanSchedule o)
        {
            var list = new List<ScheduleType>();
            ScheduleType item = null;
            var count = o.Hour.Length;//某一天里面小时的个数
            for (var i = 0; i < count; i++)//遍历这一天  依次比较时间段是否为0
            {
                // A non-null item means a run of zeros is open. Only a zero can open a run and
                // only a nonzero slot can close it.
                if (o.Hour[i] == 0)
                {
                    // Only the first zero of a run creates an item and records the day's Week as
                    // weekDay. Later zeros simply leave the open item in place.
                    if (item == null)
                        item = new ScheduleType()
                        {
                            startHour = i,
                            weekDay = o.Week
                        };
                }
                else
                {
                    if (item != null)
                    {
                        // The first nonzero slot closes the run, and since endHour is this slot's
                        // index it is exclusive. Any nonzero value counts as open, not just 1.
                        item.endHour = i;
                        list.Add(item);
                        item = null;
                    }
                }
            }
            // A run that reaches the day's last slot is still open after the loop. It is closed
            // with endHour equal to the slot count, so for a 24-slot day it ends at 24.
            if (item != null)
            {
                item.endHour = count;
                list.Add(item);
            }
            return list;
        }

        /// <summary>
        /// Copies the six campaign app fields into the model AppinfoType. It mirrors ToAppInfoFeed.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static AppinfoType ToAppInfoModel(QuaveNor.Baidu.Feed.CampaignFeed.AppInfoType o)
        {
            if (o == null)
                return null;
            return new AppinfoType
            {
                AppName = o.appName,
                ApkName = o.apkName,
                AppUrl = o.appUrl,
                DocId = o.docId,
                ChannelId = o.channelId,
                Openurl = o.openurl
            };
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static DateTime? ParseNullableDateTime(string o)
        {
            // A thin wrapper around MyConvert.ToNullableDateTime, without the "null"-literal
            // check, compact-format fallback or exception logging that ParseDateTime adds.
            // ToPlanInfo uses it for plan start and end times.
            return MyConvert.ToNullableDateTime(o);//将时间转换为日期
        }

        /// <summary>
        /// The inverse of ToScheduleFeeds. It starts from seven fully open days and clears the
        /// half-open range from startHour to endHour on day weekDay for each entry. Null gives
        /// null, while an empty array gives seven fully open days.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static PlanSchedule[] ToPlanSchedules(ScheduleType[] o)
        {
            if (o == null)
                return null;
            var list = new PlanSchedule[7];
            // The grid is built the same way as in ParseSchedule: Week 1 to 7 and every slot set
            // to 1.
            for (var i = 0; i < list.Length; i++)//创建7条数据
            {
                list[i] = new PlanSchedule
                {
                    Week = i + 1
                };
                for (var j = 0; j < list[i].Hour.Length; j++)
                    list[i].Hour[j] = 1;
            }
            foreach (var item in o)
            {
                // weekDay is 1-based. For example, weekDay 3, startHour 9 and endHour 12 clear
                // slots 9, 10 and 11 of list[2]. Overlapping ranges just clear the same slots
                // again, and an entry with endHour not above startHour clears nothing.
                var index = item.weekDay - 1;
                for (var h = item.startHour; h < item.endHour; h++)
                    list[index].Hour[h] = 0;
            }
            return list;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static QuaveNor.Baidu.Feed.VideoFeed.Params ToVideoParamsFeed(QuaveNor.Feed.Baidu.Model.Params o)
        {
            if (o == null)
                return null;
            return new QuaveNor.Baidu.Feed.VideoFeed.Params
            {
                format = o.Format,
                source = o.Source,
                videoName = o.VideoName,
                httpProtocol = o.HttpProtocol
            };
        }

        /// <summary>
        /// Copies twelve media properties from the API video content into the model. It is fed by
        /// JSON that ToAddedVideoInfo and ToVideoInfo deserialize from a string field.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static QuaveNor.Feed.Baidu.Model.Content ToContentModel(QuaveNor.Baidu.Feed.VideoFeed.Content o)
        {
            if (o == null)
                return null;
            return new QuaveNor.Feed.Baidu.Model.Content
            {
                Format = o.format,
                Capacity = o.capacity,
                Height = o.height,
                Width = o.width,
                BitRate = o.bitRate,
                FrameRate = o.frameRate,
                AudioRate = o.audioRate,
                Duration = o.duration,
                Thumbnail = o.thumbnail,
                VideoCodec = o.videoCodec,
                AudioCodec = o.audioCodec,
                VideoRate = o.videoRate
            };
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static QuaveNor.Feed.Baidu.Model.TransferVideo[] ToTransferVideoModels(QuaveNor.Baidu.Feed.VideoFeed.TransferVideo[] o)
        {
            if (o == null)
                return null;
            // Projects each API transfer record into a model record with LINQ and materializes the
            // result with ToArray. The order is kept and each element is dereferenced, so entries
            // must be non-null.
            return o.Select(data => new QuaveNor.Feed.Baidu.Model.TransferVideo
            {
                Id = data.id,
                Videoid = data.videoid,
                Userid = data.userid,
                Url = data.url,
                Capacity = data.capacity,
                Format = data.format,
                Width = data.width,
                Height = data.height,
                BitRate = data.bitRate,
                FrameRate = data.frameRate,
                TransferStatus = data.transferStatus,
                TransferMd5 = data.transferMd5,
                TranscodeType = data.transcodeType
            }).ToArray();
        }

        /// <summary>
        /// Wraps a single DSP name in a one-element array with only Dsp set, leaving TotalNum at
        /// its default. Null input gives null, not an empty array.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static QuaveNor.Feed.Baidu.Model.DspStats[] ToDspStatsArray(string o)
        {
            if (o == null)
                return null;
            return new[]
            {
                new QuaveNor.Feed.Baidu.Model.DspStats {Dsp = o}
            };
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static AccountInfo ToAccountInfo(AccountFeedType o, string accountName)
        {
            // There is no null check, so o must not be null. AccountName comes from the parameter
            // rather than from o, and userId becomes AccountId.
            return new AccountInfo
            {
                AccountId = o.userId,
                AccountName = accountName,
                Balance = o.balance,
                Budget = o.budget,
                BalancePackage = o.balancePackage,
                ValidFlows = o.validFlows,
                UaStatus = o.uaStatus,
                UserStat = o.userStat
            };
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static PlanInfo ToPlanInfoFromApp(QuaveNor.Baidu.Feed.AppFeed.GetJsKpAppList.Data o, long accountId)
        {
            // Builds a PlanInfo holding only AccountId and Appinfo, with five app fields copied
            // from the app-list Data. Openurl and every plan field keep their defaults. o must not
            // be null.
            return new PlanInfo
            {
                AccountId = accountId,
                Appinfo = new AppinfoType
                {
                    AppName = o.appName,
                    ApkName = o.apkName,
                    AppUrl = o.appUrl,
                    ChannelId = o.channelId,
                    DocId = o.docId
                }
            };
        }

        /// <summary>
        /// 将AtpFeedEdit对象数组转换为<see cref="AtpFeedType"/>数组
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static AtpFeedType[] ToAtpFeedTypes(AtpFeedEdit[] o)
        {
            // Null stays null. Otherwise there is one API ATP entry per edit, at the same index.
            if (o == null)
                return null;
            var array = new AtpFeedType[o.Length];
            for (var i = 0; i < o.Length; i++)
            {
                // The edit's audience is converted by ToAudienceFeed, which turns its arrays into
                // comma text and its nested parts into JSON strings. The other nine fields are
                // copied directly.
                array[i] = new AtpFeedType
                {
                    atpFeedId = o[i].AtpFeedId,
                    atpFeedDesc = o[i].AtpFeedDesc,
                    atpFeedName = o[i].AtpFeedName,
                    campaignType = o[i].CampaignType,
                    ftypes = o[i].Ftypes,
                    objective = o[i].Objective,
                    producttypes = o[i].Producttypes,
                    relatedAdgroupFeeds = o[i].RelatedAdgroupFeeds,
                    subject = o[i].Subject,
                    audience = ToAudienceFeed(o[i].Audience)
                };
            }
            return array;
        }

        /// <summary>
        /// 将BindAtpEdit对象转换为<see cref="AtpBindFeedTypes"/>对象
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static AtpBindFeedTypes[] ToAtpBindFeedTypes(BindAtpEdit[] o)
        {
            // Null stays null. Each bind edit becomes one API entry at the same index.
            if (o == null)
                return null;
            var array = new AtpBindFeedTypes[o.Length];
            for (var i = 0; i < o.Length; i++)
            {
                // GroupIds becomes adgroupFeedIds, so one entry binds many ad groups to a single
                // ATP id.
                array[i] = new AtpBindFeedTypes
                {
                    adgroupFeedIds = o[i].GroupIds,
                    atpFeedId = o[i].AtpFeedId
                };
            }
            return array;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static AtpFeedInfo ToAddedAtpFeedInfo(QuaveNor.Baidu.Feed.AtpFeed.AddAtpFeed.Data o)
        {
            if (o == null)
                return null;
            // The same mapping as MapAtpFeedInfo, applied to the reply Data of the add call.
            return new AtpFeedInfo
            {
                AtpFeedId = o.atpFeedId,
                AtpFeedDesc = o.atpFeedDesc,
                AtpFeedName = o.atpFeedName,
                CampaignType = o.campaignType,
                Ftypes = o.ftypes,
                Objective = o.objective,
                Producttypes = o.producttypes,
                RelatedAdgroupFeeds = o.relatedAdgroupFeeds,
                Subject = o.subject,
                Audience = ToAudienceModel(o.audience)
            };
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static AtpFeedInfo ToUpdatedAtpFeedInfo(QuaveNor.Baidu.Feed.AtpFeed.UpdateAtpFeed.Data o)
        {
            if (o == null)
                return null;
            // The same mapping as MapAtpFeedInfo, applied to the reply Data of the update call.
            return new AtpFeedInfo
            {
                AtpFeedId = o.atpFeedId,
                AtpFeedDesc = o.atpFeedDesc,
                AtpFeedName = o.atpFeedName,
                CampaignType = o.campaignType,
                Ftypes = o.ftypes,
                Objective = o.objective,
                Producttypes = o.producttypes,
                RelatedAdgroupFeeds = o.relatedAdgroupFeeds,
                Subject = o.subject,
                Audience = ToAudienceModel(o.audience)
            };
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static AtpFeedInfo ToDeletedAtpFeedInfo(QuaveNor.Baidu.Feed.AtpFeed.DeleteAtpFeed.Data o)
        {
            if (o == null)
                return null;
            // The same mapping as MapAtpFeedInfo, applied to the reply Data of the delete call.
            return new AtpFeedInfo
            {
                AtpFeedId = o.atpFeedId,
                AtpFeedDesc = o.atpFeedDesc,
                AtpFeedName = o.atpFeedName,
                CampaignType = o.campaignType,
                Ftypes = o.ftypes,
                Objective = o.objective,
                Producttypes = o.producttypes,
                RelatedAdgroupFeeds = o.relatedAdgroupFeeds,
                Subject = o.subject,
                Audience = ToAudienceModel(o.audience)
            };
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static AtpFeedInfo ToBoundAtpFeedInfo(QuaveNor.Baidu.Feed.AtpFeed.BindAtpFeed.Data o)
        {
            if (o == null)
                return null;
            // The same mapping as MapAtpFeedInfo, applied to the reply Data of the bind call.
            return new AtpFeedInfo
            {
                AtpFeedId = o.atpFeedId,
                AtpFeedDesc = o.atpFeedDesc,
                AtpFeedName = o.atpFeedName,
                CampaignType = o.campaignType,
                Ftypes = o.ftypes,
                Objective = o.objective,
                Producttypes = o.producttypes,
                RelatedAdgroupFeeds = o.relatedAdgroupFeeds,
                Subject = o.subject,
                Audience = ToAudienceModel(o.audience)
            };
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static QuaveNor.Feed.Baidu.Model.ExtAudienceInfo ToExtAudienceInfo(QuaveNor.Baidu.Feed.ExtAudience.ExtAudienceInfo o)
        {
            if (o == null)
                return null;
            // Produces the short form of a crowd: the API's groupId and groupName become CrowdId
            // and CrowdName, and every other model field keeps its default.
            return new QuaveNor.Feed.Baidu.Model.ExtAudienceInfo
            {
                CrowdId = o.groupId,
                CrowdName = o.groupName
            };
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static QuaveNor.Feed.Baidu.Model.ExtAudienceInfo ToExtAudienceDetail(QuaveNor.Baidu.Feed.ExtAudience.ExtAudienceType o)
        {
            if (o == null)
                return null;
            // groupStatus and dspStatus are parsed into enums by EnumHelper.Parse. createTime and
            // expireTime are millisecond values converted by MyConvert.ToDateTimeByMillisecond. A
            // null dspStats stays null through the ?. operator, and otherwise each entry is mapped
            // by ToDspStatsModel.
            return new QuaveNor.Feed.Baidu.Model.ExtAudienceInfo
            {
                CrowdId = o.groupId,
                CrowdName = o.groupName,
                CrowdTypeDesc = o.groupTypeDesc,
                Status = EnumHelper.Parse<ECrowdStatus>(o.groupStatus),
                CrowdCount = o.groupCount,
                CreateTime = MyConvert.ToDateTimeByMillisecond(o.createTime),
                ExpireTime = MyConvert.ToDateTimeByMillisecond(o.expireTime),
                FcHistory = o.fcHistory,
                FcAPiApp = o.fcAPiApp,
                DpaType = o.dpaType,
                DspStatus = EnumHelper.Parse<EDspStatus>(o.dspStatus),
                DspStats = o.dspStats?.Select(stats => ToDspStatsModel(stats)).ToArray(),
                CreateBy = o.createBy,
                DailyCount = o.dailyCount
            };
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static QuaveNor.Feed.Baidu.Model.DspStats ToDspStatsModel(QuaveNor.Baidu.Feed.ExtAudience.DspStats o)
        {
            if (o == null)
                return null;
            // Copies the DSP name and its total count. Null input gives null, which can leave null
            // entries in the array ToExtAudienceDetail builds.
            return new QuaveNor.Feed.Baidu.Model.DspStats
            {
                Dsp = o.dsp,
                TotalNum = o.totalNum
            };
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static QuaveNor.Baidu.Feed.ExtAudience.UpdateIdUpload4Pour.Model ToUpdateIdUpload4Pour(Upload4PourFile o)
        {
            if (o == null)
                return null;
            // Copies the six upload fields into the API request model, from userId to fileType.
            // Null gives null.
            return new QuaveNor.Baidu.Feed.ExtAudience.UpdateIdUpload4Pour.Model
            {
                userId = o.UserId,
                groupId = o.GroupId,
                idType = o.IdType,
                reqType = o.ReqType,
                fileId = o.FileId,
                fileType = o.FileType
            };
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static QuaveNor.Baidu.Feed.ExtAudience.UpdateAudienceDsp.Model ToUpdateAudienceDsp(CrowdFeedEdit o)
        {
            if (o == null)
                return null;
            // Copies the group id, the DSP names and the user id into the API request for changing
            // a crowd's DSP list.
            return new QuaveNor.Baidu.Feed.ExtAudience.UpdateAudienceDsp.Model
            {
                groupId = o.GroupId,
                dspNames = o.DspNames,
                userId = o.UserId
            };
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static QuaveNor.Baidu.Feed.CustomMP.CustomMPType[] ToCustomMpTypes(CustomMPEdit[] o)
        {
            // Null stays null. Otherwise there is one API entry per edit, at the same index.
            if (o == null)
                return null;
            var array = new CustomMPType[o.Length];
            for (var i = 0; i < o.Length; i++)
            {
                // MpId.Value throws InvalidOperationException when MpId is null, so every edit
                // must carry an id. mpType and flowType are not set here; ToCustomMpTypesWithType
                // sets them.
                array[i] = new CustomMPType
                {
                    mpid = o[i].MpId.Value,
                    mpName = o[i].MpName,
                    mediaids = o[i].Mediaids
                };
            }
            return array;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static QuaveNor.Baidu.Feed.CustomMP.CustomMPType[] ToCustomMpTypesWithType(CustomMPEdit[] o)
        {
            // Null stays null, and otherwise the result has the same length and order as the
            // input.
            if (o == null)
                return null;
            var array = new CustomMPType[o.Length];
            for (var i = 0; i < o.Length; i++)
            {
                // MpId, MpType and FlowType must all have values, or .Value throws
                // InvalidOperationException. The two enums are sent as their integer values.
                array[i] = new CustomMPType
                {
                    mpid = o[i].MpId.Value,
                    mpName = o[i].MpName,
                    mpType = (int)o[i].MpType.Value,
                    flowType = (int)o[i].FlowType.Value,
                    mediaids = o[i].Mediaids
                };
            }
            return array;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static CustomMPInfo ToCustomMpInfo(CustomMPType o)
        {
            if (o == null)
                return null;
            // Casts the integer mpType and flowType back to EMpType and EFlowType. A C# enum cast
            // accepts any integer, so a number with no named member is kept as it is. mediaIdCount
            // and adgroupFeedIds are read only in this direction.
            return new CustomMPInfo
            {
                MpId = o.mpid,
                MpName = o.mpName,
                MpType = (EMpType)o.mpType,
                Mediaids = o.mediaids,
                MediaIdCount = o.mediaIdCount,
                AdgroupFeedIds = o.adgroupFeedIds,
                FlowType = (EFlowType)o.flowType
            };
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static AdgroupFeedType[] ToAdgroupFeedTypes(GroupBfEdit[] o)
        {
            // Null stays null. Otherwise there is one API ad group per edit, at the same index.
            if (o == null)
                return null;
            var array = new AdgroupFeedType[o.Length];
            for (var i = 0; i < o.Length; i++)
            {
                // The nested audience, OCPC and auto-optimisation parts go through their To…Feed
                // converters, and the ids and plain values are copied. Model GroupId and PlanId
                // map to adgroupFeedId and campaignFeedId. No status is sent.
                array[i] = new AdgroupFeedType
                {
                    adgroupFeedId = o[i].GroupId,
                    campaignFeedId = o[i].PlanId,
                    adgroupFeedName = o[i].GroupName,
                    ftypes = o[i].Ftypes,
                    producttypes = o[i].Producttypes,
                    pause = o[i].Pause,
                    audience = ToAudienceFeed(o[i].Audience),
                    bidtype = o[i].Bidtype,
                    bid = o[i].Bid,
                    ocpc = ToOcpcFeed(o[i].Ocpc),
                    autoOpt = ToAutoOptFeed(o[i].AutoOpt),
                    atpFeedId = o[i].AtpFeedId,
                    optOcpcUrl = o[i].OptOcpcUrl
                };
            }
            return array;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static GroupInfo ToGroupInfo(AdgroupFeedType o)
        {
            if (o == null)
                return null;
            // Mirrors ToAdgroupFeedTypes and also reads status, which exists only in this
            // direction. A null audience, ocpc or autoOpt stays null in the model.
            return new GroupInfo
            {
                GroupId = o.adgroupFeedId,
                PlanId = o.campaignFeedId,
                GroupName = o.adgroupFeedName,
                Ftypes = o.ftypes,
                Producttypes = o.producttypes,
                Pause = o.pause,
                Status = o.status,
                Audience = ToAudienceModel(o.audience),
                Bidtype = o.bidtype,
                Bid = o.bid,
                Ocpc = ToOcpcModel(o.ocpc),
                AutoOpt = ToAutoOptModel(o.autoOpt),
                AtpFeedId = o.atpFeedId,
                OptOcpcUrl = o.optOcpcUrl
            };
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static QuaveNor.Baidu.Feed.CreativeFeed.CreativeFeedType[] ToCreativeFeedTypes(IdeaEdit[] o)
        {
            // Null stays null. Otherwise there is one API creative per edit, at the same index.
            if (o == null)
                return null;
            var array = new CreativeFeedType[o.Length];
            for (var i = 0; i < o.Length; i++)
            {
                // The material is converted to the API type, then serialized to a JSON string with
                // SerializeObjectIgnoreNull, with null as its second argument. IdeaId becomes
                // creativeFeedId and GroupId becomes adgroupFeedId.
                array[i] = new CreativeFeedType
                {
                    creativeFeedId = o[i].IdeaId,
                    adgroupFeedId = o[i].GroupId,
                    creativeFeedName = o[i].IdeaName,
                    materialstyle = o[i].Materialstyle,
                    pause = o[i].Pause,
                    material = MyJson.SerializeObjectIgnoreNull(ToMaterialFeed(o[i].Material), null),
                    showMt = o[i].ShowMt,
                    pageid = o[i].Pageid
                };
            }
            return array;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static QuaveNor.Feed.Baidu.Model.IdeaInfo ToIdeaInfo(CreativeFeedType o)
        {
            if (o == null)
                return null;
            // The material JSON is deserialized straight into the model Material, not read as the
            // API type and then passed through ToMaterialModel. addtime goes through
            // ParseDateTime, so an unreadable time becomes null after being logged.
            return new IdeaInfo
            {
                IdeaId = o.creativeFeedId,
                GroupId = o.adgroupFeedId,
                IdeaName = o.creativeFeedName,
                Materialstyle = o.materialstyle,
                Pause = o.pause,
                Status = o.status,
                Material = MyJson.Deserialize<QuaveNor.Feed.Baidu.Model.Material>(o.material),
                Refusereason = o.refusereason,
                IdeaType = o.ideaType,
                ShowMt = o.showMt,
                AddTime = ParseDateTime(o.addtime),
                Pageid = o.pageid
            };
        }

        /// <summary>
        /// 将ImageEdit数组，转换为<see cref="AddImageType"/>数组
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static AddImageType[] ToAddImageTypes(ImageEdit[] o)
        {
            // Null stays null. Each edit's Content and ImageName become the API's content and
            // desc.
            if (o == null)
                return null;
            var array = new AddImageType[o.Length];
            for (var i = 0; i < o.Length; i++)
            {
                array[i] = new AddImageType
                {
                    content = o[i].Content,
                    desc = o[i].ImageName
                };
            }
            return array;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static VideoCoverImage ToVideoCoverImage(QuaveNor.Baidu.Feed.ImageProcessing.GetDefaultVideoCoverFeed.Data o)
        {
            if (o == null)
                return null;
            // Copies status, both cover images and failReason from the default-video-cover reply.
            // Null gives null.
            return new VideoCoverImage
            {
                Status = o.status,
                VerticalCover = o.verticalCover,
                HorizontalCover = o.horizontalCover,
                FailReason = o.failReason
            };
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static QuaveNor.Baidu.Feed.OcpcTransFeed.OcpcTransFeedType[] ToOcpcTransFeedTypes(OcpcTransFeedEdit[] o)
        {
            // Null stays null. Each edit becomes one API conversion-tracking entry at the same
            // index.
            if (o == null)
                return null;
            var array = new OcpcTransFeedType[o.Length];
            for (var i = 0; i < o.Length; i++)
            {
                // Copies fifteen fields directly, with no conversion. ToOcpcTransFeedInfo is the
                // mirror, so the two lists must match.
                array[i] = new OcpcTransFeedType
                {
                    appTransId = o[i].AppTransId,
                    transFrom = o[i].TransFrom,
                    transName = o[i].TransName,
                    transTypes = o[i].TransTypes,
                    monitorUrl = o[i].MonitorUrl,
                    appType = o[i].AppType,
                    downloadUrl = o[i].DownloadUrl,
                    exposureUrl = o[i].ExposureUrl,
                    mode = o[i].Mode,
                    transStatus = o[i].TransStatus,
                    deepTransTypes = o[i].DeepTransTypes,
                    docid = o[i].Docid,
                    appName = o[i].AppName,
                    apkName = o[i].ApkName,
                    channelId = o[i].ChannelId
                };
            }
            return array;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static OcpcTransFeedInfo ToOcpcTransFeedInfo(OcpcTransFeedType o)
        {
            if (o == null)
                return null;
            // Mirrors ToOcpcTransFeedTypes, copying the same fifteen fields back into the model.
            return new OcpcTransFeedInfo
            {
                AppTransId = o.appTransId,
                TransFrom = o.transFrom,
                TransName = o.transName,
                TransTypes = o.transTypes,
                MonitorUrl = o.monitorUrl,
                AppType = o.appType,
                DownloadUrl = o.downloadUrl,
                ExposureUrl = o.exposureUrl,
                Mode = o.mode,
                TransStatus = o.transStatus,
                DeepTransTypes = o.deepTransTypes,
                Docid = o.docid,
                AppName = o.appName,
                ApkName = o.apkName,
                ChannelId = o.channelId
            };
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static OcpcTransFeedInfo ToOcpcTransInfo(QuaveNor.Baidu.Feed.SearchFeed.GetOcpcTransFeed.Data o)
        {
            if (o == null)
                return null;
            // Copies the same fifteen fields as ToOcpcTransFeedInfo, taken from the Data of a
            // search reply.
            OcpcTransFeedInfo ocpcTransFeedInfo = new OcpcTransFeedInfo()
            {
                AppTransId = o.appTransId,
                TransFrom = o.transFrom,
                TransName = o.transName,
                TransTypes = o.transTypes,
                MonitorUrl = o.monitorUrl,
                AppType = o.appType,
                DownloadUrl = o.downloadUrl,
                ExposureUrl = o.exposureUrl,
                Mode = o.mode,
                TransStatus = o.transStatus,
                DeepTransTypes = o.deepTransTypes,
                Docid = o.docid,
                AppName = o.appName,
                ApkName = o.apkName,
                ChannelId = o.channelId
            };
            return ocpcTransFeedInfo;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static CampaignFeedType[] ToCampaignFeedTypes(PlanEdit[] o)
        {
            // Null stays null. Otherwise there is one API campaign per plan edit, at the same
            // index.
            if (o == null)
                return null;
            var array = new CampaignFeedType[o.Length];
            for (var i = 0; i < o.Length; i++)
            {
                // Start and end times are formatted as "yyyy-MM-dd HH:mm:ss", and a null time
                // stays null through ?.. The schedule grid becomes blocked ranges through
                // ToScheduleFeeds, and the app info goes through ToAppInfoFeed.
                array[i] = new CampaignFeedType
                {
                    campaignFeedId = o[i].PlanId,
                    campaignFeedName = o[i].PlanName,
                    subject = o[i].Subject,
                    appinfo = ToAppInfoFeed(o[i].Appinfo),
                    budget = o[i].Budget,
                    starttime = o[i].StartTime?.ToString("yyyy-MM-dd HH:mm:ss"),
                    endtime = o[i].EndTime?.ToString("yyyy-MM-dd HH:mm:ss"),
                    schedule = ToScheduleFeeds(o[i].Schedule),
                    bgtctltype = o[i].Bgtctltype,
                    pause = o[i].Pause,
                    objective = o[i].Objective,
                    bstype = o[i].BsType
                };
            }
            return array;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static PlanInfo ToPlanInfo(CampaignFeedType o, long accountId)
        {
            // There is no null check, so o must not be null. The times are read back with
            // ParseNullableDateTime, and the schedule ranges are rebuilt into seven-day grids by
            // ToPlanSchedules.
            PlanInfo planInfo = new PlanInfo();
            planInfo.AccountId = accountId;
            planInfo.PlanId = o.campaignFeedId;
            planInfo.PlanName = o.campaignFeedName;
            planInfo.Subject = o.subject;
            planInfo.Appinfo = ToAppInfoModel(o.appinfo);
            planInfo.Budget = o.budget;
            planInfo.StartTime = ParseNullableDateTime(o.starttime);
            planInfo.EndTime = ParseNullableDateTime(o.endtime);
            planInfo.Schedule = ToPlanSchedules(o.schedule);
            planInfo.Bgtctltype = o.bgtctltype;
            planInfo.Pause = o.pause;
            // The API's status value is cast to the nullable EPlanStatus, so a null status stays
            // null.
            planInfo.Status = (EPlanStatus?)o.status;
            planInfo.Bstype = o.bstype;
            // campaignType on the API object becomes PlanType on the model.
            planInfo.PlanType = o.campaignType;
            planInfo.Objective = o.objective;
            return planInfo;
        }

        /// <summary>
        /// 只把输入的数据转成planinfo
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static PlanInfo ToDeletedPlanInfo(QuaveNor.Baidu.Feed.CampaignFeed.DeleteCampaignFeed.Data o, long accountId)
        {
            // Sets only AccountId and PlanId from the delete reply, and every other plan field
            // stays at its default. o must not be null.
            PlanInfo planInfo = new PlanInfo();
            planInfo.AccountId = accountId;
            planInfo.PlanId = o.campaignFeedId;
            return planInfo;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static SearchAppInfo ToSearchAppInfo(QuaveNor.Baidu.Feed.SearchFeed.GetAppIdNameFeed.Data o)
        {
            // Copies id, name and osType from the app search Data. There is no null check, so o
            // must not be null.
            SearchAppInfo searchAppInfo = new SearchAppInfo();
            searchAppInfo.id = o.id;
            searchAppInfo.name = o.name;
            searchAppInfo.osType = o.osType;
            return searchAppInfo;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static RecmWordPackageInfo ToRecmWordPackageInfo(QuaveNor.Baidu.Feed.SearchFeed.GetRecmWordPackagesFeed.Data o)
        {
            // A null keyWords list becomes "" rather than null, and otherwise the words are joined
            // with commas. o must not be null.
            return new RecmWordPackageInfo
            {
                packageName = o.packageName,
                keyWords = o.keyWords == null ? "" : string.Join(",", o.keyWords),
                estimate = o.estimate
            };
        }

        /// <summary>
        /// 从VideoEdit对象创建与百度api类可用的添加视频对象
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static QuaveNor.Baidu.Feed.VideoFeed.AddVideo.Model ToAddVideoModel(VideoEdit o)
        {
            // Pairs the file with the parameters converted by ToVideoParamsFeed. Null input gives
            // null.
            if (o == null)
                return null;
            return new QuaveNor.Baidu.Feed.VideoFeed.AddVideo.Model
            {
                file = o.File,
                @params = ToVideoParamsFeed(o.Params)
            };
        }

        /// <summary>
        /// 将AddVideoType对象转换为VideoInfo对象
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static VideoInfo ToAddedVideoInfo(AddVideoType o)
        {
            if (o == null)
                return null;
            // Views the AddVideoType reply as a VideoType so that the shared video fields can be
            // read from one reference.
            QuaveNor.Baidu.Feed.VideoFeed.VideoType video = o;
            VideoInfo videoInfo = new VideoInfo();
            // AddTime and ModTime are taken from o as they are, while ToVideoInfo converts its
            // millisecond values with ToDateTimeByMillisecond.
            videoInfo.AddTime = o.addTime;
            videoInfo.AudioRate = video.audioRate;
            videoInfo.AuditContent = video.auditContent;
            videoInfo.BitRate = video.bitRate;
            videoInfo.Capacity = video.capacity;
            // The content field is a JSON string, deserialized and then mapped with
            // ToContentModel.
            videoInfo.Content = ToContentModel(MyJson.Deserialize<QuaveNor.Baidu.Feed.VideoFeed.Content>(video.content));
            videoInfo.Duration = video.duration;
            videoInfo.Format = video.format;
            videoInfo.FrameRate = video.frameRate;
            videoInfo.Height = video.height;
            videoInfo.ModTime = o.modTime;
            videoInfo.Source = video.source;
            videoInfo.Thumbnail = video.thumbnail;
            videoInfo.Uploaded = video.uploaded;
            videoInfo.Url = video.url;
            videoInfo.UserId = video.userid;
            videoInfo.VideoCodec = video.videoCodec;
            videoInfo.VideoContentMd5 = video.videoContentMd5;
            videoInfo.VideoId = video.videoid;
            videoInfo.VideoMd5 = video.videoMd5;
            videoInfo.VideoName = video.videoName;
            videoInfo.VideoRate = video.videoRate;
            videoInfo.Width = video.width;
            // The transfer records are converted by ToTransferVideoModels, so a null list stays
            // null.
            videoInfo.TransferVideos = ToTransferVideoModels(video.transferVideos);
            return videoInfo;
        }

        /// <summary>
        /// 将VideoUploadByUrl列表，转换为<see cref="VideoUrlItem"/>对象
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static VideoUrlItem[] ToVideoUrlItems(VideoUploadByUrlEdit[] o)
        {
            // Null stays null. Each edit's Url and VideoName become one API item at the same
            // index.
            if (o == null)
                return null;
            VideoUrlItem[] array = new VideoUrlItem[o.Length];
            for (int i = 0; i < o.Length; i++)
            {
                array[i] = new VideoUrlItem()
                {
                    url = o[i].Url,
                    videoName = o[i].VideoName
                };
            }
            return array;
        }

        /// <summary>
        /// 将VideoType对象转换为VideoInfo对象
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static VideoInfo ToVideoInfo(QuaveNor.Baidu.Feed.VideoFeed.VideoType o)
        {
            if (o == null)
                return null;
            // addTime and modTime are millisecond values converted by
            // MyConvert.ToDateTimeByMillisecond. A content value of exactly "0" means no content
            // and gives null; anything else is deserialized as JSON and mapped with
            // ToContentModel.
            return new VideoInfo
            {
                AddTime = MyConvert.ToDateTimeByMillisecond(o.addTime),
                AudioRate = o.audioRate,
                AuditContent = o.auditContent,
                BitRate = o.bitRate,
                Capacity = o.capacity,
                Content = o.content == "0" ? null : ToContentModel(MyJson.Deserialize<QuaveNor.Baidu.Feed.VideoFeed.Content>(o.content)),
                Duration = o.duration,
                Format = o.format,
                FrameRate = o.frameRate,
                Height = o.height,
                ModTime = MyConvert.ToDateTimeByMillisecond(o.modTime),
                Source = o.source,
                Thumbnail = o.thumbnail,
                Uploaded = o.uploaded,
                Url = o.url,
                UserId = o.userid,
                VideoCodec = o.videoCodec,
                VideoContentMd5 = o.videoContentMd5,
                VideoId = o.videoid,
                VideoMd5 = o.videoMd5,
                VideoName = o.videoName,
                VideoRate = o.videoRate,
                Width = o.width,
                TransferVideos = ToTransferVideoModels(o.transferVideos)
            };
        }

        /// <summary>
        /// 将视频对象列表转换为查询对象
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static QuaveNor.Baidu.Feed.VideoFeed.GetVideoFeed.Model ToGetVideoModel(VideoList o)
        {
            if (o == null)
                return null;
            // Copies the id list and paging values into the API query, with Page mapped to pageNo
            // and PageSize to pageSize.
            return new QuaveNor.Baidu.Feed.VideoFeed.GetVideoFeed.Model()
            {
                ids = o.Ids,
                pageNo = o.Page,
                pageSize = o.PageSize
            };
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static QuaveNor.Baidu.Feed.WtpFeed.WtpFeedType[] ToWtpFeedTypes(WtpFeedEdit[] o)
        {
            // Null stays null. Otherwise there is one API entry per edit, at the same index.
            if (o == null)
                return null;
            var array = new QuaveNor.Baidu.Feed.WtpFeed.WtpFeedType[o.Length];
            for (var i = 0; i < o.Length; i++)
            {
                // Keywords are sent as a JSON string through MyJson.SerializeObject, with "" as
                // its second argument, rather than as the comma text the audience fields use.
                // ToWtpFeedInfo reads them back as a JSON string array.
                array[i] = new QuaveNor.Baidu.Feed.WtpFeed.WtpFeedType
                {
                    wtpId = o[i].WtpId,
                    wtpName = o[i].WtpName,
                    keywords = MyJson.SerializeObject(o[i].Keywords, "")
                };
            }
            return array;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static WtpFeedInfo ToWtpFeedInfo(QuaveNor.Baidu.Feed.WtpFeed.WtpFeedType o)
        {
            if (o == null)
                return null;
            WtpFeedInfo wtpFeedInfo = new WtpFeedInfo();
            wtpFeedInfo.WtpId = o.wtpId;
            wtpFeedInfo.WtpName = o.wtpName;
            // Reads the keyword JSON back as a string array, reversing ToWtpFeedTypes. estimate is
            // copied from the reply.
            wtpFeedInfo.Keywords = MyJson.Deserialize<string[]>(o.keywords);
            wtpFeedInfo.Estimate = o.estimate;
            return wtpFeedInfo;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static WtpFeedInfo ToDeletedWtpFeedInfo(QuaveNor.Baidu.Feed.WtpFeed.DeleteWtpFeed.Data o)
        {
            if (o == null)
                return null;
            // The delete reply's wtpFeedTypes string is read as a JSON string array into Keywords,
            // and WtpId, WtpName and Estimate stay at their defaults.
            return new WtpFeedInfo
            {
                Keywords = MyJson.Deserialize<string[]>(o.wtpFeedTypes)
            };
        }
    }
}
