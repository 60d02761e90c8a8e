using System.Collections.Generic;
using Prilarix.Common;

namespace QuaveNor.Tencent.Api
{
    /// <summary>
    /// 广告创意 
    /// </summary>
    public partial class AdcreativesService: serviceBaisc
    {
        #region 获取广告创意：/v3.0/adcreatives/get

        /// <summary>
        /// 广告创意类型
        /// </summary>
        public partial class AdcreativeType_get
        {
            /// <summary>
            /// 转化数据类型。1：Web ；2：App；4：线下门店。
            /// </summary>
            public string conversion_data_type { get; set; }
            /// <summary>
            /// 转化行为类型。3：销售线索、10：大促预约，其他值时为空
            /// </summary>
            public string conversion_target_type { get; set; }
            /// <summary>
            /// 微信朋友圈广告所选标签列表
            /// </summary>
            public string[] label { get; set; }
            /// <summary>
            /// 微信朋友圈广告类 型
            /// </summary>
            public string page_type { get; set; }
            /// <summary>
            /// 简版原生页子类型
            /// </summary>
            public string simple_canvas_sub_type { get; set; }
            /// <summary>
            /// 营销组件id
            /// </summary>
            public long? component_id { get; set; }
            /// <summary>
            /// 用于营销工具的引入
            /// </summary>
            public string qq_mini_game_tracking_query_string { get; set; }
            /// <summary>
            /// 注册落地页地址
            /// 当投放对象平台属性参数为1001、1002、1003、1004、1006、1008、1009、1010、1011、1012、1013 或1015时，为必填属性。
            /// </summary>
            public string deep_link_url { get; set; }
            /// <summary>
            /// Android应用市场：应用宝、vivo、oppo、华为、三星的应用id
            /// 当投放Android平台，且投放对象人群属性“应用平台”为“安卓应用市场”时，必填本字段以及投放对象中的投放对象平台属性。
            /// </summary>
            public string android_deep_link_app_id { get; set; }
            /// <summary>
            /// Ios应用市场：在appstore唯一指定App的数字ID
            /// 当投放Ios平台，且投放对象人群属性“应用平台”为“Apple AppStore”时，必填本字段。
            /// </summary>
            public string ios_deep_link_app_id { get; set; }
            /// <summary>
            /// 注册页跳转链接，推荐值为https://a.app.qq.com/o/XXX，XXX为app包名，示例：https://a.app.qq.com/o/qq.com
            /// </summary>
            public string universal_link_url { get; set; }
            /// <summary>
            /// 投放位置
            /// 当投放对象人群属性“版位”为“自定义版位”时，为必填属性。
            /// </summary>
            public string[] site_set { get; set; }
            /// <summary>
            /// 自动版位开关
            /// </summary>
            public bool automatic_site_enabled { get; set; }
            /// <summary>
            /// 推广Object 类型
            /// </summary>
            public string promoted_object_type { get; set; }
            /// <summary>
            /// 推广物料 ID
            /// </summary>
            public string promoted_object_id { get; set; }
            /// <summary>
            /// 在线状态

            /// </summary>
            public bool online_enabled { get; set; }
            /// <summary>
            /// 创意页面组件
            /// </summary>
            public revisedAdcreativeSpec revised_adcreative_spec { get; set; }
            /// <summary>
            /// 广告账户 ID
            /// </summary>
            public long? profile_id { get; set; }
            /// <summary>
            /// 创意创建时间
            /// </summary>
            public long? created_time { get; set; }
            /// <summary>
            /// 创意最后修改时间
            /// </summary>
            public long? last_modified_time { get; set; }
            /// <summary>
            /// 广告创意可分享内容。<a target=_blank href=~/help/372541#广告创意可分享内容>参数详情</a>。
            /// </summary>
            public ShareContentSpecType share_content_spec { get; set; }
            /// <summary>
            /// 创意其他类型
            /// </summary>
            public long[] category { get; set; }
            /// <summary>
            /// 微信朋友圈广告类型，具体类型参见<a target=_blank href=~/help/372541#WECHAT_MOMENTS_AD>常见微信朋友圈广告类型</a>。<font color=red>提示：部分为旧素材模式的广告类型，包括了
            /// <a target=_blank href=~/help/372541#CUSTOMIZED_CANVAS_AD>CUSTOMIZED_CANVAS</a>、
            /// <a target=_blank href=~/help/372541#FULL_SCREEN_VIDEO_AD>FULL_SCREEN_VIDEO</a>、
            /// <a target=_blank href=~/help/372541#SINGLE_PICTURE_AD>SINGLE_PICTURE</a>。
            /// </font>
            /// </summary>
            public PageSpecType page_spec { get; set; }
            /// <summary>
            /// 广告创意动态创意对象
            /// </summary>
            public Dynamic_Adcreative_SpecType dynamic_adcreative_spec { get; set; }
            /// <summary>
            /// 是否已被删除
            /// </summary>
            public bool is_deleted { get; set; }
            /// <summary>
            /// 是否是动态创意标识
            /// </summary>
            public bool is_dynamic_creative { get; set; }
            /// <summary>
            /// 转发组件建议启用（转发组件智能化对创意进行优化,提升点击转化效果）：<br>
            // FALSE：不启用<br>
            // TRUE：启用<br>
            // 如果不填则默认值为FALSE
            /// </summary>
            public bool multi_share_optimization_enabled { get; set; }
            /// <summary>
            /// 开启原生应用市场广告，在微信朋友圈广告落地页直接下载安装
            /// TRUE | FALSE
            /// </summary>
            public bool union_market_switch { get; set; }
            /// <summary>
            /// playable页素材Id
            /// </summary>
            public string playable_page_material_id { get; set; }
            /// <summary>
            /// 视频落版页
            /// </summary>
            public videoEndPage video_end_page { get; set; }
            /// <summary>
            /// 信息流视频评论区开关
            /// </summary>
            public bool feeds_video_comment_switch { get; set; }
            /// <summary>
            /// 全屏 H5页面描述,不填则无H5页面。url必须 以 http或https开头。
            /// </summary>
            public string webview_url { get; set; }
            /// <summary>
            /// 浮窗配置
            /// </summary>
            public floatingZone floating_zone { get; set; }
            /// <summary>
            /// 微信朋友圈广告营销图片id
            /// </summary>
            public string marketing_pendant_image_id { get; set; }
            /// <summary>
            /// 倒计时开关
            /// </summary>
            public bool countdown_switch { get; set; }

            /// <summary>
            /// Keep this public parameterless constructor so Newtonsoft.Json can create the object
            /// while reading a response. Properties map to JSON keys by their exact names, since no
            /// attributes rename them, so renaming a property breaks the mapping. When the response
            /// leaves a key out, a bool property stays false, so an absent switch reads the same as
            /// an explicit FALSE. The long? properties stay null instead, so a missing profile_id
            /// or time can be told apart from zero. Arrays such as label, site_set and category
            /// stay null, not empty, when their key is absent.
            /// </summary>
            public AdcreativeType_get()
            {

            }
        }
        /// <summary>
        /// 广告创意单页
        /// </summary>
        public class AdcreativeType_getInfo
        {
            /// <summary>
            /// 广告数据列表
            /// </summary>
            public List<AdcreativeType_get> list
            {
                // This has no initializer, so it is null whenever the response has no list key,
                // and it may be an empty list when the page holds nothing. Check for null before
                // iterating or counting. Each element is an AdcreativeType_get built as described
                // on that type's constructor, so its bool fields default to false and its nullable
                // ids to null.
                get; set;
            }

            /// <summary>
            /// 列表信息
            /// </summary>
            public PageInfo page_info { get; set; }
        }
        #endregion


        /// <summary>
        /// The floating-window settings nested inside a creative. It is null when the creative has
        /// no floating_zone key, so check it before reading any member. Its bool switches default
        /// to false when their keys are absent. Its marketing_pendant_image_id is read from this
        /// nested object and is separate from the property of the same name on AdcreativeType_get,
        /// so the two can hold different values.
        /// </summary>
        public class floatingZone
        {
            /// <summary>
            /// 是否开启浮窗
            /// </summary>
            public bool floating_zone_switch { get; set; }


            /// <summary>
            /// 浮窗图片id
            /// </summary>
            public string floating_zone_image_id { get; set; }
            /// <summary>
            /// 浮窗文案
            /// </summary>
            public string floating_zone_name { get; set; }
            /// <summary>
            /// 浮窗描述
            /// </summary>
            public string floating_zone_desc { get; set; }
            /// <summary>
            /// 跳转文案
            /// </summary>
            public string floating_zone_button_text { get; set; }
            /// <summary>
            /// 开启展示应用属性开关
            /// </summary>
            public bool floating_zone_show_app_property_switch { get; set; }
            /// <summary>
            /// 半二屏营销图片
            /// </summary>
            public string marketing_pendant_image_id { get; set; }
        }
        /// <summary>
        /// 视频落版页
        /// </summary>
        public class videoEndPage
        {
            /// <summary>
            /// 落版页素材Id
            /// </summary>
            public string end_page_id { get; set; }
            /// <summary>
            /// 落版页类型
            /// ad_image_info：广告信息;sponsored_button：磁贴按钮
            /// </summary>
            public string end_page_type { get; set; }
        }
        /// <summary>
        /// 页面组件
        /// </summary>
        public class revisedAdcreativeSpec
        {
            /// <summary>
            /// 创意组件元素
            /// </summary>
            public string revised_adcreative_elements { get; set; }
            /// <summary>
            /// 微信朋友圈广告页面组件
            /// </summary>
            public revisedPageSpec revised_page_spec { get; set; }
        }
        /// <summary>
        /// 微信朋友圈广告页面组件
        /// </summary>
        public class revisedPageSpec
        {
            /// <summary>
            /// 页面组件ID
            /// </summary>
            public long page_id { get; set; }
            /// <summary>
            /// 页面URL
            /// </summary>
            public string page_url { get; set; }
        }

        #region 模版列表：/v3.0/adcreative_templates/get
        public partial class Adcreative_Template_getRsp
        {
            /// <summary>
            /// 模板
            /// </summary>
            public List<Adcreative_TemplateType> list { get; set; }
            /// <summary>
            /// 分页
            /// </summary>
            public PageInfo page_info { get; set; }
        }
        #endregion
    }
}
