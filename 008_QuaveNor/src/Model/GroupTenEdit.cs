/*
 * Holds the editable settings of one ad group as a serializable bag of values and turns them into
 * a GroupTenInfo. Each private field backs exactly one public property whose getter and setter
 * only read or write that field, so the object stores whatever callers assign. ToInfo is the one
 * place that reads the whole set: it copies every property except AccountId into a new
 * GroupTenInfo. Nothing here checks ranges, formats or how fields relate to each other, so any
 * such rules must be enforced by the code that fills or consumes these objects.
 */
using System;

namespace QuaveNor.Model
{
	/// <summary>
	/// Formatter-based .NET serialization writes the private fields rather than the properties, so
	/// renaming, removing or retyping a field changes the stored shape and can break reading data
	/// written earlier.
	/// </summary>
	[Serializable]
	public class GroupTenEdit
	{
		/// <summary>
		/// AccountId is the only value this class holds that ToInfo leaves out, so a GroupTenInfo
		/// built from this object does not carry the account.
		/// </summary>
		private long? accountId;

		private long? planId;

		private long? groupId;

		private string groupName;

		/// <summary>
		/// Array-typed fields keep the reference they are given, so a caller that changes the
		/// array's elements after assigning it also changes what this object, and any GroupTenInfo
		/// built from it, sees.
		/// </summary>
		private string[] siteSet;

		/// <summary>
		/// The nullable bool can be true, false or null, so a null here stays distinct from false
		/// and passes through ToInfo unchanged.
		/// </summary>
		private bool? automaticSiteEnabled;

		private int? optimizationGoal;

		private int? billingEvent;

		/// <summary>
		/// MaxPrice and Budget accept any double, including zero, negatives, NaN or null; no bound
		/// is applied in this class.
		/// </summary>
		private double? maxPrice;

		private double? budget;

		private int? promotedObjectType;

		private string promotedObjectId;

		private string appAndroidChannelPackageId;

		private long? targetingId;

		private Targeting targeting;

		private string targetingTranslation;

		private bool? isIncludeUnsupportedTargeting;

		private SceneSpec sceneSpec;

		/// <summary>
		/// Unlike most fields here, the date fields are non-nullable, so one that is never assigned
		/// holds DateTime.MinValue rather than null, and a caller cannot tell "unset" from that
		/// value.
		/// </summary>
		private DateTime beginDate;

		/// <summary>
		/// FirstDayBeginTime is stored as free text next to BeginDate; it is never parsed or
		/// compared against the date here.
		/// </summary>
		private string firstDayBeginTime;

		/// <summary>
		/// Nothing keeps EndDate on or after BeginDate; an end before the begin is stored and
		/// copied as given.
		/// </summary>
		private DateTime endDate;

		private PlanSchedule[] timeSeries;

		private string configuredStatus;

		private string[] customizedCategory;

		/// <summary>
		/// CreatedTime and LastModifiedTime are plain settable values; they are not stamped
		/// automatically when the object is created or changed.
		/// </summary>
		private DateTime createdTime;

		private DateTime lastModifiedTime;

		private long? adCount;

		private DynamicAdSpecType dynamicAdSpec;

		private AdgroupUserActionSetsType[] userActionSets;

		private AdgroupUserActionSets[] additionalUserActionSets;

		private bool? isDeleted;

		private long? dynamicCreativeId;

		private bool? isRewardedVideoAd;

		private string costGuaranteeMessage;

		private string costGuaranteeStatus;

		private string bidStrategy;

		private long[] coldStartAudience;

		private bool? autoAudience;

		private bool? expandEnabled;

		private string[] expandTargeting;

		private DeePconversionSpec deepConversionSpec;

		private int? deepOptimizationActionType;

		private string[] poiList;

		private long? conversionId;

		private double? deepConversionBehaviorBid;

		/// <summary>
		/// DeepConversionWorthRate is a non-nullable float, so when never set it is 0 and ToInfo
		/// passes 0 on; a caller cannot tell an explicit zero from a missing value.
		/// </summary>
		private float deepConversionWorthRate;

		private string androidChannelPackageAuditMessage;

		private int? systemStatus;

		private int? bidMode;

		private int? status;

		private BidAdjustment bidAdjustment;

		private bool? autoAcquisitionEnabled;

		private double? autoAcquisitionBudget;

		private bool? autoDerivedCreativeEnabled;

		/// <summary>
		/// The property accessors hold no logic: the getter returns the field and the setter
		/// overwrites it, so null, negative or duplicate values are kept exactly as assigned.
		/// </summary>
		public long? AccountId
		{
			get
			{
				return accountId;
			}
			set
			{
				accountId = value;
			}
		}

		public long? PlanId
		{
			get
			{
				return planId;
			}
			set
			{
				planId = value;
			}
		}

		public long? GroupId
		{
			get
			{
				return groupId;
			}
			set
			{
				groupId = value;
			}
		}

		public string GroupName
		{
			get
			{
				return groupName;
			}
			set
			{
				groupName = value;
			}
		}

		public string[] SiteSet
		{
			get
			{
				return siteSet;
			}
			set
			{
				siteSet = value;
			}
		}

		public bool? AutomaticSiteEnabled
		{
			get
			{
				return automaticSiteEnabled;
			}
			set
			{
				automaticSiteEnabled = value;
			}
		}

		public int? OptimizationGoal
		{
			get
			{
				return optimizationGoal;
			}
			set
			{
				optimizationGoal = value;
			}
		}

		public int? BillingEvent
		{
			get
			{
				return billingEvent;
			}
			set
			{
				billingEvent = value;
			}
		}

		public double? MaxPrice
		{
			get
			{
				return maxPrice;
			}
			set
			{
				maxPrice = value;
			}
		}

		public double? Budget
		{
			get
			{
				return budget;
			}
			set
			{
				budget = value;
			}
		}

		public int? PromotedObjectType
		{
			get
			{
				return promotedObjectType;
			}
			set
			{
				promotedObjectType = value;
			}
		}

		public string PromotedObjectId
		{
			get
			{
				return promotedObjectId;
			}
			set
			{
				promotedObjectId = value;
			}
		}

		public string AppAndroidChannelPackageId
		{
			get
			{
				return appAndroidChannelPackageId;
			}
			set
			{
				appAndroidChannelPackageId = value;
			}
		}

		public long? TargetingId
		{
			get
			{
				return targetingId;
			}
			set
			{
				targetingId = value;
			}
		}

		/// <summary>
		/// Targeting holds the object reference it is given, and TargetingId and
		/// TargetingTranslation are stored separately; setting one never updates the others.
		/// </summary>
		public Targeting Targeting
		{
			get
			{
				return targeting;
			}
			set
			{
				targeting = value;
			}
		}

		public string TargetingTranslation
		{
			get
			{
				return targetingTranslation;
			}
			set
			{
				targetingTranslation = value;
			}
		}

		public bool? IsIncludeUnsupportedTargeting
		{
			get
			{
				return isIncludeUnsupportedTargeting;
			}
			set
			{
				isIncludeUnsupportedTargeting = value;
			}
		}

		public SceneSpec SceneSpec
		{
			get
			{
				return sceneSpec;
			}
			set
			{
				sceneSpec = value;
			}
		}

		public DateTime BeginDate
		{
			get
			{
				return beginDate;
			}
			set
			{
				beginDate = value;
			}
		}

		public string FirstDayBeginTime
		{
			get
			{
				return firstDayBeginTime;
			}
			set
			{
				firstDayBeginTime = value;
			}
		}

		public DateTime EndDate
		{
			get
			{
				return endDate;
			}
			set
			{
				endDate = value;
			}
		}

		/// <summary>
		/// TimeSeries keeps the array reference it is given, and null or an empty array are both
		/// stored without a check.
		/// </summary>
		public PlanSchedule[] TimeSeries
		{
			get
			{
				return timeSeries;
			}
			set
			{
				timeSeries = value;
			}
		}

		public string ConfiguredStatus
		{
			get
			{
				return configuredStatus;
			}
			set
			{
				configuredStatus = value;
			}
		}

		public string[] CustomizedCategory
		{
			get
			{
				return customizedCategory;
			}
			set
			{
				customizedCategory = value;
			}
		}

		public DateTime CreatedTime
		{
			get
			{
				return createdTime;
			}
			set
			{
				createdTime = value;
			}
		}

		public DateTime LastModifiedTime
		{
			get
			{
				return lastModifiedTime;
			}
			set
			{
				lastModifiedTime = value;
			}
		}

		public long? AdCount
		{
			get
			{
				return adCount;
			}
			set
			{
				adCount = value;
			}
		}

		public DynamicAdSpecType DynamicAdSpec
		{
			get
			{
				return dynamicAdSpec;
			}
			set
			{
				dynamicAdSpec = value;
			}
		}

		public AdgroupUserActionSetsType[] UserActionSets
		{
			get
			{
				return userActionSets;
			}
			set
			{
				userActionSets = value;
			}
		}

		public AdgroupUserActionSets[] AdditionalUserActionSets
		{
			get
			{
				return additionalUserActionSets;
			}
			set
			{
				additionalUserActionSets = value;
			}
		}

		/// <summary>
		/// IsDeleted is only a stored flag; setting it to true does not stop ToInfo from copying
		/// the rest of the data.
		/// </summary>
		public bool? IsDeleted
		{
			get
			{
				return isDeleted;
			}
			set
			{
				isDeleted = value;
			}
		}

		public long? DynamicCreativeId
		{
			get
			{
				return dynamicCreativeId;
			}
			set
			{
				dynamicCreativeId = value;
			}
		}

		public bool? IsRewardedVideoAd
		{
			get
			{
				return isRewardedVideoAd;
			}
			set
			{
				isRewardedVideoAd = value;
			}
		}

		public string CostGuaranteeMessage
		{
			get
			{
				return costGuaranteeMessage;
			}
			set
			{
				costGuaranteeMessage = value;
			}
		}

		public string CostGuaranteeStatus
		{
			get
			{
				return costGuaranteeStatus;
			}
			set
			{
				costGuaranteeStatus = value;
			}
		}

		public string BidStrategy
		{
			get
			{
				return bidStrategy;
			}
			set
			{
				bidStrategy = value;
			}
		}

		public long[] ColdStartAudience
		{
			get
			{
				return coldStartAudience;
			}
			set
			{
				coldStartAudience = value;
			}
		}

		public bool? AutoAudience
		{
			get
			{
				return autoAudience;
			}
			set
			{
				autoAudience = value;
			}
		}

		public bool? ExpandEnabled
		{
			get
			{
				return expandEnabled;
			}
			set
			{
				expandEnabled = value;
			}
		}

		public string[] ExpandTargeting
		{
			get
			{
				return expandTargeting;
			}
			set
			{
				expandTargeting = value;
			}
		}

		public DeePconversionSpec DeepConversionSpec
		{
			get
			{
				return deepConversionSpec;
			}
			set
			{
				deepConversionSpec = value;
			}
		}

		public int? DeepOptimizationActionType
		{
			get
			{
				return deepOptimizationActionType;
			}
			set
			{
				deepOptimizationActionType = value;
			}
		}

		public string[] PoiList
		{
			get
			{
				return poiList;
			}
			set
			{
				poiList = value;
			}
		}

		public long? ConversionId
		{
			get
			{
				return conversionId;
			}
			set
			{
				conversionId = value;
			}
		}

		public double? DeepConversionBehaviorBid
		{
			get
			{
				return deepConversionBehaviorBid;
			}
			set
			{
				deepConversionBehaviorBid = value;
			}
		}

		/// <summary>
		/// Because this property is float, not float?, it can never return null, whereas every
		/// numeric property above it is nullable.
		/// </summary>
		public float DeepConversionWorthRate
		{
			get
			{
				return deepConversionWorthRate;
			}
			set
			{
				deepConversionWorthRate = value;
			}
		}

		public string AndroidChannelPackageAuditMessage
		{
			get
			{
				return androidChannelPackageAuditMessage;
			}
			set
			{
				androidChannelPackageAuditMessage = value;
			}
		}

		public int? SystemStatus
		{
			get
			{
				return systemStatus;
			}
			set
			{
				systemStatus = value;
			}
		}

		public int? BidMode
		{
			get
			{
				return bidMode;
			}
			set
			{
				bidMode = value;
			}
		}

		public int? Status
		{
			get
			{
				return status;
			}
			set
			{
				status = value;
			}
		}

		public BidAdjustment BidAdjustment
		{
			get
			{
				return bidAdjustment;
			}
			set
			{
				bidAdjustment = value;
			}
		}

		/// <summary>
		/// The AutoAcquisition pair is stored independently: a budget can be set while the flag is
		/// false or null, and no combination is rejected.
		/// </summary>
		public bool? AutoAcquisitionEnabled
		{
			get
			{
				return autoAcquisitionEnabled;
			}
			set
			{
				autoAcquisitionEnabled = value;
			}
		}

		public double? AutoAcquisitionBudget
		{
			get
			{
				return autoAcquisitionBudget;
			}
			set
			{
				autoAcquisitionBudget = value;
			}
		}

		public bool? AutoDerivedCreativeEnabled
		{
			get
			{
				return autoDerivedCreativeEnabled;
			}
			set
			{
				autoDerivedCreativeEnabled = value;
			}
		}

		/// <summary>
		/// Builds a new GroupTenInfo by reading each property of this object; since it goes through
		/// the getters, any logic later added to a getter also changes what ToInfo produces. Arrays
		/// are passed by reference, so the source and the result share the same array instances,
		/// and editing an element through one is visible through the other. AccountId is not
		/// copied, so the result's AccountId, if it has one, keeps whatever GroupTenInfo's
		/// constructor leaves there.
		/// </summary>
		public GroupTenInfo ToInfo()
		{
			// The object initializer runs GroupTenInfo's parameterless constructor first and then
			// assigns the listed properties in order, so a value set by that constructor is
			// overwritten by each listed property, including nulls copied from here.
			return new GroupTenInfo
			{
				PlanId = PlanId,
				GroupId = GroupId,
				GroupName = GroupName,
				SiteSet = SiteSet,
				AutomaticSiteEnabled = AutomaticSiteEnabled,
				OptimizationGoal = OptimizationGoal,
				BillingEvent = BillingEvent,
				MaxPrice = MaxPrice,
				Budget = Budget,
				PromotedObjectType = PromotedObjectType,
				PromotedObjectId = PromotedObjectId,
				AppAndroidChannelPackageId = AppAndroidChannelPackageId,
				TargetingId = TargetingId,
				Targeting = Targeting,
				TargetingTranslation = TargetingTranslation,
				IsIncludeUnsupportedTargeting = IsIncludeUnsupportedTargeting,
				SceneSpec = SceneSpec,
				BeginDate = BeginDate,
				FirstDayBeginTime = FirstDayBeginTime,
				EndDate = EndDate,
				TimeSeries = TimeSeries,
				ConfiguredStatus = ConfiguredStatus,
				CustomizedCategory = CustomizedCategory,
				CreatedTime = CreatedTime,
				LastModifiedTime = LastModifiedTime,
				AdCount = AdCount,
				DynamicAdSpec = DynamicAdSpec,
				UserActionSets = UserActionSets,
				AdditionalUserActionSets = AdditionalUserActionSets,
				IsDeleted = IsDeleted,
				DynamicCreativeId = DynamicCreativeId,
				IsRewardedVideoAd = IsRewardedVideoAd,
				CostGuaranteeMessage = CostGuaranteeMessage,
				CostGuaranteeStatus = CostGuaranteeStatus,
				BidStrategy = BidStrategy,
				ColdStartAudience = ColdStartAudience,
				AutoAudience = AutoAudience,
				ExpandEnabled = ExpandEnabled,
				ExpandTargeting = ExpandTargeting,
				DeepConversionSpec = DeepConversionSpec,
				DeepOptimizationActionType = DeepOptimizationActionType,
				PoiList = PoiList,
				ConversionId = ConversionId,
				DeepConversionBehaviorBid = DeepConversionBehaviorBid,
				DeepConversionWorthRate = DeepConversionWorthRate,
				AndroidChannelPackageAuditMessage = AndroidChannelPackageAuditMessage,
				SystemStatus = SystemStatus,
				BidMode = BidMode,
				Status = Status,
				BidAdjustment = BidAdjustment,
				AutoAcquisitionEnabled = AutoAcquisitionEnabled,
				AutoAcquisitionBudget = AutoAcquisitionBudget,
				AutoDerivedCreativeEnabled = AutoDerivedCreativeEnabled
			};
		}
	}
}
