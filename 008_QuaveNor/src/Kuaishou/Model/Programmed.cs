/*
 * Request shape for programmatic creative material: ProgrammedCreativeMaterial groups an array of
 * Materials with sticker style ids and description and sticker titles, and each Materials entry
 * names its creative by PhotoId or by ImageTokens. The required and either-or rules in the doc
 * comments are not checked here.
 */
namespace QuaveNor.Kuaishou.Model
{
    public class ProgrammedCreativeMaterial
    {
        /// <summary>
        /// All four arrays are null until assigned; nothing here requires Materials to be
        /// non-empty.
        /// </summary>
        private Materials[] materials;
        private int[] stickerStyleIds;
        private string[] descriptionTitles;
        private string[] stickerTitles;

        /// <summary>
        /// 程序化创意素材(必传)
        /// </summary>
        public Materials[] Materials { get => materials; set => materials = value; }
        /// <summary>
        /// 贴纸样式ID
        /// </summary>
        public int[] StickerStyleIds { get => stickerStyleIds; set => stickerStyleIds = value; }
        /// <summary>
        /// 描述标题
        /// </summary>
        public string[] DescriptionTitles { get => descriptionTitles; set => descriptionTitles = value; }
        /// <summary>
        /// 贴纸标题
        /// </summary>
        public string[] StickerTitles { get => stickerTitles; set => stickerTitles = value; }
    }
    public class Materials
    {
        private string photoId;
        private string[] imageTokens;
        /// <summary>
        /// Plain int, so an unset type reads as 0.
        /// </summary>
        private int creativeMaterialType;

        /// <summary>
        /// 素材id （1200*628、1080*1920）(和ImageTokens二选一必传)
        /// </summary>
        public string PhotoId { get => photoId; set => photoId = value; }
        /// <summary>
        /// 创意封面图片token（和PhotoId二选一必传）
        /// </summary>
        public string[] ImageTokens { get => imageTokens; set => imageTokens = value; }
        /// <summary>
        /// 创意素材类型
        /// </summary>
        public int CreativeMaterialType { get => creativeMaterialType; set => creativeMaterialType = value; }
    }
}
