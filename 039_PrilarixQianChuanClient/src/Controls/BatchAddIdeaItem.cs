/*
 * Holds the settings for one creative in a batch add: group name, conversion actions, title text,
 * a single image or video with its id, hash, name and path, extra media entries, title entries
 * with word lists, and a promotion card. Copy builds a new item from an existing one, so one
 * filled item can act as a template for several. It rebuilds the media list element by element and
 * calls GetCopy on the card, while other members are assigned over as they are.
 */
using System.Collections.Generic;
using System.Linq;
using QuaveNor;
using QuaveNor.Feed.Qianchuan;

namespace Prilarix.QianChuan.Client.Controls
{
    public class BatchAddIdeaItem
    {
        public string IdeaGroupName { get; set; }
        public EExternalAction ExternalAction { get; set; }
        /// <summary>
        /// Nullable, so an item can carry no deep action at all, and Copy keeps a null as null.
        /// </summary>
        public EDeepExternalAction? DeepExternalAction { get; set; }
        public string ideaTitleNum { get; set; }
        public ECreativeMaterialModel CreativeMaterialMode { get; set; }
        public string Title { get; set; }
        public EMaterialType1 ImageMode { get; set; }
        public string ImageId { get; set; }
        public string ImageMd5 { get; set; }
        public string ImageName { get; set; }
        public string ImagePath { get; set; }
        public string VideoId { get; set; }
        public string VideoMd5 { get; set; }
        public string VideoName { get; set; }
        public string VideoPath { get; set; }
        public MyUriEx VideoUri { get; set; }
        public TitleMaterial TitleMaterial { get; set; }
        public List<ProCreativeMediaList> ProCreativeMediaList { get; set; }
        public List<TitleList> TitleMaterialList { get; set; }
        public BatchAddCardData PromotionCardMaterial { get; set; }
        public int? IsAutoGenerate { get; set; }
        public int? IsHomepageHide { get; set; }
        public int? DynamicCreative { get; set; }

        public BatchAddIdeaItem Copy()
        {
            BatchAddIdeaItem copy = new BatchAddIdeaItem();
            copy.IdeaGroupName = IdeaGroupName;
            copy.CreativeMaterialMode = CreativeMaterialMode;
            copy.ideaTitleNum = ideaTitleNum;
            copy.ImageMode = ImageMode;
            copy.ImageId = ImageId;
            copy.ImageMd5 = ImageMd5;
            copy.ImageName = ImageName;
            copy.ImagePath = ImagePath;
            copy.VideoId = VideoId;
            copy.VideoMd5 = VideoMd5;
            copy.VideoName = VideoName;
            copy.VideoPath = VideoPath;
            copy.TitleMaterial = TitleMaterial;
            // Each element goes through ProCreativeMediaList.Copy into a new list, so adding or
            // removing entries on the copy leaves the source's list unchanged; a null list stays
            // null rather than becoming empty.
            copy.ProCreativeMediaList = this.ProCreativeMediaList == null ? null : this.ProCreativeMediaList.Select(x => x.Copy()).ToList();
            // The same List<TitleList> instance is assigned, so adding to or removing from the
            // copy's title list also changes the source item's list.
            copy.TitleMaterialList = TitleMaterialList;
            // Without a card the copy's card stays null from the constructor, so GetCopy is only
            // called on a non-null card.
            if (PromotionCardMaterial != null)
                copy.PromotionCardMaterial = PromotionCardMaterial.GetCopy();
            copy.IsAutoGenerate = IsAutoGenerate;
            copy.VideoUri = VideoUri;
            copy.ExternalAction = ExternalAction;
            copy.DeepExternalAction = DeepExternalAction;
            copy.IsHomepageHide = IsHomepageHide;
            copy.DynamicCreative = DynamicCreative;
            return copy;
        }
    }
    /// <summary>
    /// One title entry: its text and the dynamic words attached to it.
    /// </summary>
    public class TitleList
    {
        public string title { get; set; }
        public List<DynamicWords> creativeWordIds { get; set; }
    }
    /// <summary>
    /// One media entry of an item, with the same image and video fields as BatchAddIdeaItem itself.
    /// </summary>
    public class ProCreativeMediaList
    {
        public EMaterialType1 ImageMode { get; set; }
        public string ImageId { get; set; }
        public string ImageMd5 { get; set; }
        public string ImageName { get; set; }
        public string ImagePath { get; set; }
        public string VideoId { get; set; }
        public string VideoMd5 { get; set; }
        public string VideoName { get; set; }
        public string VideoPath { get; set; }
        public MyUriEx VideoUri { get; set; }

        public ProCreativeMediaList Copy()
        {
            // All ten properties are assigned to a new entry, which gives BatchAddIdeaItem.Copy a
            // separate list element for each source element.
            return new ProCreativeMediaList
            {
                ImageId = ImageId,
                ImageMd5 = ImageMd5,
                ImageMode = ImageMode,
                ImageName = ImageName,
                ImagePath = ImagePath,
                VideoId = VideoId,
                VideoMd5 = VideoMd5,
                VideoName = VideoName,
                VideoPath = VideoPath,
                VideoUri = VideoUri,
            };
        }
    }
}
