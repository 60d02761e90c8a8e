#pragma warning disable 1591

namespace QuaveNor.Toutiao.Api
{
    using System.Collections.Generic;
    
    
    /// <summary>
    /// 广告
    /// </summary>
    public partial class AdService : serviceBaisc
    {
        /// <summary>
        /// 广告计划
        /// </summary>
        public partial class AdItemNew
        {
            /// <summary>
            /// Stored as a free-form string. Nothing in this class ties it to download_url,
            /// quick_app_url or external_url, so any combination of these can be set at once.
            /// </summary>
            public string download_type { get; set; }
            
            public string download_url { get; set; }
            
            public string quick_app_url { get; set; }
            
            public string external_url { get; set; }
            
            /// <summary>
            /// 广告计划落地页类型， 枚举值如下：
            /// 
            /// - CREATIVE_LANDING_PAGE：创意落地页
            /// - PROMOTION_LANDING_PAGE：托管推广页
            /// </summary>
            public string app_type { get; set; }
            
            public string download_mode { get; set; }
            
            /// <summary>
            /// A nullable long, so null means the value was never set, while 0 is a real value that
            /// a caller chose.
            /// </summary>
            public long? convert_id { get; set; }
            
            public string external_action { get; set; }
            
            /// <summary>
            /// 在线体验详情页自定义行动号按钮
            /// </summary>
            public List<string> external_actions { get; set; }
            
            public string deep_external_action { get; set; }
            
            public string feed_delivery_search { get; set; }
            
            public string intelligent_flow_switch { get; set; }
            
            public string open_url { get; set; }
            
            /// <summary>
            /// 素材类型，自定义创意类为 BYTEDANCE_DISCOVERY
            /// </summary>
            public string advanced_creative_type { get; set; }
            
            public string game_package_desc { get; set; }
            
            /// <summary>
            /// Nullable like convert_id. The game_package_thumbnail_ids list below is a separate
            /// property that starts as null, and no code here links it to this batch id.
            /// </summary>
            public long? game_package_batch_id { get; set; }
            
            public List<string> game_package_thumbnail_ids { get; set; }
            
            public string storepro_unit { get; set; }
            
            /// <summary>
            /// 跳转类型 枚举值：
            /// STORE, AWEME_BUY, TASK_UNIT, H5_URL, FILM, FIXED_STORE
            /// </summary>
            public string store_type { get; set; }
            
            /// <summary>
            /// Store ids are held as int, while product_platform_id and asset_id are long, so ids
            /// above the Int32 range cannot be kept in this list.
            /// </summary>
            public List<int> advertiser_store_ids { get; set; }
            
            /// <summary>
            /// 资质id
            /// </summary>
            public int? storepro_pack_id { get; set; }
            
            public long? product_platform_id { get; set; }
            
            /// <summary>
            /// 产品id
            /// </summary>
            public string product_id { get; set; }
            
            /// <summary>
            /// asset_id
            /// </summary>
            public long? asset_id { get; set; }
            
            public string category_type { get; set; }
            
            /// <summary>
            /// dpa_categories and the dpa_products list below are independent int lists. An unset
            /// list is null rather than empty, so code that reads either one has to check for null
            /// before iterating.
            /// </summary>
            public List<int> dpa_categories { get; set; }
            
            public List<int> dpa_products { get; set; }
            
            /// <summary>
            /// DPA动态商品广告品类定向
            /// </summary>
            public List<DpaProductTarget> dpa_product_target { get; set; }
            
            /// <summary>
            /// 动态商品广告创意类型。仅一品多站功能可用
            /// </summary>
            public string dpa_adtype { get; set; }
            
            /// <summary>
            /// 参数类型，仅一品多站功能可用:
            /// - URL_PARAM：url参数
            /// - VAR_NAME：变量名
            /// </summary>
            public string params_type { get; set; }
            
            /// <summary>
            /// 商品链接字段。适配外部链接类的一品多站功能
            /// </summary>
            public string dpa_external_url_field { get; set; }
            
            /// <summary>
            /// 商品外部链接列表
            /// </summary>
            public List<string> dpa_external_urls { get; set; }
            
            /// <summary>
            /// 商品移动应用链接列表。使用OPEN_URL与SHOP_URL类型一品多站功能时可用，为空时默认填充数据流商品id
            /// </summary>
            public List<string> dpa_open_urls { get; set; }
            
            /// <summary>
            /// A single string kept separately from the per-product dpa_external_urls list. Nothing
            /// in this class merges the two or derives one from the other.
            /// </summary>
            public string external_url_params { get; set; }
            
            public string package { get; set; }
            
            public string promotion_type { get; set; }
            
            public string aweme_account { get; set; }
            
            public string subscribe_url { get; set; }
            
            /// <summary>
            /// form_id is a long and form_index is an int. Both are nullable, so either one can be
            /// missing on its own.
            /// </summary>
            public long? form_id { get; set; }
            
            public int? form_index { get; set; }
            
            public string app_desc { get; set; }
            
            public string app_introduction { get; set; }
            
            public List<string> app_thumbnails { get; set; }
            
            public string dpa_open_url_type { get; set; }
            
            public string dpa_open_url_field { get; set; }
            
            /// <summary>
            /// 适配跳转能落地页的一品多站打点功能使用，为空时默认为url参数类型，当用户跳转到动态商品页时进行打点
            /// </summary>
            public string open_url_params { get; set; }
            
            public long? audience_package_id { get; set; }
            
            /// <summary>
            /// Holds an audience object directly, alongside audience_package_id above. The class
            /// lets both, either or neither be set, and it does not decide which one wins.
            /// </summary>
            public AudienceItemNew audience { get; set; }
            
            /// <summary>
            /// hide_if_converted is typed as a string, while hide_if_exists below is a nullable
            /// int, so the two hide settings cannot take the same kinds of values.
            /// </summary>
            public string hide_if_converted { get; set; }
            
            public int? hide_if_exists { get; set; }
            
            /// <summary>
            /// 激活成功的时长
            /// </summary>
            public string converted_time_duration { get; set; }
            
            /// <summary>
            /// DPA地域定向信息，是否使用门店POI信息（仅和"store_type": "TASK_UNIT"同时使用时生效，代表是否使用门店POL信息进行定向）
            /// </summary>
            public int? dpa_lbs { get; set; }
            
            /// <summary>
            /// DPA地域定向信息，门店城市（仅和"store_type": "TASK_UNIT"同时使用时生效）
            /// </summary>
            public int? dpa_city { get; set; }
            
            /// <summary>
            /// DPA地域定向信息，门店省份（仅和"store_type": "TASK_UNIT"同时使用时生效）
            /// </summary>
            public int? dpa_province { get; set; }
            
            /// <summary>
            /// DPA地域定向信息，本地推范围（仅和"store_type": "TASK_UNIT"同时使用时生效）
            /// </summary>
            public int? dpa_local_audience { get; set; }
            
            /// <summary>
            /// The include list and the exclude_custom_actions list use the same element type.
            /// Nothing here stops the same item from appearing in both lists.
            /// </summary>
            public List<IncludeCustomActionsItem> include_custom_actions { get; set; }
            
            public List<IncludeCustomActionsItem> exclude_custom_actions { get; set; }
            
            /// <summary>
            /// 一品多站投放方式，默认使用数据流推荐（传1），ROI稳定推广（传2），公共库推荐（传4）
            /// </summary>
            public int? dpa_recommend_type { get; set; }
            
            /// <summary>
            /// 优优投放方式（SCENE_OPTIMAL:智能投放、MAX_CONVERT:最大转化、AUTO_BID:自定义投放）
            /// </summary>
            public string smart_bid_type { get; set; }
        }
        
    }
}
