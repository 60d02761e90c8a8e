using QuaveNor.Toutiao;
using System.Collections.Generic;

namespace QuaveNor.Model
{
    /// <summary>
    /// A text material entry. Title holds the literal text, and the word lists reference creative
    /// word packages by ID. Both list properties start null and are never created by this class.
    /// </summary>
    public class TitleMaterial
    {
        /// <summary> 
        ///标题文案 
        /// </summary> 
        public string Title { get; set; }
        /// <summary> 
        ///文本素材创意词 
        /// </summary> 
        public List<WordList> WordList { get; set; }

        /// <summary> 
        ///程序化创意词
        /// </summary> 
        public List<WordList> DpaWordList { get; set; }

        /// <summary> 
        ///标题竞价词
        /// </summary> 
        public List<BidwordList> BidwordList { get; set; }
    }

    /// <summary>
    /// Holds one word package reference. WordId is nullable, so an entry can exist without an ID,
    /// and readers must allow for that.
    /// </summary>
    public class WordList
    {
        /// <summary> 
        ///创意词包ID 
        /// </summary> 
        public long? WordId { get; set; }

        // The word package's type, as 065 ModuleNewCopy sets it.
        public int? Type { get; set; }
    }

    /// <summary>
    /// Bidword entry holding only the default word text, which is null unless set.
    /// </summary>
    public class BidwordList
    {
        /// <summary> 
        ///标题竞价词默认词
        /// </summary> 
        public string DefaultWord { get; set; }
    }

    /// <summary>
    /// An image material entry. It can carry one image, a list of images and a template image at
    /// once, and no rule here picks one over the others or checks that they agree.
    /// </summary>
    public class ImageMaterials
    {
        /// <summary>
        /// Non-nullable enum, so an unset ImageMode reads as the enum's zero value and is never
        /// null. A reader cannot tell it apart from an explicit choice of that value.
        /// </summary>
        public EMaterialType1 ImageMode { get; set; }

        public ImageInfoItem ImageInfo { get; set; }

        /// <summary>
        /// Used alongside ImageInfo, or instead of it, for layouts with several images. It is null
        /// unless assigned.
        /// </summary>
        public List<ImageInfoItem> ImageInfos { get; set; }

        public TemplateImage TemplateImage { get; set; }
    }
}
