/*
 * Holds the editable settings of a Kuaishou ad group as an input model. Nearly every value is
 * nullable, so a setting the caller leaves out stays null rather than taking a default. ToInfo
 * reads these properties and moves them into a GroupKsInfo, changing only the put status along the
 * way.
 */
using EPutStatus = QuaveNor.Feed.Kuaishou.EPutStatus;
using QuaveNor.Kuaishou;
using QuaveNor.Kuaishou.Model;
using System;

namespace QuaveNor.Model
{
    public partial class GroupKsEdit
    {
        /// <summary>
        /// Null when the caller did not supply it; ToInfo passes it on unchanged, so any check for
        /// a required account has to happen outside this model.
        /// </summary>
        public long? AccountId { get; set; }

        public long? PlanId { get; set; }

        public long? GroupId { get; set; }

        public string GroupName { get; set; }

        /// <summary>
        /// ToInfo does not copy this value as it is but folds it into a pause flag, so both null
        /// and any status other than Enable end up as paused.
        /// </summary>
        public EPutStatus? PutStatus { get; set; }

        public long? TemplateId { get; set; }

        public int? BidType { get; set; }

        public int? UseAppMarket { get; set; }

        /// <summary>
        /// Reference-type settings such as this array, GiftData and Target carry no nullable marker
        /// but can still be null, and ToInfo hands them on with no check.
        /// </summary>
        public string[] AppStore { get; set; }

        public double? Bid { get; set; }

        public double? CpaBid { get; set; }

        public int? SmartBid { get; set; }

        public int? OcpxActionType { get; set; }

        public int? DeepConversionType { get; set; }

        public double? RoiRatio { get; set; }

        public double? DeepConversionBid { get; set; }

        public int[] SceneId { get; set; }

        public int? UnitType { get; set; }

        public DateTime? BeginTime { get; set; }

        public DateTime? EndTime { get; set; }

        public string ScheduleTime { get; set; }

        public double? DayBudget { get; set; }

        /// <summary>
        /// No length or range check is made on the entries here; ToInfo assigns the array to the
        /// info model as it stands.
        /// </summary>
        public double[] DayBudgetSchedule { get; set; }

        public int? ConvertId { get; set; }

        public int? UrlType { get; set; }

        public int? WebUriType { get; set; }

        public string Url { get; set; }

        public string SchemaUri { get; set; }

        public long? AppId { get; set; }

        public int? ShowMode { get; set; }

        public int? Speed { get; set; }

        public int? SiteType { get; set; }

        public GiftData GiftData { get; set; }

        public bool? VideoLandingPage { get; set; }

        public bool? AutoTarget { get; set; }

        public bool? AutoCreatePhoto { get; set; }

        public bool? SmartCover { get; set; }

        public bool? AssetMining { get; set; }

        public QuaveNor.Kuaishou.Model.Target Target { get; set; }
    }
}
