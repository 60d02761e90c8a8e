/*
 * Turns one row of a Baidu feed ad-group export into a GroupBfInfo. The string values and the
 * index object go to the base class, and its conversion helpers turn index entries into typed
 * values. Audience is built once in the constructor. Every other row-backed property converts
 * again each time it is read. AtpFeedId and AutoOpt do not come from the row, so they stay null in
 * the model unless the caller sets them first.
 */
using System;
using QuaveNor.Baidu.Feed.Model;
using QuaveNor.Model;

namespace QuaveNor.Baidu.Feed
{
    public class AdapterGroupFile : BasicAdapterFileBaiduFeed<BaiduFeedGroupIndex>, global::QuaveNor.Interface.ISDKModel<GroupBfInfo>
    {
        /// <summary>
        /// Token that splits multi-valued cells. Most array fields and Producttypes use it.
        /// </summary>
        private const string ListSeparator = "{LIST_SEPARATOR}";

        /// <summary>
        /// Only Ftypes uses this separator. Swapping the two tokens would split that cell wrongly.
        /// </summary>
        private const string FeedinfoSeparator = "{FEEDINFO_SEPARATOR}";

        public AdapterGroupFile(string[] values, BaiduFeedGroupIndex index) : base(values, index)
        {
            // Targeting is converted a single time, here. List columns become arrays;
            // single-choice columns such as Sex, Net and IntentIntension become nullable ints.
            // App, CustomArea and IntentTag have their own helpers. ExcludeTrans uses ToInt rather
            // than ToNullableInt.
            Audience = new AudienceType
            {
                Age = ToArray(index.Age, ListSeparator),
                Sex = ToNullableInt(index.Sex),
                Education = ToArray(index.Edu, ListSeparator),
                Interests = ToArray(index.Fei, ListSeparator),
                NewInterests = ToArray(index.Fei86, ListSeparator),
                Directories = ToArray(index.Directionarray, ListSeparator),
                Region = ToArray(index.Spatialitemarray, ListSeparator),
                Device = ToArray(index.DeviceArray, ListSeparator),
                Net = ToNullableInt(index.SrvArray),
                Keywords = ToArray(index.KeywordsArray, ListSeparator),
                App = ToApp(index.Other),
                Place = ToArray(index.PoiArray, ListSeparator),
                BizArea = ToArray(index.BizArea, ListSeparator),
                CustomArea = ToCustomArea(index.TargetarealibraryIds),
                ArticleType = ToArray(index.ServiceContainer, ListSeparator),
                KeywordsExtend = ToNullableInt(index.KeywordsExtend),
                ExcludeCrowd = ToArray(index.ExcludedCrowd, ListSeparator),
                IntentTag = ToIntentTag(index.Seeds),
                IntentIntension = ToNullableInt(index.IntentionDegree),
                CustomPlace = ToArray(index.CustomPlace, ListSeparator),
                AutoExpansion = ToNullableInt(index.UserExtendStatus),
                ExcludeTrans = ToInt(index.Cover),
            };
        }

        public long GroupId
        {
            get
            {
                // This is non-nullable, unlike most fields, because the group id is required to
                // identify the row.
                return ToLong(Index.AdgroupId);
            }
        }

        public long PlanId
        {
            get
            {
                return ToLong(Index.CampaignFeedid);
            }
        }

        public string GroupName
        {
            get
            {
                // The name goes through ToValueOriginal, while OptOcpcUrl below uses TotValue.
                return ToValueOriginal(Index.AdgroupName);
            }
        }

        public OCPCType Ocpc
        {
            get
            {
                // The OCPC settings are parsed from the entry that the index calls MobileUrl, not
                // from a dedicated column.
                return ToOcpcType(Index.MobileUrl);
            }
        }

        public bool? Pause
        {
            get
            {
                return ToBool(Index.IsOfflined);
            }
        }

        public int? Status
        {
            get
            {
                return ToNullableInt(Index.OpStatus);
            }
        }

        public double? Bid
        {
            get
            {
                return ToDouble(Index.DefaultBid);
            }
        }

        public AudienceType Audience { get; private set; }

        public int[] Producttypes
        {
            get
            {
                return ToIntArray(Index.ProductTypearray, ListSeparator);
            }
        }

        public int[] Ftypes
        {
            get
            {
                // This is parsed with FeedinfoSeparator, not ListSeparator.
                return ToIntArray(Index.Feedinfo, FeedinfoSeparator);
            }
        }

        public int? Bidtype
        {
            get
            {
                // The bid type comes from the OptSwitcharray entry and is read as a single
                // nullable int, not as a list.
                return ToNullableInt(Index.OptSwitcharray);
            }
        }

        public string OptOcpcUrl
        {
            get
            {
                return TotValue(Index.Homepage);
            }
        }

        /// <summary>
        /// This is not present in the row. Assign it before ToModel to have it carried into the
        /// model.
        /// </summary>
        public long? AtpFeedId { get; set; }

        /// <summary>
        /// This is also caller-supplied. The model gets null unless it is set.
        /// </summary>
        public AutoOptType AutoOpt { get; set; }

        /// <summary>
        /// This reads each computed property once more, so row parsing happens again at this point.
        /// The only exception is Audience.
        /// </summary>
        public GroupBfInfo ToModel()
        {
            return new GroupBfInfo
            {
                GroupId = GroupId,
                PlanId = PlanId,
                GroupName = GroupName,
                Ftypes = Ftypes,
                Producttypes = Producttypes,
                Pause = Pause,
                Status = Status,
                Audience = Audience,
                Bidtype = Bidtype,
                Bid = Bid,
                Ocpc = Ocpc,
                AutoOpt = AutoOpt,
                AtpFeedId = AtpFeedId,
                OptOcpcUrl = OptOcpcUrl
            };
        }
    }
}
