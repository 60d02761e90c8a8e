/*
 * Defines plain data classes, nested in ToolsService, for request and response payloads: a
 * deep-bid read request and its result list, a conversion track-URL request, and an
 * audience-package query with its filter, paged response and per-package item, which holds a
 * nested audience object. None contains logic, and values move only through property getters and
 * setters. Some properties are auto-properties, while those in the partial classes forward to
 * private fields, so reading a public property returns whatever its field holds. Nullable members
 * let a caller leave a value unset rather than sending zero.
 */
using System;
using System.Collections.Generic;

using Prilarix.Common;

namespace QuaveNor.Toutiao.Api
{
    public partial class ToolsService : serviceBaisc
    {
        public partial class ToolsAdConvertDeepbidReadReq
        {
            /// <summary>
            /// Each of these four properties passes through to the deepBidTextA to deepBidTextD
            /// field of the same letter. Assigning delivery_range and reading it back returns the
            /// same string, and any other code of this partial class that uses those fields sees
            /// that same value.
            /// </summary>
            public string delivery_range { get { return deepBidTextA; } set { deepBidTextA = value; } }
            public string external_action { get { return deepBidTextB; } set { deepBidTextB = value; } }
            public string flow_control_mode { get { return deepBidTextC; } set { deepBidTextC = value; } }
            public string smart_bid_type { get { return deepBidTextD; } set { deepBidTextD = value; } }
        }

        public class ToolsAdConvertDeepbidReadRsp
        { 
            /// <summary>
            /// Stays null until assigned, so check it before iterating.
            /// </summary>
            public List<string>  success_list { get; set; }
        }

        public class ToolsAdConvertTrackUrlReq
        {
            public long advertiser_id { get; set; }
            /// <summary>
            /// Nullable so the conversion id can be left unset, unlike advertiser_id, which is a
            /// plain long and reads as 0 when never assigned.
            /// </summary>
            public Int64? convert_id { get; set; }
            public string action_track_url { get; set; }
            public string track_url { get; set; }
            public string video_play_track_url { get; set; }
            public string video_play_done_track_url { get; set; }
            public string video_play_effective_track_url { get; set; }
        }

        public class AudiencePackageGetReq
        {
            public long advertiser_id { get; set; }
            /// <summary>
            /// Filtering is a separate object, so leaving it unassigned leaves both of its strings
            /// unset together.
            /// </summary>
            public AudiencePackageGetFilter filtering { get; set; }
            /// <summary>
            /// Page and page_size are nullable, so null means the caller left them unset; for
            /// example, page = 2 with page_size left null sets only the page.
            /// </summary>
            public int? page { get; set; }
            public int? page_size { get; set; }
        }

        public class AudiencePackageGetFilter
        {
            public string landing_type { get; set; }
            public string delivery_range { get; set; }
        }

        public class AudiencePackageGetRsp
        {
            public PageInfo page_info { get; set; }
            /// <summary>
            /// A null list differs from an empty one: both hold no items, but only the empty list
            /// can be enumerated without a null check.
            /// </summary>
            public List<AudiencePackageItem> audience_packages { get; set; }
        }

        public class AudiencePackageItem
        {
            public long advertiser_id { get; set; }
            public long audience_package_id { get; set; }
            public string name { get; set; }
            public string description { get; set; }
            public string landing_type { get; set; }
            public string delivery_range { get; set; }
            /// <summary>
            /// An int rather than a bool, so any integer value is accepted as it stands.
            /// </summary>
            public int hide_if_exists { get; set; }
            public AudiencePackageAudience audience { get; set; }
        }

        public partial class AudiencePackageAudience
        {
            /// <summary>
            /// Backing fields for the public snake_case properties below; several carry suffixes,
            /// such as gender7 or age6, that the public names drop.
            /// </summary>
            private List<Int64> retargetingTags;
            private List<Int64> retargetingTagsExclude;
            private string gender7;
            private List<string> age6;
            private string androidOsv;
            private string iosOsv;
            private List<string> carrierList;
            private List<string> accessNetwork;
            private List<string> deviceBrand;
            private List<string> articleCategoryList;
            private List<string> activateType;
            private List<string> platform5;
            private List<Int64> appCategory;
            private List<Int64> appIdList;
            private List<Int64> launchPriceList;
            private string interestActionModeValue;
            private List<string> actionSceneList;
            /// <summary>
            /// Nullable ints such as this one keep an unset value distinct from an explicit 0.
            /// </summary>
            private int? actionDaysValue;
            private List<Int64> actionCategoryList;
            private List<Int64> actionWordList;
            private List<Int64> interestCategoryList;
            private List<Int64> interestWordList;
            private List<Int64> cityIdList;
            private List<Int64> businessIdList;
            private string districtName;
            private string locationTypeValue;
            private List<AdService.GeoLocationItem> geoLocations;
            private int? autoExtendEnabledValue;
            private List<string> autoExtendTargetList;
            private List<Int64> awemeFansNumberList;
            private int? filterAwemeAbnormalValue;
            private int? filterAwemeFansValue;
            private Int64? longValue1;
            private int? filterOwnAwemeFansValue;
            private List<BindInfo> bindInfoList;
            private string stringValue4;
            private List<int> flowPackageList;
            private List<int> excludeFlowPackageList;

            /// <summary>
            /// The public names differ from their fields, so setting gender actually stores the
            /// value in gender7. Renaming either side must keep each property and field pair
            /// linked.
            /// </summary>
            public List<Int64> retargeting_tags { get { return retargetingTags; } set { retargetingTags = value; } }
            public List<Int64> retargeting_tags_exclude { get { return retargetingTagsExclude; } set { retargetingTagsExclude = value; } }
            public string gender { get { return gender7; } set { gender7 = value; } }
            public List<string> age { get { return age6; } set { age6 = value; } }
            public string android_osv { get { return androidOsv; } set { androidOsv = value; } }
            public string ios_osv { get { return iosOsv; } set { iosOsv = value; } }
            public List<string> carrier { get { return carrierList; } set { carrierList = value; } }
            public List<string> ac { get { return accessNetwork; } set { accessNetwork = value; } }
            public List<string> device_brand { get { return deviceBrand; } set { deviceBrand = value; } }
            public List<string> article_category { get { return articleCategoryList; } set { articleCategoryList = value; } }
            public List<string> activate_type { get { return activateType; } set { activateType = value; } }
            public List<string> platform { get { return platform5; } set { platform5 = value; } }
            public List<Int64> app_category { get { return appCategory; } set { appCategory = value; } }
        }
    }
}
