/*
 * Holds one imported row of advertising settings as a flat set of text values, one private string
 * field per public property. Each property getter returns its field unchanged, and each setter
 * stores the incoming value without trimming, parsing or validating it. Members whose names begin
 * with Group, Plan and Idea are declared in separate runs, but the class does not enforce any link
 * between them. Nothing is computed here, so any conversion to numbers, dates, lists or flags must
 * be done by whatever code reads these values. The instance has no required order of assignment,
 * and any property can be set or read at any time.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace Prilarix.HuiChuan.Client.Controls
{
    /// <summary>
    /// A mutable class with only the implicit parameterless constructor, so a new instance starts
    /// with every property null until a caller assigns it. It does not override Equals or
    /// GetHashCode, so two rows holding identical text are still different objects under default
    /// reference equality.
    /// </summary>
    public class MImport
    {
        /// <summary>
        /// Backing fields have no access modifier, so C# makes them private, and they are reachable
        /// from outside only through the matching properties below. Each starts as null.
        /// </summary>
        string AccountId_0;
        string AccName_0;
        string GroupName_0;
        string Objective_0;
        string DeliveryMode_0;
        /// <summary>
        /// The budget is kept as a string, so a value such as "abc" or "" is stored just as readily
        /// as "100".
        /// </summary>
        string GroupBudget_0 ;
        string GroupPause_0 ;
        string PlanName_0;
        string OptTarget_0;
        string VDelivery_0;
        string LandingType_0;
        string LandingUrl_0;
        string GroupTargetUrl_0;
        string SchemeUrl_0;
        string IOSName_0;
        string SelectAndroid_0;
        string AndroidUrl_0;
        string AndroidAppName_0;
        string AndroidePackageName_0;
        string Version_0;
        string Developer_0;
        string Permission_0;
        string Privacy_0;
        /// <summary>
        /// Stored as plain text rather than a DateTime, so the format of the value is whatever the
        /// caller supplied.
        /// </summary>
        string UpdateTime_0;
        string AppLogo_0;
        string ConvertType_0;
        string ConverterName_0;
        string ConverterTarget_0;
        /// <summary>
        /// Bid values live in strings here, so comparing two bids numerically needs parsing first.
        /// For example, "9" sorts after "10" as text.
        /// </summary>
        string PlanCpcBid_0;
        string BidStarte_0;
        string DeepBidStarte_0;
        string VBidType_0;
        string VAnxT_0;
        string VChengxT_0;
        string TrackArgs_0;
        string VTargetingName_0;
        string Audience_0;
        string ExcludeAudience_0;
        string Region_0;
        string RegionPeople_0;
        string Gender_0;
        string Age_0;
        string Platform_0;
        string NetworkEnv_0;
        string Interest_0;
        string Word_0;
        string Url_0;
        string App_0;
        string VConvertFilter_0;
        string VAutoTargeting_0;
        string PlanBudget_0;
        string VPlanDate_0;
        string VPlanTime_0;
        string PlanPause_0;
        string IdeaType_0;
        string IdeaTitle_0;
        string IdeaSubTitle_0;
        string BigPic_0;
        string SmallPic_0;
        string ThreePic_0;
        string ShuPic_0;
        string HorVideo_0;
        string VerVideo_0;
        string TopViewVideo_0;
        string ProceduralSinglePics_0;
        string ProceduralThreePics_0;
        string ProceduralVideos_0;
        string CommonSource_0;
        string IdeaLogo_0;
        string ShowMode_0;
        string ClickMonitorUrl_0;
        string ExposureMonitorUrl_0;
        string Industry_0;
        string IdeaLabel_0;
        string IdeaPause_0;
        #region 基础属性
        /// <summary>
        /// The setter assigns straight through. Null, empty and whitespace strings are all accepted
        /// and returned unchanged by the getter.
        /// </summary>
        public string AccountId
        {
            get
            {
                return AccountId_0;
            }

            set
            {


                AccountId_0 = value;
            }
        }
        /// <summary>
        /// Same pass-through pattern as AccountId, with no check that the name is non-empty or
        /// unique across rows.
        /// </summary>
        public string AccName
        {
            get
            {
                return AccName_0;
            }

            set
            {
                AccName_0 = value;
            }
        }
        public string GroupName
        {
            get
            {
                return GroupName_0;
            }

            set
            {
                GroupName_0 = value;
            }
        }
        public string Objective
        {
            get
            {
                return Objective_0;
            }

            set
            {
                Objective_0 = value;
            }
        }
        public string DeliveryMode
        {
            get
            {
                return DeliveryMode_0;
            }

            set
            {
                DeliveryMode_0 = value;
            }
        }

        /// <summary>
        /// Last of the block-bodied properties. The block bodies above and the expression-bodied
        /// forms that follow compile to the same plain get and set of the backing field.
        /// </summary>
        public string GroupBudget
        {
            get
            {
                return GroupBudget_0;
            }
            set
            {
                GroupBudget_0 = value;
            }
        }

        /// <summary>
        /// From here on each property is written on one line with expression-bodied accessors, and
        /// it behaves exactly like the longer forms above. A pause value stays a string, so "true",
        /// "1" or any other text is kept as given.
        /// </summary>
        public string GroupPause { get => GroupPause_0; set => GroupPause_0 = value; }
        public string PlanName { get => PlanName_0; set => PlanName_0 = value; }
        public string OptTarget { get => OptTarget_0; set => OptTarget_0 = value; }
        public string VDelivery { get => VDelivery_0; set => VDelivery_0 = value; }
        public string LandingType { get => LandingType_0; set => LandingType_0 = value; }
        public string LandingUrl { get => LandingUrl_0; set => LandingUrl_0 = value; }
        public string GroupTargetUrl { get => GroupTargetUrl_0; set => GroupTargetUrl_0 = value; }
        public string SchemeUrl { get => SchemeUrl_0; set => SchemeUrl_0 = value; }
        public string IOSName { get => IOSName_0; set => IOSName_0 = value; }
        public string SelectAndroid { get => SelectAndroid_0; set => SelectAndroid_0 = value; }
        public string AndroidUrl { get => AndroidUrl_0; set => AndroidUrl_0 = value; }
        public string AndroidAppName { get => AndroidAppName_0; set => AndroidAppName_0 = value; }
        /// <summary>
        /// The property name keeps the spelling AndroidePackageName. Renaming it would break
        /// callers that refer to it by name, including any reflection or data binding by property
        /// name.
        /// </summary>
        public string AndroidePackageName { get => AndroidePackageName_0; set => AndroidePackageName_0 = value; }
        public string Version { get => Version_0; set => Version_0 = value; }
        public string Developer { get => Developer_0; set => Developer_0 = value; }
        public string Permission { get => Permission_0; set => Permission_0 = value; }
        public string Privacy { get => Privacy_0; set => Privacy_0 = value; }
        public string UpdateTime { get => UpdateTime_0; set => UpdateTime_0 = value; }
        public string AppLogo { get => AppLogo_0; set => AppLogo_0 = value; }
        public string ConvertType { get => ConvertType_0; set => ConvertType_0 = value; }
        public string ConverterName { get => ConverterName_0; set => ConverterName_0 = value; }
        public string ConverterTarget { get => ConverterTarget_0; set => ConverterTarget_0 = value; }
        /// <summary>
        /// No bid range or decimal format is enforced. A negative or non-numeric string is stored
        /// as is.
        /// </summary>
        public string PlanCpcBid { get => PlanCpcBid_0; set => PlanCpcBid_0 = value; }
        public string BidStarte { get => BidStarte_0; set => BidStarte_0 = value; }
        public string DeepBidStarte { get => DeepBidStarte_0; set => DeepBidStarte_0 = value; }
        public string VBidType { get => VBidType_0; set => VBidType_0 = value; }
        public string VAnxT { get => VAnxT_0; set => VAnxT_0 = value; }
        public string VChengxT { get => VChengxT_0; set => VChengxT_0 = value; }
        public string TrackArgs { get => TrackArgs_0; set => TrackArgs_0 = value; }
        public string VTargetingName { get => VTargetingName_0; set => VTargetingName_0 = value; }
        public string Audience { get => Audience_0; set => Audience_0 = value; }
        public string ExcludeAudience { get => ExcludeAudience_0; set => ExcludeAudience_0 = value; }
        /// <summary>
        /// Targeting values such as region, gender and age are single strings, and any multi-value
        /// content is kept as one unsplit string here.
        /// </summary>
        public string Region { get => Region_0; set => Region_0 = value; }
        public string RegionPeople { get => RegionPeople_0; set => RegionPeople_0 = value; }
        public string Gender { get => Gender_0; set => Gender_0 = value; }
        public string Age { get => Age_0; set => Age_0 = value; }
        public string Platform { get => Platform_0; set => Platform_0 = value; }
        public string NetworkEnv { get => NetworkEnv_0; set => NetworkEnv_0 = value; }
        public string Interest { get => Interest_0; set => Interest_0 = value; }
        public string Word { get => Word_0; set => Word_0 = value; }
        public string Url { get => Url_0; set => Url_0 = value; }
        public string App { get => App_0; set => App_0 = value; }
        public string VConvertFilter { get => VConvertFilter_0; set => VConvertFilter_0 = value; }
        public string VAutoTargeting { get => VAutoTargeting_0; set => VAutoTargeting_0 = value; }
        /// <summary>
        /// The plan budget is independent of GroupBudget. Nothing in this class checks one against
        /// the other.
        /// </summary>
        public string PlanBudget { get => PlanBudget_0; set => PlanBudget_0 = value; }
        /// <summary>
        /// Date and time settings are separate raw strings, and neither is parsed nor checked for
        /// order or overlap.
        /// </summary>
        public string VPlanDate { get => VPlanDate_0; set => VPlanDate_0 = value; }
        public string VPlanTime { get => VPlanTime_0; set => VPlanTime_0 = value; }
        public string PlanPause { get => PlanPause_0; set => PlanPause_0 = value; }
        public string IdeaType { get => IdeaType_0; set => IdeaType_0 = value; }
        public string IdeaTitle { get => IdeaTitle_0; set => IdeaTitle_0 = value; }
        public string IdeaSubTitle { get => IdeaSubTitle_0; set => IdeaSubTitle_0 = value; }
        /// <summary>
        /// Image and video entries are plain strings. Whether each holds a path, a link or a list
        /// is up to the code that fills and reads them.
        /// </summary>
        public string BigPic { get => BigPic_0; set => BigPic_0 = value; }
        public string SmallPic { get => SmallPic_0; set => SmallPic_0 = value; }
        public string ThreePic { get => ThreePic_0; set => ThreePic_0 = value; }
        public string ShuPic { get => ShuPic_0; set => ShuPic_0 = value; }
        public string HorVideo { get => HorVideo_0; set => HorVideo_0 = value; }
        public string VerVideo { get => VerVideo_0; set => VerVideo_0 = value; }
        public string TopViewVideo { get => TopViewVideo_0; set => TopViewVideo_0 = value; }
        public string ProceduralSinglePics { get => ProceduralSinglePics_0; set => ProceduralSinglePics_0 = value; }
        public string ProceduralThreePics { get => ProceduralThreePics_0; set => ProceduralThreePics_0 = value; }
        public string ProceduralVideos { get => ProceduralVideos_0; set => ProceduralVideos_0 = value; }
        public string CommonSource { get => CommonSource_0; set => CommonSource_0 = value; }
        public string IdeaLogo { get => IdeaLogo_0; set => IdeaLogo_0 = value; }
        public string ShowMode { get => ShowMode_0; set => ShowMode_0 = value; }
        /// <summary>
        /// Monitoring URLs are not validated as URIs, so malformed text passes through unchanged.
        /// </summary>
        public string ClickMonitorUrl { get => ClickMonitorUrl_0; set => ClickMonitorUrl_0 = value; }
        public string ExposureMonitorUrl { get => ExposureMonitorUrl_0; set => ExposureMonitorUrl_0 = value; }
        public string Industry { get => Industry_0; set => Industry_0 = value; }
        public string IdeaLabel { get => IdeaLabel_0; set => IdeaLabel_0 = value; }
        /// <summary>
        /// Final property. A new field added to this class needs both a private backing field above
        /// and a matching property here to be readable from outside.
        /// </summary>
        public string IdeaPause { get => IdeaPause_0; set => IdeaPause_0 = value; }
        #endregion
    }
}
