using System.Collections.Generic;
using QuaveNor.Toutiao;

namespace QuaveNor.Model
{
    /// <summary>
    /// 巨量引擎受众条件
    /// </summary>
    public class AudienceItem
    {
        #region   2019-03-12 新接口开发
        /// <summary>
        ///  定向包ID。非传空，则其他条件将失效。
        /// </summary>
        public long? AudiencePackageId { get; set; }
        /// <summary>
        ///  媒体上投放的创意价格列表。[0-2147483647]
        /// </summary>
        public List<int> LaunchPrice { get; set; }
        /// <summary>
        /// 兴趣行为切换开关
        /// </summary>
        public EActionInterestType? InterestActionMode { get; set; }
        /// <summary>
        /// 行为定向
        /// </summary>
        public ActionItem Actions { get; set; }
        /// <summary>
        /// 兴趣类目
        /// </summary>
        public List<long> InterestCategories { get; set; }
        /// <summary>
        /// 兴趣关键词
        /// </summary>
        public List<long> InterestWords { get; set; }
        /// <summary>
        /// 地理位置
        /// </summary>
        public List<GeoLocationItem> Geolocation { get; set; }
        /// <summary>
        ///  粉丝量级id，list，INT64值，可选项见【抖音粉丝】类目下audience接口返回的表达形式，传入的时候需要转换为枚举值：[input,output]
        /// </summary>
        public List<long> AwemeFansNumbers { get; set; }
        /// <summary>
        /// 过滤异常激活用户
        /// </summary>
        public int? FilterAwemeAbnormalActive { get; set; }
        /// <summary>
        /// 过滤抖音粉丝量
        /// </summary>
        public int? FilterAwemeFansCount { get; set; }
        /// <summary>
        /// 忽略自己的抖音粉丝
        /// </summary>
        public int? FilterOwnAwemeFans { get; set; }
        /// <summary>
        /// 人群包包含定向
        /// </summary>
        public List<long> RetargetingTagsInclude { get; set; }
        /// <summary>
        /// 人群包排除定向
        /// </summary>
        public List<long>  RetargetingTagsExclude { get; set; }
        /// <summary>
        /// EGender值
        /// </summary>
        public EGender? Gender { get; set; }
        /// <summary>
        /// adAgeIdList值
        /// </summary>
        public List<EAge> Age { get; set; }
        /// <summary>
        /// 操作系统版本
        /// </summary>
        public EAndroidVersion? AndroidOsv { get; set; }
        /// <summary>
        /// ios操作系统版本
        /// </summary>
        public EIosVersion? IosOsv { get; set; }
        /// <summary>
        /// 网络类型
        /// </summary>
        public List<ENetType> Ac { get; set; }
        /// <summary>
        /// 机型
        /// </summary>
        public List<EDeviceBrand> DeviceBrand { get; set; }
        /// <summary>
        /// 版位位置
        /// </summary>
        public List<EArticleCategory> ArticleCategory { get; set; }
        /// <summary>
        /// 广告平台
        /// </summary>
        public List<EPlatformType> Platform { get; set; }
        /// <summary>
        ///  网络运营商
        /// </summary>
        public List<ECarrierType> Carrier { get; set; }
        /// <summary>
        ///  职业 (as PlanTtInfo.Career; 025 DataMethods copies it)
        /// </summary>
        public List<ECareer> Career { get; set; }
        /// <summary>
        /// 互动、点击
        /// </summary>
        public List<long> AdTag { get; set; }
        /// <summary>
        /// 首次激活情况
        /// </summary>
        public List<EFirstActive> ActivateType { get; set; }
        /// <summary>
        /// 兴趣标签
        /// </summary>
        public List<long> InterestTags { get; set; }
        /// <summary>
        /// 正确的用户地域
        /// </summary>
        public ELocationType? LocationType { get; set; }
        /// <summary>
        /// （区）传入枚举值EDistrict
        /// </summary>
        public EDistrict? District { get; set; }
        /// <summary>
        /// 地域条件传入地域ID
        /// </summary>
        public int[] City { get; set; }
        /// <summary>
        /// 地域版本（025 DataMethods 存入 MaterialTargeting.RegionVersion）
        /// </summary>
        public string RegionVersion { get; set; }
        /// <summary>
        /// 巨量引擎账户的“行业类目”
        /// </summary>
        public List<long> BusinessIds { get; set; }
        /// <summary>
        /// 行为相似用户
        /// </summary>
        public EActionAudienceType AppBehaviorTarget { get; set; }
        /// <summary>
        /// 媒体平台的App分类定向（如应用行业分类、应用商店标签）
        /// </summary>
        public List<long> AppCategory { get; set; }
        /// <summary>
        /// 媒体平台应用定向，当包名定向时，需要同步传入 app_category字段
        /// </summary>
        public List<long> AppIds { get; set; }
        /// <summary>
        /// 3-绑定商品且开通门店需要设置,0-不绑定商品-3无门店时设置
        /// </summary>
        public int? DpaLocalAudience { get; set; }
        /// <summary>
        /// 包含自定义行为（OCPM版本需填，且与actions 字段的值不能同时为空）
        /// </summary>
        public List<IncludeCustomActionsItem> IncludeCustomActions { get; set; }
        /// <summary>
        /// 排除自定义行为设置
        /// </summary>
        public List<IncludeCustomActionsItem> ExcludeCustomActions { get; set; }
        /// <summary>
        /// 定向玩家类型（当非普通玩家不传参，视为非优级别投放
        /// </summary>
        public EMediaAudience? SuperiorPopularityType { get; set; }
        /// <summary>
        /// 指定流量package
        /// </summary>
        public List<long> FlowPackage { get; set; }
        /// <summary>
        ///  排除流量package
        /// </summary>
        public List<long> ExcludeFlowPackage { get; set; }
        /// <summary>
        /// 定向设备
        /// </summary>
        public List<EDeviceType> DeviceType { get; set; }
        /// <summary>
        /// 自动扩量开关
        /// </summary>
        public int? AutoExtendEnabled { get; set; }
        /// <summary>
        /// 自动扩量上限
        /// </summary>
        public List<ECanOpenAudience> AutoExtendTargets { get; set; }
        /// <summary>
        /// 抖音账号粉丝人群定向开关
        /// </summary>
        public List<long> AwemeFanAccounts { get; set; }
        /// <summary>
        /// 抖音账号互动行为定向（当抖音账号粉丝人群定向开关不为空时生效）
        /// </summary>
        public List<EBehaviors> AwemeFanBehaviors { get; set; }
        /// <summary>
        /// 互动时间（当抖音账号粉丝人群定向开关不为空时生效）
        /// </summary>
        public EAwemeFanTimeScope? AwemeFanTimeScope { get; set; }
        /// <summary>
        /// 抖音账号分类（当抖音账号粉丝人群定向开关不为空时生效）
        /// </summary>
        public List<long> AwemeFanCategories { get; set; }
        /// <summary>
        /// 转换定向时间区间
        /// </summary>
        public string ConvertedTimeDuration { get; set; }
        /// <summary>
        /// 定向包存在时隐藏
        /// </summary>
        public int? HideIfExists { get; set; }
        /// <summary>
        /// 隐藏已经转化
        /// </summary>
        public EFilterConvUserType? HideIfConverted { get; set; }

        #endregion
        #region Old

        /// <summary>
        /// 复制当前受众条件
        /// </summary>
        public AudienceItem GetCopy()
        {
            // Builds a new AudienceItem whose list properties are fresh List instances, so adding
            // to or removing from a list on the copy leaves this item's lists unchanged. Elements
            // are carried over by reference, so reference-type elements stay shared; only the
            // containers are new.
            var temp = new AudienceItem();
         
            #region 旧
            if (Ac != null)
                temp.Ac = new List<ENetType>(Ac);
            // Actions is never null on the copy. When the source has no Actions, the copy gets an
            // ActionItem with empty category, scene and word lists and a null ActionDays, so code
            // reading the copy can touch those lists without a null check. A null source therefore
            // does not round-trip as null.
            if (Actions != null)
                temp.Actions = Actions.Copy();
            else
                temp.Actions = new ActionItem()
                {
                    ActionCategories = new List<long>(),
                    ActionDays = null,
                    ActionScene = new List<EActionScene>(),
                    ActionWords = new List<long>()
                };
            if (ActivateType != null)
                temp.ActivateType = new List<EFirstActive>(ActivateType);
            if (AdTag != null)
                temp.AdTag = new List<long>(AdTag);
            if (Age != null)
                temp.Age = new List<EAge>(Age);
            // Nullable and enum values are copied by value. A null here stays null on the copy, so
            // "not set" is kept rather than turned into a default.
            temp.AndroidOsv = AndroidOsv;
            // AppBehaviorTarget is a non-nullable enum, so it is always copied, even when it still
            // holds its default value.
            temp.AppBehaviorTarget = AppBehaviorTarget;
            if (AppCategory != null)
                temp.AppCategory = new List<long>(AppCategory);
            if (AppIds != null)
                temp.AppIds = new List<long>(AppIds);
            // Like DeviceBrand, this list is normalised to an empty list when the source is null.
            // Most other lists stay null on the copy when they are null here, so a null check on
            // the copy still tells "not set" apart from "set to empty" for them.
            if (ArticleCategory != null)
                temp.ArticleCategory = new List<EArticleCategory>(ArticleCategory);
            else
                temp.ArticleCategory = new List<EArticleCategory>();

            // The package id is copied as-is. Its doc comment says other conditions stop applying
            // when it is set, so a copy with a non-null id carries that same behaviour.
            temp.AudiencePackageId = AudiencePackageId;

            // The switch value and the AutoExtendTargets list are copied independently. The copy
            // keeps whatever pairing the source had, including targets with the switch off.
            temp.AutoExtendEnabled = AutoExtendEnabled;
            if (AutoExtendTargets != null)
                temp.AutoExtendTargets = new List<ECanOpenAudience>(AutoExtendTargets);

            // AwemeFanBehaviors, AwemeFanTimeScope and AwemeFanCategories are documented as taking
            // effect only when this list is not empty. AwemeFanTimeScope is copied by value, so a
            // null here stays null on the copy.
            if (AwemeFanAccounts != null)
                temp.AwemeFanAccounts = new List<long>(AwemeFanAccounts);
            if (AwemeFanBehaviors != null)
                temp.AwemeFanBehaviors = new List<EBehaviors>(AwemeFanBehaviors);
            temp.AwemeFanTimeScope = AwemeFanTimeScope;

            if (AwemeFanCategories != null)
                temp.AwemeFanCategories = new List<long>(AwemeFanCategories);

            if (AwemeFansNumbers != null)
                temp.AwemeFansNumbers = new List<long>(AwemeFansNumbers);

            if (BusinessIds != null)
                temp.BusinessIds = new List<long>(BusinessIds);

            if (Carrier != null)
                temp.Carrier = new List<ECarrierType>(Carrier);
            // City is an array and is assigned, not copied, so the copy and this item share one
            // int array. Writing an element through either one shows up in both; only replacing
            // the whole array separates them.
            temp.City = City;
            temp.RegionVersion = RegionVersion;
            // Strings are immutable, so sharing the reference is enough here.
            temp.ConvertedTimeDuration = ConvertedTimeDuration;
            // A null DeviceBrand becomes an empty list on the copy, the same as ArticleCategory.
            if (DeviceBrand != null)
                temp.DeviceBrand = new List<EDeviceBrand>(DeviceBrand);
            else
                temp.DeviceBrand = new List<EDeviceBrand>();

            if (DeviceType != null)
                temp.DeviceType = new List<EDeviceType>(DeviceType);

            temp.District = District;
            temp.DpaLocalAudience = DpaLocalAudience;
            // The copy gets a new list, but the IncludeCustomActionsItem objects in it are the
            // same instances as in this item. Changing a field on one of them changes it for both.
            if (ExcludeCustomActions != null)
                temp.ExcludeCustomActions = new List<IncludeCustomActionsItem>(ExcludeCustomActions);
            if (ExcludeFlowPackage != null)
                temp.ExcludeFlowPackage = new List<long>(ExcludeFlowPackage);

            temp.FilterAwemeAbnormalActive = FilterAwemeAbnormalActive;
            temp.FilterAwemeFansCount = FilterAwemeFansCount;
            temp.FilterOwnAwemeFans = FilterOwnAwemeFans;
            if (FlowPackage != null)
                temp.FlowPackage = new List<long>(FlowPackage);
            temp.Gender = Gender;
            // The list is new, but the GeoLocationItem elements are shared with this item, as with
            // the custom-action lists.
            if (Geolocation != null)
                temp.Geolocation = new List<GeoLocationItem>(Geolocation);
            temp.HideIfConverted = HideIfConverted;
            temp.HideIfExists = HideIfExists;
            // The copy shares its IncludeCustomActionsItem elements with this item; only the list
            // itself is new.
            if (IncludeCustomActions != null)
                temp.IncludeCustomActions = new List<IncludeCustomActionsItem>(IncludeCustomActions);

            temp.InterestActionMode = InterestActionMode;
            if (InterestCategories != null)
                temp.InterestCategories = new List<long>(InterestCategories);
            if (InterestTags != null)
                temp.InterestTags = new List<long>(InterestTags);
            if (InterestWords != null)
                temp.InterestWords = new List<long>(InterestWords);
            temp.IosOsv = IosOsv;
            if (LaunchPrice != null)
                temp.LaunchPrice = new List<int>(LaunchPrice);
            temp.LocationType = LocationType;

            if (Platform != null)
                temp.Platform = new List<EPlatformType>(Platform);

            if (RetargetingTagsExclude != null)
                temp.RetargetingTagsExclude = new List<long>(RetargetingTagsExclude);
            if (RetargetingTagsInclude != null)
                temp.RetargetingTagsInclude = new List<long>(RetargetingTagsInclude);
            temp.SuperiorPopularityType = SuperiorPopularityType;
            #endregion
            // Properties not assigned above keep their defaults on the copy, and the Actions
            // fallback applies. Any property added to the class has to be
            // added here too, or copies will silently drop it.
            return temp;
        }
        #endregion
    }
}
