using System;
using System.Collections.Generic;

namespace QuaveNor.Toutiao.Api
{
   public partial class ReportService:serviceBaisc
    {
        /// <summary>
        /// advertiser_id, start_date and end_date are value types and are always sent, whether set
        /// or not. Every other member is nullable and can be left unset. fields must match the data
        /// named in filtering; asking for stat_cost without stat_cost in filtering is rejected by
        /// the API.
        /// </summary>
        public class ReportIntegratedGetReq
        {
            /// <summary>
            /// 是	Integer	2
            /// </summary>
            public long advertiser_id { get; set; }
            /// <summary>
            /// 是	Date	2019-01-01
            /// </summary>
            public DateTime start_date { get; set; }
            /// <summary>
            /// 是	Date	2019-01-31
            /// </summary>
            public DateTime end_date { get; set; }
            /// <summary>
            /// 否	Integer	1
            /// </summary>
            public int? page { get; set; }
            /// <summary>
            /// 否	Integer	10
            /// </summary>
            public int? page_size { get; set; }
            /// <summary>
            /// 否	Array of String	[start_datetime]	当group_by=ad_id时，传入该参数。支持组合维度，具体组合方式及可选值见下文“可组合的group_by维度及示例”
            /// </summary>
            public List<string> group_by { get; set; }
            /// <summary>
            /// 否	Array of String	["stat_cost"]	请求的数据类型，必须与filtering中的数据类型匹配，如选择stat_cost，则filtering关于数据部分需包括stat_cost，否则会报错。
            /// </summary>
            public List<string> fields { get; set; }
            /// <summary>
            /// 否	Object	具体可选值及其使用说明见“过滤条件filtering”	用于筛选对应数据
            /// </summary>
            public ReportFilter filtering { get; set; }
            /// <summary>
            /// 否	Object	详细请参考”后置过滤条件post_filtering”	后置过滤条件 & 自定义指标 一般情况下，为了节省一次请求时间推荐自定义指标与后置过滤条件搭配一次拿到数据请求
            /// </summary>
            public ReportPostFilter post_filtering { get; set; }
            /// <summary>
            /// 否	String	"stat_cost"	排序的字段
            /// </summary>
            public string order_field { get; set; }
            /// <summary>
            /// 否	String	"ASC"	升序排序：ASC
            /// 降序：DESC
            /// </summary>
            public string order_type { get; set; }
        }
        /// <summary>
        /// Each member is an optional list. An empty list and an unset list are different values on
        /// the wire, so leave a member unset when it should not filter.
        /// </summary>
        public class ReportFilter
        {
            /// <summary>
            /// 否	ouid数组	[123,123]	组件过滤条件：ID数组 - campaign_id 计划ID
            /// </summary>
            public List<long>  campaign_id{ get; set; }
            /// <summary>
            /// 否	ouid数组	[123,123]	组件过滤条件：ID数组 - ad_id 广告组ID
            /// </summary>
            public List<long> ad_id { get; set; }
            /// <summary>
            /// 否	ouid数组	[123,123]	组件过滤条件：ID数组 - creative_id 子创意ID
            /// </summary>
            public List<long> creative_id { get; set; }
            /// <summary>
            /// 否	enum数组	["SLIDE_FEED","HOT_SPOT"]	组件过滤条件：通投位置 - inventory_type
            /// SLIDE_FEED – 信息流广告
            /// CONTENT — 全域推广广告（兼容 OCCUPY_THE_LIST）
            /// </summary>
            public List<string> inventory_type { get; set; }
            /// <summary>
            /// 否	enum数组	["CPC","CPT","CPM","OCPM"]	组件过滤条件：计费方式 - pricing
            /// CPC – 点击计费
            /// CPM – 展示计费
            /// OCPM – OCPM计费
            /// </summary>
            public List<string> pricing { get; set; }
            /// <summary>
            /// 否	enum数组	["SMALL_IMAGE"]	组件过滤条件：广告样式 - image_mode
            /// LARGE_IMAGE — 大图
            /// SMALL_IMAGE — 小图
            /// GROUP_IMAGE — 组图
            /// VIDEO_IMAGE — 视频（头条）
            /// </summary>
            public List<string> image_mode { get; set; }
            /// <summary>
            /// 否	enum数组。详情请参考
            /// https://ad.oceanengine.com/openapi/#/doc?id=511&node=%E8%AD%A6%E6%83%85%E6%A6%9C%E5%8D%95%E5%8F%82%E8%80%83%E5%80%BC
            ///  创意加速创意组件	["CREATIVE_MATERIAL_PROGRAMMATIC"]	组件过滤条件：创意组件物料类型 - creative_material_mode
            /// NEW_CREATIVE – 新奇创意
            /// </summary>
            public List<string> creative_material_mode { get; set; }
            /// <summary>
            /// 否	enum数组。详情请参考
            /// https://ad.oceanengine.com/openapi/#/doc?id=511&node=%E8%AD%A6%E6%83%85%E6%A6%9C%E5%8D%95%E5%8F%82%E8%80%83%E5%80%BC
            ///  	["LINK"]	组件过滤条件：应用类型 - landing_type
            /// 应用广告：APP
            /// 微信广告：WECHAT
            /// 快应用广告：QUICK_APP
            /// 网站广告：LINK
            /// 小程序广告：SMALL_PROGRAM
            /// 线索收集广告：AD_FORM
            /// </summary>
            public List<string> landing_type { get; set; }
            /// <summary>
            /// 否	Array of string	["pubu","community","tpl","uc","television","search","dali"]	组件过滤条件：出价方式
            /// </summary>
            public List<string> bidword { get; set; }
            /// <summary>
            /// 否	i	["pubu","community","tpl","uc","television","search","dali"]	组件过滤条件：创意素材ID
            /// </summary>
            public List<long> material_id { get; set; }
        }
        /// <summary>
        /// cost applies to cost data. convert and convert_cost take parallel min and max lists, so
        /// every list needs one entry per conversion metric.
        /// </summary>
        public  class ReportPostFilter
        {
            /// <summary>
            /// 否	Object	{"min": 50, "max":100}	数值过滤条件：广告主实际扣费数据
            /// </summary>
            public Cost cost { get; set; }
            /// <summary>
            /// 否	Object	{"min": [ 10, 20],"max": [ 12, 30]}	数据过滤条件：元素数据为有关转化数据的过滤条件列表。
            ///目前支持的转化数据
            /// https://ad.oceanengine.com/openapi/#/doc?id=511&node=%E5%86%85%E7%BD%AE%E8%BD%AC%E5%8C%96%E5%A4%B1%E6%95%88%E6%96%B9%E5%BC%8F
            ///filed对应api文档罗列
            /// </summary>
            public Convert convert { get; set; }
            /// <summary>
            /// 否	string	stat_cost/convert
            /// stat_cost - 表示spent (cost)
            /// convert - 汇总所有转化量
            /// </summary>
            public string conversion_cost { get; set; }
            /// <summary>
            /// 否	Object	{"min": [ 10, 20],"max": [ 12, 30]}	数据过滤条件：元素数据为有关转化成本的过滤条件列表
            /// </summary>
            public Convert convert_cost { get; set; }
        }
        /// <summary>
        /// Unlike Convert, min and max here are plain longs and are always present. An unset Cost
        /// therefore carries 0 for both bounds rather than nothing, so only attach a Cost to cost
        /// when both bounds are meant.
        /// </summary>
        public class Cost
        {
            /// <summary>
            /// 最小值
            /// </summary>
            public long min { get; set; }
            /// <summary>
            /// 最大值
            /// </summary>
            public long max { get; set; }
        }
        /// <summary>
        /// min and max are parallel lists, one entry per conversion filter. Per the example {"min":
        /// [10, 20], "max": [12, 30]}, the first filter keeps values from 10 to 12 and the second
        /// keeps values from 20 to 30, so both lists must have the same length and order.
        /// </summary>
        public class Convert
        {
            /// <summary>
            /// 最小值
            /// </summary>
            public List<long> min { get; set; }
            /// <summary>
            /// 最大值
            /// </summary>
            public List<long> max { get; set; }
        }
        /// <summary>
        /// list holds one item per row, each with the dimensions the rows were grouped by.
        /// </summary>
        public class ReportIntegratedGetRsp
        {
            public List<ReportIntegratedGetRspItem> list { get; set; }
            // The paging of the answer, as the other report answers carry it (008 Download's region reports read it).
            public PageInfo page_info { get; set; }

        }
        /// <summary>
        ///  指标数据列表
        /// </summary>
        public class ReportIntegratedGetRspItem
        {
            /// <summary>
            /// Only the dimensions named in group_by describe the row. The other properties keep
            /// their defaults, which is 0 for the long identifiers and not a missing value.
            /// </summary>
            public Dimensions dimensions { get; set; }
            /// <summary>
            /// Metrics is declared in another part of this partial class.
            /// </summary>
            public Metrics metrics { get; set; }
        }
        /// <summary>
        /// 维度数据
        /// </summary>
        public partial class Dimensions
        {


            /// <summary>
            /// 	否	date	2019-10-11 07:00:00	分组维度：目前仅支持以下维度：（不同操作维度可能涉及不同的字段）
            /// 日期
            /// conversion_source – 转化来源
            ///  试驾预约
            /// 金融计算器
            /// 询底价
            /// 线索直达
            /// 激活平台
            /// 成交平台
            /// 日常表单转化
            /// 转化表单子渠道
            /// 转化表单预约携客宝渠道
            /// 广告短信线索页
            /// 车系落地页
            /// stat_datetime - 日期（精确到小时）
            /// advertiser_id – 广告主ID
            /// campaign_name - 计划名称
            /// campaign_id - 计划ID
            /// ad_name - 广告组名称
            /// ad_id - 广告组ID
            /// creative_id - 子广告ID
            /// bidword - 出价方式
            /// query - 关键词
            /// bidword_id - 关键词ID
            /// </summary>
            public string stat_datetime { get; set; }
            /// <summary>
            /// 广告主id
            /// </summary>
            public string advertiser_id { get; set; }

            /// <summary>
            /// 计划名称
            /// </summary>
            public string campaign_name { get; set; }

            /// <summary>
            /// 计划id
            /// </summary>
            public long campaign_id { get; set; }

            /// <summary>
            /// 广告组名称
            /// </summary>
            public string ad_name { get; set; }

            /// <summary>
            /// 广告组id
            /// </summary>
            public long ad_id { get; set; }

            /// <summary>
            /// 创意id
            /// </summary>
            public long creative_id { get; set; }

            /// <summary>
            /// 出价方式
            /// </summary>
            public string bidword { get; set; }

            /// <summary>
            /// 关键词id
            /// </summary>
            public long bidword_id { get; set; }

            /// <summary>
            /// query is the keyword and goes with bidword_id when rows are grouped by keyword.
            /// </summary>
            public string query { get; set; }
        }
    }
}
