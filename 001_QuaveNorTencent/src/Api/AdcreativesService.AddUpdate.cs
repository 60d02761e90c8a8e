/*
 * Defines the data shapes for adding and updating ad creatives, nested inside the partial
 * AdcreativesService class. AdcreativeType_add carries the fields for a new creative.
 * AdcreativeType_update carries the account, the creative ID and the fields that can change.
 * AdcreativeType_updateRsp holds the creative ID returned from an update. These classes only hold
 * values, and no code here builds, sends or reads them. Property names are snake_case, so with
 * Newtonsoft.Json's default naming they map to fields of the same spelling.
 */
using log4net;
using Newtonsoft.Json;

namespace QuaveNor.Tencent.Api
{
    /// <summary>
    /// 广告创意
    /// https://developers.e.qq.com/v3.0/docs/api/adcreatives/add
    /// </summary>
    public partial class AdcreativesService : serviceBaisc
    {
        /// <summary>
        /// Nullable properties can be left null to mark a field as not set. Long and bool
        /// properties without a question mark always hold a value, which is 0 or false when not
        /// assigned. With Newtonsoft.Json's default settings, null values are still written out as
        /// null.
        /// </summary>
        public class AdcreativeType_add
        {
            /// <summary>
            /// 广告账户ID
            /// </summary>
            public long account_id { get; set; }
            /// <summary>
            /// 推广计划ID
            /// </summary>
            public long campaign_id { get; set; }
            /// <summary>
            /// 创意名称
            /// </summary>
            public string adcreative_name { get; set; }
            /// <summary>
            /// 创意模版ID
            /// </summary>
            public long? adcreative_template_id { get; set; }
            public bool? automatic_site_enabled { get; set; }
            /// <summary>
            /// 用来生成广告的素材等元素，取值参考“元素列表”
            /// </summary>
            public object adcreative_elements { get; set; }
            /// <summary>
            /// 落地页类型
            /// </summary>
            public string link_page_type { get; set; }
            /// <summary>
            /// 落地页跳转类型
            /// </summary>
            public string link_name_type { get; set; }
            public linkPageSpec link_page_spec { get; set; }
            public string conversion_data_type { get; set; }
            public string conversion_target_type { get; set; }
            public string qq_mini_game_tracking_query_string { get; set; }
            /// <summary>
            /// 广告创意输出版位， 取值包括[“PAGE_FEEDS”,“BROSWER_FEEDS”,“FEEDS_VIDEO”,“FEEDS_DETAIL_PAGE”,“STREAM_VIDEO”,“NATIVE_DETAIL_PAGE”,“RIGHT_SIDE“,”SEARCH_RESULTS_PAGE“,“BROADCAST“,“SELF_MEDIA”,“SEARCH_FEEDS”,“AMS_MEDIA_FEEDS“]
            /// </summary>
            public string[] site_set { get; set; }
            public string promoted_object_type { get; set; }
            public string deep_link_url { get; set; }
            public string android_deep_link_app_id { get; set; }
            public string ios_deep_link_app_id { get; set; }
            public string universal_link_url { get; set; }
            public string promoted_object_id { get; set; }
            public long? profile_id { get; set; }
            public ShareContentSpecType share_content_spec { get; set; }
            public string page_type { get; set; }
            public PageSpecType page_spec { get; set; }
            public Dynamic_Adcreative_SpecType dynamic_adcreative_spec { get; set; }
            /// <summary>
            /// Unlike most flags here, this bool is not nullable, so a new instance reports false
            /// unless it is set; the same holds for countdown_switch.
            /// </summary>
            public bool multi_share_optimization_enabled { get; set; }
            public long? component_id { get; set; }
            /// <summary>
            /// category takes numeric IDs while label takes strings; either array may be null,
            /// which is not the same as an empty array.
            /// </summary>
            public long[] category { get; set; }
            public string[] label { get; set; }
            public bool? union_market_switch { get; set; }
            public string playable_page_material_id { get; set; }
            public videoEndPage video_end_page { get; set; }
            public bool? feeds_video_comment_switch { get; set; }
            public string webview_url { get; set; }
            public string simple_canvas_sub_type { get; set; }
            public floatingZone floating_zone { get; set; }
            public string marketing_pendant_image_id { get; set; }
            public bool countdown_switch { get; set; }
        }
        public partial class AdcreativeType_update
        {
            /// <summary>
            /// 广告账户ID
            /// </summary>
            public long account_id { get; set; }
            /// <summary>
            /// 创意ID
            /// </summary>
            public long adcreative_id { get; set; }
            /// <summary>
            /// The nullable template ID keeps not set apart from 0, while a name that is not set
            /// stays null.
            /// </summary>
            public string adcreative_name { get; set; }
            public long? adcreative_template_id { get; set; }
            /// <summary>
            /// adcreative_elements is typed as object, so any shape can be assigned, and nothing
            /// here checks it against the element list.
            /// </summary>
            public object adcreative_elements { get; set; }
        }
        /// <summary>
        /// With default Newtonsoft.Json settings, read data that lacks adcreative_id leaves this
        /// value at 0.
        /// </summary>
        public class AdcreativeType_updateRsp
        {
            /// <summary>
            /// 创意ID
            /// </summary>
            public long adcreative_id { get; set; }
        }
    }
       
}
