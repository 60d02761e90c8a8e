namespace QuaveNor.Model
{
    /// <summary>
    /// DynamicAd Params
    /// </summary>
    public class DynamicAdSpecType
    {
        /// <summary>
        /// 目录ID
        /// 产品库（或资产库）ID，大于0整数
        /// </summary>
        public long ProductCatalogId { get; set; }

        /// <summary>
        /// 动态创意方式（实验性接口，前期请创意类型选动态创意的客户通过自定义创意参数方式进行创建）
        /// <para>
        /// 广告的动态创意方式
        /// <para>
        /// "web_url"-web页加载动态创意；
        /// "preset_product"-预设页动态创意；
        /// "live"-直播推广动态创意；
        /// "lead_product"-线索直卡动态创意；
        /// "creative_component"-创意组件动态创意；
        /// "catalog_product"-内嵌原生商品卡动态创意；
        /// "catalog_poi"-内嵌原生poi动态创意，由广告主直接提供。
        /// 若product_mode取值为”catalog_product”、”live_product”、”game”时，或广告主开启优选落地页并且预设词中未指定落地页时，广告创意方式为”preset_product”
        /// 取值："web_url","preset_product","live_product","lead_product","catalog_product","creative_component"
        /// dynamic_video创意类型下，product_mode默认值”preset_product”
        /// lead_ad创意类型下，product_mode默认值”lead_product”
        /// udf_creative创意类型下，product_mode默认值”web_url”
        /// </para>
        /// </para>
        /// </summary>
        public string ProductMode { get; set; }
        /// <summary>
        /// Catalog动态创意商品来源（实验性接口，前期请创意类型选动态创意的客户通过自定义创意参数方式进行创建）
        /// <para>
        /// product_mode为catalog_product、catalog_poi、creative_component时，表示选择的商品来源。
        /// 三种状态下，product_source合法值是：
        /// “product_feed”-指定商品（旧称产品组）
        /// “retargeting_feed”-商品库商品（旧称商品库）
        /// “aweme_goodslib”-抖音小店商品
        /// 投放抖音广告时，选择“CV直投小店商品”，对应的product_source为aweme_goodslib，对应的dpa_scene（DynamicAdSpecType类型的字段）为aweme_goods_selection_list
        /// 投放抖音广告时，选择“GMV Max托管小店商品”，对应的product_source为aweme_goodslib，对应的dpa_scene（DynamicAdSpecType类型的字段）为aweme_goods_landing_page
        /// <para>
        /// DynamicAdSpecType类型
        /// 动态创意特殊参数类型,product_source只有在动态创意方式product_mode选择catalog相关时为必填项:
        ///<para>
        /// <para>代理商统一配置和点击跳转优化那里不用填product_source，动态+自定义采用product_source单独指定选择授权的类型数据。</para>
        ///<para>
        /// cps_u单元链接商品场景product_source传shop_goodslib（同时要求account_type为dpa），对应的dpa_scene填dpa_cps_product_grab
        /// cps_v视频直投商品场景product_source传shop_goodslib，对应的dpa_scene填dpa_catly_or_d2c
        /// cps_v视频直投场景product_source传shop_goodslib，对应的dpa_scene填dpa_cps_video
        /// cps_u底商品货架直投场景product_source传shop_goodslib，对应的dpa_scene填dpa_cps_shelf_product
        /// cps_u直播商品场景product_source传source_goodslib，对应的dpa_scene填dpa_cps_auto_living
        ///	 </para>
        ///	<para> 亚马逊的可以用：
        /// 精选页商品随机跳转(amazon_featured)
        ///精选页商品顺序跳转(amazon_featured)
        ///创意关联商品随机跳转（amazon_product）
        /// 创意关联商品顺序跳转(amazon_product)
        ///创意关联商品链接跳转（asset_product）
        ///精选页商品条件跳转（amazon_featured）
        ///创意关联商品条件跳转（amazon_product）
        /// 创意关联商品rtg跳转（asset_product）
        ///创意关联商品条件+商品库跳转（asset_product）
        ///亚马逊商品链接跳转（asset_product）</para>
        ///<para> 京东的可以用：
        ///-京东全部商品随机跳转(jd_all_product)
        ///-京东全部商品顺序跳转(jd_all_product)
        ///-创意关联商品随机跳转（asset_product）
        ///-创意关联商品顺序跳转(asset_product)
        ///-本店推荐商品随机跳转(jd_shop_recommend_product)
        ///-本店推荐商品顺序跳转(jd_shop_recommend_product)
        ///-京东广告投放时粉丝随机跳转(jd_ads_fans_product)
        ///-京东广告投放时粉丝顺序跳转(jd_ads_fans_product)
        ///-京东品牌商品随机跳转(jd_store_goods)
        ///-京东品牌商品顺序跳转(jd_store_goods)
        ///-精选页商品条件跳转（jd_all_product）
        ///-本店推荐条件跳转（jd_store_goods）
        /// -创意关联商品条件跳转（asset_product）
        /// -创意关联商品条件+商品库跳转（asset_product）
        ///精选页商品链接跳转（jd_all_product）</para>
        ///<para> kl_直播_创意关联的商品链接 （小黄车 当前直播间）填asset_product
        ///kl_直播_商品分享设置随机跳转（指定商品）填product_feed
        ///kl_直播_创意关联关键词（商品分享搜索）填brandlib
        ///kl_直播_商品分享_小店商品条件+动态 ，指定好条件匹配
        ///填shop_goodslib
        ///kl_直播通投广告，product_source不填，dpa_scene填aweme_goods_landing_page</para>
        ///<para> 阿里妈妈：
        ///PC动态创意 自定义创意组合
        ///猜你喜欢取source_tbk_auto_guess
        ///实时热卖取source_tbk_auto_hot
        ///机型货架取shop_goodslib
        ///商品顺序source_tbk_auto_index
        ///同店热销source_tbk_auto_index
        ///爱逛街source_tbk_auto_tao</para>
        ///<para> 移动动态创意 自定义创意组合
        ///猜你喜欢取source_tbk_auto_guess
        ///淘宝精选取source_tbk_auto_index
        ///淘宝直播与取源与登录态有关正常填写source_tbk_auto_taobaolive
        ///淘宝特价填写source_tbk_auto_dating
        ///天猫精选取source_tbk_auto_index</para>
        /// </para>
        /// 动态+自定义：系统未配置场景时，可以填source_tbk_auto_guess
        /// 合法值：“product_feed”，“brandlib”，“curation_feed”，“feed”，“retargeting_feed”，“external_id”，“aweme_goodslib”，“shop_goodslib”，“live_fansset”，“live_to_aweme_goodslib”，“estore_product”，“estore_product_super_gift”，“eclp_inventory”，“community_yizhibo_feed”，“external_filtered_feed”，“similar_products_retargeting”，“tool_goodslib”，“source_sf_curation”，“source_star_chat_evaluate”，“source_inspiration”，“cps_u”，“cps_buyin_goodslib”，“source_goodslib_cps_v”，“source_goodslib_cps_u”，“source_goodslib_cps_u_living”，“source_tbk_goodslib”，“source_tbk_auto_index”，“source_tbk_auto_tao”，“source_tbk_auto_wefan”，“source_tbk_auto_xiaoniao”，“source_tbk_auto_meili”，“source_tbk_auto_hot”，“source_tbk_auto_ju”，“source_tbk_auto_new”，“source_tbk_auto_game”，“source_tbk_auto_superrec”，“source_tbk_auto_guess”，“source_tbk_auto_tblive”，“source_tbk_auto_taobaolive”，“source_tbk_auto_dating”，“source_tbk_auto_xianguang”，“source_tbk_auto_haoyou”，“source_tbk_auto_imageex”，“source_tbk_auto_imageex_mobile”，“source_tbk_cps_u_taobaolive”，“source_tbk_cps_v_taobaolive”，“source_jd_goodslib”，“source_jd_app_index”，“source_jd_app_orders”，“source_jd_app_browse”，“source_jd_store”，“source_jd_uwant_feed”，“source_jd_cps_goodslib”，“source_jd_cps_v”，“source_kwai_goodslib_cps_u”，“source_kwai_goodslib_cps_v”，“source_pdd_goodslib”，“source_pdd_cps_goodslib”，“source_amazon”
        /// </summary>
        public string ProductSource { get; set; }
    }
}
