/*
 * Plain mutable data holders with no logic: Targeting groups many optional criteria as string or
 * long arrays or as nested objects, three of which are declared below. No property validates or
 * depends on another.
 */
namespace QuaveNor.Model
{
    /// <summary>
    /// Every property starts as null, so an unset criterion and an empty array are distinct states
    /// unless code that reads this object treats them alike.
    /// </summary>
    public class Targeting
    {
        public Temperature[] Age { get; set; }
        public string[] Gender { get; set; }
        public string[] Education { get; set; }
        public string[] MaritalStatus { get; set; }
        public string[] WorkingStatus { get; set; }
        public GeoLocation GeoLocation { get; set; }
        public string[] UserOs { get; set; }
        public string[] NewDevice { get; set; }
        public string[] DevicePrice { get; set; }
        public DeviceBrandModel DeviceBrandModel { get; set; }
        public string[] NetworkType { get; set; }
        public string[] NetworkOperator { get; set; }
        public string[] NetworkScene { get; set; }
        public string[] DressingIndex { get; set; }
        public string[] UvIndex { get; set; }
        public string[] MakeupIndex { get; set; }
        public string[] Climate { get; set; }
        public Temperature[] Temperature { get; set; }
        public string[] AirQualityIndex { get; set; }
        public string[] AppInstallStatus { get; set; }
        public string[] ConsumptionStatus { get; set; }
        public string[] GameConsumptionLevel { get; set; }
        public ResidentialCommunityPrice[] ResidentialCommunityPrice { get; set; }
        public string[] FinancialSituation { get; set; }
        public string[] ConsumptionType { get; set; }
        public WechatAdBehavior WechatAdBehavior { get; set; }
        /// <summary>
        /// CustomAudience and ExcludedCustomAudience are independent lists; nothing here stops the
        /// same ID from appearing in both.
        /// </summary>
        public long[] CustomAudience { get; set; }
        public long[] ExcludedCustomAudience { get; set; }
        public BehaviorOrInterest BehaviorOrInterest { get; set; }
        public long[] WechatOfficialAccountCategory { get; set; }
        public long[] MobileUnionCategory { get; set; }
        public long[] BusinessInterest { get; set; }
        public Keyword Keyword { get; set; }
        public AppBehavior AppBehavior { get; set; }
        public string[] PaidUser { get; set; }
        /// <summary>
        /// The Deprecated properties stand beside their current counterparts with no code linking
        /// them, so setting one never updates the other.
        /// </summary>
        public long[] DeprecatedCustomAudience { get; set; }
        public long[] DeprecatedExcludedCustomAudience { get; set; }
        public long[] DeprecatedRegion { get; set; }
        public string[] MiniGameQqStatus { get; set; }
        public ExcludedConvertedAudience ExcludedConvertedAudience { get; set; }
    }

    public class AppBehavior
    {
        public string ObjectType { get; set; }
        public long[] ObjectIdList { get; set; }
        /// <summary>
        /// TimeWindow is a long, so when unset it holds 0 rather than null, unlike every other
        /// member of this class.
        /// </summary>
        public long TimeWindow { get; set; }
        public string[] ActIdList { get; set; }
    }

    public class Keyword
    {
        /// <summary>
        /// Words defaults to null, not an empty array.
        /// </summary>
        public string[] Words { get; set; }
    }

    public class ExcludedConvertedAudience
    {
        /// <summary>
        /// ExcludedDimension holds a single string while ConversionBehaviorList may hold several;
        /// both start as null.
        /// </summary>
        public string ExcludedDimension { get; set; }
        public string[] ConversionBehaviorList { get; set; }
    }
}
