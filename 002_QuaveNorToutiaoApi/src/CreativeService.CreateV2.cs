using System;
using System.Collections.Generic;

namespace QuaveNor.Toutiao.Api
{
    /// <summary>
    /// 程序化创意
    /// 程序化创意会实现不同创意素材的排列组合
    /// </summary>
    public partial class CreativeService : serviceBaisc
    {
        /// <summary>
        /// 创意实体
        /// </summary>
        public partial class CreativeItem
        {
            /// <summary>
            /// 素材列表
            /// </summary>
            public List<Metarial> metarials
            {
                // The getter returns the stored list itself, not a copy, so adding or removing
                // items through this property changes the item's own material list.
                get { return materialList; }
                // A null assignment is kept as it is, so callers reading the property must allow
                // for a null list as well as an empty one.
                set { materialList = value; }
            }
            /// <summary>
            /// 创建时间
            /// </summary>
            public DateTime? creative_create_time
            {
                // The creation time is nullable. A value that was never set stays null rather than
                // becoming DateTime.MinValue.
                get { return createTimeValue; }
                // The value is stored without any conversion or time-zone adjustment, so it reads
                // back exactly as it was assigned.
                set { createTimeValue = value; }
            }
            /// <summary>
            /// 修改时间
            /// </summary>
            public DateTime? creative_modify_time
            {
                // The modification time follows the same nullable rule as the creation time, so it
                // can be null while the creation time has a value.
                get { return modifyTimeValue; }
                // The value is stored as given, with no check that it falls on or after the
                // creation time.
                set { modifyTimeValue = value; }
            }
        }

        /// <summary>
        /// 创意素材
        /// </summary>
        public class Metarial
        {
            /// <summary>
            /// 创意标题
            /// </summary>
            public string title { get; set; }
            /// <summary>
            /// 图片ID
            /// </summary>
            public string image_id { get; set; }
            /// <summary>
            /// 视频ID
            /// </summary>
            public string video_id { get; set; }
            /// <summary>
            /// 创意被拒原因
            /// </summary>
            public string audit_reject_reason { get; set; }
        }

        /// <summary>
        /// 创建程序化创意_v2接口
        /// </summary>
        public class CreativeCreateV2Req
        {
            /// <summary>
            /// 广告主ID
            /// </summary>
            public long? advertiser_id { get; set; }
            /// <summary>
            /// 广告计划ID
            /// </summary>
            public long? ad_id { get; set; }
            /// <summary>
            /// 投放版位
            /// </summary>
            public List<string> inventory_type { get; set; }
            /// <summary>
            /// 智能选择版位
            /// </summary>
            public int? smart_inventory { get; set; }
            /// <summary>
            /// 场景版位
            /// </summary>
            public string scene_inventory { get; set; }
            /// <summary>
            /// 关键词
            /// </summary>
            public List<string> ad_keywords { get; set; }
            /// <summary>
            /// 行业ID
            /// </summary>
            public long? third_industry_id { get; set; }
            /// <summary>
            /// 广告来源
            /// </summary>
            public string source { get; set; }
            /// <summary>
            /// 创意自定义参数
            /// </summary>
            public string third_party_id { get; set; }
            /// <summary>
            /// 创意展示方式
            /// </summary>
            public string creative_display_mode { get; set; }
            /// <summary>
            /// 展示监测链接
            /// </summary>
            public string track_url { get; set; }
            /// <summary>
            /// 点击监测链接
            /// </summary>
            public string action_track_url { get; set; }
            /// <summary>
            /// 视频有效播放监测链接
            /// </summary>
            public string video_play_effective_track_url { get; set; }
            /// <summary>
            /// 视频播完监测链接
            /// </summary>
            public string video_play_done_track_url { get; set; }
            /// <summary>
            /// 视频播放监测链接
            /// </summary>
            public string video_play_track_url { get; set; }
            /// <summary>
            /// 是否关闭评论
            /// </summary>
            public int? is_comment_disable { get; set; }
            /// <summary>
            /// 是否关闭视频详情页
            /// </summary>
            public int? close_video_detail { get; set; }
            /// <summary>
            /// 是否生成衍生计划 0:关闭 , 1:开启
            /// </summary>
            public int? generate_derived_ad { get; set; }
            /// <summary>
            /// 试玩素材URL
            /// </summary>
            public string playable_url { get; set; }
            /// <summary>
            /// 视频展示设置
            /// </summary>
            public int? is_presented_video { get; set; }
            /// <summary>
            /// 创意素材模式
            /// </summary>
            public string creative_material_mode { get; set; }
            /// <summary>
            /// 程序化创意包ID
            /// </summary>
            public long? procedural_package_id { get; set; }
            /// <summary>
            /// 标题列表
            /// </summary>
            public List<TitleItem> title_list { get; set; }
            /// <summary>
            /// 摘要列表
            /// </summary>
            public List<AbstractList> abstract_list { get; set; }
            /// <summary>
            /// 图片列表
            /// </summary>
            public List<ImageItem> image_list { get; set; }
            /// <summary>
            /// 自定义创意列表
            /// </summary>
            public List<CustomCreativeItem> creatives { get; set; }
            /// <summary>
            /// 素材类型
            /// </summary>
            public string advanced_creative_type { get; set; }
            /// <summary>
            /// 创意标题
            /// </summary>
            public string advanced_creative_title { get; set; }
            /// <summary>
            /// 电话号码
            /// </summary>
            public string phone_number { get; set; }
            /// <summary>
            /// 行动号召文案
            /// </summary>
            public string button_text { get; set; }
            /// <summary>
            /// 表单URL
            /// </summary>
            public string form_url { get; set; }
            /// <summary>
            /// 应用名称
            /// </summary>
            public string app_name { get; set; }
            /// <summary>
            /// 网页URL
            /// </summary>
            public string web_url { get; set; }
            /// <summary>
            /// 创意动作按钮文案
            /// </summary>
            public string action_text { get; set; }

            /// <summary>
            /// 商品卡列表
            /// </summary>
            public List<CommerceCards> commerce_cards { get; set; }

            /// <summary>
            /// 主页及关注页可见设置
            /// </summary>
            public int? is_feed_and_fav_see { get; set; }

            /// <summary>
            /// 推广卡片
            /// </summary>
            public PromotionCard promotion_card { get; set; }
        }
        /// <summary>
        /// 推广卡片
        /// </summary>
        public partial class PromotionCard
        {
            /// <summary>
            /// These fields are private, so only members of this partial class can read or write
            /// them. Until something assigns them, the strings stay null.
            /// </summary>
            private string callToAction;
            /// <summary>
            /// A bool field cannot be null, so before any assignment it reads false. That makes
            /// "off" and "never set" look the same.
            /// </summary>
            private bool enablePersonalAction;
            /// <summary>
            /// Like the call-to-action field, this string stays null until code inside the class
            /// assigns it.
            /// </summary>
            private string productImageId;

            /// <summary>
            /// 是否开启门店包
            /// </summary>
            public bool enable_store_pack { get; set; }

            /// <summary>
            /// 商品卖点
            /// </summary>
            public List<string> product_selling_points { get; set; }

            /// <summary>
            /// 商品描述
            /// </summary>
            public string product_description { get; set; }
        }
    }
}
