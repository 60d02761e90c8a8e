/*
 * Builds the query strings for two creative-template lookups and sends each through the base
 * doMethod with its own path constant. The list query carries paging, filtering and a fixed field
 * list. The detail query carries the template id, the promoted object type, and optional site and
 * dynamic-creative settings.
 */
using Prilarix.Common;
using System.Collections.Generic;

namespace QuaveNor.Tencent.Api;


public class AssistiveToolsService : serviceBaisc
{
    public Result<getAdcreativeTemplatesResponse> getAdcreativeTemplates(AuthHeader header, getAdcreativeTemplatesRequest getAdcreativeTemplatesRequest)
    {
        string pars = GetAdcreativeTemplatesRequestString(getAdcreativeTemplatesRequest);
        return base.doMethod<getAdcreativeTemplatesResponse>(header, path_adcreative_templates, pars);
    }

    public Result<getAdcreativeTemplateDetailResponse> getAdcreativeTemplateDetail(AuthHeader header, getAdcreativeTemplateDetailRequest getAdcreativeTemplateDetailRequest)
    {
        string pars = GetAdcreativeTemplateDetailRequestString(getAdcreativeTemplateDetailRequest);
        return base.doMethod<getAdcreativeTemplateDetailResponse>(header, path_adcreative_template_detail, pars);
    }

    /// <summary>
    /// Each optional value is appended only when it is set. Filtering is also skipped when its list
    /// is empty.
    /// </summary>
    private string GetAdcreativeTemplatesRequestString(getAdcreativeTemplatesRequest o)
    {
        string pars = string.Empty;

        // Here account_id is optional, unlike the ads and batch queries, where it is always
        // written.
        if (o.account_id != null)
            pars += "account_id=" + o.account_id.ToString();

        if (o.page != null)
            pars += "&page=" + o.page.ToString();

        if (o.page_size != null)
            pars += "&page_size=" + o.page_size.ToString();

        if (o.filtering != null && o.filtering.Count > 0)
            pars += "&filtering=" + MyJson.SerializeObject(o.filtering);

        // These twelve field names are appended on every call, so the response shape does not
        // depend on the request.
        pars += "&fields=" + MyJson.SerializeObject(new List<string>()
        {
            "adcreative_template_id",
            "adcreative_template_name",
            "adcreative_template_elements",
            "last_modified_time",
            "created_time",
            "description",
            "is_support_dynamic_creative_ad",
            "configuration",
            "supported_promoted_objects",
            "total_flow",
            "valid_flow",
            "configured_status"
        });
        return pars;
    }

    /// <summary>
    /// Booleans are written as lowercase "true" or "false", and a null flag is omitted rather than
    /// sent as false.
    /// </summary>
    private string GetAdcreativeTemplateDetailRequestString(getAdcreativeTemplateDetailRequest o)
    {
        string pars = string.Empty;
        if (o.account_id != null)
            pars += "account_id=" + o.account_id.ToString();

        // The template id and promoted_object_type are appended unconditionally. With account 5,
        // template 7, type T and automatic_site_enabled true, the result is
        // "account_id=5&adcreative_template_id=7&promoted_object_type=T&automatic_site_enabled=true".
        pars += "&adcreative_template_id=" + o.adcreative_template_id.ToString();
        pars += "&promoted_object_type=" + o.promoted_object_type;

        // site_set is sent whole, as the single value produced by MyJson.SerializeObject, not as
        // repeated pairs.
        if (o.site_set != null)
            pars += "&site_set=" + MyJson.SerializeObject(o.site_set);

        if (o.automatic_site_enabled != null)
            pars += "&automatic_site_enabled=" + (o.automatic_site_enabled.Value ? "true" : "false");

        if (o.is_dynamic_creative_ad != null)
            pars += "&is_dynamic_creative_ad=" + (o.is_dynamic_creative_ad.Value ? "true" : "false");

        return pars;
    }

}
