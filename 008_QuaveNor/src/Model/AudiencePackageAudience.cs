using System.Collections.Generic;
using QuaveNor.Toutiao;

namespace QuaveNor.Model
{
    /// <summary>
    /// 人群包的人群定向对象
    /// </summary>
    public class AudiencePackageAudience
    {
        /// <summary>
        /// 是否使用定向包再营销（必须, 可以只类型定向包）
        /// </summary>
        public List<long> RetargetingTags { get; set; }
        /// <summary>
        /// 是否使用定向包再营销（必须, 可以只类型定向包）【排除人群】
        /// </summary>
        public List<long> RetargetingTagsExclude { get; set; }
        /// <summary>
        /// 性别
        /// </summary>
        public EGender? Gender { get; set; }
        /// <summary>
        /// 年龄（默认不限）
        /// </summary>
        public List<EAge> Age { get; set; }
        /// <summary>
        /// 安卓操作系统版本
        /// </summary>
        public EAndroidVersion? AndroidOsv { get; set; }
        /// <summary>
        /// ios操作系统版本
        /// </summary>
        public EIosVersion? IosOsv { get; set; }
        /// <summary>
        /// 运营商
        /// </summary>
        public List<ECarrierType> Carrier { get; set; }
        /// <summary>
        /// 联网方式
        /// </summary>
        public List<ENetType> Ac { get; set; }
        /// <summary>
        /// 机型
        /// </summary>
        public List<EDeviceBrand> DeviceBrand { get; set; }
        /// <summary>
        /// 文章（兴趣）类型
        /// </summary>
        public List<EArticleCategory> ArticleCategory { get; set; }
        /// <summary>
        /// 首次安装时间段
        /// </summary>
        public List<EFirstActive> ActivateType { get; set; }
        /// <summary>
        /// 平台
        /// </summary>
        public List<EPlatformType> Platform { get; set; }
        /// <summary>
        /// 定向新锐品牌App的分类列表。使用获取行业分类列表接口返回的typed_id
        /// </summary>
        public List<long> AppCategory { get; set; }
        /// <summary>
        /// 指定投放的A pp列表。异弱版本的package ld (安上市场包名)
        /// </summary>
        public List<long> AppIds { get; set; }
        /// <summary>
        /// 起量价格档位
        /// </summary>
        public List<long> LaunchPrice { get; set; }
        /// <summary>
        /// 兴趣范围扩展方式
        /// </summary>
        public EActionInterestType InterestActionMode { get; set; }
        /// <summary>
        /// 兴趣场景，枚举值及说明如下：category为按分类进行兴趣定向 keyword为按关键词进行兴趣定向
        /// </summary>
        public List<string> ActionScene { get; set; }
        /// <summary>
        /// 兴趣定向的时间段。兴趣时间范围分为以下三种。180表示最近180天；90表示最近90天；7表示最近7天
        /// </summary>
        public int? ActionDays { get; set; }
        /// <summary>
        /// 兴趣分类
        /// </summary>
        public List<long> ActionCategories { get; set; }
        /// <summary>
        /// 兴趣关键词
        /// </summary>
        public List<long> ActionWords { get; set; }
        /// <summary>
        /// 广告基础定向里兴趣行为 兴趣分类
        /// </summary>
        public List<long> InterestCategories { get; set; }
        /// <summary>
        /// 广告基础定向里兴趣行为 兴趣关键词
        /// </summary>
        public List<long> InterestWords { get; set; }
        /// <summary>
        /// 指定投放城市（必须）
        /// </summary>
        public List<long> City { get; set; }
        /// <summary>
        /// 地域版本（025 DataMethods.Tools 存入 MaterialTargeting.RegionVersion）
        /// </summary>
        public string RegionVersion { get; set; }
        /// <summary>
        /// 商圈
        /// </summary>
        public List<long> BusinessIds { get; set; }
        /// <summary>
        /// 投放广告位置指定区域
        /// </summary>
        public EDistrict District { get; set; }
        /// <summary>
        /// 投放广告位置指定区域(【目前仅支持DISTRICT_CITY_HOME)
        /// </summary>
        public ELocationType LocationType { get; set; }
        /// <summary>
        /// 指定投放的地理位置列表，location_id用于调用地理位置搜索接口
        /// </summary>
        public List<GeoLocationItem> Geolocation { get; set; }
        /// <summary>
        /// 是否开启自动放量【已废弃】
        /// </summary>
        public int? AutoExtendEnabled { get; set; }
        /// <summary>
        /// 定向包再营销类型下方字段可以枚举值:外投目标人群拓展（现用这个）
        /// </summary>
        public List<string> AutoExtendTargets { get; set; }
        /// <summary>
        /// 抖音粉丝量级
        /// </summary>
        public List<long> AwemeFansNumbers { get; set; }
        /// <summary>
        /// 排除实名账号发布异常活动
        /// </summary>
        public int? FilterAwemeAbnormalActive { get; set; }
        /// <summary>
        /// 排除达到指定粉丝数的账号发布的内容，单位万。需要48.10及以上版本支持
        /// </summary>
        public int? FilterAwemeFansCount { get; set; }
        /// <summary>
        /// 指定账号id。不填则匹配指定范围内所有的抖音账号
        /// </summary>
        public long? OwnAwemeNumber { get; set; }
        /// <summary>
        /// 排除自有账号粉丝。打开此开关则投放时过滤掉自有抖音账号中包含的抖音用户
        /// </summary>
        public int? FilterOwnAwemeFans { get; set; }
        /// <summary>
        /// 磁力引擎账号绑定信息（ES迁移使用）
        /// </summary>
        public List<BindInfo> BindInfo { get; set; }
        /// <summary>
        /// 人群包定向与账号定向的关系类型(and 和　or)
        /// </summary>
        public string SuperiorPopularityType { get; set; }
        /// <summary>
        /// 流量包 网速信息| 整体网速信息 1WiFi   2   2G 3 3G   4 4G
        /// </summary>
        public List<int> FlowPackage { get; set; }
        /// <summary>
        /// 排除流量包 网速信息 | 整体网速信息 1 WiFi   2   2G  3   3G   4 4G
        /// </summary>
        public List<int> ExcludeFlowPackage { get; set; }
        /// <summary>
        /// 抖音兴趣分类
        /// </summary>
        public List<long> AwemeFanCategories { get; set; }
        /// <summary>
        /// 抖音账号
        /// </summary>
        public List<long> AwemeFanAccounts { get; set; }
        /// <summary>
        /// 抖音行为
        /// </summary>
        public List<EBehaviors> AwemeFanBehaviors { get; set; }
    }
}
