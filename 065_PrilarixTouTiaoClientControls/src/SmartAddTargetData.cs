/*
 * Holds one targeting setup as a row item for a grid. It carries account, landing,
 * marketing-purpose and campaign-type fields plus a long set of targeting conditions. The
 * constructor gives every instance a fresh Guid from MyGuid.NewGuid(), and GetKey returns that
 * Guid as the row key. Copy builds a duplicate whose array and list properties point at the same
 * objects as the source, but which keeps its own Guid, so a duplicated row is keyed apart from the
 * one it came from. Only TargetName raises a property change notification.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using QuaveNor.Toutiao;
using Prilarix.Common;
using Prilarix.Control;
using ActionItem = global::QuaveNor.Model.ActionItem;
using GeoLocationItem = global::QuaveNor.Model.GeoLocationItem;
using IncludeCustomActionsItem = global::QuaveNor.Model.IncludeCustomActionsItem;
namespace Prilarix.TouTiao.Client.Controls
{
    /// <summary>
    /// The key this row exposes through GetKey is Guid, not AccountId or TargetName, so two rows
    /// with the same account and name stay distinct.
    /// </summary>
    public class SmartAddTargetData : Prilarix.ExControl.ExGridLiteItem
    {
        /// <summary>
        /// Backing field for TargetName, so the setter can raise a notification after storing the
        /// value.
        /// </summary>
        private string targetName;

        public string Guid { get; set; }

        public string TargetName
        {
            get { return targetName; }
            // The value is stored before the notification is raised, so a listener that reads
            // TargetName in its handler sees the new value. The notification fires on every set,
            // even when the value is unchanged.
            set
            {
                targetName = value;
                NotifyPropertyChanged("TargetName");

            }
        }
        public long AccountId { get; set; }
        public string AccountName { get; set; }
        public string AddTargetTime { get; set; }
        public string AudienceType { get; set; }
        /// <summary>
        /// A plain auto-property: changing it raises no notification, unlike TargetName.
        /// </summary>
        public bool IsSelected { get; set; }
        public ESmartddLanding SmartAddLanding { get; set; }
        public EMarketingPurpose SmartAddMarketingPurpose { get; set; }
        public ECampaignType GroupType { get; set; }

        #region 定向条件专属字段

        public long? AudiencePackageId { get; set; }
        public int[] LaunchPrice { get; set; }
        public EActionInterestType? InterestActionMode { get; set; }
        public ActionItem Actions { get; set; }
        public long[] InterestCategories { get; set; }
        public long[] InterestWords { get; set; }
        public GeoLocationItem[] Geolocation { get; set; }
        public long[] AwemeFansNumbers { get; set; }
        public EAwemeFanTimeScope? AwemeFanTimeScope { get; set; }
        public int? FilterAwemeAbnormalActive { get; set; }
        public int? FilterAwemeFansCount { get; set; }
        public int? FilterOwnAwemeFans { get; set; }
        public long[] RetargetingTagsInclude { get; set; }
        public long[] RetargetingTagsExclude { get; set; }
        public EGender? Gender { get; set; }
        public List<EAge> Age { get; set; }
        public EAndroidVersion? AndroidOsv { get; set; }
        public EIosVersion? IosOsv { get; set; }
        public ENetType[] Ac { get; set; }
        public EDeviceBrand[] DeviceBrand { get; set; }
        public EArticleCategory[] ArticleCategory { get; set; }
        public EPlatformType[] Platform { get; set; }
        public ECarrierType[] Carrier { get; set; }
        public ECareer[] Career { get; set; }
        public long[] AdTag { get; set; }
        public EFirstActive[] ActivateType { get; set; }
        public long[] InterestTags { get; set; }  
        public ELocationType? LocationType { get; set; }
        public EDistrict? District { get; set; }
        public int[] City { get; set; }
        public string RegionVersion { get; set; }
        public long[] BusinessIds { get; set; }
        public EActionAudienceType? AppBehaviorTarget { get; set; }
        public long[] AppCategory { get; set; }
        public long[] AppIds { get; set; }
        public IncludeCustomActionsItem[] IncludeCustomActions { get; set; }
        public IncludeCustomActionsItem[] ExcludeCustomActions { get; set; }
        public EMediaAudience? SuperiorPopularityType { get; set; }
        public long[] FlowPackage { get; set; }
        public long[] ExcludeFlowPackage { get; set; }
        public EDeviceType[] DeviceType { get; set; }
        public int? AutoExtendEnabled { get; set; }
        public ECanOpenAudience[] AutoExtendTargets { get; set; }
        public long[] AwemeFanAccounts { get; set; }
        public EBehaviors[] AwemeFanBehaviors { get; set; }
        public List<long> AwemeFanCategories { get; set; }
        public int? HideIfExists { get; set; }
        public EFilterConvUserType? HideIfConverted { get; set; }

        #endregion
        /// <summary>
        /// Returns a new instance with every property except Guid taken from this one. Arrays and
        /// lists are assigned by reference, so editing an element of the copy's City array also
        /// changes the source. Replacing the whole array on either side does not affect the other.
        /// Three properties are never null in the result: Actions, ArticleCategory and DeviceBrand.
        /// </summary>
        public SmartAddTargetData Copy()
        {
            // The constructor runs here, so the copy already holds its own new Guid, and nothing
            // below overwrites it.
            SmartAddTargetData val = new SmartAddTargetData();
            val.AccountId = AccountId;
            val.AccountName = AccountName;
            val.AddTargetTime = AddTargetTime;
            val.AudienceType = AudienceType;
            val.IsSelected = IsSelected;
            val.SmartAddLanding = SmartAddLanding;
            val.SmartAddMarketingPurpose = SmartAddMarketingPurpose;
            val.GroupType = GroupType;
            // This goes through the setter, so NotifyPropertyChanged fires on the new object as
            // part of copying.
            val.TargetName = TargetName;
            // When a source array is null, the guard skips the assignment and leaves the copy's
            // property at its default of null. The result is the same as an unguarded assignment.
            if (Ac != null)
            {
                val.Ac = Ac;
            }

            // Actions is the only condition copied through its own Copy method rather than by
            // reference. What that method duplicates is decided in ActionItem.
            if (Actions != null)
            {
                val.Actions = Actions.Copy();
            }
            else
            {
                // A null source becomes an ActionItem with three empty lists and a null
                // ActionDays. Code reading the copy can then enumerate those lists without a null
                // check.
                val.Actions = new ActionItem()
                {
                    ActionCategories = new List<long>(),
                    ActionDays = null,
                    ActionScene = new List<EActionScene>(),
                    ActionWords = new List<long>(),
                };
            }
            if (ActivateType != null)
            {
                val.ActivateType = ActivateType;
            }
            if (AdTag != null)
            {
                val.AdTag = AdTag;
            }
            if (Age != null)
            {
                val.Age = Age;
            }
            // Nullable enums and ints are value types, so assigning them copies the value, and
            // null passes through unchanged.
            val.AndroidOsv = AndroidOsv;
            val.AppBehaviorTarget = AppBehaviorTarget;
            if (AppCategory != null)
            {
                val.AppCategory = AppCategory;
            }
            if (AppIds != null)
            {
                val.AppIds = AppIds;
            }
            if (ArticleCategory != null)
            {
                val.ArticleCategory = ArticleCategory;
            }
            else
            {
                // Null becomes a zero-length array, so a copy made from a row with no article
                // categories reports Length 0 instead of null.
                val.ArticleCategory = new EArticleCategory[0];
            }
            val.AudiencePackageId = AudiencePackageId;
            val.AutoExtendEnabled = AutoExtendEnabled;
            if (AutoExtendTargets != null)
            {
                val.AutoExtendTargets = AutoExtendTargets;
            }
            if(AwemeFanAccounts != null)
            {
                val.AwemeFanAccounts = AwemeFanAccounts;
            }
            if (AwemeFanBehaviors != null)
            {
                val.AwemeFanBehaviors = AwemeFanBehaviors;
            }
            if (AwemeFanCategories != null)
            {
                val.AwemeFanCategories = AwemeFanCategories;
            }
            val.AwemeFanTimeScope = AwemeFanTimeScope;
            if (AwemeFansNumbers != null)
            {
                val.AwemeFansNumbers = AwemeFansNumbers;
            }
            if (BusinessIds != null)
            {
                val.BusinessIds = BusinessIds;
            }
            if(Carrier != null)
            {
                val.Carrier = Carrier;
            }
            if (Career != null)
            {
                val.Career = Career;
            }
            // Unlike most arrays here, City is assigned without a null guard. The result is the
            // same, since null stays null.
            val.City = City;
       
            if (DeviceBrand != null)
            {
                val.DeviceBrand = DeviceBrand;
            }
            else
            {
                // As with ArticleCategory, a null source yields an empty array, so DeviceBrand on
                // a copy is always non-null.
                val.DeviceBrand = new EDeviceBrand[0];
            }
            if (DeviceType != null)
            {
                val.DeviceType = DeviceType;
            }
            val.District = District;
            // RegionVersion is a string, which is immutable, so sharing the reference amounts to
            // copying the text.
            val.RegionVersion = RegionVersion;
            if (ExcludeCustomActions != null)
            {
                val.ExcludeCustomActions = ExcludeCustomActions;
            }
            if (ExcludeFlowPackage != null)
            {
                val.ExcludeFlowPackage = ExcludeFlowPackage;
            }
            val.FilterAwemeAbnormalActive = FilterAwemeAbnormalActive;
            val.FilterAwemeFansCount = FilterAwemeFansCount;
            val.FilterOwnAwemeFans = FilterOwnAwemeFans;
            if (FlowPackage != null)
            {
                val.FlowPackage = FlowPackage;
            }
            val.Gender = Gender;
            if (Geolocation != null)
            {
                val.Geolocation = Geolocation;
            }
            val.HideIfConverted = HideIfConverted;
            val.HideIfExists = HideIfExists;
            if (IncludeCustomActions != null)
            {
                val.IncludeCustomActions = IncludeCustomActions;
            }
            val.InterestActionMode = InterestActionMode;
            if (InterestCategories != null)
            {
                val.InterestCategories = InterestCategories;
            }
            if (InterestTags != null)
            {
                val.InterestTags = InterestTags;
            }
            if (InterestWords != null)
            {
                val.InterestWords = InterestWords;
            }
            val.IosOsv = IosOsv;
            if (LaunchPrice != null)
            {
                val.LaunchPrice = LaunchPrice;
            }
            val.LocationType = LocationType;
            if (Platform != null)
            {
                val.Platform = Platform;
            }
            
            if (RetargetingTagsExclude != null)
            {
                val.RetargetingTagsExclude = RetargetingTagsExclude;
            }
            if (RetargetingTagsInclude != null)
            {
                val.RetargetingTagsInclude = RetargetingTagsInclude;
            }
            val.SuperiorPopularityType = SuperiorPopularityType;
            return val;
        }

        /// <summary>
        /// The key comes from Guid, which the constructor fills. Because Guid has a public setter,
        /// assigning it later also changes the key this method returns.
        /// </summary>
        public override string GetKey()
        {
            return Guid;
        }

        /// <summary>
        /// Every new instance, including those made by Copy, gets a value from MyGuid.NewGuid()
        /// here. Guid is therefore set before any caller can read GetKey.
        /// </summary>
        public SmartAddTargetData()
        {
            Guid = MyGuid.NewGuid();
        }

    }
}
