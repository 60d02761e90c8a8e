/*
 * Nested data classes for a conversion-related tool call: one request type and several response
 * shapes, with no logic of their own. ToolsOptimizedTargetQueryRsp nests deepest: each
 * OptimizedTargetGet groups ToolsAdConverQuery entries, each lists ActiveConvert entries, and
 * those list DeepExternalActions. ToolsAdConvertQueryRsp reuses ToolsAdConverQuery without the
 * outer grouping, while ToolsAdConvertSelectRsp returns a flat list of ActiveConvertItem records.
 */
#region Using Directives

using System.Collections.Generic;
using Prilarix.Common;

#endregion

namespace QuaveNor.Toutiao.Api;

public partial class ToolsService : serviceBaisc
{
    /// <summary>
    /// Every string and list property defaults to null when unset, while advertiser_id defaults to
    /// 0.
    /// </summary>
    public class ToolsAdConvertSelectReq
    {
        public long advertiser_id { get; set; }

        public string external_url { get; set; }
        public string package_name { get; set; }

        public string itunes_url { get; set; }

        public List<string> fields { get; set; }

        public string landing_type { get; set; }

        public string marketing_purpose { get; set; }

        public string promotion_content { get; set; }

        public string delivery_range { get; set; }
        public string app_type { get; set; }
        public string app_schema { get; set; }

        public string campaign_type { get; set; }
        public string advanced_creative_type { get; set; }

        public string marketing_scene { get; set; }
    }


    public class ToolsOptimizedTargetQueryRsp
    {
        public List<OptimizedTargetGet> list { get; set; }
    }

    public class OptimizedTargetGet
    {
        public string marketing_purpose { get; set; }
        /// <summary>
        /// Each nesting level here, convert type, action and deep action, carries its own disabled
        /// flag.
        /// </summary>
        public bool disabled { get; set; }

        /// <summary>
        /// This uses the same type as ToolsAdConvertQueryRsp.list, so changing ToolsAdConverQuery
        /// changes both responses.
        /// </summary>
        public List<ToolsAdConverQuery> converts { get; set; }
    }

    public class ToolsAdConvertQueryRsp
    {
        public List<ToolsAdConverQuery> list { get; set; }
    }

    public class ToolsAdConverQuery
    {
        public string convert_type { get; set; }
        public bool disabled { get; set; }

        public List<ActiveConvert> external_actions { get; set; }
    }

    public class ActiveConvert
    {
        /// <summary>
        /// Nullable, unlike ActiveConvertItem.id, so an absent value stays null instead of becoming
        /// 0.
        /// </summary>
        public long? convert_id { get; set; }

        public string action_track_url { get; set; }
        public bool disabled { get; set; }

        public string external_action { get; set; }
        public string external_action_name { get; set; }
        /// <summary>
        /// Holds a list next to the single external_action string above; the two are separate
        /// properties.
        /// </summary>
        public List<string> external_actions { get; set; }

        public string external_name { get; set; }
        public string source { get; set; }
        public List<string> belong { get; set; }

        public string convert_data_type { get; set; }

        public List<DeepExternalActions> deep_external_actions { get; set; }
    }

    public class DeepExternalActions
    {
        public string deep_external_action { get; set; }

        public string deep_external_name { get; set; }
        public bool disabled { get; set; }
    }


    public class ToolsAdConvertSelectRsp
    {
        public List<ActiveConvertItem> active_convert_list { get; set; }
    }

    public class ActiveConvertItem
    {
        /// <summary>
        /// A plain long, so it reads 0 when no value is set.
        /// </summary>
        public long id { get; set; }
        public string name { get; set; }
        public string convert_source_type { get; set; }

        public string convert_type { get; set; }

        public string action_track_url { get; set; }

        /// <summary>
        /// Two separate status strings; nothing here links one to the other.
        /// </summary>
        public string opt_status { get; set; }
        public string status { get; set; }
    }
}
