/*
 * Declares a set of targeting, product and audience settings on an ad-creation item as plain
 * get/set properties with no logic of their own. Its strings, lists and nullable numbers all start
 * as null until a caller assigns them, so an unset field stays distinct from an empty list or a
 * zero.
 */
using System.Collections.Generic;

namespace QuaveNor.Toutiao.Api
{
    public partial class AdService : serviceBaisc
    { 
	public partial class AdCreateItem {
		public string android_osv { get; set; } 
		public string ios_osv { get; set; } 
		public List<string> platform { get; set; } 
		public string app_behavior_target { get; set; } 
		public List<long> app_category { get; set; } 
		public List<long> app_ids { get; set; } 
		public string download_mode { get; set; } 
		/// <summary>
		/// Being long?, this stays null when unset, so 0 is a real assigned value rather than a
		/// default.
		/// </summary>
		public long? product_platform_id { get; set; } 
		public string category_type { get; set; } 
		public List<int> dpa_categories { get; set; } 
		public List<int> dpa_products { get; set; } 
		public string dpa_adtype { get; set; } 
		public string params_type { get; set; } 
		public List<string> dpa_external_urls { get; set; } 
		public string dpa_external_url_field { get; set; } 
		public string dpa_open_url_type { get; set; } 
		public List<string> dpa_open_urls { get; set; } 
		public string dpa_open_url_field { get; set; } 
		public List<DpaProductTarget> dpa_product_target { get; set; } 
		/// <summary>
		/// These four int? fields default to null rather than 0, so a flag nobody set differs from
		/// one set to 0.
		/// </summary>
		public int? dpa_local_audience { get; set; } 
		public int? dpa_lbs { get; set; } 
		public int? dpa_city { get; set; } 
		public int? dpa_province { get; set; } 
		public string external_url_params { get; set; } 
		public string open_url_params { get; set; } 
		/// <summary>
		/// Both the include and exclude lists hold the same element type, IncludeCustomActionsItem,
		/// so one item shape serves either list.
		/// </summary>
		public List<IncludeCustomActionsItem> include_custom_actions { get; set; } 
		public List<IncludeCustomActionsItem> exclude_custom_actions { get; set; } 
		public string storepro_unit { get; set; } 
		public string store_type { get; set; } 
		public List<int> advertiser_store_ids { get; set; } 
		public int? storepro_pack_id { get; set; } 
		public List<string> external_actions { get; set; } 
		/// <summary>
		/// The include and exclude tag lists are separate, and nothing here stops the same id from
		/// appearing in both.
		/// </summary>
		public List<long> retargeting_tags_include { get; set; } 
		public List<long> retargeting_tags_exclude { get; set; } 
		public string gender { get; set; } 
		public List<string> age { get; set; } 
		public List<string> carrier { get; set; } 
		public List<string> ac { get; set; } 
		public List<string> device_brand { get; set; } 
		public List<string> article_category { get; set; } 
		public List<string> activate_type { get; set; } 
		public string district { get; set; } 
		public List<long> city { get; set; } 
		public List<long> business_ids { get; set; } 
		public string location_type { get; set; } 
		public List<long> ad_tag { get; set; } 
		public List<long> interest_tags { get; set; } 
		public string superior_popularity_type { get; set; } 
		public List<long> flow_package { get; set; } 
		public List<long> exclude_flow_package { get; set; } 
		public List<string> device_type { get; set; } 
		/// <summary>
		/// This is int?, not bool, so any integer may be assigned and no range is enforced here.
		/// </summary>
		public int? auto_extend_enabled { get; set; } 
		public List<string> auto_extend_targets { get; set; } 
		/// <summary>
		/// No length or order is enforced on this list.
		/// </summary>
		public List<int> launch_price { get; set; } 
		public string interest_action_mode { get; set; } 
		/// <summary>
		/// A single ActionItem, with action_scene and action_days kept as separate sibling
		/// properties rather than inside it.
		/// </summary>
		public ActionItem action { get; set; } 
		public List<string> action_scene { get; set; } 
		public int? action_days { get; set; } 
	}
	}
}
