using System.Collections.Generic;

namespace QuaveNor.Toutiao.Api
{
    /// <summary>
    /// 巨量广告-广告组
    /// </summary>
    /// <remarks>
    /// https://open.oceanengine.com/labels/53/docs/1756387props=%7B%22pause%22%3A%22ad%22%7D
    /// </remarks>
    public partial class AdService : serviceBaisc
    {
        #region entity

        public partial class AdUpateItem
        {
            /// <summary>
            /// 首日千次请求ROI基准线
            /// </summary>
            /// <remarks>
            /// - 范围：0.01~99，保留两位小数
            /// - 自升级：传空值 （None）
            /// - 不自升级：传真实数字
            /// </remarks>
            public double? roi_goal { get; set; }
            /// <summary>
            /// 落地页
            /// </summary>
            /// <remarks>必填</remarks>
            public string open_url { get; set; }
            /// <summary>
            /// 定向包ID
            /// </summary>
            public long? audience_package_id { get; set; }
            /// <summary>
            /// 落地页链接替换-广告跳转URL
            /// </summary>
            public string external_url { get; set; }
            /// <summary>
            /// 账号ID列表（抖音号列表）
            /// </summary>
            public List<long> aweme_fan_accounts { get; set; }
            /// <summary>
            /// 账号类型ID列表
            /// </summary>
            public List<long> aweme_fan_categories { get; set; }
            /// <summary>
            /// 账号行为（行为选项其实就是发视频，直播，点赞）
            /// </summary>
            public List<string> aweme_fan_behaviors { get; set; }
            /// <summary>
            /// 下载方式
            /// </summary>
            public string download_type { get; set; }
            /// <summary>
            /// 下载链接
            /// </summary>
            /// <remarks>当download_type为URL（应用链接）时必填</remarks>
            public string download_url { get; set; }
            /// <summary>
            /// 应用类型
            /// </summary>
            public string app_type { get; set; }
            /// <summary>
            /// 支持系统
            /// </summary>
            public string package { get; set; }
            /// <summary>
            /// 支持安卓系统
            /// </summary>
            public string android_osv { get; set; }
            /// <summary>
            /// 支持iOS系统
            /// </summary>
            public string ios_osv { get; set; }
            /// <summary>
            /// 投放平台
            /// </summary>
            public List<string> platform { get; set; }
            /// <summary>
            /// 应用不同操作系统起量是否统一
            /// </summary>
            public string app_behavior_target { get; set; }
            /// <summary>
            /// APP类目列表
            /// </summary>
            public List<long> app_category { get; set; }
            /// <summary>
            /// 应用ID列表
            /// </summary>
            public List<long> app_ids { get; set; }
            /// <summary>
            /// 右侧推荐信息
            /// </summary>
            public string download_mode { get; set; }
            /// <summary>
            /// 程序化行业
            /// </summary>
            public string category_type { get; set; }
            /// <summary>
            /// 商品类目列表
            /// </summary>
            public List<int> dpa_categories { get; set; }
            /// <summary>
            /// 商品列表
            /// </summary>
            public List<int> dpa_products { get; set; }
            /// <summary>
            /// 自定义素材版权情况
            /// </summary>
            public List<string> dpa_adtype { get; set; }
            /// <summary>
            /// 落地页类型
            /// </summary>
            public string params_type { get; set; }
            /// <summary>
            /// 第三方落地页url列表
            /// </summary>
            public List<string> dpa_external_urls { get; set; }
            /// <summary>
            /// 第三方落地页变量
            /// </summary>
            public string dpa_external_url_field { get; set; }
            /// <summary>
            /// 使用自定义落地页时打开方式
            /// </summary>
            public string dpa_open_url_type { get; set; }
            /// <summary>
            /// 支持落地页列表
            /// </summary>
            public List<string> dpa_open_urls { get; set; }
            /// <summary>
            /// 支持落地页变量
            /// </summary>
            public string dpa_open_url_field { get; set; }
            /// <summary>
            /// 商品推荐标签
            /// </summary>
            public int? dpa_recommend_type { get; set; }
            /// <summary>
            /// 仅投放在本地
            /// </summary>
            public int? dpa_local_audience { get; set; }
            /// <summary>
            /// 商品库位置信息
            /// </summary>
            public int? dpa_lbs { get; set; }
            /// <summary>
            /// 城市定向
            /// </summary>
            public int? dpa_city { get; set; }
            /// <summary>
            /// 省份城市定向
            /// </summary>
            public int? dpa_province { get; set; }
            /// <summary>
            /// 第三方落地页参数
            /// </summary>
            public string external_url_params { get; set; }
            /// <summary>
            /// 支持落地页参数
            /// </summary>
            public string open_url_params { get; set; }
            /// <summary>
            /// 推荐创意拓展列表
            /// </summary>
            public List<IncludeCustomActionsItem> include_custom_actions { get; set; }
            /// <summary>
            /// 屏蔽创意拓展列表
            /// </summary>
            public List<IncludeCustomActionsItem> exclude_custom_actions { get; set; }
            /// <summary>
            /// 已有定向标签
            /// </summary>
            public List<long> retargeting_tags_include { get; set; }
            /// <summary>
            /// 已有定向标签
            /// </summary>
            public List<long> retargeting_tags_exclude { get; set; }
            /// <summary>
            /// 自定义人群-性别
            /// </summary>
            public string gender { get; set; }
            /// <summary>
            /// 自定义人群-年龄
            /// </summary>
            public List<string> age { get; set; }
            /// <summary>
            /// 自定义人群-网络运营商
            /// </summary>
            public List<string> carrier { get; set; }
            /// <summary>
            /// 自定义人群-联网方式
            /// </summary>
            public List<string> ac { get; set; }
            /// <summary>
            /// 自定义人群-手机品牌
            /// </summary>
            public List<string> device_brand { get; set; }
            /// <summary>
            /// 自定义人群-品类标签
            /// </summary>
            public List<string> article_category { get; set; }
            /// <summary>
            /// 访客意向程度
            /// </summary>
            public List<string> activate_type { get; set; }
            /// <summary>
            /// 城区定向
            /// </summary>
            public string district { get; set; }
            /// <summary>
            /// 城市定向列表
            /// </summary>
            public List<long> city { get; set; }
            /// <summary>
            /// 兴趣关键词定向列表
            /// </summary>
            public List<long> business_ids { get; set; }
            /// <summary>
            /// 定向方式
            /// </summary>
            public string location_type { get; set; }
            /// <summary>
            /// 媒体标签定向
            /// </summary>
            public List<long> ad_tag { get; set; }
            /// <summary>
            /// 兴趣标签
            /// </summary>
            public List<long> interest_tags { get; set; }
            /// <summary>
            /// 上热门类型
            /// </summary>
            public string superior_popularity_type { get; set; }
            /// <summary>
            /// 代理流量包定向
            /// </summary>
            public List<long> flow_package { get; set; }
            /// <summary>
            /// 排除代理流量包定向
            /// </summary>
            public List<long> exclude_flow_package { get; set; }
            /// <summary>
            /// 设备类型
            /// </summary>
            public List<string> device_type { get; set; }
            /// <summary>
            /// 广告自动起量
            /// </summary>
            public int? auto_extend_enabled { get; set; }
            /// <summary>
            /// 起量广告定向范围
            /// </summary>
            public List<string> auto_extend_targets { get; set; }
        }
        #endregion
    }
}
