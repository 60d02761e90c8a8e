/*
 * Holds one editable creative ("idea") record as a serializable bag of properties, and turns it
 * into an IdeaTtInfo through ToInfo. Most properties are nullable, so null marks a value that was
 * never set, and nothing here checks or fills defaults. AdId and ParentId have no storage of their
 * own and read and write PlanId. ToInfo copies a fixed subset of the properties, so anything
 * outside that subset is dropped from the result.
 */
using QuaveNor.Toutiao;
using System;
using System.Collections.Generic;

namespace QuaveNor.Model
{
    [Serializable]
    public partial class IdeaTtEdit
    {
        /// <summary>
        /// A plain int rather than a nullable one, so it reads 0 when unset; ToInfo does not carry
        /// it over.
        /// </summary>
        public int Position { get; set; }

        public long? AccountId { get; set; }

        public long? IdeaId { get; set; }

        public long? PlanId { get; set; }

        public string Title { get; set; }

        public string ModifyTime { get; set; }

        /// <summary>
        /// Like the other list and object properties, this reference is handed straight to
        /// IdeaTtInfo by ToInfo, so later changes to the list show up in both objects.
        /// </summary>
        public List<EInventoryType> InventoryType { get; set; }

        public int? SmartInventory { get; set; }

        public ESceneInventory? SceneInventory { get; set; }

        public List<string> AdKeywords { get; set; }

        public long? ThirdIndustryId { get; set; }

        public string Source { get; set; }

        public string ThirdPartyId { get; set; }

        public EDisplayMode? CreativeDisplayMode { get; set; }

        public string TrackUrl { get; set; }

        public string ActionTrackUrl { get; set; }

        public string VideoPlayEffectiveTrackUrl { get; set; }

        public string VideoPlayDoneTrackUrl { get; set; }

        public string VideoPlayTrackUrl { get; set; }

        public int? IsCommentDisable { get; set; }

        public int? CloseVideoDetail { get; set; }

        public string GenerateDerivedAd { get; set; }

        public string PlayableUrl { get; set; }

        public int? IsPresentedVideo { get; set; }

        public ECreativeMaterialMode? CreativeMaterialMode { get; set; }

        public long? ProceduralPackageId { get; set; }

        public List<TitleItem> TitleList { get; set; }

        public List<ImageItem> ImageList { get; set; }

        public List<CreativeItem> Creatives { get; set; }

        public EAttachIdeaType? AdvancedCreativeType { get; set; }

        public string AdvancedCreativeTitle { get; set; }

        public string PhoneNumber { get; set; }

        public string ButtonText { get; set; }

        public string FormUrl { get; set; }

        public string AppName { get; set; }

        public string WebUrl { get; set; }

        public string ActionText { get; set; }

        /// <summary>
        /// Not among the properties ToInfo copies, so a subtitle set here stays on the edit only.
        /// </summary>
        public string SubTitle { get; set; }

        public List<CommerceCards> CommerceCards { get; set; }

        public int? IsFeedAndFavSee { get; set; }

        public EIdeaStatus? Status { get; set; }

        public List<AbstractList> AbstractList { get; set; }

        public int? CreativeAutoGenerateSwitch { get; set; }

        public PromotionCard PromotionCard { get; set; }

        public string IesCoreUserId { get; set; }

        public AdData AdData { get; set; }

        public string ExternalUrl { get; set; }

        public List<ComponentInfo> ComponentInfo { get; set; }

        public ProceduralPackage ProceduralPackage { get; set; }

        /// <summary>
        /// Separate from the nullable CreativeMaterialMode enum above; ToInfo copies only the enum,
        /// and setting one does not change the other.
        /// </summary>
        public int IsCreativeMaterialMode { get; set; }

        // The copy screens (065 ModuleCopy, ModuleNewCopy, EasyCopyHelper) carry the group, the procedural
        // creative and the custom creative list on the edit they send; AdId and ParentId are the plan's id.
        public long? GroupId { get; set; }

        // The creative's operate status as 065 IdeaDal reads it and EasyCopyHelper tests it.
        public QuaveNor.Toutiao.EIdeaOperateStatus? OptStatus { get; set; }

        /// <summary>
        /// An alias with no field behind it: setting AdId = 5 makes PlanId and ParentId both read
        /// 5.
        /// </summary>
        public long? AdId { get => PlanId; set => PlanId = value; }

        /// <summary>
        /// Shares PlanId with AdId, so whichever of the three is written last wins, and ToInfo
        /// passes the value on only as PlanId.
        /// </summary>
        public long? ParentId { get => PlanId; set => PlanId = value; }

        /// <summary>
        /// Neither Creative nor CreativeList below is copied by ToInfo.
        /// </summary>
        public CreativePro Creative { get; set; }

        public QuaveNor.Toutiao.Api.CreativeService.CustomCreativeList[] CreativeList { get; set; }

        /// <summary>
        /// Builds a new IdeaTtInfo by assigning each mapped property one to one, without
        /// conversion, checks or defaults. The copy is shallow: lists and objects such as
        /// PromotionCard, AdData and ProceduralPackage are shared references, not duplicates.
        /// Position, SubTitle, IsCreativeMaterialMode, GroupId, OptStatus, Creative and
        /// CreativeList are left out, while AdId and ParentId reach the result through PlanId.
        /// </summary>
        public IdeaTtInfo ToInfo()
        {
            // Null values pass through unchanged, so an edit with nothing set yields an info
            // object whose nullable and reference properties are all null.
            return new IdeaTtInfo
            {
                AccountId = this.AccountId,
                IdeaId = this.IdeaId,
                PlanId = this.PlanId,
                Title = this.Title,
                ModifyTime = this.ModifyTime,
                InventoryType = this.InventoryType,
                SmartInventory = this.SmartInventory,
                SceneInventory = this.SceneInventory,
                AdKeywords = this.AdKeywords,
                ThirdIndustryId = this.ThirdIndustryId,
                Source = this.Source,
                ThirdPartyId = this.ThirdPartyId,
                CreativeDisplayMode = this.CreativeDisplayMode,
                TrackUrl = this.TrackUrl,
                ActionTrackUrl = this.ActionTrackUrl,
                VideoPlayEffectiveTrackUrl = this.VideoPlayEffectiveTrackUrl,
                VideoPlayDoneTrackUrl = this.VideoPlayDoneTrackUrl,
                VideoPlayTrackUrl = this.VideoPlayTrackUrl,
                IsCommentDisable = this.IsCommentDisable,
                CloseVideoDetail = this.CloseVideoDetail,
                GenerateDerivedAd = this.GenerateDerivedAd,
                PlayableUrl = this.PlayableUrl,
                IsPresentedVideo = this.IsPresentedVideo,
                CreativeMaterialMode = this.CreativeMaterialMode,
                ProceduralPackageId = this.ProceduralPackageId,
                TitleList = this.TitleList,
                ImageList = this.ImageList,
                Creatives = this.Creatives,
                AdvancedCreativeType = this.AdvancedCreativeType,
                AdvancedCreativeTitle = this.AdvancedCreativeTitle,
                PhoneNumber = this.PhoneNumber,
                ButtonText = this.ButtonText,
                FormUrl = this.FormUrl,
                AppName = this.AppName,
                WebUrl = this.WebUrl,
                ActionText = this.ActionText,
                CommerceCards = this.CommerceCards,
                IsFeedAndFavSee = this.IsFeedAndFavSee,
                Status = this.Status,
                AbstractList = this.AbstractList,
                CreativeAutoGenerateSwitch = this.CreativeAutoGenerateSwitch,
                PromotionCard = this.PromotionCard,
                IesCoreUserId = this.IesCoreUserId,
                ExternalUrl = this.ExternalUrl,
                ComponentInfo = this.ComponentInfo,
                AdData = this.AdData,
                ProceduralPackage = this.ProceduralPackage
            };
        }
    }
}
