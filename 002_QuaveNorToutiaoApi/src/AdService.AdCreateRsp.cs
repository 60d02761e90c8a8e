/*
 * Defines data shapes nested in the partial AdService class for ad-group requests and responses,
 * with property names in snake_case and value types made nullable so an unset value stays null
 * instead of becoming zero. The AdCreateItem part adds public properties that pass through to
 * private fields of that class, so the public names and the stored values can differ.
 * DpaProductTarget holds four string fields, AdCreateRsp carries only the returned ad id, and
 * AdUpateItem groups the values used to modify an existing ad group. None of the types has
 * methods, so there is no call order to keep.
 */
using System.Collections.Generic;

namespace QuaveNor.Toutiao.Api
{
    /// <summary>
    /// 广告组-写
    /// </summary>
    public partial class AdService : serviceBaisc
    {
        public partial class AdCreateItem
        {
            /// <summary>
            /// Each property in this group is a pass-through: its getter returns the private field
            /// named in it and its setter assigns that field. A field's type must match its
            /// property exactly for the class to compile.
            /// </summary>
            public List<long> action_categories { get { return actionCategories; } set { actionCategories = value; } }

            public List<long> action_words { get { return actionWords; } set { actionWords = value; } }

            public List<long> interest_categories { get { return excludedStoreIds; } set { excludedStoreIds = value; } }

            public List<long> interest_words { get { return interestWords; } set { interestWords = value; } }

            /// <summary>
            /// Holds a list of GeoLocationItem objects rather than plain ids, so callers build
            /// location entries as objects.
            /// </summary>
            public List<GeoLocationItem> geolocation { get { return geoLocations; } set { geoLocations = value; } }

            public List<long> aweme_fans_numbers { get { return awemeFansNumbers; } set { awemeFansNumbers = value; } }

            /// <summary>
            /// These int? filters stay null until set, which keeps an unset filter apart from an
            /// explicit 0.
            /// </summary>
            public int? filter_aweme_abnormal_active { get { return filterAwemeAbnormalActiveValue; } set { filterAwemeAbnormalActiveValue = value; } }

            public int? filter_aweme_fans_count { get { return filterAwemeFansCountValue; } set { filterAwemeFansCountValue = value; } }

            public int? filter_own_aweme_fans { get { return filterOwnAwemeFansValue; } set { filterOwnAwemeFansValue = value; } }

            public string quick_app_url { get { return creativeTitle; } set { creativeTitle = value; } }

            public string game_package_desc { get { return creativeImage; } set { creativeImage = value; } }

            /// <summary>
            /// Uses long? where the other numeric values in this part are int?, so values beyond
            /// the int range fit here.
            /// </summary>
            public long? game_package_batch_id { get { return gamePackageBatchIdValue; } set { gamePackageBatchIdValue = value; } }

            public List<string> game_package_thumbnail_ids { get { return creativeIds; } set { creativeIds = value; } }


            /// <summary>
            /// The type is a number while the next value is text, so callers must pass each in its
            /// own form.
            /// </summary>
            public int? dpa_recommend_type { get { return dpaRecommendTypeValue; } set { dpaRecommendTypeValue = value; } }

            public string advanced_creative_type { get { return advancedCreativeTypeText; } set { advancedCreativeTypeText = value; } }
        }

        /// <summary>
        /// Describes one DPA product target condition as four strings. All four are free text, so
        /// no format is checked here.
        /// </summary>
        public class DpaProductTarget
        {
            public string title { get; set; }
            public string type { get; set; }
            public string rule { get; set; }
            public string value { get; set; }
        }

        /// <summary>
        /// Holds the result of a create call. ad_id is long? so a response without an id leaves it
        /// null rather than 0.
        /// </summary>
        public class AdCreateRsp 
        {
            public long? ad_id { get; set; }
        }



        /// <summary>
        ///  修改广告组信息
        /// </summary>
        public partial class AdUpateItem
        {
            private double? roiGoal;
            private string openUrl;
            private long? audiencePackageId;
            private string externalUrl;
            private List<long> awemeFanAccounts;
            private List<long> awemeFanCategories;
            private List<string> awemeFanBehaviors;
            private string downloadType;
            private string downloadUrl;
            private string appType;
            private string packageName;
            private string androidOsv;
            private string iosOsv;
            private List<string> platform2;
            private List<long> appIds;
            private string downloadMode;
            private string categoryType;
            private List<int> dpaCategories;
            private List<int> dpaProducts;
            private string paramsType;
            private List<string> dpaExternalUrls;
            private string dpaExternalUrlField;
            private string dpaOpenUrlType;
            private List<string> dpaOpenUrls;
            private string dpaOpenUrlField;
            private int? dpaRecommendType;
            private int? dpaLocalAudience;
            private int? dpaLbs;
            private int? dpaCity;
            private int? dpaProvince;
            private string externalUrlParams;
            private string openUrlParams;
            private List<IncludeCustomActionsItem> includeCustomActions;
            private List<IncludeCustomActionsItem> excludeCustomActions;
            private List<long> retargetingTagsInclude;
            private string gender4;
            private List<string> age3;
            private List<string> carrier3;
            private List<string> deviceBrand;
            private List<string> articleCategory;
            private List<string> activateType;
            private string district4;
            private List<long> city3;
            private List<long> businessIds;
            private string locationType;
            private List<long> adTag;
            private List<long> interestTags;
            private string superiorPopularityType;
            private List<long> flowPackage;
            private List<long> excludeFlowPackage;
            private List<string> deviceType;
            private int? autoExtendEnabled;
            private List<string> autoExtendTargets;
            private List<int> launchPriceList;
            private string interestActionMode;
            private ActionItem actionItem;
            private List<string> actionScene;
            private int? actionDays;
            private List<long> actionCategories;
            private List<long> actionWords;
            private List<long> interestCategories;
            private List<GeoLocationItem> geolocationItems;
            private List<long> awemeFansNumbers;
            private int? filterAwemeAbnormalActive;
            private int? filterAwemeFansCount;
            private int? filterOwnAwemeFans;
            private long? gamePackageBatchId;
            private string quickAppUrl;
            private string gamePackageDesc;
            private List<string> gamePackageThumbnailIds;

            /// <summary>
            /// advertiser_id and ad_id are long? like the id in AdCreateRsp, so the id returned by
            /// a create call can be assigned here directly.
            /// </summary>
            public long? advertiser_id { get; set; }

            public long? ad_id { get; set; }
            public string name { get; set; }
            /// <summary>
            /// budget, bid and the CPA bids are double?, so decimal amounts fit and a null leaves
            /// that amount unset.
            /// </summary>
            public double? budget { get; set; }
            /// <summary>
            /// Start and end times are plain strings, so this class checks neither their format nor
            /// their order.
            /// </summary>
            public string start_time { get; set; }
            public string end_time { get; set; }
            /// <summary>
            /// schedule_type and schedule_time are strings too, with no link between them enforced
            /// here.
            /// </summary>
            public string schedule_type { get; set; }
            public string schedule_time { get; set; }
            public double? bid { get; set; }
            public double? cpa_bid { get; set; }
            public string flow_control_mode { get; set; }
            /// <summary>
            /// convert_id is a long? like the other ids, and null means no conversion id is given.
            /// </summary>
            public long? convert_id { get; set; }
            public string deep_bid_type { get; set; }
            public double? deep_cpabid { get; set; }
            /// <summary>
            /// hide_if_converted is a string while hide_if_exists below is an int?, so the two are
            /// set in different forms even though their names look alike.
            /// </summary>
            public string hide_if_converted { get; set; }

            public int? hide_if_exists { get; set; }
        }
    }
}
