/*
 * Holds the request data for changing and for removing programmatic creatives, as classes nested
 * in the partial AdcreativesService. AdcreativeType_update gathers the settings of a creative that
 * can be changed: link page, conversion source, deep links, landing page, sharing, dynamic
 * material, floating entry, video end page and switches. Several of these settings are themselves
 * objects of other spec types. AdcreativeType_deleteInfo names a single creative by its account ID
 * and creative ID. Neither class has any logic: callers fill the properties, and nothing here
 * checks or relates them. The using directive names the namespace this code already sits in, so it
 * adds no types to scope.
 */
using QuaveNor.Tencent.Api;

namespace QuaveNor.Tencent.Api
{
    public partial class AdcreativesService
    {
        /// <summary>
        /// 修改程序化创意入参
        /// </summary>
        public partial class AdcreativeType_update
        {
            /// <summary>链接页类型</summary>
            public string link_page_type { get; set; }

            /// <summary>链接文案类型</summary>
            public string link_name_type { get; set; }

            /// <summary>推广目的 - 链接页配置</summary>
            public linkPageSpec link_page_spec { get; set; }

            /// <summary>转化数据源 - 类型</summary>
            public string conversion_data_type { get; set; }

            /// <summary>转化数据源 - 转化目标类型</summary>
            public string conversion_target_type { get; set; }

            /// <summary>QQ小游戏亿级归因参数</summary>
            public string qq_mini_game_tracking_query_string { get; set; }

            /// <summary>场所ID</summary>
            public string[] site_set { get; set; }

            /// <summary>已安装APP跳转链接</summary>
            public string deep_link_url { get; set; }

            /// <summary>Android应用宝 App 唯一标识</summary>
            public string android_deep_link_app_id { get; set; }

            /// <summary>IOS应用宝 App 唯一标识</summary>
            public string ios_deep_link_app_id { get; set; }

            /// <summary>链接URL</summary>
            public string universal_link_url { get; set; }

            /// <summary>
            /// Like component_id, this is a nullable long, so it stays null until a caller sets it
            /// and can be told apart from an ID of zero. The plain bool switches below, such as
            /// online_enabled and countdown_switch, have no unset state: a new request holds false
            /// for each of them unless the caller sets true.
            /// </summary>
            public long? profile_id { get; set; }

            /// <summary>分享设置</summary>
            public ShareContentSpecType share_content_spec { get; set; }

            /// <summary>自定义落地页类型</summary>
            public string page_type { get; set; }

            /// <summary>自定义落地页</summary>
            public PageSpecType page_spec { get; set; }

            /// <summary>动态创意素材包配置</summary>
            public Dynamic_Adcreative_SpecType dynamic_adcreative_spec { get; set; }

            /// <summary>是否开启分享优化开关</summary>
            public bool multi_share_optimization_enabled { get; set; }

            /// <summary>组件ID</summary>
            public long? component_id { get; set; }

            /// <summary>是否启用线上约束</summary>
            public bool online_enabled { get; set; }

            /// <summary>修改前创意配置</summary>
            public revisedAdcreativeSpec revised_adcreative_spec { get; set; }

            /// <summary>微信互动类型（默认包含"公众号"）</summary>
            public long[] category { get; set; }

            /// <summary>创意和广告的标签，用于筛选</summary>
            public string[] label { get; set; }

            /// <summary>联盟开关</summary>
            public bool union_market_switch { get; set; }

            /// <summary>可玩广告创建创意时，选择的可玩广告素材 ID</summary>
            public string playable_page_material_id { get; set; }

            /// <summary>视频号视频尾帧配置</summary>
            public videoEndPage video_end_page { get; set; }

            /// <summary>视频号视频评论开关</summary>
            public bool feeds_video_comment_switch { get; set; }

            /// <summary>index.html 输出到 webview 中的目标页面</summary>
            public string webview_url { get; set; }

            /// <summary>adcreative_template_id，选取值为：简易画布（含动态卡片）和滑动画布 id</summary>
            public string simple_canvas_sub_type { get; set; }

            /// <summary>侧边浮动入口配置</summary>
            public floatingZone floating_zone { get; set; }

            /// <summary>营销标识角标素材 ID</summary>
            public string marketing_pendant_image_id { get; set; }

            /// <summary>倒计时开关</summary>
            public bool countdown_switch { get; set; }
        }
        
        /// <summary>
        /// 删除程序化创意入参
        /// </summary>
        public class AdcreativeType_deleteInfo
        {
            /// <summary>账户ID</summary>
            public long account_id { get; set; }

            /// <summary>创意ID</summary>
            public long adcreative_id { get; set; }
        }


    }
}
