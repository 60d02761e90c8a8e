/*
 * Enumerates 42 service names in lower case, unlike the upper-case constants elsewhere, numbered 0
 * through 41 in declaration order.
 */
namespace QuaveNor.Tencent.Api
{
    public enum EServiceType
    {
        /// <summary>
        /// oauth is 0, campaigns is 9 and ads is 13; inserting a member anywhere but the end shifts
        /// every later value.
        /// </summary>
        oauth ,
        authorization ,
        advertiser ,
        qualifications ,
        fund_transfer ,
        funds ,
        fund_statements_daily ,
        fund_statements_detailed ,
        realtime_cost ,
        campaigns ,
        adgroups ,
        adcreatives ,
        adcreative_templates ,
        ads ,
        promoted_objects ,
        targetings ,
        images ,
        videos ,
        targeting_tags ,
        estimation ,
        pages ,
        daily_reports ,
        hourly_reports ,
        targeting_tag_reports ,
        tracking_reports ,
        ecommerce_order ,
        user_action_sets ,
        user_action_set_reports ,
        user_actions ,
        custom_tags ,
        custom_tag_files ,
        custom_audience_insights ,
        custom_audiences ,
        custom_audience_estimations ,
        custom_audience_files ,
        product_catalogs ,
        product_items ,
        dynamic_ad_templates ,
        dynamic_ad_images ,
        adcreative_previews ,
        async_tasks ,
        async_task_files

    }
}
