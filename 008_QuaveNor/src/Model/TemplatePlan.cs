/*
 * Holds plan settings that pass between the app and the creative-template API. IdeaContent reads
 * the seven text fields of the API's ideaContent into its own properties and writes them back out
 * through ToMediaInfo, so the two round-trip. Objective is a plain bag of nullable target and app
 * settings. ScheduleType and BidType each offer a Copy method that returns a new instance, so a
 * caller can edit the copy without changing the source object.
 */
using System;
using System.Linq;
using static QuaveNor.Lanmenia.Api.TemplateCreativeService;

namespace QuaveNor.Model {
    public class IdeaContent {
        public IdeaContent() {
        }
        public IdeaContent(ideaContent data) {
            // A null source returns early, so the object keeps all seven properties null instead
            // of throwing.
            if (data == null) {
                return;
            }
            Title = data.title;
            HalfTitle = data.half_title;
            Pic1Img = data.pic1_img;
            Pic2Img = data.pic2_img;
            Pic3Img = data.pic3_img;
            Source = data.source;
            Description = data.description;
        }
        public string Title { get; set; }
        public string HalfTitle { get; set; }
        public string Pic1Img { get; set; }
        public string Pic2Img { get; set; }
        public string Pic3Img { get; set; }
        public string Source { get; set; }
        public string Description { get; set; }
        /// <summary>
        /// Builds a new API ideaContent from the current properties; null properties stay null, and
        /// the seven fields are the same ones the constructor reads.
        /// </summary>
        public ideaContent ToMediaInfo() {
            return new ideaContent() {
                title=Title,
                half_title=HalfTitle,
                pic1_img=Pic1Img,
                pic2_img=Pic2Img,
                pic3_img=Pic3Img,
                source=Source,
                description=Description
            };
        }
    }
    public class Objective {
        public string TargetUrl { get; set; }
        public string SchemeUrl { get; set; }
        public long? SiteId { get; set; }
        public long? AppKey { get; set; }
        public long? PackageKey { get; set; }
        public string AppName { get; set; }
        public int? ConvertType { get; set; }
        public long? AdConvertId { get; set; }
        public int? DeepConvertType { get; set; }
        public string DownloadUrl { get; set; }
        public string PackageName { get; set; }
        public string VersionName { get; set; }
        public string Developer { get; set; }
        public string Permission { get; set; }
        public string Privacy { get; set; }
        public string UpdateTime { get; set; }
        public string AppLogo { get; set; }
    }
    /// <summary>
    /// A date range plus an optional list of schedule entries; the two string constants are not
    /// read by this type's own members.
    /// </summary>
    public class ScheduleType {
        // The two choices 013 ModuleScheduleSet keys its schedule box with (nameof(ScheduleType.All/Part)).
        public const string All = nameof(All);
        public const string Part = nameof(Part);
        public DateTime? StartDate { get; set; }
        public DateTime? EndDate { get; set; }
        public System.Collections.Generic.List<PlanSchedule> Schedule { get; set; }
        /// <summary>
        /// Copies both dates by value and builds a new list from each entry's own Copy result, so
        /// the lists are separate; a null Schedule stays null rather than becoming an empty list.
        /// </summary>
        public ScheduleType Copy() {
            return new ScheduleType() {
                StartDate=this.StartDate,
                EndDate=this.EndDate,
                Schedule=this.Schedule==null? null:this.Schedule.Select(a=>a.Copy()).ToList()
            };
        }
    }
    public class BidType {
        public double? Bid { get; set; }
        public double? OptBid { get; set; }
        public int? BidStage { get; set; }
        public int? OperateNum { get; set; }
        public int? Percentage { get; set; }
        public int? SlotBidding { get; set; }
        public double? DeepBid { get; set; }
        public int? DeepConvertStrategy { get; set; }
        public int? SkipFirstStage { get; set; }
        /// <summary>
        /// All nine properties are nullable value types, so this member-wise copy shares no state
        /// with the original; a property added to the class needs a line here, or copies leave it
        /// null.
        /// </summary>
        public BidType Copy() {
            return new BidType() {
                Bid=this.Bid,
                BidStage=BidStage,
                DeepConvertStrategy=DeepConvertStrategy,
                DeepBid=DeepBid,
                OperateNum=OperateNum,
                OptBid=OptBid,
                Percentage=Percentage,
                SkipFirstStage=SkipFirstStage,
                SlotBidding=SlotBidding
            };
        }
    }
}
