/*
 * Wraps remote endpoints for native creatives, dynamic creatives, targetings, creative templates
 * and preview links as synchronous calls that each return a Result of a typed response. Every
 * public method combines an endpoint constant and an operation constant with BuildUrl. It then
 * hands the header and payload to HttpRequestHelper.Posturl with the same trailing arguments 3 and
 * false. Add, update and delete calls pass their request object straight through, while query
 * calls first turn the request into JSON text with one of the private SerializeObject overloads,
 * each ending in a fixed fields list.
 */
using System;
using System.Collections.Generic;
using Prilarix.Common;

namespace QuaveNor.Tencent.Api
{
    /// <summary>
    ///  腾讯学习版本有效接口
    /// </summary>
    public partial class AdcreativesService : serviceBaisc
    {
        /// <summary>
        ///创建创意
        /// </summary>
        #region 基于创意模板的原生创意

        #region  添加
        public Result<AdcreativeType_updateRsp> Adcreatives_add(AuthHeader header, AdcreativeType_add addAdcreative)
        {
            // The request object is passed unserialized, so building its body is left to Posturl;
            // only the query methods pre-build JSON text.
            return HttpRequestHelper.Posturl<AdcreativeType_updateRsp>(header, BuildUrl(adcreatives_API, Mothod_Method_atpost), addAdcreative, 3, false);
        }
        #endregion

        #region 更新
        public Result<AdcreativeType_updateRsp> Adcreatives_update(AuthHeader header, AdcreativeType_update updateAdcreative)
        {
            // Differs from Adcreatives_add only in the operation constant; the reply is parsed
            // into the same AdcreativeType_updateRsp type.
            return HttpRequestHelper.Posturl<AdcreativeType_updateRsp>(header, BuildUrl(adcreatives_API, Mothod_Method_atpatch), updateAdcreative, 3, false);
        }
        #endregion

        #region  查找 Adcreatives_get
        /// <summary>
        /// 查询原生创意数据
        /// </summary>
        public Result<AdcreativeType_getInfo> Adcreatives_get(AuthHeader header, AdcreativeTypeGet postdata)
        {
            // The payload is the string from the AdcreativeTypeGet overload of SerializeObject, so
            // only values set on postdata plus the fixed fields list are sent.
            return HttpRequestHelper.Posturl<AdcreativeType_getInfo>(header, BuildUrl(adcreatives_API, Mothod_Method_atgets), SerializeObject(postdata), 3, false);
        }
        #endregion

        #region  删除
        /// <summary>
        /// 删除原生创意数据
        /// </summary>
        public Result<AdcreativeType_updateRsp> Adcreatives_delete(AuthHeader header, AdcreativeType_deleteInfo adcreativeType_DeleteInfo)
        {
            // Shares the AdcreativeType_updateRsp response type with add and update; only the
            // deletes operation constant differs.
            return HttpRequestHelper.Posturl<AdcreativeType_updateRsp>(header, BuildUrl(adcreatives_API, Mothod_Method_atdeletes), adcreativeType_DeleteInfo, 3, false);
        }
        #endregion

        #endregion

        #region  动态创意模板
        public Result<dynamicCreativesGetInfo> dynamic_creatives_get(AuthHeader header, dynamicCreativesRequest dynamicCreativesRequest)
        {
            // Queries go through the dynamicCreativesRequest overload of SerializeObject, while
            // the add and update calls below pass their objects as they are.
            return HttpRequestHelper.Posturl<dynamicCreativesGetInfo>(header, BuildUrl(dynamicCreatives_API, Mothod_Method_atgets), SerializeObject(dynamicCreativesRequest), 3, false);
        }
        public Result<dynamicCreatives> dynamic_creatives_add(AuthHeader header, dynamicCreativesAdd dynamicCreativesAdd)
        {
            return HttpRequestHelper.Posturl<dynamicCreatives>(header, BuildUrl(dynamicCreatives_API, Mothod_Method_atpost), dynamicCreativesAdd, 3, false);
        }
        public Result<dynamicCreatives> dynamic_creatives_Uptate(AuthHeader header, dynamicCreativesUpdate dynamicCreativesUpdate)
        {
            // Same endpoint as dynamic_creatives_add with the patch operation constant, parsed
            // into the same dynamicCreatives type.
            return HttpRequestHelper.Posturl<dynamicCreatives>(header, BuildUrl(dynamicCreatives_API, Mothod_Method_atpatch), dynamicCreativesUpdate, 3, false);
        }
        #endregion

        #region 定向模板
        public Result<targetingsGetInfo> targetings_Get(AuthHeader header, TargetingsRequest postdata)
        {
            // Uses the TargetingsRequest overload, which writes page and page_size only when they
            // are set.
            return HttpRequestHelper.Posturl<targetingsGetInfo>(header, BuildUrl(targetings_API, Mothod_Method_atgets), SerializeObject(postdata), 3, false);
        }
        public Result<targetingsResponse> targetings_Add(AuthHeader header, TargetingsAddRequest targetings_Add)
        {
            return HttpRequestHelper.Posturl<targetingsResponse>(header, BuildUrl(targetings_API, Mothod_Method_atpost), targetings_Add, 3, false);
        }
        public Result<targetingsResponse> targetings_Update(AuthHeader header, TargetingsUpdateRequest targetings_Update)
        {
            return HttpRequestHelper.Posturl<targetingsResponse>(header, BuildUrl(targetings_API, Mothod_Method_atpatch), targetings_Update, 3, false);
        }

        public Result<targetingsResponse> targetings_Delete(AuthHeader header, TargetingsDeleteRequest targetings_Delete)
        {
            // Add, update and delete all parse into targetingsResponse, so a change to that type
            // affects all three calls.
            return HttpRequestHelper.Posturl<targetingsResponse>(header, BuildUrl(targetings_API, Mothod_Method_atdeletes), targetings_Delete, 3, false);
        }

        #endregion

        #region 原生创意模板相关接口
        /// <summary>
        /// 获取原生广告组件相关账号使用接口
        /// </summary>
        /// <param name="filtering">搜索条件</param>
        public Result<Adcreative_Template_getRsp> Adcreatives_Template_get(AuthHeader header, long accountId, int page = 1, int page_size = 10, List<Filtering> filtering = null)
        {
            // These arguments resolve to the four-argument long overload, which always writes page
            // and page_size, so the defaults 1 and 10 are sent when callers omit them.
            return HttpRequestHelper.Posturl<Adcreative_Template_getRsp>(header, BuildUrl(adcreatives_Template_API, Mothod_Method_atgets), SerializeObject(accountId, page, page_size, filtering), 3, false);
        }
        #endregion

        #region 原生创意预览链接相关接口
        public Result<object> Adcreative_Previews_add(AuthHeader header, Adcreative_PreviewsType_add addAdcreative_Previews)
        {
            // The reply is parsed as plain object, leaving callers to inspect its shape
            // themselves.
            return HttpRequestHelper.Posturl<object>(header, BuildUrl(adcreative_Previews_API, Mothod_Method_atpost), addAdcreative_Previews, 3, false);
        }
        public Result<Adcreative_PreviewsType_getRsp> Adcreative_Previews_get(AuthHeader header, long accountId, List<Filtering> filtering = null)
        {
            // With a List<Filtering> second argument only the two-argument long overload applies,
            // since a list cannot convert to the int page parameter; this body carries no paging
            // values.
            return HttpRequestHelper.Posturl<Adcreative_PreviewsType_getRsp>(header, BuildUrl(adcreative_Previews_API, Mothod_Method_atgets), SerializeObject(accountId, filtering), 3, false);
        }

        #endregion

        #region  内部方法

        #region  学习版接口

        #region 基于创意模板的原生创意
        /// <summary>
        /// Builds the native creative query by appending text to bbs: account_id always comes
        /// first, each optional value is added with a leading comma only when non-null, and the
        /// fixed fields array closes the object. For example accountId 42 with page 2 and all else
        /// null gives {"account_id": 42,"page": 2,"fields": ...}.
        /// </summary>
        string SerializeObject(AdcreativeTypeGet o)
        {
            string bbs = string.Empty;
            bbs += "{\"account_id\": " + o.accountId.ToString();
            if (o.is_deleted != null)
            {
                // Writes the literals true and false explicitly because bool.ToString yields True
                // or False, which JSON does not accept.
                bbs += ",\"is_deleted\": " + (o.is_deleted.Value ? "true" : "false");
            }
            if (o.page != null)
            {
                bbs += ",\"page\": " + o.page.ToString();
            }
            if (o.link_page_type_compatible != null)
            {
                bbs += ",\"link_page_type_compatible\": " + o.link_page_type_compatible.ToString();
            }
            if (o.page_size != null)
            {
                bbs += ",\"page_size\": " + o.page_size.ToString();
            }


            // An empty filtering list is treated like null and left out, rather than sent as an
            // empty array.
            if (o.filtering != null && o.filtering.Count > 0)
            {
                bbs += ",\"filtering\": " + MyJson.SerializeObject(o.filtering, "");
            }
            // The closing brace is appended together with the fields list, so any new value for
            // the object has to be added before this line.
            bbs += ",\"fields\": " + MyJson.SerializeObject(new List<String>() {  "adcreative_template_id", "adcreative_template_name", "adcreative_template_element_list", "adcreative_id", "account_id", "adcreative_template_version", "promoted_object_page_type", "is_cross_account", "creation_time",
                "last_modified_time", "is_deleted", "is_open_competitive_exposure", "is_create_mini_game_active_page", "mini_game_url", "share_link_url", "shared_thumbnail_id","competitive_name","competitive_uri","user_agreement_template_id","user_agreement_template_content","user_agreement_template_type","user_action_set_id","link_page_type" }, "") + "}";
            return bbs;
        }
        #endregion

        #region  定向模板
        /// <summary>
        /// Same scheme as the native creative query, for targetings: account_id, then page and
        /// page_size when non-null, then filtering when non-empty, then the fixed fields list.
        /// </summary>
        string SerializeObject(TargetingsRequest o)
        {
            string bbs = string.Empty;
            bbs += "{\"account_id\": " + o.account_id.ToString();
            if (o.page != null)
            {
                bbs += ",\"page\": " + o.page.ToString();
            }
            if (o.page_size != null)
            {
                bbs += ",\"page_size\": " + o.page_size.ToString();
            }
            if (o.filtering != null && o.filtering.Count > 0)
            {
                bbs += ",\"filtering\": " + MyJson.SerializeObject(o.filtering, "");
            }
            // These ten names form the fields list for every targeting query, and the object's
            // closing brace is appended with them.
            bbs += ",\"fields\": " + MyJson.SerializeObject(new List<String>() { "account_id", "targeting_id", "targeting_name", "targeting_spec", "targeting_feedback", "creation_time", "last_modified_time", "version_code", "targeting_version", "is_builtin" }, "") + "}";
            return bbs;
        }
        #endregion

        #region  动态模板
        /// <summary>
        /// Same scheme again for dynamic creatives, but with no is_deleted or
        /// link_page_type_compatible values.
        /// </summary>
        string SerializeObject(dynamicCreativesRequest o)
        {
            string bbs = string.Empty;
            bbs += "{\"account_id\": " + o.account_id.ToString();
            if (o.page != null)
            {
                bbs += ",\"page\": " + o.page.ToString();
            }
            if (o.page_size != null)
            {
                bbs += ",\"page_size\": " + o.page_size.ToString();
            }
            if (o.filtering != null && o.filtering.Count > 0)
            {
                bbs += ",\"filtering\": " + MyJson.SerializeObject(o.filtering, "");
            }
            // This list mixes per-component configuration names with the basic dynamic creative
            // properties, and all of them are sent on every query.
            bbs += ",\"fields\": " + MyJson.SerializeObject(new List<String>() { "adcreative_group_json",
                    "native_ad_picture_ratio",
                    "style_layout_config",
                    "main_title_model_config",
                    "sub_title_model_config",
                    "title_real_time_generator_config",
                    "jump_component_list",
                    "main_image_model_config",
                    "image_real_time_generator_config",
                    "form_component_submit_button_config",
                    "component_list_and_operation_list",
                    "package_and_suite_material_model_config",
                    "account_id","is_share_resource","dynamic_creative_id", "dynamic_creative_name", "dynamic_creative_spec_list", "dynamic_creative_element_list", "dynamic_creative_version", "creation_time", "last_modified_time" }, "") + "}";
            return bbs;
        }
        #endregion

        #region 定向搜索结果
        /// <summary>
        /// Unlike the object-based overloads, page and page_size are plain ints with defaults and
        /// are written unconditionally; only filtering is optional. For example o 7 with the
        /// defaults gives {"account_id": 7,"page": 1,"page_size": 10,"fields": ...}.
        /// </summary>
        string SerializeObject(long o, int page = 1, int page_size = 10, List<Filtering> filtering = null)
        {
            string bbs = string.Empty;
            bbs += "{\"account_id\": " + o.ToString();
            bbs += ",\"page\": " + page.ToString();
            bbs += ",\"page_size\": " + page_size.ToString();
            if (filtering != null && filtering.Count > 0)
            {
                bbs += ",\"filtering\": " + MyJson.SerializeObject(filtering, "");
            }
            bbs += ",\"fields\": " + MyJson.SerializeObject(new List<String>() { "account_id", "template_id", "name", "components", "adcreative_elements", "version" }, "") + "}";
            return bbs;
        }
        #endregion

        #region  原生创意预览链接
        /// <summary>
        /// Builds the preview link query from account_id, filtering when non-empty, and a fields
        /// list of account_id and link, with no paging values at all.
        /// </summary>
        string SerializeObject(long o, List<Filtering> filtering = null)
        {
            string bbs = string.Empty;
            bbs += "{\"account_id\": " + o.ToString();
            if (filtering != null && filtering.Count > 0)
            {
                bbs += ",\"filtering\": " + MyJson.SerializeObject(filtering, "");
            }

            bbs += ",\"fields\": " + MyJson.SerializeObject(new List<String>() { "account_id", "link" }, "") + "}";
            return bbs;
        }
        #endregion

        #endregion
        #endregion
    }
}
