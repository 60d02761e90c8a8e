/*
 * Mutable data holder for one programmed creative: plan, group, package and site ids, parallel
 * string arrays of photo ids, cover tokens, URLs, slogans and captions, review status, timestamps,
 * and attached photo entries.
 */
using System;
namespace QuaveNor.Feed.Kuaishou.Model
{
    public class ProgramIdeaInfo
    {
        /// <summary>
        /// These ids stay null when unset instead of defaulting to 0.
        /// </summary>
        public long? PlanId { get; set; }
        public long? GroupId { get; set; }
        public string PackageName { get; set; }
        public string[] HorizontalPhotoIds { get; set; }
        public string[] VerticalPhotoIds { get; set; }
        public string[] CoverImageTokens { get; set; }
        public string[] CoverImageUrls { get; set; }
        public long? SiteId { get; set; }
        public int[] StickerStyles { get; set; }
        public string[] CoverSlogans { get; set; }
        public string ActionBar { get; set; }
        public string[] Captions { get; set; }
        public string ClickUrl { get; set; }
        public string ActionbarClickUrl { get; set; }
        /// <summary>
        /// PutStatus is the only non-nullable scalar here, so when unset it holds the enum's zero
        /// value.
        /// </summary>
        public EPutStatus PutStatus { get; set; }
        public int? ViewStatus { get; set; }
        public string ViewStatusReason { get; set; }
        public int? CreativeCategory { get; set; }
        public string[] CreativeTag { get; set; }
        public DateTime? CreateTime { get; set; }
        public DateTime? UpdateTime { get; set; }

        public PhotoList[] PhotoList { get; set; }
    }
}
