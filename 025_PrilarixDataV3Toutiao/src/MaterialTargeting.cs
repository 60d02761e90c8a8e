/*
 * Models the targeting table as a Table subclass with 49 get-only Column properties, each readable
 * by callers but assignable only during construction. The columns hold no logic of their own and
 * are grouped by name prefix, such as Action, Interest, Aweme, Filter and AutoExtend.
 */
using Prilarix.Data.V3;

namespace Prilarix.Data.V3.Toutiao
{
    public class MaterialTargeting : Table
    {
        /// <summary>
        /// TargetMd5 shares its name with a column of MaterialTargetingPackage, which also declares
        /// HideIfExists.
        /// </summary>
        public Column TargetMd5 { get; }
        public Column District { get; }
        public Column City { get; }
        public Column RegionVersion { get; }
        public Column BusinessIds { get; }
        public Column LocationType { get; }
        public Column Gender { get; }
        public Column Age { get; }
        /// <summary>
        /// Include and exclude retargeting tags are kept as two separate columns rather than one
        /// combined list.
        /// </summary>
        public Column RetargetingTagsInclude { get; }
        public Column RetargetingTagsExclude { get; }
        public Column InterestActionMode { get; }
        public Column ActionScene { get; }
        public Column ActionDays { get; }
        public Column ActionCategories { get; }
        public Column ActionWords { get; }
        public Column InterestCategories { get; }
        public Column InterestWords { get; }
        public Column AdTag { get; }
        public Column InterestTags { get; }
        public Column AppBehaviorTarget { get; }
        public Column AppCategory { get; }
        public Column AppIds { get; }
        public Column AwemeFanBehaviors { get; }
        public Column AwemeFanTimeScope { get; }
        public Column AwemeFanCategories { get; }
        public Column AwemeFanAccounts { get; }
        public Column AwemeFansNumbers { get; }
        public Column FilterAwemeAbnormalActive { get; }
        public Column FilterAwemeFansCount { get; }
        public Column FilterOwnAwemeFans { get; }
        public Column SuperiorPopularityType { get; }
        /// <summary>
        /// FlowPackage and ExcludeFlowPackage follow the same include and exclude pairing as the
        /// retargeting tag columns.
        /// </summary>
        public Column FlowPackage { get; }
        public Column ExcludeFlowPackage { get; }
        public Column Platform { get; }
        /// <summary>
        /// Operating system versions are split into separate Android and iOS columns.
        /// </summary>
        public Column AndroidOsv { get; }
        public Column IosOsv { get; }
        public Column DeviceType { get; }
        public Column Ac { get; }
        public Column Carrier { get; }
        public Column ActivateType { get; }
        public Column ArticleCategory { get; }
        public Column DeviceBrand { get; }
        public Column LaunchPrice { get; }
        public Column AutoExtendEnabled { get; }
        public Column AutoExtendTargets { get; }
        public Column OwnAwemeNumber { get; }
        public Column BindInfo { get; }
        public Column HideIfExists { get; }
        public Column Career { get; }
    }
}
