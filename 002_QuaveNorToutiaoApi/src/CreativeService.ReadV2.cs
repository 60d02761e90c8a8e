using System;
using System.Collections.Generic;
using QuaveNor.Toutiao.Api;

namespace QuaveNor.Toutiao.Api
{
    public partial class CreativeService : serviceBaisc
    {
        ///<summary>
        ///创建程序化创意
        ///</summary>
        public partial class CreativeCreateV2Rsp
        {
            ///<summary>
            ///是否为图文视频，0：否，1：是
            ///</summary>
            public int is_presented_video { get; set; }
        }
        ///<summary>
        ///获取指定创意列表
        ///</summary>
        public class CreativeReadV2Req
        {
            ///<summary>
            ///广告主ID
            ///</summary>
            public long advertiser_id { get; set; }
            ///<summary>
            ///广告计划ID
            ///</summary>
            public long? ad_id { get; set; }
        }
        ///<summary>
        ///获取指定创意列表
        ///</summary>
        public class CreativeReadV2Rsp
        {
            ///<summary>
            ///广告主ID
            ///</summary>
            public long advertiser_id { get; set; }
            ///<summary>
            ///广告计划ID
            ///</summary>
            public long ad_id { get; set; }
            ///<summary>
            ///创意修改时间
            ///</summary>
            public string modify_time { get; set; }
            ///<summary>
            ///监测链接
            ///</summary>
            public string track_url { get; set; }
            ///<summary>
            ///监测链接-ocpm转化
            ///</summary>
            public string action_track_url { get; set; }
            ///<summary>
            ///视频有效播放监测链接
            ///</summary>
            public string video_play_effective_track_url { get; set; }
            ///<summary>
            ///视频播完监测链接
            ///</summary>
            public string video_play_done_track_url { get; set; }
            ///<summary>
            ///视频开始播放监测链接
            ///</summary>
            public string video_play_track_url { get; set; }
            ///<summary>
            ///禁用评论
            ///</summary>
            public int is_comment_disable { get; set; }
            ///<summary>
            ///关闭视频详情页
            ///</summary>
            public int close_video_detail { get; set; }
            ///<summary>
            ///创意展示方式
            ///</summary>
            public string creative_display_mode { get; set; }
            ///<summary>
            ///智能流量开关
            ///</summary>
            public int smart_inventory { get; set; }
            ///<summary>
            ///获取流量场景
            ///</summary>
            public string scene_inventory { get; set; }
            ///<summary>
            ///可推衍生创意
            ///</summary>
            public string generate_derived_ad { get; set; }
            ///<summary>
            ///定向平台
            ///</summary>
            public List<string> inventory_type { get; set; }
            ///<summary>
            ///落地页来源
            ///</summary>
            public string source { get; set; }
            ///<summary>
            ///下载 App 名称
            ///</summary>
            public string app_name { get; set; }
            ///<summary>
            ///落地页链接
            ///</summary>
            public string web_url { get; set; }
            ///<summary>
            ///创意关键词
            ///</summary>
            public List<string> ad_keywords { get; set; }
            ///<summary>
            ///三级行业id
            ///</summary>
            public long third_industry_id { get; set; }
            ///<summary>
            ///创意类型
            ///</summary>
            public string advanced_creative_type { get; set; }
            ///<summary>
            ///创意标题
            ///</summary>
            public string advanced_creative_title { get; set; }
            ///<summary>
            ///电话号码
            ///</summary>
            public string phone_number { get; set; }
            ///<summary>
            ///按钮文案
            ///</summary>
            public string button_text { get; set; }
            ///<summary>
            ///行动号召文案
            ///</summary>
            public string action_text { get; set; }
            ///<summary>
            ///表单链接
            ///</summary>
            public string form_url { get; set; }
            ///<summary>
            ///创意素材形式
            ///</summary>
            public string creative_material_mode { get; set; }
            ///<summary>
            ///ies_core user_id
            ///</summary>
            public string ies_core_user_id { get; set; }
            ///<summary>
            ///是否可以在关注页&收藏页观看(0-不可以，1-可以)
            ///</summary>
            public int is_feed_and_fav_see { get; set; }
            ///<summary>
            ///原生类型
            ///</summary>
            public int native_type { get; set; }
            ///<summary>
            ///标题信息
            ///</summary>
            public List<TitleItem> title_list { get; set; }
            ///<summary>
            ///图片信息
            ///</summary>
            public List<ImageItem> image_list { get; set; }
            ///<summary>
            ///自定义创意素材
            ///</summary>
            public List<CustomCreativeItem> creatives { get; set; }
            ///<summary>
            ///营销推广卡片
            ///</summary>
            public PromotionCard promotion_card { get; set; }
            ///<summary>
            ///挂载直投卡片
            ///</summary>
            public List<CommerceCards> commerce_cards { get; set; }
            ///<summary>
            ///playable 落地页 url
            ///</summary>
            public string playable_url { get; set; }
            ///<summary>
            ///程序化包 ID
            ///</summary>
            public long procedural_package_id { get; set; }
            ///<summary>
            ///程序化包 Version
            ///</summary>
            public long procedural_package_version { get; set; }
            ///<summary>
            ///是否为图文视频，0：否，1：是
            ///</summary>
            public int is_presented_video { get; set; }
            ///<summary>
            ///跳转/唤醒外链
            ///</summary>
            public string external_url { get; set; }
            ///<summary>
            ///组件标签
            ///</summary>
            public List<ComponentInfo> component_info { get; set; }
            ///<summary>
            ///创意一键起量开关
            ///</summary>
            public int? creative_auto_generate_switch { get; set; }
            ///<summary>
            ///创意副标题
            ///</summary>
            public string sub_title { get; set; }
            ///<summary>
            ///广告监测方式
            ///</summary>
            public string track_url_send_type { get; set; }
        }
        ///<summary>
        ///组件标签
        ///</summary>
        public partial class ComponentInfo
        {
            ///<summary>
            ///组件id
            ///</summary>
            public string component_id { get; set; }
        }
    }
}
