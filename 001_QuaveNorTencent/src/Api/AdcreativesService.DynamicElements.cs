/*
 * Holds, as plain settable properties, the elements a dynamic ad creative can carry: single values
 * such as image, title, video and url, option arrays, and nested objects of other types. The
 * property names are written in snake_case exactly like JSON keys, so Newtonsoft.Json's default
 * name matching can bind them without any attributes. The class is nested in the service class and
 * declared partial, so further members may come from other declarations.
 */
using Newtonsoft.Json;

namespace QuaveNor.Tencent.Api
{
    /// <summary>
    /// 广告素材服务
    /// </summary>
    public partial class AdcreativesService:serviceBaisc
    {
      
        public partial class dynamicCreativeElements
        {
            public string image { get; set; }
            public string image2 { get; set; }
            public string image3 { get; set; }
            public string title { get; set; }
            public string description { get; set; }
            public corporate corporate { get; set; }
            public string video { get; set; }
            /// <summary>
            /// Each options array, like every array and nested-object property here, stays null
            /// rather than empty when its key is absent, so code reading it must check for null
            /// before iterating.
            /// </summary>
            public string[] image_options { get; set; }
            public string[] title_options { get; set; }
            public string[] description_options { get; set; }
            public string[] video_options { get; set; }
            public string deep_link_type { get; set; }
            public string link_name_type { get; set; }
            public string[] image_list { get; set; }
            public elementStory[] element_story { get; set; }
            /// <summary>
            /// Like the long field below, this bool reads an absent key as false, and an explicit
            /// JSON null fails deserialization; a value that was never set is still written out as
            /// false when serialized.
            /// </summary>
            public bool multi_share_optimization_enabled { get; set; }
            public string url { get; set; }
            public string button_text { get; set; }
            public string bottom_text { get; set; }
            public string activity_type { get; set; }
            /// <summary>
            /// This long field reads an absent key as 0, while an explicit JSON null fails
            /// deserialization because a non-nullable value type cannot hold null.
            /// </summary>
            public long countdown_expiring_timestamp { get; set; }
            public string mini_program_id { get; set; }
            public string mini_program_path { get; set; }
            public label[] label { get; set; }
            public string[] product_tags { get; set; }
            public string logo_description { get; set; }
            public string logo { get; set; }
            public string left_button { get; set; }
            public string right_button { get; set; }
            public string left_bottom_txt { get; set; }
            public string animation_effect { get; set; }
            public string phone { get; set; }
            public string canvas { get; set; }
            public string caption { get; set; }
            public myappPageId myapp_page_id { get; set; }
            public string video_popup_url { get; set; }
            public videoPopupButton video_popup_button { get; set; }
            public string video_popup_button_text { get; set; }
            public string video_popup_button_url { get; set; }
            public string button_url { get; set; }
            public brand brand { get; set; }
            public myappLandingPageInfo myapp_landing_page_info { get; set; }
            public string long_video1 { get; set; }
            public string long_video2 { get; set; }
            public shortVideoStruct short_video_struct { get; set; }
            public string qzone_video_page_id { get; set; }
            public string qq { get; set; }
            public string left_canvas { get; set; }
        }
    }
}
