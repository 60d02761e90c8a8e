/*
 * Holds the settings and reported state of one ad group as a flat, mutable record: identifiers,
 * bid and budget figures, targeting, scheduling, status values and nested spec objects. Every
 * public property is a plain get/set pair over its own private field, with no validation,
 * conversion or side effects, so an instance carries exactly what a caller or deserializer put in.
 * Most scalar fields are nullable, so an absent value stays null instead of becoming zero or
 * false. The four DateTime fields and the float rate are the exceptions. Properties can be filled
 * in any order.
 */
using System;

namespace QuaveNor.Model
{
	/// <summary>
	/// Runtime formatters that honour Serializable persist the private fields below by their names,
	/// not the properties. Renaming or retyping a field therefore changes the serialized shape even
	/// if the property keeps its name. Nested objects such as Targeting or SceneSpec must also be
	/// serializable whenever they are non-null.
	/// </summary>
	[Serializable]
	public class GroupTenInfo
	{
		/// <summary>
		/// Null here means no id was supplied, which stays distinct from an id of 0; nothing in
		/// this type checks what the ids refer to.
		/// </summary>
		private long? planId;

		private long? groupId;

		private string groupName;

		/// <summary>
		/// Array fields keep the caller's array reference as is, and the getter returns that same
		/// instance, so changing an element through the property changes this object too. A null
		/// array and an empty array stay distinct.
		/// </summary>
		private string[] siteSet;

		private bool? automaticSiteEnabled;

		private int? optimizationGoal;

		private int? billingEvent;

		private double? maxPrice;

		private double? budget;

		private int? promotedObjectType;

		private string promotedObjectId;

		private string appAndroidChannelPackageId;

		private long? targetingId;

		/// <summary>
		/// The targeting object and targetingId are stored separately; setting one neither updates
		/// nor clears the other.
		/// </summary>
		private Targeting targeting;

		private string targetingTranslation;

		private bool? isIncludeUnsupportedTargeting;

		private SceneSpec sceneSpec;

		/// <summary>
		/// The DateTime fields are not nullable, so dates that were never set read as
		/// DateTime.MinValue. Through these properties, callers cannot tell an unset date from that
		/// value.
		/// </summary>
		private DateTime beginDate;

		/// <summary>
		/// The first-day start time is kept as free text; no format is enforced or parsed here.
		/// </summary>
		private string firstDayBeginTime;

		private DateTime endDate;

		private PlanSchedule[] timeSeries;

		private string configuredStatus;

		private string[] customizedCategory;

		private DateTime createdTime;

		private DateTime lastModifiedTime;

		private long? adCount;

		private DynamicAdSpecType dynamicAdSpec;

		/// <summary>
		/// The two user action set arrays use different element types, so their contents cannot be
		/// moved from one to the other without conversion.
		/// </summary>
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

		private string[] poiList;

		private int? deepOptimizationActionType;

		private long? conversionId;

		private double? deepConversionBehaviorBid;

		/// <summary>
		/// This rate is a non-nullable float, unlike the double? bids around it. An unset rate
		/// reads as 0, and assigning a double needs an explicit cast that can lose precision: 0.1
		/// becomes about 0.100000001.
		/// </summary>
		private float deepConversionWorthRate;

		private string androidChannelPackageAuditMessage;

		/// <summary>
		/// Three status values are kept side by side, configuredStatus as a string and systemStatus
		/// and status as int?, and none is derived from another here.
		/// </summary>
		private int? systemStatus;

		private int? bidMode;

		private int? status;

		private BidAdjustment bidAdjustment;

		private bool? autoAcquisitionEnabled;

		private double? autoAcquisitionBudget;

		private bool? autoDerivedCreativeEnabled;

		/// <summary>
		/// Each property reads or writes only its own backing field, with no change notification,
		/// locking or defensive copy. Concurrent writers on one instance are not coordinated.
		/// </summary>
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

		/// <summary>
		/// BeginDate and EndDate are set independently, and nothing here checks that the end falls
		/// on or after the begin.
		/// </summary>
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

		/// <summary>
		/// As with the other bool? flags, null means the value was never given. A check such as ==
		/// true treats that the same as false, while HasValue tells them apart.
		/// </summary>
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
	}
}
