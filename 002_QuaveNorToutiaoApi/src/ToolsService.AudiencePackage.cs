/*
 * Holds audience-package request data as property wrappers nested in ToolsService:
 * AudiencePackageAudience carries targeting settings, BindInfo holds one ad id, and
 * AudiencePackageCreateReq carries the fields of a create request. Every property only reads or
 * writes one field, with no checks, conversion or defaults beyond those of the field type. List
 * properties return the stored list itself, so a caller that edits a returned list changes the
 * object. In AudiencePackageAudience every value-type setting is nullable, so unset can be told
 * from zero, while the create request uses plain long for advertiser_id and auto_extend_enabled,
 * which start at 0.
 */
using System.Collections.Generic;

namespace QuaveNor.Toutiao.Api
{
	public partial class ToolsService : serviceBaisc
	{
		public partial class AudiencePackageAudience
		{
			/// <summary>
			/// app_ids and the other list properties accept null or an empty list alike; nothing
			/// here tells the two apart, copies the values or removes duplicates.
			/// </summary>
			public List<long> app_ids
			{
				get { return appIdList; }
				set { appIdList = value; }
			}

			/// <summary>
			/// launch_price has the same name and type on AudiencePackageCreateReq, so a value can
			/// be assigned across with no conversion; interest_action_mode, action_scene and
			/// auto_extend_targets match the same way.
			/// </summary>
			public List<long> launch_price
			{
				get { return launchPriceList; }
				set { launchPriceList = value; }
			}

			public string interest_action_mode
			{
				get { return interestActionModeValue; }
				set { interestActionModeValue = value; }
			}

			public List<string> action_scene
			{
				get { return actionSceneList; }
				set { actionSceneList = value; }
			}

			/// <summary>
			/// action_days is int?, so null leaves the setting unset while 0 is a value of its own.
			/// </summary>
			public int? action_days
			{
				get { return actionDaysValue; }
				set { actionDaysValue = value; }
			}

			public List<long> action_categories
			{
				get { return actionCategoryList; }
				set { actionCategoryList = value; }
			}

			public List<long> action_words
			{
				get { return actionWordList; }
				set { actionWordList = value; }
			}

			public List<long> interest_categories
			{
				get { return interestCategoryList; }
				set { interestCategoryList = value; }
			}

			public List<long> interest_words
			{
				get { return interestWordList; }
				set { interestWordList = value; }
			}

			public List<long> city
			{
				get { return cityIdList; }
				set { cityIdList = value; }
			}

			public List<long> business_ids
			{
				get { return businessIdList; }
				set { businessIdList = value; }
			}

			public string district
			{
				get { return districtName; }
				set { districtName = value; }
			}

			public string location_type
			{
				get { return locationTypeValue; }
				set { locationTypeValue = value; }
			}

			public List<AdService.GeoLocationItem> geolocation
			{
				get { return geoLocations; }
				set { geoLocations = value; }
			}

			/// <summary>
			/// auto_extend_enabled is int? here but long on AudiencePackageCreateReq, so copying it
			/// across needs a cast or GetValueOrDefault, and a null here then becomes 0 there.
			/// </summary>
			public int? auto_extend_enabled
			{
				get { return autoExtendEnabledValue; }
				set { autoExtendEnabledValue = value; }
			}

			public List<string> auto_extend_targets
			{
				get { return autoExtendTargetList; }
				set { autoExtendTargetList = value; }
			}

			public List<long> aweme_fans_numbers
			{
				get { return awemeFansNumberList; }
				set { awemeFansNumberList = value; }
			}

			public int? filter_aweme_abnormal_active
			{
				get { return filterAwemeAbnormalValue; }
				set { filterAwemeAbnormalValue = value; }
			}

			public int? filter_aweme_fans_count
			{
				get { return filterAwemeFansValue; }
				set { filterAwemeFansValue = value; }
			}

			/// <summary>
			/// own_aweme_number is backed by longValue1 and stays null until it is set.
			/// </summary>
			public long? own_aweme_number
			{
				get { return longValue1; }
				set { longValue1 = value; }
			}

			public int? filter_own_aweme_fans
			{
				get { return filterOwnAwemeFansValue; }
				set { filterOwnAwemeFansValue = value; }
			}

			/// <summary>
			/// Each BindInfo entry in bind_info carries one ad_id.
			/// </summary>
			public List<BindInfo> bind_info
			{
				get { return bindInfoList; }
				set { bindInfoList = value; }
			}

			/// <summary>
			/// superior_popularity_type reads and writes stringValue4 with no check on the text.
			/// </summary>
			public string superior_popularity_type
			{
				get { return stringValue4; }
				set { stringValue4 = value; }
			}

			/// <summary>
			/// flow_package and exclude_flow_package use separate lists, so one number can sit in
			/// both; nothing here checks for overlap.
			/// </summary>
			public List<int> flow_package
			{
				get { return flowPackageList; }
				set { flowPackageList = value; }
			}

			public List<int> exclude_flow_package
			{
				get { return excludeFlowPackageList; }
				set { excludeFlowPackageList = value; }
			}
		}

		/// <summary>
		/// ad_id is a plain long, so a BindInfo created without setting it carries 0.
		/// </summary>
		public class BindInfo
		{
			private long adIdValue;

			public long ad_id
			{
				get { return adIdValue; }
				set { adIdValue = value; }
			}
		}

		public partial class AudiencePackageCreateReq
		{
			/// <summary>
			/// advertiserIdValue starts at 0, so a request built without setting advertiser_id
			/// still holds 0 rather than no value.
			/// </summary>
			private long advertiserIdValue;

			private string campaignName;

			private string campaignDescription;

			private string landingTypeValue;

			private string deliveryRangeValue;

			private List<long> retargetingTagList;

			private List<long> retargetingTagExcludeList;

			private string genderFilter;

			private List<string> ageRangeList;

			private string androidOsvValue;

			private string iosOsvValue;

			private List<string> carrierTargetList;

			private List<string> networkTypeList;

			private List<string> deviceBrandList;

			private List<string> articleCategoryList;

			private List<string> activateTypeList;

			private List<string> platformTargetList;

			/// <summary>
			/// autoExtendEnabledValue is a plain long, so it always holds a value and starts at 0.
			/// </summary>
			private long autoExtendEnabledValue;

			private List<string> autoExtendTargetList;

			private List<long> launchPriceList;

			private string interestActionModeValue;

			private List<string> actionSceneList;

			private int? actionDays;

			private List<long> actionCategories;

			private List<long> actionWords;

			private List<long> interestCategories;

			private List<long> interestWords;

			private List<long> city6;

			private List<long> businessIds;

			private string district7;

			private string locationType;

			private List<AdService.GeoLocationItem> geolocation5;

			private List<long> awemeFansNumbers;

			private int? filterAwemeAbnormalActive;

			private int? filterAwemeFansCount;

			private int? filterOwnAwemeFans;

			private List<long> awemeFanAccounts;

			private List<long> awemeFanCategories;

			private List<string> awemeFanBehaviors;

			private int? extraIntValue;

			/// <summary>
			/// 广告主ID
			/// </summary>
			public long advertiser_id
			{
				get { return advertiserIdValue; }
				set { advertiserIdValue = value; }
			}

			public string name
			{
				get { return campaignName; }
				set { campaignName = value; }
			}

			public string description
			{
				get { return campaignDescription; }
				set { campaignDescription = value; }
			}

			public string landing_type
			{
				get { return landingTypeValue; }
				set { landingTypeValue = value; }
			}

			public string delivery_range
			{
				get { return deliveryRangeValue; }
				set { deliveryRangeValue = value; }
			}

			/// <summary>
			/// retargeting_tags and retargeting_tags_exclude are separate lists; nothing here stops
			/// one id from appearing in both.
			/// </summary>
			public List<long> retargeting_tags
			{
				get { return retargetingTagList; }
				set { retargetingTagList = value; }
			}

			public List<long> retargeting_tags_exclude
			{
				get { return retargetingTagExcludeList; }
				set { retargetingTagExcludeList = value; }
			}

			public string gender
			{
				get { return genderFilter; }
				set { genderFilter = value; }
			}

			public List<string> age
			{
				get { return ageRangeList; }
				set { ageRangeList = value; }
			}

			/// <summary>
			/// android_osv and ios_osv are plain strings with no format check here.
			/// </summary>
			public string android_osv
			{
				get { return androidOsvValue; }
				set { androidOsvValue = value; }
			}

			public string ios_osv
			{
				get { return iosOsvValue; }
				set { iosOsvValue = value; }
			}

			public List<string> carrier
			{
				get { return carrierTargetList; }
				set { carrierTargetList = value; }
			}

			public List<string> ac
			{
				get { return networkTypeList; }
				set { networkTypeList = value; }
			}

			public List<string> device_brand
			{
				get { return deviceBrandList; }
				set { deviceBrandList = value; }
			}

			public List<string> article_category
			{
				get { return articleCategoryList; }
				set { articleCategoryList = value; }
			}

			public List<string> activate_type
			{
				get { return activateTypeList; }
				set { activateTypeList = value; }
			}

			public List<string> platform
			{
				get { return platformTargetList; }
				set { platformTargetList = value; }
			}

			/// <summary>
			/// Unlike the int? of the same name on AudiencePackageAudience, this property cannot be
			/// left unset: a request that never sets it carries 0.
			/// </summary>
			public long auto_extend_enabled
			{
				get { return autoExtendEnabledValue; }
				set { autoExtendEnabledValue = value; }
			}

			public List<string> auto_extend_targets
			{
				get { return autoExtendTargetList; }
				set { autoExtendTargetList = value; }
			}

			public List<long> launch_price
			{
				get { return launchPriceList; }
				set { launchPriceList = value; }
			}

			public string interest_action_mode
			{
				get { return interestActionModeValue; }
				set { interestActionModeValue = value; }
			}

			public List<string> action_scene
			{
				get { return actionSceneList; }
				set { actionSceneList = value; }
			}
		}
	}
}
