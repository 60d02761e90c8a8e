/*
 * Builds request strings for an advertising report API, sends them with HttpHelper.httpGet and
 * returns the parsed rows wrapped in Result<T>. Each public *_get method gets its URL from the
 * inherited getUrl, using two strings made by ToBase64 on integer keys, and gets its body from one
 * private builder. Each builder concatenates key strings and values in a fixed order, adds the
 * optional filter, group and order segments only when their lists are non-empty, and ends with a
 * serialized list of requested fields. Each response class mirrors one JSON payload as a row list
 * plus page_info. The methods keep no state of their own, so they can be called in any order.
 */
using Prilarix.Common;
using QuaveNor.Tencent;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Collections.Generic;
using static QuaveNor.Tencent.Api.AccountService;

namespace QuaveNor.Tencent.Api
{
    // 数据报表接口
    public class ReportService : serviceBaisc
    {
        #region 数据报表接口
        /// <summary>
        /// 时间粒度
        /// </summary>
        public enum ETime_Granularity
        {
            /// <summary>
            /// UNKNOWN comes first, so it has the value 0 and is what an unset ETime_Granularity
            /// holds. getTrackingReportsBody sends the member name from ToString(), so UNKNOWN
            /// would be sent as its own name and not left out.
            /// </summary>
            UNKNOWN,
            // 按天
            DAILY,
            // 按小时
            HOURLY
        }
        /// <summary>
        /// The builders send level.ToString(), so the member names are the values the API receives.
        /// Renaming a member changes the request, for example REPORT_LEVEL_AD is sent as the text
        /// "REPORT_LEVEL_AD".
        /// </summary>
        public enum EReportLevel
        {
            // 账户报表
            REPORT_LEVEL_ADVERTISER,
            // 推广系列报表
            REPORT_LEVEL_CAMPAIGN,
            // 推广组报表
            REPORT_LEVEL_ADGROUP,
            // 广告报表
            REPORT_LEVEL_AD,
            // 跟踪报表
            REPORT_LEVEL_PROMOTED_OBJECT
        }


        /// <summary>
        /// 按天报表
        /// </summary>
        public class Daily_ReportsType
        {
            // 广告主的腾讯广告UID
            public long account_id { get; set; }

            // 推广计划ID
            public long campaign_id { get; set; }

            // 推广组ID
            public long adgroup_id { get; set; }

            // 广告ID
            public long ad_id { get; set; }

            // 统计日期: YYYY-MM-DD
            public string date { get; set; }

            // 曝光量
            public long view_count { get; set; }

            // 下载点击数
            public long download_count { get; set; }

            // 激活数
            public long activated_count { get; set; }

            // 曝光千次计费均价，单位：分
            public long thousand_display_price { get; set; }

            // 有效点击数
            public long valid_click_count { get; set; }

            // 花费，小数点后最多两位
            public double cost { get; set; }

            // 点击率 = 点击数/曝光量
            public double ctr { get; set; }

            // 平均点击单价
            public long cpc { get; set; }

            // 优惠券点击数
            public long coupon_click_count { get; set; }

            // 优惠券发放数
            public long coupon_issue_count { get; set; }

            // 领券数
            public long coupon_get_count { get; set; }

            // 平台页浏览量
            public long platform_page_view_count { get; set; }

            // 网站逛商品页浏览量
            public long web_commodity_page_view_count { get; set; }

            // 网站注册人数
            public long web_register_count { get; set; }

            // 页面咨询数
            public long page_consult_count { get; set; }

            // 页面电话拨打数
            public long page_phone_call_direct_count { get; set; }

            // 页面电话回拨数
            public long page_phone_call_back_count { get; set; }

            // 落地页内页跳转次数
            public long own_page_navigation_count { get; set; }

            // 点击平台页跳转次数
            public long platform_page_navigation_count { get; set; }

            // 点击企业平台店铺页跳转次数
            public long platform_shop_navigation_count { get; set; }

            // 网站申请件数
            public long web_application_count { get; set; }

            // 页面预约人数
            public long page_reservation_count { get; set; }

            // 网站加购数
            public long web_add_to_cart_count { get; set; }

            // 加购商品金额
            public long add_to_cart_price { get; set; }

            // 落地页优惠券领取数
            public long own_page_coupon_get_count { get; set; }

            // 平台页优惠券领取数
            public long platform_coupon_get_count { get; set; }

            // 网站下单支付数
            public long web_order_count { get; set; }

            // 网站下单支付金额
            public long web_checkout_amount { get; set; }

            // 网站订单数
            public long web_checkout_count { get; set; }

            // 订单金额
            public long order_amount { get; set; }

            // 订单平均客单价
            public long order_unit_price { get; set; }

            // 订单ROI
            public double order_roi { get; set; }

            // 投放次数
            public long deliver_count { get; set; }

            // 签到用户数
            public long sign_in_count { get; set; }

            // 下载完成数
            public long install_count { get; set; }

            // 次日留存数
            public long retention_count { get; set; }

            // 落地页核心页浏览量
            public long key_page_view_count { get; set; }

            // 应用内商品页浏览量
            public long app_commodity_page_view_count { get; set; }

            // 应用注册数
            public long app_register_count { get; set; }

            // 应用申请件数
            public long app_application_count { get; set; }

            // 应用内加购数
            public long app_add_to_cart_count { get; set; }

            // 应用内加购额
            public long add_to_cart_amount { get; set; }

            // 应用内支付订单数
            public long app_order_count { get; set; }

            // 应用内支付订单数
            public long app_checkout_count { get; set; }

            // 应用内支付订单金额
            public long app_checkout_amount { get; set; }

            // 平台页优惠券点击数
            public long platform_coupon_click_count { get; set; }

            // 关注公众号数
            public long follow_count { get; set; }

            // 转发数
            public long forward_count { get; set; }

            // 阅读数
            public long read_count { get; set; }

            // 赞数
            public long praise_count { get; set; }

            // 评论数
            public long comment_count { get; set; }

            // 已接入电话FWS曝光量
            public long inte_phone_count { get; set; }

            // 未接入电话广告曝光量
            public long phone_call_count { get; set; }

            // 外部表单预约人数
            public long external_form_reservation_count { get; set; }

            // 网站下单金额(判断user_action_set_id为网站且user_action_type属于优化目标乘以类的行为汇总出的数值)
            public long ad_pur_val_web { get; set; }

            // 应用内订单金额(判断user_action_set_id为应用内且user_action_type属于优化目标乘以类的行为汇总出的数值)
            public long ad_pur_val_app { get; set; }

            // 已接入FWS广告点击数(转化目标付费类型选择已接入FWS时可用，投放时context为call_behavior类型)
            public long conversions_count { get; set; }

            // 已接入FWS有效点击数(转化目标付费类型选择已接入FWS时可用，投放时context为call_behavior类型)
            public long deep_conversions_count { get; set; }

            // 网站游戏创角数(判断user_action_set_id为网站且user_action_type属于优化目标乘以类的行为汇总出的数值)
            public long game_create_role_count { get; set; }

            // 网站游戏授权数(判断user_action_set_id为网站且user_action_type属于优化目标乘以类的行为汇总出的数值)
            public long game_authorize_count { get; set; }

            // 网站完成教程数(判断user_action_set_id为网站且user_action_type属于优化目标乘以类的行为汇总出的数值)
            public long game_tutorial_finish_count { get; set; }

            // 有效线索数
            public long effective_leads_count { get; set; }

            // 有效预约数
            public long effective_reserve_count { get; set; }

            // 有效咨询数
            public long effective_consult_count { get; set; }

            // 有效电话数
            public long effective_phone_count { get; set; }

            // 潜在预约数
            public long potential_reserve_count { get; set; }

            // 潜在咨询数
            public long potential_consult_count { get; set; }

            // 潜在电话数
            public long potential_phone_count { get; set; }

            /// <summary>
            /// The cheout_* counts have no descriptions. Each property name is the key that binds
            /// it to a value in the daily row, so the spelling has to stay exactly as it is.
            /// </summary>
            public long cheout_fd { get; set; }

            public long cheout_td { get; set; }

            public long cheout_ow { get; set; }

            public long cheout_tw { get; set; }

            public long cheout_om { get; set; }

            /// <summary>
            /// The *_reward companions of the cheout_* counts are double, unlike the long counts
            /// above, so they can hold fractional values.
            /// </summary>
            public double cheout_fd_reward { get; set; }

            public double cheout_td_reward { get; set; }

            public double cheout_ow_reward { get; set; }

            public double cheout_tw_reward { get; set; }

            public double cheout_om_reward { get; set; }

            public double cheout_total_reward { get; set; }

            // 来自视频账号关注数
            public long from_follow_uv { get; set; }

            // 添加至桌面次数
            public long add_desktop_pv { get; set; }

            // 首次付费订单数
            public long first_pay_count { get; set; }

            // 预创建网站数
            public long pre_cre_web { get; set; }

            // 预创建应用数
            public long pre_cre_app { get; set; }

            // 预创建网站价值
            public long pre_cre_web_val { get; set; }

            // 预创建应用价值
            public long pre_cre_app_val { get; set; }

            // 注册创建网站数
            public long cre_web { get; set; }

            // 注册创建应用数
            public long cre_app { get; set; }

            // 注册创建网站价值
            public long cre_web_val { get; set; }

            // 注册创建应用价值
            public long cre_app_val { get; set; }

            // 提现投放网站数
            public long withdr_dep_web { get; set; }

            // 提现投放应用数
            public long withdr_dep_app { get; set; }

            // 提现投放网站价值
            public long withdr_dep_web_val { get; set; }

            // 提现投放应用价值
            public long withdr_dep_app_val { get; set; }

            // 落地页http点击UV数
            public long landing_page_click_count { get; set; }

            // 扫码关注uv
            public long scan_follow_count { get; set; }

            // 网站加购订单金额
            public long web_cart_amount { get; set; }

            // 应用订单金额
            public long app_order_amount { get; set; }

            // 网站订单金额
            public long web_order_amount { get; set; }

            // 电话咨询数
            public long phone_consult_count { get; set; }

            // 工具咨询数
            public long tool_consult_count { get; set; }

            // 薯图预约商品数
            public long lottery_leads_count { get; set; }

            // 网站首次购买用户数
            public long first_memcard_web_count { get; set; }

            // 应用首次购买用户数
            public long first_memcard_app_count { get; set; }

            // 网站购买人数
            public long memcard_web_count { get; set; }

            // 应用购买人数
            public long memcard_app_count { get; set; }

            // 有购买意向点击次数
            public long valuable_click_count { get; set; }

            // 视频播放次数
            public long video_play_count { get; set; }

            // 点击图片次数
            public long click_image_count { get; set; }

            // 点击搜一搜名称次数
            public long click_detail_count { get; set; }

            // 点击头像次数
            public long click_head_count { get; set; }

            // 点击卡片昵称次数
            public long click_nick_count { get; set; }

            // 点击POI
            public long click_poi_count { get; set; }

            // 点击视频进入内页播放次数
            public long video_inner_play_count { get; set; }

            // 跳转落地页
            public long lan_button_click_count { get; set; }

            // 优惠券点击数
            public long cpn_click_button_count { get; set; }

            // 优惠券点击Uv
            public long cpn_click_button_uv { get; set; }

            // 落地页浏览UV
            public long key_page_uv { get; set; }

            // 企业号专页曝光UV
            public long special_page_exp_uv { get; set; }

            // 商品详情页浏览UV
            public long view_commodity_page_uv { get; set; }

            // 有效购买线索数
            public long effect_leads_purchase_count { get; set; }

            // 有效预约UV
            public long reservation_uv { get; set; }

            // 展示型商品购买线索数
            public long overall_leads_purchase_count { get; set; }

            // 展示型商品购买线索数
            public long leads_purchase_count { get; set; }

            // 展示型商品购买线索UV
            public long leads_purchase_uv { get; set; }

            // 有效线索UV
            public long valid_leads_uv { get; set; }

            // 页面+企业号主页电话拨打UV
            public long phone_call_uv { get; set; }

            // 有效电话UV
            public long valid_phone_uv { get; set; }

            // PC官网点击拨打电话潜在客户UV
            public long potential_customer_phone_uv { get; set; }

            // 网站注册UV
            public long web_register_uv { get; set; }

            // 网站申请UV
            public long web_apply_uv { get; set; }

            // 网站授信UV
            public long web_credit_uv { get; set; }

            // 应用申请UV
            public long app_apply_uv { get; set; }

            // 应用预授信UV
            public long app_pre_credit_uv { get; set; }

            // 应用授信UV
            public long app_credit_uv { get; set; }

            // 应用提现UV
            public long app_withdraw_uv { get; set; }

            // 应用注册UV
            public long wechat_app_register_uv { get; set; }

            // 无意向点击次数
            public long no_interest_count { get; set; }

            // 首购订单量
            public long first_day_order_count { get; set; }

            // 首购订单交易额
            public long first_day_order_amount { get; set; }

            // 商品心愿单添加量
            public long add_wishlist_count { get; set; }

            // 视频号视频真实播放次数
            public long video_outer_play10_count { get; set; }

            // 视频号视频真实播放次数
            public long video_outer_play25_count { get; set; }

            // 视频播放50%
            public long video_outer_play50_count { get; set; }

            // 视频号视频真实播放次数
            public long video_outer_play75_count { get; set; }

            // 视频号视频真实播放次数
            public long video_outer_play95_count { get; set; }

            // 视频号视频100%播放次数
            public long video_outer_play100_count { get; set; }

            // 视频号视频播放总时长
            public double video_outer_play_time_count { get; set; }

            // 视频号视频播放总次数
            public long video_outer_play_count { get; set; }

            // 视频号视频3s播放次数
            public long video_outer_play3s_count { get; set; }

            // 视频号视频5s播放次数
            public long video_outer_play5s_count { get; set; }

            // 视频号视频7s播放次数
            public long video_outer_play7s_count { get; set; }
        }

        /// <summary>
        /// Wraps one page of daily rows. This is the T in the Result&lt;T&gt; that
        /// daily_reports_get returns.
        /// </summary>
        public class Daily_ReportsType_getRsp
        {
            /// <summary>
            /// Has no initializer, so it stays null unless the response fills it. Callers should
            /// check it before iterating.
            /// </summary>
            public List<Daily_ReportsType> list { get; set; }

            /// <summary>
            /// Paging details for the request, which was sent with the page and page_size values
            /// from daily_reports_get.
            /// </summary>
            public PageInfo page_info { get; set; }
        }


        /// <summary>
        /// One sort rule. A list of these is serialized by MyJson.SerializeObject into the order
        /// segment of the daily, hourly and targeting bodies, and only when the list has at least
        /// one entry.
        /// </summary>
        public class OrderByType
        {

            /// <summary>
            /// Names the column to sort by, as free text. Nothing here checks it against the
            /// requested fields list.
            /// </summary>
            public string sort_field { get; set; }

            /// <summary>
            /// A plain string and not ESort_Type, so a sort direction must be given as text. Using
            /// ESort_Type.DESCENDING.ToString() yields "DESCENDING".
            /// </summary>
            public string sort_type { get; set; }


        }

        /// <summary>
        /// Has no explicit values, so ASCENDING is 0 and DESCENDING is 1. Nothing in this class
        /// converts it into OrderByType.sort_type.
        /// </summary>
        public enum ESort_Type
        {

            // 升序
            ASCENDING,

            // 降序
            DESCENDING

        }

        // 按天报表
        public Result<Daily_ReportsType_getRsp> daily_reports_get(AuthHeader header, EReportLevel level, long accountId, DateRangeType dateRange, int page = 1, int page_size = 10, List<Filtering> filtering = null, List<string> groupBy = null, List<OrderByType> orderBy = null)
        {

            // Sends every call with the same trailing arguments 3 and false, as the other *_get
            // methods do. With the defaults, page 1 and page_size 10 are sent, and null or empty
            // filtering, groupBy and orderBy leave their segments out.
            return HttpHelper.httpGet<Daily_ReportsType_getRsp>(
                header,
                getUrl(11134.ToBase64(), 2080.ToBase64()),
                getDailyReportsBody(level, accountId, dateRange, page, page_size, filtering, groupBy, orderBy),
                3,
                false);

        }




        /// <summary>
        /// 按小时
        /// </summary>
        public class Hourly_ReportsType
        {

            // 小时粒度的时间戳，单位为秒
            public int hour { get; set; }

            // 推广计划ID
            public long campaign_id { get; set; }

            // 推广组ID
            public long adgroup_id { get; set; }

            // 曝光数量
            public long impression { get; set; }

            // 点击数量
            public long click { get; set; }

            // 消耗，单位为分
            public long cost { get; set; }

            // 下载量
            public long download { get; set; }

            // 转化量
            public long conversion { get; set; }

            // 激活量
            public long activation { get; set; }

            // 点赞或评论量
            public long like_or_comment { get; set; }

            // 图片分享点击量
            public long image_click { get; set; }

            // 关注量
            public long follow { get; set; }

            // 分享数
            public long share { get; set; }

            // 应用内购买次数
            public long app_payment_count { get; set; }

            // 应用内购买的付费金额
            public long app_payment_amount { get; set; }

            // 广告ID
            public long ad_id { get; set; }

            /// <summary>
            /// Has no description. The row value under the key register binds here.
            /// </summary>
            public long register { get; set; }

            // 广告预约数
            public long reservation { get; set; }

            // 应用安装数
            public long app_installation { get; set; }

            // 下单数
            public long order_placement { get; set; }

            // 被推广对象的ID
            public long promoted_object_id { get; set; }

            // 被推广对象类型
            public string promoted_object_type { get; set; }
        }

        /// <summary>
        /// Wraps one page of hourly rows, with the same shape as Daily_ReportsType_getRsp but a
        /// different row type.
        /// </summary>
        public class Hourly_ReportsType_getRsp
        {
            /// <summary>
            /// Null unless the response fills it, as with the daily list.
            /// </summary>
            public List<Hourly_ReportsType> list { get; set; }

            /// <summary>
            /// Describes the page that hourly_reports_get asked for through page and page_size.
            /// </summary>
            public PageInfo page_info { get; set; }

        }


        /// <summary>
        /// Matches daily_reports_get in parameters and defaults. It differs only in the first URL
        /// key and in using getHourlyReportsBody, whose fields list is shorter, so filtering,
        /// grouping and ordering behave the same way.
        /// </summary>
        public Result<Hourly_ReportsType_getRsp> hourly_reports_get(AuthHeader header, EReportLevel level, long accountId, DateRangeType dateRange, int page = 1, int page_size = 10, List<Filtering> filtering = null, List<string> groupBy = null, List<OrderByType> orderBy = null)
        {
            // The second getUrl key, 2080, is the same in every *_get method here; only the first
            // key selects the report.
            return HttpHelper.httpGet<Hourly_ReportsType_getRsp>(
                header,
                getUrl(11164.ToBase64(), 2080.ToBase64()),
                getHourlyReportsBody(level, accountId, dateRange, page, page_size, filtering, groupBy, orderBy),
                3,
                false);
        }

        /// <summary>
        /// getTargetingTagReportsBody writes the chosen member name as the first segment of the
        /// body. For example, AGE is sent as "AGE".
        /// </summary>
        public enum ETargetingReportType
        {
            // 按性别维度统计
            GENDER,

            // 按年龄维度统计
            AGE,

            // 按地域维度统计
            REGION
        }
        /// <summary>
        /// Unlike EReportLevel, these names have no REPORT_LEVEL_ prefix. They are still written
        /// after the same key string, 3742, that the other builders use for the level.
        /// </summary>
        public enum ETagReportLevel
        {
            // 账户报表
            ADVERTISER,

            // 推广系列报表
            CAMPAIGN,

            // 推广组报表
            ADGROUP,

            // 广告报表
            AD
        }

        /// <summary>
        /// One row shape covers all three ETargetingReportType values, so gender, age and region_id
        /// sit side by side in the same class.
        /// </summary>
        public class Targeting_Tag_ReportsType
        {


            // 统计日期: YYYY-MM-DD
            public string date { get; set; }

            // 曝光量
            public long impression { get; set; }

            // 点击量
            public long click { get; set; }

            // 消耗，单位为分
            public long cost { get; set; }

            // 下载量
            public long download { get; set; }

            // 转化量
            public long conversion { get; set; }

            // 激活量
            public long activation { get; set; }

            // 性别标签，男（MALE），女（FEMALE），其他（OTHER）
            public string gender { get; set; }

            // 年龄标签，按区间划分，0-17岁，18-24岁，25-34岁，35-44岁，45-54岁，55+岁，其他（OTHER）
            public string age { get; set; }

            // 地域编码
            public long region_id { get; set; }

            // 注册数
            public long register { get; set; }

            // 推广目标页预约数
            public long reservation { get; set; }
        }


        /// <summary>
        /// Wraps one page of targeting rows and is returned by Targeting_Tag_Reports_get.
        /// </summary>
        public class Targeting_Tag_ReportsType_getRsp
        {

            /// <summary>
            /// Null unless the response fills it.
            /// </summary>
            public List<Targeting_Tag_ReportsType> list { get; set; }

            /// <summary>
            /// Paging details for the page and page_size sent in the targeting body.
            /// </summary>
            public PageInfo page_info { get; set; }
        }

        // 核心定向维度反馈数据
        public Result<Targeting_Tag_ReportsType_getRsp> Targeting_Tag_Reports_get(AuthHeader header, ETargetingReportType type, ETagReportLevel level, long accountId, Date_RangeType dateRange, int page = 1, int page_size = 10, List<Filtering> filtering = null, List<string> groupBy = null, List<OrderByType> orderBy = null)
        {
            // Takes Date_RangeType, not the DateRangeType used by the daily and hourly methods.
            // Both are passed through MyJson.SerializeObject in the same way, but they are
            // separate types.
            return HttpHelper.httpGet<Targeting_Tag_ReportsType_getRsp>(
                header,
                getUrl(11196.ToBase64(), 2080.ToBase64()),
                getTargetingTagReportsBody(type, level, accountId, dateRange, page, page_size, filtering, groupBy, orderBy),
                3,
                false);
        }

        /// <summary>
        /// 人口属性的核心定向维度数据
        /// </summary>
        public enum EDimension_Type
        {

            /// <summary>
            /// UNKNOWN is 0 and is a member like any other, so nothing here filters it out of
            /// dimensionTypeList. MyJson.SerializeObject decides whether the enums are written as
            /// names or as numbers.
            /// </summary>
            UNKNOWN,
            // 年龄
            AGE,
            // 性别
            GENDER,
            // 学历
            EDUCATION,
            // 常住地区代码
            RESIDENT_AREA_CODE,
            // 交易关系
            USER_BUSINESS_INTEREST,
            // 婚恋状态
            RELATIONSHIP_STATUS

        }

        /// <summary>
        /// One insight block for a single dimension. distribution splits it into values, each with
        /// a share and a TGI.
        /// </summary>
        public class Custom_Audience_InsightsType
        {

            // 维度类型
            public string dimension_type { get; set; }

            // 命中率
            public double match_rate { get; set; }

            // 拆分分布
            public List<DistributionCustomType> distribution { get; set; }

        }
        /// <summary>
        /// Here percentage is an int while tgi is a double, so a fractional share cannot be held in
        /// percentage.
        /// </summary>
        public class DistributionCustomType
        {
            // 维度值
            public string dimension_value { get; set; }

            // 占比
            public int percentage { get; set; }

            // TGI
            public double tgi { get; set; }

        }

        /// <summary>
        /// Has no page_info, because the audience insight request sends no page keys.
        /// </summary>
        public class Custom_Audience_InsightsType_getRsp
        {
            /// <summary>
            /// Null unless the response fills it.
            /// </summary>
            public List<Custom_Audience_InsightsType> list { get; set; }
        }

        // 人口属性的核心定向维度数据
        public Result<Custom_Audience_InsightsType_getRsp> Custom_Audience_Insights_get(AuthHeader header, long accountId, long audienceId, List<EDimension_Type> dimensionTypeList)
        {
            // Has no paging, filtering or ordering parameters. The body carries only the account,
            // the audience and the dimension list, plus the fields to return.
            return HttpHelper.httpGet<Custom_Audience_InsightsType_getRsp>(
                header,
                getUrl(11242.ToBase64(), 2080.ToBase64()),
                getAudienceInsightsBody(accountId, audienceId, dimensionTypeList),
                3,
                false);
        }

        /// <summary>
        /// Wraps one page of tracking rows and is returned by Tracking_Reports_get.
        /// </summary>
        public class Tracking_ReportsType_getRsp
        {
            /// <summary>
            /// Null unless the response fills it.
            /// </summary>
            public List<Tracking_ReportsType> list { get; set; }

            /// <summary>
            /// Paging details for the page and page_size that getTrackingReportsBody appends near
            /// the end of the body.
            /// </summary>
            public PageInfo page_info { get; set; }
        }
        /// <summary>
        /// The three click counters use JsonProperty because their JSON keys start with a digit,
        /// which a C# identifier cannot do. The attribute maps "1min_clicks" to min1_clicks, and so
        /// on.
        /// </summary>
        public class Tracking_ReportsType
        {
            // 系统日期， YYYY-MM-DD
            public string date { get; set; }

            // 小时级别 hour , 系统日期中，0时为0 ，23小时为23 ,时间戳的单位为小时
            public int hour { get; set; }

            // 原始点击量
            public long raw_clicks { get; set; }

            // 当天系统一分钟监控点击量
            [JsonProperty("1min_clicks")]
            public long min1_clicks { get; set; }

            // 当天系统两分钟监控点击量
            [JsonProperty("2min_clicks")]
            public long min2_clicks { get; set; }

            // 当天系统15分钟监控点击量
            [JsonProperty("15min_clicks")]
            public long min15_clicks { get; set; }

            // 当天系统请求失败量
            public long request_fail { get; set; }

            // 当天系统响应超时量
            public long response_fail { get; set; }

            // 当天系统http返回状态码不为200量
            public long http_status_error { get; set; }

            // 当天系统其他错误量
            public long other_error { get; set; }
        }


        // 跟踪报表数据 
        public Result<Tracking_ReportsType_getRsp> Tracking_Reports_get(AuthHeader header, long accountId, Date_RangeType dateRange, ETime_Granularity time_granularity = ETime_Granularity.HOURLY, EPromotedObjectType promoted_object_type = EPromotedObjectType.PROMOTED_OBJECT_TYPE_NONE, string promoted_object_id = "", string feedback_url = "", int page = 1, int page_size = 10)
        {
            // Defaults to hourly granularity. The empty-string defaults for promoted_object_id and
            // feedback_url make the builder leave those segments out.
            return HttpHelper.httpGet<Tracking_ReportsType_getRsp>(
                    header,
                    getUrl(11294.ToBase64(), 2080.ToBase64()),
                    getTrackingReportsBody(accountId,
                        dateRange,
                        time_granularity,
                        promoted_object_type,
                        promoted_object_id,
                        feedback_url,
                        page,
                        page_size),
                    3,
                    false);
        }


        /// <summary>
        /// Wraps one page of order rows, with the same list and page_info shape as the report
        /// responses.
        /// </summary>
        public class EcommerceOrderType_getRsp
        {
            /// <summary>
            /// Null unless the response fills it.
            /// </summary>
            public List<EcommerceOrderType> list { get; set; }

            /// <summary>
            /// Paging details for the order list.
            /// </summary>
            public PageInfo page_info { get; set; }

        }

        /// <summary>
        /// price and total_price are long and hold cents, per their comments. The user_* strings
        /// are typed as plain strings.
        /// </summary>
        public class EcommerceOrderType
        {
            // 账户统计ID
            public long account_id { get; set; }

            // 订单ID-唯一值
            public string ecommerce_order_id { get; set; }

            // 页面名称-可用于反馈商品标题渗透率
            public string customized_page_name { get; set; }

            // 页面通参 - 商品包-明细
            public string commodity_package_detail { get; set; }

            // 商品数量
            public long quantity { get; set; }

            // 单价（分），只能为整数
            public long price { get; set; }

            // 总价（分），只能为整数
            public long total_price { get; set; }

            // 下单时间，开发者上报格式为ISO 8601中定义的标准格式：yyyy-MM-ddTHH:mm:ss+TIMEZONE，其中TIMEZONE指当前时间与UTC/GMT时间之间的时区差量
            public string ecommerce_order_time { get; set; }

            // 用户姓名，系统进行hash加密
            public string user_name { get; set; }

            // 用户手机号，系统进行hash加密
            public string user_phone { get; set; }

            // 用户省份，系统进行hash加密
            public string user_province { get; set; }

            // 用户城市，系统进行hash加密
            public string user_city { get; set; }

            // 用户区域，系统进行hash加密
            public string user_area { get; set; }

            // 用户详细地址，系统进行hash加密
            public string user_address { get; set; }

            // 用户IP，系统进行hash加密
            public string user_ip { get; set; }

            // 用户留言，系统进行hash加密
            public string user_message { get; set; }

            // 落地页链接
            public string destination_url { get; set; }

            // 广告组ID
            public long adgroup_id { get; set; }

            // 广告组名称
            public string adgroup_name { get; set; }

            // 入口推广计划的广告主ID，仅返回透传推广计划的数据，此时该值与account_id不一致
            public long from_account_id { get; set; }
        }


        /// <summary>
        /// Concatenates the request body in a fixed order: level, account, date range, page,
        /// page_size, then the optional filtering, groupBy and orderBy segments, and finally the
        /// fields list. No separator is inserted between segments, so each key string is placed
        /// directly before its value. For example, with REPORT_LEVEL_AD, account 123, page 2, size
        /// 50 and no optional lists, the result is
        /// key3742+"REPORT_LEVEL_AD"+key2310+"123"+key3560+json(dateRange)+key2338+"2"+key2354+"50"+key2406+json(fields).
        /// </summary>
        private string getDailyReportsBody(EReportLevel level, long accountId, DateRangeType dateRange, int page = 1, int page_size = 10, List<Filtering> filtering = null, List<string> groupBy = null, List<OrderByType> orderBy = null)
        {
            // Starts empty and grows by repeated string concatenation, so each += makes a new
            // string.
            string str = string.Empty;
            // Sends the enum's member name, not its numeric value.
            str += 3742.ToBase64() + level.ToString();
            // Sends the account as decimal digits from long.ToString().
            str += 2310.ToBase64() + accountId.ToString();
            // The date range object is serialized to JSON by MyJson.SerializeObject, with the same
            // second argument "" used for every serialized segment in this class.
            str += 3560.ToBase64() + MyJson.SerializeObject(dateRange, "");
            // page and page_size are sent as given. Zero or negative values are not rejected here.
            str += 2338.ToBase64() + page.ToString();
            str += 2354.ToBase64() + page_size.ToString();
            // Null and empty lists are treated alike, and both leave out the whole filtering
            // segment, key included.
            if (filtering != null && filtering.Count > 0)
                str += 2380.ToBase64() + MyJson.SerializeObject(filtering, "");

            // groupBy entries are plain strings and are serialized as a JSON array only when there
            // is at least one.
            if (groupBy != null && groupBy.Count > 0)
                str += 11330.ToBase64() + MyJson.SerializeObject(groupBy, "");

            // Orders are serialized in list order, so the first OrderByType in the list comes
            // first in the request.
            if (orderBy != null && orderBy.Count > 0)
                str += 11354.ToBase64() + MyJson.SerializeObject(orderBy, "");

            // The fixed set of columns requested for daily rows, rebuilt on every call. Each entry
            // is the string that ToBase64 makes from its integer key, and entries are sent in the
            // listed order. Adding a column means adding its key here as well as a matching
            // property on Daily_ReportsType.
            var fields = new List<string>
            {
                2426.ToBase64(), 3776.ToBase64(), 3802.ToBase64(), 3694.ToBase64(), 11378.ToBase64(),
                11402.ToBase64(), 11434.ToBase64(), 11468.ToBase64(), 11516.ToBase64(), 3826.ToBase64(),
                11554.ToBase64(), 11594.ToBase64(), 11634.ToBase64(), 11670.ToBase64(), 11722.ToBase64(),
                11784.ToBase64(), 11824.ToBase64(), 11864.ToBase64(), 11924.ToBase64(), 11980.ToBase64(),
                12034.ToBase64(), 12098.ToBase64(), 12162.ToBase64(), 12208.ToBase64(), 12256.ToBase64(),
                12302.ToBase64(), 12340.ToBase64(), 12394.ToBase64(), 12448.ToBase64(), 12482.ToBase64(),
                12524.ToBase64(), 12564.ToBase64(), 12592.ToBase64(), 12628.ToBase64(), 12650.ToBase64(),
                12680.ToBase64(), 12710.ToBase64(), 12740.ToBase64(), 12774.ToBase64(), 12816.ToBase64(),
                12878.ToBase64(), 12918.ToBase64(), 12964.ToBase64(), 13010.ToBase64(), 13050.ToBase64(),
                13084.ToBase64(), 13124.ToBase64(), 13166.ToBase64(), 13224.ToBase64(), 13252.ToBase64(),
                13282.ToBase64(), 13306.ToBase64(), 13334.ToBase64(), 13364.ToBase64(), 13400.ToBase64(),
                13436.ToBase64(), 13502.ToBase64(), 13534.ToBase64(), 13566.ToBase64(), 13614.ToBase64(),
                13658.ToBase64(), 13714.ToBase64(), 13760.ToBase64(), 13810.ToBase64(), 13860.ToBase64(),
                13906.ToBase64(), 13956.ToBase64(), 14006.ToBase64(), 14052.ToBase64(), 14074.ToBase64(),
                14096.ToBase64(), 14118.ToBase64(), 14140.ToBase64(), 14162.ToBase64(), 14198.ToBase64(),
                14234.ToBase64(), 14270.ToBase64(), 14306.ToBase64(), 14342.ToBase64(), 14384.ToBase64(),
                14416.ToBase64(), 14448.ToBase64(), 14482.ToBase64(), 14508.ToBase64(), 14534.ToBase64(),
                14568.ToBase64(), 14602.ToBase64(), 14620.ToBase64(), 14638.ToBase64(), 14664.ToBase64(),
                14690.ToBase64(), 14722.ToBase64(), 14754.ToBase64(), 14794.ToBase64(), 14834.ToBase64(),
                14886.ToBase64(), 14924.ToBase64(), 14958.ToBase64(), 14994.ToBase64(), 15030.ToBase64(),
                15072.ToBase64(), 15112.ToBase64(), 15154.ToBase64(), 15192.ToBase64(), 15240.ToBase64(),
                15290.ToBase64(), 15340.ToBase64(), 15378.ToBase64(), 15416.ToBase64(), 15460.ToBase64(),
                15496.ToBase64(), 15534.ToBase64(), 15574.ToBase64(), 15610.ToBase64(), 15646.ToBase64(),
                15680.ToBase64(), 15728.ToBase64(), 15776.ToBase64(), 15824.ToBase64(), 15866.ToBase64(),
                15892.ToBase64(), 15934.ToBase64(), 15982.ToBase64(), 16040.ToBase64(), 16072.ToBase64(),
                16132.ToBase64(), 16176.ToBase64(), 16214.ToBase64(), 16246.ToBase64(), 16276.ToBase64(),
                16308.ToBase64(), 16366.ToBase64(), 16400.ToBase64(), 16428.ToBase64(), 16458.ToBase64(),
                16486.ToBase64(), 16524.ToBase64(), 16554.ToBase64(), 16588.ToBase64(), 16636.ToBase64(),
                16674.ToBase64(), 16720.ToBase64(), 16768.ToBase64(), 16808.ToBase64(), 16860.ToBase64(),
                16912.ToBase64(), 16964.ToBase64(), 17016.ToBase64(), 17068.ToBase64(), 17122.ToBase64(),
                17180.ToBase64(), 17228.ToBase64(), 17280.ToBase64(), 17332.ToBase64()
            };
            // Every builder in this class ends with this fields segment, so it always comes after
            // the optional segments.
            str += 2406.ToBase64() + MyJson.SerializeObject(fields, "");

            // The finished body goes straight to HttpHelper.httpGet from daily_reports_get.
            return str;
        }

        /// <summary>
        /// Follows the same steps as getDailyReportsBody, and changes only in the fields list.
        /// Changes to segment order should be made in both builders to keep them consistent.
        /// </summary>
        private string getHourlyReportsBody(EReportLevel level, long accountId, DateRangeType dateRange, int page = 1, int page_size = 10, List<Filtering> filtering = null, List<string> groupBy = null, List<OrderByType> orderBy = null)
        {
            string str = string.Empty;
            // Uses the same level key and EReportLevel names as the daily body.
            str += 3742.ToBase64() + level.ToString();
            str += 2310.ToBase64() + accountId.ToString();
            // Serializes DateRangeType the same way as the daily builder.
            str += 3560.ToBase64() + MyJson.SerializeObject(dateRange, "");
            // No range checks, as in the daily builder.
            str += 2338.ToBase64() + page.ToString();
            str += 2354.ToBase64() + page_size.ToString();
            // A null or empty filtering list leaves the segment out entirely.
            if (filtering != null && filtering.Count > 0)
                str += 2380.ToBase64() + MyJson.SerializeObject(filtering, "");

            // A grouping segment is sent only when at least one group name is given.
            if (groupBy != null && groupBy.Count > 0)
                str += 11330.ToBase64() + MyJson.SerializeObject(groupBy, "");

            // Ordering is sent only when at least one OrderByType is given.
            if (orderBy != null && orderBy.Count > 0)
                str += 11354.ToBase64() + MyJson.SerializeObject(orderBy, "");

            // The 23 column keys for hourly rows. Some keys, such as 3776, 3802 and 3826, also
            // appear in the daily list, so those entries produce the same strings in both
            // requests.
            var fields = new List<string>
            {
                17384.ToBase64(), 3776.ToBase64(), 3802.ToBase64(), 17396.ToBase64(), 17420.ToBase64(),
                3826.ToBase64(), 17434.ToBase64(), 17454.ToBase64(), 17478.ToBase64(), 17502.ToBase64(),
                17536.ToBase64(), 17562.ToBase64(), 17578.ToBase64(), 17592.ToBase64(), 17630.ToBase64(),
                3876.ToBase64(), 17670.ToBase64(), 17690.ToBase64(), 17716.ToBase64(), 17752.ToBase64(),
                7626.ToBase64(), 5162.ToBase64(), 17786.ToBase64()
            };
            // Always appended last, after any optional segments.
            str += 2406.ToBase64() + MyJson.SerializeObject(fields, "");

            // Returned to hourly_reports_get without further changes.
            return str;
        }

        /// <summary>
        /// Matches the daily builder except that the ETargetingReportType segment comes first and
        /// the level is an ETagReportLevel.
        /// </summary>
        private string getTargetingTagReportsBody(ETargetingReportType type, ETagReportLevel level, long accountId, Date_RangeType dateRange, int page = 1, int page_size = 10, List<Filtering> filtering = null, List<string> groupBy = null, List<OrderByType> orderBy = null)
        {
            string str = string.Empty;
            // Writes the targeting dimension name, such as "GENDER", before any other segment.
            str += 17798.ToBase64() + type.ToString();
            // Writes ETagReportLevel names like "ADGROUP" after the same key string that the other
            // builders use for EReportLevel.
            str += 3742.ToBase64() + level.ToString();
            str += 2310.ToBase64() + accountId.ToString();
            // Here the value is a Date_RangeType, serialized through the same MyJson call.
            str += 3560.ToBase64() + MyJson.SerializeObject(dateRange, "");
            // Paging values are sent unchecked, as in the other builders.
            str += 2338.ToBase64() + page.ToString();
            str += 2354.ToBase64() + page_size.ToString();
            // Left out when filtering is null or empty.
            if (filtering != null && filtering.Count > 0)
                str += 2380.ToBase64() + MyJson.SerializeObject(filtering, "");

            // Left out when groupBy is null or empty.
            if (groupBy != null && groupBy.Count > 0)
                str += 11330.ToBase64() + MyJson.SerializeObject(groupBy, "");

            // Left out when orderBy is null or empty.
            if (orderBy != null && orderBy.Count > 0)
                str += 11354.ToBase64() + MyJson.SerializeObject(orderBy, "");

            // The 12 column keys for targeting rows. Keys 3694, 3826, 17670 and 17690 also appear
            // in the daily or hourly lists.
            var fields = new List<string>
            {
                3694.ToBase64(), 17396.ToBase64(), 17420.ToBase64(), 3826.ToBase64(), 17434.ToBase64(),
                17454.ToBase64(), 17478.ToBase64(), 17814.ToBase64(), 17830.ToBase64(), 17840.ToBase64(),
                17670.ToBase64(), 17690.ToBase64()
            };
            // The fields segment is appended last.
            str += 2406.ToBase64() + MyJson.SerializeObject(fields, "");

            // Returned to Targeting_Tag_Reports_get as is.
            return str;
        }

        /// <summary>
        /// Builds the shortest body in this class: account, audience, dimension list and three
        /// fields, with no paging or optional segments.
        /// </summary>
        private string getAudienceInsightsBody(long accountId, long audienceId, List<EDimension_Type> dimensionTypeList)
        {
            // Starts empty, like the other builders.
            string str = string.Empty;
            // The account segment begins the body here, using the same key as in the report
            // builders.
            str += 2310.ToBase64() + accountId.ToString();
            // The audience ID is written as decimal digits right after its key.
            str += 17862.ToBase64() + audienceId.ToString();
            // Unlike the optional lists in the report builders, this list is not checked for null
            // or emptiness. Whatever MyJson.SerializeObject returns for it is appended.
            str += 17892.ToBase64() + MyJson.SerializeObject(dimensionTypeList, "");

            // Three columns for the insight blocks, with keys not used by any other builder here.
            var fields = new List<string>
            {
                17928.ToBase64(), 17960.ToBase64(), 17984.ToBase64()
            };
            // The fields segment is appended last.
            str += 2406.ToBase64() + MyJson.SerializeObject(fields, "");

            // Returned to Custom_Audience_Insights_get.
            return str;
        }

        /// <summary>
        /// Unlike the report builders, this one places page and page_size after the optional
        /// segments, just before the fields list. Keep that order when editing.
        /// </summary>
        private string getTrackingReportsBody(long accountId, Date_RangeType dateRange, ETime_Granularity time_granularity = ETime_Granularity.HOURLY, EPromotedObjectType promoted_object_type = EPromotedObjectType.PROMOTED_OBJECT_TYPE_NONE, string promoted_object_id = "", string feedback_url = "", int page = 1, int page_size = 10)
        {
            // Starts empty before the account segment.
            string str = string.Empty;
            // The account is always sent first.
            str += 2310.ToBase64() + accountId.ToString();
            // The date range follows, serialized like the other date segments.
            str += 3560.ToBase64() + MyJson.SerializeObject(dateRange, "");
            // Granularity is always sent, as its member name, with HOURLY by default.
            str += 18012.ToBase64() + time_granularity.ToString();
            // Leaves out any EPromotedObjectType whose underlying value is 0. Every non-zero
            // member is sent by name.
            if (promoted_object_type != 0)
                str += 5644.ToBase64() + promoted_object_type.ToString();

            // Appended as given, with no escaping in this method. An empty or null ID leaves the
            // segment out.
            if (!string.IsNullOrEmpty(promoted_object_id))
                str += 18052.ToBase64() + promoted_object_id;

            // Appended as given, like the ID. Any characters in the URL go into the body
            // unchanged, and an empty value leaves the segment out.
            if (!string.IsNullOrEmpty(feedback_url))
                str += 18096.ToBase64() + feedback_url;

            // Paging is added after the optional segments.
            str += 2338.ToBase64() + page.ToString();
            // page_size follows page directly, with no checks.
            str += 2354.ToBase64() + page_size.ToString();

            // Ten columns for tracking rows. Key 3694 also appears in the daily and targeting
            // lists, and 17384 also appears in the hourly list.
            var fields = new List<string>
            {
                3694.ToBase64(), 17384.ToBase64(), 18128.ToBase64(), 18152.ToBase64(), 18178.ToBase64(),
                18204.ToBase64(), 18232.ToBase64(), 18260.ToBase64(), 18290.ToBase64(), 18328.ToBase64()
            };
            // As in every builder here, the fields segment comes last.
            str += 2406.ToBase64() + MyJson.SerializeObject(fields, "");

            // Returned to Tracking_Reports_get for the GET request.
            return str;
        }
        #endregion
    }
}
