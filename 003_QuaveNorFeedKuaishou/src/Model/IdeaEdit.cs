/*
 * Carries the editable fields of a Kuaishou creative and converts them into an IdeaInfo through
 * ToInfo. ToInfo copies most fields across directly and turns PutStatus into IdeaInfo's Pause
 * flag. The video, image-path, image-account and cover fields are not copied.
 */
using System.Collections.Generic;

namespace QuaveNor.Feed.Kuaishou.Model
{
    public class IdeaEdit
    {
        public long AccountId { get; set; }

        public long PlanId { get; set; }

        public long GroupId { get; set; }

        public long? IdeaId { get; set; }

        public string IdeaName { get; set; }

        public string PhotoId { get; set; }

        public long VideoAccountId { get; set; }

        public string VideoPath { get; set; }

        public string VideoName { get; set; }

        public string ImageToken { get; set; }

        public long ImageAccountId { get; set; }

        public string ImagePath { get; set; }

        public int CreativeMaterialType { get; set; }

        public string[] ImageTokens { get; set; }

        public string ActionBarText { get; set; }

        public string Description { get; set; }

        public string ShortSlogan { get; set; }

        public string StickerTitle { get; set; }

        public string OverlayType { get; set; }

        public string ExposeTag { get; set; }

        public long? SiteId { get; set; }

        public string ClickTrackUrl { get; set; }

        public string ImpressionUrl { get; set; }

        public string AdPhotoPlayedT3sUrl { get; set; }

        public string ActionbarClickUrl { get; set; }

        public int? CreativeCategory { get; set; }

        public string[] CreativeTag { get; set; }

        public List<NewExposeTag> NewExposeTag { get; set; }

        public List<string> RejectVideoSnapshot { get; set; }

        public EPutStatus? PutStatus { get; set; }

        public string OverlayBgImageToken { get; set; }

        public int? CoverWidth { get; set; }

        public int? CoverHeight { get; set; }

        public string CoverUrl { get; set; }

        /// <summary>
        /// Builds a new IdeaInfo on each call. AccountId, PlanId, GroupId and CreativeMaterialType
        /// are non-nullable here, so they are wrapped and always set, even at their default; an
        /// unset AccountId of 0 reaches IdeaInfo as 0, not null. Arrays and lists are assigned by
        /// reference, so changing ImageTokens or NewExposeTag afterwards also changes the returned
        /// object.
        /// </summary>
        public IdeaInfo ToInfo()
        {
            IdeaInfo o = new IdeaInfo
            {
                AccountId = new long?(this.AccountId),
                PlanId = new long?(this.PlanId),
                GroupId = new long?(this.GroupId),
                IdeaId = this.IdeaId,
                IdeaName = this.IdeaName,
                PhotoId = this.PhotoId,
                ImageToken = this.ImageToken,
                CreativeMaterialType = new int?(this.CreativeMaterialType),
                ImageTokens = this.ImageTokens,
                ActionBarText = this.ActionBarText,
                Description = this.Description,
                ShortSlogan = this.ShortSlogan,
                StickerTitle = this.StickerTitle,
                OverlayType = this.OverlayType,
                ExposeTag = this.ExposeTag,
                SiteId = this.SiteId,
                ClickTrackUrl = this.ClickTrackUrl,
                ImpressionUrl = this.ImpressionUrl,
                AdPhotoPlayedT3sUrl = this.AdPhotoPlayedT3sUrl,
                ActionbarClickUrl = this.ActionbarClickUrl,
                CreativeCategory = this.CreativeCategory,
                CreativeTag = this.CreativeTag,
                RejectVideoSnapshot = this.RejectVideoSnapshot,
                NewExposeTag = this.NewExposeTag,
                OverlayBgImageToken = this.OverlayBgImageToken
            };
            // A null PutStatus leaves Pause unassigned, so IdeaInfo keeps its own default rather
            // than getting a pause or resume value.
            if (this.PutStatus != null)
            {
                // Pause is the inverse of Enable: EPutStatus.Enable gives Pause = false, and every
                // other status value gives Pause = true.
                o.Pause = new bool?(this.PutStatus.Value != EPutStatus.Enable);
            }
            return o;
        }
    }
}
