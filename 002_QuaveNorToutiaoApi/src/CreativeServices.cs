/*
 * Declares data-only classes nested in the partial CreativeService: a wide reply shape for a
 * creative update, a request and reply pair for changing the status of several creatives at once,
 * and a request plus item shape for reading creative materials. None of them hold logic. Each is a
 * set of public get/set properties, so every field keeps its type's default (0 for numbers, null
 * for strings and lists) until something assigns it.
 */
using Prilarix.Common;
using System.Collections.Generic;

namespace QuaveNor.Toutiao.Api
{
    /// <summary>
    /// 创意信息
    /// <see cref="http://openapi.jinritemai.com/open/api/doc?group=ads&module=toutiao_module_creative&path=toutiao.creative.update.v2"/>
    /// </summary>
    public partial class CreativeService : serviceBaisc
    {
        public partial class CreativeUpdateV2Rsp
        {
            public long ad_id { get; set; }

            public string modify_time { get; set; }

            public string track_url { get; set; }

            public string action_track_url { get; set; }

            public string video_play_effective_track_url { get; set; }
            public string video_play_done_track_url { get; set; }

            public string video_play_track_url { get; set; }

            /// <summary>
            /// These flags are plain ints rather than bools, so the type itself does not limit them
            /// to two values.
            /// </summary>
            public int is_comment_disable { get; set; }
            public int close_video_detail { get; set; }

            public string creative_display_mode { get; set; }
            public int smart_inventory { get; set; }

            public string scene_inventory { get; set; }
            public string generate_derived_ad { get; set; }

            /// <summary>
            /// List properties such as this one stay null when unset, so check for null before
            /// iterating.
            /// </summary>
            public List<string> inventory_type { get; set; }

            public string source { get; set; }

            public string app_name { get; set; }

            public string web_url { get; set; }
            public List<string> ad_keywords { get; set; }
            public long third_industry_id { get; set; }

            public string advanced_creative_type { get; set; }
            public string advanced_creative_title { get; set; }

            public string phone_number { get; set; }

            public string button_text { get; set; }

            public string action_text { get; set; }

            public string form_url { get; set; }
            public string creative_material_mode { get; set; }

            public string ies_core_user_id { get; set; }
            public int is_feed_and_fav_see { get; set; }
            public int native_type { get; set; }

            public List<TitleItem> title_list { get; set; }

            public List<ImageItem> image_list { get; set; }

            public List<CustomCreativeItem>  creatives { get; set; }

            public List<CommerceCards>  commerce_cards { get; set; }

            public string playable_url { get; set; }
            public int template_id { get; set; }

            /// <summary>
            /// These ids are ints, while the other ids in this class are long.
            /// </summary>
            public List<int>  dpa_dict_ids { get; set; }

            public long procedural_package_id { get; set; }
            public long procedural_package_version { get; set; }
            public int is_presented_video { get; set; }
            public string sub_title { get; set; }
        }
        public class CreativeUpdateStatusReq
        {
            public long advertiser_id { get; set; }

            /// <summary>
            /// One request carries many creative ids but a single opt_status string for the whole
            /// list.
            /// </summary>
            public List<long>   creative_ids { get; set; }

            public string opt_status { get; set; }
        }
        public class CreativeUpdateStatusRsp
        {
            public List<long>   creative_ids { get; set; }

            /// <summary>
            /// The outcome is split per creative: ids listed here stand apart from the errors list,
            /// where each Errors entry pairs a creative_id with its error_message.
            /// </summary>
            public List<long>   success { get; set; }

            public List<Errors> errors { get; set; }
        }
        public class Errors
        {
            public long creative_id { get; set; }

            public string error_message { get; set; }
        }
        public class CreativeMaterialReadReq
        {
            public long advertiser_id { get; set; }

            public List<long>   creative_ids { get; set; }

            public List<string>   fields { get; set; }
        }
        public partial class CreativeMaterialReadItem
        {
            /// <summary>
            /// CreativeMaterialReadItem is partial, so this id may be joined by members declared in
            /// other parts of the same class.
            /// </summary>
            public long id
            {   get; set;  }
        }
    }
}
