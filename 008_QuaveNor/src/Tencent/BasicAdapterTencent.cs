/*
 * Converts data between the program's own model objects and the request and response objects of
 * the Tencent advertising API, whose members use snake_case names. The static Get methods mostly
 * build API objects from model objects, and the instance To methods mostly build model objects
 * from API objects, so one shape of data can go out and come back through a matching pair. Each
 * converter returns null for a null argument, hands every nested object or array to the sibling
 * converter for that type, and maps arrays element by element, keeping their length and order. Two
 * small parsers turn a comma-separated string into an array and a fixed-length digit string into a
 * seven-entry weekly schedule, and the two region methods pass region codes to RegionManager with
 * the Tencent platform. The class declares no fields of its own, so calls do not depend on each
 * other and may be made in any order.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Runtime.CompilerServices;
using QuaveNor.Model;
using QuaveNor.Tencent.Api;
using static QuaveNor.Tencent.Api.AccountService;
using static QuaveNor.Tencent.Api.AdcreativesService;
using static QuaveNor.Tencent.Api.AdgroupsService;
using QuaveNor.Tencent.MyEnum;
using MyConvert = Prilarix.Common.MyConvert;

namespace QuaveNor.Tencent
{
    // The model's Keyword, not the Keyword API class of the enclosing namespace.
    using Keyword = QuaveNor.Model.Keyword;
    using Adcreative_TemplateType = QuaveNor.Tencent.Api.AdcreativesService.Adcreative_TemplateType;
    using Adcreative_ElementsType = QuaveNor.Tencent.Api.AdcreativesService.Adcreative_ElementsType;
    using Enum_PropertyType = QuaveNor.Tencent.Api.AdcreativesService.Enum_PropertyType;
    using Array_PropertyType = QuaveNor.Tencent.Api.AdcreativesService.Array_PropertyType;
    using Struct_PropertyType = QuaveNor.Tencent.Api.AdcreativesService.Struct_PropertyType;
    using Text_RestrictionType = QuaveNor.Tencent.Api.AdcreativesService.Text_RestrictionType;
    using Image_RestrictionType = QuaveNor.Tencent.Api.AdcreativesService.Image_RestrictionType;
    using Url_RestrictionType = QuaveNor.Tencent.Api.AdcreativesService.Url_RestrictionType;
    using corporate = QuaveNor.Tencent.Api.AdcreativesService.corporate;
    /// <summary>
    /// Tencent-specific adapter on top of BasicAdapter&lt;T&gt;; apart from the constructor and the
    /// region override, its members are conversion helpers that read only their argument, which
    /// lets the static ones be called from derived classes without an instance.
    /// </summary>
    public class BasicAdapterTencent<T> : BasicAdapter<T>
    {
        /// <summary>
        /// Hands the wrapped value to the base constructor unchanged. NoInlining, which every
        /// method here carries, stops the JIT from inlining the method into its callers, so each
        /// one keeps its own stack frame.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public BasicAdapterTencent(T value) : base(value)
        {
        }

        /// <summary>
        /// Overrides the base hook by asking RegionManager.ToCodeArray to translate the given
        /// region numbers for the Tencent platform; handling of null, empty or unknown entries is
        /// left entirely to RegionManager.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override int[] ToRegionTarget(int[] datas)
        {
            // The cast from Prilarix.Common.EPlatform to the local EPlatform keeps the underlying
            // number, so both enums must give Tencent the same value or RegionManager receives
            // another platform.
            return RegionManager.ToCodeArray((EPlatform)Prilarix.Common.EPlatform.Tencent, datas);
        }

        /// <summary>
        /// Static companion that calls RegionManager.GetCodeArray instead of ToCodeArray, with the
        /// same platform cast, so derived code can use it without an adapter instance.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected static int[] GetRegionTarget(int[] datas)
        {
            return RegionManager.GetCodeArray((EPlatform)Prilarix.Common.EPlatform.Tencent, datas);
        }

        /// <summary>
        /// Splits a comma-separated string into its parts; for example "a,,b," gives ["a", "b"]
        /// because empty entries are removed, and ",," gives an empty array.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected string[] ToArray(string data)
        {
            // Null and the empty string both give null rather than an empty array, so callers must
            // check for null; spaces are not trimmed, so "a, b" gives "a" and " b".
            if (string.IsNullOrEmpty(data)) return null;
            return data.Split(new[] { "," }, StringSplitOptions.RemoveEmptyEntries);
        }

        /// <summary>
        /// Builds the API revised-creative object: the element data is assigned as it stands and
        /// the nested page spec goes through GetRevisedPageSpec.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected static revisedAdcreativeSpec GetRevisedAdcreativeSpec(RevisedAdcreativeSpec data)
        {
            // A null model gives null rather than an empty API object; every converter below
            // starts with the same check, so optional parts can be passed straight through from
            // one converter to the next.
            if (data == null) return null;
            return new revisedAdcreativeSpec
            {
                revised_adcreative_elements = data.RevisedAdcreativeElements,
                revised_page_spec = GetRevisedPageSpec(data.RevisedPageSpec)
            };
        }

        /// <summary>
        /// Copies the page id and page URL into the API revised-page object; ToRevisedPageSpec is
        /// the reverse.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected static revisedPageSpec GetRevisedPageSpec(RevisedPageSpec data)
        {
            if (data == null) return null;
            return new revisedPageSpec
            {
                page_id = data.PageId,
                page_url = data.PageUrl
            };
        }

        /// <summary>
        /// Copies the seven floating-zone values, switches included, one to one into the API
        /// object; ToFloatingZone maps the same seven back.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected static floatingZone GetFloatingZone(FloatingZone data)
        {
            if (data == null) return null;
            return new floatingZone
            {
                floating_zone_switch = data.FloatingZoneSwitch,
                floating_zone_image_id = data.FloatingZoneImageId,
                floating_zone_name = data.FloatingZoneName,
                floating_zone_desc = data.FloatingZoneDesc,
                floating_zone_button_text = data.FloatingZoneButtonText,
                floating_zone_show_app_property_switch = data.FloatingZoneShowAppPropertySwitch,
                marketing_pendant_image_id = data.MarketingPendantImageId
            };
        }

        /// <summary>
        /// Sends the end page type as the text of its ToString call; ToVideoEndPage reads that text
        /// back with EnumHelper.Parse&lt;EEndPageType&gt; and casts the result to int.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected static videoEndPage GetVideoEndPage(VideoEndPage data)
        {
            if (data == null) return null;
            return new videoEndPage
            {
                end_page_id = data.EndPageId,
                end_page_type = data.EndPageType.ToString()
            };
        }

        /// <summary>
        /// Both the model and the API namespaces declare a ShareContentSpecType, so the parameter
        /// and the return type are fully qualified to select the right one.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected static Api.AdcreativesService.ShareContentSpecType GetShareContentSpecType(QuaveNor.Model.ShareContentSpecType data)
        {
            if (data == null) return null;
            return new Api.AdcreativesService.ShareContentSpecType
            {
                share_title = data.ShareTitle,
                share_description = data.ShareDescription
            };
        }

        /// <summary>
        /// The quantity mode is sent as its ToString text while the catalog id and source are
        /// assigned as they are; ToDynamicAdcreativeSpecType parses the text back as EProductMdode.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected static Dynamic_Adcreative_SpecType GetDynamicAdcreativeSpecType(DynamicAdcreativeSpecType data)
        {
            if (data == null) return null;
            return new Dynamic_Adcreative_SpecType
            {
                product_catalog_id = data.ProductCatalogId,
                product_items_quantity_mode = data.ProductItemsQuantityMode.ToString(),
                product_source = data.ProductSource
            };
        }

        /// <summary>
        /// Builds the same miniGameSpec shape as GetMiniGameSpec, carrying only the tracking
        /// parameter; GetLinkPageSpec calls this one, while GetPageSpecType calls GetMiniGameSpec.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected static Api.AdcreativesService.miniGameSpec GetLinkMiniGameSpec(MiniGameSpec data)
        {
            if (data == null) return null;
            return new Api.AdcreativesService.miniGameSpec
            {
                mini_game_tracking_parameter = data.MiniGameTrackingParameter
            };
        }

        /// <summary>
        /// Builds the API link page from the page id and URL plus the nested mini program and mini
        /// game specs; each nested converter returns null on its own, so either can be absent while
        /// the link page is still built.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected static Api.AdcreativesService.linkPageSpec GetLinkPageSpec(LinkPageSpec data)
        {
            if (data == null) return null;
            return new Api.AdcreativesService.linkPageSpec
            {
                page_id = data.PageId,
                page_url = data.PageUrl,
                mini_program_spec = GetMiniProgramSpec(data.MiniProgramSpec),
                mini_game_spec = GetLinkMiniGameSpec(data.MiniGameSpec)
            };
        }

        /// <summary>
        /// Same mapping as GetLinkPageSpec, but produces the API PageSpecType; both namespaces
        /// declare a PageSpecType, hence the full qualification.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected static Api.AdcreativesService.PageSpecType GetPageSpecType(QuaveNor.Model.PageSpecType data)
        {
            if (data == null) return null;
            return new Api.AdcreativesService.PageSpecType
            {
                page_id = data.PageId,
                page_url = data.PageUrl,
                mini_program_spec = GetMiniProgramSpec(data.MiniProgramSpec),
                mini_game_spec = GetMiniGameSpec(data.MiniGameSpec)
            };
        }

        /// <summary>
        /// Carries the single tracking parameter into the API mini game object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected static Api.AdcreativesService.miniGameSpec GetMiniGameSpec(MiniGameSpec data)
        {
            if (data == null) return null;
            return new Api.AdcreativesService.miniGameSpec
            {
                mini_game_tracking_parameter = data.MiniGameTrackingParameter
            };
        }

        /// <summary>
        /// Copies the mini program id and path; shared by both page-spec converters, so a change
        /// here affects link pages and normal pages alike.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected static miniProgramSpec GetMiniProgramSpec(MiniProgramSpec data)
        {
            if (data == null) return null;
            return new miniProgramSpec
            {
                mini_program_id = data.MiniProgramId,
                mini_program_path = data.MiniProgramPath
            };
        }

        /// <summary>
        /// Wraps the converted site-set package array in the API bid-adjustment object; a null
        /// package array stays null inside a non-null adjustment.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected static bidAdjustment GetBidAdjustment(BidAdjustment data)
        {
            if (data == null) return null;
            return new bidAdjustment
            {
                site_set_package = GetSiteSetPackage(data.SiteSetPackage)
            };
        }

        /// <summary>
        /// Converts each package in order into a new array of the same length; an empty input gives
        /// an empty array, not null, and every element must be non-null because its members are
        /// read directly.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected static siteSetPackage[] GetSiteSetPackage(SiteSetPackage[] data)
        {
            if (data == null) return null;
            // Sized to the input, so index i of the result always corresponds to index i of the
            // input; for example two packages give two API packages in the same order.
            var temps = new siteSetPackage[data.Length];
            for (int i = 0; i < data.Length; i++)
            {
                temps[i] = new siteSetPackage()
                {
                    site_set = data[i].SiteSet,
                    bid_coefficient = data[i].BidCoefficient,
                    deep_bid_coefficient = data[i].DeepBidCoefficient
                };
            }
            return temps;
        }

        /// <summary>
        /// Builds the API deep-conversion object from the conversion type and two optional
        /// sub-specs, each converted on its own, so one can be null while the other is set.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected static deePconversionSpec GetDeePconversionSpec(DeePconversionSpec data)
        {
            if (data == null) return null;
            return new deePconversionSpec
            {
                deep_conversion_type = data.DeepConversionType,
                deep_conversion_behavior_spec = GetDeepConversionBehaviorSpec(data.DeepConversionBehaviorSpec),
                deep_conversion_worth_spec = GetDeepConversionWorthSpec(data.DeepConversionWorthSpec)
            };
        }

        /// <summary>
        /// Copies the behavior goal and its bid amount into the API object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected static deepConversionBehaviorSpec GetDeepConversionBehaviorSpec(DeepConversionBehaviorSpec data)
        {
            if (data == null) return null;
            return new deepConversionBehaviorSpec
            {
                goal = data.Goal,
                bid_amount = data.BidAmount
            };
        }

        /// <summary>
        /// Copies the worth goal and the expected ROI into the API object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected static deepConversionWorthSpec GetDeepConversionWorthSpec(DeepConversionWorthSpec data)
        {
            if (data == null) return null;
            return new deepConversionWorthSpec()
            {
                goal = data.Goal,
                expected_roi = data.ExpectedRoi
            };
        }

        /// <summary>
        /// Unlike the creative-level dynamic spec, product_mode is assigned as it is here, with no
        /// conversion to text.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected static Dynamic_Ad_SpecType GetDynamicAdSpecType(DynamicAdSpecType data)
        {
            if (data == null) return null;
            return new Dynamic_Ad_SpecType
            {
                product_catalog_id = data.ProductCatalogId,
                product_mode = data.ProductMode,
                product_source = data.ProductSource
            };
        }

        /// <summary>
        /// Maps each action set's type and id into the AdgroupsService element type, keeping order
        /// and length; elements must be non-null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected static Api.AdgroupsService.Adgroup_user_action_sets[] GetAdgroupUserActionSets(AdgroupUserActionSets[] data)
        {
            if (data == null) return null;
            var temps = new Api.AdgroupsService.Adgroup_user_action_sets[data.Length];
            for (int i = 0; i < data.Length; i++)
            {
                temps[i] = new Api.AdgroupsService.Adgroup_user_action_sets
                {
                    type = data[i].Type,
                    id = data[i].Id
                };
            }
            return temps;
        }

        /// <summary>
        /// Same type-and-id mapping as GetAdgroupUserActionSets, but into the separate
        /// Adgroup_User_Action_SetsType API type.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected static Adgroup_User_Action_SetsType[] GetAdgroupUserActionSetsType(AdgroupUserActionSetsType[] data)
        {
            if (data == null) return null;
            var temps = new Adgroup_User_Action_SetsType[data.Length];
            for (int i = 0; i < data.Length; i++)
            {
                temps[i] = new Adgroup_User_Action_SetsType
                {
                    type = data[i].Type,
                    id = data[i].Id
                };
            }
            return temps;
        }

        /// <summary>
        /// Copies the seven scene settings, union packages and their exclusions included, field for
        /// field.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected static scene_spec GetSceneSpec(SceneSpec data)
        {
            if (data == null) return null;
            return new scene_spec
            {
                mobile_union = data.MobileUnion,
                exclude_mobile_union = data.ExcludeMobileUnion,
                mobile_union_industry = data.MobileUnionIndustry,
                union_position_package = data.UnionPositionPackage,
                exclude_union_position_package = data.ExcludeUnionPositionPackage,
                tencent_news = data.TencentNews,
                display_scene = data.DisplayScene
            };
        }

        /// <summary>
        /// Builds the full API targeting object: plain values are assigned directly and every
        /// nested part goes through its own converter. Age and temperature both use GetTemperature,
        /// since the age ranges are sent as the same min/max element type. The keyword, app
        /// behavior, paid-user and deprecated fields that ToTargeting reads back are not set here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected static targeting GetTargeting(Targeting data)
        {
            if (data == null) return null;
            return new targeting
            {
                age = GetTemperature(data.Age),
                gender = data.Gender,
                education = data.Education,
                marital_status = data.MaritalStatus,
                working_status = data.WorkingStatus,
                geo_location = GetGeoLocation(data.GeoLocation),
                user_os = data.UserOs,
                new_device = data.NewDevice,
                device_price = data.DevicePrice,
                device_brand_model = GetDeviceBrandModel(data.DeviceBrandModel),
                network_type = data.NetworkType,
                network_operator = data.NetworkOperator,
                network_scene = data.NetworkScene,
                dressing_index = data.DressingIndex,
                uv_index = data.UvIndex,
                makeup_index = data.MakeupIndex,
                climate = data.Climate,
                temperature = GetTemperature(data.Temperature),
                air_quality_index = data.AirQualityIndex,
                app_install_status = data.AppInstallStatus,
                consumption_status = data.ConsumptionStatus,
                game_consumption_level = data.GameConsumptionLevel,
                residential_community_price = GetResidentialCommunityPrice(data.ResidentialCommunityPrice),
                financial_situation = data.FinancialSituation,
                consumption_type = data.ConsumptionType,
                wechat_ad_behavior = GetWechatAdBehavior(data.WechatAdBehavior),
                custom_audience = data.CustomAudience,
                excluded_custom_audience = data.ExcludedCustomAudience,
                behavior_or_interest = GetBehaviorOrInterest(data.BehaviorOrInterest),
                wechat_official_account_category = data.WechatOfficialAccountCategory,
                mobile_union_category = data.MobileUnionCategory,
                business_interest = data.BusinessInterest,
                mini_game_qq_status = data.MiniGameQqStatus,
                excluded_converted_audience = GetExcludedConvertedAudience(data.ExcludedConvertedAudience)
            };
        }

        /// <summary>
        /// Turns each Min/Max pair into an API temperature element; for example [{Min = 18, Max =
        /// 30}] gives one element with min 18 and max 30. GetTargeting uses it for both the age and
        /// the temperature ranges.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected static temperature[] GetTemperature(Temperature[] data)
        {
            if (data == null) return null;
            var temps = new temperature[data.Length];
            for (int i = 0; i < data.Length; i++)
            {
                temps[i] = new temperature()
                {
                    min = data[i].Min,
                    max = data[i].Max
                };
            }
            return temps;
        }

        /// <summary>
        /// Copies the excluded dimension and the conversion behavior list into the API object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected static excluded_converted_audience GetExcludedConvertedAudience(ExcludedConvertedAudience data)
        {
            if (data == null) return null;
            return new excluded_converted_audience
            {
                excluded_dimension = data.ExcludedDimension,
                conversion_behavior_list = data.ConversionBehaviorList
            };
        }

        /// <summary>
        /// Combines the three optional parts, interest, behavior list and intention, each converted
        /// on its own so any of them may be null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected static behavior_or_interest GetBehaviorOrInterest(BehaviorOrInterest data)
        {
            if (data == null) return null;
            return new behavior_or_interest
            {
                interest = GetInterest(data.Interest),
                behavior = GetBehaviorEnum(data.Behavior),
                intention = GetIntention(data.Intention)
            };
        }

        /// <summary>
        /// Carries only the targeting tags into the API intention object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected static intention GetIntention(Intention data)
        {
            if (data == null) return null;
            return new intention
            {
                targeting_tags = data.TargetingTags,
            };
        }

        /// <summary>
        /// Converts each behavior entry; unlike most converters here it turns numbers into enum
        /// names, so the names sent depend on the EScene and EIntensity definitions.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected static behavior_enum[] GetBehaviorEnum(BehaviorEnum[] datas)
        {
            if (datas == null) return null;
            var temps = new behavior_enum[datas.Length];
            for (int i = 0; i < datas.Length; i++)
            {
                // Scene and Intensity must be non-null, since Select is called on them directly.
                // Each int is cast to EScene or EIntensity and ToString gives the member name; a
                // number with no member, such as 99, becomes the text "99". TimeWindow is sent as
                // its own ToString text, while ToBehaviorEnum parses it back as ETime_window.
                temps[i] = new behavior_enum
                {
                    targeting_tags = datas[i].TargetingTags,
                    category_id_list = datas[i].CategoryIdList,
                    keyword_list = datas[i].KeywordList,
                    scene = datas[i].Scene.Select(a => ((EScene)a).ToString()).ToArray(),
                    time_window = datas[i].TimeWindow.ToString(),
                    intensity = datas[i].Intensity.Select(a => ((EIntensity)a).ToString()).ToArray(),
                };
            }
            return temps;
        }

        /// <summary>
        /// The field name inttargeting_tagserest is used as it stands on both sides; category ids
        /// and keywords are assigned directly.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected static interest GetInterest(Interest data)
        {
            if (data == null) return null;
            return new interest
            {
                inttargeting_tagserest = data.InttargetingTagserest,
                category_id_list = data.CategoryIdList,
                keyword_list = data.KeywordList
            };
        }

        /// <summary>
        /// Copies the included and excluded action lists into the API object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected static wechat_ad_behavior GetWechatAdBehavior(WechatAdBehavior data)
        {
            if (data == null) return null;
            return new wechat_ad_behavior()
            {
                actions = data.Actions,
                excluded_actions = data.ExcludedActions
            };
        }

        /// <summary>
        /// Maps each Min/Max price range in order into an API element; elements must be non-null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected static residential_community_price[] GetResidentialCommunityPrice(ResidentialCommunityPrice[] data)
        {
            if (data == null) return null;
            var temps = new residential_community_price[data.Length];
            for (int i = 0; i < data.Length; i++)
            {
                temps[i] = new residential_community_price
                {
                    min = data[i].Min,
                    max = data[i].Max
                };
            }
            return temps;
        }

        /// <summary>
        /// Copies the included list and the Latitude value into the API object under the same
        /// names.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected static device_brand_model GetDeviceBrandModel(DeviceBrandModel data)
        {
            if (data == null) return null;
            return new device_brand_model()
            {
                included_list = data.IncludedList,
                latitude = data.Latitude
            };
        }

        /// <summary>
        /// Maps each custom point's longitude, latitude and radius in order into a new array of the
        /// same length.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected static custom_locations[] GetCustomLocations(CustomLocations[] data)
        {
            if (data == null) return null;
            var temps = new custom_locations[data.Length];
            for (int i = 0; i < data.Length; i++)
            {
                temps[i] = new custom_locations()
                {
                    longitude = data[i].Longitude,
                    latitude = data[i].Latitude,
                    radius = data[i].Radius
                };
            }
            return temps;
        }

        /// <summary>
        /// Location types, regions and business districts are assigned directly; only the custom
        /// points need element conversion.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected static geo_location GetGeoLocation(GeoLocation data)
        {
            if (data == null) return null;
            return new geo_location()
            {
                location_types = data.LocationTypes,
                regions = data.Regions,
                business_districts = data.BusinessDistricts,
                custom_locations = GetCustomLocations(data.CustomLocations)
            };
        }

        /// <summary>
        /// Model-to-model overload of the static array method of the same name: it returns a
        /// separate ResidentialCommunityPrice instance with the same Min and Max values, and null
        /// for null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected ResidentialCommunityPrice GetResidentialCommunityPrice(ResidentialCommunityPrice data)
        {
            if (data == null) return null;
            return new ResidentialCommunityPrice
            {
                Min = data.Min,
                Max = data.Max
            };
        }

        /// <summary>
        /// Parses a schedule string into seven PlanSchedule entries with Week 1 to 7, each taking a
        /// run of 48 characters.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected PlanSchedule[] ToSchedule(string data)
        {
            // Anything shorter than 7 * 48 = 336 characters, or null or empty, gives null;
            // characters after position 336 are ignored.
            if (string.IsNullOrEmpty(data) || data.Length < 7 * 48) return null;
            var schedule = new PlanSchedule[7];
            for (int i = 0; i < schedule.Length; i++)
            {
                // Day i takes characters i * 48 to i * 48 + 47; for example position 100 lies in
                // day 2, which is Week 3, at slot 4, because 100 = 2 * 48 + 4.
                string str = data.Substring(i * 48, 48);
                // Week is one-based while the loop index is zero-based; the constructor argument
                // must give Hour at least 48 entries, because the inner loop writes indexes 0 to
                // 47.
                schedule[i] = new PlanSchedule(48) { Week = i + 1 }; ;
                for (int j = 0; j < str.Length; j++)
                {
                    // Each character goes through MyConvert.ToInt with 0 as the second argument,
                    // so the Hour value for a slot comes from a single character.
                    schedule[i].Hour[j] = MyConvert.ToInt(str[j], 0);
                }
            }
            return schedule;
        }

        /// <summary>
        /// Reads the identification front and back image ids from the API object into the model.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected IndividualQualificationType ToIndividualQualificationType(individual_qualificationType data)
        {
            if (data == null) return null;

            return new IndividualQualificationType
            {
                IdentificationBackImageId = data.identification_back_image_id,
                IdentificationFrontImageId = data.identification_front_image_id
            };
        }

        /// <summary>
        /// Builds a new list holding one model per API entry, in the same order; an empty list
        /// gives an empty list and null gives null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected List<WebsitesType> ToWebsitesType(List<websitesType> datas)
        {
            if (datas == null) return null;
            var temps = new List<WebsitesType>();
            foreach (var item in datas)
            {
                temps.Add(new WebsitesType()
                {
                    IcpImageId = item.icp_image_id,
                    RejectMessage = item.reject_message,
                    SystemStatus = item.system_status,
                    WebsiteDomain = item.website_domain
                });
            }
            return temps;
        }

        /// <summary>
        /// Copies the ten account fields one to one, translating the snake_case API names into the
        /// model's PascalCase properties.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected MPGetInfoType ToMPGetInfoType(MPGetinfoType data)
        {
            if (data == null) return null;

            return new MPGetInfoType
            {
                BusinessContent = data.business_content,
                SystemStatus = data.system_status,
                BusinessType = data.business_type,
                ContactPerson = data.contact_person,
                ContactPersonTelephone = data.contact_person_telephone,
                IndustryName = data.industry_name,
                RejectMessage = data.reject_message,
                SystemIndustryId = data.system_industry_id,
                WechatAccountId = data.wechat_account_id,
                WechatAccountName = data.wechat_account_name
            };
        }

        /// <summary>
        /// Reverse of GetBidAdjustment: wraps the converted package array in a model BidAdjustment.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected BidAdjustment ToBidAdjustment(bidAdjustment data)
        {
            if (data == null) return null;
            return new BidAdjustment
            {
                SiteSetPackage = ToSiteSetPackage(data.site_set_package)
            };
        }

        /// <summary>
        /// Maps each API package's site set and both bid coefficients back into a model array of
        /// the same length and order.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected SiteSetPackage[] ToSiteSetPackage(siteSetPackage[] datas)
        {
            if (datas == null) return null;
            var temps = new SiteSetPackage[datas.Length];
            for (int i = 0; i < datas.Length; i++)
            {
                temps[i] = new SiteSetPackage()
                {
                    SiteSet = datas[i].site_set,
                    BidCoefficient = datas[i].bid_coefficient,
                    DeepBidCoefficient = datas[i].deep_bid_coefficient
                };
            }
            return temps;
        }

        /// <summary>
        /// Reverse of GetDeePconversionSpec; the two sub-specs are converted separately and may be
        /// null independently.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected DeePconversionSpec ToDeePconversionSpec(deePconversionSpec data)
        {
            if (data == null) return null;
            return new DeePconversionSpec
            {
                DeepConversionType = data.deep_conversion_type,
                DeepConversionBehaviorSpec = ToDeepConversionBehaviorSpec(data.deep_conversion_behavior_spec),
                DeepConversionWorthSpec = ToDeepConversionWorthSpec(data.deep_conversion_worth_spec)
            };
        }

        /// <summary>
        /// Reads the behavior goal and bid amount back into the model.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected DeepConversionBehaviorSpec ToDeepConversionBehaviorSpec(deepConversionBehaviorSpec data)
        {
            if (data == null) return null;
            return new DeepConversionBehaviorSpec()
            {
                Goal = data.goal,
                BidAmount = data.bid_amount
            };
        }

        /// <summary>
        /// Reads the worth goal and expected ROI back into the model.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected DeepConversionWorthSpec ToDeepConversionWorthSpec(deepConversionWorthSpec data)
        {
            if (data == null) return null;
            return new DeepConversionWorthSpec()
            {
                Goal = data.goal,
                ExpectedRoi = data.expected_roi
            };
        }

        /// <summary>
        /// Reverse of GetSceneSpec, mapping the same seven scene fields back into the model.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected SceneSpec ToSceneSpec(scene_spec data)
        {
            if (data == null) return null;
            return new SceneSpec()
            {
                MobileUnion = data.mobile_union,
                ExcludeMobileUnion = data.exclude_mobile_union,
                MobileUnionIndustry = data.mobile_union_industry,
                UnionPositionPackage = data.union_position_package,
                ExcludeUnionPositionPackage = data.exclude_union_position_package,
                TencentNews = data.tencent_news,
                DisplayScene = data.display_scene
            };
        }

        /// <summary>
        /// Maps each API action set's type and id back into a model array; elements must be
        /// non-null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected AdgroupUserActionSets[] ToAdgroupUserActionSets(Api.AdgroupsService.Adgroup_user_action_sets[] datas)
        {
            if (datas == null) return null;
            var temps = new AdgroupUserActionSets[datas.Length];
            for (int i = 0; i < datas.Length; i++)
            {
                temps[i] = new AdgroupUserActionSets
                {
                    Type = datas[i].type,
                    Id = datas[i].id
                };
            }
            return temps;
        }

        /// <summary>
        /// Same as ToAdgroupUserActionSets for the other API action-set type.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected AdgroupUserActionSetsType[] ToAdgroupUserActionSetsType(Adgroup_User_Action_SetsType[] datas)
        {
            if (datas == null) return null;
            var temps = new AdgroupUserActionSetsType[datas.Length];
            for (int i = 0; i < datas.Length; i++)
            {
                temps[i] = new AdgroupUserActionSetsType
                {
                    Type = datas[i].type,
                    Id = datas[i].id
                };
            }
            return temps;
        }

        /// <summary>
        /// Reads back the catalog id, product mode and product source from the API object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected DynamicAdSpecType ToDynamicAdSpecType(Dynamic_Ad_SpecType data)
        {
            // product_mode is copied as it is in both directions, so no enum parsing is involved
            // here.
            if (data == null) return null;
            return new DynamicAdSpecType
            {
                ProductCatalogId = data.product_catalog_id,
                ProductMode = data.product_mode,
                ProductSource = data.product_source
            };
        }

        /// <summary>
        /// Reverse of GetTargeting. It also reads keyword, app behavior, paid user and the three
        /// deprecated fields, which GetTargeting does not send, so a model that only ever went out
        /// through GetTargeting has nothing to compare these against.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected Targeting ToTargeting(targeting data)
        {
            if (data == null) return null;
            return new Targeting()
            {
                Age = ToTemperature(data.age),
                Gender = data.gender,
                Education = data.education,
                MaritalStatus = data.marital_status,
                WorkingStatus = data.working_status,
                GeoLocation = ToGeoLocation(data.geo_location),
                UserOs = data.user_os,
                NewDevice = data.new_device,
                DevicePrice = data.device_price,
                DeviceBrandModel = ToDeviceBrandModel(data.device_brand_model),
                NetworkType = data.network_type,
                NetworkOperator = data.network_operator,
                NetworkScene = data.network_scene,
                DressingIndex = data.dressing_index,
                UvIndex = data.uv_index,
                MakeupIndex = data.makeup_index,
                Climate = data.climate,
                Temperature = ToTemperature(data.temperature),
                AirQualityIndex = data.air_quality_index,
                AppInstallStatus = data.app_install_status,
                ConsumptionStatus = data.consumption_status,
                GameConsumptionLevel = data.game_consumption_level,
                ResidentialCommunityPrice = ToResidentialCommunityPrice(data.residential_community_price),
                FinancialSituation = data.financial_situation,
                ConsumptionType = data.consumption_type,
                WechatAdBehavior = ToWechatAdBehavior(data.wechat_ad_behavior),
                CustomAudience = data.custom_audience,
                ExcludedCustomAudience = data.excluded_custom_audience,
                BehaviorOrInterest = ToBehaviorOrInterest(data.behavior_or_interest),
                WechatOfficialAccountCategory = data.wechat_official_account_category,
                MobileUnionCategory = data.mobile_union_category,
                BusinessInterest = data.business_interest,
                Keyword = ToKeyword(data.keyword),
                AppBehavior = ToAppBehavior(data.app_behavior),
                PaidUser = data.paid_user,
                DeprecatedCustomAudience = data.deprecated_custom_audience,
                DeprecatedExcludedCustomAudience = data.deprecated_excluded_custom_audience,
                DeprecatedRegion = data.deprecated_region,
                MiniGameQqStatus = data.mini_game_qq_status,
                ExcludedConvertedAudience = ToExcludedConvertedAudience(data.excluded_converted_audience)
            };
        }

        /// <summary>
        /// Copies the object type, object ids, time window and act ids from the API app behavior.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected AppBehavior ToAppBehavior(appBehavior data)
        {
            if (data == null) return null;
            return new AppBehavior()
            {
                ObjectType = data.object_type,
                ObjectIdList = data.object_id_list,
                TimeWindow = data.time_window,
                ActIdList = data.act_id_list
            };
        }

        /// <summary>
        /// Keyword here is the model type chosen by the alias at the top of the namespace; only the
        /// word list is copied.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected Keyword ToKeyword(keyword data)
        {
            if (data == null) return null;
            return new Keyword()
            {
                Words = data.words
            };
        }

        /// <summary>
        /// Reads the excluded dimension and the conversion behavior list back into the model.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected ExcludedConvertedAudience ToExcludedConvertedAudience(excluded_converted_audience data)
        {
            if (data == null) return null;
            return new ExcludedConvertedAudience
            {
                ExcludedDimension = data.excluded_dimension,
                ConversionBehaviorList = data.conversion_behavior_list
            };
        }

        /// <summary>
        /// Reverse of GetBehaviorOrInterest; each of the three parts is converted on its own and
        /// may be null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected BehaviorOrInterest ToBehaviorOrInterest(behavior_or_interest data)
        {
            if (data == null) return null;
            return new BehaviorOrInterest
            {
                Interest = ToInterest(data.interest),
                Behavior = ToBehaviorEnum(data.behavior),
                Intention = ToIntention(data.intention)
            };
        }

        /// <summary>
        /// Reads the oddly named tags field back under the same spelling, along with category ids
        /// and keywords.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected Interest ToInterest(interest data)
        {
            if (data == null) return null;
            return new Interest
            {
                InttargetingTagserest = data.inttargeting_tagserest,
                CategoryIdList = data.category_id_list,
                KeywordList = data.keyword_list
            };
        }

        /// <summary>
        /// Reverse of GetBehaviorEnum: the scene and intensity names, and the time window text, are
        /// turned back into numbers through EnumHelper.Parse.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected BehaviorEnum[] ToBehaviorEnum(behavior_enum[] datas)
        {
            if (datas == null) return null;
            var temps = new BehaviorEnum[datas.Length];
            for (int i = 0; i < datas.Length; i++)
            {
                // The overload with a selector turns each parsed member into its int through the
                // lambda, and the single-value form is cast to int; what EnumHelper.Parse does
                // with names it cannot parse is up to EnumHelper.
                temps[i] = new BehaviorEnum
                {
                    TargetingTags = datas[i].targeting_tags,
                    CategoryIdList = datas[i].category_id_list,
                    KeywordList = datas[i].keyword_list,
                    Scene = EnumHelper.Parse<EScene>(datas[i].scene, a => (int)a),
                    TimeWindow = (int)EnumHelper.Parse<ETime_window>(datas[i].time_window),
                    Intensity = EnumHelper.Parse<EIntensity>(datas[i].intensity, a => (int)a),
                };
            }
            return temps;
        }

        /// <summary>
        /// Reads only the targeting tags back into the model intention.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected Intention ToIntention(intention data)
        {
            if (data == null) return null;
            return new Intention
            {
                TargetingTags = data.targeting_tags
            };
        }

        /// <summary>
        /// Reads the included and excluded action lists back into the model.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected WechatAdBehavior ToWechatAdBehavior(wechat_ad_behavior data)
        {
            if (data == null) return null;
            return new WechatAdBehavior
            {
                Actions = data.actions,
                ExcludedActions = data.excluded_actions
            };
        }

        /// <summary>
        /// Maps each API price range back into a model Min/Max pair, keeping order and length.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected ResidentialCommunityPrice[] ToResidentialCommunityPrice(residential_community_price[] datas)
        {
            if (datas == null) return null;
            var temps = new ResidentialCommunityPrice[datas.Length];
            for (int i = 0; i < datas.Length; i++)
            {
                temps[i] = new ResidentialCommunityPrice()
                {
                    Min = datas[i].min,
                    Max = datas[i].max
                };
            }
            return temps;
        }

        /// <summary>
        /// Reverse of GetGeoLocation; only the custom points need element conversion.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected GeoLocation ToGeoLocation(geo_location data)
        {
            if (data == null) return null;
            return new GeoLocation
            {
                LocationTypes = data.location_types,
                Regions = data.regions,
                BusinessDistricts = data.business_districts,
                CustomLocations = ToCustomLocations(data.custom_locations)
            };
        }

        /// <summary>
        /// Reverse of GetTemperature; ToTargeting uses it for both the age and the temperature
        /// ranges.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected Temperature[] ToTemperature(temperature[] datas)
        {
            if (datas == null) return null;
            var temps = new Temperature[datas.Length];
            for (int i = 0; i < datas.Length; i++)
            {
                temps[i] = new Temperature()
                {
                    Min = datas[i].min,
                    Max = datas[i].max
                };
            }
            return temps;
        }

        /// <summary>
        /// Maps each API point's longitude, latitude and radius back into a model array of the same
        /// length.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected CustomLocations[] ToCustomLocations(custom_locations[] datas)
        {
            if (datas == null) return null;
            var temps = new CustomLocations[datas.Length];
            for (int i = 0; i < datas.Length; i++)
            {
                temps[i] = new CustomLocations
                {
                    Longitude = datas[i].longitude,
                    Latitude = datas[i].latitude,
                    Radius = datas[i].radius
                };
            }
            return temps;
        }

        /// <summary>
        /// Reads the included list and the Latitude value back into the model.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected DeviceBrandModel ToDeviceBrandModel(device_brand_model data)
        {
            if (data == null) return null;
            return new DeviceBrandModel()
            {
                IncludedList = data.included_list,
                Latitude = data.latitude
            };
        }

        /// <summary>
        /// Reverse of GetFloatingZone, mapping the same seven fields.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected FloatingZone ToFloatingZone(floatingZone data)
        {
            if (data == null) return null;
            return new FloatingZone()
            {
                FloatingZoneSwitch = data.floating_zone_switch,
                FloatingZoneImageId = data.floating_zone_image_id,
                FloatingZoneName = data.floating_zone_name,
                FloatingZoneDesc = data.floating_zone_desc,
                FloatingZoneButtonText = data.floating_zone_button_text,
                FloatingZoneShowAppPropertySwitch = data.floating_zone_show_app_property_switch,
                MarketingPendantImageId = data.marketing_pendant_image_id
            };
        }

        /// <summary>
        /// The end page type text is parsed as EEndPageType and stored as its int value, which
        /// matches the text GetVideoEndPage produces from the model value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected VideoEndPage ToVideoEndPage(videoEndPage data)
        {
            if (data == null) return null;
            return new VideoEndPage
            {
                EndPageId = data.end_page_id,
                EndPageType = (int)EnumHelper.Parse<EEndPageType>(data.end_page_type)
            };
        }

        /// <summary>
        /// Reverse of GetRevisedAdcreativeSpec; the element data is assigned as it stands and the
        /// page spec is converted on its own.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected RevisedAdcreativeSpec ToRevisedAdcreativeSpec(revisedAdcreativeSpec data)
        {
            if (data == null) return null;
            return new RevisedAdcreativeSpec
            {
                RevisedAdcreativeElements = data.revised_adcreative_elements,
                RevisedPageSpec = ToRevisedPageSpec(data.revised_page_spec)
            };
        }

        /// <summary>
        /// Reads the page id and page URL back into the model.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected RevisedPageSpec ToRevisedPageSpec(revisedPageSpec data)
        {
            if (data == null) return null;
            return new RevisedPageSpec
            {
                PageId = data.page_id,
                PageUrl = data.page_url
            };
        }

        /// <summary>
        /// Turns a creative template from the API into the model: plain values are assigned
        /// directly, the sample images go through their own converter, and ad attributes, creative
        /// attributes and creative elements all share ToAdcreativeElementsType, so a change there
        /// affects all three lists.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected AdcreativeTemplateType ToAdcreativeTemplateType(Adcreative_TemplateType data)
        {
            if (data == null) return null;
            return new AdcreativeTemplateType()
            {
                AdcreativeTemplateId = data.adcreative_template_id,
                AdcreativeTemplateName = data.adcreative_template_name,
                AdcreativeTemplateDescription = data.adcreative_template_description,
                AdcreativeTemplateSize = data.adcreative_template_size,
                AdcreativeTemplateStyle = data.adcreative_template_style,
                SiteSet = data.site_set,
                PromotedObjectType = data.promoted_object_type,
                AdcreativeSampleImageList = ToAdcreativeSampleImageType(data.adcreative_sample_image_list),
                AdAttributes = ToAdcreativeElementsType(data.ad_attributes),
                AdcreativeAttributes = ToAdcreativeElementsType(data.adcreative_attributes),
                AdcreativeElements = ToAdcreativeElementsType(data.adcreative_elements),
                DynamicProductAdEnabled = data.dynamic_product_ad_enabled,
                ProductItemsQuantityMode = data.product_items_quantity_mode,
                SupportPageType = data.support_page_type
            };
        }

        /// <summary>
        /// Converts each element description, with its array, struct and restriction properties
        /// converted separately and the enum property and page info assigned as they are.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected AdcreativeElementsType[] ToAdcreativeElementsType(Adcreative_ElementsType[] datas)
        {
            if (datas == null) return null;
            AdcreativeElementsType[] techs = new AdcreativeElementsType[datas.Length];
            // The loop bound is techs.Length, which equals datas.Length because techs was sized
            // from it; every element must be non-null.
            for (int i = 0; i < techs.Length; i++)
            {
                techs[i] = new AdcreativeElementsType()
                {
                    Name = datas[i].name,
                    ElementType = datas[i].element_type,
                    FieldType = datas[i].field_type,
                    Required = datas[i].required,
                    Description = datas[i].description,
                    ParentName = datas[i].parent_name,
                    EnumProperty = datas[i].enum_property,
                    ArrayProperty = ToArrayPropertyType(datas[i].array_property),
                    StructProperty = ToStructPropertyType(datas[i].struct_property),
                    Restriction = ToRestrictionType(datas[i].restriction),
                    PageInfo = datas[i].page_info
                };
            }
            return techs;
        }

        /// <summary>
        /// Fully qualified because both the model and the API declare ShareContentSpecType; reverse
        /// of GetShareContentSpecType.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected QuaveNor.Model.ShareContentSpecType ToShareContentSpecType(Api.AdcreativesService.ShareContentSpecType data)
        {
            if (data == null) return null;
            return new QuaveNor.Model.ShareContentSpecType()
            {
                ShareTitle = data.share_title,
                ShareDescription = data.share_description
            };
        }

        /// <summary>
        /// The @ prefix lets the C# keyword default serve as the API member name; the enumeration
        /// list is converted element by element.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected EnumPropertyType ToEnumPropertyType(Enum_PropertyType data)
        {
            if (data == null) return null;
            return new EnumPropertyType
            {
                Default = data.@default,
                Enumeration = ToEnumerationType(data.enumeration)
            };
        }

        /// <summary>
        /// Reads the minimum and maximum element counts of an array property.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected ArrayPropertyType ToArrayPropertyType(Array_PropertyType data)
        {
            if (data == null) return null;
            return new ArrayPropertyType
            {
                MinNumber = data.min_number,
                MaxNumber = data.max_number
            };
        }

        /// <summary>
        /// Reads only the mutual-exclusion setting of a struct property.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected StructPropertyType ToStructPropertyType(Struct_PropertyType data)
        {
            if (data == null) return null;
            return new StructPropertyType
            {
                ElementMutualExclusive = data.element_mutual_exclusive
            };
        }

        /// <summary>
        /// Builds the model restriction from four independent parts, text, image, URL and video,
        /// each null when the API leaves it out.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected QuaveNor.Model.RestrictionType ToRestrictionType(Api.AdcreativesService.RestrictionType data)
        {
            if (data == null) return null;
            return new QuaveNor.Model.RestrictionType
            {
                TextRestriction = ToTextRestrictionType(data.text_restriction),
                ImageRestriction = ToImageRestrictionType(data.image_restriction),
                UrlRestriction = ToUrlRestrictionType(data.url_restriction),
                VideoRestriction = ToVideoRestrictionType(data.video_restriction)
            };
        }

        /// <summary>
        /// Reads the minimum and maximum text length.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected TextRestrictionType ToTextRestrictionType(Text_RestrictionType data)
        {
            if (data == null) return null;
            return new TextRestrictionType
            {
                MinLength = data.min_length,
                MaxLength = data.max_length
            };
        }

        /// <summary>
        /// Reads the image width, height, file size and file format into the model.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected ImageRestrictionType ToImageRestrictionType(Image_RestrictionType data)
        {
            if (data == null) return null;
            return new ImageRestrictionType
            {
                Width = data.width,
                Height = data.height,
                FileSize = data.file_size,
                FileFormat = data.file_format
            };
        }

        /// <summary>
        /// Reads only the URL pattern.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected UrlRestrictionType ToUrlRestrictionType(Url_RestrictionType data)
        {
            if (data == null) return null;
            return new UrlRestrictionType
            {
                UrlPattern = data.url_pattern
            };
        }

        /// <summary>
        /// Copies the ten video limits: exact and minimum sizes, aspect ratio parts, file size and
        /// format, and the duration range.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected VideoRestrictionType ToVideoRestrictionType(Video_RestrictionType data)
        {
            if (data == null) return null;
            return new VideoRestrictionType
            {
                Width = data.width,
                Height = data.height,
                MinWidth = data.min_width,
                MinHeight = data.min_height,
                RatioWidth = data.ratio_width,
                RatioHeight = data.ratio_height,
                FileSize = data.file_size,
                FileFormat = data.file_format,
                MinDuration = data.min_duration,
                MaxDuration = data.max_duration
            };
        }

        /// <summary>
        /// Maps each API enumeration entry's value and description into a model array of the same
        /// length and order.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected QuaveNor.Model.EnumerationType[] ToEnumerationType(Api.AdcreativesService.EnumerationType[] datas)
        {
            if (datas == null) return null;
            var temps = new QuaveNor.Model.EnumerationType[datas.Length];
            for (int i = 0; i < datas.Length; i++)
            {
                temps[i] = new QuaveNor.Model.EnumerationType()
                {
                    Value = datas[i].value,
                    Description = datas[i].description
                };
            }
            return temps;
        }

        /// <summary>
        /// Maps each sample image's name, thumbnail and image into a model array of the same length
        /// and order.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected AdcreativeSampleImageType[] ToAdcreativeSampleImageType(Adcreative_Sample_ImageType[] datas)
        {
            if (datas == null) return null;
            var temps = new AdcreativeSampleImageType[datas.Length];
            for (int i = 0; i < datas.Length; i++)
            {
                temps[i] = new AdcreativeSampleImageType()
                {
                    Name = datas[i].name,
                    Thumb = datas[i].thumb,
                    Image = datas[i].image
                };
            }
            return temps;
        }

        /// <summary>
        /// Reverse of GetPageSpecType; nested mini program and mini game specs are converted on
        /// their own and may be null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected QuaveNor.Model.PageSpecType ToPageSpecType(Api.AdcreativesService.PageSpecType data)
        {
            if (data == null) return null;
            return new QuaveNor.Model.PageSpecType
            {
                PageId = data.page_id,
                PageUrl = data.page_url,
                MiniProgramSpec = ToMiniProgramSpec(data.mini_program_spec),
                MiniGameSpec = ToMiniGameSpec(data.mini_game_spec)
            };
        }

        /// <summary>
        /// Reads the mini game tracking parameter; used for both normal and link page specs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected MiniGameSpec ToMiniGameSpec(Api.AdcreativesService.miniGameSpec data)
        {
            if (data == null) return null;
            return new MiniGameSpec
            {
                MiniGameTrackingParameter = data.mini_game_tracking_parameter
            };
        }

        /// <summary>
        /// Reads the mini program id and path; shared by ToPageSpecType and ToLinkPageSpec.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected MiniProgramSpec ToMiniProgramSpec(miniProgramSpec data)
        {
            if (data == null) return null;
            return new MiniProgramSpec
            {
                MiniProgramId = data.mini_program_id,
                MiniProgramPath = data.mini_program_path
            };
        }

        /// <summary>
        /// Same mapping as ToPageSpecType, but produces the model LinkPageSpec.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected LinkPageSpec ToLinkPageSpec(Api.AdcreativesService.linkPageSpec data)
        {
            if (data == null) return null;
            return new LinkPageSpec
            {
                PageId = data.page_id,
                PageUrl = data.page_url,
                MiniProgramSpec = ToMiniProgramSpec(data.mini_program_spec),
                MiniGameSpec = ToMiniGameSpec(data.mini_game_spec)
            };
        }

        /// <summary>
        /// The quantity mode text is parsed as EProductMdode and stored as its int, the reverse of
        /// the ToString in GetDynamicAdcreativeSpecType.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected DynamicAdcreativeSpecType ToDynamicAdcreativeSpecType(Dynamic_Adcreative_SpecType data)
        {
            if (data == null) return null;
            return new DynamicAdcreativeSpecType
            {
                ProductCatalogId = data.product_catalog_id,
                ProductItemsQuantityMode = (int)EnumHelper.Parse<EProductMdode>(data.product_items_quantity_mode),
                ProductSource = data.product_source
            };
        }

        /// <summary>
        /// Reads the account id, campaign id, user id type and user id list of a creative-preview
        /// request.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected AdcreativePreviewsTypeAdd ToAdcreativePreviewsTypeAdd(Adcreative_PreviewsType_add data)
        {
            if (data == null) return null;
            return new AdcreativePreviewsTypeAdd
            {
                AccountId = data.account_id,
                CampaignId = data.campaign_id,
                UserIdType = data.user_id_type,
                UserIdList = data.user_id_list
            };
        }

        /// <summary>
        /// Reads the user id and duration of one preview entry.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected AdcreativePreviewsType ToAdcreativePreviewsType(Adcreative_PreviewsType data)
        {
            if (data == null) return null;
            return new AdcreativePreviewsType
            {
                UserId = data.user_id,
                Duration = data.duration
            };
        }

        /// <summary>
        /// Both namespaces declare CreativeFormsImage, hence the full qualification; only the image
        /// is copied.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected QuaveNor.Model.CreativeFormsImage ToCreativeFormsImage(Api.AdcreativesService.CreativeFormsImage data)
        {
            if (data == null) return null;
            return new QuaveNor.Model.CreativeFormsImage
            {
                Image = data.image
            };
        }

        /// <summary>
        /// Copies the image and text fields of a creative image; the corporate block goes through
        /// ToCorporate, so it may be null while the rest is filled.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected QuaveNor.Model.CreativeImage ToCreativeImage(Api.AdcreativesService.CreativeImage data)
        {
            if (data == null) return null;
            return new QuaveNor.Model.CreativeImage
            {
                Image = data.image,
                Title = data.title,
                Corporate = ToCorporate(data.corporate),
                Description = data.description,
                Caption = data.caption,
                LeftBottomTxt = data.left_bottom_txt
            };
        }

        /// <summary>
        /// Reads the corporate name and image into the model; corporate is the API type chosen by
        /// the alias at the top of the namespace.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected Corporate ToCorporate(corporate data)
        {
            if (data == null) return null;
            return new Corporate
            {
                CorporateName = data.corporate_name,
                CorporateImg = data.corporate_img
            };
        }
    }
}
