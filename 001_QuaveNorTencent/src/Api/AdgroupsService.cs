using System;
using System.Collections.Generic;
using System.Runtime;
using Prilarix.Common;

namespace QuaveNor.Tencent.Api
{
    /// <summary>
    /// Ad-group service. Add, update, get and delete all call the same "adgroups" address with
    /// version "2" and the same trailing arguments (3, false). The calls differ only in the payload
    /// passed and the response type expected.
    /// </summary>
    public class AdgroupsService : serviceBaisc
    {


        /// <summary>
        /// 该接口用于新建广告组。
        /// </summary>
        /// <param name="addAdgroup">广告组主体</param>
        /// <param name="header">授权</param>
        /// <returns></returns>
        public Result<AdgroupType_updateRsp> Adgroups_add(AuthHeader header, AdgroupType_add addAdgroup)
        {
            // The add payload is passed as the body object. Its result type,
            // AdgroupType_updateRsp, is the same one that update and delete use.
            var t = GetResult<AdgroupType_updateRsp>(header, url_with_versionAndType("2", "adgroups"), addAdgroup, 3, false);
            // The Result wrapper is returned unchanged, so callers must inspect it for failure
            // themselves.
            return t;
        }

        /// <summary>
        /// 该接口用于更新广告组。
        /// </summary>
        /// <param name="header"></param>
        /// <param name="updateAdgroup"></param>
        /// <returns></returns>
        public Result<AdgroupType_updateRsp> Adgroups_update(AuthHeader header, AdgroupType_update updateAdgroup)
        {
            // The update call uses the same address and arguments as add, so only the
            // AdgroupType_update payload tells the two calls apart.
            var t = GetResult<AdgroupType_updateRsp>(header, url_with_versionAndType("2", "adgroups"), updateAdgroup, 3, false);
            // The Result is passed back as received.
            return t;
        }

        /// <summary>
        /// 该接口用于获取广告组列表。
        /// </summary>
        /// <param name="header"></param>
        /// <param name="adgroupTypeGetInfoRequest"></param>
        /// <returns></returns>
        public Result<AdgroupType_getInfo> Adgroups_get(AuthHeader header, AdgroupTypeGetInfoRequest adgroupTypeGetInfoRequest)
        {
            // Unlike the other calls, get passes a query string built by getRequestUrl in the
            // payload position instead of an object.
            var t = GetResult<AdgroupType_getInfo>(header, url_with_versionAndType("2", "adgroups"), getRequestUrl(adgroupTypeGetInfoRequest),3,false);
            // The result carries the list of ad groups together with page_info.
            return t;
        }

        /// <summary>
        /// 根据广告组id，可以删除广告组。
        /// </summary>
        /// <param name="header"></param>
        /// <param name="adgroupTypeDelete"></param>
        /// <returns></returns>
        public Result<AdgroupType_updateRsp> Adgroups_delete(AuthHeader header, AdgroupTypeDelete adgroupTypeDelete)
        {
            // Delete uses the same address and arguments as add and update. Only the
            // AdgroupTypeDelete payload, which holds account_id and adgroup_id, tells it apart.
            var t = GetResult<AdgroupType_updateRsp>(header, url_with_versionAndType("2", "adgroups"), adgroupTypeDelete, 3, false);
            // As with the other calls, the Result is returned as received.
            return t;
        }

        #region private
        /// <summary>
        /// Builds the query string for the list call. The result always starts with "?" and
        /// account_id, so account_id must stay the first parameter appended. For example, accountId
        /// 123 and page 2, with the other options null, give
        /// "?account_id=123&amp;page=2&amp;fields=[...]".
        /// </summary>
        private string getRequestUrl(AdgroupTypeGetInfoRequest o)
        {
            // Starting from an empty string means the first parameter appended must supply the
            // "?".
            string url = string.Empty;
            // account_id is written even when accountId is 0, because a long has no null case.
            // Every later parameter depends on this one having supplied the leading "?".
            url += "?account_id=" + o.accountId;
            // A null is_deleted leaves the parameter out entirely. A bool converts to "True" or
            // "False" with a capital letter, so the value is written in lowercase here instead.
            if (o.is_deleted != null)
            {
                // The value appended here is "true" or "false" in lowercase.
                url += "&is_deleted=" + (o.is_deleted.Value ? "true" : "false");
            }

            // Only a null page is skipped. A page of 0 is still sent as "&page=0".
            if (o.page != null)
            {
                // The value is appended as its integer text.
                url += "&page=" + o.page;
            }

            // As with page, only a null page_size is omitted; a zero or negative value is sent as
            // given.
            if (o.page_size != null)
            {
                // The value is appended as its integer text.
                url += "&page_size=" + o.page_size;
            }

            // A null filtering list and an empty one are treated the same, and neither adds a
            // filtering parameter.
            if (o.filtering != null && o.filtering.Count > 0)
            {
                // The filter list goes out as serialized JSON appended directly after
                // "filtering=". Nothing in this method encodes the JSON before it is added.
                url += "&filtering=" + MyJson.SerializeObject(o.filtering, "");
            }

            // fields is always sent, and it is built from this fixed list rather than from the
            // request. A property added to adgroupType_get is requested only if its name is also
            // added here. Each name must match the JSON name used on the response.
            url += "&fields=" + MyJson.SerializeObject(new List<string>() {
                "campaign_id","adgroup_id","adgroup_name","site_set","automatic_site_enabled","optimization_goal","billing_event","bid_amount",
                "daily_budget","promoted_object_type","promoted_object_id","app_android_channel_package_id","targeting_id","targeting","targeting_translation",
                "is_include_unsupported_targeting","scene_spec","begin_date","first_day_begin_time","end_date","time_series","configured_status",
                "customized_category","created_time","last_modified_time","ad_count","dynamic_ad_spec","user_action_sets",
                "additional_user_action_sets","is_deleted","dynamic_creative_id","is_rewarded_video_ad","cost_guarantee_message","cost_guarantee_status",
                "bid_strategy","cold_start_audience","auto_audience","expand_enabled","expand_targeting","deep_conversion_spec","deep_optimization_action_type",
                "conversion_id","deep_conversion_behavior_bid","deep_conversion_worth_rate","android_channel_package_audit_message","system_status",
                "bid_mode","status","bid_adjustment","auto_acquisition_enabled","auto_acquisition_budget"
            }, "");
            // The returned string holds the query only, with no base address. Adgroups_get hands
            // it to GetResult next to the base address built by url_with_versionAndType.
            return url;
        }
        #endregion

        /// <summary>
        /// 时间窗口
        /// </summary>
        public long time_window { get; set; }

        #region 类型
        /// <summary>
        /// 以下数据结构是调用该接口返回的对象数据结构；该数据结构描述的是广告组的新建/更新
        /// </summary>
        public class AdgroupType_updateRsp
        {
            /// <summary>
            /// id
            /// </summary>
            public long adgroup_id { get; set; }
        }
        /// <summary>
        /// 下数据结构是调用该接口传入的请求参数对象数据结构；广告组主体
        /// </summary>
        public class AdgroupType_add
        {
            #region 有修改



            /// <summary>
            /// 自动拓展开关
            /// </summary>
            public bool? auto_acquisition_switch { get; set; }

            /// <summary>
            /// 账户 ID，长整数
            /// </summary>
            public long account_id { get; set; }

            /// <summary>
            /// 广告计划 ID，长整数
            /// </summary>
            public long campaign_id { get; set; }

            /// <summary>
            /// 广告组名
            /// </summary>
            public string adgroup_name { get; set; }

            /// <summary>
            /// Array 优化目标为 "CONVERSIONS_OF_SPECIFIED_TYPE" (转化量-指定类型转化),则当前字段为必填。 转化类型枚举：                          CONVERSIONS_WECHAT
            /// </summary>
            public string promoted_object_type { get; set; }

            /// <summary>
            /// 广告组投放开始的日期。格式为"yyyy-MM-dd"，并以中国标准时间（UTC+8）作为标准。
            /// </summary>
            public string begin_date { get; set; }

            /// <summary>
            /// 广告组投放当天的开始时间。格式为 "HH:mm:ss"，并以中国标准时间（UTC+8）作为标准。
            /// </summary>
            public string first_day_begin_time { get; set; }

            /// <summary>
            /// 广告组投放结束的日期。格式为"yyyy-MM-dd"，并以中国标准时间（UTC+8）作为标准。
            /// </summary>
            public string end_date { get; set; }

            /// <summary>
            /// 计费方式。枚举值 OCPM COCPC COCPA
            /// </summary>
            public string billing_event { get; set; }

            #region site_set   

            /// <summary>
            /// 广告版位 微信朋友圈: SITE_SET_MOMENTS 微信公众号资讯: SITE_SET_MP 微信搜一搜: SITE_SET_SEARCH
            /// </summary>
            public string[] site_set { get; set; }

            /// <summary>
            /// 是否自动拓展版位控制，当该值为空时表示已投放版位不变，设为 true 时表示拓展版位为所有支持版位，设为 false 时表示拓展版位为常规版位。
            /// </summary>
            public bool? automatic_site_enabled { get; set; }
            #endregion
            /// <summary>
            /// 广告组出价，单位“分”，比如“日限额1000，表示10元”
            /// </summary>
            public long? bid_amount { get; set; }



            #region maybeneed
            /// <summary>
            /// 优化目标，需要跟 "计费方式" 正确匹配。
            /// </summary>
            public string optimization_goal { get; set; }




            /// <summary>
            /// 广告组日预算，单位“分”，比如“日限额1000，表示10元”
            /// </summary>
            public long? daily_budget { get; set; }



            /// <summary>
            /// 营销目的对象。当营销目的为 "App 推广" 时，使用 "移动应用 ID"；当营销目的为 "商品销售推广" 时，使用 "商品目录 ID"。
            /// </summary>
            public string promoted_object_id { get; set; }

            /// <summary>
            /// 应用宝应用包 ID，该字段与 "移动应用 ID" 配合使用，用于匹配对应渠道包，仅当「投放版位选择」设置不包含应用宝的情况传入有效值。
            /// 此字段有值的情况下，canvas_id 字段必须为 null；同时 canvas_id 和 app_android_channel_package_id必须传值其中一个；
            /// </summary>
            public string app_android_channel_package_id { get; set; }

            /// <summary>
            /// 定向 ID，长整数
            /// </summary>
            public long? targeting_id { get; set; }

            /// <summary>
            /// 定向条件，当 targeting_id 为空时必填。定向条件的排列组合和参数富度决定最终覆盖人数，确认定向条件是否符合投放要求
            /// 可通过 【获取可选定向条件】获取可选定向条件
            /// </summary>
            public targeting targeting { get; set; }

            /// <summary>
            /// 分时折扣启用状态 "SCHEDULE_FROM_NOW" "SCHEDULE_START_END"  默认取值 "SCHEDULE_FROM_NOW" 表示按照 UTC+8 时区时间，默认为广告组投放时间，可配置分时折扣（广告组投放时间为当前时间到广告组投放时间经过 168 小时） "SCHEDULE_START_END" 表示按照 UTC+8 时区时间，为广告组投放时间，可配置分时折扣（广告组投放时间为广告组投放的开始时间和结束时间
            /// </summary>
            public string time_series { get; set; }


            /// <summary>
            /// 广告配置状态 "AD_STATUS_NORMAL"，" "AD_STATUS_SUSPEND"，"AD_STATUS_PENDING_BACKSTAGE" ，"AD_STATUS_DISABLE" ，"AD_STATUS_REFUSE"
            /// </summary>
            public string configured_status { get; set; }

            /// <summary>
            /// 定制化投放类目 "TENCENT_VIDEO" 微视定制投放,默认为空
            /// </summary>
            public string customized_category { get; set; }

            /// <summary>
            /// 广告流量类型，必填 "USER_ACTION_SET_TYPE_WECHAT"// 企业微信 "USER_ACTION_SET_TYPE_CRM"// 客户数据源 "USER_ACTION_SET_TYPE_PHONE"// 电话 "USER_ACTION_SET_TYPE_WEB"// 网站 "USER_ACTION_SET_TYPE_MOBILE_APP"// 移动应用 "USER_ACTION_SET_TYPE_AD"// 广告行为 "USER_ACTION_SET_TYPE_WECHAT_OFFICIAL_ACCOUNTS"// 公众号 选择了 "营销目的" 后必填，如 "USER_ACTION_SET_TYPE_WECHAT"（微信企业号）
            /// </summary>
            public string bid_strategy { get; set; }






            /// <summary>
            /// 是否开启自动受众定向增强 true false
            /// </summary>
            public bool auto_derived_creative_enabled { get; set; }


            /// <summary>
            /// Array <type "uint64">; 该数据结构描述的是 恶傲广告回传 如果optimization_goal 为 "WECHAT_MP_LEADS" 活"WECHAT_MP_FOLLOWERS"，则该项为必填 如果optimization_goal 为 "WECHAT_MP_APP_LANDING_PAGE_VIEWS"， 或带参小程序导流推广-参数2，则该项为必填。 默认值：空 添加位置：创建广告组时的微信公众号资讯投放版位的 "公众号选择" 项。更新广告组时的微信公众号资讯投放版位区中的 "添加公众号" 操作。 对用户前端的影响：为微信公众号资讯各投放版位选择对应公众号进行投放 校验：当选择了前述第一个条件对应的优化目标的情况下，将该字段设置成空后进行保存会引起接口报错；将所选择的公众号置为禁用状态进行保存，会引起页面报错。
            /// </summary>
            public long[] cold_start_audience { get; set; }

            /// <summary>
            /// 是否开启自动受众设置
            /// </summary>
            public bool? auto_audience { get; set; }



            /// <summary>
            /// Boolean 是否使用全年龄扩展能力，true 开启，false 关闭
            /// </summary>
            public bool? expand_enabled { get; set; }

            /// <summary>
            /// 全年龄扩展能力定向字段，描述全年龄扩展场景下，可以放宽地域定向和行为兴趣定向,当 expand_targeting 为空数组，视为全年龄扩展方式修改为“手动选择放宽定向”当 expand_targeting 不为空数组，视为全年龄扩展方式修改为“系统智能放宽定向” 仅当全年龄扩展方式为“手动选择放宽定向”，请填写该参数 基础/地域定向: district / location
            /// </summary>
            public string[] expand_targeting { get; set; }

            /// <summary>
            /// Object - deep_conversion_spec 深度优化配置
            /// </summary>
            public deePconversionSpec deep_conversion_spec { get; set; }

            /// <summary>
            /// 深度优化行为类型，为用户操作前添加 "PROPENSITY_" 前缀。有效值参考以下：AppActivated 从预估回传模式厂商提供的深度转化目标选择，比如（ "FIRST_DAY_NEW_SEVEN_DAY_LTV" ，"FIRST_WEEK_NEW_SEVEN_DAY_LTV" 等等，剔除回传模式中如下离线回传行为 "DOWNLOAD_START" "DOWNLOAD_COMPLETE" "APP_INSTALLED" "MP_FOLLOW" "APP_OPENED"，剔除回传模式中如下已废弃行为 "APP_ACTIVATED_WELCOME_TASK_COMPLETED" "ACTIVITY_14_OF_APP_ACTIVATED" "ACTIVITY_15_OF_APP_ACTIVATED" "MEMBERSHIP_CARD_ACTIVATED" "PERSONAL_TAX_VERIFICATION"  "AppActivated" 】注意：该参数在原先 "自定义行为" 方式下，与 user_action_sets 流量类型搭配，且与当前账户下流量匹配，才可以保持和参数 conversion_behavior_list 中对应的相同离线回传目标；在回传模式下，参数 conversion_behavior_list 不起作用，传空数组，API 将自动同步离线回传的目标；
            /// </summary>
            public string deep_optimization_action_type { get; set; }

            /// <summary>
            /// Array - poi_list 本地门店 ID 集合，由门店管理(http://mp.weixin.qq.com/s/F0ambG8AozAHpTogBVEHng) 的 "poi_id" 字段获取。 在创建/编辑计划之前,需要在【商品列表】-【基础信息】拉取本地门店信息（最大拉取 400 家门店）；当广告版位含有微信朋友圈时，该字段作为本地门店广告兴趣筛选栏选项； 选择本地门店时（包含任一单个门店该项 value 值），需要传入、携带 story_type 到 creative_spec(http://developers.e.qq.com/docs/api/adsmanagement/creatives/creatives_create?version=1.3) 中
            /// </summary>
            public string[] poi_list { get; set; }


            #endregion



            #region Dynamic Ad 推广类型参数说明（配置消耗型广告，需传入广告资源信息） 
            #region dynamic_ad_spec
            /// <summary>
            /// 商品目录 ID [1.1 商品目录（product_catalogs 获取集）]  V1.2 及以后版本 不建议使用
            /// </summary>
            public Dynamic_Ad_SpecType dynamic_ad_spec { get; set; }

            /// <summary>
            /// 转化跟踪 ID，该评估指标用于提供广告组转化效果数据，可通过 授权-获取转化跟踪列表 API 获取列表
            /// </summary>
            public long? conversion_id { get; set; }

            /// <summary>
            /// 深度优化行为出价，可选参数。
            /// 与 optimization_goal 参数搭配使用： WECHAT_MP_APP 应用的对应深度转化目标出价 WECHAT_MP_LEADS 主体多目标深度优化出价（如：删除，已废弃)
            /// </summary>
            public long? deep_conversion_behavior_bid { get; set; }

            /// <summary>
            /// 深度优化转化价值预估系数 该参数取值越高，系统更倾向于预估转化价值，该参数取值越低，系统更倾向于预估付费概率
            /// </summary>
            public float? deep_conversion_worth_rate { get; set; }

            #endregion

            #region bid
            /// <summary>
            /// 出价方式：CPC：广告按照点击次数计费  CPM：广告按照曝光次数计费  
            /// </summary>
            public string bid_mode { get; set; }

            /// <summary>
            /// 出价调整
            /// </summary>
            public bidAdjustment bid_adjustment { get; set; }
            #endregion

            #region frequency_capping 频控

            /// <summary>
            /// 一天内同一用户对同一个广告最多看到的数量
            /// </summary>
            public long? frequency_capping { get; set; }
            #endregion

            #region scene_spec
            /// <summary>
            /// Object-scene_spec
            /// </summary>
            public scene_spec scene_spec { get; set; }

            #endregion

            #region user_action_sets
            /// <summary>
            /// Array-Adgroup_User_Action_SetsType[] 广告流量类型，每个广告只能选择一个类型，必填 "USER_ACTION_SET_TYPE_WECHAT"// 企业微信 "USER_ACTION_SET_TYPE_CRM"// 客户数据源 "USER_ACTION_SET_TYPE_PHONE"// 电话 "USER_ACTION_SET_TYPE_WEB"// 网站 "USER_ACTION_SET_TYPE_MOBILE_APP"// 移动应用 "USER_ACTION_SET_TYPE_AD"// 广告行为 "USER_ACTION_SET_TYPE_WECHAT_OFFICIAL_ACCOUNTS"// 公众号 选择了 "营销目的" 后必填，如 "USER_ACTION_SET_TYPE_WECHAT"（微信企业号）
            /// </summary>
            public Adgroup_User_Action_SetsType[] user_action_sets { get; set; }
            #endregion

            #region additional_user_action_sets
            /// <summary>
            /// Object - additional_user_action_sets：表示额外的流量类型。
            /// </summary>
            public Adgroup_user_action_sets[] additional_user_action_sets { get; set; }
            #endregion

            /// <summary>
            /// 动态创意 ID
            /// </summary>
            public long? dynamic_creative_id { get; set; }

            /// <summary>
            /// Boolean 激励视频 true 激励视频 false 非激励视频
            /// </summary>
            public bool? is_rewarded_video_ad { get; set; }

            /// <summary>
            /// Boolean 自动获取开关
            /// </summary>
            public bool? auto_acquisition_enabled { get; set; }

            /// <summary>
            /// 开启成本保障策略时的目标转化成本 （仅旧版广告后台可见）此处填写该值，将会同步至新版广告后台保障策略，并在开启成本保障后，投放时按照提交的成本目标之进行投放成本保障，转化成本计算方式为消耗/次数
            /// </summary>
            public long? auto_acquisition_budget { get; set; }


            #endregion
            #endregion


        }


        /// <summary>
        /// 以下数据结构是调用该接口传入的请求参数对象数据结构；该数据结构描述的是 bidAdjustment 出价调整
        /// </summary>
        public class bidAdjustment
        {
            /// <summary>
            /// Array<type "siteSetPackage">; 版位出价包 默认值：空 添加位置： 实时竞价 - 投放版位 区中的 "添加出价包" 操作。 校验：根据预校验，当「投放版位」选择指定投放版位（"automatic_site_enabled" 为 false）时，值必填且 site_set 值有效；当为拓展版位（"automatic_site_enabled" 为 true）时，若该值传递时长度必须为 0；bid_coefficient 的值在 0.1-2 之间（包含）。
            /// </summary>
            public siteSetPackage[] site_set_package { get; set; }
        }
        /// <summary>
        /// One entry in bidAdjustment.site_set_package. It pairs a set of placements with the bid
        /// and deep-bid coefficients applied to those placements. The existing notes give the range
        /// [0.1, 2] for both coefficients. Neither coefficient is nullable, so an entry that omits
        /// them serializes 0.
        /// </summary>
        public class siteSetPackage
        {
            /// <summary>
            /// 广告版位
            /// </summary>
            public string[] site_set { get; set; }
            /// <summary>
            /// 出价浮动，浮动系数范围为[0.1, 2]
            /// </summary>
            public float bid_coefficient { get; set; }
            /// <summary>
            /// 深度转化出价浮动，浮动系数范围为[0.1, 2]
            /// </summary>
            public float deep_bid_coefficient { get; set; }
        }

        /// <summary>
        /// 以下数据结构是调用该接口传入的请求参数对象数据结构；该数据结构描述的是 深度优化
        /// </summary>
        public class deePconversionSpec
        {
            /// <summary>
            /// 转化类型
            /// </summary>
            public string deep_conversion_type { get; set; }

            /// <summary>
            /// 深度优化行为（未来仅支持应用行为）
            /// </summary>
            public deepConversionBehaviorSpec deep_conversion_behavior_spec { get; set; }

            /// <summary>
            /// 深度优化转化价值
            /// </summary>
            public deepConversionWorthSpec deep_conversion_worth_spec { get; set; }
        }

        /// <summary>
        /// 以下数据结构是调用该接口传入的请求参数对象数据结构；该数据结构描述的是
        /// </summary>
        public class deepConversionBehaviorSpec
        {
            /// <summary>
            /// 深度优化行为
            /// </summary>
            public string goal { get; set; }
            /// <summary>
            /// 深度优化行为出价
            /// </summary>
            public long bid_amount { get; set; }
        }

        /// <summary>
        /// 以下数据结构是调用该接口传入的请求参数对象数据结构；该数据结构描述的是
        /// </summary>
        public class deepConversionWorthSpec
        {
            /// <summary>
            /// 深度优化行为，可选OPTIMIZATIONGOAL_TOTAL_WORTH（总价值）、OPTIMIZATIONGOAL_TOTAL_WORTH_ROI（总价值ROI）
            /// </summary>
            public string goal { get; set; }

            /// <summary>
            /// 转化价值系数
            /// </summary>
            public float expected_roi { get; set; }
        }

        /// <summary>
        /// 以下数据结构是调用该接口传入的请求参数对象数据结构；该数据结构描述的是  场景定向 
        /// </summary>
        public class scene_spec
        {
            /// <summary>
            /// array<string>; Android 渠道分包 ID 列表 说明：
            ///                
            ///                请在 Android 渠道效果列表 中获取 ID，仅在投放 Android 应用时生效
            /// </summary>
            public string[] mobile_union { get; set; }

            /// <summary>
            /// array<string>; 排除广告版位 说明：
            ///                
            ///                该广告版位 ID，请在 广告版位 API 中获取；
            ///                
            ///                举例说明，参数取值为 ["QUEEN_1"]，代表广告不会在来自腾讯新闻信息流文章页展示 
            /// </summary>
            public string[] exclude_mobile_union { get; set; }

            /// <summary>
            /// array<string>; 排除来自新媒体行业应用的广告版位 
            ///            说明：
            ///            
            ///            该广告版位 ID，请在 广告版位 获取；
            ///            
            ///            举例说明，参数取值为 ["QUEEN_119"]，代表广告不会在新媒体行业应用的信息流文章页、段子详情页展示 
            ///    
            /// </summary>
            public string[] mobile_union_industry { get; set; }

            /// <summary>
            /// array<uint64>; 广告投放版位包 ID 列表 ，用于控制广告投放在哪些 App 中 
            ///            说明：
            ///            
            ///            该广告投放版位包 ID，需要在 广告版位包 API 中获取；
            ///            
            ///            举例说明，参数取值为 [3313903838580480]，代表广告只在头条资讯 App 的各广告位展示 
            ///    
            /// </summary>
            public long[] union_position_package { get; set; }

            /// <summary>
            /// array<uint64>; 排除广告投放版位包 ID 列表 
            ///            说明：
            ///            
            ///            该广告投放版位包 ID，需要在 广告版位包 API 中获取；
            ///            
            ///            举例说明，参数取值为 [3313903838580482]，代表广告不会在头条极速版 App 的各广告位展示 
            ///    
            /// </summary>
            public long[] exclude_union_position_package { get; set; }

            /// <summary>
            /// array<string>; 广告投放腾讯新闻 App 渠道包
            ///            说明：
            ///            
            ///            该广告投放渠道 ID，需要在 获取广告版位列表 API 中获取(./getSceneList.md)；
            ///            
            ///            举例说明，参数取值 ["tecent_news_default"]
            ///    
            /// </summary>
            public string[] tencent_news { get; set; }

            /// <summary>
            /// [3.0 版本新增]
            /// 场景列表，可以获取所属类型下的具体的场景列表；
            /// 使用该字段之前，需要先通过 用户行为/店铺流量/推广内容 场景方法 - [获取场景列表](/doc/api/adgroups/getSceneList.md) 接口获取可选的场景 ID 列表
            /// </summary>
            public string[] display_scene { get; set; }
        }

        /// <summary>
        /// Traffic-type entry used by additional_user_action_sets. It has the same shape as
        /// Adgroup_User_Action_SetsType, so keep the two in step when either changes. The id is a
        /// non-nullable long, so an entry that omits it serializes 0.
        /// </summary>
        public class Adgroup_user_action_sets
        {
            /// <summary>
            /// 类型  "USER_ACTION_SET_TYPE_WECHAT" 企业微信 "USER_ACTION_SET_TYPE_CRM" 客户数据源 "USER_ACTION_SET_TYPE_PHONE" 电话 "USER_ACTION_SET_TYPE_WEB" 网站 "USER_ACTION_SET_TYPE_MOBILE_APP" 移动应用 "USER_ACTION_SET_TYPE_AD" 广告行为 "USER_ACTION_SET_TYPE_WECHAT_OFFICIAL_ACCOUNTS" 公众号
            /// </summary>
            public string type { get; set; }

            /// <summary>
            /// 流量类型 ID，当 type 为 "USER_ACTION_SET_TYPE_WECHAT" 时，id 是企业微信 ID，可以通过 企业微信列表获取微信视频号 API 获得。 当 type 为 "USER_ACTION_SET_TYPE_CRM" 时，id 是数据源编号，可以通过 获取用户数据列表 API 进行获取。 当 type 为 "USER_ACTION_SET_TYPE_PHONE" 时，id 是电话编号，可以通过 获取号码列表 API 进行获取。 当 type 为 "USER_ACTION_SET_TYPE_WEB" 时，id 是网站编号，可以通过 获取网站列表 API 进行获取。 当 type 为 "USER_ACTION_SET_TYPE_MOBILE_APP" 时，id 是 App 编号，可以通过 获取应用列表 API 进行获取。 当 type 为 "USER_ACTION_SET_TYPE_AD" 时，id 是广告编号，可以通过 获取计划列表 API 进行获取。 当 type 为 "USER_ACTION_SET_TYPE_WECHAT_OFFICIAL_ACCOUNTS" 时，id 是公众号 ID
            /// </summary>
            public long id { get; set; }
        }
        /// <summary>
        /// Traffic-type entry used by user_action_sets on both the add request and the get
        /// response. The meaning of id depends on type.
        /// </summary>
        public class Adgroup_User_Action_SetsType
        {
            /// <summary>
            /// 类型  "USER_ACTION_SET_TYPE_WECHAT" 企业微信 "USER_ACTION_SET_TYPE_CRM" 客户数据源 "USER_ACTION_SET_TYPE_PHONE" 电话 "USER_ACTION_SET_TYPE_WEB" 网站 "USER_ACTION_SET_TYPE_MOBILE_APP" 移动应用 "USER_ACTION_SET_TYPE_AD" 广告行为 "USER_ACTION_SET_TYPE_WECHAT_OFFICIAL_ACCOUNTS" 公众号 "USER_ACTION_SET_TYPE_WEIXIN_CHANNELS"格式为 "USER_ACTION_SET_TYPE_WECHAT:$WeChat_id"
            /// </summary>
            public string type { get; set; }

            /// <summary>
            /// 流量类型 ID，当 type 为 "USER_ACTION_SET_TYPE_WECHAT" 时，id 是企业微信 ID，可以通过 企业微信列表获取微信视频号 API 获得。 当 type 为 "USER_ACTION_SET_TYPE_CRM" 时，id 是数据源编号，可以通过 获取用户数据列表 API 进行获取。 当 type 为 "USER_ACTION_SET_TYPE_PHONE" 时，id 是电话编号，可以通过 获取号码列表 API 进行获取。 当 type 为 "USER_ACTION_SET_TYPE_WEB" 时，id 是网站编号，可以通过 获取网站列表 API 进行获取。 当 type 为 "USER_ACTION_SET_TYPE_MOBILE_APP" 时，id 是 App 编号，可以通过 获取应用列表 API 进行获取。 当 type 为 "USER_ACTION_SET_TYPE_AD" 时，id 是广告编号，可以通过 获取计划列表 API 进行获取。 当 type 为 "USER_ACTION_SET_TYPE_WECHAT_OFFICIAL_ACCOUNTS" 时，id 是公众号 ID 当 type 为 "USER_ACTION_SET_TYPE_WEIXIN_CHANNELS"格式为 "USER_ACTION_SET_TYPE_WECHAT:$WeChat_id" 时，id 是微信视频号 ID，可以通过 微信视频号列表 API 进行获取。
            /// </summary>
            public long id { get; set; }
        }
        /// <summary>
        /// Dynamic-ad settings shared by the add request and the get response. product_catalog_id
        /// is a non-nullable long, so it serializes 0 when it is not set.
        /// </summary>
        public class Dynamic_Ad_SpecType
        {
            /// <summary>
            /// 商品目录 ID [1.1 商品目录（product_catalogs 获取集）] 表示通过数据源对接获取商品目录的 ID
            /// </summary>
            public long product_catalog_id { get; set; }

            /// <summary>
            /// 推广模式。 可选关联的广告组中包含的版位类型：「微信公众号资讯」 "CUSTOMER"： 自有商品 "HUMAN": 素材 优化目标为 "WECHAT_MP_APP_LANDING_PAGE_VIEWS"为【"CUSTOMER"】
            /// </summary>
            public string product_mode { get; set; }

            /// <summary>
            /// 商品库来源 可选参数 "MINI_PROGRAM" 小程序商品库 "TRADE_ORGANIZATION" 口碑 "HUPU" 湖畔等信息流素材库 "H5" 自定义 H5 "PRODUCT_CATALOG" 通用商品库，默认值此时可以授权添加多个商品目录
            /// </summary>
            public string product_source { get; set; }
        }

        /// <summary>
        /// 以下数据结构是调用该接口传入的请求参数对象数据结构；该数据结构描述的是 
        /// </summary>
        public class excluded_converted_audience
        {
            /// <summary>
            /// 转化排除的维度 枚举取值: 触点 (TOUCH_POINT) 行为 (TOUCH_POINT_ACTION) 转化线索 (CONVERSION_CLUE)
            /// </summary>
            public string excluded_dimension { get; set; }


            /// <summary>
            /// 转化行为名称枚举列表 枚举取值: - CREATE_REFERRAL 点击创建页面（类目） - SCAN_QR_TO_VIEW_REFERRAL 扫码进入页面 - VIEW_REFERRAL 查看页面 - COMPLETE_REFERRA 创建单子 - COMPLETE_REFERRAL_REAL 完成单子 - PURCHASED_PRODUCT 购买过该商品（商品ID） - MAKE_PHONE_CALL_REFERRAL 电话拨打（高级版有该行为） - MAKE_DIRECT_PHONE_CALL_REFERRAL 拨打电话(该按钮区别于点击页面上的按钮 TAG为URL TAG拨打电话) - OPEN_MINI_PROGRAM_REFERRAL 页面打开小程序（行业小程序） - GO_HOME_REFERRAL 回到首页（高级版有该行为） - SET_CLOCK 点击设置提醒按钮（高级版有该行为） - VIEW_TIP_VIDEO 观看提醒视频（高级版有该行为） - VIEW_TABLE 观看行程安排（高级版有该行为） - VIEW_ADDRESS 查看地址信息（高级版有该行为） - MAKE_OFF_LINE_CONTACT_APPOINTMENT_REFERRAL 预约（高级版有该行为） - READ_AND_AGREE_SIGN_TREATY_REFERRAL 同意并签署协议（高级版有该行为） - SIGN_CLOUD_PERSONAL_TAX_NUM 之手机号（高级版有该行为） - VIEW_PRODUCENT_NUM 查看产商备案号（高级版有该行为） - VIEW_PRODUCENT_NUM 阅读产商条款（高级版有该行为） - SIGN_PRODUCENT_TERMS 确认产商条款（高级版有该行为） - CLOUD_FIND_PERSONAL_TAX 查看个税快速查询（高级版有该行为） - VIEW_PREMIUM_REFERRAL 查看意外险（高级版有该行为） - CREATE_PTR_REFERRAL 创建 PV 单子成功（脚手架服务号） - COMPLETE_PTR_REFERRAL 完成 PV 单子（脚手架服务号） - CREATE_AAP_REFERRAL 创建 APP 激活单子成功（脚手架服务号） - COMPLETE_AAP_REFERRAL 完成 APP 激活单子成功（脚手架服务号） WEAPP_COMPLETE_REFERRAL 小程序完成单子（小程序吸粉） WEAPP_PURCHASED_PRODUCT 购买过该商品（小程序购买商品）
            /// </summary>
            public string[] conversion_behavior_list { get; set; }
        }
        /// <summary>
        /// 以下数据结构是调用该接口传入的请求参数对象数据结构；该数据结构描述的是广告组的新建/更新
        /// </summary>
        public class AdgroupType_update
        {
            /// <summary>
            /// 账户 ID，长整数
            /// </summary>
            public long account_id { get; set; }

            /// <summary>
            /// 广告组ID，長整数
            /// </summary>
            public long adgroup_id { get; set; }

            /// <summary>
            /// 广告组名
            /// </summary>
            public string adgroup_name { get; set; }

            /// <summary>
            /// 广告组当天投放的开始时间。格式为 "HH:mm:ss"，并以中国标准时间（UTC+8）作为标准。
            /// </summary>
            public string first_day_begin_time { get; set; }

            /// <summary>
            /// 优化目标，需要跟 "计费方式" 正确匹配。
            /// </summary>
            public string optimization_goal { get; set; }

            /// <summary>
            /// 广告组出价，单位“分”，比如“日限额1000，表示10元”
            /// </summary>
            public long? bid_amount { get; set; }

            /// <summary>
            /// 广告组日预算，单位“分”，比如“日限额1000，表示10元”
            /// </summary>
            public long? daily_budget { get; set; }

            /// <summary>
            /// 应用宝应用包 ID，该字段与 "移动应用 ID" 配合使用，用于匹配对应渠道包，仅当「投放版位选择」设置不包含应用宝的情况传入有效值。 
            ///此字段有值的情况下，canvas_id 字段必须为 null；同时 canvas_id 和 app_android_channel_package_id必须传值其中一个；
            /// </summary>
            public string app_android_channel_package_id { get; set; }

            /// <summary>
            /// 定向 ID，长整数
            /// </summary>
            public long? targeting_id { get; set; }

            /// <summary>
            /// Object-scene_spec 场景定向
            /// </summary>
            public scene_spec scene_spec { get; set; }

            /// <summary>
            /// 定向条件，当 targeting_id 为空时必填。定向条件的排列组合和参数富度决定最终覆盖人数，确认定向条件是否符合投放要求 
            ///可通过 【获取可选定向条件】获取可选定向条件
            /// </summary>
            public targeting targeting { get; set; }

            /// <summary>
            /// 广告组投放开始的日期。格式为"yyyy-MM-dd"，并以中国标准时间（UTC+8）作为标准。
            /// </summary>
            public string begin_date { get; set; }

            /// <summary>
            /// 广告组投放结束的日期。格式为"yyyy-MM-dd"，并以中国标准时间（UTC+8）作为标准。
            /// </summary>
            public string end_date { get; set; }

            /// <summary>
            /// 分时折扣启用状态 "SCHEDULE_FROM_NOW" "SCHEDULE_START_END"  默认取值 "SCHEDULE_FROM_NOW" 表示按照 UTC+8 时区时间，默认为广告组投放时间，可配置分时折扣（广告组投放时间为当前时间到广告组投放时间经过 168 小时） "SCHEDULE_START_END" 表示按照 UTC+8 时区时间，为广告组投放时间，可配置分时折扣（广告组投放时间为广告组投放的开始时间和结束时间
            /// </summary>
            public string time_series { get; set; }


            /// <summary> 
            /// 广告配置状态 可选值： "AD_STATUS_NORMAL"，"AD_STATUS_SUSPEND"，"AD_STATUS_PENDING_BACKSTAGE" ，"AD_STATUS_DISABLE" ，"AD_STATUS_REFUSE"
            /// </summary>
            public string configured_status { get; set; }

            /// <summary>
            /// 定制化投放类目 "TENCENT_VIDEO" 微视定制投放,默认为空
            /// </summary>
            public string customized_category { get; set; }

            /// <summary>
            /// Array 广告流量类型，每个广告只能选择一个类型 "USER_ACTION_SET_TYPE_WECHAT" 企业微信 "USER_ACTION_SET_TYPE_CRM" 客户数据源 "USER_ACTION_SET_TYPE_PHONE" 电话 "USER_ACTION_SET_TYPE_WEB" 网站 "USER_ACTION_SET_TYPE_MOBILE_APP" 移动应用 "USER_ACTION_SET_TYPE_AD" 广告行为 "USER_ACTION_SET_TYPE_WECHAT_OFFICIAL_ACCOUNTS" 公众号
            /// </summary>
            public Adgroup_user_action_sets[] additional_user_action_sets { get; set; }

            /// <summary>
            /// 广告流量类型，每个广告只能选择一个类型 "USER_ACTION_SET_TYPE_WECHAT" 企业微信 "USER_ACTION_SET_TYPE_CRM" 客户数据源 "USER_ACTION_SET_TYPE_PHONE" 电话 "USER_ACTION_SET_TYPE_WEB" 网站 "USER_ACTION_SET_TYPE_MOBILE_APP" 移动应用 "USER_ACTION_SET_TYPE_AD" 广告行为 "USER_ACTION_SET_TYPE_WECHAT_OFFICIAL_ACCOUNTS" 公众号
            /// </summary>
            public string bid_strategy { get; set; }

            /// <summary>
            /// Array 冷启动人群
            /// </summary>
            public long[] cold_start_audience { get; set; }

            /// <summary>
            /// Boolean 是否开启自动受众定向增强 true false
            /// </summary>
            public bool auto_audience { get; set; }

            /// <summary>
            /// Boolean 是否使用全年龄扩展能力，true 开启，false 关闭
            /// </summary>
            public bool expand_enabled { get; set; }

            /// <summary>
            /// 全年龄扩展能力定向字段，描述全年龄扩展场景下，可以放宽地域定向和行为兴趣定向,当 expand_targeting 为空数组，视为全年龄扩展方式修改为“手动选择放宽定向” 当 expand_targeting 不为空数组，视为全年龄扩展方式修改为“系统智能放宽定向” 仅当全年龄扩展方式为“手动选择放宽定向”，请填写该参数 基础/地域定向: district / location
            /// </summary>
            public string[] expand_targeting { get; set; }

            /// <summary>
            /// Object - deep_conversion_spec 深度优化配置
            /// </summary>
            public deePconversionSpec deep_conversion_spec { get; set; }

            /// <summary>
            /// Array - poi_list 本地门店 ID 集合，由门店管理(http://mp.weixin.qq.com/s/F0ambG8AozAHpTogBVEHng) 的 "poi_id" 字段获取。 在创建/编辑计划之前,需要在【商品列表】-【基础信息】拉取本地门店信息（最大拉取 400 家门店）；当广告版位含有微信朋友圈时，该字段作为本地门店广告兴趣筛选栏选项； 选择本地门店时（包含任一单个门店该项 value 值），需要传入、携带 story_type 到 creative_spec(http://developers.e.qq.com/docs/api/adsmanagement/creatives/creatives_create?version=1.3) 中
            /// </summary>
            public string[] poi_list { get; set; }





            #region Dynamic Ad 推广类型参数说明（配置消耗型广告，需传入广告资源信息） 
            /// <summary>
            /// 转化跟踪 ID，该评估指标用于提供广告组转化效果数据，可通过 授权-获取转化跟踪列表 API 获取列表
            /// </summary>
            public long? conversion_id { get; set; }

            /// <summary>
            /// 深度优化行为出价，可选参数。 与 optimization_goal 参数搭配使用： WECHAT_MP_APP 应用的对应深度转化目标出价 WECHAT_MP_LEADS 主体多目标深度优化出价
            /// </summary>
            public long? deep_conversion_behavior_bid { get; set; }

            /// <summary>
            /// 深度优化转化价值预估系数 该参数取值越高，系统更倾向于预估转化价值，该参数取值越低，系统更倾向于预估付费概率
            /// </summary>
            public float? deep_conversion_worth_rate { get; set; }

            #endregion


            #region bid
            /// <summary>
            /// 出价方式：CPC：广告按照点击次数计费  CPM：广告按照曝光次数计费  
            /// </summary>
            public string bid_mode { get; set; }

            /// <summary>
            /// 出价调整
            /// </summary>
            public bidAdjustment bid_adjustment { get; set; }
            #endregion

            /// <summary>
            /// Boolean 自动获取开关
            /// </summary>
            public bool auto_acquisition_enabled { get; set; }

            /// <summary>
            /// 开启成本保障策略时的目标转化成本 （仅旧版广告后台可见）此处填写该值，将会同步至新版广告后台保障策略，并在开启成本保障后，投放时按照提交的成本目标之进行投放成本保障，转化成本计算方式为消耗/次数
            /// </summary>
            public long? auto_acquisition_budget { get; set; }
        }
        /// <summary>
        /// 以下数据结构是调用该接口传入的请求参数对象数据结构；该数据结构描述的是广告组的获取
        /// </summary>
        public class AdgroupType_getInfo
        {
            /// <summary>
            /// 广告组信息列表
            /// </summary>
            public List<adgroupType_get> list { get; set; }
            /// <summary>
            /// 分页信息，不传入 page 和 page_size 参数的情况下，该分页信息为默认值
            /// </summary>
            public PageInfo page_info { get; set; }
        }
        /// <summary>
        /// 以下数据结构是调用该接口传入的请求参数对象数据结构；该数据结构描述的是广告组的获取
        /// </summary>
        public class adgroupType_get
        {
            /// <summary>
            /// 广告计划 ID
            /// </summary>
            public long campaign_id { get; set; }

            /// <summary>
            /// 广告组 ID
            /// </summary>
            public long adgroup_id { get; set; }

            /// <summary>
            /// 广告组名称
            /// </summary>
            public string adgroup_name { get; set; }

            /// <summary>
            /// 广告版位 微信朋友圈: SITE_SET_MOMENTS 微信公众号资讯: SITE_SET_MP 微信搜一搜: SITE_SET_SEARCH
            /// </summary>
            public string[] site_set { get; set; }

            /// <summary>
            /// 是否自动拓展版位控制，当该值为空时表示已投放版位不变，设为 true 时表示拓展版位为所有支持版位，设为 false 时表示拓展版位为常规版位。
            /// </summary>
            public bool automatic_site_enabled { get; set; }

            /// <summary>
            /// 优化目标
            /// </summary>
            public string optimization_goal { get; set; }

            /// <summary>
            /// 计费方式
            /// </summary>
            public string billing_event { get; set; }

            /// <summary>
            /// 广告组出价，单位“分”，比如“日限额1000，表示10元”
            /// </summary>
            public long bid_amount { get; set; }

            /// <summary>
            /// 广告组日预算，单位“分”，比如“日限额1000，表示10元”
            /// </summary>
            public long daily_budget { get; set; }


            #region 当优化目标为 WECHAT_MP_APP 时，需传入主体信息
            /// <summary>
            /// 营销目的类型 "MINI_GAME" 小游戏 "MINI_PROGRAM" 小程序 目前仅支持这两种营销目的类型获取
            /// </summary>
            public string promoted_object_type { get; set; }

            /// <summary>
            /// 营销目的对象。当营销目的为 "App 推广" 时，使用 "应用 ID"； 当营销目的为 "小程序" 时，使用 "小程序原始 ID"
            /// </summary>
            public string promoted_object_id { get; set; }
            #endregion


            /// <summary>
            /// 应用宝应用包 ID，该字段与 "移动应用 ID" 配合使用，用于匹配对应渠道包，仅当「投放版位选择」设置不包含应用宝的情况传入有效值。 
            ///此字段有值的情况下，canvas_id 字段必须为 null；同时 canvas_id 和 app_android_channel_package_id两个字段两者必传其中一个
            /// </summary>
            public string app_android_channel_package_id { get; set; }

            /// <summary>
            /// 定向 ID，长整数
            /// </summary>
            public long targeting_id { get; set; }

            /// <summary>
            /// 定向信息
            /// </summary>
            public targeting targeting { get; set; }

            /// <summary>
            /// 定向条件翻译，if_include_unsupported_targeting = true 时才返回，否则不返回(targeting_translation)
            /// </summary>
            public string targeting_translation { get; set; }

            /// <summary>
            /// 默认为 false。为 false 时当出现不可映射定向条件时会报错;为 true 时默认无定向处理，并增强 targeting_translation 返回内容
            /// </summary>
            public bool is_include_unsupported_targeting { get; set; }

            /// <summary>
            /// object-scene_spec  场景定向 
            /// </summary>
            public scene_spec scene_spec { get; set; }
            /// <summary>
            /// 广告组投放开始日期，yyyy-MM-dd
            /// </summary>
            public string begin_date { get; set; }

            /// <summary>
            /// 广告组当天投放开始时间，HH:mm:ss
            /// </summary>
            public string first_day_begin_time { get; set; }

            /// <summary>
            /// 广告组投放结束日期，yyyy-MM-dd
            /// </summary>
            public string end_date { get; set; }

            /// <summary>
            /// 分时折扣启用状态 SCHEDULE_FROM_NOW SCHEDULE_START_END
            /// </summary>
            public string time_series { get; set; }

            /// <summary>
            /// 广告配置状态，参考 广告配置状态 字段类型定义
            /// </summary>
            public string configured_status { get; set; }

            /// <summary>
            /// 定制化投放类目 "TENCENT_VIDEO" 微视定制投放 默认为空
            /// </summary>
            public string customized_category { get; set; }

            /// <summary>
            /// 广告组创建时间，用户本地时间
            /// </summary>
            public long created_time { get; set; }

            /// <summary>
            /// 广告组最近修改时间，用户本地时间
            /// </summary>
            public long last_modified_time { get; set; }

            /// <summary>
            /// 新建广告数
            /// </summary>
            public long ad_count { get; set; }



            #region Dynamic Ad 推广类型参数说明（配置消耗型广告，需传入广告资源信息）
            /// <summary>
            /// 获取的信息
            /// </summary>
            public Dynamic_Ad_SpecType dynamic_ad_spec { get; set; }

            /// <summary>
            /// 广告流量类型 ""USER_ACTION_SET_TYPE_WECHAT""// 企业微信 ""USER_ACTION_SET_TYPE_CRM""// 客户数据源 ""USER_ACTION_SET_TYPE_PHONE""// 电话 ""USER_ACTION_SET_TYPE_WEB""// 网站 ""USER_ACTION_SET_TYPE_MOBILE_APP""// 移动应用 ""USER_ACTION_SET_TYPE_AD""// 广告行为 ""USER_ACTION_SET_TYPE_WECHAT_OFFICIAL_ACCOUNTS""// 公众号
            /// </summary>
            public Adgroup_User_Action_SetsType[] user_action_sets { get; set; }
            /// <summary>
            ///设置广告行为后的额外流量类型。可选的类型包括： 1. 使用 "加入购物车" 或 "完成注册" 的优化目标的广告，额外选择移动应用行为转化时的流量类型，如 "企业微信会话消息"、"公众号会话消息"
            /// </summary>
            public Adgroup_user_action_sets[] additional_user_action_sets { get; set; }
            #endregion

            /// <summary>
            /// 是否已删除，true：删除，false：未删除
            /// </summary>
            public bool is_deleted { get; set; }

            /// <summary>
            /// 动态创意 ID
            /// </summary>
            public long dynamic_creative_id { get; set; }
            /// <summary>
            /// 激励视频 true 激励视频 false 非激励视频
            /// </summary>
            public bool is_rewarded_video_ad { get; set; }

            /// <summary>
            /// 成本保障信息
            /// </summary>
            public string cost_guarantee_message { get; set; }

            /// <summary>
            /// 成本保障状态
            /// </summary>
            public string cost_guarantee_status { get; set; }
            /// <summary>
            /// 广告流量类型，每个广告只能选择一个类型, 必填 "USER_ACTION_SET_TYPE_WECHAT"// 企业微信 "USER_ACTION_SET_TYPE_CRM"// 客户数据源 "USER_ACTION_SET_TYPE_PHONE"// 电话 "USER_ACTION_SET_TYPE_WEB"// 网站 "USER_ACTION_SET_TYPE_MOBILE_APP"// 移动应用 "USER_ACTION_SET_TYPE_AD"// 广告行为 "USER_ACTION_SET_TYPE_WECHAT_OFFICIAL_ACCOUNTS"// 公众号
            /// </summary>
            public string bid_strategy { get; set; }

            /// <summary>
            /// ["103" , "104"] 微信公众号资讯对应的优化目标如果为 Leads 或 Followers，则在回传 Leads 或 Followers 目标时，需要填该字段
            /// </summary>
            public long[] cold_start_audience { get; set; }

            /// <summary>
            /// Boolean 是否开启自动受众 true false
            /// </summary>
            public bool auto_audience { get; set; }

            /// <summary>
            /// Boolean 是否使用全年龄扩展能力，true 开启，false 关闭
            /// </summary>
            public bool expand_enabled { get; set; }

            /// <summary>
            /// 全年龄扩展能力定向字段，描述全年龄扩展场景下，可以放宽地域定向和行为兴趣定向,当 expand_targeting 为空数组，视为全年龄扩展方式修改为“手动选择放宽定向” 当 expand_targeting 不为空数组，视为全年龄扩展方式修改为“系统智能放宽定向” 仅当全年龄扩展方式为“手动选择放宽定向”，请填写该参数 基础/地域定向: district / location
            /// </summary>
            public string[] expand_targeting { get; set; }

            /// <summary>
            /// Object - deep_conversion_spec 深度优化配置
            /// </summary>
            public deePconversionSpec deep_conversion_spec { get; set; }

            /// <summary>
            /// 深度优化行为类型，为用户操作前添加 "PROPENSITY_" 前缀。有效值参考以下：AppActivated 从预估回传模式厂商提供的深度转化目标选择，比如（ "FIRST_DAY_NEW_SEVEN_DAY_LTV" ，"FIRST_WEEK_NEW_SEVEN_DAY_LTV" 等等，剔除回传模式中如下离线回传行为 "DOWNLOAD_START" "DOWNLOAD_COMPLETE" "APP_INSTALLED" "MP_FOLLOW" "APP_OPENED"，剔除回传模式中如下已废弃行为 "APP_ACTIVATED_WELCOME_TASK_COMPLETED" "ACTIVITY_14_OF_APP_ACTIVATED" "ACTIVITY_15_OF_APP_ACTIVATED" "MEMBERSHIP_CARD_ACTIVATED" "PERSONAL_TAX_VERIFICATION"  "AppActivated" 】注意：该参数在原先 "自定义行为" 方式下，与 user_action_sets 流量类型搭配，且与当前账户下流量匹配，才可以保持和参数 conversion_behavior_list 中对应的相同离线回传目标；在回传模式下，参数 conversion_behavior_list 不起作用，传空数组，API 将自动同步离线回传的目标；
            /// </summary>
            public string deep_optimization_action_type { get; set; }

            /// <summary>
            /// 转化跟踪 ID，该评估指标用于提供广告组转化效果数据，可通过 授权-获取转化跟踪列表 API 获取列表
            /// </summary>
            public long conversion_id { get; set; }

            /// <summary>
            /// 深度优化行为出价，可选参数。 与 optimization_goal 参数搭配使用： WECHAT_MP_APP 应用的对应深度转化目标出价 WECHAT_MP_LEADS 主体多目标深度优化出价
            /// </summary>
            public long deep_conversion_behavior_bid { get; set; }

            /// <summary>
            /// 深度优化转化价值预估系数 该参数取值越高，系统更倾向于预估转化价值，该参数取值越低，系统更倾向于预估付费概率
            /// </summary>
            public float deep_conversion_worth_rate { get; set; }

            /// <summary>
            /// 根据应用提交的应用分包明细，系统异步审核后返回应用分包的提交审核状态，审核通过或不通过会有相应提示文案。若因相应原因审核不通过，则提示失败原因。
            /// </summary>
            public string android_channel_package_audit_message { get; set; }

            /// <summary>
            /// 根据广告实时在线投放状态的判断，根据该广告的内容是否合规，若广告内容不符合平台相关政策或审批要求，广告投放将处于不正常状态，反之则是正常状态。此状态为描述广告内容是否合规的一个状态。
            /// </summary>
            public string system_status { get; set; }

            /// <summary>
            /// 出价方式：CPC：广告按照点击次数计费  CPM：广告按照曝光次数计费  有效值类型："BID_MODE_CPC" 继续按照点击计费 "BID_MODE_CPM" 按照千次曝光的方式计费
            /// </summary>
            public string bid_mode { get; set; }

            /// <summary>
            /// 出价调整
            /// </summary>
            public bidAdjustment bid_adjustment { get; set; }

            /// <summary>
            /// Boolean 自动获取。已开启后，新增重定向人群在投广告的新人群覆盖率，提升成本
            /// </summary>
            public bool auto_acquisition_enabled { get; set; }

            /// <summary>
            /// 开启成本保障策略时的目标转化成本 （仅旧版广告后台可见）此处填写该值，将会同步至新版广告后台保障策略，并在开启成本保障后，投放时按照提交的成本目标之进行投放成本保障，转化成本计算方式为消耗/次数
            /// </summary>
            public long auto_acquisition_budget { get; set; }


            /// <summary>
            /// 广告状态 AD_STATUS_NORMAL AD_STATUS_SUSPEND 此处 "device_group_id" 字段废弃，请迁移至新定向包字段，创建通过字段传入设备号包 ID
            /// </summary>
            public string status { get; set; }


            /// <summary>
            /// Boolean 是否开启自动受众定向增强 true false
            /// </summary>
            public bool auto_derived_creative_enabled { get; set; }

            /// <summary>
            /// Array - poi_list 本地门店 ID 集合，由门店管理(http://mp.weixin.qq.com/s/F0ambG8AozAHpTogBVEHng) 的 "poi_id" 字段获取。 在创建/编辑计划之前,需要在【商品列表】-【基础信息】拉取本地门店信息（最大拉取 400 家门店）；当广告版位含有微信朋友圈时，该字段作为本地门店广告兴趣筛选栏选项； 选择本地门店时（包含任一单个门店该项 value 值），需要传入、携带 story_type 到 creative_spec(http://developers.e.qq.com/docs/api/adsmanagement/creatives/creatives_create?version=1.3) 中
            /// </summary>
            public string[] poi_list { get; set; }
        }
        /// <summary>
        /// 下数据结构是调用该接口传入的请求参数对象数据结构；AdgroupTypeGetInfoRequest
        /// </summary>
        public class AdgroupTypeGetInfoRequest
        {
            /// <summary>
            /// 账户 ID
            /// </summary>
            public long accountId { get; set; }

            /// <summary>
            /// 参考 filtering 内的逻辑；（true：删除，false：未删除），传入该参数，将无视 filtering 字段内的条件
            /// </summary>
            public bool? is_deleted { get; set; }

            /// <summary>
            /// 页面号
            /// </summary>
            public int? page { get; set; }
            /// <summary>
            /// 页大小
            /// </summary>
            public int? page_size { get; set; }

            /// <summary>
            /// 广告组筛选条件，用于批量获取广告组信息
            /// </summary>
            public List<Filtering> filtering { get; set; }
        }

        /// <summary>
        /// 下数据结构是调用该接口传入的请求参数对象数据结构；更新广告
        /// </summary>
        public class AdgroupTypeDelete
        {
            /// <summary>
            /// 账户 ID，长整数
            /// </summary>
            public long account_id { get; set; }
            /// <summary>
            /// 广告组 ID，长整数
            /// </summary>
            public long adgroup_id { get; set; }
        }
        #endregion
    }
}
