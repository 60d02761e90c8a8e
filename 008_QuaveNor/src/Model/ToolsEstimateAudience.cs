/*
 * Holds the criteria for an audience-size estimate as a mutable object with no logic of its own.
 * Each property only reads or writes its private backing field. No property validates, copies or
 * defaults its value, so reference fields stay null and AccountId stays 0 until assigned. Callers
 * must keep related fields consistent themselves, such as the retargeting mode against the tag
 * lists, or include lists against exclude lists.
 */
using System.Collections.Generic;

namespace QuaveNor.Model
{
    /// <summary>
    /// 受众估算
    /// </summary>
    public class ToolsEstimateAudience
    {
        /// <summary>
        /// Stays 0 if never set, and nothing here checks that a real account id was supplied.
        /// </summary>
        private long accountId;
        /// <summary>
        /// 账户ID
        /// </summary>
        public long AccountId { get => accountId; set => accountId = value; }
        /// <summary>
        /// Free-form string with no check against the tag lists. Setting RETARGETING_TAGS while
        /// only filling RetargetingTagsInclude, for example, is accepted here unchanged.
        /// </summary>
        private string retargetingType;
        /// <summary>
        /// 受众定向方式。<br />
        /// RETARGETING_TAGS - 受众包，使用账户下创建好的受众包。
        /// RETARGETING_CUSTOMIZED - 自定义受众包，重定向标签包括：RetargetingTags、RetargetingTagsInclude、RetargetingTagsExclude
        /// </summary>
        public string RetargetingType { get => retargetingType; set => retargetingType = value; }

        /// <summary>
        /// The getter hands back the stored list itself, so a caller adding ids to the returned
        /// list changes this object's criteria without calling the setter.
        /// </summary>
        private List<long> retargetingTags;
        /// <summary>
        /// 选择受众包，用受众包系统id来表示每一个受众包。使用受众包，受众类型：RetargetingType=RETARGETING_TAGS。
        /// </summary>
        public List<long> RetargetingTags { get => retargetingTags; set => retargetingTags = value; }

        /// <summary>
        /// Nothing stops an id from appearing both here and in RetargetingTagsExclude. Any conflict
        /// is left to whatever consumes the object.
        /// </summary>
        private List<long> retargetingTagsInclude;
        /// <summary>
        /// 必须包含的重定向标签
        /// </summary>
        public List<long> RetargetingTagsInclude { get => retargetingTagsInclude; set => retargetingTagsInclude = value; }

        private List<long> retargetingTagsExclude;
        /// <summary>
        /// 排除的重定向标签
        /// </summary>
        public List<long> RetargetingTagsExclude { get => retargetingTagsExclude; set => retargetingTagsExclude = value; }

        /// <summary>
        /// A null value is the unset state that the doc comment treats as all genders, since the
        /// field is never given a default.
        /// </summary>
        private string gender;
        /// <summary>
        /// 定向性别。<br />
        /// 不限或缺省，包括所有性别用户。<br />
        /// MALE - 男。<br />
        /// FEMALE - 女。
        /// </summary>
        public string Gender { get => gender; set => gender = value; }

        /// <summary>
        /// Null and an empty list are distinct values here and are kept as assigned. Any difference
        /// between them is decided by whoever reads this object.
        /// </summary>
        private List<string> age;
        /// <summary>
        /// 定向年龄。<br />
        /// 可选参数，无此字段则不限。可多选。
        /// </summary>
        public List<string> Age { get => age; set => age = value; }

        /// <summary>
        /// The version is kept as an opaque string and is never parsed or compared, so any format
        /// is accepted.
        /// </summary>
        private string androidOsv;
        /// <summary>
        /// 安卓平台系统版本。<br />
        /// 不限或缺省，包括所有系统版本。
        /// </summary>
        public string AndroidOsv { get => androidOsv; set => androidOsv = value; }

        /// <summary>
        /// Kept independent of AndroidOsv, so both may be set at once, and neither is cleared when
        /// the other changes.
        /// </summary>
        private string iosOsv;
        /// <summary>
        /// iOS平台系统版本。<br />
        /// 不限或缺省，包括所有系统版本。
        /// </summary>
        public string IosOsv { get => iosOsv; set => iosOsv = value; }

        /// <summary>
        /// Like every list field here, it is shared by reference with whoever assigned it.
        /// </summary>
        private List<string> carrier;
        /// <summary>
        /// 运营商。<br />
        /// 不限或缺省，表示不进行筛选。
        /// </summary>
        public List<string> Carrier { get => carrier; set => carrier = value; }

        private List<string> ac;
        /// <summary>
        /// 联网方式<br />
        /// 不限或缺省，表示不进行筛选。
        /// </summary>
        public List<string> Ac { get => ac; set => ac = value; }

        private List<string> deviceBrand;
        /// <summary>
        /// 智能手机品牌。<br />
        /// 可选择多个手机品牌
        /// </summary>
        public List<string> DeviceBrand { get => deviceBrand; set => deviceBrand = value; }

        private List<string> articleCategory;
        /// <summary>
        /// 兴趣类型<br />
        /// 根据名称传入，可多选。
        /// </summary>
        public List<string> ArticleCategory { get => articleCategory; set => articleCategory = value; }

        private List<string> activateType;
        /// <summary>
        /// 购机时间。<br />
        /// 可多选。
        /// </summary>
        public List<string> ActivateType { get => activateType; set => activateType = value; }

        private List<string> platform;
        /// <summary>
        /// 投放平台。
        /// </summary>
        public List<string> Platform { get => platform; set => platform = value; }

        /// <summary>
        /// City ids are numeric while District entries are strings. Nothing ties either to the mode
        /// in LocationType.
        /// </summary>
        private List<long> city;
        /// <summary>
        /// 用户地域。 <br />
        /// 不限或缺省，表示不限制用户地域。
        /// </summary>
        public List<long> City { get => city; set => city = value; }

        private List<string> district;
        /// <summary>
        /// 区县定向。
        /// </summary>
        public List<string> District { get => district; set => district = value; }

        private List<long> businessIds;
        /// <summary>
        /// 商圈id。
        /// </summary>
        public List<long> BusinessIds { get => businessIds; set => businessIds = value; }

        /// <summary>
        /// Free string that is not checked against which of City, District or BusinessIds is
        /// filled.
        /// </summary>
        private string locationType;
        /// <summary>
        /// 用户地域定向方式
        /// </summary>
        public string LocationType { get => locationType; set => locationType = value; }

        private List<long> adTag;
        /// <summary>
        /// 行为兴趣广告标签<br />
        /// 可选参数，无此字段则不限。
        /// </summary>
        public List<long> AdTag { get => adTag; set => adTag = value; }

        private List<long> interestTags;
        /// <summary>
        /// 自定义标签，用标签系统id表示每一种标签。
        /// </summary>
        public List<long> InterestTags { get => interestTags; set => interestTags = value; }

        /// <summary>
        /// Null until set, which the doc comment treats as not applying this targeting.
        /// </summary>
        private string appBehaviorTarget;
        /// <summary>
        /// 应用行为定向。<br />
        /// 如果不传入则不使用该标签。
        /// </summary>
        public string AppBehaviorTarget { get => appBehaviorTarget; set => appBehaviorTarget = value; }

        private List<long> appCategory;
        /// <summary>
        /// 行为兴趣应用分类
        /// </summary>
        public List<long> AppCategory { get => appCategory; set => appCategory = value; }

        private List<long> appIds;
        /// <summary>
        /// 行为兴趣应用列表
        /// </summary>
        public List<long> AppIds { get => appIds; set => appIds = value; }

        private string superiorPopularityType;
        /// <summary>
        /// 媒体高级流量锁定策略
        /// </summary>
        public string SuperiorPopularityType { get => superiorPopularityType; set => superiorPopularityType = value; }

        /// <summary>
        /// May overlap with ExcludeFlowPackage, because neither setter looks at the other list.
        /// </summary>
        private List<long> flowPackage;
        /// <summary>
        /// 已选流量包
        /// </summary> 
        public List<long> FlowPackage { get => flowPackage; set => flowPackage = value; }

        private List<long> excludeFlowPackage;
        /// <summary>
        /// 排除的流量包。
        /// </summary>
        public List<long> ExcludeFlowPackage { get => excludeFlowPackage; set => excludeFlowPackage = value; }

        /// <summary>
        /// Included and excluded crowds share the IncludeCustomActionsItem element type. Only which
        /// of the two properties holds an item decides whether it includes or excludes.
        /// </summary>
        private List<IncludeCustomActionsItem> includeCustomActions;
        /// <summary>
        /// 已选优质人群
        /// </summary>
        public List<IncludeCustomActionsItem> IncludeCustomActions { get => includeCustomActions; set => includeCustomActions = value; }

        /// <summary>
        /// Despite its element type's name, items placed in this list express exclusion.
        /// </summary>
        private List<IncludeCustomActionsItem> excludeCustomActions;
        /// <summary>
        /// 未选优质人群。
        /// </summary>
        public List<IncludeCustomActionsItem> ExcludeCustomActions { get => excludeCustomActions; set => excludeCustomActions = value; }
    }
}
