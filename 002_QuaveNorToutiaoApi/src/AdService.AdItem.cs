/*
 * Declares two nested data classes inside the partial AdService class, carrying values only and no
 * behaviour. AdItem has public auto-properties for an ad's settings, and its audience property
 * nests an AudienceItem. AudienceItem pairs many private fields with a few public properties. No
 * member here checks, converts or links values, so any validation or defaulting has to happen in
 * the code that fills or reads these objects.
 */
using Prilarix.Common;
using System;
using System.Collections.Generic;

namespace QuaveNor.Toutiao.Api
{
    public partial class AdService : serviceBaisc
    {
        public partial class AdItem
        {

            /// <summary>
            /// Nullable value types let an unset number stay null instead of collapsing to 0, so a
            /// missing value can be told apart from a real zero.
            /// </summary>
            public double? roi_goal { get; set; }
            /// <summary>
            /// Both timestamps are nullable, so an item with no recorded create or modify time
            /// holds null rather than DateTime.MinValue.
            /// </summary>
            public DateTime? ad_modify_time { get; set; }
            public DateTime? ad_create_time { get; set; }
            public string status { get; set; }
            public string learning_phase { get; set; }
            public string hide_if_converted { get; set; }
            public int? hide_if_exists { get; set; }
            public string opt_status { get; set; }


            public string flow_control_mode { get; set; }
            /// <summary>
            /// No list property has an initializer, so each starts as null rather than empty; code
            /// that enumerates them must check for null first.
            /// </summary>
            public List<string> inventory_type { get; set; }
            public List<string> external_actions { get; set; }
            public List<int> advertiser_store_ids { get; set; }
            public string open_url { get; set; }
            public string download_type { get; set; }
            public string external_url { get; set; }
            public string download_url { get; set; }

            public string app_type { get; set; }
            public string download_mode { get; set; }
            public long? product_platform_id { get; set; }

            public string dpa_adtype { get; set; }
            public List<string> dpa_external_urls { get; set; }
            public List<string> dpa_open_urls { get; set; }
            public string category_type { get; set; }
            public List<int> dpa_categories { get; set; }
            public List<int> dpa_products { get; set; }
            public string external_url_params { get; set; }
            public string open_url_params { get; set; }
            public string unique_fk { get; set; }
            /// <summary>
            /// This is long? and null when unset, while AudienceItem.audience_package_id is a plain
            /// long that defaults to 0, so the two can disagree about whether an id is present.
            /// </summary>
            public long? audience_package_id { get; set; }
            public AudienceItem audience { get; set; }
            public long? game_package_batch_id { get; set; }
            public string quick_app_url { get; set; }
            public string advanced_creative_type { get; set; }
            public string game_package_desc { get; set; }
            public List<string> game_package_thumbnail_ids { get; set; }

            public PageInfo page_info { get; set; }

            public string schedule_type { get; set; }
            /// <summary>
            /// Stored as a raw string with no format check here, so any parsing happens in the
            /// callers.
            /// </summary>
            public string schedule_time { get; set; }
            public DateTime? start_time { get; set; }
            public DateTime? end_time { get; set; }
            public string deep_bid_type { get; set; }
            public double? deep_cpabid { get; set; }


        }

        public partial class AudienceItem
        {
            /// <summary>
            /// These private fields can be read or written only by code within AudienceItem's own
            /// declarations, which the partial modifier allows to be split.
            /// </summary>
            private List<GeoLocationItem> geoLocationItems;
            private List<long> fansNumberList;
            private int? abnormalActiveFilter;
            private int? fansCountFilter;
            private int? ownFansFilter;
            private int? ownAwemeCount;
            private List<long> includedTagIds;
            private List<long> excludedTagIds;
            private string genderCode;
            private List<string> ageRanges;
            private string androidVersion;
            private string iosVersion;
            private List<string> accessTypes;
            private List<string> deviceBrands;
            private List<string> articleCategories;
            private List<string> platforms;
            private List<string> carrierNames;
            private List<long> adTagIds;
            private List<string> activateTypeNames;
            private List<long> interestTagIds;
            private string locationKind;
            private string districtCode;
            /// <summary>
            /// Unlike the list fields, this is a fixed-length array once created.
            /// </summary>
            private int[] cityCodes;
            private List<long> businessIdList;
            private string appBehaviorGoal;
            private List<long> appCategoryIds;
            private List<long> appIdList;
            private int? localAudienceFlag;
            private List<IncludeCustomActionsItem> includeActionList;
            private List<IncludeCustomActionsItem> excludeActionList;
            private string popularityType;
            private List<long> flowPackageIds;
            private List<long> excludedFlowIds;
            private List<string> deviceTypeNames;
            private int? autoExtendFlag;
            private List<string> autoExtendTargetNames;
            private List<long> fanAccountIds;
            private List<string> fanBehaviorNames;
            private string durationText;

            /// <summary>
            /// A non-nullable long, so an unset id reads as 0.
            /// </summary>
            public long audience_package_id { get; set; }
            public List<int> launch_price { get; set; }
            /// <summary>
            /// String and Int64 below are the same types as string and long.
            /// </summary>
            public String interest_action_mode { get; set; }
            public ActionItem action { get; set; }
            public List<Int64> interest_categories { get; set; }
            public List<Int64> interest_words { get; set; }



        }

    }
}
