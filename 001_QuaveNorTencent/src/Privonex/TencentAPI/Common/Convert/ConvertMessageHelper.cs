/*
 * Translates API field names into Chinese labels through a fixed static table and falls back to
 * the field name whenever no label is found. GetParamName, the one public method, reads
 * paramConvert and logs failures through the same MLog.MyiLog logger that the enum converter uses.
 */
using log4net;
using System;
using System.Collections.Generic;
using System.Reflection;

namespace Privonex.TencentAPI.Common.Convert
{
    public class ConvertMessageHelper
    {
        private static readonly ILog log = QuaveNor.Tencent.MLog.MyiLog;

        /// <summary>
        /// The keys use the default case-sensitive comparer, so "Account_Id" misses and comes back
        /// unchanged. A duplicate key in this initializer would throw when the type is first used,
        /// which makes the class unusable.
        /// </summary>
        private static readonly Dictionary<string, string> paramConvert = new Dictionary<string, string>
        {
            { "account_id" ,"广告主账号"},
            { "campaign_id","推广计划ID"},
            { "campaign_name","推广计划名称"},
            { "delivery_mode" ,"推广计划投放方式"},
            { "page_type" ,"加速方式"},
            { "page_siteset" ,"位置"},
            { "adgroup_id" ,"广告组ID"},
            { "adgroup_name" ,"广告组名称"},
            { "begin_date" ,"广告组投放开始日期"},
            { "end_date" ,"广告组推广结束日期"},
            { "time_series" ,"广告组分时折扣设置"},
            { "daily_budget" ,"广告组日预算"},
            { "daily_impression" ,"广告组日曝光量"},
            { "bid_amount" ,"按照曝光量投放时自定义出价"},
            { "promoted_object_type" ,"推广目标对象类型"},
            { "promoted_object_id",  "推广的应用ID" },
            { "operation_scene" ,"运营场景"},
            { "feeds_interaction_enabled" ,"普通优众互动内容推广开关"},
            { "dynamic_interaction_enabled" ,"动态优众互动内容推广开关"},
            { "live_information_enabled" ,"资讯内容推广开关"},
            { "location_bubble_enabled" ,"公众号位置头条气泡推广开关"},
            { "applet_template_enabled" ,"公众号榜单推广开关"},
            { "tl_feeds_interaction_enabled" ,"天乐推广开关"},
            { "shared_content_enabled" ,"看一看2级页内容推广开关"},
            { "search_applet_enabled" ,"搜一搜-小程序推广开关（已废弃）"},
            { "ad_creative_id" ,"广告创意ID"},
            { "ad_creation_id" ,"广告搭建-广告创意ID(仅在该类型为视频时出参)"},
            { "destination_url" ,"点击地址"},
            { "product_link" ,"点击跳转产品链接地址"},
            { "link_page_spec" ,"落地页素材ID"},
            { "link_page_id" ,"落地页类型"},
            { "product_component_set" ,"推荐组件ID集合"},
            { "player_type" ,"视频播放器类型"},
            { "auto_play_type" ,"自动播放方式"},
            { "guide_word" ,"引导描述"},
            { "creative_template_id" ,"创意模板ID"},
            { "ad_creative_name" ,"广告创意名称"},
            { "ad_creative_status" ,"广告创意操作状态（已废弃）"},
            { "creative_point" ,"创意标签（已废弃）"},
            { "source_info" ,"创意溯源"},
            { "udid" ,"UDID"},
            { "pid" ,"产品ID"}
        };

        public static string GetParamName(string aParam)
        {
            try
            {
                string convertParam = "";
                // Null or empty input is returned as is, so null goes in and null comes out,
                // without any dictionary lookup.
                if (string.IsNullOrEmpty(aParam))
                {
                    return aParam;
                }
                // On a miss, TryGetValue sets convertParam to null and overwrites the empty
                // initial value. The IsNullOrEmpty check below then treats that null as "no
                // label".
                paramConvert.TryGetValue(aParam, out convertParam);
                if (string.IsNullOrEmpty(convertParam))
                {
                    return aParam;
                }
                return convertParam;

            }
            catch (Exception ex)
            {
                // Logs and returns the input unchanged, which is the same result a caller gets for
                // an unknown name.
                log.Error("GetParamName异常", ex);
                return aParam;
            }
        }
    }
}
