/*
 * Turns each tool request object into the query string for its endpoint, with one private builder
 * per request type inside the partial ToolsService. Each builder fills a fresh StringBuilder,
 * writes its required pairs unconditionally and its optional ones only when the field is set, and
 * returns the text. Most builders start with the advertiser_id pair and join the rest with '&'. No
 * builder reads or writes shared state, so they can be called in any order and on any thread. In
 * most builders, lists and nested values pass through MyJson.SerializeObject and are sent as one
 * parameter value, while scalars use their plain text form.
 */
using Prilarix.Common;
using System.Text;

namespace QuaveNor.Toutiao.Api
{
    /// <summary>
    /// 工具
    /// </summary>
    public partial class ToolsService : serviceBaisc
    {
        #region bid-suggest
        /// <summary>
        /// Builds the bid-suggest query. advertiser_id always comes first with no separator. Each
        /// later pair starts with '&amp;' and is added only when its field is set, in the fixed
        /// order below, so the output order never depends on how the request was filled. Example:
        /// advertiser_id 7, pricing "x", budget 500 and nothing else gives
        /// "advertiser_id=7&amp;pricing=x&amp;budget=500".
        /// </summary>
        string BuildBidSuggestQuery(ToolsBidSuggestReq o)
        {
            StringBuilder j = new StringBuilder();
            j.Append($"advertiser_id={o.advertiser_id}");
            // String fields use IsNullOrEmpty, so both null and "" leave the key out entirely, and
            // an empty string never produces a bare "&pricing=" pair.
            if (!string.IsNullOrEmpty(o.pricing))
            {
                j.Append($"&pricing={o.pricing}");
            }

            // Nullable numbers are checked with HasValue. When a value is present, ToString()
            // gives the plain value text, for example 123 gives "123". An unset value adds
            // nothing.
            if (o.campaign_id.HasValue)
            {
                j.Append($"&campaign_id={o.campaign_id.ToString()}");
            }

            if (o.ad_id.HasValue)
            {
                j.Append($"&ad_id={o.ad_id.ToString()}");
            }

            if (!string.IsNullOrEmpty(o.bid_mode))
            {
                j.Append($"&bid_mode={o.bid_mode}");
            }
            if (!string.IsNullOrEmpty(o.budget_mode))
            {
                j.Append($"&budget_mode={o.budget_mode}");
            }
            if (o.budget.HasValue)
            {
                j.Append($"&budget={o.budget.ToString()}");
            }
            if (!string.IsNullOrEmpty(o.schedule_type))
            {
                j.Append($"&schedule_type={o.schedule_type}");
            }
            if (!string.IsNullOrEmpty(o.flow_control_mode))
            {
                j.Append($"&flow_control_mode={o.flow_control_mode}");
            }
            if (o.convert_id.HasValue)
            {
                j.Append($"&convert_id={o.convert_id.ToString()}");
            }
            if (!string.IsNullOrEmpty(o.retargeting_type))
            {
                j.Append($"&retargeting_type={o.retargeting_type}");
            }
            // Reference fields such as this list are tested only for null, so an empty but
            // non-null collection is still sent. MyJson serializes it into a single parameter
            // value rather than repeated keys.
            if (o.retargeting_tags != null)
            {
                j.Append($"&retargeting_tags={MyJson.SerializeObject(o.retargeting_tags, "")}");
            }
            if (o.retargeting_tags_include != null)
            {
                j.Append($"&retargeting_tags_include={MyJson.SerializeObject(o.retargeting_tags_include, "")}");
            }
            if (o.retargeting_tags_exclude != null)
            {
                j.Append($"&retargeting_tags_exclude={MyJson.SerializeObject(o.retargeting_tags_exclude, "")}");
            }
            if (!string.IsNullOrEmpty(o.gender))
            {
                j.Append($"&gender={o.gender}");
            }
            // age passes the same null test as the list fields but is written through its own
            // ToString() instead of MyJson, so its text form depends on age's type.
            if (o.age != null)
            {
                j.Append($"&age={o.age?.ToString()}");
            }
            if (!string.IsNullOrEmpty(o.android_osv))
            {
                j.Append($"&android_osv={o.android_osv}");
            }
            if (!string.IsNullOrEmpty(o.ios_osv))
            {
                j.Append($"&ios_osv={o.ios_osv}");
            }
            if (o.carrier != null)
            {
                j.Append($"&carrier={MyJson.SerializeObject(o.carrier, "")}");
            }
            if (o.ac != null)
            {
                j.Append($"&ac={MyJson.SerializeObject(o.ac, "")}");
            }
            if (o.device_brand != null)
            {
                j.Append($"&device_brand={MyJson.SerializeObject(o.device_brand, "")}");
            }
            if (o.article_category != null)
            {
                j.Append($"&article_category={MyJson.SerializeObject(o.article_category, "")}");
            }
            if (o.activate_type != null)
            {
                j.Append($"&activate_type={MyJson.SerializeObject(o.activate_type, "")}");
            }
            if (o.platform != null)
            {
                j.Append($"&platform={MyJson.SerializeObject(o.platform, "")}");
            }
            if (o.city != null)
            {
                j.Append($"&city={MyJson.SerializeObject(o.city, "")}");
            }
            if (o.district != null)
            {
                j.Append($"&district={MyJson.SerializeObject(o.district, "")}");
            }
            if (o.business_ids != null)
            {
                j.Append($"&business_ids={MyJson.SerializeObject(o.business_ids, "")}");
            }
            if (!string.IsNullOrEmpty(o.location_type))
            {
                j.Append($"&location_type={o.location_type}");
            }
            if (o.ad_tag != null)
            {
                j.Append($"&ad_tag={MyJson.SerializeObject(o.ad_tag, "")}");
            }
            if (o.interest_tags != null)
            {
                j.Append($"&interest_tags={MyJson.SerializeObject(o.interest_tags, "")}");
            }
            if (!string.IsNullOrEmpty(o.app_behavior_target))
            {
                j.Append($"&app_behavior_target={o.app_behavior_target}");
            }
            if (o.app_category != null)
            {
                j.Append($"&app_category={MyJson.SerializeObject(o.app_category, "")}");
            }
            if (o.app_ids != null)
            {
                j.Append($"&app_ids={MyJson.SerializeObject(o.app_ids, "")}");
            }
            if (!string.IsNullOrEmpty(o.superior_popularity_type))
            {
                j.Append($"&superior_popularity_type={o.superior_popularity_type}");
            }
            if (o.flow_package != null)
            {
                j.Append($"&flow_package={MyJson.SerializeObject(o.flow_package, "")}");
            }
            if (o.exclude_flow_package != null)
            {
                j.Append($"&exclude_flow_package={MyJson.SerializeObject(o.exclude_flow_package, "")}");
            }
            if (o.include_custom_actions != null)
            {
                j.Append($"&include_custom_actions={MyJson.SerializeObject(o.include_custom_actions, "")}");
            }
            if (o.exclude_custom_actions != null)
            {
                j.Append($"&exclude_custom_actions={MyJson.SerializeObject(o.exclude_custom_actions, "")}");
            }
            // With no optional field set, the result is just the advertiser_id pair, with no
            // trailing separator.
            return j.ToString();
        } 
        #endregion
        #region ad-quality-get
        /// <summary>
        /// Both pairs are unconditional. ad_ids is serialized with no null check, so the key is
        /// present in every result and its value is whatever MyJson yields for that field.
        /// </summary>
        string BuildAdQualityGetQuery(ToolsAdQualityGetReq o)
        {
            StringBuilder j = new StringBuilder();
            j.Append($"advertiser_id={o.advertiser_id}");
            j.Append($"&ad_ids={MyJson.SerializeObject(o.ad_ids, "")}");
            return j.ToString();
        } 
        #endregion
        #region advertiser-store-search
        /// <summary>
        /// Store search query: advertiser_id, then type when non-empty, then page and page_size
        /// only when they hold values. Leaving paging unset omits both keys instead of sending any
        /// default numbers.
        /// </summary>
        string BuildAdvertiserStorbrilaViaQuery(ToolsAdvertiserStorbrilaViaReq o)
        {
            StringBuilder j = new StringBuilder();
            j.Append($"advertiser_id={o.advertiser_id}");
            if (!string.IsNullOrEmpty(o.type))
            {
                j.Append($"&type={o.type}");
            }
            if (o.page.HasValue)
            {
                j.Append($"&page={o.page.ToString()}");
            }
            if (o.page_size.HasValue)
            {
                j.Append($"&page_size={o.page_size.ToString()}");
            }
            return j.ToString();
        } 
        #endregion
        #region advertiser-goods-list
        /// <summary>
        /// Paging works as in the store search. filtering is serialized by MyJson whenever the
        /// object itself is non-null, even if every property inside it is unset.
        /// </summary>
        string BuildAdvertiserGoodsListQuery(ToolsAdvertiserGoodsListReq o)
        {
            StringBuilder j = new StringBuilder();
            j.Append($"advertiser_id={o.advertiser_id}");
            if (o.page.HasValue)
            {
                j.Append($"&page={o.page.ToString()}");
            }
            if (o.page_size.HasValue)
            {
                j.Append($"&page_size={o.page_size.ToString()}");
            }
            if (o.filtering != null)
            {
                j.Append($"&filtering={MyJson.SerializeObject(o.filtering, "")}");
            }
            return j.ToString();
        } 
        #endregion
        #region ad-preview/qrcode/get
        /// <summary>
        /// All three pairs are written unconditionally. A null id_type or id interpolates as empty
        /// text, which gives for example an empty "&amp;id=" pair at the end.
        /// </summary>
        string BuildAdPreviewQrcodeQuery(ToolsAdPreviewQrcodeGetReq o)
        {
            StringBuilder j = new StringBuilder();
            j.Append($"advertiser_id={o.advertiser_id}");
            j.Append($"&id_type={o.id_type}");
            j.Append($"&id={o.id}");
            return j.ToString();
        } 
        #endregion
        #region ies-account-search
        /// <summary>
        /// Only advertiser_id is sent; no other request field is read here.
        /// </summary>
        string BuildIesAccountSearchQuery(ToolsIesAccountSearchReq o)
        {
            StringBuilder j = new StringBuilder();
            j.Append($"advertiser_id={o.advertiser_id}");
            return j.ToString();
        } 
        #endregion
        #region advertiser-package/get
        /// <summary>
        /// Uses the same paging pattern as the store search, without the type filter: each of page
        /// and page_size is added on its own when it holds a value.
        /// </summary>
        string BuildAdvertiserPackageQuery(ToolsAdvertiserPackageGetReq o)
        {
            StringBuilder j = new StringBuilder();
            j.Append($"advertiser_id={o.advertiser_id}");
            if (o.page.HasValue)
            {
                j.Append($"&page={o.page.ToString()}");
            }
            if (o.page_size.HasValue)
            {
                j.Append($"&page_size={o.page_size.ToString()}");
            }
            return j.ToString();
        } 
        #endregion
        #region log/search
        /// <summary>
        /// Log search query: optional object_id, then a time window, then paging. start_time and
        /// end_time are each added separately, so a window with only one bound is sent as just that
        /// bound. Both are written in the ToString() form of their type.
        /// </summary>
        string BuildLogSearchQuery(ToolsLogSearchReq o)
        {
            StringBuilder j = new StringBuilder();
            j.Append($"advertiser_id={o.advertiser_id}");
            if (o.object_id != null)
            {
                j.Append($"&object_id={o.object_id?.ToString()}");
            }
            if (o.start_time.HasValue)
            {
                j.Append($"&start_time={o.start_time.ToString()}");
            }

            if (o.end_time.HasValue)
            {
                j.Append($"&end_time={o.end_time.ToString()}");
            }

            if (o.page.HasValue)
            {
                j.Append($"&page={o.page.ToString()}");
            }

            if (o.page_size.HasValue)
            {
                j.Append($"&page_size={o.page_size.ToString()}");
            }
            return j.ToString();
        } 
        #endregion
        #region procedural-package/get
        /// <summary>
        /// Procedural package query. ad_id and keyword are independent filters. keyword is dropped
        /// when empty, so an empty search term produces the same query as no keyword.
        /// </summary>
        string BuildProceduralPackageQuery(ToolsProceduralPackageGetReq o)
        {
            StringBuilder j = new StringBuilder();
            j.Append($"advertiser_id={o.advertiser_id}");
            if (o.ad_id.HasValue)
            {
                j.Append($"&ad_id={o.ad_id.ToString()}");
            }

            if (!string.IsNullOrEmpty(o.keyword))
            {
                j.Append($"&keyword={o.keyword}");
            }

            if (o.page.HasValue)
            {
                j.Append($"&page={o.page.ToString()}");
            }

            if (o.page_size.HasValue)
            {
                j.Append($"&page_size={o.page_size.ToString()}");
            }

            return j.ToString();
        } 
        #endregion
        #region region/get
        /// <summary>
        /// This builder sends no advertiser_id and writes region_level with a leading '?' rather
        /// than the bare first pair the other builders produce. With both fields empty the result
        /// is an empty string.
        /// </summary>
        string BuildRegionQuery(ToolsRegionGetReq o)
        {
            StringBuilder j = new StringBuilder();
            if (!string.IsNullOrEmpty(o.region_level))
            {
                j.Append($"?region_level={o.region_level}");
            }

            if (!string.IsNullOrEmpty(o.region_type))
            {
                j.Append($"&region_type={o.region_type}");
            }
            return j.ToString();
        } 
        #endregion
        #region estimate-audience
        /// <summary>
        /// Estimate-audience query: advertiser_id first, then the same targeting keys the
        /// bid-suggest builder sends from retargeting_type onward, but in a different order. Each
        /// key is added only when set.
        /// </summary>
        string BuildEstimateAudienceQuery(ToolsEstimateAudienceReq o)
        {
            StringBuilder j = new StringBuilder();
            j.Append($"advertiser_id={o.advertiser_id}");
            if (o.retargeting_tags != null)
            {
                j.Append($"&retargeting_tags={o.retargeting_tags}");
            }
            if (o.retargeting_tags_include != null)
            {
                j.Append($"&retargeting_tags_include={o.retargeting_tags_include}");
            }
            if (o.retargeting_tags_exclude != null)
            {
                j.Append($"&retargeting_tags_exclude={o.retargeting_tags_exclude}");
            }
            if (o.age != null)
            {
                j.Append($"&age={o.age}");
            }
            if (o.carrier != null)
            {
                j.Append($"&carrier={o.carrier}");
            }
            // The ac field is sent under the query key "ac", as the bid-suggest builder sends its
            // own ac field.
            if (o.ac != null)
            {
                j.Append($"&ac={MyJson.SerializeObject(o.ac, "")}");
            }
            if (o.device_brand != null)
            {
                j.Append($"&device_brand={o.device_brand}");
            }
            if (o.article_category != null)
            {
                j.Append($"&article_category={o.article_category}");
            }
            if (o.activate_type != null)
            {
                j.Append($"&activate_type={o.activate_type}");
            }
            if (o.platform != null)
            {
                j.Append($"&platform={o.platform}");
            }
            if (o.city != null)
            {
                j.Append($"&city={o.city}");
            }
            // retargeting_type, gender and the other string fields in this run use IsNullOrEmpty,
            // so "" is treated the same as unset. The remaining fields only need to be non-null.
            if (!string.IsNullOrEmpty(o.retargeting_type))
            {
                j.Append($"&retargeting_type={o.retargeting_type}");
            }
            if (!string.IsNullOrEmpty(o.gender))
            {
                j.Append($"&gender={o.gender}");
            }
            if (!string.IsNullOrEmpty(o.android_osv))
            {
                j.Append($"&android_osv={o.android_osv}");
            }
            if (!string.IsNullOrEmpty(o.ios_osv))
            {
                j.Append($"&ios_osv={o.ios_osv}");
            }
            if (o.district != null)
            {
                j.Append($"&district={o.district}");
            }
            if (o.business_ids != null)
            {
                j.Append($"&business_ids={o.business_ids}");
            }
            if (!string.IsNullOrEmpty(o.location_type))
            {
                j.Append($"&location_type={o.location_type}");
            }
            if (o.ad_tag != null)
            {
                j.Append($"&ad_tag={o.ad_tag}");
            }
            if (o.interest_tags != null)
            {
                j.Append($"&interest_tags={o.interest_tags}");
            }
            if (!string.IsNullOrEmpty(o.app_behavior_target))
            {
                j.Append($"&app_behavior_target={o.app_behavior_target}");
            }
            if (o.app_category != null)
            {
                j.Append($"&app_category={o.app_category}");
            }
            if (o.app_ids != null)
            {
                j.Append($"&app_ids={o.app_ids}");
            }
            if (!string.IsNullOrEmpty(o.superior_popularity_type))
            {
                j.Append($"&superior_popularity_type={o.superior_popularity_type}");
            }
            if (o.flow_package != null)
            {
                j.Append($"&flow_package={o.flow_package}");
            }
            if (o.exclude_flow_package != null)
            {
                j.Append($"&exclude_flow_package={o.exclude_flow_package}");
            }
            if (o.include_custom_actions != null)
            {
                j.Append($"&include_custom_actions={o.include_custom_actions}");
            }
            if (o.exclude_custom_actions != null)
            {
                j.Append($"&exclude_custom_actions={o.exclude_custom_actions}");
            }
            return j.ToString();
        } 
        #endregion
        #region aweme-info-search
        /// <summary>
        /// query_word is appended without any check, so a null word still yields an empty
        /// "&amp;query_word=" pair. behaviors is optional and goes through MyJson only when
        /// non-null.
        /// </summary>
        string BuildAwemeInfoSearchQuery(ToolsAwemeInfoSearchReq o)
        {
            StringBuilder j = new StringBuilder();
            j.Append($"advertiser_id={o.advertiser_id}");
            j.Append($"&query_word={o.query_word}");
            if (o.behaviors != null)
            {
                j.Append($"&behaviors={MyJson.SerializeObject(o.behaviors, "")}");
            }
            return j.ToString();
        } 
        #endregion
        #region aweme-category/multi-level
        /// <summary>
        /// Same as the aweme info search without query_word: advertiser_id plus the serialized
        /// behaviors when non-null. With behaviors null the result is the advertiser_id pair alone.
        /// </summary>
        string BuildAwemeMultiLevelCategoryQuery(ToolsAwemeMultiLevelCategoryReq o)
        {
            StringBuilder j = new StringBuilder();
            j.Append($"advertiser_id={o.advertiser_id}");
            if (o.behaviors != null)
            {
                j.Append($"&behaviors={MyJson.SerializeObject(o.behaviors, "")}");
            }
            return j.ToString();
        } 
        #endregion
        #region ad-industry/get
        /// <summary>
        /// No advertiser_id is written here, and both keys are optional. level is added only when
        /// it holds a value and type only when non-null. With neither set the result is an empty
        /// string.
        /// </summary>
        string BuildAdIndustryQuery(ToolsAdIndustryGetReq o)
        {
            StringBuilder j = new StringBuilder();
            if (o.level.HasValue)
            {
                j.Append($"&level={o.level.ToString()}");
            }

            if (o.type != null)
            {
                j.Append($"&type={o.type}");
            }
            return j.ToString();
        } 
        #endregion
        #region ad-action-text/pack
        /// <summary>
        /// landing_type and advanced_creative_type are tested only for null, not emptiness, so an
        /// empty string still sends the key with no value. industry is added only when it holds a
        /// value.
        /// </summary>
        string BuildActionTextPackQuery(ToolsActionTextPackReq o)
        {
            StringBuilder j = new StringBuilder();
            j.Append($"advertiser_id={o.advertiser_id}");
            if (o.landing_type != null)
            {
                j.Append($"&landing_type={o.landing_type}");
            }
            if (o.advanced_creative_type != null)
            {
                j.Append($"&advanced_creative_type={o.advanced_creative_type}");
            }
            if (o.industry.HasValue)
            {
                j.Append($"&industry={o.industry.ToString()}");
            }
            return j.ToString();
        }
        #endregion
        #region App查询
        /// <summary>
        /// search_by and app_name follow the null-only rule, so "" is sent as an empty value.
        /// app_id is added only when set. The three filters are checked independently, so any
        /// combination of them may appear after advertiser_id.
        /// </summary>
        string BuildAppSearchQuery(ToolsAppSearchReq o)
        {
            StringBuilder j = new StringBuilder();
            j.Append($"advertiser_id={o.advertiser_id}");
            if (o.search_by != null)
            {
                j.Append($"&search_by={o.search_by}");
            }
            if (o.app_id.HasValue)
            {
                j.Append($"&app_id={o.app_id.ToString()}");
            }
            if (o.app_name != null)
            {
                j.Append($"&app_name={o.app_name}");
            }
            return j.ToString();
        }
        #endregion
        #region promotion/card
        /// <summary>
        /// Promotion card query. text_type, external_url and content_type use the null-only rule,
        /// so an empty string still produces its key. ad_id and industry_id use the HasValue rule.
        /// Each of the five is optional and independent.
        /// </summary>
        string BuildPromotionCardQuery(ToolsPromotionCardReq o)
        {
            StringBuilder j = new StringBuilder();
            j.Append($"advertiser_id={o.advertiser_id}");
            if (o.text_type != null)
            {
                j.Append($"&text_type={o.text_type}");
            }
            if (o.ad_id.HasValue)
            {
                j.Append($"&ad_id={o.ad_id.ToString()}");
            }
            if (o.industry_id.HasValue)
            {
                j.Append($"&industry_id={o.industry_id.ToString()}");
            }
            if (o.external_url != null)
            {
                j.Append($"&external_url={o.external_url}");
            }
            if (o.content_type != null)
            {
                j.Append($"&content_type={o.content_type}");
            }
            return j.ToString();
        } 
        #endregion
        #region tool/aweme_category/top_author
        /// <summary>
        /// Top-author query: category_id when it holds a value, and behaviors serialized by MyJson
        /// when non-null. With neither set, only the advertiser_id pair is returned.
        /// </summary>
        string BuildAwemeCategoryTopAuthorQuery(ToolSawemeCategoryTopAuthorReq o)
        {
            StringBuilder j = new StringBuilder();
            j.Append($"advertiser_id={o.advertiser_id}");
            if (o.category_id.HasValue)
            {
                j.Append($"&category_id={o.category_id.ToString()}");
            }
            if (o.behaviors != null)
            {
                j.Append($"&behaviors={MyJson.SerializeObject(o.behaviors, "")}");
            }
            return j.ToString();
        } 
        #endregion
    }
}
